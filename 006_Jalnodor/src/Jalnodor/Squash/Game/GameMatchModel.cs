/*
 * Holds a match's shell, details, fetching flag and config key for later use.
 */
namespace Jalnodor.Squash.Game
{
    
    
	public class GameMatchModel
	{
		public MatchShell matchShell;
		public MatchDetailsModel matchDetails;
		public bool fetching = false;
		public string matchConfigKey = string.Empty;
	}
}
