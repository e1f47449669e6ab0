
//Jalnodor/Downloads/PlayerStorageModel.cs
namespace Jalnodor.Squash.Game
{
	public class PlayerStorageModel
	{
		public InventoryModel Inventory { get; private set; }
		public ExperienceModel Experience { get; private set; }
		public PlayerProfile Profile { get; set; }
		public PlayerStatsModel Stats { get; set; }

		/// <summary>
		/// Creates all four sub-models up front, so none is null on a new instance; Profile and
		/// Stats can be replaced later.
		/// </summary>
		public PlayerStorageModel()
		{
			Inventory = new InventoryModel();
			Experience = new ExperienceModel();
			Profile = new PlayerProfile();
			Stats = new PlayerStatsModel();
		}
	}
}
