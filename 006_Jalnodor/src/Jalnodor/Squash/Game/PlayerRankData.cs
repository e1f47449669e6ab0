/*
 * Holds one player's standing in a match: scores, answer count and completion time.
 */
namespace Jalnodor.Squash.Game
{
    public class PlayerRankData
    {
        public string playerID = string.Empty;
        public int playerIndex;
        public int totalScore;
        public int highestAnswerScore;
        public int numAnswers;
        public float completionTime;
    }
}
