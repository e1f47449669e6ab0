/*
 * Shows the game-server error panel and drives its retries. UpdateView stores the return target
 * and error model, then AutoRetry does one of two things: it hides the panel behind a spinner and
 * schedules a retry after the next configured wait, or it shows the manual panel once the waits
 * run out or forceErrorDialog is set. A retry, timed or pressed, asks for the server time, sends a
 * new game-server login, or goes straight back to the stored view. Login failures heard through
 * the dispatcher re-enter AutoRetry while in auto mode, and login success returns to the stored
 * view.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Jalnodor.Squash.Services.ViewManager;
using MagicCore;
using Jalnodor.Squash.Configurations;

namespace Jalnodor.Squash.Game
{
    public class ErrorView : SquashView
    {
        public GameObject autoRetryObject;
        public GameObject normalErrorView;
        public Button button;

        private ViewReturnAndInputData _returnData;
        private ErrorViewDataModel _dataModel;
        private bool _isAutoRetry;
        private float _delayTimer;

        #region debugging
        /// <summary>
        /// When set, AutoRetry never picks the timed retry, though the retry counter is still
        /// checked.
        /// </summary>
        public static bool forceErrorDialog = false;
        #endregion debugging
        #region unity functions
        public ErrorView() : base() { }
        public void Start()
        {
            // Login outcomes are heard for the whole life of the object, not only while it is
            // shown, and OnDestroy removes the same three handlers.
            AppHub.eventDispatcher.AddListener(LoginEvents.LOGIN_FACEBOOK_ERROR, IdentifyFail);
            AppHub.eventDispatcher.AddListener(LoginEvents.LOGIN_GAMESERVER_ERROR, IdentifyFail);
            AppHub.eventDispatcher.AddListener(LoginEvents.LOGIN_GAMESERVER_COMPLETE, IdentifySuccess);
        }
        public void OnDestroy()
        {
            AppHub.eventDispatcher.RemoveListener(LoginEvents.LOGIN_FACEBOOK_ERROR, IdentifyFail);
            AppHub.eventDispatcher.RemoveListener(LoginEvents.LOGIN_GAMESERVER_ERROR, IdentifyFail);
            AppHub.eventDispatcher.RemoveListener(LoginEvents.LOGIN_GAMESERVER_COMPLETE, IdentifySuccess);
        }
        #endregion unity functions

        #region init
        public override void UpdateView(object data)
        {
            AssignViewData(data, ref _returnData, ref _dataModel);
            AutoRetry();
        }
        #endregion init

        #region auto retry

        /// <summary>
        /// This is static, so consecutive error views share one retry budget, and it only drops
        /// back to zero through ResetRetryCount.
        /// </summary>
        static int retryCount = 0;
        public static void ResetRetryCount()
        {
            retryCount = 0;
        }

        private void AutoRetry()
        {
            // previous records whether the view was already auto-retrying, so the panel slides in
            // only when auto mode ends now, not when it was already manual.
            bool previous = _isAutoRetry;
            _isAutoRetry = true;

            if(forceErrorDialog)
            {
                _isAutoRetry = false;
            }

            // Each retry uses up one entry of retryWaitTimes: with three entries, counts 0 to 2
            // retry, while count 3 passes 3 > 2 and shows the manual panel.
            if (retryCount > SquashManifest.Instance.errorConfig.retryWaitTimes.Length - 1)
            {
                _isAutoRetry = false;

                if (previous)
                {
                    gameObject.transform.localPosition = new Vector3(0, -GetHeightOfLayer());
                    gameObject.transform.DOLocalMoveY(0, Options.instance.slideError).OnComplete(OnTransitionComplete);
                    
                    AppHub.eventDispatcher.Dispatch(SpinnerEvents.HIDE);
                }
                   
            }

            if (_isAutoRetry)
            {
                autoRetryObject.SetActive(true);
                normalErrorView.SetActive(false);

                _isAutoRetry = true;    // set it to this again, because it may have been changed

                AppHub.eventDispatcher.Dispatch(SpinnerEvents.SHOW);
                AppHub.eventDispatcher.Dispatch(SpinnerEvents.HIDE_BACKGROUND);
                
                float howLongToWait = SquashManifest.Instance.errorConfig.retryWaitTimes[retryCount];
                ++retryCount;

                // The coroutine runs on this component, so it stops if the game object is
                // deactivated or destroyed before the wait ends.
                StartCoroutine(DelayThenRetry(howLongToWait));
            }
            else
            {
                autoRetryObject.SetActive(false);
                normalErrorView.SetActive(true);
            }
        }

        private IEnumerator DelayThenRetry(float howLongToWait)
        {
            yield return new WaitForSeconds(howLongToWait);

            GUI_RetryPressed();
        }

        #endregion auto retry

        #region GUI callbacks
        public void GUI_RetryPressed()
        {
            // when pressed we cannot allow the player to press a second time, except if its in a failed state
            button.interactable = false;

            // RULE: if there was something returned by the server then we need to send a login call
            if (_dataModel != null && _dataModel.errorResponse != null)
            {
                // The short code is checked against the terminal list from GameServerService;
                // codes outside that list skip any new request and return to the stored view.
                short errorCode = _dataModel.errorResponse.httpErrorCode;

                if (Jalnodor.GameServer.Services.GameServerService.GetTerminalErrorCodes().Contains(errorCode))
                {
                    if (errorCode == -1)
                    {
                        // Both handlers are registered before the request is dispatched, so a
                        // reply raised during the dispatch is still heard. Each handler removes
                        // both, so they fire once per request.
                        AppHub.eventDispatcher.AddListener(Jalnodor.Squash.Services.GameServer.GameServerEvents.GET_SERVER_TIME_SUCCESS, OnGetServerTimeSuccess);
                        AppHub.eventDispatcher.AddListener(Jalnodor.Squash.Services.GameServer.GameServerEvents.GET_SERVER_TIME_FAILED, OnGetServerTimeFailed);
                        AppHub.eventDispatcher.Dispatch(Jalnodor.Squash.Services.GameServer.GameServerEvents.GET_SERVER_TIME);
                    }
                    else
                    { 
                        AppHub.eventDispatcher.Dispatch(SpinnerEvents.SHOW);
                        AppHub.eventDispatcher.Dispatch(LoginEvents.LOGIN_GAMESERVER, AppHub.facebookService.isLoggedIn);
                    }
                }
                else
                {
                    IdentifySuccess(null);
                }
                
            }
            else if (_dataModel != null && _dataModel.forceLogin)
            {
                AppHub.eventDispatcher.Dispatch(SpinnerEvents.SHOW);
                AppHub.eventDispatcher.Dispatch(LoginEvents.LOGIN_GAMESERVER, AppHub.facebookService.isLoggedIn);
            }
            else
            {
                // RULE: if there was no error code then just return back to the previous view
                IdentifySuccess(null);
            }
        }
        #endregion GUI callbacks

        #region transitions

        protected override void BeginTransitionIn()
        {
            // The freemium bar is moved off screen and the top bar hidden. The panel then starts
            // one layer-height below its rest position, and OnTransitionComplete runs when the
            // slide to 0 ends.
            AppHub.eventDispatcher.Dispatch(FreemiumEvents.SET_STATE, FreemiumBarState.OFF_SCREEN);
            AppHub.eventDispatcher.Dispatch(TopBarEvents.HIDE);
            AppHub.eventDispatcher.Dispatch(TopBarEvents.MOVE_TITLE_TEXT_TO_TOP);

            gameObject.transform.localPosition = new Vector3(0, -GetHeightOfLayer());
            gameObject.transform.DOLocalMoveY(0, Options.instance.slideError).OnComplete(OnTransitionComplete);
          
        }
        protected override void BeginTransitionOut()
        {
            // Leaving slides the panel up one layer-height over the fade duration, and the spinner
            // shown for an auto retry is hidden here.
            gameObject.transform.DOLocalMoveY(GetHeightOfLayer(), Options.instance.fadeError).OnComplete(OnTransitionComplete);

            if (_isAutoRetry)
            {
                AppHub.eventDispatcher.Dispatch(SpinnerEvents.HIDE);
            }
        }
        #endregion transitions

        #region events

        private void OnGetServerTimeSuccess(object obj)
        {
            AppHub.eventDispatcher.RemoveListener(Jalnodor.Squash.Services.GameServer.GameServerEvents.GET_SERVER_TIME_SUCCESS, OnGetServerTimeSuccess);
            AppHub.eventDispatcher.RemoveListener(Jalnodor.Squash.Services.GameServer.GameServerEvents.GET_SERVER_TIME_FAILED, OnGetServerTimeFailed);

            IdentifySuccess(null);
        }

        private void OnGetServerTimeFailed(object obj)
        {
            AppHub.eventDispatcher.RemoveListener(Jalnodor.Squash.Services.GameServer.GameServerEvents.GET_SERVER_TIME_SUCCESS, OnGetServerTimeSuccess);
            AppHub.eventDispatcher.RemoveListener(Jalnodor.Squash.Services.GameServer.GameServerEvents.GET_SERVER_TIME_FAILED, OnGetServerTimeFailed);

            button.interactable = true;
            if (_isAutoRetry)
            {
                AutoRetry();
            }
        }

        private void IdentifySuccess(object obj)
        {
            // Every route that leaves the panel ends here: the spinner goes, the stored view is
            // restored if one was given, and ErrorViewEvents.CLOSED is raised even when there is
            // none.
            AppHub.eventDispatcher.Dispatch(SpinnerEvents.HIDE);

            if (_returnData != null)
            {
                _returnData.ReturnToView();
            }

            AppHub.eventDispatcher.Dispatch(ErrorViewEvents.CLOSED);
        }

        private void IdentifyFail(object obj)
        {
            // In auto mode the spinner stays up, since AutoRetry either shows it again for the
            // next attempt or hides it when the waits run out.
            if (!_isAutoRetry)
            {
                AppHub.eventDispatcher.Dispatch(SpinnerEvents.HIDE);
            }
            
            button.interactable = true;
            if (_isAutoRetry)
            {
                AutoRetry();
            }
        }
        #endregion events

    }

    /// <summary>
    /// Carries either a server error response or a force-login flag into the view; each constructor
    /// leaves the other field at its default, null or false.
    /// </summary>
    internal class ErrorViewDataModel
    {
        public Jalnodor.GameServer.Responses.AbstractGameServerResponse errorResponse;
        public bool forceLogin;

        public ErrorViewDataModel(Jalnodor.GameServer.Responses.AbstractGameServerResponse response)
        {
            errorResponse = response;
        }

        public ErrorViewDataModel(bool force_login)
        {
            forceLogin = force_login;
        }
    }
}
