/*
 * Tags an inbox message for deletion, using the id stored in the action body under
 * InboxView.ACTION_BODY_MESSAGE_ID, and then completes.
 */
using System.Collections.Generic;
using Jalnodor.Http.Utils;
using Jalnodor.EventSystem;
using Jalnodor.Services.Localization;

namespace Jalnodor.Squash.Game
{
	public class AcceptAndDeleteMessageActionCommand : MutuallyExclusiveAction
	{
		private string messageId = string.Empty;
		public AcceptAndDeleteMessageActionCommand() {}
		protected override void PerformAction (object param)
		{
			Dictionary<string, object> data = param as Dictionary<string, object>;
			// Any exception is swallowed, so MessageDeleted and Complete are then skipped.
			try
			{
				messageId = data[InboxView.ACTION_BODY_MESSAGE_ID] as string;
				InboxModel.instance.TagForDeletion(messageId);
				MessageDeleted();
			}
			catch(System.Exception)
			{}
		}
		public void MessageDeleted()
		{
			Complete();
		}	
	}
}
