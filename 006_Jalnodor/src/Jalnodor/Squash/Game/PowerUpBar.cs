/*
 * Builds the in-game row of power-up buttons and plays their entrance. AddBarItem loads each
 * item's prefab from the model's resource path, parents it under subViewsRoot at unit scale, fills
 * in charges and coin cost, and records it in barItems keyed by power-up. ShowPowerups later walks
 * barItems and starts each item's spawn animation in turn. SetCoins and ShowNotEnoughCoinsMessage
 * only update the coin label or fire an animator trigger.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Collections;
using System.Collections.Generic;

namespace Jalnodor.Squash.Game
{
	class PowerUpBar : MonoBehaviour {
		[SerializeField]
		private TextMeshProUGUI _bankRollCoins;

		[SerializeField]
		private GameObject subViewsRoot;

		[HideInInspector]
		public Dictionary<PowerUpEnum, PowerUpBarItem> barItems = new Dictionary<PowerUpEnum, PowerUpBarItem>();

		// Animators
		[SerializeField]
		private Animator notEnoughtCoinsAnimator;

		public void Start () {
		}

		public void SetCoins(int coins) {
			_bankRollCoins.text = coins.ToString();
		}

		public PowerUpBarItem AddBarItem(PowerUpEnum index, PowerUpModel model, int charges) {
			GameObject gObj = Instantiate(Resources.Load(model.GetPrefabPath())) as GameObject;
			gObj.transform.SetParent(subViewsRoot.transform);
			var rectTransformObject = gObj.GetComponent<RectTransform>();
			rectTransformObject.localScale = Vector3.one;

			PowerUpBarItem item = gObj.GetComponent<PowerUpBarItem>();
			item._powerUp = index;
			item.SetCharges(charges);
			item.SetCoins(model.cost);
			// With zero charges the item shows its coin price instead of a charge count.
			item.ShowCoins(charges == 0);

			// Dictionary.Add throws if the same power-up is added twice, so each power-up can have
			// only one bar item.
			barItems.Add(index, item);

			return item;
		}

		/// <summary>
		/// Called when the coins power up bar item is 
		/// not able to be activated due to not having enough coins.
		/// </summary>
		public void ShowNotEnoughCoinsMessage () {
			notEnoughtCoinsAnimator.SetTrigger("Spawn");
		}

		public void ShowPowerups(Dictionary<PowerUpEnum, bool> powerupsEnabled) {
			StartCoroutine(ShowPowerupsCoroutine(powerupsEnabled));
		}

		private IEnumerator ShowPowerupsCoroutine(Dictionary<PowerUpEnum, bool> powerupsEnabled) {
			// Play the spawn animation of each power up in turn.
			foreach (KeyValuePair<PowerUpEnum, PowerUpBarItem> item in barItems)
			{
				yield return new WaitForSeconds(0.1f);
				// powerupsEnabled needs a key for every power-up in barItems, or the indexer
				// throws partway through the coroutine. Because the wait comes before each item,
				// three items spawn at about 0.1, 0.2 and 0.3 seconds.
				item.Value.PlaySpawnAnimation(powerupsEnabled[item.Key]);
			}
		}
	}
}
