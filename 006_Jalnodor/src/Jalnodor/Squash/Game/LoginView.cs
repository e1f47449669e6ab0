/*
 * Screen that offers a Facebook login or a guest login. The Facebook path is a chain of events.
 * The button dispatches LOGIN_GAMESERVER. LOGIN_GAMESERVER_COMPLETE then triggers SYNC_ALL,
 * SYNC_ALL_COMPLETE triggers GET_FACEBOOK_ALL_DATA, and that completion dispatches
 * LOGIN_FLOW_COMPLETE. A Facebook login error re-enables the buttons. The guest button completes
 * the flow at once and marks the player as no longer first-login. All four listeners are added in
 * Awake and removed in OnDestroy.
 */
using Jalnodor.EventSystem;
using Jalnodor.Squash.Services.ViewManager;
using Jalnodor.Squash.Util;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace Jalnodor.Squash.Game
{    
    public class LoginView : SquashView
    {
        [SerializeField]
        RectTransform _contentTransform;

        /// <summary>
        /// Unlike the exit duration this has no default, so it is 0 unless set in the inspector.
        /// </summary>
        [SerializeField]
        float _entryTransitionDuration;

        [SerializeField]
        Ease _entryAnimationEase = DG.Tweening.Ease.OutQuad;

        [SerializeField]
        Ease _exitAnimationEase = DG.Tweening.Ease.InQuad;

        [SerializeField]
        float _exitTransitionDuration = 0.7f;

        [SerializeField]
        Button _guestLoginButton;

        [SerializeField]
        Button _facebookLoginButton;

        public LoginView()
        {

        }

        void Awake()
        {            
            AppHub.eventDispatcher.AddListener(LoginEvents.LOGIN_GAMESERVER_COMPLETE, OnLoginSuccessful);
            AppHub.eventDispatcher.AddListener(LoginEvents.LOGIN_FACEBOOK_ERROR, OnLoginError);
            AppHub.eventDispatcher.AddListener(Jalnodor.Squash.Game.PlayerStorageEvents.SYNC_ALL_COMPLETE, OnSyncComplete);
            AppHub.eventDispatcher.AddListener(FacebookEvents.GET_FACEBOOK_ALL_DATA_COMPLETE, OnFacebookSyncComplete);

            // Passes an array of two default-valued entries as the top bar state while this screen
            // is up.
            TopBarButtonState[] buttons = new TopBarButtonState[2];

            AppHub.eventDispatcher.Dispatch(TopBarEvents.CHANGE_TOP_BAR_STATE, buttons);
        }

        public void OnDestroy()
        {
            AppHub.eventDispatcher.RemoveListener(LoginEvents.LOGIN_GAMESERVER_COMPLETE, OnLoginSuccessful);
            AppHub.eventDispatcher.RemoveListener(LoginEvents.LOGIN_FACEBOOK_ERROR, OnLoginError);
            AppHub.eventDispatcher.RemoveListener(Jalnodor.Squash.Game.PlayerStorageEvents.SYNC_ALL_COMPLETE, OnSyncComplete);
            AppHub.eventDispatcher.RemoveListener(FacebookEvents.GET_FACEBOOK_ALL_DATA_COMPLETE, OnFacebookSyncComplete);
        }

        protected override void BeginTransitionIn()
        {
            // Slides the content to local Y 0; OnTransitionComplete runs when the tween ends.
            _contentTransform.DOLocalMoveY(0, _entryTransitionDuration).SetEase(_entryAnimationEase).OnComplete(OnTransitionComplete);

            AppHub.eventDispatcher.Dispatch(TopBarEvents.SHOW);
        }

        protected override void BeginTransitionOut()
        {
            // Moves the content down by the layer's height so it leaves below the screen.
            _contentTransform.DOLocalMoveY(-GetHeightOfLayer(), _exitTransitionDuration).SetEase(_exitAnimationEase).OnComplete(OnTransitionComplete);
        }

        public void OnFacebookButtonClicked()
        {
            AppHub.soundManager.CreateSound(Sounds.ButtonClicked).Play();

            // Both buttons are locked so a second login cannot start while one is pending; only
            // OnLoginError unlocks them.
            SetButtonInteractable(false);

            AppHub.eventDispatcher.Dispatch(LoginEvents.LOGIN_GAMESERVER, true);
        }

        /// <summary>
        /// These chained handlers react to any dispatch of their event while the view exists, not
        /// only to logins started by this view's button.
        /// </summary>
        public void OnLoginSuccessful(object obj)
        {
            AppHub.eventDispatcher.Dispatch(Jalnodor.Squash.Game.PlayerStorageEvents.SYNC_ALL);
        }

        public void OnSyncComplete(object obj)
        {
            AppHub.eventDispatcher.Dispatch(FacebookEvents.GET_FACEBOOK_ALL_DATA);
        }

        public void OnFacebookSyncComplete(object obj)
        {
            AppHub.eventDispatcher.Dispatch(LoginEvents.LOGIN_FLOW_COMPLETE);
        }

        public void OnGuestButtonClicked()
        {
            AppHub.soundManager.CreateSound(Sounds.ButtonClicked).Play();
            AppHub.eventDispatcher.Dispatch(LoginEvents.LOGIN_FLOW_COMPLETE);
            UtilFunctions.SetToNotFirstLogin();
        }

        public void OnLoginError(object obj)
        {
            SetButtonInteractable(true);
        }

        void SetButtonInteractable(bool interactable)
        {
            _facebookLoginButton.interactable = interactable;
            _guestLoginButton.interactable = interactable;
        }
    }
}
