using Jalnodor.Squash.Game;

namespace Jalnodor.Squash.Services.UserTypes
{
	/// <summary>
	/// Answers the user-type manager's action lookups from what the game keeps about the player.
	/// An action the game does not keep reads as 0, or false.
	/// </summary>
	public class SquashUserTypesActionProcessor : IActionProcessor
	{
		public SquashUserTypesActionProcessor()
		{
		}

		public float GetFloatAction(string actionName)
		{
			return GetIntAction(actionName);
		}

		public int GetIntAction(string actionName)
		{
			if (actionName == SquashUserTypeActionNames.COINS_REMAINING)
			{
				return (int)AppHub.playerStorage.Inventory.GetItemAmount(InventoryType.COINS);
			}

			return 0;
		}

		public bool GetBoolAction(string actionName)
		{
			if (actionName == SquashUserTypeActionNames.FACEBOOK_CONNECTED)
			{
				return AppHub.facebookService.isLoggedIn;
			}

			if (actionName == SquashUserTypeActionNames.ADS_DISABLED)
			{
				return AppHub.playerStorage.Profile.HasPurchasedDisabledAds();
			}

			return false;
		}
	}
}
