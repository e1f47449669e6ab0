using UnityEngine;
using Jalnodor.EventSystem;
using Jalnodor.GameServer.Services;

namespace Jalnodor.Squash.Game{
// Command to perform logic on minimizing the game
	public class OnMinimizeSessionCommand : Command
	{
		// Executes the game minimize command
		public override void Execute(object param)
		{
			long serverTime = GameServerService.GetServerTime();
			// The server time is narrowed to int because PlayerPrefs stores only ints; the resume
			// command reads it back from the same key.
			PlayerPrefs.SetInt(PlayerPrefKeys.SESSION_TIMESTAMP, (int)serverTime);
		}
	}
}
