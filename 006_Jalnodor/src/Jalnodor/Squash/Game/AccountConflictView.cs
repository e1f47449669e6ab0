/*
 * Shows the two accounts in a login conflict side by side and moves on to the main menu once the
 * game server login finishes. On wake it hides the top bar elements and adds a gradient
 * background. On start it announces itself and subscribes to login completion and conflict
 * resolution, and it unsubscribes from both on destroy. UpdateView needs a ConflictDataModel to
 * fill both profile panels, and may separately receive a bool that controls whether finishing also
 * reports the whole login flow complete.
 */
using DG.Tweening;
using Jalnodor.Squash.Services;
using Jalnodor.Squash.Services.ViewManager;
using System;
using UnityEngine;

namespace Jalnodor.Squash.Game
{
    public class AccountConflictView : SquashView
    {

        #region Public Member Variables
        [SerializeField]
        private PlayerConflictProfileView leftPlayer;

        [SerializeField]
        private PlayerConflictProfileView rightPlayer;

        [SerializeField]
        private RectTransform _titleText;

        [SerializeField]
        private RectTransform _messageText;

        [SerializeField]
        private float _entryTransitionDuration;

        [SerializeField]
        private Ease _entryAnimationEase = Ease.OutQuad;

        [SerializeField]
        private Ease _exitAnimationEase = Ease.InQuad;

        [SerializeField]
        private float _exitTransitionDuration = 0.7f;

        [SerializeField]
        private RectTransform _contentTransform;
        #endregion

        #region Unity Calls
        public void Awake()
        {
            // Both entries of the two-entry state array are OFF_SCREEN.
            TopBarButtonState[] elementsOffScreen = { TopBarButtonState.OFF_SCREEN, TopBarButtonState.OFF_SCREEN };
            AppHub.eventDispatcher.Dispatch(TopBarEvents.CHANGE_TOP_BAR_STATE, elementsOffScreen);
            AppHub.eventDispatcher.Dispatch(TopBarEvents.MOVE_TITLE_TEXT_TO_TOP);

            AppHub.viewManager.AddView(View.GradientBackground);
        }
        #endregion

        #region Unity Calls
        public void Start()
        {
            AppHub.eventDispatcher.Dispatch(LoginEvents.ACCOUNT_CONFLICT_SHOWN);
            AppHub.eventDispatcher.AddListener(LoginEvents.LOGIN_GAMESERVER_COMPLETE, OnLoginSuccess);
            AppHub.eventDispatcher.AddListener(LoginEvents.ACCOUNT_CONFLICT_RESOLVE, OnResolveStart);
        }

        public void OnDestroy()
        {
            AppHub.eventDispatcher.RemoveListener(LoginEvents.LOGIN_GAMESERVER_COMPLETE, OnLoginSuccess);
            AppHub.eventDispatcher.RemoveListener(LoginEvents.ACCOUNT_CONFLICT_RESOLVE, OnResolveStart);
        }
        #endregion

        #region Private Member Variables
        /// <summary>
        /// OnUserInfoUpdated reads oldUserID from this, so a ConflictDataModel must arrive before
        /// any profile update event.
        /// </summary>
        private ConflictDataModel dataModel;
        /// <summary>
        /// Stays false unless UpdateView receives a bool.
        /// </summary>
        private bool _skipInitialFlow;
        #endregion

        #region Transition-in/out Calls
        public override void UpdateView(object data)
        {
            // Types are matched exactly with GetType, so any other payload is ignored. Only the
            // ConflictDataModel branch calls the base view.
            if (data != null)
            {
                if (data.GetType() == typeof(ConflictDataModel))
                {
                    // Subscribed only once the old account ID is known, since the handler compares
                    // against it.
                    AppHub.eventDispatcher.AddListener(PlayerStorageEvents.USER_PROFILE_UPDATE_SUCCESS, OnUserInfoUpdated);
                    dataModel = (ConflictDataModel)data;
                    leftPlayer.Setup(dataModel.oldUserID);
                    rightPlayer.Setup(dataModel.newUserID);
                    base.UpdateView(data);
                }
                else if(data.GetType() == typeof(bool))
                {
                    _skipInitialFlow = (bool)data;
                }
            }
        }

        /// <summary>
        /// The payload is a user ID string. Updates for other IDs are ignored and keep the
        /// subscription alive, while the first match refreshes the left picture and unsubscribes.
        /// </summary>
        public void OnUserInfoUpdated(object obj)
        {
            string updatedFacebookID = (string)obj;

            if (dataModel.oldUserID.Equals(updatedFacebookID))
            {
                leftPlayer.FetchFacebookProfilePicture();
                AppHub.eventDispatcher.RemoveListener(PlayerStorageEvents.USER_PROFILE_UPDATE_SUCCESS, OnUserInfoUpdated);
            }
        }

        public void OnResolveStart(object obj)
        {
            leftPlayer.SetLocalPlayerListeners(false);
            rightPlayer.SetLocalPlayerListeners(false);
        }

        protected override void BeginTransitionIn()
        {
            _contentTransform.DOLocalMoveY(0, _entryTransitionDuration).SetEase(_entryAnimationEase).OnComplete(OnTransitionComplete);
        }

        protected override void BeginTransitionOut()
        {
            // Moving to minus the layer height slides the panel down out of view, the reverse of
            // the entry move to 0.
            float targetHeight = GetHeightOfLayer();
            _contentTransform.DOLocalMoveY(-targetHeight, _exitTransitionDuration).SetEase(_exitAnimationEase).OnComplete(OnTransitionComplete);
        }
        #endregion

        #region Teardown / Transition out
        /// <summary>
        /// The conflict is always reported complete and the main menu added. LOGIN_FLOW_COMPLETE is
        /// sent first unless the view was told to skip the initial flow.
        /// </summary>
        public void OnLoginSuccess(object obj)
        {
            // If the player has logged in successfully, show the main menu
            if (!_skipInitialFlow)
            {
                AppHub.eventDispatcher.Dispatch(LoginEvents.LOGIN_FLOW_COMPLETE);
            }
            AppHub.eventDispatcher.Dispatch(LoginEvents.ACCOUNT_CONFLICT_COMPLETE);
            AppHub.viewManager.AddView(View.MainMenu);
        }
        #endregion
    }
}
