/*
 * Base for menu views that the view manager drives through IView. TransitionIn and TransitionOut
 * send an analytic and a crash-report breadcrumb, disable every active child Button, store the
 * completion callback and call the overridable Begin step. OnTransitionComplete re-enables the
 * buttons, clears the transitioning flag and runs the callback once. Subclasses that animate must
 * finish by calling OnTransitionComplete, or the buttons stay disabled and the callback never
 * runs.
 */
using Jalnodor.Squash.Config;
using Jalnodor.Squash.Game;
using Jalnodor.ViewManagerSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Jalnodor.Squash.Services.ViewManager
{
    public class SquashView : MonoBehaviour, IView
    {
        public int viewID
        {
            // The id is stored as the View enum. SetViewID casts any int in without a range check,
            // and this getter casts it back.
            get { return (int) _viewID; }
        }

        private View _viewID;
        protected ViewTransitionComplete _onComplete;
        private bool _isTransitioning = false;

        protected object _viewData;

		public SquashView()
		{
		}

        public void SetViewID(int viewID)
        {
            _viewID = (View)viewID;
        }

        public virtual void UpdateView(object data)
        {
            _viewData = data;
        }

        public virtual object GetViewData()
        {
            return _viewData;
        }

		// View Data Passing helper function: If returnData is DisplayQueueItem use that object (no data loss supported), else just use the data object directly (which will result in data loss with DisplayQueue data)
		protected void AssignViewData<ViewModel>(object data, ref ViewReturnAndInputData returnData, ref ViewModel viewData) where ViewModel : class
		{
			returnData = data as ViewReturnAndInputData;
			if (returnData != null)
			{
				viewData = returnData.destViewData as ViewModel;
			}
			else
			{
				viewData  = data as ViewModel;
			}
		}
			
        public virtual bool IsTransitioning()
        {
            return _isTransitioning;
        }

        public void TransitionIn(ViewTransitionComplete onInComplete)
        {
			AppHub.viewManager.SendViewEnterAnalytic(_viewID);
			CrittercismIOS.LeaveBreadcrumb (string.Format (CrittercismConfig.BREADCRUMB_VIEW_TRANSITION_IN, ((View)viewID).ToString()));
            _isTransitioning = true;
            Button[] buttons = gameObject.GetComponentsInChildren<Button>();
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].enabled = false;
            }
            _onComplete = onInComplete;

			// Only the in-transition disables the freemium button. OnTransitionComplete re-enables
			// it after both in and out transitions.
			AppHub.eventDispatcher.Dispatch (MenuEvents.FREEMIUM_BUTTON_ENABLED,false);
            BeginTransitionIn();
        }

        public void TransitionOut(ViewTransitionComplete onOutComplete)
        {
			AppHub.viewManager.SendViewExitAnalytic(_viewID);
			CrittercismIOS.LeaveBreadcrumb (string.Format (CrittercismConfig.BREADCRUMB_VIEW_TRANSITION_OUT, ((View)viewID).ToString()));
            _isTransitioning = true;
            Button[] buttons = gameObject.GetComponentsInChildren<Button>();
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].enabled = false;
            }
            _onComplete = onOutComplete;

            BeginTransitionOut();
        }

        protected virtual void BeginTransitionIn()
        {
            // Without an override, the transition finishes synchronously, so the callback runs
            // before TransitionIn returns.
            OnTransitionInComplete();
        }

        protected virtual void BeginTransitionOut()
        {
            OnTransitionOutComplete();
        }

        protected virtual void OnTransitionInComplete()
        {
            OnTransitionComplete();
        }

        protected virtual void OnTransitionOutComplete()
        {
            OnTransitionComplete();
        }

        public void DestroyView()
        {
            // With the callback dropped, a transition that completes after this point runs no
            // callback, though the buttons are still re-enabled.
            _onComplete = null;
        }

        protected virtual void OnTransitionComplete()
        {
			AppHub.eventDispatcher.Dispatch (MenuEvents.FREEMIUM_BUTTON_ENABLED, true);
            _isTransitioning = false;

			CrittercismIOS.LeaveBreadcrumb (string.Format (CrittercismConfig.BREADCRUMB_VIEW_TRANSITION_COMPLETE, ((View)viewID).ToString()));

            // GetComponentsInChildren without includeInactive finds only active buttons. A button
            // activated mid-transition was never disabled, and one deactivated mid-transition is
            // not re-enabled.
            Button[] buttons = gameObject.GetComponentsInChildren<Button>();
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].enabled = true;
            }

            if (_onComplete != null)
            {
                _onComplete();

                // The callback is cleared after the call so a later completion cannot run it a
                // second time.
                _onComplete = null;
            }
        }

        protected float GetHeightOfLayer()
        {
            // Requires a parent with a RectTransform. ModalView uses this height as its off-screen
            // slide distance.
            return System.Math.Abs(transform.parent.GetComponent<RectTransform>().rect.height);
        }
    }
}
