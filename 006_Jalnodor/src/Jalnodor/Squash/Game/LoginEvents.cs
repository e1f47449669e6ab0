/*
 * Internal login flow events: new user setup, game server and Facebook login outcomes, logout,
 * each account conflict stage, and flow completion.
 */
namespace Jalnodor.Squash.Game
{
    internal enum LoginEvents
	{
		INITIALIZE_NEW_USER,
		START_LOGIN_FLOW,
		LOGOUT,

		LOGIN_GAMESERVER,
		LOGIN_FACEBOOK_ERROR,
		LOGIN_GAMESERVER_COMPLETE,
		LOGIN_GAMESERVER_ERROR,
		LOGOUT_FACEBOOK,

		ACCOUNT_CONFLICT_START,
		ACCOUNT_CONFLICT_SHOWN,
		ACCOUNT_CONFLICT_RESOLVE,
		ACCOUNT_CONFLICT_COMPLETE,

		LOGIN_FLOW_COMPLETE,
	}
}
