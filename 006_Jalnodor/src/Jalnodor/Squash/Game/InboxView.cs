using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TinyJSON;
using TMPro;
using Jalnodor.EventSystem;
using Jalnodor.GameServer.Responses;
using Jalnodor.GameServer.Services;
using Jalnodor.Player;
using Jalnodor.Services.Localization;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Services.ViewManager;

namespace Jalnodor.Squash.Game
{
    /// <summary>
    /// The inbox screen (View.InboxView), opened from the freemium bar's mail button. Like the
    /// profile screen it slides up, keeps the mail button pressed while shown, and the top bar's
    /// close button returns to the view it was opened from, or to the main menu. Action bodies
    /// built for a message carry the message's id under ACTION_BODY_MESSAGE_ID.
    /// It lists the inbox's messages, newest loaded on opening, one row each: a challenge is played
    /// (as the main menu's active challenge button starts it), a finished challenge's results are
    /// viewed, an ended tournament's or an approved dispute's reward paid, any other message is
    /// accepted and deleted; each row can be deleted. Messages older than the manifest's
    /// InboxAutoDeleteNumberOfDays are deleted when the inbox opens.
    /// </summary>
    public class InboxView : SquashView
    {
        public const string ACTION_BODY_MESSAGE_ID = "messageId";

        private ViewReturnAndInputData _returnData = null;

        /// <summary>Parent of the message rows.</summary>
        [SerializeField]
        private RectTransform _messageList;

        /// <summary>A row: "Title" and "Text" texts, "ActionButton" and "DeleteButton" with a text each.</summary>
        [SerializeField]
        private GameObject _messagePrefab;

        /// <summary>Shown when there is no message.</summary>
        [SerializeField]
        private GameObject _emptyText;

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

            // Tagged messages are deleted on the server by the load that follows.
            long oldest = GameServerService.GetServerTime() - SquashManifest.Instance.messagingConfig.InboxAutoDeleteNumberOfDays * 86400L;
            foreach (GetMessagesResponse.MessageData message in InboxModel.instance.messages.ToArray())
            {
                if (Convert.ToInt64(message.timestamp) < oldest)
                {
                    InboxModel.instance.TagForDeletion(message.id);
                }
            }
            InboxModel.instance.GetMessages(OnGetInbox, InboxModel.GetOption.REFRESH);
        }

        private void OnGetInbox(InboxModel.Status status, bool updated, List<GetMessagesResponse.MessageData> messages)
        {
            if (this == null)
            {
                return;
            }
            foreach (Transform row in _messageList)
            {
                Destroy(row.gameObject);
            }
            int count = Mathf.Min(InboxModel.instance.messages.Count, SquashManifest.Instance.messagingConfig.InboxNumberOfVisibleMessages);
            _emptyText.SetActive(count == 0);
            for (int i = 0; i < count; i++)
            {
                AddMessageRow(InboxModel.instance.messages[i]);
            }
        }

