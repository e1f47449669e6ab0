/*
 * Plain settings for the challenge menu: button counts, friend thresholds, a match key and colour
 * strings, each field starting with a default that stays in place when nothing overrides it.
 */
using Jalnodor.Squash.Game;
namespace Jalnodor.Squash.Configurations
{
	public class ChallengeConfig
	{
		public int maxChallengeButtons = 8;//default
		public int numberOfActiveChallengeButtons = 3;//default
		public GradientButtonVisualData activeChallengeColour = new GradientButtonVisualData();
		public string rightArrowColour = string.Empty;
		public string activeChallengeTitle = string.Empty;

		public int numberOfBeatFriendsButtons = 3;
		public int numberOfChallengeButtons = 3;//default

		public int numOfFriendsInChallengeMenu = 20;
		public int minFriendsToShowChallengeMenu = 1;

		public string challengeMatchKey = "challenge";
		/// <summary>
		/// Colours are hex strings in #RRGGBB form.
		/// </summary>
		public string challengeColourStart = "#ff0000";
		public string challengeColourEnd = "#640047";
		public string challengeColourTickBox = "#ff0000";
		public string challengeColourTickCircle = "#000000";

	}
}
