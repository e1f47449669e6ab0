/*
 * String constants naming two match kinds, regular and challenge.
 */
using UnityEngine;

namespace Jalnodor.Squash.Game
{
	public class GameTypes
	{
		public const string REGULAR_MATCHES = "regular";
		public const string CHALLENGE_MATCHES = "challenge";
	}
}
