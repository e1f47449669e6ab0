/*
 * Builds the button list for one menu element key. A key may carry dash-separated extras:
 * "challenge-<opponent>", "active_challenge-<messageId>" or "beat_friend-<opponent>-<matchIndex>".
 * After the extras are read, only the first part is used for lookups. A regular match config gives
 * a filled-in button whose start-game action body carries match index, opponents, message id,
 * match id and button id; a tournament-bound match is kept only while server time is inside the
 * tournament window. Otherwise a plain button from the manifest's button dictionary is returned,
 * so the list holds zero or one entry.
 */
using System;
using System.Collections.Generic;
using TinyJSON;
using Jalnodor.EventSystem;
using Jalnodor;
using Jalnodor.Squash.Game;
using Jalnodor.Player;
using Jalnodor.Squash.Configurations;
using Jalnodor.GameServer.Responses;
using Jalnodor.GameServer.Services;

public class ButtonFactoryService
{
    public static List<ButtonModel> GetButtonModelsForKey(string elementKey)
    {
        // -1 means the key gave no index; it is replaced later by the first match's index when
        // match data exists.
        int matchIndex = -1;
        List<string> opponentFriends = new List<string>();
        string messageId = string.Empty;
        string sendType = string.Empty;
        string matchID = string.Empty;
        // Example: "beat_friend-abc-2" splits into three parts: key "beat_friend", opponent "abc",
        // match index 2.
        string[] splitKeys = elementKey.Split('-');

        List<ButtonModel> retList = new List<ButtonModel>();

        if (splitKeys.Length > 0)
        {
            // From here on elementKey is the bare prefix, so both dictionary lookups and the
            // "buttonId" body entry use it rather than the full string.
            elementKey = splitKeys[0];
            //Determine if this is a special button type like a challenge button
            if (elementKey == "challenge" && splitKeys.Length == 2)
            {
                //Read in the opponent
                sendType = "challenge";
                opponentFriends.Add(splitKeys[1]);
            }
            else if (elementKey == "active_challenge" && splitKeys.Length == 2)
            {
                //Read in the message id
                elementKey = "challenge";
                // The config lookup uses "challenge", while sendType keeps "active_challenge" so
                // the action body can leave out matchIndex later.
                sendType = "active_challenge";
                messageId = splitKeys[1];

                // If the message is not in the inbox, the button is still built from the challenge
                // config, but with no opponents and no match id.
                GetMessagesResponse.MessageData messageData = InboxModel.instance.GetMessage(messageId);
                if (messageData != null)
                {
                    var messageModel = new ChallengeMessageModel();
                    // The message data is dumped to JSON and loaded back so that it can be
                    // converted into a ChallengeMessageModel.
                    JSON.MakeInto<ChallengeMessageModel>(JSON.Load(JSON.Dump(messageData.data)), out messageModel);
                    // Every participant except the local user becomes an opponent.
                    for (int i = 0; i < messageModel.usersInChallenge.Count; i++)
                    {
                        if (messageModel.usersInChallenge[i] != UserDataModel.instance.userId)
                        {
                            opponentFriends.Add(messageModel.usersInChallenge[i]);
                        }
                    }

                    matchID = messageModel.matchID;
                }
            }
            else if (elementKey == "beat_friend" && splitKeys.Length == 3)
            {
                //Read in the opponent
                sendType = "beat_friend";
                opponentFriends.Add(splitKeys[1]);

                // If parsing fails, TryParse sets matchIndex to 0 rather than leaving -1, so the
                // fallback to the match's own index does not apply.
                int.TryParse(splitKeys[2], out matchIndex);
            }
        }

        if (SquashManifest.Instance.regularMatchDictionary.ContainsKey(elementKey))
        {
            RegularMatchConfig regularMatchForKey = SquashManifest.Instance.regularMatchDictionary[elementKey];

            // An invisible config produces an empty list.
            if (regularMatchForKey.menuButtonVisuals.lockButton.GetLockState() != LockState.STATE_INVISIBLE)
            {
                GameMatchModel matchData = MatchManager.Instance.GetFirstMatchDataForConfigurationKey(elementKey);

                // A locked config is shown even when it has no match data; a visible unlocked one
                // needs match data.
                if (matchData != null || regularMatchForKey.menuButtonVisuals.lockButton.GetLockState() == LockState.STATE_LOCKED)
                {
                    ButtonModel buttonModel = new ButtonModel();
                    buttonModel = regularMatchForKey.menuButtonVisuals.Copy<ButtonModel>();
                    buttonModel.buttonType = sendType;

                    if (opponentFriends.Count > 0)
                    {
                        // Only the first opponent goes on the button itself; the full list goes
                        // into the action body below.
                        buttonModel.userId = opponentFriends[0];
                    }
                    else
                    {
                        buttonModel.userId = string.Empty;
                    }

                    buttonModel.costValue = regularMatchForKey.costToEnter.standard[0];
                    // Sale cost is null when the config has no sale entries.
                    buttonModel.saleCostValue = regularMatchForKey.costToEnter.sale.Count > 0 ? regularMatchForKey.costToEnter.sale[0] : null;

                    if (regularMatchForKey.rewards.Count > 0)
                    {
                        buttonModel.rewardValue = regularMatchForKey.rewards[0];
                    }

                    buttonModel.buttonAction = new Jalnodor.EventSystem.ActionData();
                    buttonModel.buttonAction.actionName = "Jalnodor.Squash.Game.StartGameActionCommand";

                    buttonModel.buttonAction.body = new Dictionary<string, object>();

                    // In the locked case with no match data, the body gets no matchIndex.
                    if (matchData != null)
                    {
                        if (matchIndex == -1)
                        {
                            matchIndex = matchData.matchShell.matchIndex;
                        }

                        // Active challenges carry the message id and matchID instead of a match
                        // index.
                        if (sendType != "active_challenge")
                        {
                            buttonModel.buttonAction.body.Add("matchIndex", matchIndex);
                        }
                    }

                    if (opponentFriends.Count > 0)
                    {
                        // The whole opponent list is passed, not just the first entry.
                        buttonModel.buttonAction.body.Add("opponentID", opponentFriends);
                    }

                    if (!string.IsNullOrEmpty(messageId))
                    {
                        buttonModel.buttonAction.body.Add(InboxView.ACTION_BODY_MESSAGE_ID, messageId);
                    }

                    if (!string.IsNullOrEmpty(matchID))
                    {
                        buttonModel.buttonAction.body.Add("matchID", matchID);
                    }

                    buttonModel.buttonAction.body.Add("buttonId", elementKey);


                    // check if match associated with tournament
                    if (!string.IsNullOrEmpty(regularMatchForKey.gameTypeConfig.tournamentId))
                    {
                        // check if tournament exist
                        if (AppHub.tournamentManager.GetTournamentInfo(regularMatchForKey.gameTypeConfig.tournamentId) != null)
                        {
                            // if the tournament has not started or ended then it should not be shown
                            TournamentModel tournament = AppHub.tournamentManager.GetTournamentInfo(regularMatchForKey.gameTypeConfig.tournamentId);
                            // The window includes both endpoints. If the tournament lookup returns
                            // null, the button is dropped.
                            if (GameServerService.GetServerTime() <= tournament.endTime && GameServerService.GetServerTime() >= tournament.startTime)
                            {
                                retList.Add(buttonModel);
                            }
                        }
                    }
                    else
                    {
                        retList.Add(buttonModel);
                    }

                    
                }
            }
        }


        //It must be a button
        else if (SquashManifest.Instance.buttonDictionary.ContainsKey(elementKey))
        {
            // The object held by the manifest dictionary is added to the list as is.
            ButtonModel buttonModel = SquashManifest.Instance.buttonDictionary[elementKey];
            if (buttonModel != null)
            {
                if (buttonModel.lockButton.GetLockState() != LockState.STATE_INVISIBLE)
                {
                    retList.Add(buttonModel);
                }
            }
        }

        // The list is empty when the key matches neither dictionary, or when the button is hidden
        // or filtered out.
        return retList;
    }
}
