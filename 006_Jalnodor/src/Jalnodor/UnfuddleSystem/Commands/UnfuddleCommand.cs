namespace Jalnodor.UnfuddleSystem.Commands
{
    /// <summary>
    /// Subclasses need a public parameterless constructor, and the class name must end in "Command"
    /// to show in the list.
    /// </summary>
    public abstract class UnfuddleCommand
    {
        public delegate void UnfuddleCommandDelegate(UnfuddleCommand cmd);

        UnfuddleCommandDelegate _retainFunction;
        UnfuddleCommandDelegate _releaseFunction;

        /// <summary>
        /// Returns a string of help information about this particular DebugCommand.
        /// </summary>
        public abstract string HelpInfo();

        /// <summary>
        /// Executes the command with the given set of parameters.
        /// </summary>
        public abstract void Execute(string[] args);

        public void SetRetentionDelegates(UnfuddleCommandDelegate retain, UnfuddleCommandDelegate release)
        {
            // The delegates can be set only once, and only when both are given.
            if (_retainFunction == null && _releaseFunction == null)
            {
                if (retain != null && release != null)
                {
                    _retainFunction = retain;
                    _releaseFunction = release;
                }
            }
        }

        /// <summary>
        /// Splits on spaces and drops empty parts, so "a  b" gives two args and empty input gives
        /// none.
        /// </summary>
        public virtual string[] ParseArgs(string argsStr)
        {
            char[] delimiters = { ' ' };
            return argsStr.Split(delimiters, System.StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// If your DebugCommand requires a MonoBehaviour reference in order to coroutine in the background, you must call Retain() to prevent it from being garbage collected.
        /// </summary>
        protected void Retain()
        {
            if (_retainFunction != null)
            {
                _retainFunction(this);
            }
            else
            { }
        }

        /// <summary>
        /// Call this once you have finished the coroutine to release the reference for this object and allow it to be garbage collected.
        /// </summary>
        public void Release()
        {
            if (_releaseFunction != null)
            {
                _releaseFunction(this);
            }
            else
            { }
        }
    } //end class
} //end namespace
