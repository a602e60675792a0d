/*
 * Describes a JSON asset as AssetData plus a companion text-type AssetData that shares its
 * identifier and path.
 */
using RENNOTIA.Foundation;
using UnityEngine;

namespace RENNOTIA.Foundation
{
    public class JsonAssetData : AssetData
    {
        public AssetData jsonTextFile;

        /// <summary>
        /// The shorter constructors default the asset type to Texture. The companion entry is
        /// always of type Text.
        /// </summary>
        public JsonAssetData(string filePath) : this(filePath, filePath, AssetType.Texture)
        {
        }

        public JsonAssetData(string uniqueIdentifier, string filePath) : this(uniqueIdentifier, filePath, AssetType.Texture)
        {
        }

        public JsonAssetData(string uniqueIdentifier, string filePath, AssetType assetType) : base(uniqueIdentifier, filePath, assetType)
        {
            jsonTextFile = new AssetData(this.uniqueIdentifier, this.filePath, AssetType.Text);
        }
    }
}
