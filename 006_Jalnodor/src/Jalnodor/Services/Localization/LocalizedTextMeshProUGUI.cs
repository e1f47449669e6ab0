/*
 * A TextMeshProUGUI that shows the localized string for stringKey at Start and on each
 * OnLanguageUpdatedComplete, unsubscribing in OnDestroy. Clearing localizationEnabled leaves the
 * current text untouched.
 */
using UnityEngine;
using TMPro;

namespace Jalnodor.Services.Localization {
	[ExecuteInEditMode]
	public class LocalizedTextMeshProUGUI : TextMeshProUGUI {
		[SerializeField]
		public StringEnums stringKey;
		private bool alreadyAddedCallback;
		public bool localizationEnabled = true;

		protected override void Start () {
			base.Start();
			
			if (!alreadyAddedCallback) {
				LocalizationManager.OnLanguageUpdatedComplete += UpdateLangauge;
				alreadyAddedCallback = true;
			}
			UpdateLangauge();
		}

		public void ForceUpdateText () {
			UpdateLangauge();
		}

		protected override void OnDestroy () {
			LocalizationManager.OnLanguageUpdatedComplete -= UpdateLangauge;
			base.OnDestroy();
		}

		private void UpdateLangauge () {
			// Unity's overloaded equality makes a destroyed component compare equal to null, so a
			// late event call on it does nothing.
			if (this != null) {
				if (!localizationEnabled) {
					return;
				}

				if (text != null && text != LocalizationManager.GetStringForKey(stringKey)) {
					text = LocalizationManager.GetStringForKey(stringKey);
				}
			}
		}
	}
}
