/*
 * Drives one power-up button. Its look depends on two flags: whether activateButton is
 * interactable, and whether it shows a coin price or a charge count. UpdateOverlayDisplay turns on
 * the matching enabled or disabled icon, coin and charge objects. Disabling can be put off until
 * an animation ends: PlaySpawnAnimation and PlayActivationAnimation set disableButtonWhenComplete.
 * The change is then applied by ANIM_AnimateInComplete or by the forwarded
 * "ActivationAnimationComplete" event. Clicks are passed on as OnActivated with the item's
 * power-up.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace Jalnodor.Squash.Game
{
	class PowerUpBarItem : MonoBehaviour {
		public event PowerUpActivateHandler OnActivated;

		[SerializeField]
		private Button activateButton;

		// Icon GameObjects showing the right icon depending on if
		// the power up is enabled.
		[SerializeField]
		private GameObject iconObj;
		[SerializeField]
		private GameObject iconDisabledObj;

		// Coin GameObjects used to enable or disable based on wether the breaker
		// does not have any charges.
		[SerializeField]
		private GameObject coinObj;
		[SerializeField]
		private GameObject coinDisabledObj;

		// Charge GameObjects used to enable or disable based on wether the breaker
		// has charges remaining.
		[SerializeField]
		private GameObject chargeObj;
		[SerializeField]
		private GameObject chargeDisableObj;

		// Coins text.
		[SerializeField] private TextMeshProUGUI coinsText;
		[SerializeField] private TextMeshProUGUI coinsDisabledText;

		// Charges text
		[SerializeField] private TextMeshProUGUI chargesText;
		[SerializeField] private TextMeshProUGUI chargesDisabledText;

		[HideInInspector]
		public PowerUpEnum _powerUp;

		private bool showCoins = false;
		private bool disableButtonWhenComplete = false;

		public void Start() {
			// A child AnimationEventForwarder must exist. Without one, GetComponentInChildren
			// returns null and the subscription throws.
			AnimationEventForwarder animForwarder = base.gameObject.GetComponentInChildren<AnimationEventForwarder>();
			animForwarder.onEvent += (OnAnimationEvent);
		}

		public void SetCoins(int coins) {
			coinsText.text = coinsDisabledText.text = coins.ToString();
		}

		public void SetCharges(int charges) {
			chargesText.text = chargesDisabledText.text = charges.ToString();
		}

		public void GUI_OnClick() {
			// At least one handler must be subscribed before a click, since invoking a null event
			// throws NullReferenceException.
			OnActivated.Invoke(_powerUp);
		}

		public void PlayActivationAnimation(bool disableButton) {
			Animator animator = base.gameObject.GetComponent<Animator>();
			animator.SetTrigger("Pressed");
			// The button stops taking clicks at once, but the overlay keeps its enabled look until
			// the activation-complete event refreshes it.
			activateButton.interactable = !disableButton;
			disableButtonWhenComplete = disableButton;
		}

		private void OnAnimationEvent(string eventName) {
			if (eventName == "ActivationAnimationComplete") {
				if (disableButtonWhenComplete) {
					this.UpdateOverlayDisplay();
				}
			}
		}

		public void ShowCoins(bool show) {
			showCoins = show;
			UpdateOverlayDisplay();
		}

		public void SetEnabled(bool enabled) {
			activateButton.interactable = enabled;
			UpdateOverlayDisplay();
		}

		public void PlaySpawnAnimation(bool isEnabled) {
			// This only ever sets the flag to true. An enabled spawn leaves any earlier true value
			// in place.
			if (!isEnabled) {
				disableButtonWhenComplete = true;
			}
			Animator animator = base.gameObject.GetComponent<Animator>();
			animator.SetTrigger("Show");
		}

		/// <summary>
		/// Exactly one icon object and one of the four coin/charge objects is active. Example:
		/// showCoins true and not interactable gives iconDisabledObj plus coinDisabledObj.
		/// showCoins false and interactable gives iconObj plus chargeObj.
		/// </summary>
		public void UpdateOverlayDisplay() {
			bool powerUpEnabled = activateButton.interactable;
			
			iconObj.SetActive(powerUpEnabled);
			iconDisabledObj.SetActive(!powerUpEnabled);
			
			coinObj.SetActive(showCoins && powerUpEnabled);
			coinDisabledObj.SetActive(showCoins && !powerUpEnabled);

			chargeObj.SetActive(!showCoins && powerUpEnabled);
			chargeDisableObj.SetActive(!showCoins && !powerUpEnabled);
		}

		public void ANIM_AnimateInComplete() {
			// When disabling was deferred, SetEnabled(false) both blocks the button and refreshes
			// the overlay.
			if (this.disableButtonWhenComplete) {
				this.SetEnabled(false);
			}
		}
	}
}
