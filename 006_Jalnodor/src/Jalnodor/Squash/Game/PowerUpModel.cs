/*
 * Holds one power-up's identity, usage mode, state and coin cost. It maps the identity to a
 * Resources prefab path and to the inventory type that counts its charges. Reset restores only
 * state.
 */
namespace Jalnodor.Squash.Game
{
	public class PowerUpModel {
		public PowerUpEnum name;
		public UsageModeEnum usageMode = UsageModeEnum.PER_GAME;
		public PowerUpStateEnum state = PowerUpStateEnum.AVAILABLE;
		/// <summary>
		/// The constructor always overwrites this -1 default.
		/// </summary>
		public int cost = -1;

		public PowerUpModel(PowerUpEnum n, int c)
		{
			this.name = n;
			this.cost = c;
		}
		
		public void Reset() {
			this.state = PowerUpStateEnum.AVAILABLE;
		}

		public string GetPrefabPath() {
			if (name == PowerUpEnum.TIME)
			{
				return "InGame/PowerUp_ExtraTime";
			}
			if (name == PowerUpEnum.DOUBLE_TIME)
			{
				return "InGame/PowerUp_DoubleExtraTime";
			}
			if (name == PowerUpEnum.HINT)
			{
				return "InGame/PowerUp_Hint";
			}
			if (name == PowerUpEnum.IDEA)
			{
				return "InGame/PowerUp_Idea";
			}
			if (name == PowerUpEnum.HELP)
			{
				return "InGame/PowerUp_Help";
			}
			// Any other power-up falls back to the extra-time prefab, so AddBarItem still has a
			// path to load.
			return "InGame/PowerUp_ExtraTime";
		}

		public InventoryType GetChargesInventoryType() {
			if (name == PowerUpEnum.TIME) {
				return InventoryType.POWER_TIME_CHARGES;
			}
			if (name == PowerUpEnum.DOUBLE_TIME) {
				return InventoryType.POWER_DOUBLE_TIME_CHARGES;
			}
			if (name == PowerUpEnum.HELP) {
				return InventoryType.POWER_HELP_CHARGES;
			}
			if (name == PowerUpEnum.HINT) {
				return InventoryType.POWER_HINT_CHARGES;
			}
			if (name == PowerUpEnum.IDEA) {
				return InventoryType.POWER_IDEA_CHARGES;
			}
			// Any other power-up yields null, so callers must check the result before using it.
			return null;
		}
	}
}
