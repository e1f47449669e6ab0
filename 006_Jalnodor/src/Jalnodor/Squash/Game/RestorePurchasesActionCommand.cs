/*
 * Dispatches IAPEvents.RESTORE_PURCHASES and ignores the action parameter, so listeners do the
 * restore.
 */
using UnityEngine;
using Jalnodor.EventSystem;
using Squash.Services.IAP;

namespace Jalnodor.Squash.Game
{
	public class RestorePurchasesActionCommand : Command
	{
		public RestorePurchasesActionCommand() {}
		
		public override void Execute(object param)
		{
			AppHub.eventDispatcher.Dispatch(IAPEvents.RESTORE_PURCHASES);
		}
	}
}
