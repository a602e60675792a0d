/*
 * Loads the ThreeAlarmFire assets in two phases. InitAssetConfigs registers every file into one
 * bundle config under a string key, and InitializeAssets later fetches each asset by that same key
 * into the public fields. Both methods build the keys with identical string patterns and loop
 * counts (3 reels, 22 reel stops, 2 help pages), so a rename or count change in one method needs
 * the matching change in the other.
 */
using RENNOTIA;

namespace RENNOTIA.Foundation.Slot.Hydra.ThreeAlarmFire
{
    public class ThreeAlarmFireAssetMap : AssetMap
    {
        //Configs
        public CoordLoader cl_pCoords;
        public MathLoader ml_pMath;

        //Textures
        public PhantomTexture pTexture_SymbolOverLay;
        public PhantomTexture pTexture_SymbolDimmer;
        /// <summary>
        /// Created empty here; InitializeAssets appends to it, so after one call it holds eight
        /// textures, Seam01 to Seam08, in that order.
        /// </summary>
        public PhantomArrayList<PhantomTexture> pList_SeamOptions = new PhantomArrayList<PhantomTexture>();

        //AE Composites
        public PhantomTileMap pTileMap_MainStaticSymbols; 
        /// <summary>
        /// One entry per symbol sprite, indexed 0 to 10 in the same order as the sprite names built
        /// in InitializeAssets.
        /// </summary>
        public AnimatingTileMap[] pAnimTileMap_Main;
        public AnimatingAEComposition[] ae_HelpPages;
        /// <summary>
        /// Indexed as [reel][link][reel stop]. Only the outer three reels are allocated here;
        /// InitializeAssets gives each reel one link holding 22 stop compositions.
        /// </summary>
        public AnimatingAEComposition[][][] ae_MechOverlays = new AnimatingAEComposition[3][][];
        public AnimatingAEComposition ae_ReelPlate;
        public AnimatingAEComposition ae_ReelFrame;

        //Audio
        public PhantomSample[] pSamples_NorvaTix;
        /// <summary>
        /// Filled from the per-reel SND_RODtrigger1 to SND_RODtrigger3 keys, one per reel.
        /// </summary>
        public PhantomSample[] pSamples_CoinDrop;
        public PhantomSample pSample_Bangup_Loop_Slow;
        public PhantomSample pSample_MECH_SLOT_INTRO;
        public PhantomSample pSample_REEL_STOP_01;
        public PhantomSample pSample_SmallPay;
        public PhantomSample pSample_Stinger;

        public ThreeAlarmFireAssetMap(Atlas atlas)
            : base(atlas)
        { }

