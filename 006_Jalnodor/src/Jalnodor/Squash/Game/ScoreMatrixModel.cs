/*
 * Manifest data for scoring: the scoring method name, omitted words per key, an auto-correct flag,
 * and regions. Each region carries a multiplier and a list of rarity bands, and every band has a
 * score, a min and max, button colours and display text.
 */
using System.Collections.Generic;

namespace Jalnodor.Squash.Game
{
    public class ScoreMatrixModel
    {
        #region Public Properties
        public string scoringMethod;

        public Dictionary<string, List<string> > omittedWords;

        public List<RegionInfo> regions;

        public bool autoCorrect = false;
        #endregion
    }

    public class RarityValue
    {
        public float score;

        public float min;

        public float max;

        public string rarity;

        public GradientButtonVisualData colour;

        public bool showBubble;

        public string story;
    }

    public class RegionInfo
    {
        #region Public Properties
        public string id;

        public string title;

        public string icon;

        public int multiplier;

        public List< RarityValue > rarityValues;
        #endregion

        #region Constructor
        /// <summary>
        /// These defaults mean a region missing those fields has a multiplier of 1 and no null
        /// strings or list.
        /// </summary>
        public RegionInfo()
        {
            id = string.Empty;

            title = string.Empty;

            icon = string.Empty;

            multiplier = 1;

            rarityValues = new List< RarityValue >();
        }
        #endregion
    }
}
