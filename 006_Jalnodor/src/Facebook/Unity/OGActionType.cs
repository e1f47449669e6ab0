namespace Facebook.Unity
{
    /// <summary>
    /// The OG action type.
    /// </summary>
    public enum OGActionType
    {
        /// <summary>Action type to send items</summary>
        SEND,

        /// <summary>Action type to ask for items</summary>
        ASKFOR,

        /// <summary>Action type to turn-based play</summary>
        TURN
    }
}