        private void AddMessageRow(GetMessagesResponse.MessageData message)
        {
            GameObject row = Instantiate(_messagePrefab);
            row.name = message.id;
            row.transform.SetParent(_messageList, false);

            ActionData action = new ActionData();
            action.body = new Dictionary<string, object>();
            action.body.Add(ACTION_BODY_MESSAGE_ID, message.id);
            StringEnums title, actionText;
            string text = string.Empty;
            if (message.action == MessageActions.Challenge || message.action == MessageActions.ChallengeComplete)
            {
                bool play = message.action == MessageActions.Challenge;
                title = play ? StringEnums.MESSAGE_CHALLENGE_TITLE : StringEnums.MESSAGE_CHALLENGE_RESULTS_TITLE;
                actionText = play ? StringEnums.MESSAGE_ACTION_PLAY : StringEnums.MESSAGE_ACTION_VIEW;
                action.actionName = play ? "Jalnodor.Squash.Game.StartGameActionCommand" : "Jalnodor.Squash.Game.ViewChallengeResultsActionCommand";

                ChallengeMessageModel challenge;
                JSON.MakeInto<ChallengeMessageModel>(JSON.Load(JSON.Dump(message.data)), out challenge);
                // A finished challenge's results read the player's own recording among the opponents'.
                action.body.Add(StartGameActionCommand.ACTION_BODY_KEY_OPPONENT_IDS, play ? challenge.usersInChallenge.FindAll(id => id != UserDataModel.instance.userId) : challenge.usersInChallenge);
                action.body.Add(StartGameActionCommand.ACTION_BODY_KEY_MATCH_ID, challenge.matchID);
            }
            else if (message.action == MessageActions.TournamentComplete)
            {
                // An ended tournament's message pays the tier of the rank it names.
                title = StringEnums.END_TOURNAMENT_TITLE_MESSAGE;
                actionText = StringEnums.MESSAGE_DISPUTE_APPROVED_OK;
                action.actionName = "Jalnodor.Squash.Game.ExecuteShowTournamentRewardActionCommand";
                Dictionary<string, object> data = (Dictionary<string, object>)message.data;
                action.body.Add(ExecuteShowTournamentRewardActionCommand.ACTION_BODY_KEY_TOURNAMENT_REWARD_DATA,
                    new ExecuteShowTournamentRewardData(new List<string> { (string)data["id"] }, message.id, Convert.ToInt64(data["rank"])));
            }
            else if (message.action == MessageActions.DisputeApproved)
            {
                // An approved dispute pays the manifest's dispute reward as a tournament's tier is paid.
                DisputeApprovedMessageModel dispute;
                JSON.MakeInto<DisputeApprovedMessageModel>(JSON.Load(JSON.Dump(message.data)), out dispute);
                title = StringEnums.MESSAGE_DISPUTE_APPROVED_TITLE;
                text = LocalizationManager.GetStringForKey(StringEnums.MESSAGE_DISPUTE_APPROVED_TEXT, dispute.word);
                actionText = StringEnums.MESSAGE_DISPUTE_APPROVED_OK;
                action.actionName = "Jalnodor.Squash.Game.ShowTournamentRewardActionCommand";
                action.body.Add(ShowTournamentRewardActionCommand.ACTION_BODY_KEY_TOURNAMENT_REWARD_DATA, new ShowTournamentRewardData(SquashManifest.Instance.genericRewards.dispute_accepted_reward,
                    message.id, new ShareReward { rewardReason = ShareReason.DISPUTE_APPROVED, firstParameter = dispute.word }));
            }
            else
            {
                title = message.action == MessageActions.DisputeDenied ? StringEnums.MESSAGE_DISPUTE_DENIED_TITLE : StringEnums.END_TOURNAMENT_TITLE_MESSAGE;
                if (message.action == MessageActions.DisputeDenied)
                {
                    DisputeDeniedMessageModel dispute;
                    JSON.MakeInto<DisputeDeniedMessageModel>(JSON.Load(JSON.Dump(message.data)), out dispute);
                    text = LocalizationManager.GetStringForKey(StringEnums.MESSAGE_DISPUTE_DENIED_TEXT, dispute.word, dispute.reason);
                }
                actionText = StringEnums.MESSAGE_DISPUTE_APPROVED_OK;
                action.actionName = "Jalnodor.Squash.Game.AcceptAndDeleteMessageActionCommand";
            }

            row.transform.Find("Title").GetComponent<TextMeshProUGUI>().text = LocalizationManager.GetStringForKey(title);
            row.transform.Find("Text").GetComponent<TextMeshProUGUI>().text = text;
            Button actionButton = row.transform.Find("ActionButton").GetComponent<Button>();
            actionButton.GetComponentInChildren<TextMeshProUGUI>().text = LocalizationManager.GetStringForKey(actionText);
            actionButton.onClick.AddListener(() =>
            {
                AppHub.actionConstructor.PerformAction(action);
                // An accepted message is only tagged; the refresh deletes it on the server.
                if (action.actionName.EndsWith("AcceptAndDeleteMessageActionCommand"))
                {
                    InboxModel.instance.GetMessages(OnGetInbox, InboxModel.GetOption.REFRESH);
                }
            });
            row.transform.Find("DeleteButton").GetComponent<Button>().onClick.AddListener(() =>
                InboxModel.instance.Delete(message.id, status => OnGetInbox(status, true, InboxModel.instance.messages)));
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
