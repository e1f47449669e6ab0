/*
 * Keeps two tables: the registered views, each with its layer and Resources path as given to
 * RegisterView, and the view now shown on each layer. LinkCanvas must run before any add, because
 * AddView parents each new copy under a layer transform that LinkCanvas creates. AddView
 * instantiates the prefab, records it as shown, passes it its ID and data, then transitions the
 * old view out, destroying it when that ends, and the new one in. A view registered for the
 * pre-display queue waits until that queue has been shown through to empty.
 */
using System.Collections.Generic;
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Services.ViewManager;
using UnityEngine;

namespace Jalnodor.ViewManagerSystem
{
	/// <summary>
	/// Loads a view's prefab from its registered Resources path, puts the copy on the view's layer
	/// under the linked canvas, and moves views in and out as they are added and removed. The view
	/// it replaces is destroyed once its transition out ends.
	/// </summary>
	public class ViewManager : BaseViewManager
	{
		/// <summary>
		/// Signature of the log callbacks given to SetDebugMethods; a level left null stays silent.
		/// </summary>
		public delegate void DebugMethod(string message);

		private class RegisteredView
		{
			public Layer layer;
			public string path;
		}

		/// <summary>
		/// What a layer shows now: the view ID, the IView component that receives updates and
		/// transitions, and the instance that is destroyed after its transition out.
		/// </summary>
		private class ShownView
		{
			public View view;
			public IView component;
			public GameObject gameObject;
		}

		private Canvas _canvas;
		private Dictionary<Layer, RectTransform> _layers = new Dictionary<Layer, RectTransform>();
		private Dictionary<View, RegisteredView> _registeredViews = new Dictionary<View, RegisteredView>();
		/// <summary>
		/// A layer with no entry here shows nothing; RemoveView deletes the entry rather than
		/// storing null.
		/// </summary>
		private Dictionary<Layer, ShownView> _shownViews = new Dictionary<Layer, ShownView>();
		private HashSet<View> _preDisplayQueueViews = new HashSet<View>();
		private ViewDisplayQueue _preDisplayQueue = new ViewDisplayQueue();

		private DebugMethod _log;
		private DebugMethod _logWarning;
		private DebugMethod _logError;

		public ViewManager()
		{
		}

		/// <summary>
		/// Makes one full-size child of the canvas per layer, in Layer order, so that each layer
		/// draws over the ones before it.
		/// </summary>
		public void LinkCanvas(Canvas canvas)
		{
			_canvas = canvas;

			foreach (Layer layer in System.Enum.GetValues(typeof(Layer)))
			{
				GameObject layerObject = new GameObject(layer.ToString(), typeof(RectTransform));
				RectTransform layerTransform = layerObject.GetComponent<RectTransform>();
				// Passing false keeps the object's local values, so MakeFullSize sizes it against
				// the canvas.
				layerTransform.SetParent(_canvas.transform, false);
				layerTransform.MakeFullSize();
				_layers[layer] = layerTransform;
			}
		}

		public void SetDebugMethods(DebugMethod log, DebugMethod logWarning, DebugMethod logError)
		{
			_log = log;
			_logWarning = logWarning;
			_logError = logError;
		}

		public void NameLayer(Layer layer, string name)
		{
			// Throws KeyNotFoundException if LinkCanvas has not created this layer yet.
			_layers[layer].gameObject.name = name;
		}

		public void RegisterView(View view, Layer layer, string path)
		{
			RegisteredView registeredView = new RegisteredView();
			registeredView.layer = layer;
			registeredView.path = path;
			// Registering the same view again replaces its layer and path.
			_registeredViews[view] = registeredView;
		}

		/// <summary>
		/// Before this view is shown, the views waiting in the pre-display queue are shown one by
		/// one.
		/// </summary>
		public void RegisterViewForPreDisplayQueue(View view)
		{
			_preDisplayQueueViews.Add(view);
		}

		public override void AddView(View view, object data = null, bool unique = true)
		{
			RegisteredView registeredView = GetRegisteredView(view);
			if (registeredView == null)
			{
				// GetRegisteredView has already logged the error.
				return;
			}

			// The requested view is added again once the queue has run empty.
			if (_preDisplayQueueViews.Contains(view) && !_preDisplayQueue.IsEmpty())
			{
				// The lambda captures view, data and unique, so the retry repeats this exact
				// request; once the queue is empty, the check above lets it through.
				_preDisplayQueue.SetOnQueueEmpty(() => AddView(view, data, unique));
				_preDisplayQueue.Show();
				return;
			}

			ShownView oldView = GetShownView(registeredView.layer);
			// Example: while view A is shown on its layer, AddView(A) stops here, but
			// AddViewNonUnique(A) instantiates a new A and transitions the old copy out.
			if (unique && oldView != null && oldView.view == view)
			{
				return;
			}

			// The result is null both when nothing is at the path and when the asset there is not
			// a GameObject.
			GameObject prefab = Resources.Load(registeredView.path) as GameObject;
			if (prefab == null)
			{
				LogError("ViewManager: no prefab for " + view + " at Resources path '" + registeredView.path + "'");
				return;
			}

			GameObject viewObject = Object.Instantiate(prefab);
			// Instantiate adds a "(Clone)" suffix to the name; this puts back the prefab's name.
			viewObject.name = prefab.name;
			// Throws KeyNotFoundException if LinkCanvas was not called.
			viewObject.transform.SetParent(_layers[registeredView.layer], false);

			IView viewComponent = viewObject.GetComponent<IView>();
			if (viewComponent == null)
			{
				LogError("ViewManager: the prefab of " + view + " has no IView component");
				// The copy is already parented under the layer, so it is destroyed here to leave
				// the layer as it was.
				Object.Destroy(viewObject);
				return;
			}

			Log("ViewManager: adding " + view + " on " + _layers[registeredView.layer].gameObject.name);

			ShownView newView = new ShownView();
			newView.view = view;
			newView.component = viewComponent;
			newView.gameObject = viewObject;
			// The layer reports the new view before any transition runs, so callbacks from either
			// transition already see it.
			_shownViews[registeredView.layer] = newView;

			viewComponent.SetViewID((int)view);
			viewComponent.UpdateView(data);

			// TransitionOut skips a null oldView, so on an empty layer only the new view
			// transitions in.
			TransitionOut(oldView);
			viewComponent.TransitionIn(null);
		}

