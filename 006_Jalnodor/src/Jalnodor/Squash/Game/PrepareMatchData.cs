/*
 * Carries a PREPARE_MATCH request: a match configuration key, its configuration, and a list of
 * opponent filters, each holding user ids to include and exclude.
 */
using System.Collections.Generic;

namespace Jalnodor.Squash.Game
{
    public class OpponentData
    {
        public List<string> include = new List<string>();
        public List<string> exclude = new List<string>();
        public OpponentData(){}
        /// <summary>
        /// Null arguments keep the empty default lists, so neither list starts out null.
        /// </summary>
        public OpponentData(List<string> inc, List<string> exc)
        {
            if(inc != null)
            {
                include = inc;
            }
            if(exc != null)
            {
                exclude = exc;
            }
        }
    }

    public class PrepareMatchData
    {
        public string key;
        public RegularMatchConfig match;
        public List<OpponentData> opponentData = new List<OpponentData>();
        
        public PrepareMatchData(string keyVal, RegularMatchConfig matchVal)
        {
            match = matchVal;
            key = keyVal;
        }
        public PrepareMatchData(string keyVal, RegularMatchConfig matchVal, List<OpponentData> oppData)
        {
            match = matchVal;
            key = keyVal;
            opponentData = oppData;
        }
    }
}
