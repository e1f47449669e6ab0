namespace MagicCore
{
    /// <summary>
    /// Shared tuning values. ErrorView takes the time of its slide in (slideError) and of its
    /// slide out (fadeError) from here, in seconds.
    /// </summary>
    public class Options
    {
        public static Options instance = new Options();

        public float slideError = 0.4f;
        public float fadeError = 0.4f;
    }
}
