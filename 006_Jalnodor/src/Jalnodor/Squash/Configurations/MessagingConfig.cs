/*
 * Holds inbox settings as three integer counts, which default to zero when not set, and for each
 * message kind (tournament, dispute denied, dispute approved) a string-to-string dictionary.
 */
using System.Collections.Generic;

namespace Jalnodor.Squash.Configurations
{
	public class MessagingConfig
	{
		public messageType messageType = new messageType();
		public int InboxNumberOfVisibleMessages;
		public int InboxAutoDeleteNumberOfDays;
		public int InboxLoginFetchNumberOfDays;

	}
	
	
	public class messageType
	{
		public Dictionary<string,string> tournament = new Dictionary<string, string>();
		public Dictionary<string,string> disputeDenied = new Dictionary<string, string>();
		public Dictionary<string,string> disputeApproved = new Dictionary<string, string>();
	}
}