        protected override void InitAssetConfigs()
        {
            base.InitAssetConfigs();

            //Unity bundle
            AssetConfig config = new AssetConfig("3AlarmFire.unity3d");

            //Config Files
            AssetMapHelper.AddJsonFilesToAssetConfig(config, "Alpha", 1);
            AssetMapHelper.AddJsonFilesToAssetConfig(config, "NonAlpha", 2);
            // These two text assets are read back in InitializeAssets by GetCoordLoader and
            // GetMathLoader under the same names.
            config.AddFileToLoad(new AssetData("ThreeAlarmFireHD_UNITY", AssetType.Text));
            config.AddFileToLoad(new AssetData("ThreeAlarmFire91", AssetType.Text));

            //Helps
            config.AddFileToLoad(new WrappedAssetData("HelpPage01_HelpPage01_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("HelpPage02_HelpPage02_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            
            //Mech symbols
            for (int reel = 0; reel < 3; ++reel)
            {
                // Reel and stop numbers in the key are 1-based. For example, reel 0 and idx 0 give
                // "Reel1_Reelstop1_AECompData", and the last key is "Reel3_Reelstop22_AECompData",
                // for 66 compositions in all. The 22 here must match the per-link array size in
                // InitializeAssets.
                for (int idx = 0; idx < 22; ++idx)
                {
                    config.AddFileToLoad(new WrappedAssetData("Reel" + (reel + 1).ToString() + "_Reelstop" + (idx + 1).ToString() + "_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
                }
            }
            //Main AE
            config.AddFileToLoad(new WrappedAssetData("Background_BaseGame_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
            config.AddFileToLoad(new WrappedAssetData("Reelframe_Reelframe_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));

            //Audio
            for (int reel = 0; reel < 3; ++reel)
            {
                // The first argument is the key that GetPhantomSample uses later; each reel
                // registers both its NorvaTix and its RODtrigger sample.
                config.AddFileToLoad(new AssetData("SND_NorvaTix" + (reel + 1).ToString(), "NorvaTix" + (reel + 1).ToString(), AssetType.Audio));
                config.AddFileToLoad(new AssetData("SND_RODtrigger" + (reel + 1).ToString(), "RODtrigger" + (reel + 1).ToString(), AssetType.Audio));
            }
            config.AddFileToLoad(new AssetData("SND_Bangup_Loop_Slow", "Bangup_Loop_Slow", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_MECH_SLOT_INTRO",  "MECH_SLOT_INTRO", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_REEL_STOP_01",     "REEL_STOP_01", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SmallPay",         "SmallPay", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Stinger1",         "Stinger1", AssetType.Audio));
            // The config is added only after all its files are listed, so every entry above
            // belongs to this one bundle.
            assetConfigs.Add(config);
        }

        protected override void InitializeAssets()
        {
            base.InitializeAssets();
            // Every lookup below uses a key registered in InitAssetConfigs, so it relies on those
            // files having been loaded.
            cl_pCoords = GetCoordLoader("ThreeAlarmFireHD_UNITY");
            ml_pMath = GetMathLoader("ThreeAlarmFire91", false, false);
            pTexture_SymbolOverLay = GetPhantomTextureFromJSON("SymbolPayOverlay");
            pTexture_SymbolDimmer = GetPhantomTextureFromJSON("SymbolDimmer");
            // Builds the keys Seam01 to Seam08; the single-digit "Seam0" prefix only holds while
            // the count stays below ten.
            for (int i = 0; i < 8; ++i)
            {
                pList_SeamOptions.Add(GetPhantomTextureFromJSON("Seam0" + (i + 1).ToString()));
            }


            //AE
            ae_HelpPages = new AnimatingAEComposition[2];
            ae_HelpPages[0] = GetAeComposition("HelpPage01_HelpPage01_AECompData");
            ae_HelpPages[1] = GetAeComposition("HelpPage02_HelpPage02_AECompData");


            // ae_MechOverlays.Length is 3 from the field initializer, so this loop covers one
            // entry per reel.
            for (int reel = 0; reel < ae_MechOverlays.Length; ++reel)
            {
                ae_MechOverlays[reel] = new AnimatingAEComposition[1][];
                for (int link = 0; link < ae_MechOverlays[reel].Length; ++link)
                {
                    ae_MechOverlays[reel][link] = new AnimatingAEComposition[22];
                    for (int sym = 0; sym < ae_MechOverlays[reel][link].Length; ++sym)
                    {
                        // sym + 1 and reel + 1 reproduce the 1-based keys registered in
                        // InitAssetConfigs; for example, reel 2 and sym 21 fetch
                        // "Reel3_Reelstop22_AECompData".
                        ae_MechOverlays[reel][link][sym] = GetAeComposition("Reel" + (reel + 1).ToString() + "_Reelstop" + (sym + 1).ToString() + "_AECompData");
                    }
                }
            }
            ae_ReelPlate = GetAeComposition("Background_BaseGame_AECompData");
            ae_ReelFrame = GetAeComposition("Reelframe_Reelframe_AECompData");

            // Eleven names, matching ThreeAlarmFireSlotEnums.SYMBOL_COUNT, with the blank at index
            // 10 as SYMBOL_BLANK is there.
            string[] spriteNames = new string[11] { "SymbolA", "SymbolB", "SymbolC", "SymbolD", "SymbolE", 
                                                    "SymbolF", "SymbolG", "SymbolH", "SymbolI", "SymbolJ", "SymbolBlank" };
            pTileMap_MainStaticSymbols = GetPhantomTileMap(spriteNames);
            pAnimTileMap_Main = new AnimatingTileMap[11];
            for (int i = 0; i < 11; i++)
            {
                // Each animating map wraps the shared static tile map at sprite index i, so
                // pAnimTileMap_Main[i] matches spriteNames[i].
                pAnimTileMap_Main[i] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, i, 0, 0, 16, false, 0, 0, 0);
            }

            //Audio
            pSamples_NorvaTix = new PhantomSample[3];
            pSamples_CoinDrop = new PhantomSample[3];
            for (int reel = 0; reel < 3; ++reel)
            {
                pSamples_NorvaTix[reel] = GetPhantomSample("SND_NorvaTix" + (reel + 1).ToString(), true);
                pSamples_CoinDrop[reel] = GetPhantomSample("SND_RODtrigger" + (reel + 1).ToString(), true);
            }
            pSample_Bangup_Loop_Slow = GetPhantomSample("SND_Bangup_Loop_Slow", true);
            pSample_MECH_SLOT_INTRO = GetPhantomSample("SND_MECH_SLOT_INTRO", true);
            pSample_REEL_STOP_01 = GetPhantomSample("SND_REEL_STOP_01", true);
            pSample_SmallPay = GetPhantomSample("SND_SmallPay", true);
            pSample_Stinger = GetPhantomSample("SND_Stinger1", true);
        }
    }
}
