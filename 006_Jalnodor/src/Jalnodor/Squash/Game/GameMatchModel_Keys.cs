/*
 * Section keys of a game match model: match data, properties, playback, bonus rounds.
 */
namespace Jalnodor.Squash.Game
{
	public enum GameMatchModel_Keys
	{
		matchData,
		properties,
		playbackData,
		bonusRounds
	}
}
