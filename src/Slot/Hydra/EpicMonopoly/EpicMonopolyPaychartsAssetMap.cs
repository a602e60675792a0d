/*
 * Loads the Epic Monopoly help screens. InitAssetConfigs registers two help screen JSON files from
 * the EpicMonopolyPaycharts bundle, and InitializeAssets then reads the textures from them. Twelve
 * paychart pages are built, each holding as many pieces as iPaychartPieceIndexSizes gives. A piece
 * is named Help, page number and letter, so page 3 with 4 pieces loads Help3A through Help3D.
 * Three background textures fill pTexture_PaychartBackgrounds.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
    public class EpicMonopolyPaychartsAssetMap : AssetMap
    {
        public PhantomTexture[] pTexture_PaychartBackgrounds = new PhantomTexture[3];
        /// <summary>
        /// A jagged array whose inner lengths are set in InitializeAssets.
        /// </summary>
        public PhantomTexture[][] pTexture_PaychartPieces = new PhantomTexture[12][];

        /* CONSTRUCTOR */
        public EpicMonopolyPaychartsAssetMap(Atlas atlas)
            : base(atlas)
        {
        }

    /* OVERRIDE METHODS */
    protected override void InitAssetConfigs()
        {
            base.InitAssetConfigs();

            AssetConfig assetConfig_HelpScreens = new AssetConfig("EpicMonopolyPaycharts.unity3d");
            assetConfig_HelpScreens.AddFileToLoad(new JsonAssetData("HelpScreens1"));
            assetConfig_HelpScreens.AddFileToLoad(new JsonAssetData("HelpScreens2"));
            assetConfigs.Add(assetConfig_HelpScreens);
        }

        protected override void InitializeAssets()
        {
            base.InitializeAssets();

            int i = 0;
            int j = 0;
            string[] sLetters = new string[] { "A", "B", "C", "D", "E" };
            // No count exceeds 5, the number of letters in sLetters, so the letter lookup stays in
            // range.
            int[] iPaychartPieceIndexSizes = new int[] { 5, 5, 4, 5, 2, 3, 4, 2, 4, 5, 4, 4 };

            for (i = 0; i < 12; i++)
            {
                pTexture_PaychartPieces[i] = new PhantomTexture[iPaychartPieceIndexSizes[i]];

                for (j = 0; j < iPaychartPieceIndexSizes[i]; j++)
                {
                    pTexture_PaychartPieces[i][j] = GetPhantomTextureFromJSON("Help" + (i + 1).ToString() + sLetters[j]);
                }
            }

            pTexture_PaychartBackgrounds[0] = GetPhantomTextureFromJSON("HelpEMLogo");
            pTexture_PaychartBackgrounds[1] = GetPhantomTextureFromJSON("HelpTORVOVANLogo");
            pTexture_PaychartBackgrounds[2] = GetPhantomTextureFromJSON("HelpBG");
        }
    }
}
