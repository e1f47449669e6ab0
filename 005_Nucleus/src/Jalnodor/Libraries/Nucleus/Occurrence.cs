using System;

namespace Jalnodor.Libraries.Nucleus
{
    /// <summary>
    /// Object for setting flags, of which if something was fired, any other classes querying that flag or subscribed to it's action
    /// can act on it accordingly, example lives.. ect... participials
    /// </summary>
    public class Occurrence
    {
        protected bool _triggered;
        protected bool _clearListenersOnTriggered; protected event Action _callback;

        public Occurrence(bool clearListenersOnTriggered = true)
        {
            _clearListenersOnTriggered = clearListenersOnTriggered;
        }

        public void Invoke()
        {
            // Fires at most once until Reset; repeated calls do nothing.
            if (_triggered) return;

            _triggered = true;

            if (_callback != null)
            {
                _callback();

                // With clearing on, listeners are dropped after firing, so after a Reset they have
                // to subscribe again.
                if (_clearListenersOnTriggered)
                {
                    _callback = null;
                }
            }
        }

        public void AddListener(Action listener, bool fireImmediatlyIfTriggered = true)
        {
            _callback += listener;

            // A listener added after firing is still subscribed; when clearing is on it stays
            // subscribed until the next Invoke clears the list.
            if (_triggered)
            {
                if (fireImmediatlyIfTriggered)
                {
                    listener();
                }
            }
        }

        public void RemoveListener(Action listener)
        {
            _callback -= listener;
        }

        public bool wasTriggered { get { return _triggered; } }

        /// <summary>
        /// Only the flag is cleared; listeners that are still subscribed stay attached.
        /// </summary>
        public void Reset()
        {
            _triggered = false;
        }

        public static implicit operator bool(Occurrence oc)
        {
            // A null Occurrence throws here instead of converting to false.
            return oc._triggered;
        }
    }
}
