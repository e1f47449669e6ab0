using UnityEngine;
using UnityEngine.Events;
using Jalnodor.EventSystem;
using Jalnodor.Services.Localization;
using Jalnodor.Squash.Services.ViewManager;
using Jalnodor.Squash.Configurations;
using Jalnodor.GameServer.Services;

namespace Jalnodor.Squash.Game
{
    /// <summary>
    /// A menu button set up from a ButtonModel: it shows the model's title, keeps its lock state
    /// and hands the model's action to the delegate it was given when pressed.
    /// </summary>
    public class ButtonController : ButtonControllerBase
    {
        [SerializeField]
        protected LocalizedTextMeshProUGUI _TitleText;

        [SerializeField]
        protected TimerView _timerView;

        protected string _buttonId = string.Empty;
        protected int _visualIndex;
        protected ButtonModel buttonModel;
        protected LockState lockState = LockState.STATE_AVAILABLE;
        protected ActionData _actionData;

        private PerformActionDelegate _actionDelegate;

        public void Awake()
        {
            button.onClick.AddListener(GUI_OnButtonPressed);
        }

        /// <summary>
        /// The title is a localization key. The default analytic reports the button as seen;
        /// subclasses that send their own pass false.
        /// </summary>
        public virtual void SetupButton(string buttonId, ButtonModel info, PerformActionDelegate actionDelegate, int visualIndexOfButton = 0, bool sendDefaultAnalytic = true)
        {
            _buttonId = buttonId;
            buttonModel = info;
            _actionDelegate = actionDelegate;
            _visualIndex = visualIndexOfButton;
            _actionData = info.buttonAction;

            if (_TitleText != null && !string.IsNullOrEmpty(info.title))
            {
                _TitleText.stringKey = ConvertEnum.ConvertStringToEnum(info.title);
                _TitleText.ForceUpdateText();
            }

            if (_timerView != null)
            {
                _timerView.gameObject.SetActive(info.showTimer && SetupTournamentTimer());
            }

            SetupLockState(info);

            if (sendDefaultAnalytic)
            {
                SendButtonSeenAnalytic(info);
            }
        }

        /// <summary>
        /// Counts down the time left, from the server time, of the tournament whose match the
        /// button starts; false when the button starts no known tournament's match.
        /// </summary>
        private bool SetupTournamentTimer()
        {
            object key;
            RegularMatchConfig config;
            if (_actionData == null || _actionData.body == null || !_actionData.body.TryGetValue("buttonId", out key)
                || !SquashManifest.Instance.regularMatchDictionary.TryGetValue(key as string ?? string.Empty, out config))
            {
                return false;
            }
            TournamentModel tournament = AppHub.tournamentManager.GetTournamentInfo(config.gameTypeConfig.tournamentId);
            if (tournament == null)
            {
                return false;
            }
            _timerView.SetupTimer(GameServerService.GetServerTime(), tournament.endTime);
            return true;
        }

        protected virtual void SetupLockState(ButtonModel info)
        {
            lockState = info.lockButton.GetLockState();
        }

        /// <summary>
        /// A call made on a press in place of the action delegate: the view that adds it decides
        /// what the press does (TournamentView checks the entry cost before it starts the match).
        /// </summary>
        public void AddListener(UnityAction call)
        {
            _actionDelegate = null;
            button.onClick.AddListener(call);
        }

        public void SetActionDataBodyItem(string key, object value)
        {
            _actionData.body[key] = value;
        }

        public void GUI_OnButtonPressed()
        {
            AppHub.analyticsManager.DynamicButtonPressed(_buttonId);
            if (_actionDelegate != null)
            {
                _actionDelegate(_actionData);
            }
        }

        private void SendButtonSeenAnalytic(ButtonModel info)
        {
            string status = "visible";
            if (lockState == LockState.STATE_INVISIBLE)
            {
                status = "invisible";
            }
            else if (lockState == LockState.STATE_LOCKED)
            {
                status = "locked";
            }

            ItemInfo currentCost = info.saleCostValue != null && info.saleCostValue.quantity > 0 ? info.saleCostValue : info.costValue;
            string action = _actionData != null ? _actionData.actionName : string.Empty;
            string gameId = _actionData != null && _actionData.body.ContainsKey("matchIndex") ? _actionData.body["matchIndex"].ToString() : string.Empty;

            AppHub.analyticsManager.DynamicButtonSeen(_buttonId, AppHub.viewManager.GetViewOnLayer(Layer.Main), info.saleBannerText, currentCost.quantity.ToString(), info.title,
                info.startColour + " / " + info.endColour, info.rewardValue.quantity.ToString(), action, info.lockButton.timer, info.mainIcon, status, _visualIndex,
                currentCost.type, info.costValue.quantity.ToString(), currentCost.quantity.ToString(), info.rewardValue.type, info.rewardValue.quantity.ToString(), gameId, info.title);
        }
    }
}
