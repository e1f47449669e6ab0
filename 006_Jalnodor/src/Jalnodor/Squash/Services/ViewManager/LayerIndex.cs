namespace Jalnodor.Squash.Services.ViewManager
{
	/// <summary>
	/// Names for view layers by their role. The windowed layer is the one that holds the
	/// full-screen views, Layer.Main (layer 1).
	/// </summary>
	public static class LayerIndex
	{
		public const Layer WINDOWED_LAYER = Layer.Main;
	}
}
