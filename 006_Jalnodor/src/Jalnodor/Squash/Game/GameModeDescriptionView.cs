/*
 * Pre-match screen that describes a game mode for a match index, showing a title, description,
 * icon and optional bottom image from the match config. Play opens the match preview list or goes
 * straight into the game, depending on the config's showListPage value. The back button returns to
 * the tournament screen or the main menu, and the right button opens the options view.
 * _hasPressedAButton allows only one navigation per instance. The view slides up from below on
 * entry and back down on exit.
 */
using DG.Tweening;
using BELTEZA.Catalogs;
using Jalnodor.Services.Localization;
using Jalnodor.Squash.Extensions;
using Jalnodor.Squash.Flow;
using Jalnodor.Squash.Services.ViewManager;
using UnityEngine;
using UnityEngine.UI;


namespace Jalnodor.Squash.Game
{
    public class GameModeDescriptionView : SquashView
    {
        public Image gameModeIcon;
        public LocalizedTextMeshProUGUI gameModeDescription;
        public LocalizedTextMeshProUGUI titleLabel;
        GameMatchModel _matchData;
        RegularMatchConfig _matchConfig;
        public Image bottomImage;

        private bool _adDidReward = false;

        /// <summary>
        /// Set by the first accepted play or back press. Later presses still play the click sound
        /// but do nothing else.
        /// </summary>
        private bool _hasPressedAButton = false;

        /// <summary>
        /// Static, so it is shared by every instance and kept after the view closes. UpdateView
        /// sets it and both button handlers read it.
        /// </summary>
        static int matchIndex = 0;

        private void Start()
        {
            AppHub.eventDispatcher.Dispatch(FreemiumEvents.SET_STATE, FreemiumBarState.OFF_SCREEN);

            // Hands BACK and OFF to the top bar as its button states.
            TopBarButtonState[] topBarStateArgs = { TopBarButtonState.BACK, TopBarButtonState.OFF };

            AppHub.eventDispatcher.Dispatch(TopBarEvents.CHANGE_TOP_BAR_STATE, topBarStateArgs);
        }

        public override void UpdateView(object data)
        {
            base.UpdateView(data);
            // The data must be a boxed int match index, or the cast throws.
            matchIndex = (int)data;
            _matchConfig = MatchManager.Instance.GetGameConfigForMatchIndex(matchIndex);
            gameModeDescription.stringKey = ConvertEnum.ConvertStringToEnum(_matchConfig.gameTypeConfig.gameModeDescription);
            titleLabel.stringKey = ConvertEnum.ConvertStringToEnum(_matchConfig.gameTypeConfig.gameModeDescriptionTitle);
            gameModeIcon.sprite = CatalogUtility.GetResourceByName(_matchConfig.gameTypeConfig.gameModeDescriptionImage);
            gameModeIcon.preserveAspect = true;

            // An empty bottom image name hides the bottom image; otherwise it is shown at its
            // native size.
            if (!string.IsNullOrEmpty(_matchConfig.gameTypeConfig.gameModeBottomImage))
            {
                bottomImage.sprite = CatalogUtility.GetResourceByName(_matchConfig.gameTypeConfig.gameModeBottomImage);
                bottomImage.preserveAspect = true;
                bottomImage.SetNativeSize();
            }
            else
            {
                bottomImage.gameObject.SetActive(false);
            }
        }

        public void GUI_PlayButtonPressed()
        {
            AppHub.soundManager.CreateSound(Sounds.ButtonClicked).Play();
            // The click plays before this check, so repeated taps still make a sound.
            if (_hasPressedAButton)
            {
                return;
            }

            // Without a config, the press is ignored and the latch is not set.
            if (_matchConfig != null)
            {
                _hasPressedAButton = true;
                string showListPage = _matchConfig.gameTypeConfig.flowData.showListPage;
                // Compared without regard to case, so "ON" also opens the preview. Any other value
                // sets the latch but goes nowhere.
                if (showListPage.EqualsNoCase("on"))
                {
                    MatchManager.Instance.ShowMatchPreviewView(matchIndex);
                }
                else if (showListPage.EqualsNoCase("off"))
                {
                    MatchManager.Instance.ShowInGameView(matchIndex);
                }
            }
        }

        protected override void BeginTransitionIn()
        {
            AppHub.soundManager.CreateSound(Sounds.MenuTransition).Play();
            AppHub.eventDispatcher.Dispatch(TopBarEvents.SHOW);

            AppHub.eventDispatcher.AddListener(TopBarEvents.BUTTON_PRESSED, BackButtonPressed);


            // Starts one layer height below and rises to 0 over the page slide time, then calls
            // OnTransitionComplete.
            gameObject.transform.localPosition = new Vector3(0, -GetHeightOfLayer(), 0);
            gameObject.transform.DOLocalMoveY(0f, AnimationTweens.TIME_PAGE_SLIDE).OnComplete(OnTransitionComplete);
        }

        protected override void BeginTransitionOut()
        {
            AppHub.soundManager.CreateSound(Sounds.MenuTransition).Play();
            // The listener is removed before the slide, so back presses during the exit are
            // ignored.
            AppHub.eventDispatcher.RemoveListener(TopBarEvents.BUTTON_PRESSED, BackButtonPressed);
            gameObject.transform.DOLocalMoveY(-GetHeightOfLayer(), AnimationTweens.TIME_PAGE_SLIDE).OnComplete(OnTransitionComplete);
        }

        public void BackButtonPressed(object obj)
        {
            AppHub.soundManager.CreateSound(Sounds.ButtonClicked).Play();
            if (_hasPressedAButton)
            {
                return;
            }

            // A payload of another type is ignored without setting the latch.
            TopBarButtonPressData pressData = obj as TopBarButtonPressData;
            if (pressData != null)
            {
                _hasPressedAButton = true;
                if (pressData.rightButtonPressed)
                {
                    AppHub.viewManager.AddReturnableView(View.MenuOptions);
                }
                else
                {
                    // A match with a tournament ID returns to that tournament's screen instead of
                    // the main menu.
                    if (!string.IsNullOrEmpty(_matchConfig.gameTypeConfig.tournamentId))
                    {
                        MatchManager.Instance.ShowTournamentScreen(matchIndex);
                    }
                    else
                    {
                        AppHub.viewManager.AddView(View.MainMenu);
                    }



                }
            }
        }
    }
}
