using System.Collections.Generic;

namespace Jalnodor.Squash.Game
{
    /// <summary>
    /// One tournament leaderboard: the entries in the order the server listed them, so an entry's
    /// index plus one is its rank.
    /// </summary>
    public class LeaderboardModel : List<LeaderboardEntryModel>
    {
        /// <summary>
        /// Index of the first entry for the user, or -1 when the user is not on the leaderboard.
        /// </summary>
        public int FindPlayerIndex(string userId)
        {
            return FindIndex((LeaderboardEntryModel entry) => { return entry.UserId == userId; });
        }
    }

    /// <summary>
    /// A user's points on a leaderboard.
    /// </summary>
    public class LeaderboardEntryModel
    {
        private string _userId;
        private long _points;

        public LeaderboardEntryModel(string userId, long points)
        {
            _userId = userId;
            _points = points;
        }

        public string UserId
        {
            get
            {
                return _userId;
            }
        }

        public long Points
        {
            get
            {
                return _points;
            }
        }
    }
}
