/*
 * Exposes a question-count label and a radial progress image for other code.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace Jalnodor.Squash.Game{
	internal class AvatarTimerWidget : MonoBehaviour {

		public TextMeshProUGUI questionsAnsweredLabel;
		public Image radialProgressIndicator;
	}
}
