//Jalnodor/Downloads/PlayerStats.cs
namespace Jalnodor.Squash.Game
{
	public sealed class StatsType
	{
		public string Value { get; private set; }
		public long MaxClampValue { get; private set; }

		public static readonly StatsType WINS = new StatsType("wins", -1);

		public StatsType (string value, long maxClampValue)
		{
			Value = value;
			MaxClampValue = maxClampValue;
		}

		/// <summary>
		/// Maps a stored string key back to the shared instance; only "wins" is recognized, and any
		/// other key returns null.
		/// </summary>
		public static StatsType StringToType(string key)
		{
			if (key == WINS.Value) return WINS;

			return null;
		}
	}
}
