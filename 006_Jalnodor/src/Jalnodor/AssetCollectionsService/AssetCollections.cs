/*
 * Keeps named arrays of assets, all built in the constructor, and hands them out by key. "avatars"
 * holds nine player photo entries and "frames" holds three frame entries. This class adds no
 * collections after construction.
 */
using System.Collections.Generic;

namespace Jalnodor.AssetCollectionsService
{
    public class AssetCollections
    {
        private Dictionary<string, Asset[]> _collections       =   new Dictionary<string, Asset[]>();

        public AssetCollections()
        {
            _collections[ "avatars" ]   =   new Asset[]
                                            {
                                                new Asset( "Avatar_Player_Photo_0" ),
                                                new Asset( "Avatar_Player_Photo_1" ),
                                                new Asset( "Avatar_Player_Photo_2" ),
                                                new Asset( "Avatar_Player_Photo_3" ),
                                                new Asset( "Avatar_Player_Photo_4" ),
                                                new Asset( "Avatar_Player_Photo_5" ),
                                                new Asset( "Avatar_Player_Photo_6" ),
                                                new Asset( "Avatar_Player_Photo_7" ),
                                                new Asset( "Avatar_Player_Photo_8" )
                                            };
            _collections[ "frames" ]    =   new Asset[]
                                            {
                                                new Asset( "Avatar_Avatar_Frame01" ),
                                                new Asset( "Avatar_Avatar_Frame02" ),
                                                new Asset( "Profile_SelectionFrame" )
                                            };
        }

        public Asset[] GetCollection( string key )
        {
            // An unknown key throws KeyNotFoundException instead of returning null. The stored
            // array itself is returned, so changes a caller makes to its elements are seen by
            // every later caller.
            return _collections[key];
        }
    }
}
