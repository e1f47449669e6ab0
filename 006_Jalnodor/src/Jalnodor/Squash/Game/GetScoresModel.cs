/*
 * Data shapes for score results: a map from string keys to lists of ScoreInfo, each holding the
 * submitted answer, its validated form and its per-region scores. FinalScoreInfo extends a region
 * score with the rarity band it fell into. ExcludeAttribute keeps it out of TinyJSON, so decoding
 * never fills it and encoding never writes it.
 */
using System.Collections.Generic;
using TinyJSON;

namespace Jalnodor.Squash.Game
{
    public class GetScoresModel
    {
        #region Public Properties
        public Dictionary< string, List< ScoreInfo>> answers = new Dictionary< string, List< ScoreInfo>>();
        #endregion

        #region Inner Classes
        public class Answer
        {
            public string questionID;
            public string answer;

            public Answer() { }
            public Answer(string qID, string ans)
            {
                questionID = qID;
                answer = ans;
            }
        }

        public class ScoreInfo
        {
            public string questionID = string.Empty;

            public string answer = string.Empty;

            public List< RegionScore> regionScores = new List< RegionScore>();

            public string validatedAnswer = string.Empty;

            public bool validAnswer = false;

            [ExcludeAttribute]
            public FinalScoreInfo finalScoreInfo;
        }

        public class RegionScore
        {
            public float score;

            public string region;

            public string rarity;

            public RegionScore() { }
            public RegionScore(float scoreArg, string regionArg, string rarityArg)
            {
                score = scoreArg;
                region = regionArg;
                rarity = rarityArg;
            }
        }

        public class FinalScoreInfo : RegionScore
        {
            public RarityValue rarityValue;

            public int rarityIndex;

            public bool isUnique = true;

            #region Public Methods
            /// <summary>
            /// Returns the literal "invalid" when no rarity band has been assigned; otherwise it
            /// returns the band's own rarity string, which may itself be null.
            /// </summary>
            public string GetRarityString()
            {
                if (rarityValue == null)
                {
                    return ( "invalid" );
                }

                return ( rarityValue.rarity );
            }
            #endregion
        }
        #endregion
    }
}
