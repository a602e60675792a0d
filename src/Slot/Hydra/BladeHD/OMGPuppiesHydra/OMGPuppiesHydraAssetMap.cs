/*
 * Loads and holds every texture, tile map, font, sound, After Effects composition, particle system
 * and data loader that the OMG Puppies slot draws or plays, on top of the shared AssetMap base.
 * InitAssetConfigs builds a single AssetConfig for the OMGPuppies.unity3d bundle, listing JSON
 * groups, text files, audio clips and wrapped particle and composition assets, and appends it to
 * assetConfigs. InitializeAssets then reads those entries back into the public fields through the
 * base Get* helpers, using the same string keys that were registered. Adding or renaming an asset
 * therefore means touching three places: the field, its registration in InitAssetConfigs, and its
 * lookup in InitializeAssets.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.OMGPuppiesHydra
{
	public class OMGPuppiesHydraAssetMap : AssetMap
	{
		//########################
		//#####     DRAW     #####
		//########################
		public PhantomTexture pTexture_ReelFrame;
		public PhantomTexture pTexture_FSReelFrame;
		/// <summary>
		/// Six cheat-button images; InitializeAssets fills them out of order, leaving index 0
		/// SymbolE, 1 SymbolA1, 2 SymbolB1, 3 SymbolC1, 4 SymbolWild1, 5 SymbolF.
		/// </summary>
		public PhantomTexture[] pTextures_CheatButtonGraphics = new PhantomTexture[6];
		/// <summary>
		/// Index 0 is the OMG popup; indices 1, 2 and 3 are the multiplier, scatter and spins
		/// popups, the same index scheme used by pTextures_ReelPopups and the columns of
		/// pParticles_Fireballs.
		/// </summary>
		public PhantomTexture[] pTextures_WinStackPopups = new PhantomTexture[4];
		/// <summary>
		/// Only indices 1 (multiplier), 2 (scatter) and 3 are assigned in InitializeAssets, so
		/// index 0 stays null and callers should index from 1.
		/// </summary>
		public PhantomTexture[] pTextures_ReelPopups = new PhantomTexture[4];
		public PhantomTexture pTexture_FreeSpinReelPlateDrawable;
		public PhantomTexture pTexture_ReelPlateDrawable;
		public PhantomTexture pTexture_WinstackPanel;
		public PhantomTexture pTexture_FSWinstackPanel;
		public PhantomTexture pTexture_WinstackMiniReelBG;
		public PhantomTexture pTexutre_WinstackLogo;
		public PhantomTexture pTexture_TouchToStart;
		public PhantomTexture pTexture_Shadow;
		public PhantomTexture pTexture_ShadowOutline;
		public PhantomTexture pTexture_BasePaw;
		/// <summary>
		/// The cast selects the Texture2D constructor overload for a null texture; InitializeAssets
		/// does not reassign this field, so it keeps this instance.
		/// </summary>
		public PhantomTexture pTexture_WinStackPopupFlash = new PhantomTexture((Texture2D)null);
		public PhantomTileMap pTileMap_PPBorders;
		public PhantomTileMap pTileMap_Logo;
        public PhantomTileMap pTileMap_FeatureOverlays;
        public PhantomTileMap pTileMap_MiniCats;
        /// <summary>
        /// One entry per name in sArr_StaticSymbols (29 names), built in InitializeAssets; entries
        /// 21 to 24 are later replaced by empty AnimatingTileMap instances.
        /// </summary>
        public AnimatingTileMap[] animatingSymbols = new AnimatingTileMap[29];
		public PhantomTileMap pTileMapStaticSymbols;
		public PhantomTileMap pTileMap_PPMultiplier;
		/// <summary>
		/// Six help-screen compositions, loaded from HelpScreen_AE_Help01 through
		/// HelpScreen_AE_Help06 by a loop over this array's Length.
		/// </summary>
		public AnimatingAEComposition[] ae_PaychartPages = new AnimatingAEComposition[6];
		public PhantomFont pFont_LargeWinstackFont;
		public PhantomFont pFont_SmallWinstackFont;
		public PhantomFont pFont_SymbolFont;
		//########################
		//#####     AUDIO    #####
		//########################
		public PhantomSample pSample_100X_BIG_DOG_BARK;
		public PhantomSample pSample_10X_DOG_BARK;
		public PhantomSample pSample_ANTICIPATION_HI;
		public PhantomSample pSample_ANTICIPATION_LO;
		public PhantomSample pSample_ANTICIPATION_STOP;
		public PhantomSample pSample_BANGUP_END_OVERLAY;
		public PhantomSample pSample_DOG_BARK_1A;
		public PhantomSample pSample_DOG_BARK_1B;
		public PhantomSample pSample_DOG_BARK_1C;
		public PhantomSample pSample_DOG_BARK_1D;
		public PhantomSample pSample_DOG_BARK_2A;
		public PhantomSample pSample_DOG_BARK_2B;
		public PhantomSample pSample_DOG_BARK_2C;
        public PhantomSample pSample_DOG_BARK_3A;
		public PhantomSample pSample_DOG_BARK_3B;
		public PhantomSample pSample_DOG_BARK_3C;
		public PhantomSample pSample_DOG_BARK_4;
        public PhantomSample pSample_DOG_BARK_5;
        /// <summary>
        /// Built in InitializeAssets from the twelve single bark samples in the order 1A, 1B, 1C,
        /// 1D, 2A, 2B, 2C, 3A, 3B, 3C, 4, 5, so it can only be filled after those fields are
        /// loaded.
        /// </summary>
        public PhantomSample[] pSamples_DOG_BARKS;
        public PhantomSample pSample_DOG_PANTING;
		public PhantomSample pSample_DOG_QUESTION_1;
		public PhantomSample pSample_DOG_QUESTION_2;
		public PhantomSample pSample_DOG_WHIMPER_1A;
		public PhantomSample pSample_DOG_WHIMPER_1B;
		public PhantomSample pSample_FOURTH_KITTEN_HIT;
		public PhantomSample pSample_FREESPIN_MUSIC;
		public PhantomSample pSample_FREESPIN_MUSIC_NO_LOOP;
		public PhantomSample pSample_FREESPIN_MUSIC_OUTRO;
		public PhantomSample pSample_FS_BANGUP;
		public PhantomSample pSample_FS_BANGUP_PANTING;
		public PhantomSample pSample_FS_INTRO_LOOP;
		public PhantomSample pSample_FS_PUPPIES_BARK;
		public PhantomSample pSample_HB_CATUP;
		public PhantomSample pSample_HP_PANTING_1;
		public PhantomSample pSample_HP_PANTING_2;
		public PhantomSample pSample_HP_PANTING_3;
		public PhantomSample pSample_HP_PANTING_4;
		public PhantomSample pSample_HP_PANTING_4_FASTER;
		public PhantomSample pSample_KITTEN_AWARD_1A;
		public PhantomSample pSample_KITTEN_AWARD_1B;
		public PhantomSample pSample_KITTEN_AWARD_2A;
		public PhantomSample pSample_KITTEN_AWARD_2B;
		public PhantomSample pSample_KITTEN_AWARD_3A;
		public PhantomSample pSample_KITTEN_AWARD_3B;
		public PhantomSample pSample_KITTEN_AWARD_4A;
        public PhantomSample pSample_KITTEN_AWARD_4B;
        /// <summary>
        /// Four rows of two samples: row n-1 holds KITTEN_AWARD_nA at index 0 and KITTEN_AWARD_nB
        /// at index 1, so [2][1] is KITTEN_AWARD_3B.
        /// </summary>
        public PhantomSample[][] pSamples_KITTEN_AWARD_ARRAY;
		public PhantomSample pSample_MAXX_HIT_1;
		public PhantomSample pSample_MAXX_HIT_2;
		public PhantomSample pSample_MAXX_HIT_3;
		public PhantomSample pSample_MAXX_HIT_4;
		public PhantomSample pSample_MR_WHISKERS_PRE_FS_BANGUP_FOR_4TH_MW;
		public PhantomSample pSample_MR_WHISKERS_XYLO_1;
		public PhantomSample pSample_MR_WHISKERS_XYLO_2;
		public PhantomSample pSample_MR_WHISKERS_XYLO_3;
		public PhantomSample pSample_MR_WHISKERS_XYLO_4;
		public PhantomSample pSample_OMGP_Intro;
		public PhantomSample pSample_QUICK_CYM_ROLL;
		public PhantomSample pSample_REEL_5_EXPANDED_PAY;
		public PhantomSample pSample_REEL_5_HIT;
		public PhantomSample pSample_REEL_5_MULT;
		public PhantomSample pSample_SPRING_1;
		public PhantomSample pSample_SPRING_1v2;
		public PhantomSample pSample_SPRING_2;
		public PhantomSample pSample_SPRING_2v2;
		public PhantomSample pSample_SPRING_3;
		public PhantomSample pSample_SPRING_3v2;
		public PhantomSample pSample_SPRING_4;
		public PhantomSample pSample_SPRING_4v2;
		public PhantomSample pSample_TYMP_BOING;
		public PhantomSample pSample_TYMP_OING;
		//########################
		//#####    ANIMS     #####
		//########################
		public AnimatingAEComposition pAEComp_2x;
		public AnimatingAEComposition pAEComp_3x;
		public AnimatingAEComposition pAEComp_5x;
		public AnimatingAEComposition pAEComp_10x;
		public AnimatingAEComposition pAEComp_100x;
		public AnimatingAEComposition pAEComp_BonusSymbol;
		/// <summary>
		/// Requested by a separate GetNewParticleSystem call with the same "FramePicturePay" name
		/// that fills pParticles_FramePays[3].
		/// </summary>
		public NewPhantomParticleSystem pParticle_FramePicturePay;
        /// <summary>
        /// Rows 0 to 3 map to Reel1 through Reel4; only columns 1 (toMultiplier), 2 (toScatter) and
        /// 3 (toSpins) are filled, so column 0 of each row stays null.
        /// </summary>
        public NewPhantomParticleSystem[,] pParticles_Fireballs = new NewPhantomParticleSystem[4, 4];
        /// <summary>
        /// Slots 0, 1 and 2 hold Frame3Pay, Frame4Pay and Frame5Pay; slot 3 holds FramePicturePay.
        /// </summary>
        public NewPhantomParticleSystem[] pParticles_FramePays = new NewPhantomParticleSystem[4];
        public NewPhantomParticleSystem pParticle_AnticipationFrame;
		public NewPhantomParticleSystem pParticle_AllSpikePay;
		public NewPhantomParticleSystem pParticle_AllLadyPay;
        public NewPhantomParticleSystem pParticle_AllCocoPay;
        //########################
        //#####    OTHER     #####
        //########################
		public MathLoader mathLoader_OMGP;
		/// <summary>
		/// Built from the "OMGPuppiesCoords" text asset; InitializeAssets reads it while setting up
		/// the compositions, so it is assigned before them.
		/// </summary>
		public CoordLoader coordLoader_OMGK;

		/// <summary>
		/// All setup is left to the base constructor with the given atlas; the fields are filled
		/// later by InitializeAssets.
		/// </summary>
		public OMGPuppiesHydraAssetMap(Atlas atlas) : base(atlas) { }

		/// <summary>
		/// Registers the files to load, and under which keys, without reading any of them; the keys
		/// listed here are the ones InitializeAssets looks up.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			// Base registration runs first; this override then builds its own config and appends
			// it at the end.
			base.InitAssetConfigs();

			// Alpha - 1
			AssetConfig assetConfigForGround = new AssetConfig("OMGPuppies.unity3d");
			// The third argument is the number of JSON files in each named group, as the comments
			// beside each call show; changing the file count in the bundle means changing this
			// number too.
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfigForGround, "Alpha", 1);
			// NonAlpha - 3
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfigForGround, "NonAlpha", 3);
			// Help - 2
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfigForGround, "Help", 2);
			// Fonts - 1
			assetConfigForGround.AddFileToLoad(new JsonAssetData("Fonts1"));
			// Misc
			assetConfigForGround.AddFileToLoad(new AssetData("OMGPuppies96", AssetType.Text));
			// This line and the one before register two text assets that InitializeAssets later
			// passes to GetMathLoader ("OMGPuppies96") and GetCoordLoader ("OMGPuppiesCoords").
			assetConfigForGround.AddFileToLoad(new AssetData("OMGPuppiesCoords", AssetType.Text));

			// Sounds
			assetConfigForGround.AddFileToLoad(new AssetData("SND_100X_BIG_DOG_BARK", "100X_BIG_DOG_BARK", AssetType.Audio));
			// In each audio entry the first string, with the SND_ prefix, is the key that
			// InitializeAssets passes to GetPhantomSample; a sound missing from this list cannot
			// be fetched there.
			assetConfigForGround.AddFileToLoad(new AssetData("SND_10X_DOG_BARK", "10X_DOG_BARK", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_ANTICIPATION_HI", "ANTICIPATION_HI", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_ANTICIPATION_LO", "ANTICIPATION_LO", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_ANTICIPATION_STOP", "ANTICIPATION_STOP", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_BANGUP_END_OVERLAY", "BANGUP_END_OVERLAY", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_DOG_BARK_1A", "DOG_BARK_1A", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_DOG_BARK_1B", "DOG_BARK_1B", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_DOG_BARK_1C", "DOG_BARK_1C", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_DOG_BARK_1D", "DOG_BARK_1D", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_DOG_BARK_2A", "DOG_BARK_2A", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_DOG_BARK_2B", "DOG_BARK_2B", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_DOG_BARK_2C", "DOG_BARK_2C", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_DOG_BARK_3A", "DOG_BARK_3A", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_DOG_BARK_3B", "DOG_BARK_3B", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_DOG_BARK_3C", "DOG_BARK_3C", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_DOG_BARK_4", "DOG_BARK_4", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_DOG_BARK_5", "DOG_BARK_5", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_DOG_PANTING", "DOG_PANTING", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_DOG_QUESTION_1", "DOG_QUESTION_1", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_DOG_QUESTION_2", "DOG_QUESTION_2", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_DOG_WHIMPER_1A", "DOG_WHIMPER_1A", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_DOG_WHIMPER_1B", "DOG_WHIMPER_1B", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_FOURTH_KITTEN_HIT", "FOURTH_KITTEN_HIT", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_FREESPIN_MUSIC", "FREESPIN_MUSIC", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_FREESPIN_MUSIC_NO_LOOP", "FREESPIN_MUSIC_NO_LOOP", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_FREESPIN_MUSIC_OUTRO", "FREESPIN_MUSIC_OUTRO", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_FS_BANGUP", "FS_BANGUP", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_FS_BANGUP_PANTING", "FS_BANGUP_PANTING", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_FS_INTRO_LOOP", "FS_INTRO_LOOP", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_FS_PUPPIES_BARK", "FS_PUPPIES_BARK", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_HB_CATUP", "HB_CATUP", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_HP_PANTING_1", "HP_PANTING_1", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_HP_PANTING_2", "HP_PANTING_2", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_HP_PANTING_3", "HP_PANTING_3", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_HP_PANTING_4", "HP_PANTING_4", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_HP_PANTING_4_FASTER", "HP_PANTING_4_FASTER", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_KITTEN_AWARD_1A", "KITTEN_AWARD_1A", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_KITTEN_AWARD_1B", "KITTEN_AWARD_1B", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_KITTEN_AWARD_2A", "KITTEN_AWARD_2A", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_KITTEN_AWARD_2B", "KITTEN_AWARD_2B", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_KITTEN_AWARD_3A", "KITTEN_AWARD_3A", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_KITTEN_AWARD_3B", "KITTEN_AWARD_3B", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_KITTEN_AWARD_4A", "KITTEN_AWARD_4A", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_KITTEN_AWARD_4B", "KITTEN_AWARD_4B", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_MAXX_HIT_1", "MAXX_HIT_1", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_MAXX_HIT_2", "MAXX_HIT_2", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_MAXX_HIT_3", "MAXX_HIT_3", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_MAXX_HIT_4", "MAXX_HIT_4", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_MR_WHISKERS_PRE_FS_BANGUP_FOR_4TH_MW", "MR_WHISKERS_PRE_FS_BANGUP_FOR_4TH_MW", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_MR_WHISKERS_XYLO_1", "MR_WHISKERS_XYLO_1", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_MR_WHISKERS_XYLO_2", "MR_WHISKERS_XYLO_2", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_MR_WHISKERS_XYLO_3", "MR_WHISKERS_XYLO_3", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_MR_WHISKERS_XYLO_4", "MR_WHISKERS_XYLO_4", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_OMGP_Intro", "OMGP_Intro", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_QUICK_CYM_ROLL", "QUICK_CYM_ROLL", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_REEL_5_EXPANDED_PAY", "REEL_5_EXPANDED_PAY", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_REEL_5_HIT", "REEL_5_HIT", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_REEL_5_MULT", "REEL_5_MULT", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_SPRING_1", "SPRING_1", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_SPRING_1v2", "SPRING_1v2", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_SPRING_2", "SPRING_2", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_SPRING_2v2", "SPRING_2v2", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_SPRING_3", "SPRING_3", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_SPRING_3v2", "SPRING_3v2", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_SPRING_4", "SPRING_4", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_SPRING_4v2", "SPRING_4v2", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_TYMP_BOING", "TYMP_BOING", AssetType.Audio));
			assetConfigForGround.AddFileToLoad(new AssetData("SND_TYMP_OING", "TYMP_OING", AssetType.Audio));
			//#####     DRAW & PARTICLE     #####
			assetConfigForGround.AddFileToLoad(new WrappedAssetData("Frame3Pay", typeof(NewPhantomParticleSystem)));
			// Particle systems are registered by name as wrapped assets and later built with
			// GetNewParticleSystem using the same names; FramePicturePay is registered once here
			// but requested twice in InitializeAssets.
			assetConfigForGround.AddFileToLoad(new WrappedAssetData("Frame4Pay", typeof(NewPhantomParticleSystem)));
			assetConfigForGround.AddFileToLoad(new WrappedAssetData("Frame5Pay", typeof(NewPhantomParticleSystem)));
			assetConfigForGround.AddFileToLoad(new WrappedAssetData("FramePicturePay", typeof(NewPhantomParticleSystem)));
			assetConfigForGround.AddFileToLoad(new WrappedAssetData("OMG_Puppies_AnticipationFrame", typeof(NewPhantomParticleSystem)));
			assetConfigForGround.AddFileToLoad(new WrappedAssetData("H1", typeof(NewPhantomParticleSystem)));
			assetConfigForGround.AddFileToLoad(new WrappedAssetData("H2", typeof(NewPhantomParticleSystem)));
			assetConfigForGround.AddFileToLoad(new WrappedAssetData("H3", typeof(NewPhantomParticleSystem)));
            // Registers twelve particle assets, three per reel: for i = 0 the names are
            // Reel1toMultiplier, Reel1toScatter and Reel1toSpins, up to Reel4 for i = 3; the loop
            // bound must match the rows of pParticles_Fireballs.
            for (int i = 0; i < 4; ++i)
            {
                assetConfigForGround.AddFileToLoad(new WrappedAssetData("Reel" + (i + 1) + "toMultiplier", typeof(NewPhantomParticleSystem)));
                assetConfigForGround.AddFileToLoad(new WrappedAssetData("Reel" + (i + 1) + "toScatter", typeof(NewPhantomParticleSystem)));
                assetConfigForGround.AddFileToLoad(new WrappedAssetData("Reel" + (i + 1) + "toSpins", typeof(NewPhantomParticleSystem)));
            }
			// Compositions are registered with the inherited viewWidth and viewHeight; the five
			// multiplier compositions, six help pages and the bonus symbol animation are all
			// looked up again by these exact names in InitializeAssets.
			assetConfigForGround.AddFileToLoad(new WrappedAssetData("OMGPuppiesMultipliers_OMGPuppyTwoXMultiplier_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfigForGround.AddFileToLoad(new WrappedAssetData("OMGPuppiesMultipliers_OMGPuppyThreeXMultiplier_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfigForGround.AddFileToLoad(new WrappedAssetData("OMGPuppiesMultipliers_OMGPuppyFiveXMultiplier_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfigForGround.AddFileToLoad(new WrappedAssetData("OMGPuppiesMultipliers_OMGPuppyTenXMultiplier_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfigForGround.AddFileToLoad(new WrappedAssetData("OMGPuppiesMultipliers_OMGPuppyHundredXMultiplier_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// The help page names use two digits (01 to 06) because InitializeAssets rebuilds them
			// as "Help0" plus i + 1, which only matches while the page count stays below ten.
			assetConfigForGround.AddFileToLoad(new WrappedAssetData("HelpScreen_AE_Help01_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfigForGround.AddFileToLoad(new WrappedAssetData("HelpScreen_AE_Help02_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfigForGround.AddFileToLoad(new WrappedAssetData("HelpScreen_AE_Help03_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfigForGround.AddFileToLoad(new WrappedAssetData("HelpScreen_AE_Help04_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfigForGround.AddFileToLoad(new WrappedAssetData("HelpScreen_AE_Help05_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfigForGround.AddFileToLoad(new WrappedAssetData("HelpScreen_AE_Help06_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			assetConfigForGround.AddFileToLoad(new WrappedAssetData("BonusSymbol_BonusSymbolAnim_AECompData", typeof(AnimatingAEComposition), viewWidth, viewHeight));
			// The config is appended only after all its entries are added, making it one more
			// entry in the inherited assetConfigs list.
			assetConfigs.Add(assetConfigForGround);
		}

		/// <summary>
		/// Resolves the registered assets into fields; lookups use the keys from InitAssetConfigs,
		/// and several steps depend on earlier ones in this method.
		/// </summary>
		protected override void InitializeAssets()
		{
			// Base initialization runs before any of this game's lookups.
			base.InitializeAssets();
			// Several JSON names differ from the field names: "FSBackground" and "Background" fill
			// the reel plate fields, "StartButton" fills pTexture_TouchToStart, "SymbolShadow" and
			// "SymbolOutline" the shadow fields, and "PPMultiplierBG" fills pTexture_BasePaw.
			pTexture_FreeSpinReelPlateDrawable = GetPhantomTextureFromJSON("FSBackground");
			pTexture_ReelFrame = GetPhantomTextureFromJSON("ReelFrame");
			pTexture_FSReelFrame = GetPhantomTextureFromJSON("FSReelFrame");
			pTexture_ReelPlateDrawable = GetPhantomTextureFromJSON("Background");
			pTexture_WinstackPanel = GetPhantomTextureFromJSON("WinstackPanel");
			pTexture_FSWinstackPanel = GetPhantomTextureFromJSON("FSWinstackPanel");
			pTexture_WinstackMiniReelBG = GetPhantomTextureFromJSON("WinstackMiniReelBG");
			pTexutre_WinstackLogo = GetPhantomTextureFromJSON("WinstackLogo");
			pTexture_TouchToStart = GetPhantomTextureFromJSON("StartButton");
			pTexture_Shadow = GetPhantomTextureFromJSON("SymbolShadow");
			pTexture_ShadowOutline = GetPhantomTextureFromJSON("SymbolOutline");
			pTexture_BasePaw = GetPhantomTextureFromJSON("PPMultiplierBG");
			// The assignments below are not in index order; index 4 (SymbolWild1) is set before 1,
			// 2 and 3, but the final contents are the same as in order.
			pTextures_CheatButtonGraphics[0] = GetPhantomTextureFromJSON("SymbolE");
			pTextures_CheatButtonGraphics[4] = GetPhantomTextureFromJSON("SymbolWild1");
			pTextures_CheatButtonGraphics[1] = GetPhantomTextureFromJSON("SymbolA1");
			pTextures_CheatButtonGraphics[2] = GetPhantomTextureFromJSON("SymbolB1");
			pTextures_CheatButtonGraphics[3] = GetPhantomTextureFromJSON("SymbolC1");
			pTextures_CheatButtonGraphics[5] = GetPhantomTextureFromJSON("SymbolF");
			pTextures_WinStackPopups[0] = GetPhantomTextureFromJSON("WinstackOMGPopup");
			pTextures_WinStackPopups[1] = GetPhantomTextureFromJSON("WinStackPopupMultiplier");
			pTextures_WinStackPopups[2] = GetPhantomTextureFromJSON("WinStackPopupScatter");
			pTextures_WinStackPopups[3] = GetPhantomTextureFromJSON("WinStackPopupSpins");
			// Index 0 of pTextures_ReelPopups is not assigned here; "NorvaTixsPopup" fills index
			// 3.
			pTextures_ReelPopups[1] = GetPhantomTextureFromJSON("ReelMultipierPopup");
			pTextures_ReelPopups[3] = GetPhantomTextureFromJSON("NorvaTixsPopup");
			pTextures_ReelPopups[2] = GetPhantomTextureFromJSON("ReelScatterPopup");

			// Position in this array is the index passed to each AnimatingTileMap below: 0 to 3
			// are Wild1 to Wild4, 4 to 7 A1 to A4, 8 to 11 B1 to B4, 12 to 15 C1 to C4, 16 D, 17
			// E, 18 F, 19 G, 20 to 24 repeat E, and 25 to 28 repeat Wild4, A4, B4 and C4. Names
			// may repeat, so reordering or removing one shifts every later index.
			string[] sArr_StaticSymbols = new string[] { "SymbolWild1", "SymbolWild2", "SymbolWild3", "SymbolWild4",
				"SymbolA1", "SymbolA2", "SymbolA3", "SymbolA4",
				"SymbolB1", "SymbolB2", "SymbolB3", "SymbolB4",
				"SymbolC1", "SymbolC2", "SymbolC3", "SymbolC4",
				"SymbolD",
				"SymbolE",
				"SymbolF",
				"SymbolG",
				"SymbolE", "SymbolE", "SymbolE", "SymbolE", "SymbolE",
            	"SymbolWild4", "SymbolA4", "SymbolB4", "SymbolC4" };
			// A single tile map is built from all 29 names and shared by every entry of
			// animatingSymbols.
			pTileMapStaticSymbols = GetPhantomTileMap(sArr_StaticSymbols);
			// The helper builds a five-entry name list from the "PPMultiplier_" prefix for the
			// multiplier tile map.
			pTileMap_PPMultiplier = GetPhantomTileMap(AssetMapHelper.CreateStringArrayForAsset("PPMultiplier_", 5));
			// The bound 29 matches both the animatingSymbols length and the sArr_StaticSymbols
			// count; i is passed as the symbol index, so entry 17 refers to "SymbolE".
			for (int i = 0; i < 29; i++)
			{
				animatingSymbols[i] = new AnimatingTileMap(pTileMapStaticSymbols, null, i, 0, 0, 16f);
			}

			// Entries 21 to 24, whose names are all "SymbolE", are replaced by parameterless
			// instances, discarding the maps the loop just made; entry 20 keeps its loop-built
			// map.
			animatingSymbols[21] = new AnimatingTileMap();
			animatingSymbols[22] = new AnimatingTileMap();
			animatingSymbols[23] = new AnimatingTileMap();
			animatingSymbols[24] = new AnimatingTileMap();
			
			// All three fonts come from the "Fonts1" JSON file registered in InitAssetConfigs,
			// told apart by their name prefixes.
			pFont_LargeWinstackFont = GetPhantomFont("Fonts1", "LargeWinstackFont_");
			pFont_SmallWinstackFont = GetPhantomFont("Fonts1", "SmallWinstackFont_");
			pFont_SymbolFont = GetPhantomFont("Fonts1", "SymbolFont_");

			// Every sample is fetched with the same true flag and the exact SND_ key registered
			// for it in InitAssetConfigs.
			pSample_100X_BIG_DOG_BARK = GetPhantomSample("SND_100X_BIG_DOG_BARK", true);
			pSample_10X_DOG_BARK = GetPhantomSample("SND_10X_DOG_BARK", true);
			pSample_ANTICIPATION_HI = GetPhantomSample("SND_ANTICIPATION_HI", true);
			pSample_ANTICIPATION_LO = GetPhantomSample("SND_ANTICIPATION_LO", true);
			pSample_ANTICIPATION_STOP = GetPhantomSample("SND_ANTICIPATION_STOP", true);
			pSample_BANGUP_END_OVERLAY = GetPhantomSample("SND_BANGUP_END_OVERLAY", true);
			pSample_DOG_BARK_1A = GetPhantomSample("SND_DOG_BARK_1A", true);
			pSample_DOG_BARK_1B = GetPhantomSample("SND_DOG_BARK_1B", true);
			pSample_DOG_BARK_1C = GetPhantomSample("SND_DOG_BARK_1C", true);
			pSample_DOG_BARK_1D = GetPhantomSample("SND_DOG_BARK_1D", true);
			pSample_DOG_BARK_2A = GetPhantomSample("SND_DOG_BARK_2A", true);
			pSample_DOG_BARK_2B = GetPhantomSample("SND_DOG_BARK_2B", true);
			pSample_DOG_BARK_2C = GetPhantomSample("SND_DOG_BARK_2C", true);
			pSample_DOG_BARK_3A = GetPhantomSample("SND_DOG_BARK_3A", true);
			pSample_DOG_BARK_3B = GetPhantomSample("SND_DOG_BARK_3B", true);
			pSample_DOG_BARK_3C = GetPhantomSample("SND_DOG_BARK_3C", true);
			pSample_DOG_BARK_4 = GetPhantomSample("SND_DOG_BARK_4", true);
			pSample_DOG_BARK_5 = GetPhantomSample("SND_DOG_BARK_5", true);
			// Assigned only after all twelve bark samples above are loaded, because the array
			// holds their current values.
			pSamples_DOG_BARKS = new PhantomSample[] { pSample_DOG_BARK_1A, pSample_DOG_BARK_1B, pSample_DOG_BARK_1C, 
				pSample_DOG_BARK_1D, pSample_DOG_BARK_2A, pSample_DOG_BARK_2B, pSample_DOG_BARK_2C, 
				pSample_DOG_BARK_3A, pSample_DOG_BARK_3B, pSample_DOG_BARK_3C, pSample_DOG_BARK_4, pSample_DOG_BARK_5 };
			pSample_DOG_PANTING = GetPhantomSample("SND_DOG_PANTING", true);
			pSample_DOG_QUESTION_1 = GetPhantomSample("SND_DOG_QUESTION_1", true);
			pSample_DOG_QUESTION_2 = GetPhantomSample("SND_DOG_QUESTION_2", true);
			pSample_DOG_WHIMPER_1A = GetPhantomSample("SND_DOG_WHIMPER_1A", true);
			pSample_DOG_WHIMPER_1B = GetPhantomSample("SND_DOG_WHIMPER_1B", true);
			pSample_FOURTH_KITTEN_HIT = GetPhantomSample("SND_FOURTH_KITTEN_HIT", true);
			pSample_FREESPIN_MUSIC = GetPhantomSample("SND_FREESPIN_MUSIC", true);
			pSample_FREESPIN_MUSIC_NO_LOOP = GetPhantomSample("SND_FREESPIN_MUSIC_NO_LOOP", true);
			pSample_FREESPIN_MUSIC_OUTRO = GetPhantomSample("SND_FREESPIN_MUSIC_OUTRO", true);
			pSample_FS_BANGUP = GetPhantomSample("SND_FS_BANGUP", true);
			pSample_FS_BANGUP_PANTING = GetPhantomSample("SND_FS_BANGUP_PANTING", true);
			pSample_FS_INTRO_LOOP = GetPhantomSample("SND_FS_INTRO_LOOP", true);
			pSample_FS_PUPPIES_BARK = GetPhantomSample("SND_FS_PUPPIES_BARK", true);
			pSample_HB_CATUP = GetPhantomSample("SND_HB_CATUP", true);
			pSample_HP_PANTING_1 = GetPhantomSample("SND_HP_PANTING_1", true);
			pSample_HP_PANTING_2 = GetPhantomSample("SND_HP_PANTING_2", true);
			pSample_HP_PANTING_3 = GetPhantomSample("SND_HP_PANTING_3", true);
			pSample_HP_PANTING_4 = GetPhantomSample("SND_HP_PANTING_4", true);
			pSample_HP_PANTING_4_FASTER = GetPhantomSample("SND_HP_PANTING_4_FASTER", true);
			pSample_KITTEN_AWARD_1A = GetPhantomSample("SND_KITTEN_AWARD_1A", true);
			pSample_KITTEN_AWARD_1B = GetPhantomSample("SND_KITTEN_AWARD_1B", true);
			pSample_KITTEN_AWARD_2A = GetPhantomSample("SND_KITTEN_AWARD_2A", true);
			pSample_KITTEN_AWARD_2B = GetPhantomSample("SND_KITTEN_AWARD_2B", true);
			pSample_KITTEN_AWARD_3A = GetPhantomSample("SND_KITTEN_AWARD_3A", true);
			pSample_KITTEN_AWARD_3B = GetPhantomSample("SND_KITTEN_AWARD_3B", true);
			pSample_KITTEN_AWARD_4A = GetPhantomSample("SND_KITTEN_AWARD_4A", true);
			pSample_KITTEN_AWARD_4B = GetPhantomSample("SND_KITTEN_AWARD_4B", true);
            // Assigned only after the eight kitten award samples above are loaded, for the same
            // reason as the bark array.
            pSamples_KITTEN_AWARD_ARRAY = new PhantomSample[][] {
                new PhantomSample[] { pSample_KITTEN_AWARD_1A, pSample_KITTEN_AWARD_1B },
                new PhantomSample[] { pSample_KITTEN_AWARD_2A, pSample_KITTEN_AWARD_2B },
                new PhantomSample[] { pSample_KITTEN_AWARD_3A, pSample_KITTEN_AWARD_3B },
                new PhantomSample[] { pSample_KITTEN_AWARD_4A, pSample_KITTEN_AWARD_4B }
            };
            pSample_MAXX_HIT_1 = GetPhantomSample("SND_MAXX_HIT_1", true);
			pSample_MAXX_HIT_2 = GetPhantomSample("SND_MAXX_HIT_2", true);
			pSample_MAXX_HIT_3 = GetPhantomSample("SND_MAXX_HIT_3", true);
			pSample_MAXX_HIT_4 = GetPhantomSample("SND_MAXX_HIT_4", true);
			pSample_MR_WHISKERS_PRE_FS_BANGUP_FOR_4TH_MW = GetPhantomSample("SND_MR_WHISKERS_PRE_FS_BANGUP_FOR_4TH_MW", true);
			pSample_MR_WHISKERS_XYLO_1 = GetPhantomSample("SND_MR_WHISKERS_XYLO_1", true);
			pSample_MR_WHISKERS_XYLO_2 = GetPhantomSample("SND_MR_WHISKERS_XYLO_2", true);
			pSample_MR_WHISKERS_XYLO_3 = GetPhantomSample("SND_MR_WHISKERS_XYLO_3", true);
			pSample_MR_WHISKERS_XYLO_4 = GetPhantomSample("SND_MR_WHISKERS_XYLO_4", true);
			pSample_OMGP_Intro = GetPhantomSample("SND_OMGP_Intro", true);
			pSample_QUICK_CYM_ROLL = GetPhantomSample("SND_QUICK_CYM_ROLL", true);
			pSample_REEL_5_EXPANDED_PAY = GetPhantomSample("SND_REEL_5_EXPANDED_PAY", true);
			pSample_REEL_5_HIT = GetPhantomSample("SND_REEL_5_HIT", true);
			pSample_REEL_5_MULT = GetPhantomSample("SND_REEL_5_MULT", true);
			pSample_SPRING_1 = GetPhantomSample("SND_SPRING_1", true);
			pSample_SPRING_1v2 = GetPhantomSample("SND_SPRING_1v2", true);
			pSample_SPRING_2 = GetPhantomSample("SND_SPRING_2", true);
			pSample_SPRING_2v2 = GetPhantomSample("SND_SPRING_2v2", true);
			pSample_SPRING_3 = GetPhantomSample("SND_SPRING_3", true);
			pSample_SPRING_3v2 = GetPhantomSample("SND_SPRING_3v2", true);
			pSample_SPRING_4 = GetPhantomSample("SND_SPRING_4", true);
			pSample_SPRING_4v2 = GetPhantomSample("SND_SPRING_4v2", true);
			pSample_TYMP_BOING = GetPhantomSample("SND_TYMP_BOING", true);
			pSample_TYMP_OING = GetPhantomSample("SND_TYMP_OING", true);
			// Must come before the compositions below, since each of them reads a clip rectangle
			// from this loader.
			coordLoader_OMGK = GetCoordLoader("OMGPuppiesCoords");
			pAEComp_2x = GetAeComposition("OMGPuppiesMultipliers_OMGPuppyTwoXMultiplier_AECompData");
			// Each multiplier composition is clipped to rectangle 6 from the coordinate data, the
			// same rectangle used by all six compositions here.
			pAEComp_2x.CreateRelativeClipRect(coordLoader_OMGK.GetNewRect(6));
			// Plays from frame 0 to the composition's own end frame at its own frame rate, with
			// the same trailing arguments used for the other multiplier compositions.
			pAEComp_2x.SetPlaybackInfo(0, pAEComp_2x.GetEndFrame(), pAEComp_2x.GetFrameRate(), false, 0, 0, 0);
			pAEComp_3x = GetAeComposition("OMGPuppiesMultipliers_OMGPuppyThreeXMultiplier_AECompData");
			pAEComp_3x.CreateRelativeClipRect(coordLoader_OMGK.GetNewRect(6));
			pAEComp_3x.SetPlaybackInfo(0, pAEComp_3x.GetEndFrame(), pAEComp_3x.GetFrameRate(), false, 0, 0, 0);
			pAEComp_5x = GetAeComposition("OMGPuppiesMultipliers_OMGPuppyFiveXMultiplier_AECompData");
			pAEComp_5x.CreateRelativeClipRect(coordLoader_OMGK.GetNewRect(6));
			pAEComp_5x.SetPlaybackInfo(0, pAEComp_5x.GetEndFrame(), pAEComp_5x.GetFrameRate(), false, 0, 0, 0);
			pAEComp_10x = GetAeComposition("OMGPuppiesMultipliers_OMGPuppyTenXMultiplier_AECompData");
			pAEComp_10x.CreateRelativeClipRect(coordLoader_OMGK.GetNewRect(6));
			pAEComp_10x.SetPlaybackInfo(0, pAEComp_10x.GetEndFrame(), pAEComp_10x.GetFrameRate(), false, 0, 0, 0);
			pAEComp_100x = GetAeComposition("OMGPuppiesMultipliers_OMGPuppyHundredXMultiplier_AECompData");
			pAEComp_100x.CreateRelativeClipRect(coordLoader_OMGK.GetNewRect(6));
			pAEComp_100x.SetPlaybackInfo(0, pAEComp_100x.GetEndFrame(), pAEComp_100x.GetFrameRate(), false, 0, 0, 0);
			pAEComp_BonusSymbol = GetAeComposition("BonusSymbol_BonusSymbolAnim_AECompData");
			pAEComp_BonusSymbol.CreateRelativeClipRect(coordLoader_OMGK.GetNewRect(6));
			// Unlike the multipliers, the bonus symbol animation stops nine frames early: with an
			// end frame of 60 it plays frames 0 to 51.
			pAEComp_BonusSymbol.SetPlaybackInfo(0, pAEComp_BonusSymbol.GetEndFrame() - 9, pAEComp_BonusSymbol.GetFrameRate(), false, 0, 0, 0);
			//#####     PARTICLES     #####
			for (int i = 0; i < 3; i++)
			{
				pParticles_FramePays[i] = GetNewParticleSystem("Frame" + (i + 3) + "Pay");
				pParticles_FramePays[i].ActivateFullOffset(true);
			}
			pParticles_FramePays[3] = GetNewParticleSystem("FramePicturePay");
			pParticles_FramePays[3].ActivateFullOffset(true);
			// H1, H2 and H3 fill the Spike, Lady and Coco pay fields; each gets
			// ActivateFullOffset(true), as do the frame pay systems.
			pParticle_AllSpikePay = GetNewParticleSystem("H1");
			pParticle_AllSpikePay.ActivateFullOffset(true);
			pParticle_AllLadyPay = GetNewParticleSystem("H2");
			pParticle_AllLadyPay.ActivateFullOffset(true);
			pParticle_AllCocoPay = GetNewParticleSystem("H3");
			pParticle_AllCocoPay.ActivateFullOffset(true);
            // Fills columns 1 to 3 of each reel row, so [2, 3] is Reel3toSpins; ActivateFullOffset
            // is not called on these, and column 0 is left unset.
            for (int i = 0; i < 4; ++i)
            {
                pParticles_Fireballs[i, 1] = GetNewParticleSystem("Reel" + (i + 1) + "toMultiplier");
                pParticles_Fireballs[i, 2] = GetNewParticleSystem("Reel" + (i + 1) + "toScatter");
                pParticles_Fireballs[i, 3] = GetNewParticleSystem("Reel" + (i + 1) + "toSpins");
            }
			//#####     HELP SCREENS     #####
			for (int i = 0; i < ae_PaychartPages.Length; i++)
				ae_PaychartPages[i] = GetAeComposition("HelpScreen_AE_Help0" + (i + 1) + "_AECompData");
			//#####     OTHER     #####
			pParticle_FramePicturePay = GetNewParticleSystem("FramePicturePay");
			pParticle_FramePicturePay.ActivateFullOffset(true);
			// This is the only particle system outside the fireballs that skips
			// ActivateFullOffset.
			pParticle_AnticipationFrame = GetNewParticleSystem("OMG_Puppies_AnticipationFrame");
			// Reads the "OMGPuppies96" text asset registered in InitAssetConfigs, with both flags
			// passed as false.
			mathLoader_OMGP = GetMathLoader("OMGPuppies96", false, false);
		}
	}
}
