/*
 * Static helpers that fill an AssetConfig with files to load and build frame-name lists; JSON
 * sheets are numbered from 1 without padding, while frame names are numbered from 1 and padded to
 * two digits.
 */
using UnityEngine;

namespace RENNOTIA.Foundation
{
    public class AssetMapHelper
    {
        public static void AddJsonFilesToAssetConfig(AssetConfig config, string sFileNamePattern, int iNumFiles = 1)
        {
            // Defaults the sheets' textures to AssetType.Texture.
            AddJsonFilesToAssetConfig(config, sFileNamePattern, AssetType.Texture, iNumFiles);
        }

        /// <summary>
        /// The same, with the sheets' textures loaded as the given asset type.
        /// </summary>
        public static void AddJsonFilesToAssetConfig(AssetConfig config, string sFileNamePattern, AssetType assetType, int iNumFiles = 1)
        {
            // Numbering starts at 1 and is inclusive, so pattern "sheet" with 3 files adds sheet1,
            // sheet2, sheet3, each used as both identifier and path; zero or fewer files adds
            // nothing.
            for ( int i = 1; i <= iNumFiles; i++ )
            {
                config.AddFileToLoad(new JsonAssetData(sFileNamePattern + i.ToString(), sFileNamePattern + i.ToString(), assetType));
            }
        }

        public static string[] CreateStringArrayForAsset(string sBaseAssetName, int iLastFrameNumber)
        {
            // The array length equals the last frame number, so "coin" with 3 yields coin01,
            // coin02, coin03.
            string[] strReturnValue = new string[iLastFrameNumber];
            for (int i = 0; i < iLastFrameNumber; i++)
            {
                strReturnValue[i] = CreateAssetString(sBaseAssetName, i);
            }

            return strReturnValue;
        }

        public static string CreateAssetString(string sBase, int iArrayIndex)
        {
            return sBase + GetStringForNumber(iArrayIndex + 1);
        }

        //because the AE Comp is "wrapped", instead of just a .anim you have to add it like this...
        // based on AddJsonFilesToAssetConfig...perhaps we can update this format as well...
        public static void AddAECompositionToAssetConfig(AssetConfig config, string[] animationFileNames, int width, int height)
        {
            foreach (string s in animationFileNames)
            {
                config.AddFileToLoad(new WrappedAssetData(s, typeof(AnimatingAEComposition), width, height));
            }
        }

        public static void AddParticlesToAssetConfig(AssetConfig config, string[] particleFileNames)
        {
            foreach (string s in particleFileNames)
            {
                // Particle systems take no view dimensions, unlike compositions.
                config.AddFileToLoad(new WrappedAssetData(s, typeof(NewPhantomParticleSystem)));
            }
        }

        private static string GetStringForNumber(int iNumber)
        {
            // Pads only single digits: 7 gives "07", 12 gives "12".
            return iNumber < 10 ? "0" + iNumber.ToString() : iNumber.ToString();
            
        }



    }
}
