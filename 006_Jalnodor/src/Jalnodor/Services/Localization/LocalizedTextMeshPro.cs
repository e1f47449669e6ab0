/*
 * A TextMeshPro that shows the localized string for stringKey. It fills the text at Start and
 * again on each OnLanguageUpdatedComplete until it is destroyed, and it also runs in edit mode.
 * The flag stops a repeated Start from subscribing twice, and the text is reassigned only when it
 * differs.
 */
using UnityEngine;
using TMPro;

namespace Jalnodor.Services.Localization {
	[ExecuteInEditMode]
	public class LocalizedTextMeshPro : TextMeshPro {
		[SerializeField]
		public StringEnums stringKey;
		private bool alreadyAddedCallback;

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
			if (text != null && text != LocalizationManager.GetStringForKey(stringKey)) {
				text = LocalizationManager.GetStringForKey(stringKey);
			}
		}
	}
}
