/*
 * Base unit for a queue that runs one item at a time: the runner stores a completion callback,
 * calls Execute, and the item reports back through OnComplete with a success flag and optional
 * error data.
 */
namespace Jalnodor.Squash.Game
{
    //------------------------------------------------------------------
    public class AsynchronousQueueItem
    {
        protected AsynchronousQueueItemComplete _onSendComplete;

        //------------------------------------------------------------------
        public AsynchronousQueueItem()
        {
        }

        //------------------------------------------------------------------
        public virtual void SetSendComplete(AsynchronousQueueItemComplete onSendComplete)
        {
            _onSendComplete = onSendComplete;
        }

        //------------------------------------------------------------------
        public virtual void Execute()
        {

        }

        //------------------------------------------------------------------
        public void OnComplete(bool success, object errorData = null)
        {
            // SetSendComplete must have been called first; with no callback stored this call
            // throws.
            _onSendComplete(success, errorData);
        }
    }
}
