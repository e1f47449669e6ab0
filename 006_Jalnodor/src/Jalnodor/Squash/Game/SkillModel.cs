/*
 * Keeps Glicko-2 ratings for the current player and opponents, updates them from match rankings,
 * and stores the player's own rating in server bulk storage under "skill". SetPlayer registers the
 * player and starts an asynchronous load; opponents arrive through AddPlayer. AddResult turns a
 * ranking into wins and losses, updates them through the shared calculator and saves. Posting is
 * only allowed after a load for the current player has come back, and manifest AI player ids are
 * left out of rating.
 */
using System.Collections;
using System.Collections.Generic;

using Glicko2;
using Jalnodor.GameServer.Responses;
using Jalnodor.GameServer.Services;
using Jalnodor.Libraries.Magic;
using Jalnodor.Squash.Configurations;

namespace Jalnodor.Squash.Game
{
    public class SkillModel
    {
        #region Inner Class
        /// <summary>
        /// Plain float snapshot of a Rating, which is the form posted to and read from bulk
        /// storage; GetRating rebuilds a Rating bound to the given calculator.
        /// </summary>
        private class RatingModel
        {
            public float rating;
            public float deviation;
            public float volatility;

            public RatingModel() { }

            public RatingModel( Rating rating )
            {
                this.rating = (float)rating.GetRating();
                this.deviation = (float)rating.GetRatingDeviation();
                this.volatility = (float)rating.GetVolatility();
            }

            public Rating GetRating( RatingCalculator calculator )
            {
                return new Rating( calculator, this.rating, this.deviation, this.volatility );
            }
        }
        #endregion

        #region Private Fields
        private const string STORAGE_NAME = "skill";

        /// <summary>
        /// Ratings by user id, for the current player and any opponents added or loaded.
        /// </summary>
        private Dictionary< string, Rating > _rating;

        private HashSet< string > _aiPlayers;

        private RatingCalculator _calculator;

        private string _userId;

        /// <summary>
        /// Becomes true once a successful load returns the current player's own storage; until then
        /// SaveRating reloads instead of posting.
        /// </summary>
        private bool _canSave;

        private bool _shouldTrack = true;
        #endregion

