/*
 * Runs a queue of asynchronous items one at a time: each item is peeked, given OnSendComplete as
 * its callback and executed, and is removed only once it reports success. A failure shows an error
 * view, and closing that view runs the same head item again; an empty queue completes the command.
 */
using Jalnodor.EventSystem;
using Jalnodor.Http.Utils;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Services.Analytics;
using Jalnodor.Squash.Services.ViewManager;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Jalnodor.Squash.Game
{
    public class SendChallengeToFriendsCommand : Command
    {
        private Queue<AsynchronousQueueItem> _sendQueue;

        //-----------------------------------------------------------------------------------------
        public SendChallengeToFriendsCommand()
        {
        }

        //-----------------------------------------------------------------------------------------
        private void OnSendChallengeErrorViewComplete(object obj)
        {
            // The listener removes itself first so each error view close triggers exactly one
            // retry.
            AppHub.eventDispatcher.RemoveListener(ErrorViewEvents.CLOSED, OnSendChallengeErrorViewComplete);

            SendQueue();
        }

        //-----------------------------------------------------------------------------------------
        private void OnSendComplete(bool success, object errorData = null)
        {
            if (success)
            {
                // Dequeue only here, after success, so the head stays in place for a retry after a
                // failure.
                AsynchronousQueueItem item = _sendQueue.Dequeue();
                SendQueue();
            }
            else
            {
                AppHub.eventDispatcher.AddListener(ErrorViewEvents.CLOSED, OnSendChallengeErrorViewComplete);

                Jalnodor.GameServer.Responses.AbstractGameServerResponse errorResponse = errorData as Jalnodor.GameServer.Responses.AbstractGameServerResponse;
                // errorData is cast to a game server response; anything else reaches
                // ErrorViewDataModel as null.
                AppHub.viewManager.AddView(Jalnodor.Squash.Services.ViewManager.View.ErrorView, new ErrorViewDataModel(errorResponse), false);
            }
        }

        //----------------------------------------------------------------------------------------
        private void SendQueue()
        {
            if (_sendQueue.Count > 0)
            {
                AsynchronousQueueItem item = _sendQueue.Peek();
                item.SetSendComplete(OnSendComplete);
                item.Execute();
            }
            else
            {
                Complete();
            }
        }

        //---------------------------------------------------------------------------------------
        public override void Execute(object param)
        {
            _sendQueue = param as Queue<AsynchronousQueueItem>;
            // Delay precedes SendQueue, which reaches Complete in the same call when the queue is
            // empty.
            Delay();
            SendQueue();
        }
    }

}
