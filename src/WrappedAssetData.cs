/*
 * Describes an asset of kind Wrapped, together with a System.Type stored with it and an optional
 * view width and height. The shorter constructors chain to the full one. When only one string is
 * given, the file path is also used as the identifier. When no view size is given, both sizes are
 * 0.
 */
using RENNOTIA.Foundation;
using UnityEngine;

namespace RENNOTIA.Foundation
{
    public class WrappedAssetData : AssetData
    {
        public System.Type typeOfWrappedAsset;

        public WrappedAssetData(string filePathAsIdentifier, System.Type typeOfWrappedAsset) : this(filePathAsIdentifier, typeOfWrappedAsset, 0, 0)
        {
        }

        public WrappedAssetData(string filePathAsIdentifier, System.Type typeOfWrappedAsset, int viewWidth, int viewHeight) : this(filePathAsIdentifier, filePathAsIdentifier, typeOfWrappedAsset, viewWidth, viewHeight)
        {
        }

        public WrappedAssetData(string uniqueIdentifier, string filePath, System.Type typeOfWrappedAsset) : this(uniqueIdentifier, filePath, typeOfWrappedAsset, 0, 0)
        {
        }

        public WrappedAssetData(string uniqueIdentifier, string filePath, System.Type typeOfWrappedAsset, int viewWidth, int viewHeight) : base(uniqueIdentifier, filePath, AssetType.Wrapped)
        {
            this.typeOfWrappedAsset = typeOfWrappedAsset;
            this.viewWidth = viewWidth;
            this.viewHeight = viewHeight;
        }

        /// <summary>
        /// 0 is the value the shorter constructors pass when no view size is given.
        /// </summary>
        public int viewWidth { get; set; }
        public int viewHeight { get; set; }
    }
}
