/*
 * Implements every BaseViewManager member as a no-op, so callers can add, remove, update or queue
 * views and send analytics while nothing happens, and every lookup answers as for an empty layer.
 */
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Services.ViewManager;

namespace Jalnodor.ViewManagerSystem
{
	/// <summary>
	/// Stands in until a view manager is set: it shows nothing and every layer reports View.None.
	/// </summary>
	public class NullViewManager : BaseViewManager
	{
		public override void AddView(View view, object data = null, bool unique = true)
		{
		}

		public override void AddReturnableView(View view, object data = null)
		{
		}

		public override void RemoveView(View view)
		{
		}

		public override void UpdateView(View view, object data)
		{
		}

		public override View GetViewOnLayer(Layer layer)
		{
			return View.None;
		}

		public override object GetViewDataOnLayer(Layer layer)
		{
			// Null matches what ViewManager reports for a layer that shows nothing.
			return null;
		}

		public override void EnqueuePreDisplayView(View view, object data = null, ShareReward shareReward = null)
		{
		}

		public override void ModalCompleted()
		{
		}

		public override void SendViewEnterAnalytic(View view)
		{
		}

		public override void SendViewExitAnalytic(View view)
		{
		}
	}
}
