/*
 * Data shapes YamlDotNet fills from a bundle's text manifest; the aliases map its CRC, Hashes and
 * Assets keys.
 */
using System.Collections.Generic;
using YamlDotNet.Serialization;

namespace BELTEZA.AssetBundles
{
    public class YamlBundleManifest
    {
        [YamlMember(Alias = "CRC")]
        public string crc { get; protected set; }

        [YamlMember(Alias = "Hashes")]
        public Dictionary<string, YamlHashVersion> hashes { get; set; }

        [YamlMember(Alias = "Assets")]
        public List<string> assets { get; set; }

        public string assetHash
        {
            get
            {
                // When Hashes has no "AssetFileHash" entry, an error is logged and an empty string
                // returned.
                if(hashes.ContainsKey("AssetFileHash"))
                {
                    return hashes["AssetFileHash"].hash;
                }
                
                UnityEngine.Debug.LogError("Unknown hash");
                return "";
            }
        }
    }

public class YamlHashVersion
    {


        [YamlMember(Alias = "serializedVersion")]
        public int serilizedVersion { get; set; }

        [YamlMember(Alias = "Hash")]
        public string hash {get; set;}
    }
}
