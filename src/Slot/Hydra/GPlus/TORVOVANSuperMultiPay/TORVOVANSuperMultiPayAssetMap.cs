/*
 * Declares which bundle, JSON atlases, textures and audio clips the game loads, then resolves them
 * by name into public fields that other game code reads. InitAssetConfigs queues every file on one
 * AssetConfig for the game's bundle and adds it to assetConfigs after the base configs.
 * InitializeAssets later builds lists of frame names and fetches textures, tile maps, samples and
 * a font under those names. Every lookup is by string, so a name used in both methods has to match
 * exactly.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.TORVOVANSuperMultiPay
{
    public class TORVOVANSuperMultiPayAssetMap : AssetMap
    {
        public AnimatingTileMap pAnim_ReelAnticipation;
        public AnimatingTileMap pAnim_SymbolAnticipation;
        public AnimatingTileMap pAnimTileMap_RollupSparkle;
        public AnimatingTileMap pAnimTileMap_TouchToStart;

        public PhantomTexture pTexture_SMPPaylineColors100;
        public PhantomTexture pTexture_BigWin;       
        public PhantomTexture pTexture_LargeReelFrame;
        public PhantomTexture pTexture_SmallReelFrame;
        public PhantomTexture pTexture_SmallReelGlow;
        public PhantomTexture pTexture_BlackBox;

		/// <summary>
		/// Nine entries per group; index 0 to 8 holds the clips named norvatix1 to norvatix9.
		/// </summary>
		public PhantomSample[] pSamples_SMP_Grp2 = new PhantomSample[9];
		public PhantomSample[] pSamples_SMP_Grp3 = new PhantomSample[9];
        public PhantomSample SMPReelStop_Grp_Reels;

        public PhantomTileMap pTileMap_TransferOverlayOneRow;
        public PhantomTileMap pTileMap_TransferOverlayTwoRows;
        public PhantomTileMap pTileMap_TransferOverlayThreeRows;
        public PhantomTileMap pTileMap_TouchToStart;
        public PhantomTileMap pTileMap_BonusAwarded;

        public PhantomFont pFont_RollupNumbers;

        public TORVOVANSuperMultiPayAssetMap(Atlas atlas) : base(atlas)
        {
        }

        /// <summary>
        /// Calls the base first so its configs stay in assetConfigs, then appends one more config
        /// for this game.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            //Specify the asset bundles and json files needed for the slot game.
            base.InitAssetConfigs();

            // Every file below is queued on this single config for the game's bundle.
            AssetConfig configEffects = new AssetConfig("TORVOVANSuperMultiPaySlotGame.unity3d");
            configEffects.AddFileToLoad(new JsonAssetData("AlphaAssets1"));
            configEffects.AddFileToLoad(new JsonAssetData("AlphaAssets2"));
            configEffects.AddFileToLoad(new JsonAssetData("AlphaAssets3"));
            configEffects.AddFileToLoad(new JsonAssetData("AlphaAssets4"));
            configEffects.AddFileToLoad(new JsonAssetData("AlphaAssets5"));
            configEffects.AddFileToLoad(new JsonAssetData("AlphaAssets6"));
            configEffects.AddFileToLoad(new JsonAssetData("AlphaAssets7"));
            configEffects.AddFileToLoad(new JsonAssetData("AlphaAssets8"));
            configEffects.AddFileToLoad(new JsonAssetData("RollupNumbers"));

            // Each AssetData repeats the same string for both names, and InitializeAssets looks
            // these three up under that string.
            configEffects.AddFileToLoad(new AssetData("SMP_PaylineColors_100", "SMP_PaylineColors_100", AssetType.Texture));
            configEffects.AddFileToLoad(new AssetData("blackBox", "blackBox", AssetType.Texture));
            configEffects.AddFileToLoad(new AssetData("SMPREELSTOP_GRP_REELS", "SMPREELSTOP_GRP_REELS", AssetType.Audio));

            // Queues SMPgrp2_norvatix1 to 9 and SMPgrp3_norvatix1 to 9, matching the two arrays
            // filled in InitializeAssets.
            for (int I = 2; I < 4; I++) {
                for (int J = 1; J < 10; J++) {
                    // For example I = 3 and J = 9 give "SMPgrp3_norvatix9".
                    string name = "SMPgrp" + (I).ToString() + "_norvatix" + (J).ToString();

                    configEffects.AddFileToLoad(new AssetData(name, name, AssetType.Audio));
                }
            }

            // The config is only a local until it is added here, so without this none of the
            // queued files would be part of the load.
            assetConfigs.Add(configEffects);
        }

        /// <summary>
        /// Builds the frame-name arrays first, because the tile map lookups need them. It then
        /// fetches samples, textures and tile maps, and wraps some of the tile maps in
        /// AnimatingTileMap objects.
        /// </summary>
        protected override void InitializeAssets()
        {
            string[] bonusAwardedNames = new string[4];
			string[] freeSpinsAwarded = new string[4];
			string[] reelFrameAnticipates = new string[7];
            string[] symbolAnticipates = new string[7];
			string[] touchToStart = new string[32];

			string[] transferOverlayOne = new string[17];
			string[] transferOverlayTwo = new string[17];
			string[] transferOverlayThree = new string[17];
			string[] winEffect = new string[22];

			// BonusAwarded names use i directly and run _00 to _03, while FreeSpinsAwarded uses i
			// + 1 and runs _01 to _04.
			for (int i = 0; i < 4; i++) {
				bonusAwardedNames [i] = "BonusAwarded_0" + (i).ToString();
				freeSpinsAwarded[i] = "FreeSpinsAwarded_0" + (i + 1).ToString();
			}
			for (int i = 0; i < 7; i++) {
				reelFrameAnticipates[i] = "ReelAnticipation_0" + (i + 1).ToString ();
				symbolAnticipates [i] = "SymbolAnticipation_0" + (i + 1).ToString ();
			}

			// Indices 0 to 8 get "_0" before i + 1, so frame numbers have two digits, _01 to _09.
			// The loops below fill from index 9 without the zero, starting at _10.
			for (int i = 0; i < 9; i++) {
				touchToStart[i] = "TouchToStart_0" + (i + 1).ToString();
				transferOverlayOne [i] = "Transfer1High_0" + (i + 1).ToString ();
				transferOverlayTwo [i] = "Transfer2High_0" + (i + 1).ToString ();
				transferOverlayThree [i] = "Transfer3High_0" + (i + 1).ToString ();
				winEffect [i] = "WinEffect_0" + (i + 1).ToString();
			}

			// For example, index 9 becomes TouchToStart_10 and index 31 becomes TouchToStart_32.
			for (int i = 9; i < 32; i++) {
				touchToStart[i] = "TouchToStart_" + (i + 1).ToString();
			}
			for (int i = 9; i < 17; i++) {
				transferOverlayOne [i] = "Transfer1High_" + (i + 1).ToString ();
				transferOverlayTwo [i] = "Transfer2High_" + (i + 1).ToString ();
				transferOverlayThree [i] = "Transfer3High_" + (i + 1).ToString ();
			}
			for (int i = 9; i < 22; i++) {
                winEffect[i] = "WinEffect_" + (i + 1).ToString();
			}

            // These are the same names queued in InitAssetConfigs, so each slot of the two
            // nine-entry arrays gets its clip.
            for (int i = 0; i < 9; i++)
            {
                string sampleName = "SMPgrp2_norvatix" + (i + 1).ToString();
                pSamples_SMP_Grp2[i] = GetPhantomSample(sampleName, true);
            }
            for (int i = 0; i < 9; i++)
            {
                string sampleName = "SMPgrp3_norvatix" + (i + 1).ToString();
                pSamples_SMP_Grp3[i] = GetPhantomSample(sampleName, true);
            }

            SMPReelStop_Grp_Reels = GetPhantomSample("SMPREELSTOP_GRP_REELS", true);

            // Lists the 22 sparkle frames in order; the 0 and 21 passed to the AnimatingTileMap
            // below are the first and last indices of this list.
            string[] transferOverlayRollUpSparkle = new string[]{"WinEffect_01", "WinEffect_02", "WinEffect_03", "WinEffect_04", "WinEffect_05", "WinEffect_06", "WinEffect_07", "WinEffect_08", "WinEffect_09", "WinEffect_10",
															"WinEffect_11", "WinEffect_12", "WinEffect_13", "WinEffect_14", "WinEffect_15", "WinEffect_16", "WinEffect_17", "WinEffect_18", "WinEffect_19", "WinEffect_20",
															"WinEffect_21", "WinEffect_22"};

            pTexture_SMPPaylineColors100 = GetPhantomTexture("SMP_PaylineColors_100", 1.0f, 1.0f, new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f));

            // 0 and 6 are the first and last indices of the seven-entry name arrays built above.
            pAnim_ReelAnticipation = new AnimatingTileMap(GetPhantomTileMap(reelFrameAnticipates), 0, 6, 16.0f, true);
            pAnim_SymbolAnticipation = new AnimatingTileMap(GetPhantomTileMap(symbolAnticipates), 0, 6, 16.0f, true);

            pAnimTileMap_RollupSparkle = new AnimatingTileMap(GetPhantomTileMap(transferOverlayRollUpSparkle), 0, 21, 12.0f, true, 0.0f, 21, 7);

            pTileMap_BonusAwarded = GetPhantomTileMap(bonusAwardedNames);

            pTexture_BigWin = GetPhantomTextureFromJSON("Bigwin");

            // Shares its name with the RollupNumbers JSON queued in InitAssetConfigs.
            pFont_RollupNumbers = GetPhantomFont("RollupNumbers", "RollupFont_");

            pTexture_BlackBox = GetPhantomTexture("blackBox", 1.0f, 1.0f, new PhantomRect(0f, 0f, 1f, 1f));

            pTexture_LargeReelFrame = GetPhantomTextureFromJSON("LargeReelFrame");
            pTexture_SmallReelFrame = GetPhantomTextureFromJSON("SmallReelFrame");
            pTexture_SmallReelGlow = GetPhantomTextureFromJSON("SmallReelGlow");
            // Overlays for one, two and three rows, each built from 17 frame names.
            pTileMap_TransferOverlayOneRow = GetPhantomTileMap(transferOverlayOne);
            pTileMap_TransferOverlayTwoRows = GetPhantomTileMap(transferOverlayTwo);
            pTileMap_TransferOverlayThreeRows = GetPhantomTileMap(transferOverlayThree);

            pTileMap_TouchToStart = GetPhantomTileMap(touchToStart);
            // Wraps the tile map assigned just above, so it must stay after pTileMap_TouchToStart
            // is set.
            pAnimTileMap_TouchToStart = new AnimatingTileMap(pTileMap_TouchToStart, 0, 23, 16.0f, true, 250.0f, 23, 0);
        }
    }
}
