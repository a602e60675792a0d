/*
 * Declares the asset map for the AlohaIslandHD slot game: which files to load and which typed
 * fields hold them once they are loaded. InitAssetConfigs registers every file in a single bundle
 * config under a string key. InitializeAssets then fetches each asset by that same key, or by name
 * from the registered JSON files, and stores it in a public field for the rest of the game to use.
 * The two methods must agree on every key, and inside InitializeAssets the coordinate loader is
 * read before any clip rect that depends on it.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.AlohaIslandHD
{
    /// <summary>
    /// Fields start as null or as empty placeholder samples and hold loaded assets only after
    /// InitializeAssets has run; the two arrays that method builds stay null until then.
    /// </summary>
    public class AlohaIslandHDAssetMap : AssetMap
    {

		public PhantomTexture pTexture_ReelPlateDrawable = null;
		/// <summary>
		/// Built in InitializeAssets with three entries: index 0 holds PAY_P1, 1 holds PAY_P2 and 2
		/// holds PAY_P3.
		/// </summary>
		public PhantomTexture[] pTextures_PayCharts;
		public PhantomTileMap pTileMap_Symbols = null;
		public PhantomTileMap pTileMap_Wild = null;
		public PhantomTexture pTexture_ReelHighlight = null;
		public PhantomTexture pTexture_BaseReelFrame = null;
		public PhantomTexture pTexture_CornerFern_01_TL = null;
		public PhantomTexture pTexture_CornerFern_02_TR = null;
		public PhantomTexture pTexture_CornerFern_03_TL = null;
		public PhantomTexture pTexture_CornerFern_04_TR = null;
		public PhantomTexture pTexture_CornerFlower_01_BL = null;
		public PhantomTexture pTexture_CornerFlower_02_BR = null;
		public PhantomTexture pTexture_CornerFlower_03_BL = null;
		public PhantomTexture pTexture_CornerFlower_04_BR = null;

		public PhantomTexture pTexture_FRM_BG_Back_Bottom_L3 = null;
		public PhantomTexture pTexture_FRM_BG_Back_Left_L3 = null;
		public PhantomTexture pTexture_FRM_BG_Back_Right_L3 = null;
		public PhantomTexture pTexture_FRM_BG_Back_Top_L3 = null;

		public PhantomTexture pTexture_PAY_P1_00 = null;
		public PhantomTexture pTexture_PAY_P1_01 = null;
		public PhantomTexture pTexture_PAY_P1_02 = null;
		public PhantomTexture pTexture_PAY_P1_03 = null;

		public PhantomTexture pTexture_PAY_P2_00 = null;
		public PhantomTexture pTexture_PAY_P2_01 = null;
		public PhantomTexture pTexture_PAY_P2_02 = null;
		public PhantomTexture pTexture_PAY_P2_03 = null;

		public PhantomTexture pTexture_PAY_P3_00 = null;
		public PhantomTexture pTexture_PAY_P3_01 = null;
		public PhantomTexture pTexture_PAY_P3_02 = null;
		public PhantomTexture pTexture_PAY_P3_03 = null;

		public PhantomFont pFont_TallyNumberFont = null;
		public PhantomFont pFont_PayNumberFont = null;

		public CoordLoader pCoords = null;

		/// <summary>
		/// Built in InitializeAssets with 12 entries, one per name in the symbol name list, all
		/// drawing from pTileMap_Symbols.
		/// </summary>
		public AnimatingTileMap[] pAnimTilemap_Main;

		public MathLoader pMaths = null;

		public AnimatingAEComposition aeComp_WildReelEverySpin	= null;
		public AnimatingAEComposition aeComp_FlowerPulse		= null;
		public AnimatingAEComposition aeComp_WildSheen			= null;
		public AnimatingAEComposition aeComp_BigWin_Payout_In	= null;
		public AnimatingAEComposition aeComp_BigWin_Payout_Out	= null;

		public NewPhantomParticleSystem pParticle_BigWin_Fireworks	= null;
		public NewPhantomParticleSystem pParticle_SuperSparkles		= null;

		/// <summary>
		/// These placeholder instances are replaced in InitializeAssets by the samples
		/// GetPhantomSample returns.
		/// </summary>
		public PhantomSample pSample_IntroMusic = new PhantomSample();
		public PhantomSample pSample_Paychart	= new PhantomSample();

		/// <summary>
		/// Sized to 13 to match the two loops that register and fetch the spin sounds; changing the
		/// count means changing both loops.
		/// </summary>
		public PhantomSample[] pSamples_ReelsSpin = new PhantomSample[13];

		public PhantomSample pSample_ReelStop_Normal						= new PhantomSample();
		/// <summary>
		/// The five slots are null until InitializeAssets fills them, and all five are fetched with
		/// the same key.
		/// </summary>
		public PhantomSample[] pSample_ReelStop_SingleWild					= new PhantomSample[5];
		public PhantomSample pSample_ReelStop_AllWild 						= new PhantomSample();

		public PhantomSample pSample_Celebration_Small 		= new PhantomSample();
		public PhantomSample pSample_Celebration_Medium 	= new PhantomSample();
		public PhantomSample pSample_Celebration_Large 		= new PhantomSample();
		public PhantomSample pSample_Celebration_Top 		= new PhantomSample();
		public PhantomSample pSample_Celebration_Fireworks 	= new PhantomSample();
		public PhantomSample pSample_Celebration_Trailing 	= new PhantomSample();

		/// <summary>
		/// Hands the atlas to the base class as its ILoader.
		/// </summary>
		public AlohaIslandHDAssetMap(Atlas atlas) : base((ILoader)atlas) {}


        /// <summary>
        /// Every key added here must match the key InitializeAssets asks for, or that lookup has
        /// nothing to return.
        /// </summary>
        protected override void InitAssetConfigs()
        {
			AssetConfig assetConfig = new AssetConfig("AlohaIslandHD.unity3d");
			
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "Alpha", 2);
			AssetMapHelper.AddJsonFilesToAssetConfig(assetConfig, "NonAlpha", 3);
			assetConfig.AddFileToLoad(new JsonAssetData("Font1"));
			assetConfig.AddFileToLoad(new AssetData("SND_INTROMUSIC", "trans_in", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_PAYCHART", "PaysNavigate", AssetType.Audio));

			for (int i = 0; i < 13; i++)
			{
				// The key is zero-based while the file name is one-based: i = 0 registers key
				// SND_REELSSPIN_0 for file rs1, and i = 12 registers SND_REELSSPIN_12 for rs13.
				assetConfig.AddFileToLoad(new AssetData("SND_REELSSPIN_" + i.ToString(), "rs" + (i+1).ToString(), AssetType.Audio));
			}			

			assetConfig.AddFileToLoad(new AssetData("SND_REELSTOP_NORMAL", "rstop2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_REELSTOP_SINGLEWILD", "wild", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_REELSTOP_ALLWILD", "top5", AssetType.Audio));

			assetConfig.AddFileToLoad(new AssetData("SND_CELEBRATION_SMALL", "small_credit_1_sec", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_CELEBRATION_MEDIUM", "medium_credit_2_sec", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_CELEBRATION_LARGE", "large_credit_5_sec", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_CELEBRATION_TOP", "top_credit_10_sec", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_CELEBRATION_FIREWORKS", "wintune_with_fireworks", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_CELEBRATION_TRAILING", "snap", AssetType.Audio));
			
            // Text assets are registered by key alone and are read back in InitializeAssets as the
            // coordinate loader and the math loader.
            assetConfig.AddFileToLoad(new AssetData("AlohaIsland_Coords", AssetType.Text));
			assetConfig.AddFileToLoad(new AssetData("AlohaIsland96", AssetType.Text));

			// The animated compositions get the view width and height, while the particle systems
			// below are registered without a size.
			assetConfig.AddFileToLoad(new WrappedAssetData("INF_XX_WildReel_EverySpin",  typeof(AnimatingAEComposition), viewWidth , viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("LIN_XX_Anim_FlowerPulse",  typeof(AnimatingAEComposition), viewWidth , viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("SYM_XX_WildSheen",  typeof(AnimatingAEComposition), viewWidth , viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CEL_B1_Anim_BigWinPayout_In",  typeof(AnimatingAEComposition), viewWidth , viewHeight));
			assetConfig.AddFileToLoad(new WrappedAssetData("CEL_B1_Anim_BigWinPayout_Out",  typeof(AnimatingAEComposition), viewWidth , viewHeight));
			
			assetConfig.AddFileToLoad(new WrappedAssetData("BigWin_Fireworks", typeof(NewPhantomParticleSystem)));
			assetConfig.AddFileToLoad(new WrappedAssetData("SuperSparkles", typeof(NewPhantomParticleSystem)));
			
			// Everything above goes into this one config, so the whole set is tied to the single
			// bundle named when the config was created.
			assetConfigs.Add(assetConfig);
			
        }


        /// <summary>
        /// Fills every asset field from the loaded data; it reads the keys that InitAssetConfigs
        /// registered.
        /// </summary>
        protected override void InitializeAssets()
        {
			
            // Base initialization runs before any of the lookups below.
            base.InitializeAssets();

			pParticle_BigWin_Fireworks			= GetNewParticleSystem("BigWin_Fireworks");
			pParticle_SuperSparkles				= GetNewParticleSystem("SuperSparkles");

			// Must run before the wild sheen clip rect is set up, because that step reads a rect
			// from pCoords.
			pCoords								= GetCoordLoader("AlohaIsland_Coords");
			pMaths								= GetMathLoader("AlohaIsland96", false, false);

			pTexture_ReelPlateDrawable			= GetPhantomTextureFromJSON("PLT_XX_Back_L0_Background");
			
			// The array is created here rather than at its declaration, so it stays null until
			// this method runs.
			pTextures_PayCharts = new PhantomTexture[3];
			pTextures_PayCharts[0]				= GetPhantomTextureFromJSON("PAY_P1");
			pTextures_PayCharts[1] 				= GetPhantomTextureFromJSON("PAY_P2");
			pTextures_PayCharts[2] 				= GetPhantomTextureFromJSON("PAY_P3");

			// Load the Reel Symbols
			string[] symArray1	= new string[]{"SYM_XX_Wild","SYM_XX_Bird","SYM_XX_Boat","SYM_XX_Fish","SYM_XX_Fish2","SYM_XX_Shell","SYM_XX_Conch","SYM_XX_A","SYM_XX_King","SYM_XX_Queen","SYM_XX_Jack", "SYM_XX_Landscape"};
			// Tile order follows symArray1, so the wild name comes first and the landscape name
			// last.
			pTileMap_Symbols					= GetPhantomTileMap(symArray1);
			// Sized to 12 to match the 12 names in symArray1.
			pAnimTilemap_Main					= new AnimatingTileMap[12];

			AnimatingAEComposition aeComp;
			aeComp_WildSheen		= GetAeComposition("SYM_XX_WildSheen");
			// Depends on pCoords having been loaded above; with the order swapped, pCoords would
			// still be null here.
			aeComp_WildSheen.CreateRelativeClipRect(pCoords.GetRect(42));

			// Each entry shares the same tile map, and its third argument equals its slot index,
			// running from 0 to 11.
			pAnimTilemap_Main[0]	= new AnimatingTileMap(pTileMap_Symbols, null, 0	, 0, 0, 16);
			pAnimTilemap_Main[1]	= new AnimatingTileMap(pTileMap_Symbols, null, 1	, 0, 0, 16);
			pAnimTilemap_Main[2]	= new AnimatingTileMap(pTileMap_Symbols, null, 2	, 0, 0, 16);
			pAnimTilemap_Main[3]	= new AnimatingTileMap(pTileMap_Symbols, null, 3	, 0, 0, 16);
			pAnimTilemap_Main[4]	= new AnimatingTileMap(pTileMap_Symbols, null, 4	, 0, 0, 16);
			pAnimTilemap_Main[5]	= new AnimatingTileMap(pTileMap_Symbols, null, 5	, 0, 0, 16);
			pAnimTilemap_Main[6]	= new AnimatingTileMap(pTileMap_Symbols, null, 6	, 0, 0, 16);
			pAnimTilemap_Main[7]	= new AnimatingTileMap(pTileMap_Symbols, null, 7	, 0, 0, 16);
			pAnimTilemap_Main[8]	= new AnimatingTileMap(pTileMap_Symbols, null, 8	, 0, 0, 16);
			pAnimTilemap_Main[9]	= new AnimatingTileMap(pTileMap_Symbols, null, 9	, 0, 0, 16);
			pAnimTilemap_Main[10]	= new AnimatingTileMap(pTileMap_Symbols, null, 10	, 0, 0, 16);
			pAnimTilemap_Main[11]	= new AnimatingTileMap(pTileMap_Symbols, null, 11	, 0, 0, 16);

			pTexture_ReelHighlight              =	GetPhantomTextureFromJSON("FRM_BG_Brdr_L4_BlueFrame_01");

			pTexture_BaseReelFrame              = GetPhantomTextureFromJSON("PLT_BG_Back_L2");
			
			pTexture_CornerFern_01_TL           = GetPhantomTextureFromJSON("PLT_BG_Back_L1_CornerFern_RP_01_TL_Edge");
			pTexture_CornerFern_02_TR           = GetPhantomTextureFromJSON("PLT_BG_Back_L1_CornerFern_RP_02_FH_TR_Edge");
			pTexture_CornerFern_03_TL           = GetPhantomTextureFromJSON("PLT_BG_Back_L1_CornerFern_RP_03_TL_Edge");
			pTexture_CornerFern_04_TR           = GetPhantomTextureFromJSON("PLT_BG_Back_L1_CornerFern_RP_04_FH_TR_Edge");
			
			pTexture_CornerFlower_01_BL           = GetPhantomTextureFromJSON("PLT_BG_Back_L1_CornerFlower_RP_01_BL_Edge");
			pTexture_CornerFlower_02_BR           = GetPhantomTextureFromJSON("PLT_BG_Back_L1_CornerFlower_RP_02_FH_BR_Edge");
			pTexture_CornerFlower_03_BL           = GetPhantomTextureFromJSON("PLT_BG_Back_L1_CornerFlower_RP_03_BL_Edge");
			pTexture_CornerFlower_04_BR           = GetPhantomTextureFromJSON("PLT_BG_Back_L1_CornerFlower_RP_04_FH_BR_Edge");

			pTexture_FRM_BG_Back_Bottom_L3		= GetPhantomTextureFromJSON("FRM_BG_Back_Bottom_L3");
			pTexture_FRM_BG_Back_Left_L3		= GetPhantomTextureFromJSON("FRM_BG_Back_Left_L3");
			pTexture_FRM_BG_Back_Right_L3		= GetPhantomTextureFromJSON("FRM_BG_Back_Right_L3");
			pTexture_FRM_BG_Back_Top_L3			= GetPhantomTextureFromJSON("FRM_BG_Back_Top_L3");

			pTexture_PAY_P1_00					= GetPhantomTextureFromJSON("PAY_P1_00");
			pTexture_PAY_P1_01					= GetPhantomTextureFromJSON("PAY_P1_01");
			pTexture_PAY_P1_02					= GetPhantomTextureFromJSON("PAY_P1_02");
			pTexture_PAY_P1_03					= GetPhantomTextureFromJSON("PAY_P1_03");

			pTexture_PAY_P2_00					= GetPhantomTextureFromJSON("PAY_P2_00");
			pTexture_PAY_P2_01					= GetPhantomTextureFromJSON("PAY_P2_01");
			pTexture_PAY_P2_02					= GetPhantomTextureFromJSON("PAY_P2_02");
			pTexture_PAY_P2_03					= GetPhantomTextureFromJSON("PAY_P2_03");

			pTexture_PAY_P3_00					= GetPhantomTextureFromJSON("PAY_P3_00");
			pTexture_PAY_P3_01					= GetPhantomTextureFromJSON("PAY_P3_01");
			pTexture_PAY_P3_02					= GetPhantomTextureFromJSON("PAY_P3_02");
			pTexture_PAY_P3_03					= GetPhantomTextureFromJSON("PAY_P3_03");

			// Both fonts come from the same Font1 asset and differ only by the name prefix passed
			// in.
			pFont_TallyNumberFont				= GetPhantomFont("Font1", "TallyFont_");
			pFont_PayNumberFont					= GetPhantomFont("Font1", "PayFont_");			

			// The local aeComp is reused for each composition in turn and copied into its field
			// right after each fetch.
			aeComp	= GetAeComposition("INF_XX_WildReel_EverySpin");
			aeComp_WildReelEverySpin		= aeComp;

			aeComp	= GetAeComposition("LIN_XX_Anim_FlowerPulse");
			aeComp_FlowerPulse				= aeComp;
			// Of the compositions fetched in this method, only the flower pulse is set to loop.
			aeComp.SetLoopFlag(true);

			// BigWin
			aeComp	= GetAeComposition("CEL_B1_Anim_BigWinPayout_In");
			aeComp_BigWin_Payout_In			= aeComp;
			aeComp	= GetAeComposition("CEL_B1_Anim_BigWinPayout_Out");
			aeComp_BigWin_Payout_Out		= aeComp;

			pSample_IntroMusic	= GetPhantomSample("SND_INTROMUSIC", true);
			pSample_Paychart	= GetPhantomSample("SND_PAYCHART", true);

			for (int i = 0; i < 13; i++)
			{
				// Reads back the keys registered in InitAssetConfigs, so index i here pairs with
				// file rs(i+1).
				pSamples_ReelsSpin[i] = GetPhantomSample("SND_REELSSPIN_" + i.ToString(),  true);
			}

			pSample_ReelStop_Normal		= GetPhantomSample("SND_REELSTOP_NORMAL", true);

            for (int i=0; i< 5; i++)
            {
				// All five slots ask for the one SND_REELSTOP_SINGLEWILD key, so each slot gets
				// whatever GetPhantomSample returns for that key.
				pSample_ReelStop_SingleWild[i] = GetPhantomSample("SND_REELSTOP_SINGLEWILD", true);
            }
			// Of the reel stop sounds, only the single wild one is held in an array; the normal
			// and all-wild sounds are single fields.
			pSample_ReelStop_AllWild 	= GetPhantomSample("SND_REELSTOP_ALLWILD", true);

			// The celebration sounds each take their own key registered in InitAssetConfigs, so a
			// key changed there must be changed here as well.
			pSample_Celebration_Small		= GetPhantomSample("SND_CELEBRATION_SMALL", true);
			pSample_Celebration_Medium		= GetPhantomSample("SND_CELEBRATION_MEDIUM", true);
			pSample_Celebration_Large		= GetPhantomSample("SND_CELEBRATION_LARGE", true);
			pSample_Celebration_Top			= GetPhantomSample("SND_CELEBRATION_TOP", true);
			pSample_Celebration_Fireworks	= GetPhantomSample("SND_CELEBRATION_FIREWORKS", true);
			pSample_Celebration_Trailing	= GetPhantomSample("SND_CELEBRATION_TRAILING", true);

        }

    }
}
