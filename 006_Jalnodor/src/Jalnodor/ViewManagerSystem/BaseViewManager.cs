using Jalnodor.Squash.Game;
using Jalnodor.Squash.Services.ViewManager;

namespace Jalnodor.ViewManagerSystem
{
	/// <summary>
	/// The view manager as AppHub hands it out. Each registered view sits on one layer, and each
	/// layer shows at most one view at a time.
	/// </summary>
	public abstract class BaseViewManager
	{
		/// <summary>
		/// Shows the view on its layer. A unique add does nothing while the same view is already
		/// shown there; a non-unique add replaces it with a new copy.
		/// </summary>
		public abstract void AddView(View view, object data = null, bool unique = true);

		public void AddViewNonUnique(View view, object data = null)
		{
			AddView(view, data, false);
		}

		/// <summary>
		/// Shows the view with a ViewReturnAndInputData that leads back to the view, and its data,
		/// that the layer shows now; the given data becomes its destViewData.
		/// </summary>
		public abstract void AddReturnableView(View view, object data = null);

		public abstract void RemoveView(View view);

		/// <summary>
		/// Hands new data to the view if it is the one shown on its layer.
		/// </summary>
		public abstract void UpdateView(View view, object data);

		/// <summary>
		/// View.None when the layer shows nothing.
		/// </summary>
		public abstract View GetViewOnLayer(Layer layer);

		public View GetViewOnLayer(int layer)
		{
			return GetViewOnLayer((Layer)layer);
		}

		public abstract object GetViewDataOnLayer(Layer layer);

		/// <summary>
		/// Queues a view to show before the next view registered for the pre-display queue.
		/// </summary>
		public abstract void EnqueuePreDisplayView(View view, object data = null, ShareReward shareReward = null);

		/// <summary>
		/// Called by a ModalView each time one of its transitions ends.
		/// </summary>
		public abstract void ModalCompleted();

		public abstract void SendViewEnterAnalytic(View view);
		public abstract void SendViewExitAnalytic(View view);
	}
}
