namespace Jalnodor.Squash.Game
{
    /// <summary>
    /// Takes no arguments, so handlers cannot tell which control raised it.
    /// </summary>
    public delegate void OnClicked();

	[System.Serializable]
	internal enum PlayModeEnum
	{
		ANSWER_PROGRESS,
		LIVES // answering each question costs lives!
	}

	public enum UsageModeEnum
	{
		PER_ROUND,
		PER_GAME
	}
}
