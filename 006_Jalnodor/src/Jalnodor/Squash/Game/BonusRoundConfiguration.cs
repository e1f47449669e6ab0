/*
 * When bonus rounds occur, with explicit values 0 through 3, NEVER to ALWAYS.
 */
namespace Jalnodor.Squash.Game
{
	public enum BonusRoundConfiguration
	{
	    NEVER     = 0,
	    AD        = 1,
	    TIE       = 2,
	    ALWAYS    = 3
	}
}
