//Jalnodor/Downloads/PlayerStatsModel.cs
namespace Jalnodor.Squash.Game
{
	/// <summary>
	/// Each overload unwraps a StatsType into its string Value and calls the string-keyed overload
	/// inherited from DictionaryStorageModel. The three writes also pass its MaxClampValue; the two
	/// reads pass the string only.
	/// </summary>
	public class PlayerStatsModel : DictionaryStorageModel
	{
		public void OverrideItem(StatsType key, long amount)
		{
			OverrideItem(key.Value, amount, key.MaxClampValue);
		}

		public void SetItem(StatsType key, long amount, bool forceUpdate = false)
		{
			SetItem(key.Value, amount, key.MaxClampValue, forceUpdate);
		}

		public void AddToItem(StatsType key, long amount)
		{
			AddToItem(key.Value, amount, key.MaxClampValue);
		}

		public long GetItemAmount(StatsType key)
		{
			return GetItemAmount(key.Value);
		}

		public bool ContainsKey(StatsType key)
		{
			return ContainsKey(key.Value);
		}
	}
}
