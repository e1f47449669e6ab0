/*
 * Holds fixed names for timed transactions and breadcrumb markers; the three view transition
 * breadcrumbs carry a {0} placeholder meant to be filled by string.Format with one argument.
 */
namespace Jalnodor.Squash.Config
{
	public class CrittercismConfig
	{
		public const string TRANSACTION_LOGIN = "Login";

		public const string TRANSACTION_INIT_LOAD = "InitialLoad";

		public const string BREADCRUMB_INIT_LOAD_FAILED = "InitialLoad_failed";

		public const string BREADCRUMB_LOGIN_FAILED = "Login_failed";

		public const string BREADCRUMB_VIEW_TRANSITION_IN = "View_TransIn_{0}";

		public const string BREADCRUMB_VIEW_TRANSITION_OUT = "View_TransOut_{0}";

		public const string BREADCRUMB_VIEW_TRANSITION_COMPLETE = "View_TransComplete_{0}";

	}
}
