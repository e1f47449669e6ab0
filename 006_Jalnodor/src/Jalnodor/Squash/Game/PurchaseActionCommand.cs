/*
 * Forwards the whole action parameter as IAPEvents.ATTEMPT_PURCHASE, leaving the purchase to its
 * listeners.
 */
using UnityEngine;
using Jalnodor.EventSystem;
using Squash.Services.IAP;

namespace Jalnodor.Squash.Game
{
	public class PurchaseActionCommand : Command
	{
		public PurchaseActionCommand() {}
		
		public override void Execute(object param)
		{
			AppHub.eventDispatcher.Dispatch(IAPEvents.ATTEMPT_PURCHASE, param);
		}
	}
}