        #region Constructor
        public SkillModel( string userId )
        {
            _rating = new Dictionary< string, Rating >();

            _aiPlayers = new HashSet< string >();

            // With a manifest, the calculator, tracking flag and AI ids come from it; otherwise a
            // default calculator is used and the AI set stays empty.
            if( Manifest.Instance.hasManifest )
            {
                OnManifestUpdated( SquashManifest.Instance, false, string.Empty, true );
            }
            else
            {
                _calculator = new RatingCalculator();
            }

            SquashManifest.onManifestInstanceUpdate += OnManifestUpdated;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Adds a default rating at once, so the getters do not throw while the load is pending; a
        /// stored rating replaces it when the reply arrives. For AI ids, only the current-player id
        /// is set.
        /// </summary>
        public void SetPlayer( string userId )
        {
            _userId = userId;

            if( !_aiPlayers.Contains( userId ) )
            {
                if( !_rating.ContainsKey( userId ) )
                {
                    _rating.Add( userId, new Rating( _calculator ) );
                }

                LoadRating( userId );
            }
        }

        /// <summary>
        /// Adds the player to the list so we don't need to call GetFriendBulkStorage on the server for every new opponent
        /// </summary>
        public void AddPlayer( string userId, float rating )
        {
            // Seeds or overwrites the opponent with the given rating and zero deviation and
            // volatility; AI ids are ignored.
            if( !_aiPlayers.Contains( userId ) )
            {
                if( !_rating.ContainsKey( userId ) )
                {
                    _rating.Add( userId, new Rating( _calculator, rating, 0, 0 ) );
                }
                else
                {
                    _rating[ userId ] =  new Rating( _calculator, rating, 0, 0 );
                }
            }
        }

        /// <summary>
        /// Reads the ranking in order: players listed before the current user count as beating
        /// them, and players after as losing to them. Example: [X, me, Y] records X over me and me
        /// over Y. AI players are skipped, and every other id must already be in the rating map, or
        /// the indexer throws.
        /// </summary>
        public void AddResult( IEnumerable< PlayerRankData > result )
        {
            if( !_shouldTrack )
            {
                return;
            }

            bool didWin = false;

            var period = new RatingPeriodResults();

            foreach( var player in result )
            {
                if( player.playerID == _userId )
                {
                    didWin = true;
                }
                else if( !_aiPlayers.Contains( player.playerID ) )
                {
                    if( didWin )
                    {
                        period.AddResult( _rating[ _userId ], _rating[ player.playerID ] );
                    }
                    else
                    {
                        period.AddResult( _rating[ player.playerID ], _rating[ _userId ] );
                    }

                    // Logged with the ratings from before this period's update.
                    AppHub.analyticsManager.SkillPeriod( didWin ? "win" : "lose", (float)_rating[ _userId ].GetRating(), player.playerID, (float)_rating[ player.playerID ].GetRating() );
                }
            }

            // All pairings are applied together as one rating period, and the result is then
            // saved.
            _calculator.UpdateRatings( period );

            SaveRating();
        }

        /// <summary>
        /// Reads the current player's entry, so it throws if SetPlayer has not been called.
        /// </summary>
        public float GetRating()
        {
            return (float)_rating[ _userId ].GetRating();
        }

        public float GetDeviation()
        {
            return (float)_rating[ _userId ].GetRatingDeviation();
        }

        public float GetVolatility()
        {
            return (float)_rating[ _userId ].GetVolatility();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Runs on every manifest update regardless of the error and changed flags, rebuilding the
        /// calculator and replacing the AI id set.
        /// </summary>
        protected virtual void OnManifestUpdated( SquashManifest manifest, bool error, string reason, bool manifestChanged )
        {
            SkillConfig skillConfig = manifest.matchmakingConfig.skill;

            _shouldTrack = skillConfig.shouldTrack;

            _calculator = new RatingCalculator( skillConfig.defaultVolatility, skillConfig.defaultTau );

            _aiPlayers = new HashSet< string >( manifest.gameSettings.aiPlayerIDs );
        }

        private void SaveRating()
        {
            // Before ownership is confirmed, the stored rating is requested again instead of
            // posted; that reply can enable saving for a later call.
            if( !_canSave )
            {
                LoadRating( _userId );

                return;
            }

            var ratingData = new RatingModel( _rating[ _userId ] );

            // The post is asynchronous, so the analytics call below logs the values sent, not a
            // confirmed save.
            GameServerService.PostBulkStorage( STORAGE_NAME, ratingData, OnRatingSaved );

            AppHub.analyticsManager.SkillUpdate( ratingData.rating, ratingData.deviation, ratingData.volatility );
        }

        private void OnRatingSaved( BulkStorageResponse response )
        {
            if( !response.success )
            {
            }
        }

        private void LoadRating( string userId )
        {
            GameServerService.GetFriendBulkStorage( STORAGE_NAME, userId, OnRatingLoaded );
        }

        private void OnRatingLoaded( BulkStorageResponse response )
        {
            if( response.success )
            {
                // Stays true once any successful reply has belonged to the current player.
                _canSave = _canSave || response.ownerUserId == _userId;

                if( response.IsStorageEmpty() )
                {
                    // An empty store for the current player is filled with the rating held now; an
                    // empty opponent store leaves the seeded rating in place.
                    if( response.ownerUserId == _userId )
                    {
                        SaveRating();
                    }

                    return;
                }

                // Stored floats are rebuilt with the current calculator and replace any rating
                // held for that owner.
                var rating = response.storageData.Make<RatingModel>().GetRating( _calculator );

                if( _rating.ContainsKey( response.ownerUserId ) )
                {
                    _rating[ response.ownerUserId ] = rating;
                }
                else
                {
                    _rating.Add( response.ownerUserId, rating );
                }
            }
        }
        #endregion
    }
}
