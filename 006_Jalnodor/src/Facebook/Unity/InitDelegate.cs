namespace Facebook.Unity
{
    /// <summary>
    /// The callback for Init.
    /// </summary>
    public delegate void InitDelegate();
}
