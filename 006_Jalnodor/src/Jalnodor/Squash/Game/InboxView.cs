using UnityEngine;
using DG.Tweening;
using Jalnodor.Squash.Services.ViewManager;

namespace Jalnodor.Squash.Game
{
    /// <summary>
    /// The inbox screen (View.InboxView), opened from the freemium bar's mail button. Like the
    /// profile screen it slides up, keeps the mail button pressed while shown, and the top bar's
    /// close button returns to the view it was opened from, or to the main menu. Action bodies
    /// built for a message carry the message's id under ACTION_BODY_MESSAGE_ID.
    /// </summary>
    public class InboxView : SquashView
    {
        public const string ACTION_BODY_MESSAGE_ID = "messageId";

        private ViewReturnAndInputData _returnData = null;

        public override void UpdateView(object data)
        {
            base.UpdateView(data);
            _returnData = data as ViewReturnAndInputData;
        }

        protected override void BeginTransitionIn()
        {
            gameObject.transform.localPosition = new Vector3(0, -GetHeightOfLayer(), 0);
            gameObject.transform.DOLocalMoveY(0, 0.4f).OnComplete(OnTransitionInComplete);
            AppHub.eventDispatcher.Dispatch(TopBarEvents.SHOW);
            AppHub.eventDispatcher.Dispatch(FreemiumEvents.SET_STATE, FreemiumBarState.ON_SCREEN);
            AppHub.eventDispatcher.Dispatch(FreemiumEvents.ACTIVATE_MESSAGE_BUTTON, true);
        }

        protected override void OnTransitionInComplete()
        {
            TopBarButtonState[] topBarButtonStates = new TopBarButtonState[] { TopBarButtonState.OFF, TopBarButtonState.CLOSE };
            AppHub.eventDispatcher.Dispatch(TopBarEvents.CHANGE_TOP_BAR_STATE, topBarButtonStates);
            AppHub.eventDispatcher.AddListener(TopBarEvents.BUTTON_PRESSED, OnTopBarButtonClicked);
            base.OnTransitionInComplete();
        }

        protected override void BeginTransitionOut()
        {
            AppHub.eventDispatcher.RemoveListener(TopBarEvents.BUTTON_PRESSED, OnTopBarButtonClicked);
            gameObject.transform.DOLocalMoveY(-GetHeightOfLayer(), 0.4f).OnComplete(OnTransitionOutComplete);
        }

        protected override void OnTransitionOutComplete()
        {
            AppHub.eventDispatcher.Dispatch(FreemiumEvents.ACTIVATE_MESSAGE_BUTTON, false);
            base.OnTransitionOutComplete();
        }

        private void OnTopBarButtonClicked(object data)
        {
            if (_returnData != null)
            {
                _returnData.ReturnToView();
            }
            else
            {
                AppHub.viewManager.AddView(View.MainMenu);
            }
        }
    }
}
