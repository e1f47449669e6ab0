/*
 * Keeps one shared, cached copy of the player's inbox messages from the game server, and handles
 * loading, refreshing and deleting them. GetMessages either answers from the cache or sends a
 * request. The response then goes through OnMessagesLoaded, which merges the list and checks
 * tournament-complete messages (possibly waiting on a tournament details request).
 * OnMessageProcessingComplete finally calls every queued caller through the _onGetInbox event. One
 * _requestInProgress flag guards loads, single deletes and delete-all, so overlapping calls get
 * FAILED_INTERNAL. Messages tagged for deletion leave the local list at once, and their ids are
 * sent to the server one at a time from a queue.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Jalnodor.GameServer.Requests;
using Jalnodor.GameServer.Responses;
using Jalnodor.GameServer.Services;

using Jalnodor.Libraries.StoreFront;

using Jalnodor.Squash;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Services;
using Jalnodor.Squash.Services.ViewManager;

using Jalnodor.Squash.Services.GameServer;

using TinyJSON;

namespace Jalnodor.Squash.Game
{
    public class InboxModel
    {
        public enum Status
        {
            SUCCESS,
            /// <summary>
            /// There was an unknown failure when attempting to get the inbox.
            /// </summary>
            FAILED,
            /// <summary>
            /// If there was an error where retrying will not help e.g. invalid HTTP request, or an invalid response.
            /// </summary>
            FAILED_TERMINAL_ERROR,
            /// <summary>
            /// There was an internal failure when attempting to get the inbox.
            /// </summary>
            FAILED_INTERNAL
        }

        /// <summary>
        /// Receives the final status and an updated flag: true after a server response, false for
        /// the cache or a rejected call. It also gets the model's own messages list, not a copy.
        /// </summary>
        public delegate void OnGetInbox(Status status, bool updated, List<GetMessagesResponse.MessageData> messages);

        public delegate void OnDeleteAll(Status status);

        public delegate void OnDelete(Status status);

        /// <summary>
        /// Until a first full load has succeeded, GetMessages turns any of these options into LOAD,
        /// CACHE included.
        /// </summary>
        public enum GetOption
        {
            /// <summary>
            /// Use the cached results from a previous load.
            /// </summary>
            CACHE,
            /// <summary>
            /// Load from server once.
            /// </summary>
            LOAD,
            /// <summary>
            /// Refresh from server by requesting only new messages. Is is the developer's responsibility
            /// to only use this option when getting the inbox with the option LOAD has already been called.
            /// </summary>
            REFRESH
        }

        /// <summary>
        /// Singleton Instance
        /// </summary>
        private static InboxModel _instance;

        /// <summary>
        /// A full load or a failed load replaces this list. A refresh appends to it, and deletions
        /// edit it in place, so a list handed to a caller earlier may stop matching after a load.
        /// </summary>
        public List<GetMessagesResponse.MessageData> messages = new List<GetMessagesResponse.MessageData>();
        private OnDeleteAll _onDeleteAll = null;

        /// <summary>
        /// Counters and the first failure for DeleteAll; all three are reset once every per-message
        /// response has arrived.
        /// </summary>
        private int _numDeletesFailed = 0;
        private int _numDeletesSuccess = 0;
        private DeleteMessageResponse _firstFailedDeleteResponse = null;

        /// <summary>
        /// Ids waiting for server deletion. An id stays at the head until the server confirms it,
        /// and refreshed messages whose id is still queued are dropped.
        /// </summary>
        private Queue<string> _messagesToDelete = new Queue<string>();

        private OnDelete _onDelete = null;
        /// <summary>
        /// The message a single Delete is waiting on; it is removed from the list only when its
        /// response succeeds.
        /// </summary>
        private GetMessagesResponse.MessageData _messageToDelete = null;

        /// <summary>
        /// Starts as OnGetInboxDefault alone. Each GetMessages caller is added, and after one
        /// delivery the event is reset to the default. Callers are notified once, and the refresh
        /// event is dispatched every time.
        /// </summary>
        private event OnGetInbox _onGetInbox = OnGetInboxDefault;

        private int _validMessageCount = 0;

        /// <summary>
        /// Shared guard: while it is set, GetMessages, DeleteAll and Delete answer FAILED_INTERNAL
        /// at once without a server call.
        /// </summary>
        private bool _requestInProgress = false;
        /// <summary>
        /// Set only by a successful full load and cleared only by ClearLocalMessages; while false,
        /// every GetMessages call becomes a LOAD.
        /// </summary>
        private bool _messagesDownloaded = false;

        private string _messageType = "default";

        private bool updated = true;
        private Status status;

        /// <summary>
        /// Rebuilt on each server response: tournament-complete messages keyed by tournament id,
        /// the rank parsed from each, and the details fetched for them.
        /// </summary>
        private Dictionary<string, TournamentModel> _tournaments;
        private Dictionary<string, int> _tournamentRanks;
        private Dictionary<string, GetMessagesResponse.MessageData> _tournamentMessages;


        /// <summary>
        /// Singleton Reference
        /// </summary>
        public static InboxModel instance
        {
            get
            {
                // Created on first access.
                if (_instance == null)
                {
                    _instance = new InboxModel();
                }

                return _instance;
            }
        }

        /// <summary>
        /// Number of DeleteAll responses received so far, successes and failures together.
        /// </summary>
        private int _numDeletesComplete
        {
            get
            {
                return _numDeletesSuccess + _numDeletesFailed;
            }
        }

        public int MessageCount()
        {
            return this.messages.Count;
        }

        public int ValidMessageCount()
        {
            return _validMessageCount;
        }

        public bool IsEmpty()
        {
            return messages.Count <= 0;
        }

        /// <summary>
        /// Returns 0 for an empty list. Each timestamp goes through Convert.ToInt64, so every
        /// message must hold a convertible value.
        /// </summary>
        private long GetLargestTimeStamp()
        {
            long largest = 0;
            for (int index = 0; index < messages.Count; index++)
            {
                long currentTimestamp = Convert.ToInt64(messages[index].timestamp);
                if (currentTimestamp > largest)
                {
                    largest = currentTimestamp;
                }
            }
            return largest;
        }

        public void GetMessages(OnGetInbox onGetInbox, GetOption option)
        {
            // A load or a delete is already in flight: the caller gets the current list with
            // updated false and is not queued for the pending result.
            if (_requestInProgress)
            {
                onGetInbox(Status.FAILED_INTERNAL, false, this.messages);
                return;
            }

            if (!_messagesDownloaded)
            {
                // Load always if this is the first time getting the messages.
                option = GetOption.LOAD;
            }

            // Set before branching so overlapping calls are rejected; the CACHE branch clears it
            // again at once.
            _requestInProgress = true;

            if (option == GetOption.LOAD)
            {
                this._onGetInbox += onGetInbox;
                GameServerService.GetMessages(_messageType,
                    response =>
                    {
                        this.OnMessagesLoaded(response, false);
                    }
                );
            } 
            else if (option == GetOption.REFRESH)
            {
                // Asks only for messages newer than the newest one held. Timestamps 100 and 250
                // give a start of 251; an empty list gives 1.
                long largestTimestamp = GetLargestTimeStamp() + 1;

                this._onGetInbox += onGetInbox;
                GameServerService.GetMessagesRefresh(_messageType, largestTimestamp,
                    response =>
                    {
                        this.OnMessagesLoaded(response, true);
                    });
            } 
            else if (option == GetOption.CACHE)
            {
                // No server call, so updated is false.
                onGetInbox(Status.SUCCESS, false, this.messages);
                _requestInProgress = false;
            }
        }

        /// <summary>
        /// Runs first on every server response. It clears the guard and resets status and updated,
        /// so the result flags reflect only this response.
        /// </summary>
        void InitializeForMessageReceipt()
        {
            _requestInProgress = false;

            _tournaments = new Dictionary<string, TournamentModel>();
            _tournamentMessages = new Dictionary<string, GetMessagesResponse.MessageData>();
            _tournamentRanks = new Dictionary<string, int>();

            status = Status.SUCCESS;
            updated = true;
        }

        /// <summary>
        /// Finds tournament-complete messages and parses each one's data by dumping it to JSON and
        /// loading it into TournamentResultsMessageModel. It then records the rank and the message
        /// under the tournament id.
        /// </summary>
        void RetrieveTournamentMessages()
        {
            for (int i = 0; i < messages.Count; i++)
            {
                GetMessagesResponse.MessageData message = messages[i];
         		if (messages[i].action == MessageActions.TournamentComplete)
				{
					Dictionary<string, object> data = message.data as Dictionary<string, object>;

					TournamentResultsMessageModel parsedData = new TournamentResultsMessageModel();
					JSON.MakeInto<TournamentResultsMessageModel>(JSON.Load(JSON.Dump(data)), out parsedData);

					// temporary fix for duplicate messages.
					if (_tournamentRanks.ContainsKey(parsedData.id))
					{
						// this is a duplicate message or another config already setup for it...
						TagForDeletion(message.id);
						// TagForDeletion has removed this message from the list, shifting later
						// items down, so the same index is read again. For [A(t1), B(t1), C], at
						// i=1 B is dropped, the list becomes [A, C], and the next pass reads C at
						// index 1.
						i--;
					}
					else
					{
						_tournamentRanks.Add(parsedData.id, (int)parsedData.rank);
						_tournamentMessages.Add(parsedData.id, message);
					}
				}
            }
        }

        /// <summary>
        /// Callback for the tournament details request. Any tournament with a tier holding an
        /// unknown reward type has its message tagged for deletion. Every path ends in
        /// OnMessageProcessingComplete, so callers are always answered.
        /// </summary>
        public void ExtractTournamentData(GetTournamentsDetailsResponse response)
        {
            _tournaments = response.responseModel.tournaments;

            if (response.responseModel.tournaments == null)
            {
                OnMessageProcessingComplete();
                return;
            }

            foreach (string id in _tournaments.Keys)
            {
                var model = _tournaments[id];
                if (model == null) continue;

                bool validReward = true;

                // A tournament with no model or no tiers keeps its message.
                if (model.tiers == null) continue;

                for (int i = 0; i < model.tiers.Count; i++)
                {
                    // Every tier is checked even after one fails, so each failing tier can send
                    // its own reward error analytic.
                    if (!IsRewardConfigValid(model.tiers[i].reward, id, _tournamentRanks[id]))
                    {
                        validReward = false;
                    }
                }

                if (!validReward)
                {
                    GetMessagesResponse.MessageData message = _tournamentMessages[id];
                    _tournamentMessages.Remove(id);
                    TagForDeletion(message.id);
                }
            }

            OnMessageProcessingComplete();
         }

        /// <summary>
        /// Final step of a successful load: clears the guard, recounts valid messages for badges,
        /// notifies every queued caller plus the default handler, then resets the event.
        /// </summary>
        void OnMessageProcessingComplete()
        {
            _requestInProgress = false;
            _validMessageCount = MessageActions.ComputeNumValidMessages(messages);

            _onGetInbox(status, updated, messages);
            _onGetInbox = OnGetInboxDefault;
        }

        /// <summary>
        /// Handles a load or refresh response. On success it replaces or extends the list and sends
        /// an analytic. It then either waits on a tournament details request or finishes at once,
        /// and afterwards starts the tagged-deletion chain. On failure it empties the list and
        /// notifies callers directly.
        /// </summary>
        void OnMessagesLoaded(GetMessagesResponse response, bool refresh)
        {
            InitializeForMessageReceipt();

            if (response.success)
            {
                if (!refresh)
                {
                    messages = response.messages;
                    _messagesDownloaded = true;
                }
                else
                {
                    // This is a messages refresh so add to the list avoiding any duplicates
                    for (int responseIndex = 0; responseIndex < response.messages.Count; responseIndex++)
                    {
                        bool isADeletedMessage = false;

                        // Skips ids still queued for deletion, so a message already removed
                        // locally by TagForDeletion does not come back.
                        for (int deleteIndex = 0; deleteIndex < _messagesToDelete.Count; deleteIndex++)
                        {
                            if (_messagesToDelete.Contains(response.messages[responseIndex].id))
                            {
                                isADeletedMessage = true;
                                break; // done with this one...
                            }
                        }

                        if (!isADeletedMessage)
                        {
                            messages.Add(response.messages[responseIndex]);
                        }
                    }
                }

                // Passes the total held after merging and the number received in this response.
                SendInboxRefreshAnalytic(response.messages.Count);

                RetrieveTournamentMessages();

                // InitializeForMessageReceipt cleared the guard, so it is set again until
                // ExtractTournamentData has finished.
                if (_tournamentMessages.Count > 0)
                {
                    _requestInProgress = true;
                    GameServerService.SendRequest<GetTournamentsDetailsResponse>(new GetTournamentsDetailsRequest(_tournamentMessages.Keys.ToList()), ExtractTournamentData);
                }
                else
                {
                    OnMessageProcessingComplete();
                }

                // Sends the delete for the first queued id, if any; this does not wait for the
                // callback path above.
                DeleteTaggedMessages();

            }
            else
            {
                // A failed load discards the cached list, but _messagesDownloaded keeps its value.
                // After an earlier success, a later REFRESH therefore asks from timestamp 1.
                messages = new List<GetMessagesResponse.MessageData>();
                _validMessageCount = 0;
                status = Status.FAILED;

                // A code in the server's terminal set means retrying will not help.
                if (GameServerService.GetTerminalErrorCodes().Contains(response.httpErrorCode))
                {
                    status = Status.FAILED_TERMINAL_ERROR;
                }

                // The guard was already cleared by InitializeForMessageReceipt, and no tournament
                // lookup runs on this path.
                _onGetInbox(status, updated, messages);
                _onGetInbox = OnGetInboxDefault;
            }
        }

        /// <summary>
        /// Sends "refresh" as the source when the inbox view is on the main layer, otherwise
        /// "main_menu".
        /// </summary>
        void SendInboxRefreshAnalytic(int newMessages)
        {
            string source = "main_menu";

            if (AppHub.viewManager.GetViewOnLayer(Layer.Main) == View.InboxView)
            {
                source = "refresh";
            }

            AppHub.analyticsManager.MessageRequest(source, messages.Count, newMessages);
        }

        /// <summary>
        /// Always part of _onGetInbox, so a MESSAGES_REFRESHED event follows every delivery made
        /// through the event.
        /// </summary>
        static void OnGetInboxDefault(Status status, bool updated, List<GetMessagesResponse.MessageData> messages)
        {
            AppHub.eventDispatcher.Dispatch(MessagingEvents.MESSAGES_REFRESHED);
        }

        /// <summary>
        /// Sends one delete request per held message, all at once, and collects the answers in
        /// OnDeleteAll_DeleteResponse. An empty inbox succeeds without a request.
        /// </summary>
        public void DeleteAll(OnDeleteAll onDeleteAll)
        {
            if (_requestInProgress)
            {
                onDeleteAll(Status.FAILED_INTERNAL);
                return;
            }
            if (messages.Count <= 0)
            {
                onDeleteAll(Status.SUCCESS);
                return;
            }

            this._onDeleteAll = onDeleteAll;

            _requestInProgress = true;

            // Delete each individual message.
            for (int index = 0; index < messages.Count; index++)
            {
                GameServerService.DeleteMessage(_messageType, messages[index].id, OnDeleteAll_DeleteResponse);
            }
        }

        /// <summary>
        /// Completion is found by comparing the response count with messages.Count, so the list
        /// must keep its size until every response arrives. With 3 messages, 2 successes and 1
        /// non-terminal failure, the third response yields FAILED and all 3 stay local.
        /// </summary>
        void OnDeleteAll_DeleteResponse(DeleteMessageResponse deleteMessageResponse)
        {
            if (deleteMessageResponse.success)
            {
                _numDeletesSuccess++;
            }
            else
            {
                _numDeletesFailed++;

                if (this._firstFailedDeleteResponse == null)
                {
                    this._firstFailedDeleteResponse = deleteMessageResponse;
                }
            }

            if (_numDeletesComplete == messages.Count)
            {
                // All done...
                _requestInProgress = false;

                AppHub.eventDispatcher.Dispatch(MessagingEvents.MESSAGES_REFRESHED);


                // Only the first failure decides between FAILED and FAILED_TERMINAL_ERROR.
                Status lastStatus = Status.SUCCESS;
                if (this._firstFailedDeleteResponse != null)
                {
                    if (GameServerService.GetTerminalErrorCodes().Contains(this._firstFailedDeleteResponse.httpErrorCode))
                    {
                        lastStatus = Status.FAILED_TERMINAL_ERROR;
                    }
                    else
                    {
                        lastStatus = Status.FAILED;
                    }

                }

                // All success, clear local messages.
                if (lastStatus == Status.SUCCESS)
                {
                    // On any failure the whole local list is kept, including messages the server
                    // did delete.
                    messages.Clear();
                }

                if (this._onDeleteAll != null)
                {
                    this._onDeleteAll(lastStatus);
                    this._onDeleteAll = null;
                }

                // Reset the state variables.
                this._firstFailedDeleteResponse = null;

                this._numDeletesFailed = 0;
                this._numDeletesSuccess = 0;
            }
        }

        /// <summary>
        /// Removes the message locally at once and queues its id; the server delete comes later
        /// through DeleteTaggedMessages. An id that is not held locally is still queued.
        /// </summary>
        public void TagForDeletion(string messageId)
        {
            _messagesToDelete.Enqueue(messageId);

            // Remove locally
            GetMessagesResponse.MessageData data = messages.Find(x => x.id == messageId);
            if (data != null)
            {
                messages.Remove(data);
            }

            // Update message count for badges
            _validMessageCount = MessageActions.ComputeNumValidMessages(messages);
        }

        /// <summary>
        /// Sends one delete at a time for the head of the queue; the next one is sent from the
        /// response handler.
        /// </summary>
        void DeleteTaggedMessages()
        {
            if (_messagesToDelete.Count > 0)
            {
                string messageId = _messagesToDelete.Peek();
                GameServerService.DeleteMessage(_messageType, messageId, OnDeleteTaggedMessageResponse);
            }
        }

        /// <summary>
        /// Only a success dequeues and continues. On failure the id stays at the head, and the
        /// chain stops until DeleteTaggedMessages runs again after the next successful load.
        /// </summary>
        void OnDeleteTaggedMessageResponse(DeleteMessageResponse deleteMessageResponse)
        {
            if (deleteMessageResponse.success)
            {
                // Removed from service, dequeue and continue with the queue
                _messagesToDelete.Dequeue();

                DeleteTaggedMessages();
            }
        }

        /// <summary>
        /// Deletes one held message. An unknown id or a request already in flight yields
        /// FAILED_INTERNAL without a server call.
        /// </summary>
        public void Delete(string messageId, OnDelete onDelete)
        {
            if (_requestInProgress)
            {
                onDelete(Status.FAILED_INTERNAL);
                return;
            }

            _messageToDelete = messages.Find(x => x.id == messageId);
            if (_messageToDelete == null)
            {
                onDelete(Status.FAILED_INTERNAL);
                return;
            }

            _requestInProgress = true;
            this._onDelete = onDelete;

            GameServerService.DeleteMessage(_messageType, messageId, OnDeleteResponse);
        }

        /// <summary>
        /// Clears the guard first and removes the stored message only on success; the local status
        /// here is separate from the status field.
        /// </summary>
        void OnDeleteResponse(DeleteMessageResponse deleteMessageResponse)
        {
            _requestInProgress = false;

            Status status = Status.SUCCESS;
            if (deleteMessageResponse.success)
            {
                messages.Remove(_messageToDelete);

                // Update message count for badges
                _validMessageCount = MessageActions.ComputeNumValidMessages(messages);
                
                AppHub.eventDispatcher.Dispatch(MessagingEvents.MESSAGES_REFRESHED);
            }
            else
            {
                status = Status.FAILED;
                if (GameServerService.GetTerminalErrorCodes().Contains(deleteMessageResponse.httpErrorCode))
                {
                    status = Status.FAILED_TERMINAL_ERROR;
                }
            }

            if (this._onDelete != null)
            {
                this._onDelete(status);
                this._onDelete = null;
            }

            _messageToDelete = null;
        }

        /// <summary>
        /// Clearing _messagesDownloaded makes the next GetMessages a full LOAD whatever option is
        /// passed; the deletion queue is left as it is.
        /// </summary>
        public void ClearLocalMessages()
        {
            this.messages.Clear();
            this._validMessageCount = 0;
            this._messagesDownloaded = false;

            AppHub.eventDispatcher.Dispatch(MessagingEvents.MESSAGES_REFRESHED);
        }

        /// <summary>
        /// Linear search by id; returns null when the id is not held.
        /// </summary>
        public GetMessagesResponse.MessageData GetMessage(string messageId)
        {
            for (int index = 0; index < messages.Count; index++)
            {
                if (messages[index].id == messageId)
                {
                    return messages[index];
                }
            }

            return null;
        }

        /// <summary>
        /// Compares messageType with each message's action field and returns a new list, which is
        /// empty when nothing matches.
        /// </summary>
        public List<GetMessagesResponse.MessageData> GetAllMessagesOfType(string messageType)
        {
            List<GetMessagesResponse.MessageData> allMessagesOfType = new List<GetMessagesResponse.MessageData>();

            for (int i = 0; i < messages.Count; i++)
            {
                if (messages[i].action == messageType)
                {
                    allMessagesOfType.Add(messages[i]);
                }
            }

            return allMessagesOfType;
        }


        /// <summary>
        /// Looks up each reward item's type in the manifest's inventory and frames tables. Types
        /// found in either table pass. The first type found in neither sends a tournament reward
        /// error analytic and returns false, and an empty items list counts as valid.
        /// </summary>
        public bool IsRewardConfigValid(RewardConfig rewardConfig, string tournamentId, int rank)
        {
            for (int i = 0; i < rewardConfig.items.Count; i++)
            {
                Libraries.StoreFront.RewardItem reward = rewardConfig.items[i];
                if (SquashManifest.Instance.rewardAssets["inventory"].ContainsKey(reward.rewardType))
                {
                    InventoryType type = InventoryType.StringToType(reward.rewardType);
                    if (type != null && reward.amount > 0)
                    {

                    }
                }
                else if (SquashManifest.Instance.rewardAssets["frames"].ContainsKey(reward.rewardType))
                {
                    continue;
                }
                else
                {
                    // id is not found. analytic.
                    AppHub.analyticsManager.TournamentRewardError(tournamentId, rank, reward.rewardType);
                    return false;
                }
            }

            return true;
        }
    }
}
