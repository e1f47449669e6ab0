/*
 * Shows queued views one after another. Show dequeues an item, points its onClosed back at Show
 * and adds it through the view manager, so closing each view shows the next one. When the queue is
 * empty, Show clears the running flag and calls the queue-empty delegate.
 */
using System;
using System.Collections.Generic;
using Jalnodor.Squash.Game;
using UnityEngine;

namespace Jalnodor.Squash.Services.ViewManager
{
	public class ViewDisplayQueueItem
	{
		/// <summary>
		/// Items built with a constructor that takes no view keep ErrorView.
		/// </summary>
		public View view = View.ErrorView;
		public object data;
		public DisplayQueueDelegate onClosed;
		public ShareReward shareReward;
        public ViewDisplayQueueItem(object d)
        {
            data = d;
        }
        public ViewDisplayQueueItem(object d, View v)
        {
            data = d;
            view = v;
        }
		public ViewDisplayQueueItem(object d, DisplayQueueDelegate on_closed)
		{
			data = d;
			onClosed = on_closed;
		}
		public ViewDisplayQueueItem(object d, DisplayQueueDelegate on_closed, ShareReward sReason)
		{
			data = d;
			onClosed = on_closed;
			shareReward = sReason;
		}
        public ViewDisplayQueueItem(object d, View v, ShareReward sReason)
        {
			data = d;
			view = v;
			shareReward = sReason;
        }
	}

	public class ViewDisplayQueue
	{
		private Queue<ViewDisplayQueueItem> _queue = new Queue<ViewDisplayQueueItem>();
		private DisplayQueueDelegate _onQueueEmpty;
		private bool _isRunning;
		
		public ViewDisplayQueue ()
		{
		}
		
		public bool IsEmpty()
		{
			return _queue.Count > 0 ? false : true;
		}
		
		public bool IsRunning()
		{
			return _isRunning;
		}
		
		public void SetOnQueueEmpty(DisplayQueueDelegate queueEmpty)
		{
			_onQueueEmpty = queueEmpty;
		}
		
        public void Enqueue(View view, object data = null, ShareReward shareReward = null)
        {
            _queue.Enqueue(new ViewDisplayQueueItem(data, view, shareReward));
        }

		public void Show()
		{
			_isRunning = true;
			
			if(_queue.Count <= 0)
			{
				_isRunning = false;
				// This delegate is called without a null check, so SetOnQueueEmpty must be called
				// before Show reaches an empty queue. Calling Show on an empty queue fires it at
				// once.
				_onQueueEmpty();
				return;
			}

			ViewDisplayQueueItem item = _queue.Dequeue();
			// Any onClosed the item already had is replaced.
			item.onClosed = Show;
			
			AppHub.viewManager.AddViewNonUnique(item.view, item);
		}
		
		public View Peek()
		{
			// Queue.Peek throws InvalidOperationException on an empty queue, so check IsEmpty
			// first.
			return _queue.Peek().view;
		}
	}
}
