namespace Facebook.Unity.Mobile.Android
{
    /// <summary>
    /// Wrapper around AndroidJavaClass
    /// Used to allow AndroidJavaClass to be mocked
    /// </summary>
    internal interface IAndroidJavaClass
    {
        /// <summary>
        /// This overload takes no arguments; pass arguments only to the void overload below.
        /// </summary>
        T CallStatic<T>(string methodName);

        void CallStatic(string methodName, params object[] args);
    }
}
