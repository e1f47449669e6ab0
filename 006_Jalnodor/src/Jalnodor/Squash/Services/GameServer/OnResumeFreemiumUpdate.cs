/*
 * On resume, re-runs FreemiumModel.UpdateRefill, which returns early until the model is
 * initialized or while its timer is stopped.
 */
using System;
using Jalnodor.EventSystem;
using Jalnodor.Libraries.Magic;
using Jalnodor.Libraries.StoreFront;
using Jalnodor.GameServer.Services;

namespace Jalnodor.Squash.Services.GameServer
{
    public class OnResumeFreemiumUpdate : Command
    {
        public override void Execute(Object param)
        {
            AppHub.freemiumModel.UpdateRefill();
        }
    }
}
