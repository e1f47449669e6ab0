/// <summary>
/// Holds key strings as public members. HAS_RATED_ON_THIS_DEVICE and VERSION_OF_RATE are constants,
/// and the rest are static fields that can be reassigned at run time. Some values differ from their
/// member names, so use the member itself.
/// </summary>
public class PlayerPrefKeys
{
    public const string HAS_RATED_ON_THIS_DEVICE = "HAS_RATED_ON_THIS_DEVICE";
	public static string MOREFUN_FIRST_LAUNCH = "MoreFunFirstLaunch";
	public static string AGE_CHECK_KEY = "AgeCheckKey";
	public static string SESSION_TIMESTAMP = "session_timestamp";
	public const string VERSION_OF_RATE = "VERSION_OF_RATE";
	public static string RATE_ME_WINS_TALLY = "RateMeWinsTally";
    public static string UPSITE_FIRST_LAUNCH_SEEN = "UpsiteFirstLaunchSeen"; 
	public static string UPSITE_FIRST_RETURN_SEEN = "UpsiteFirstReturnSeen"; 
	public static string NO_ADS_PURCHASE = "NoAdsPurchase";
	public static string NOTIFICATION_PERMISSION_SET = "NotificationPremissionSet";
	public static string FIRST_LOGIN = "FIRST_INSTALL";
}
