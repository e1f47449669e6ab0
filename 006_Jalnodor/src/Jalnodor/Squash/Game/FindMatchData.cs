/*
 * Data shapes for a find-match reply: matches arrive as a list of lists of match shells, each
 * shell naming a match and its opponents. The matchIndex fields carry a local request index and
 * are kept out of JSON.
 */
using TinyJSON;
using System.Collections.Generic;

namespace Jalnodor.Squash.Game
{
    //--------------------------------------------------------------------------
    public class FindMatchModel
    {
        /// <summary>
        /// TinyJSON's Exclude keeps this out of encoding and decoding, so it holds only what code
        /// assigns; PrepareMatchCommand compares it against its own request index.
        /// </summary>
        [Exclude]
        public int matchIndex;
        public List<List<MatchShell>> matches;

        //--------------------------------------------------------------------------
        public class UserInfo
        {
            public string userID;
            public List<string> region;
            public string locale;
            public int level;

            //-------------------------------------------------------------------------
            public UserInfo()
            {

            }

            //-------------------------------------------------------------------------
            public UserInfo(string uID, List<string> reg, string loc, int lev)
            {
                userID = uID;
                region = reg;
                locale = loc;
                level = lev;

            }
        }

        //--------------------------------------------------------------------------
        public int TotalShells()
        {
            // Sums the inner list sizes, e.g. [[a, b], [c]] gives 3; matches must not be null.
            int count = 0;
            foreach(List<MatchShell> shell in matches)
            {
                count += shell.Count;
            }

            return count;
        }
    }

    //--------------------------------------------------------------------------
    public class MatchShell
    {
        [Exclude]
        public int matchIndex;
        public string matchID;
        public List<FindMatchModel.UserInfo> opponents;

        public MatchShell()
        {

        }
    }
}
