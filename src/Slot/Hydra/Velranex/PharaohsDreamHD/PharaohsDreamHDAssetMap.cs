/*
 * Declares every asset the game needs and then fetches each one by name into public fields for the
 * rest of the game. InitAssetConfigs builds one bundle config for "PharaohsDreamHD.unity3d". It
 * holds JSON sets, the math and coordinate text files, the AE compositions, particle systems and
 * sounds. InitializeAssets looks those assets up by the same names, so adding an asset means
 * changing both halves. The symbol, transition-layer and coordinate indexes used here line up with
 * the constants in PharaohsDreamHDEnum.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PharaohsDreamHD
{
	public class PharaohsDreamHDAssetMap : AssetMap
	{
		/// <summary>
		/// Parsed from the "PharoahsDream96" text asset; that spelling must stay identical in
		/// InitAssetConfigs and InitializeAssets.
		/// </summary>
		public MathLoader ml_PharaohsDream;

		/// <summary>
		/// Read from "PD_BG_CoordFile"; InitAEComps takes rects 1 and 5 from it for clipping.
		/// </summary>
		public CoordLoader cl_PharaohsDream;

		public PhantomTexture pTexture_ReelPlate;

		/// <summary>
		/// Fifteen entries indexed by the PharaohsDreamHDEnum SYMBOL_* ids, built in InitSymbols.
		/// </summary>
		public AnimatingTileMap[] pAnims_Symbols;

		public AnimatingAEComposition pAEComp_ReelPlateAnim;

		public AnimatingAEComposition pAEComp_ReelFrameL0;

		public AnimatingAEComposition pAEComp_ReelFrameL1;

		public AnimatingAEComposition pAEComp_FSReelFrameL0;

		public AnimatingAEComposition pAEComp_FSReelFrameL1;

		public AnimatingAEComposition pAEComp_FSReelSymbolAlpha;

		public AnimatingAEComposition pAEComp_WildSymbolAnim;

		public AnimatingAEComposition pAEComp_WildSymbolStackAnim;

		public AnimatingAEComposition pAEComp_FSWildSymbolStackAnim;

		public AnimatingAEComposition pAEComp_BonusSymbolHitAnim;

		public AnimatingAEComposition pAEComp_PayboxAnim;

		public AnimatingAEComposition pAEComp_FSPayboxAnim;

		public AnimatingAEComposition pAEComp_BigWinAnim;

		public AnimatingAEComposition pAEComp_FiveOfAKind;

		/// <summary>
		/// The three info-text arrays are parallel: index 0 is 3Awards, 1 is Pharaoh and 2 is
		/// Stacked, each with an in, hold and out composition.
		/// </summary>
		public AnimatingAEComposition[] pAEComps_InfoTextsInAnim;

		public AnimatingAEComposition[] pAEComps_InfoTexts;

		public AnimatingAEComposition[] pAEComps_InfoTextsOutAnim;

		/// <summary>
		/// Indexed by the LAYER_TRANS_GAMESWON_* constants, six slots.
		/// </summary>
		public AnimatingAEComposition[] pAEComps_TransitionIn;

		/// <summary>
		/// Indexed by the LAYER_TRANS_TALLY_* constants, five slots.
		/// </summary>
		public AnimatingAEComposition[] pAEComps_TransitionOut;

		public AnimatingAEComposition[] pAEComps_HelpPages;

		/// <summary>
		/// These names repeat string literals written out in InitAssetConfigs and InitAEComps, so a
		/// rename has to change both places.
		/// </summary>
		private const string PARTICLE_STACKED_WILD_ANTI = "FRM_FS_Wild_Anti";

		private const string PARTICLE_PLT_STARS = "PLT_Stars";

		private const string AECOMP_WILD_STACK = "SYM_BG_Pyramid_Stack_AECompData";

		private const string AECOMP_FS_WILD_STACK = "SYM_FS_Pyramid_Anim_AECompData";

		/// <summary>
		/// Five slots, but only 1 to 4 are filled by InitParticles; entry 0 stays null.
		/// </summary>
		public NewPhantomParticleSystem[] pParticle_FSStackedWildAnti;

		public NewPhantomParticleSystem pParticle_PLTStars;

		public PhantomFont pFont_Tally;

		public PhantomSample pSample_Intro;

		public PhantomSample pSample_ReelStop1_4;

		public PhantomSample pSample_ReelStop5;

		public PhantomSample pSample_FiveOfAKind;

		public PhantomSample pSample_BigWin;

		/// <summary>
		/// Eight entries, "ST1_BG_CR1" at index 0 through "ST1_BG_CR8" at index 7.
		/// </summary>
		public PhantomSample[] pSamples_Bangups;

		public PhantomSample[] pSamples_BonusHit;

		public PhantomSample[] pSamples_WildStack;

		public PhantomSample[] pSamples_FGWildStack;

		public PhantomSample pSample_WildWhoosh;

		public PhantomSample pSample_FGMusic;

		public PhantomSample pSample_FGBangup;

		public PhantomSample pSample_FGStinger;

		public PhantomSample pSample_FGOutro;

		public PhantomSample pSample_FGWait;

		public PhantomSample pSample_FGClick;

		/// <summary>
		/// Handed to AddSoundsToAssetConfig for loading; every name InitSounds fetches must be in
		/// this list. The declared length 25 must equal the number of names or the code does not
		/// compile.
		/// </summary>
		private string[] sSamples = new string[25]
		{
			"anticipation1", "anticipation2", "anticipation3", "BaseGame_WildStack", "BigWin", "FreeGame_WildStack", "PD_5ofAKind", "PD_FGTrans", "PD_OutroMix", "PD_Wait",
			"SF_FeatureCreditRack_02", "SF_FeatureCreditRack_Stop", "SF_Intro_b", "SF_MusicLoop_03", "ST_BG_ReelStop1_4", "ST_BG_ReelStop5", "ST1_BG_CR1", "ST1_BG_CR2", "ST1_BG_CR3", "ST1_BG_CR4",
			"ST1_BG_CR5", "ST1_BG_CR6", "ST1_BG_CR7", "ST1_BG_CR8", "WildWoosh"
		};

		/// <summary>
		/// Registered through AddAECompositionToAssetConfig; every name InitAEComps fetches must
		/// appear here, and the declared 39 must match the entry count.
		/// </summary>
		private string[] sAEComps = new string[39]
		{
			"BNS_FS_Press2Spin_In_AECompData", "BNS_FS_Press2Spin_Loop_AECompData", "CEL_FS_Credits_Win_In_L0_AECompData", "CEL_FS_Credits_Win_In_L1_AECompData", "CEL_FS_Credits_Win_AECompData", "CEL_FS_Credits_Win_Out_L0_AECompData", "CEL_FS_Credits_Win_Out_L1_AECompData", "CEL_FS_FreeGames_Won_In_L0_AECompData", "CEL_FS_FreeGames_Won_In_L1_AECompData", "CEL_FS_FreeGames_Won_Out_L0_AECompData",
			"CEL_FS_FreeGames_Won_Out_L1_AECompData", "CEL_XX_5Kind_AECompData", "CEL_XX_BigWin_AECompData", "FRM_BG_L0_AECompData", "FRM_BG_L1_AECompData", "FRM_FS_L0_AECompData", "FRM_FS_L1_AECompData", "FRM_FS_Reel_Symbol_Alpha_AECompData", "INF_BG_Over_L1_3Awards_AECompData", "INF_BG_Over_L1_3Awards_In_AECompData",
			"INF_BG_Over_L1_3Awards_Out_AECompData", "INF_BG_Over_L1_Pharaoh_AECompData", "INF_BG_Over_L1_Pharaoh_In_AECompData", "INF_BG_Over_L1_Pharaoh_Out_AECompData", "INF_BG_Over_L1_Stacked_AECompData", "INF_BG_Over_L1_Stacked_In_AECompData", "INF_BG_Over_L1_Stacked_Out_AECompData", "LIN_BG_Over_L4_AECompData", "LIN_FS_Over_L4_AECompData", "PAY_P1_AECompData",
			"PAY_P2_AECompData", "PAY_P3_AECompData", "PAY_P4_AECompData", "PLT_BG_Stars_AECompData", "SYM_BG_Pharaoh_Anti_AECompData", "SYM_BG_Pharaoh_Hit_AECompData", "SYM_BG_Pyramid_AECompData", "SYM_BG_Pyramid_Stack_AECompData", "SYM_FS_Pyramid_Anim_AECompData"
		};

		public PharaohsDreamHDAssetMap(Atlas atlas)
			: base(atlas)
		{
		}

		protected override void InitAssetConfigs()
		{
			// Base configs are set up before this game's bundle config is added to assetConfigs.
			base.InitAssetConfigs();
			AssetConfig assetConfig = new AssetConfig("PharaohsDreamHD.unity3d");
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Alpha", 2);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "NonAlpha", 2);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Fonts", 1);
			// Math and coordinate data are plain text assets; InitializeAssets later fetches them
			// by these exact names.
			AssetData mathAsset = new AssetData("PharoahsDream96", AssetType.Text);
			assetConfig.AddFileToLoad(mathAsset);
			AssetData coordAsset = new AssetData("PD_BG_CoordFile", AssetType.Text);
			assetConfig.AddFileToLoad(coordAsset);
			// Compositions are registered against the base map's view size.
			assetConfig.AddAECompositionToAssetConfig(sAEComps, viewWidth, viewHeight);
			// Registers FRM_FS_Wild_Anti1 to FRM_FS_Wild_Anti4, four separately named wrappers of
			// the same "FRM_FS_Wild_Anti" source, so InitParticles can fetch each by its own name;
			// i = 1 gives "FRM_FS_Wild_Anti1".
			for (int i = 1; i < 5; i++)
			{
				WrappedAssetData particleAsset = new WrappedAssetData("FRM_FS_Wild_Anti" + i, "FRM_FS_Wild_Anti", typeof(NewPhantomParticleSystem));
				assetConfig.AddFileToLoad(particleAsset);
			}
			assetConfig.AddFileToLoad(new WrappedAssetData("PLT_Stars", "PLT_Stars", typeof(NewPhantomParticleSystem)));
			assetConfig.AddSoundsToAssetConfig(sSamples);
			assetConfigs.Add(assetConfig);
		}

		protected override void InitializeAssets()
		{
			base.InitializeAssets();
			// Math and coordinates must be fetched before InitAEComps, which reads clip rects from
			// cl_PharaohsDream; calling it earlier would find the loader null.
			ml_PharaohsDream = GetMathLoader("PharoahsDream96", false, false);
			cl_PharaohsDream = GetCoordLoader("PD_BG_CoordFile");
			pFont_Tally = GetPhantomFont("Fonts1", "TallyFont_");
			InitTextures();
			InitSymbols();
			InitAEComps();
			InitParticles();
			InitSounds();
		}

		private void InitTextures()
		{
			pTexture_ReelPlate = GetPhantomTextureFromJSON("PLT_XX_Background");
		}

		private void InitSymbols()
		{
			// The order here fixes the symbol ids: index 0 is the wild pyramid, 10 the Pharaoh
			// bonus and 11 to 14 the free-spin stack pieces, matching the SYMBOL_* constants.
			string[] symbolNames = new string[15]
			{
				"SYM_BG_Pyramid", "SYM_XX_Eye", "SYM_XX_Scarab", "SYM_XX_Ankh", "SYM_XX_Ace", "SYM_XX_King", "SYM_XX_Queen", "SYM_XX_Jack", "SYM_XX_10", "SYM_XX_9",
				"SYM_XX_Pharaoh", "SYM_FS_Pyramid_Stack_00", "SYM_FS_Pyramid_Stack_01", "SYM_FS_Pyramid_Stack_02", "SYM_FS_Pyramid_Stack_03"
			};
			pAnims_Symbols = new AnimatingTileMap[15];
			for (int i = 0; i < 15; i++)
			{
				// Each symbol's tile map is built from a single tile name.
				string[] tileNames = new string[1] { symbolNames[i] };
				PhantomTileMap tileMap = GetPhantomTileMap(tileNames);
				pAnims_Symbols[i] = new AnimatingTileMap(tileMap, null, 0, 0, 0, 0f, false, 0f, 0, 0);
			}
		}

		private void InitSounds()
		{
			pSample_Intro = GetPhantomSample("SF_Intro_b", true);
			pSample_ReelStop1_4 = GetPhantomSample("ST_BG_ReelStop1_4", true);
			pSample_ReelStop5 = GetPhantomSample("ST_BG_ReelStop5", true);
			pSample_FiveOfAKind = GetPhantomSample("PD_5ofAKind", true);
			pSample_BigWin = GetPhantomSample("BigWin", true);
			// Each of the five slots gets its own lookup of the same sample name.
			pSamples_WildStack = new PhantomSample[5];
			pSamples_FGWildStack = new PhantomSample[5];
			for (int i = 0; i < 5; i++)
			{
				pSamples_WildStack[i] = GetPhantomSample("BaseGame_WildStack", true);
				pSamples_FGWildStack[i] = GetPhantomSample("FreeGame_WildStack", true);
			}
			pSample_WildWhoosh = GetPhantomSample("WildWoosh", true);
			// Three anticipation samples, "anticipation1" at index 0 to "anticipation3" at index
			// 2.
			pSamples_BonusHit = new PhantomSample[3];
			pSamples_BonusHit[0] = GetPhantomSample("anticipation1", true);
			pSamples_BonusHit[1] = GetPhantomSample("anticipation2", true);
			pSamples_BonusHit[2] = GetPhantomSample("anticipation3", true);
			pSamples_Bangups = new PhantomSample[8];
			// The name is built from i + 1: i = 0 gives "ST1_BG_CR1", i = 7 gives "ST1_BG_CR8".
			for (int i = 0; i < 8; i++)
			{
				pSamples_Bangups[i] = GetPhantomSample("ST1_BG_CR" + (i + 1), true);
			}
			pSample_FGWait = GetPhantomSample("PD_Wait", true);
			pSample_FGClick = GetPhantomSample("PD_FGTrans", true);
			pSample_FGMusic = GetPhantomSample("SF_MusicLoop_03", true);
			pSample_FGOutro = GetPhantomSample("PD_OutroMix", true);
			pSample_FGBangup = GetPhantomSample("SF_FeatureCreditRack_02", true);
			pSample_FGStinger = GetPhantomSample("SF_FeatureCreditRack_Stop", true);
		}

		private void InitAEComps()
		{
			pAEComp_ReelPlateAnim = GetAeComposition("PLT_BG_Stars_AECompData");
			// The star plate animation loops continuously.
			pAEComp_ReelPlateAnim.SetLoopFlag(true);
			pAEComp_ReelFrameL0 = GetAeComposition("FRM_BG_L0_AECompData");
			pAEComp_ReelFrameL1 = GetAeComposition("FRM_BG_L1_AECompData");
			pAEComp_FSReelFrameL0 = GetAeComposition("FRM_FS_L0_AECompData");
			pAEComp_FSReelFrameL1 = GetAeComposition("FRM_FS_L1_AECompData");
			pAEComp_FSReelSymbolAlpha = GetAeComposition("FRM_FS_Reel_Symbol_Alpha_AECompData");
			pAEComps_HelpPages = new AnimatingAEComposition[4];
			// Help pages come from PAY_P1 to PAY_P4, i + 1 giving the page number.
			for (int i = 0; i < 4; i++)
			{
				pAEComps_HelpPages[i] = GetAeComposition("PAY_P" + (i + 1) + "_AECompData");
			}
			pAEComps_InfoTextsInAnim = new AnimatingAEComposition[3];
			pAEComps_InfoTextsInAnim[0] = GetAeComposition("INF_BG_Over_L1_3Awards_In_AECompData");
			pAEComps_InfoTextsInAnim[1] = GetAeComposition("INF_BG_Over_L1_Pharaoh_In_AECompData");
			pAEComps_InfoTextsInAnim[2] = GetAeComposition("INF_BG_Over_L1_Stacked_In_AECompData");
			pAEComps_InfoTexts = new AnimatingAEComposition[3];
			pAEComps_InfoTexts[0] = GetAeComposition("INF_BG_Over_L1_3Awards_AECompData");
			pAEComps_InfoTexts[1] = GetAeComposition("INF_BG_Over_L1_Pharaoh_AECompData");
			pAEComps_InfoTexts[2] = GetAeComposition("INF_BG_Over_L1_Stacked_AECompData");
			pAEComps_InfoTextsOutAnim = new AnimatingAEComposition[3];
			pAEComps_InfoTextsOutAnim[0] = GetAeComposition("INF_BG_Over_L1_3Awards_Out_AECompData");
			pAEComps_InfoTextsOutAnim[1] = GetAeComposition("INF_BG_Over_L1_Pharaoh_Out_AECompData");
			pAEComps_InfoTextsOutAnim[2] = GetAeComposition("INF_BG_Over_L1_Stacked_Out_AECompData");
			pAEComp_WildSymbolAnim = GetAeComposition("SYM_BG_Pyramid_AECompData");
			// Rect 5 is COORDS_SYM_ClipRect; the looping wild animation is clipped relative to it.
			PhantomRect clipRect = cl_PharaohsDream.GetNewRect(5);
			pAEComp_WildSymbolAnim.CreateRelativeClipRect(clipRect);
			pAEComp_WildSymbolAnim.SetLoopFlag(true);
			pAEComp_WildSymbolStackAnim = GetAeComposition("SYM_BG_Pyramid_Stack_AECompData");
			pAEComp_FSWildSymbolStackAnim = GetAeComposition("SYM_FS_Pyramid_Anim_AECompData");
			pAEComp_FSWildSymbolStackAnim.SetLoopFlag(true);
			// Rect 1 is COORDS_FRM_Reel_Centre; the free-spin stacked wild is clipped relative to
			// it.
			PhantomRect fsClipRect = cl_PharaohsDream.GetNewRect(1);
			pAEComp_FSWildSymbolStackAnim.CreateRelativeClipRect(fsClipRect);
			pAEComp_BonusSymbolHitAnim = GetAeComposition("SYM_BG_Pharaoh_Hit_AECompData");
			pAEComp_BonusSymbolHitAnim.SetLoopFlag(true);
			pAEComp_BigWinAnim = GetAeComposition("CEL_XX_BigWin_AECompData");
			pAEComp_FiveOfAKind = GetAeComposition("CEL_XX_5Kind_AECompData");
			pAEComp_PayboxAnim = GetAeComposition("LIN_BG_Over_L4_AECompData");
			pAEComp_FSPayboxAnim = GetAeComposition("LIN_FS_Over_L4_AECompData");
			// Slots follow LAYER_TRANS_GAMESWON_*: 0 and 2 are the L0 and L1 in-animations, 1 and
			// 3 the out-animations, 4 the press-to-spin intro and 5 its loop. The assignment order
			// does not matter, but each index does.
			pAEComps_TransitionIn = new AnimatingAEComposition[6];
			pAEComps_TransitionIn[0] = GetAeComposition("CEL_FS_FreeGames_Won_In_L0_AECompData");
			pAEComps_TransitionIn[2] = GetAeComposition("CEL_FS_FreeGames_Won_In_L1_AECompData");
			pAEComps_TransitionIn[4] = GetAeComposition("BNS_FS_Press2Spin_In_AECompData");
			pAEComps_TransitionIn[5] = GetAeComposition("BNS_FS_Press2Spin_Loop_AECompData");
			pAEComps_TransitionIn[5].SetLoopFlag(true);
			pAEComps_TransitionIn[1] = GetAeComposition("CEL_FS_FreeGames_Won_Out_L0_AECompData");
			pAEComps_TransitionIn[3] = GetAeComposition("CEL_FS_FreeGames_Won_Out_L1_AECompData");
			// Slots follow LAYER_TRANS_TALLY_*: 0 and 2 are the L0 and L1 in-animations, 1 and 3
			// the out-animations, and 4 is the credits-won composition, which is not set to loop
			// here.
			pAEComps_TransitionOut = new AnimatingAEComposition[5];
			pAEComps_TransitionOut[0] = GetAeComposition("CEL_FS_Credits_Win_In_L0_AECompData");
			pAEComps_TransitionOut[2] = GetAeComposition("CEL_FS_Credits_Win_In_L1_AECompData");
			pAEComps_TransitionOut[4] = GetAeComposition("CEL_FS_Credits_Win_AECompData");
			pAEComps_TransitionOut[1] = GetAeComposition("CEL_FS_Credits_Win_Out_L0_AECompData");
			pAEComps_TransitionOut[3] = GetAeComposition("CEL_FS_Credits_Win_Out_L1_AECompData");
		}

		private void InitParticles()
		{
			pParticle_PLTStars = GetNewParticleSystem("PLT_Stars");
			// Index 0 is left null so the indexes match the 1 to 4 suffixes registered in
			// InitAssetConfigs.
			pParticle_FSStackedWildAnti = new NewPhantomParticleSystem[5];
			for (int i = 1; i < 5; i++)
			{
				pParticle_FSStackedWildAnti[i] = GetNewParticleSystem("FRM_FS_Wild_Anti" + i);
			}
		}
	}
}
