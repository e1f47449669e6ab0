/*
 * Holds the name of one asset, set by the constructor.
 */
namespace Jalnodor.AssetCollectionsService
{
    public class Asset
    {
        public string   name    =   string.Empty;

        public Asset( string n )
        {
            name    =   n;
        }
    }
}
