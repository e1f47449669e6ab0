namespace Facebook.Unity
{
    /// <summary>
    /// The delegate for HideUnity.
    /// </summary>
    /// <param name="isUnityShown">True if the game should be shown, false otherwise.</param>
    public delegate void HideUnityDelegate(bool isUnityShown);
}
