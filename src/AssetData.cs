//**********************************************************************************************************************
// This class represents known 'asset' files that the game uses - ex: .json files, sound, images, etc
//**********************************************************************************************************************

namespace RENNOTIA.Foundation {
    /// <summary>
    /// Passes the single string as both uniqueIdentifier and filePath to the three-argument
    /// constructor.
    /// </summary>
    public class AssetData {
        public string uniqueIdentifier { get; set; }
        public string filePath { get; set; }
        public AssetType assetType { get; set; }
        
        // Loading Information
        public LoadingType loadingType { get; set; }
        public string bundleToLoadFrom { get; set; }
        public bool isLoaded { get; set; }

        public AssetData(string filePathAsIdentifier, AssetType assetType) : this(filePathAsIdentifier, filePathAsIdentifier, assetType) { }

        /// <summary>
        /// Maps that give only the two names do so for their sounds, so the type defaults to Audio.
        /// </summary>
        public AssetData(string uniqueIdentifier, string filePath, AssetType assetType = AssetType.Audio) {
            this.uniqueIdentifier = uniqueIdentifier;
            this.filePath = filePath;
            this.assetType = assetType;
            // Loading type stays None and the bundle empty until an AssetConfig's AddFileToLoad
            // overwrites both with the config's own values.
            this.loadingType = LoadingType.None;
            this.bundleToLoadFrom = string.Empty;
            this.isLoaded = false;
        }

        public override bool Equals(object obj)
        {
            bool bEquals = false;
            AssetData otherAssetData = obj as AssetData;
            if (otherAssetData == null) {
                return false;
            }
            // Equality ignores uniqueIdentifier and isLoaded: entries with different identifiers
            // but the same path, type, loading type and bundle compare equal, while the same file
            // added through two different configs can compare unequal.
            if ((filePath == otherAssetData.filePath) && assetType == otherAssetData.assetType && loadingType == otherAssetData.loadingType && bundleToLoadFrom == otherAssetData.bundleToLoadFrom) {
                bEquals = true;
            }
            return bEquals;
        }

        public override int GetHashCode()
        {
            int hash = 13;
            // Hashes the same four fields Equals compares, so equal objects hash alike; filePath
            // and bundleToLoadFrom must not be null here, and the multiply-add wraps silently on
            // overflow in the default unchecked context.
            hash = (hash * 7) + filePath.GetHashCode();
            hash = (hash * 7) + assetType.GetHashCode();
            hash = (hash * 7) + loadingType.GetHashCode();
            hash = (hash * 7) + bundleToLoadFrom.GetHashCode();
            return hash;

        }
    }
}
