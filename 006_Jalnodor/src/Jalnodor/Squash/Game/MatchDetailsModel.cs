/*
 * Builds the match description from a decoded TinyJSON ProxyObject. MatchDetailsModel passes the
 * same object to MatchDetails, which reads the nested "matchDetails" section, and separately turns
 * "opponentRecordings" into RecordingData entries. Rounds become one CategoryListDetails per array
 * entry. The properties and the bonus round are filled by TinyJSON's MakeInto, which matches field
 * names.
 */
using System.Collections.Generic;
using TinyJSON;

namespace Jalnodor.Squash.Game
{
    public class MatchDetailsModel
    {
        #region Public Properties
        /// <summary>
        /// Excluded from JSON, so decoding never sets it.
        /// </summary>
        [ExcludeAttribute]
        public int matchIndex;

        public MatchDetails matchDetails;

        public List< RecordingDataModel.RecordingData > opponentRecordings;
        #endregion

        #region Constructor
        /// <summary>
        /// Leaves opponentRecordings null; only the ProxyObject constructor creates that list.
        /// </summary>
        public MatchDetailsModel()
        {
            matchDetails = new MatchDetails();
        }

        public MatchDetailsModel( ProxyObject jsonDataObject )
        {
            matchDetails = new MatchDetails( jsonDataObject );

            opponentRecordings = new List< RecordingDataModel.RecordingData >();

            // Without the key the list stays empty rather than null; each array entry is expected
            // to be an object.
            if( jsonDataObject.ContainsKey( "opponentRecordings" ) )
			{
                ProxyArray opponentRecodings = jsonDataObject[ "opponentRecordings" ] as ProxyArray;

                foreach( ProxyObject opponent in opponentRecodings )
                {
                    opponentRecordings.Add( new RecordingDataModel.RecordingData( opponent ) );
                }
            }
        }
        #endregion
    }

    public class MatchDetails
    {
        #region Public Properties
        /// <summary>
        /// Null when the source has no "matchDetails" section, and empty when that section has no
        /// "rounds".
        /// </summary>
        public List< CategoryListDetails > rounds;

        public MatchProperties properties;

        /// <summary>
        /// Starts as a default instance and is replaced only when a "bonusRounds" entry exists.
        /// properties has no default and stays null without a "properties" entry.
        /// </summary>
        public MatchProperties bonusRound = new MatchProperties();
        #endregion

        #region Constructor
        public MatchDetails()
        {
        }

        public MatchDetails( ProxyObject jsonDataObject )
        {
            if( jsonDataObject.ContainsKey( "matchDetails" ) )
            {
                ProxyObject matchDetails = jsonDataObject[ "matchDetails" ] as ProxyObject;

                rounds = new List< CategoryListDetails >();

                if( matchDetails.ContainsKey( "rounds" ) )
                {
                    ProxyArray roundArray = matchDetails[ "rounds" ] as ProxyArray;

                    foreach( ProxyObject round in roundArray )
                    {
                        rounds.Add( new CategoryListDetails( round ) );
                    }
                }

                if( matchDetails.ContainsKey( "properties" ) )
                {
                    JSON.MakeInto( matchDetails[ "properties" ], out properties );
                }

                if( matchDetails.ContainsKey( "bonusRounds" ) )
				{
                    JSON.MakeInto( matchDetails[ "bonusRounds" ], out bonusRound );
                }
            }
        }
        #endregion
    }

    public class EndConditions
    {
        #region Public Properties
        public bool suddenDeath = false;

        /// <summary>
        /// Defaults used when nothing overrides them: a 30-second limit, 6 answers, 3 lives and no
        /// sudden death.
        /// </summary>
        public float timeLimit = 30.0f;

        public int answerLimit = 6;

        public int lives = 3;
        #endregion
    }

	/// <summary>
	/// Field names must match the JSON keys under "properties" or "bonusRounds", because MakeInto
	/// maps values by name.
	/// </summary>
	public class MatchProperties
	{
		#region Public Properties
		public string matchID;

		public int categoryListOrder;

		public int evaluateAnswers;

		public int scorePoints;

		public int bonusRoundTrigger;

		public bool canBeDeclined;

        public bool powerupsEnabled;

        public int numberOfRounds;

		public bool uniqueAnswers;

		public int categoriesPerRound;

        public bool unique;

        public List< string > raritiesAllowed;

        public int answersPerCategory;
        #endregion
    }
}
