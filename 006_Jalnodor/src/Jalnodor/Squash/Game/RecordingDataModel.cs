/*
 * Records what a player answered and when, round by round. RecordingData holds one player's rounds
 * and can be built from a TinyJSON ProxyObject. Each RoundRecordingData maps a category to the
 * answers given in it, and supports counting, appending and finding the latest answer time.
 */
using System.Collections.Generic;
using TinyJSON;

namespace Jalnodor.Squash.Game
{
    public class RecordingDataModel
    {
        #region Inner Classes
        public class RecordingData
        {
            public string userID = string.Empty;

            public bool isAI;

            /// <summary>
            /// Kept when the source has no "skillRating" key.
            /// </summary>
            public float skillRating = 1500.0f;

            public List< RoundRecordingData > roundRecordings = new List< RoundRecordingData >();

            public RecordingData()
            {
             
            }

            /// <summary>
            /// Each field is read only when its key is present, so missing keys keep the defaults;
            /// values are cast from TinyJSON variants.
            /// </summary>
            public RecordingData( ProxyObject jsonDataObject )
            {
                if( jsonDataObject.ContainsKey( "userID" ) )
                {
                    userID = (string)jsonDataObject[ "userID" ];
                }

                // Recreated so the round list is empty before the array is read, and stays empty
                // without a "roundRecordings" key.
                roundRecordings = new List< RoundRecordingData >();

                if( jsonDataObject.ContainsKey( "roundRecordings" ) )
                {
                    ProxyArray roundDataArray = jsonDataObject[ "roundRecordings" ] as ProxyArray;

                    foreach( ProxyObject roundData in roundDataArray )
                    {
                        roundRecordings.Add( new RoundRecordingData( roundData ) );
                    }
                }

                if( jsonDataObject.ContainsKey( "isAI" ) )
                {
                    isAI = (bool)jsonDataObject[ "isAI" ];
                }

                if( jsonDataObject.ContainsKey( "skillRating" ) )
                {
                    skillRating = (float)jsonDataObject[ "skillRating" ];
                }
            }
        }

        public class RoundRecordingData
        {
            /// <summary>
            /// Keyed by the category passed to AddAnswer; each list keeps answers in the order they
            /// were added.
            /// </summary>
            public Dictionary< string , List< AnswerData >> answerData = new Dictionary< string , List< AnswerData >>();

            /// <summary>
            /// Recomputed on every read by summing each category's list; lists of 2 and 3 give 5.
            /// </summary>
            public int numberOfAnswers
            {
                get
                {
                    int numAnswers = 0;

                    foreach( var data in answerData )
                    {
                        numAnswers += data.Value.Count;
                    }

                    return numAnswers;
                }
            }

            public RoundRecordingData()
            {
                
            }

            public RoundRecordingData( ProxyObject jsonDataObject )
            {
                answerData = new Dictionary< string, List< AnswerData >>();

                if( jsonDataObject.ContainsKey( "answerData" ) )
                {
                    // MakeInto replaces the empty dictionary with the decoded one, matching
                    // AnswerData fields by name.
                    JSON.MakeInto( jsonDataObject[ "answerData" ], out answerData );
                }
            }

            /// <summary>
            /// Creates the category's list on first use, appends the answer and returns the new
            /// entry.
            /// </summary>
            public AnswerData AddAnswer( string category, string answer, float timeOfAnswer )
            {
                if( !answerData.ContainsKey( category ) )
                {
                    answerData.Add( category, new List< AnswerData >() );
                }

                AnswerData data = new AnswerData( timeOfAnswer, answer );

                answerData[ category ].Add( data );

                return ( data );
            }

            /// <summary>
            /// Scans every answer for the largest time, and -1 means there were no answers.
            /// Example: category A with 1.5 and 4.0 and category B with 2.2 returns 4.0.
            /// </summary>
            public float GetTimeOfLastAnswer()
            {
                float lastAnswerTime = -1.0f;

                foreach( var data in answerData )
                {
                    for( int i = 0; i < data.Value.Count; ++i )
                    {
                        if( data.Value[ i ].time > lastAnswerTime )
                        {
                            lastAnswerTime = data.Value[ i ].time;
                        }
                    }
                }

                return ( lastAnswerTime );
            }
        }

        public class AnswerData
        {
            public string answer;

            public float time;

            /// <summary>
            /// A new answer starts at time 0 with an empty string.
            /// </summary>
            public AnswerData()
            {
                time = 0.0f;
                answer = string.Empty;
            }

            public AnswerData( float t, string a )
            {
                time = t;
                answer = a;
            }
        }
        #endregion
    }
}
