namespace Jalnodor.Utilities
{
    /// <summary>
    /// Unit sizes for breaking a count of seconds into minutes, hours and days.
    /// </summary>
    public static class MathUtilities
    {
        public const int SECONDSPERMINUTE = 60;
        public const int MINUTESPERHOUR = 60;
        public const int HOURSPERDAY = 24;
    }
}
