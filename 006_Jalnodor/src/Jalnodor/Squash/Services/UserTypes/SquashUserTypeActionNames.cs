/*
 * Holds the lowercase snake_case keys that name user-type actions as static string fields, split
 * by blank lines into three groups. The class has no logic, and other code reads the fields
 * through the type name. The empty constructor only allows instances to be made, and every
 * instance sees the same static values.
 */
namespace Jalnodor.Squash.Services.UserTypes
{
    public class SquashUserTypeActionNames
    {
        /// <summary>
        /// These fields are static but neither const nor readonly, so an assignment anywhere
        /// changes the key for every later reader in the process.
        /// </summary>
        public static string INSTALL_DATE = "install_date";
        public static string DAYS_PLAYED = "days_played";
        public static string WEEKS_PLAYED = "weeks_played";
        public static string COINS_SPENT = "coins_spent";
        public static string TOKENS_SPENT = "tokens_spent";
        public static string MONEY_SPENT = "money_spent";
        public static string PURCHASE_COUNT = "purchase_count"; 
        public static string PURCHASE_SALE_COUNT = "purchase_sale_count";
        public static string PURCHASE_REGULAR_COUNT = "purchase_regular_count";
        public static string MONEY_SPENT_REGULAR = "money_spent_regular";
        public static string MONEY_SPENT_SALE = "money_spent_sale";
        public static string MONEY_SPENT_COINS = "money_spent_coins";
        public static string MONEY_SPENT_TOKENS = "money_spent_tokens";
        /// <summary>
        /// The value here is spelled "money_spent_calendar" while the field name ends in CALENDER.
        /// Any code that compares strings must use the value.
        /// </summary>
        public static string MONEY_SPENT_CALENDER = "money_spent_calendar";
        public static string MONEY_SPENT_SPECIALS = "money_spent_specials";
        public static string MATCHES_PLAYED = "matches_played";
        public static string MATCHES_INVITEFRIENDS = "matches_invitefriends";
        public static string MATCHES_JOINEDFRIENDS = "matches_joinedfriends";
        public static string MATCHES_JOINED = "matches_joined";
        public static string LAST_PURCHASE_TIME = "last_purchase_time";
        public static string GIFTS_SENT = "gifts_sent";
        public static string GIFTS_RECEIVED = "gifts_received";
        public static string ADS_WATCHED = "ads_watched";
        public static string SESSION_COUNT = "session_count";

        /// <summary>
        /// The second group covers score, power-ups, card packs, shares, votes, daily rewards,
        /// invites, play time, user group and remaining currencies.
        /// </summary>
        public static string SCORE = "score";
        public static string POWERUP_USED = "powerup_used";
        public static string POWERUP_BOBBING_USED = "powerup_bobbing_used";
        public static string POWERUP_BIG_USED = "powerup_big_used";
        public static string POWERUP_SEEDY_USED = "powerup_seedy_used";
        public static string POWERUP_PURCHASED = "powerup_purchased";
        public static string POWERUP_BOBBING_PURCHASED = "powerup_bobbing_purchased";
        public static string POWERUP_BIG_PURCHASED = "powerup_big_purchased";
        /// <summary>
        /// The field name ends in PURCHASE, but the value ends in "purchased", like the other
        /// power-up purchase keys.
        /// </summary>
        public static string POWERUP_SEEDY_PURCHASE = "powerup_seedy_purchased";
        public static string CARDPACKS_PURCHASED = "cardpacks_purchased";
        public static string SHARES = "shares";
        public static string VOTES = "votes";
        public static string VOTES_UNINCENTIVIZED = "votes_unincentivized";
        public static string DAILYREWARD_CLAIMS = "dailyreward_claims";
        public static string DAILYREWARD_LONGESTSTREAK = "dailyreward_longeststreak";
        public static string DAILYREWARD_GRANDPRIZE_COUNT = "dailyreward_grandprize_count";
        public static string VOTE_TIME = "vote_time";
        public static string FRIENDS_INVITES_SENT = "friends_invites_sent";
        public static string PLAY_TIME = "play_time";
        public static string USER_GROUP = "user_group";
        public static string COINS_REMAINING = "coins_remaining";
        public static string TOKENS_REMAINING = "tokens_remaining";

        /// <summary>
        /// Most keys in the third group add a suffix such as _average, _match, _daily or _weekly to
        /// a key from the groups above. The rest are connection and ads flags, session timing keys,
        /// friends and the user id.
        /// </summary>
        public static string MONEY_SPENT_AVERAGE = "money_spent_average";
        public static string MATCHES_INVITEFRIENDS_MATCH = "matches_invitefriends_match";
        public static string MATCHES_JOINEDFRIENDS_MATCH = "matches_joinedfriends_match";
        public static string MATCHES_JOINED_MATCH = "matches_joined_match";
        public static string MATCHES_PLAYED_DAILY = "matches_played_daily";
        public static string SCORE_AVERAGE = "score_average";
        public static string FRIENDS = "friends";
        public static string VOTES_DAILY = "votes_daily";
        public static string VOTES_UNINCENTIVIZED_DAILY = "votes_unincentivized_daily";
        public static string GIFTS_SENT_DAILY = "gifts_sent_daily";
        public static string GIFTS_RECEIVED_DAILY = "gifts_received_daily";
        public static string SHARES_DAILY = "shares_daily";
        public static string ADS_WATCHED_DAILY = "ads_watched_daily";
        public static string SESSIONS_PLAYED_DAILY = "sessions_played_daily";
        public static string FRIENDS_INVITES_DAILY = "friends_invites_daily";
        public static string DAYS_PLAYED_WEEKLY = "days_played_weekly";
        public static string PURCHASE_COUNT_WEEKLY = "purchase_count_weekly";
        public static string TIME_BETWEEN_PURCHASES = "time_between_purchases";
        public static string SESSION_LENGTH = "session_length";
        public static string FACEBOOK_CONNECTED = "facebook_connected";
        public static string GAMECENTER_CONNECTED = "gamecenter_connected";
        public static string ADS_DISABLED = "ads_disabled";
        public static string USER_ID = "user_id";

        /// <summary>
        /// Instances carry no state of their own. The static fields are reached through the type
        /// name whether or not an instance exists.
        /// </summary>
        public SquashUserTypeActionNames()
        {
        }
    }
}