		public override void AddReturnableView(View view, object data = null)
		{
			RegisteredView registeredView = GetRegisteredView(view);
			if (registeredView == null)
			{
				return;
			}

			// Read before AddView replaces the layer's entry; afterwards both would describe the
			// new view.
			View returnView = GetViewOnLayer(registeredView.layer);
			object returnData = GetViewDataOnLayer(registeredView.layer);
			// An empty layer, reported as View.None, is passed on as a null return view.
			AddView(view, new ViewReturnAndInputData(returnView == View.None ? (View?)null : returnView, returnData, data));
		}

		public override void RemoveView(View view)
		{
			RegisteredView registeredView = GetRegisteredView(view);
			if (registeredView == null)
			{
				return;
			}

			ShownView shownView = GetShownView(registeredView.layer);
			// Only the view now recorded on the layer is removed; a copy that is still
			// transitioning out has already left the table.
			if (shownView == null || shownView.view != view)
			{
				return;
			}

			Log("ViewManager: removing " + view);
			// The entry goes first, so GetViewOnLayer reports View.None while the view transitions
			// out.
			_shownViews.Remove(registeredView.layer);
			TransitionOut(shownView);
		}

		public override void UpdateView(View view, object data)
		{
			RegisteredView registeredView = GetRegisteredView(view);
			if (registeredView == null)
			{
				return;
			}

			ShownView shownView = GetShownView(registeredView.layer);
			if (shownView == null || shownView.view != view)
			{
				// An update for a view that is not shown is only logged as a warning and dropped.
				LogWarning("ViewManager: " + view + " is not shown, so it cannot be updated");
				return;
			}

			shownView.component.UpdateView(data);
		}

		public override View GetViewOnLayer(Layer layer)
		{
			ShownView shownView = GetShownView(layer);
			if (shownView == null)
			{
				return View.None;
			}
			return shownView.view;
		}

		public override object GetViewDataOnLayer(Layer layer)
		{
			ShownView shownView = GetShownView(layer);
			if (shownView == null)
			{
				return null;
			}
			// The data is asked of the view component rather than kept by the manager.
			return shownView.component.GetViewData();
		}

		public override void EnqueuePreDisplayView(View view, object data = null, ShareReward shareReward = null)
		{
			_preDisplayQueue.Enqueue(view, data, shareReward);
		}

		public override void ModalCompleted()
		{
			Log("ViewManager: modal transition complete");
		}

		public override void SendViewEnterAnalytic(View view)
		{
			AppHub.analyticsManager.LocationEnter(view);
		}

		public override void SendViewExitAnalytic(View view)
		{
			AppHub.analyticsManager.LocationExit(view);
		}

		private RegisteredView GetRegisteredView(View view)
		{
			RegisteredView registeredView;
			if (!_registeredViews.TryGetValue(view, out registeredView))
			{
				LogError("ViewManager: " + view + " is not registered");
				return null;
			}
			return registeredView;
		}

		private ShownView GetShownView(Layer layer)
		{
			ShownView shownView;
			// TryGetValue leaves shownView null when the layer has no entry.
			_shownViews.TryGetValue(layer, out shownView);
			return shownView;
		}

		private void TransitionOut(ShownView shownView)
		{
			if (shownView == null)
			{
				return;
			}

			// Destruction waits for the transition's callback; until the view calls it, the copy
			// stays under its layer.
			shownView.component.TransitionOut(() =>
			{
				shownView.component.DestroyView();
				Object.Destroy(shownView.gameObject);
			});
		}

		/// <summary>
		/// Each log helper does nothing when SetDebugMethods has not supplied that level's
		/// callback.
		/// </summary>
		private void Log(string message)
		{
			if (_log != null)
			{
				_log(message);
			}
		}

		private void LogWarning(string message)
		{
			if (_logWarning != null)
			{
				_logWarning(message);
			}
		}

		private void LogError(string message)
		{
			if (_logError != null)
			{
				_logError(message);
			}
		}
	}
}
