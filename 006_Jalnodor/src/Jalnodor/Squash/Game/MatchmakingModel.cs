/*
 * Tracks a weight per key for opponents, letter lists and category lists. Each WeightType has a
 * string-to-int map persisted in PlayerPrefs and a WeightTrackingData config taken from the
 * manifest. The constructor loads the maps first, then the configs, using defaults when there is
 * no manifest yet, and re-reads the configs whenever the manifest changes. UpdateWeightedList
 * lowers a key's weight each time it is reported, and SaveWeights writes all maps back.
 */
using System.Collections.Generic;
using UnityEngine;
using Jalnodor.Squash.Configurations;
using TinyJSON;
using System.Linq;

namespace Jalnodor.Squash.Game
{
    public class MatchmakingModel
    {
        #region Public Enums
        public enum WeightType
        {
            OPPONENT = 0,
            LETTER_LIST,
            CATEGORY_LIST,
        }
        #endregion

        #region Private Fields
        /// <summary>
        /// One map per WeightType; LoadWeights guarantees all three keys exist, which the unguarded
        /// indexing elsewhere relies on.
        /// </summary>
        private Dictionary< WeightType, Dictionary<string, int>> _weightDictionary = new Dictionary< WeightType, Dictionary<string, int>>();
        /// <summary>
        /// Must hold all three types before UpdateWeightedList runs; both constructor branches fill
        /// it.
        /// </summary>
        private Dictionary< WeightType, WeightTrackingData > _weightConfig = new Dictionary< WeightType, WeightTrackingData >();
        #endregion

        #region Constructor
        public MatchmakingModel()
        {
            LoadWeights();

            if( Jalnodor.Libraries.Magic.Manifest.Instance.hasManifest )
            {
                OnManifestUpdated( SquashManifest.Instance, false, string.Empty, true );
            }
            else
            {
                // The loops here and below rely on CATEGORY_LIST being the last enum value, so
                // they cover values 0 to 2.
                for( int i = 0; i <= (int)WeightType.CATEGORY_LIST; ++i )
                {
                    _weightConfig.Add( (WeightType)i, new WeightTrackingData() );
                }
            }

            // Later manifest changes replace the three configs through OnManifestUpdated.
            SquashManifest.onManifestInstanceUpdate += OnManifestUpdated;
        }
        #endregion

        #region Public Methods
        protected virtual void OnManifestUpdated( SquashManifest manifest, bool error, string reason, bool manifestChanged )
        {
            // Updates that did not change the manifest keep the current configs.
            if( !manifestChanged ) { return; }

            // Remove followed by Add replaces the entry, because Add alone throws on an existing
            // key.
            if( _weightConfig.ContainsKey( WeightType.OPPONENT ) ) { _weightConfig.Remove( WeightType.OPPONENT ); }
            _weightConfig.Add( WeightType.OPPONENT, SquashManifest.Instance.matchmakingConfig.weightDataOpponents );

            if( _weightConfig.ContainsKey( WeightType.LETTER_LIST ) ) { _weightConfig.Remove( WeightType.LETTER_LIST ); }
            _weightConfig.Add( WeightType.LETTER_LIST, SquashManifest.Instance.matchmakingConfig.weightDataLetters );

            if( _weightConfig.ContainsKey( WeightType.CATEGORY_LIST ) ) { _weightConfig.Remove( WeightType.CATEGORY_LIST ); }
            _weightConfig.Add( WeightType.CATEGORY_LIST, SquashManifest.Instance.matchmakingConfig.weightDataCategoryList );
        }

        /// <summary>
        /// Weights only go down: a new key starts at -incrementValue and each repeat subtracts it
        /// again. When the map already holds maxTracked keys, it is cleared instead and this key is
        /// not recorded. Example with maxTracked 3 and increment 2: A, B, A, C gives A -4, B -2, C
        /// -2, and a fifth call clears the map.
        /// </summary>
        public void UpdateWeightedList( WeightType type, string key )
        {
            if( _weightConfig[ type ].shouldTrack && !string.IsNullOrEmpty( key ) )
            {
                if( _weightDictionary[ type ].Count < _weightConfig[ type ].maxTracked )
                {
                    if( _weightDictionary[ type ].ContainsKey( key ) )
                    {
                        _weightDictionary[ type ][ key ] -= _weightConfig[ type ].incrementValue;
                    }
                    else
                    {
                        _weightDictionary[ type ].Add( key, -_weightConfig[ type ].incrementValue );
                    }
                }
                else
                {
                    _weightDictionary[ type ].Clear();
                }
            }
        }

        /// <summary>
        /// Each map is serialized by TinyJSON and stored under the enum name, e.g. "OPPONENT";
        /// PlayerPrefs.Save then writes the prefs out.
        /// </summary>
        public void SaveWeights( bool debug )
        {
            for( int i = 0; i <= (int)WeightType.CATEGORY_LIST; ++i )
            {
                WeightType type = (WeightType)i;
                string saveString = JSON.Dump( _weightDictionary[ type ] );

                if( !string.IsNullOrEmpty( saveString ) )
                {
                    PlayerPrefs.SetString( type.ToString(), saveString );

                    if( debug )
                    {
                    }
                }
            }

            PlayerPrefs.Save();
        }

        /// <summary>
        /// Reads the same keys SaveWeights writes; a missing or empty entry starts that type with
        /// an empty map.
        /// </summary>
        private void LoadWeights()
        {
            for( int i = 0; i <= (int)WeightType.CATEGORY_LIST; ++i )
            {
                WeightType type = (WeightType)i;

                string weightJSON = PlayerPrefs.GetString( type.ToString(), string.Empty );

                if( !string.IsNullOrEmpty( weightJSON ) )
                {
                    Variant v = JSON.Load( weightJSON );

                    // The indexer set adds the key here, since the dictionary is still empty when
                    // the constructor calls this.
                    _weightDictionary[ type ] = v.Make< Dictionary< string, int >>();
                }
                else
                {
                    _weightDictionary.Add( type, new Dictionary< string, int >() );
                }
            }
        }

        /// <summary>
        /// Skips the whole list when tracking is off; otherwise each key is applied in order, so a
        /// clear can happen partway through the list.
        /// </summary>
        public void UpdateWeightedList( WeightType type, List< string > keyList )
        {
            if( _weightConfig[ type ].shouldTrack )
            {
                for( int i = 0; i < keyList.Count; ++i )
                {
                    UpdateWeightedList( type, keyList[ i ] );
                }
            }
        }

        /// <summary>
        /// Returns the stored map itself, not a copy, so a caller's changes alter the tracked
        /// weights; a type with no map gets a fresh empty one.
        /// </summary>
        public Dictionary< string, int > GetWeightedDictionary( WeightType type )
        {
            var weightedDictionary = new Dictionary<string, int>();

            if( _weightDictionary.ContainsKey( type ) )
            {
                weightedDictionary = _weightDictionary[ type ];
            }

            return weightedDictionary;
        }
        #endregion
    }
}
