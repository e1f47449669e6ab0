/*
 * Holds Inspector-assigned references to a results score bubble's score text, localized rarity
 * text, two gradient controllers and rarity icon, with no behaviour of its own.
 */
using TMPro;
using Jalnodor.Services.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace Jalnodor.Squash.Game
{
	public class GameResultsScoreBubble : MonoBehaviour
	{
		public TextMeshProUGUI scoreLabel;
		public LocalizedTextMeshProUGUI rarityLabel;
		public GradientController gradientController;
		public GradientController secondaryGradientController;
		public Image rarityIcon;
	}
}
