/*
 * Handles the MoreFun listener callbacks. Only MoreFunIsShown acts, dispatching
 * MoreFunEvents.SHOWN; the hide, notification and pause callbacks do nothing.
 */
using UnityEngine;
using BELTEZA;
using Jalnodor;
using Jalnodor.Squash.Services.UserTypes;

public class MoreFunManager : MoreFunListener {

	public override void UpdateNotification(bool newItems)
	{
	}

    public override void MoreFunIsShown()
	{
        AppHub.eventDispatcher.Dispatch(MoreFunEvents.SHOWN);
    }

    public override void MoreFunIsHidden()
	{
    }
    public override void OnApplicationPause(bool paused)
    {

    }
}
