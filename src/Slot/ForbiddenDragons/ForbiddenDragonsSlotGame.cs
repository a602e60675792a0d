/*
 * Runs a ten-reel slot game: reels 0-4 form a four-row main set and reels 5-9 a twelve-row
 * colossal set, and each set has base and free-spin symbol variants. Setup happens in stages.
 * Variables come first, then a bundle coroutine loads textures, atlas JSON and sounds, and then
 * textures, tile maps, animating symbols, fonts, sprites, shrinking wilds and the math model are
 * built, each stage reading what earlier stages made. While reels stop, HandleReelLandedEvent
 * counts bonus halves on reels 0, 2, 4, 5, 7 and 9 in m_nBonusTriggerSoundsPlayed, and that count
 * later decides whether free spins start or retrigger and how many spins are awarded. Free spins
 * open through an integer sub-state machine kept in m_eSubGameState and close through a tally
 * bonus followed by a reel-plate cross-fade back to the saved base reels. During free spins,
 * paylines whose index is not a multiple of four pay five times.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.ForbiddenDragons
{
    /// <summary>
    /// Game subclass that supplies the symbol ids, art, pay rules, anticipation, tether effects and
    /// free-spin flow by overriding the colossal-reels base class hooks.
    /// </summary>
    public class ForbiddenDragonsSlotGame : TORVOVANColossalReelsSlotGame
    {
		// Bundle
		protected PhantomAssetBundle bundle;
		/// <summary>
		/// Step of the free-spin intro run by UpdateFreeSpinsTriggeredState. InitFreeSpinsTriggered
		/// sets it to 1, the update method moves it through 4, 5, 6 and 7, and it ends back at 0.
		/// RenderReelPlateLayer also reads it and draws the free-spin plate only once it has
		/// reached 5.
		/// </summary>
		protected int m_eSubGameState;

		/// <summary>
		/// Version passed with the bundle file name to PhantomAssetBundle.Init in InitAssetBundles.
		/// It is static, so every instance loads the bundle with the same value.
		/// </summary>
		protected static int ForbiddenDragonsSlotGameBundleVersion = 1;

		/// <summary>
		/// Atlas lookup built from the ten bundle textures in InitAssetBundles. Every
		/// PhantomTexture and PhantomTileMap constructed later finds its frames by name in it, so
		/// those constructors depend on the coroutine having filled it.
		/// </summary>
		private PhantomJSONData jsonData;

		/// <summary>
		/// Base-game main-reel symbol ids. Each id is also the index into animatingSymbols,
		/// bSymbolIsOversized, idxTileOversizedSymbols and iSymbolRank, so ids must stay below
		/// FD_SYMBOL_COUNT. Ids 4-7 and 12-15 have no constant here but still get placeholder
		/// entries in InitAnimatingTileMaps.
		/// </summary>
		protected const int FD_SYMBOL_GOLD_DRAGON_A = 0;
		protected const int FD_SYMBOL_GOLD_DRAGON_B = 1;
		protected const int FD_SYMBOL_GOLD_DRAGON_C = 2;
		protected const int FD_SYMBOL_GOLD_DRAGON_D = 3;
		protected const int FD_SYMBOL_GREEN_DRAGON_A = 8;
		protected const int FD_SYMBOL_GREEN_DRAGON_B = 9;
		protected const int FD_SYMBOL_GREEN_DRAGON_C = 10;
		protected const int FD_SYMBOL_GREEN_DRAGON_D = 11;
		protected const int FD_SYMBOL_MAN = 16;
		protected const int FD_SYMBOL_WOMAN = 17;
		protected const int FD_SYMBOL_COSTUME = 18;
		protected const int FD_SYMBOL_STATUE = 19;
		protected const int FD_SYMBOL_SPADE = 20;
		protected const int FD_SYMBOL_HEART = 21;
		protected const int FD_SYMBOL_CLUB = 22;
		protected const int FD_SYMBOL_DIAMOND = 23;
		protected const int FD_SYMBOL_WILD = 24;
		protected const int FD_SYMBOL_BONUS_TOP = 25;
		protected const int FD_SYMBOL_BONUS_BOT = 26;

		/// <summary>
		/// Colossal-reel ids sit 35 above their main-reel counterparts, for example gold dragon A
		/// is 0 and 35 and the wild is 24 and 59. Colossal dragons run from piece A to piece H
		/// instead of A to D.
		/// </summary>
		protected const int FD_SYMBOL_COL_GOLD_DRAGON_A = 35;
		protected const int FD_SYMBOL_COL_GOLD_DRAGON_B = 36;
		protected const int FD_SYMBOL_COL_GOLD_DRAGON_C = 37;
		protected const int FD_SYMBOL_COL_GOLD_DRAGON_D = 38;
		protected const int FD_SYMBOL_COL_GOLD_DRAGON_E = 39;
		protected const int FD_SYMBOL_COL_GOLD_DRAGON_F = 40;
		protected const int FD_SYMBOL_COL_GOLD_DRAGON_G = 41;
		protected const int FD_SYMBOL_COL_GOLD_DRAGON_H = 42;
		protected const int FD_SYMBOL_COL_GREEN_DRAGON_A = 43;
		protected const int FD_SYMBOL_COL_GREEN_DRAGON_B = 44;
		protected const int FD_SYMBOL_COL_GREEN_DRAGON_C = 45;
		protected const int FD_SYMBOL_COL_GREEN_DRAGON_D = 46;
		protected const int FD_SYMBOL_COL_GREEN_DRAGON_E = 47;
		protected const int FD_SYMBOL_COL_GREEN_DRAGON_F = 48;
		protected const int FD_SYMBOL_COL_GREEN_DRAGON_G = 49;
		protected const int FD_SYMBOL_COL_GREEN_DRAGON_H = 50;
		protected const int FD_SYMBOL_COL_MAN = 51;
		protected const int FD_SYMBOL_COL_WOMAN = 52;
		protected const int FD_SYMBOL_COL_COSTUME = 53;
		protected const int FD_SYMBOL_COL_STATUE = 54;
		protected const int FD_SYMBOL_COL_SPADE = 55;
		protected const int FD_SYMBOL_COL_HEART = 56;
		protected const int FD_SYMBOL_COL_CLUB = 57;
		protected const int FD_SYMBOL_COL_DIAMOND = 58;
		protected const int FD_SYMBOL_COL_WILD = 59;
		protected const int FD_SYMBOL_COL_BONUS_TOP = 60;
		protected const int FD_SYMBOL_COL_BONUS_BOT = 61;

		/// <summary>
		/// Free-spin main-reel ids, another 35 higher than the colossal block (wild 24 becomes 94).
		/// They select the free-spin artwork in tileMapFSSymbols.
		/// </summary>
		protected const int FD_SYMBOL_FS_GOLD_DRAGON_A = 70;
		protected const int FD_SYMBOL_FS_GOLD_DRAGON_B = 71;
		protected const int FD_SYMBOL_FS_GOLD_DRAGON_C = 72;
		protected const int FD_SYMBOL_FS_GOLD_DRAGON_D = 73;
		protected const int FD_SYMBOL_FS_GREEN_DRAGON_A = 78;
		protected const int FD_SYMBOL_FS_GREEN_DRAGON_B = 79;
		protected const int FD_SYMBOL_FS_GREEN_DRAGON_C = 80;
		protected const int FD_SYMBOL_FS_GREEN_DRAGON_D = 81;
		protected const int FD_SYMBOL_FS_MAN = 86;
		protected const int FD_SYMBOL_FS_WOMAN = 87;
		protected const int FD_SYMBOL_FS_COSTUME = 88;
		protected const int FD_SYMBOL_FS_STATUE = 89;
		protected const int FD_SYMBOL_FS_SPADE = 90;
		protected const int FD_SYMBOL_FS_HEART = 91;
		protected const int FD_SYMBOL_FS_CLUB = 92;
		protected const int FD_SYMBOL_FS_DIAMOND = 93;
		protected const int FD_SYMBOL_FS_WILD = 94;
		protected const int FD_SYMBOL_FS_BONUS_TOP = 95;
		protected const int FD_SYMBOL_FS_BONUS_BOT = 96;

		/// <summary>
		/// Colossal free-spin ids, 35 above the free-spin main ids (wild 94 becomes 129). This
		/// completes four blocks that start at 0, 35, 70 and 105.
		/// </summary>
		protected const int FD_SYMBOL_COL_FS_GOLD_DRAGON_A = 105;
		protected const int FD_SYMBOL_COL_FS_GOLD_DRAGON_B = 106;
		protected const int FD_SYMBOL_COL_FS_GOLD_DRAGON_C = 107;
		protected const int FD_SYMBOL_COL_FS_GOLD_DRAGON_D = 108;
		protected const int FD_SYMBOL_COL_FS_GOLD_DRAGON_E = 109;
		protected const int FD_SYMBOL_COL_FS_GOLD_DRAGON_F = 110;
		protected const int FD_SYMBOL_COL_FS_GOLD_DRAGON_G = 111;
		protected const int FD_SYMBOL_COL_FS_GOLD_DRAGON_H = 112;
		protected const int FD_SYMBOL_COL_FS_GREEN_DRAGON_A = 113;
		protected const int FD_SYMBOL_COL_FS_GREEN_DRAGON_B = 114;
		protected const int FD_SYMBOL_COL_FS_GREEN_DRAGON_C = 115;
		protected const int FD_SYMBOL_COL_FS_GREEN_DRAGON_D = 116;
		protected const int FD_SYMBOL_COL_FS_GREEN_DRAGON_E = 117;
		protected const int FD_SYMBOL_COL_FS_GREEN_DRAGON_F = 118;
		protected const int FD_SYMBOL_COL_FS_GREEN_DRAGON_G = 119;
		protected const int FD_SYMBOL_COL_FS_GREEN_DRAGON_H = 120;
		protected const int FD_SYMBOL_COL_FS_MAN = 121;
		protected const int FD_SYMBOL_COL_FS_WOMAN = 122;
		protected const int FD_SYMBOL_COL_FS_COSTUME = 123;
		protected const int FD_SYMBOL_COL_FS_STATUE = 124;
		protected const int FD_SYMBOL_COL_FS_SPADE = 125;
		protected const int FD_SYMBOL_COL_FS_HEART = 126;
		protected const int FD_SYMBOL_COL_FS_CLUB = 127;
		protected const int FD_SYMBOL_COL_FS_DIAMOND = 128;
		protected const int FD_SYMBOL_COL_FS_WILD = 129;
		protected const int FD_SYMBOL_COL_FS_BONUS_TOP = 130;
		protected const int FD_SYMBOL_COL_FS_BONUS_BOT = 131;

		/// <summary>
		/// Length of every per-symbol array here: four blocks of 35 ids give 140, so the highest
		/// valid id is 139.
		/// </summary>
		protected const int FD_SYMBOL_COUNT = 140;

		/// <summary>
		/// Values stored in BonusInformation.iUniqueID and compared with GetCurrentBonusID. 0 marks
		/// the initial free-spin award, 3 the end-of-free-spins tally, and 4 a retrigger during
		/// free spins.
		/// </summary>
		public const int FD_MY_BONUS_FS		= 0;
		public const int FD_MY_ON_REELS		= 1;
		public const int FD_MY_TRANS_IN		= 2;
		public const int FD_MY_TRANS_OUT	= 3;
		public const int FD_MY_RETRIG		= 4;


		protected Texture2D texture2DSymbols;
		protected Texture2D t2d_Symbols_Oversized;
		protected Texture2D t2d_Symbols_FS;
		protected Texture2D t2d_Symbols_FS_Oversized;
		protected Texture2D t2d_SymbolAnims;
		protected Texture2D t2d_WildTransfer;

		protected Texture2D t2d_SmallSymbols;
		protected Texture2D t2d_SmallSymbols_Oversized;
		protected Texture2D t2d_SmallSymbols_FS;
		protected Texture2D t2d_SmallSymbols_FS_Oversized;
		protected Texture2D t2d_SymbolAnims_Small;
		protected Texture2D t2d_TallyAndBonus;
		protected Texture2D t2d_InfoTextsOverlays;
		protected Texture2D t2d_TallyFont;
		/// <summary>
		/// Holds the three flame transition sheets loaded in InitAssetBundles. InitPhantomTileMaps
		/// joins them into tileMap_FlameTransition, so they must be loaded before that method runs.
		/// </summary>
		protected Texture2D[] texture2DTransitionAnimation;
		protected Texture2D[] texture2DInfoTexts;

		// Textures
		protected PhantomTexture pTexture_Infotext_01;
		protected PhantomTexture pTexture_Infotext_02;
		protected PhantomTexture pTexture_Logo;
		protected PhantomTexture pTexture_5X;
		protected PhantomTexture pTexture_BonusIntro;
		protected PhantomTexture pTexture_TallyBox;
		protected PhantomTexture pTexture_TransitionText;

		// Tilemaps
		protected PhantomTileMap tileMap_WildAnimation;
		protected PhantomTileMap tileMap_MainBonusAnimation;
		protected PhantomTileMap tileMap_ColBonusAnimation;
		protected PhantomTileMap tileMapColossalWildAnimation;
		protected PhantomTileMap tileMapFSSymbols;
		protected PhantomTileMap tileMapFSColossalSymbols;
		protected PhantomTileMap tileMap_Main_Bonus;
		protected PhantomTileMap tileMap_Col_Bonus;
		protected PhantomTileMap tileMap_FlameTransition;

		/// <summary>
		/// Bonus landing animation sprites, indexed by reel (0-9) and row. Colossal reels use
		/// 1-based rows 1-12, hence 13 slots; row 0 exists and is updated but is never drawn.
		/// </summary>
		protected PhantomSprite [,] pSprite_Main_BonusLandingAnim = new PhantomSprite[10, 13];
		protected PhantomSprite [,] pSprite_Col_BonusLandingAnim = new PhantomSprite[10, 13];

		// Fonts
		protected PhantomFont pFont_TallyFont;

		// Sprites
		protected PhantomSprite pSprite_5X;
		protected PhantomSprite pSprite_BonusIntro;
		protected PhantomSprite pSprite_TallyBox;
		protected PhantomSprite pSprite_FSInfoText;
		protected PhantomSprite pSprite_TextBonusIntro_FS;
		protected PhantomSprite pSprite_TextTally;
		protected PhantomSprite pSprite_ForDragDummySprite;
		protected PhantomSprite pSprite_FreeSpinsAwarded;
		protected PhantomSprite pSprite_TextFSAwarded;
		protected PhantomSprite pSprite_MoreFreeSpins;
		protected PhantomSprite pSprite_TransitionFlames;
		protected PhantomSprite pSprite_TransitionText;

		// Sounds
		protected PhantomSample pSample_BONUS_END_TRANSITION;
		protected PhantomSample pSample_BONUS_OPEN_TRANSITION;
		protected PhantomSample pSample_BONUS_TRIG_FSPIN_PLACARD;
		protected PhantomSample pSample_BONUS_TRIG1;
		protected PhantomSample pSample_BONUS_TRIG2;
		protected PhantomSample pSample_Forbidden_Dragons_Bangup_End;
		protected PhantomSample pSample_Forbidden_Dragons_Bangup_Loop;
		protected PhantomSample pSample_Forbidden_Dragons_Bonus_Tally;
		protected PhantomSample pSample_Forbidden_Dragons_Intro;
		protected PhantomSample pSample_Forbidden_Dragons_Loop;
		protected PhantomSample pSample_FS_BONUS_TRIG;
		protected PhantomSample pSample_VanHelsing_BonusOpen;
		protected PhantomSample pSample_WILD;

		/// <summary>
		/// Guards the once-per-spin wild setup in SetAllWinningSymbolsToAnimate.
		/// ResetSpinBasedVariables sets it back to true at the start of every spin.
		/// </summary>
		protected bool bAnimateSymbolsOncePerSpin = true;

		// Shrinking Wilds
		protected PhantomTileMap pShrinkingWildTileMap;
		protected PhantomTileMap tileMapWildTransfer;
		/// <summary>
		/// Shrinking-wild animation maps indexed by colossal reel offset (0-4, meaning reels 5-9)
		/// and zero-based colossal row (0-11). Each ShrinkingWild built in InitPostAssetVariables
		/// gets one from each array.
		/// </summary>
		protected PhantomTileMap [,] pShrinkingWildAnimTileMaps = new PhantomTileMap[5,12];
		protected AnimatingTileMap [,] pShrinkingWildTransferAnimTileMaps = new AnimatingTileMap[5,12];

		// Bonus Stuff
		protected PhantomPoint [] pPoint_Main_BonusLandingPositions = new PhantomPoint[10];
		protected PhantomPoint [] pPoint_Col_BonusLandingPositions = new PhantomPoint[10];

		/// <summary>
		/// Trigger sound for each landed-bonus count. It is indexed with
		/// m_nBonusTriggerSoundsPlayed after the increment, so count 1 plays BONUS_TRIG1 and counts
		/// 2 and up play BONUS_TRIG2. Ten slots cover the six eligible reels.
		/// </summary>
		protected PhantomSample[] pSample_BonusTrigArray = new PhantomSample[10];
		/// <summary>
		/// Number of reels whose landing showed bonus tethers this spin. HandleReelLandedEvent uses
		/// it to hold back reels 7 and 9 and to decide on extra anticipation.
		/// </summary>
		protected int bonusSymbolsLanded = 0;

		protected bool bReelPlateSwitch = false;

		// Graceful reel stop
		protected PhantomRect pRect_MainReels;
		protected PhantomRect pRect_ColReels;

		// Wild Reel animation
		protected const int animatedSymbolTilemapCount = 1;
		/// <summary>
		/// One flag per main reel (0-4), set when all four rows of that reel landed as wilds this
		/// spin. ResetSpinBasedVariables clears the flags and HandleReelLandedEvent counts them for
		/// anticipation.
		/// </summary>
		protected bool[] bFullReelWild;

        public ForbiddenDragonsSlotGame()
            : base()
        {

        }

		public override string GetSlotName()
		{
			return "Forbidden Dragons";
		}

		/// <summary>
		/// Maps a bonus id to its stats label. Only id 0, the free-spin award FD_MY_BONUS_FS, has a
		/// label; every other id gives an empty string.
		/// </summary>
		public static string GetBonusStatsName(int iUniqueID)
		{
			if (iUniqueID == 0)
			{
				return "Free Spins";
			}
			else
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Sets the slot type before base.Awake runs, so any base setup that reads m_eSlotType
		/// already sees the colossal-reels layout.
		/// </summary>
		public override void Awake()
		{
			m_eSlotType = SlotTypes.TORVOVAN_COLOSSAL_REELS;
			base.Awake();
		}

		public override void Start()
		{
			base.Start();
		}


		public override void OnDestroy()
		{
			base.OnDestroy();
		}

		/// <summary>
		/// Fills per-game counts and layout before any asset exists: 6 paycharts, 100 paylines, 5
		/// reels per set, clip rects and the oversized-symbol tables. The base call comes first, so
		/// these assignments replace anything it set.
		/// </summary>
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			// Sizes the base animating-symbol pool to all 140 ids.
			animatingSymbolCount = FD_SYMBOL_COUNT;

			m_iNumberOfPaycharts = 6;
			m_iPaylinesBetCount = 100;
			m_iNumberOfPaylines = 100;
			m_iNumberOfReels = 5;
			m_iNumOfInfoImages = 2;

			// Five flags, one per main reel. HandleReelLandedEvent only indexes it with reels 0-4.
			bFullReelWild = new bool[5];

			// Adds one info-banner position per info image. With two images, the same point is
			// added twice.
			for (int scanReel = 0; scanReel < m_iNumOfInfoImages; ++scanReel)
			{
				m_pInfoPoints.Add(new PhantomPoint(0.34882814f, 0.11597222f));
			}

			// Chooses the math model's reveal symbol for the current mode. ResetSpinBasedVariables
			// repeats this call every spin, so it follows entry to and exit from free spins.
			mathModel.SetRevealSymbol(m_bDoingFreeSpins);

			// Main reel window. On a 1280 by 720 buffer the four values equal exactly 170, 172,
			// 545 and 283 pixels.
			pRect_MainReels = new PhantomRect(0.1328125f,
											  0.23888889f,
											  0.42578125f,
											  0.39305556f);

			// Colossal reel window, equal to 738, 31, 370 and 563 pixels on the same 1280 by 720
			// buffer.
			pRect_ColReels = new PhantomRect(0.5765625f,
											 0.043055557f,
											 0.28906250f,
											 0.78194445f);

			// Oversized symbols are drawn from the oversized tile maps instead of the normal
			// sheet, and the index picks the frame there. 0 is H1_A, 1 is H1_D on main reels or
			// H1_H on colossal reels, and 2 is Bonus_B, matching the name order in
			// InitPhantomTileMaps. The offset 0.0013888889 is 1/720, one pixel on a 720-high
			// buffer; A pieces move by +1/720 and D or H pieces by -1/720.
			bSymbolIsOversized[FD_SYMBOL_GOLD_DRAGON_A] = true;
			idxTileOversizedSymbols[FD_SYMBOL_GOLD_DRAGON_A] = 0;
			fOversizedSymbolYOffsets[FD_SYMBOL_GOLD_DRAGON_A] = 0.0013888889f;

			bSymbolIsOversized[FD_SYMBOL_GOLD_DRAGON_D] = true;
			idxTileOversizedSymbols[FD_SYMBOL_GOLD_DRAGON_D] = 1;
			fOversizedSymbolYOffsets[FD_SYMBOL_GOLD_DRAGON_D] = -0.0013888889f;

			bSymbolIsOversized[FD_SYMBOL_FS_GOLD_DRAGON_A] = true;
			idxTileOversizedSymbols[FD_SYMBOL_FS_GOLD_DRAGON_A] = 0;
			fOversizedSymbolYOffsets[FD_SYMBOL_FS_GOLD_DRAGON_A] = 0.0013888889f;

			bSymbolIsOversized[FD_SYMBOL_FS_GOLD_DRAGON_D] = true;
			idxTileOversizedSymbols[FD_SYMBOL_FS_GOLD_DRAGON_D] = 1;
			fOversizedSymbolYOffsets[FD_SYMBOL_FS_GOLD_DRAGON_D] = -0.0013888889f;

			bSymbolIsOversized[FD_SYMBOL_COL_GOLD_DRAGON_A] = true;
			idxTileOversizedSymbols[FD_SYMBOL_COL_GOLD_DRAGON_A] = 0;
			fOversizedSymbolYOffsets[FD_SYMBOL_COL_GOLD_DRAGON_A] = 0.0013888889f;

			bSymbolIsOversized[FD_SYMBOL_COL_GOLD_DRAGON_H] = true;
			idxTileOversizedSymbols[FD_SYMBOL_COL_GOLD_DRAGON_H] = 1;
			fOversizedSymbolYOffsets[FD_SYMBOL_COL_GOLD_DRAGON_H] = -0.0013888889f;

			bSymbolIsOversized[FD_SYMBOL_COL_FS_GOLD_DRAGON_A] = true;
			idxTileOversizedSymbols[FD_SYMBOL_COL_FS_GOLD_DRAGON_A] = 0;
			fOversizedSymbolYOffsets[FD_SYMBOL_COL_FS_GOLD_DRAGON_A] = 0.0013888889f;

			bSymbolIsOversized[FD_SYMBOL_COL_FS_GOLD_DRAGON_H] = true;
			idxTileOversizedSymbols[FD_SYMBOL_COL_FS_GOLD_DRAGON_H] = 1;
			fOversizedSymbolYOffsets[FD_SYMBOL_COL_FS_GOLD_DRAGON_H] = -0.0013888889f;

			// Bonus bottom halves use oversized frame 2 with no vertical shift, in all four symbol
			// blocks.
			bSymbolIsOversized[FD_SYMBOL_BONUS_BOT] = true;
			idxTileOversizedSymbols[FD_SYMBOL_BONUS_BOT] = 2;
			fOversizedSymbolYOffsets[FD_SYMBOL_BONUS_BOT] = 0.0f;

			bSymbolIsOversized[FD_SYMBOL_FS_BONUS_BOT] = true;
			idxTileOversizedSymbols[FD_SYMBOL_FS_BONUS_BOT] = 2;
			fOversizedSymbolYOffsets[FD_SYMBOL_FS_BONUS_BOT] = 0.0f;

			bSymbolIsOversized[FD_SYMBOL_COL_BONUS_BOT] = true;
			idxTileOversizedSymbols[FD_SYMBOL_COL_BONUS_BOT] = 2;
			fOversizedSymbolYOffsets[FD_SYMBOL_COL_BONUS_BOT] = 0.0f;

			bSymbolIsOversized[FD_SYMBOL_COL_FS_BONUS_BOT] = true;
			idxTileOversizedSymbols[FD_SYMBOL_COL_FS_BONUS_BOT] = 2;
			fOversizedSymbolYOffsets[FD_SYMBOL_COL_FS_BONUS_BOT] = 0.0f;

			// Leaves the free-spin intro state machine idle until InitFreeSpinsTriggered starts
			// it.
			m_eSubGameState = 0;
		}

		/// <summary>
		/// Queues this game's bundle loader with the base loaders. The weight 29 equals the number
		/// of InitCoroutineQueue.Increment calls the coroutine makes: 10 textures, 1 JSON build, 3
		/// transition sheets, 1 font sheet and 14 sound loads. Keep the two numbers equal when
		/// adding or removing loads.
		/// </summary>
		public override void AddInitAssetBundlesMethods()
		{
			base.AddInitAssetBundlesMethods();
			InitCoroutineQueue.Add(InitAssetBundles(), 29);
		}



		/// <summary>
		/// Coroutine that pulls every bundle asset, one per frame, yielding after each load so
		/// loading spreads across frames, and reports progress through InitCoroutineQueue. It ends
		/// by unloading the bundle and calling EndInitCoroutine. Any asset a later init stage needs
		/// has to be loaded before that point.
		/// </summary>
		IEnumerator InitAssetBundles()
		{
			bundle = new PhantomAssetBundle();
			bundle.Init("ForbiddenDragons.unity3d", ForbiddenDragonsSlotGameBundleVersion);
			// Polls once per frame until the bundle can be read; the loop has no timeout.
			while( !bundle.ReadyForLoad() ) {
				yield return null;
			}
			
			// Names of the atlas textures. The same array goes to PhantomJSONData.Load together
			// with textureArray, so the two stay index-aligned: texture i was loaded under name i.
			string[] jsonFilenameArray = { "NonAlpha1", 
										   "NonAlpha2", 
										   "Alpha1", 
										   "Alpha2", 
										   "HelpScreens1", 
										   "HelpScreens2", 
										   "HelpScreens3", 
										   "HelpScreens4", 
										   "HelpScreens5", 
										   "HelpScreens6" };
			
			Texture2D[] textureArray = new Texture2D[jsonFilenameArray.Length];
			
			for (int looper = 0; looper < jsonFilenameArray.Length; looper++) 
			{
				textureArray[looper] = bundle.Load<Texture2D>(jsonFilenameArray[looper]);
				InitCoroutineQueue.Increment();
				yield return null; 
			}
			
			jsonData = new PhantomJSONData();
			// Builds the named-frame lookup used by every texture and tile map constructor in the
			// later init stages.
			jsonData.Load(bundle, jsonFilenameArray, string.Empty, textureArray);
			InitCoroutineQueue.Increment();
			yield return null;
			
			texture2DTransitionAnimation = new Texture2D[3];
			for (int i = 0; i < 3; i++)
			{
				// Loads the sheets named Transition.000, Transition.001 and Transition.002 into
				// slots 0-2.
				texture2DTransitionAnimation[i] = bundle.Load<Texture2D>("Transition.00" + i);
				InitCoroutineQueue.Increment();
				yield return null;
			}
			
			// Glyph sheet for pFont_TallyFont; InitPhantomFonts cuts it into characters.
			t2d_TallyFont = bundle.Load<Texture2D>("CreditsWonFont_Unity");
			InitCoroutineQueue.Increment();
			yield return null;

			pSample_BONUS_END_TRANSITION = new PhantomSample();
			pSample_BONUS_END_TRANSITION.LoadSound(bundle, "BONUS_END_TRANSITION");
			InitCoroutineQueue.Increment();
			yield return null;
			
			pSample_BONUS_OPEN_TRANSITION = new PhantomSample();
			pSample_BONUS_OPEN_TRANSITION.LoadSound(bundle, "BONUS_OPEN_TRANSITION");
			InitCoroutineQueue.Increment();
			yield return null;
			
			pSample_BONUS_TRIG_FSPIN_PLACARD = new PhantomSample();
			pSample_BONUS_TRIG_FSPIN_PLACARD.LoadSound(bundle, "BONUS_TRIG_FSPIN_PLACARD");
			InitCoroutineQueue.Increment();
			yield return null;
			
			pSample_BONUS_TRIG1 = new PhantomSample();
			pSample_BONUS_TRIG1.LoadSound(bundle, "BONUS_TRIG1");
			InitCoroutineQueue.Increment();
			yield return null;
			
			pSample_BONUS_TRIG2 = new PhantomSample();
			pSample_BONUS_TRIG2.LoadSound(bundle, "BONUS_TRIG2");
			InitCoroutineQueue.Increment();
			yield return null;
			
			pSample_Forbidden_Dragons_Loop = new PhantomSample();
			pSample_Forbidden_Dragons_Loop.LoadSound(bundle, "Forbidden_Dragons_Loop");
			InitCoroutineQueue.Increment();
			yield return null;
			
			pSample_Forbidden_Dragons_Bangup_End = new PhantomSample();
			pSample_Forbidden_Dragons_Bangup_End.LoadSound(bundle, "Forbidden_Dragons_Bangup_End");
			InitCoroutineQueue.Increment();
			yield return null;
			
			pSample_Forbidden_Dragons_Bangup_Loop = new PhantomSample();
			pSample_Forbidden_Dragons_Bangup_Loop.LoadSound(bundle, "Forbidden_Dragons_Bangup_Loop");
			InitCoroutineQueue.Increment();
			yield return null;
			
			pSample_Forbidden_Dragons_Bonus_Tally = new PhantomSample();
			pSample_Forbidden_Dragons_Bonus_Tally.LoadSound(bundle, "Forbidden_Dragons_Bonus_Tally");
			InitCoroutineQueue.Increment();
			yield return null;
			
			pSample_Forbidden_Dragons_Intro = new PhantomSample();
			pSample_Forbidden_Dragons_Intro.LoadSound(bundle, "Forbidden_Dragons_Intro");
			InitCoroutineQueue.Increment();
			yield return null;
			
			pSample_Forbidden_Dragons_Bangup_Loop = new PhantomSample();
			pSample_Forbidden_Dragons_Bangup_Loop.LoadSound(bundle, "Forbidden_Dragons_Bangup_Loop");
			InitCoroutineQueue.Increment();
			yield return null;
			
			pSample_FS_BONUS_TRIG = new PhantomSample();
			pSample_FS_BONUS_TRIG.LoadSound(bundle, "FS_BONUS_TRIG");
			InitCoroutineQueue.Increment();
			yield return null;
			
			pSample_VanHelsing_BonusOpen = new PhantomSample();
			pSample_VanHelsing_BonusOpen.LoadSound(bundle, "VanHelsing_BonusOpen");
			InitCoroutineQueue.Increment();
			yield return null;
			
			pSample_WILD = new PhantomSample();
			pSample_WILD.LoadSound(bundle, "WILD");
			InitCoroutineQueue.Increment();
			yield return null;
			
			// Fills the trigger sound table. Indices 0 and 1 get BONUS_TRIG1 and 2 to 9 get
			// BONUS_TRIG2, so the first counted bonus reel plays TRIG1 and every later one plays
			// TRIG2.
			for (int looper = 0; looper < 10; looper++)
			{
				pSample_BonusTrigArray[looper] = pSample_BONUS_TRIG1;
				
				if (looper >= 2)
				{
					pSample_BonusTrigArray[looper] = pSample_BONUS_TRIG2;
				}
			}
			
			// Releases the bundle once everything has been pulled out; FlushAllTextures still
			// calls bundle.Flush later.
			bundle.Unload();
			InitCoroutineQueue.EndInitCoroutine();
		}


		/// <summary>
		/// Creates drawables from named atlas frames at a 1280 by 720 reference size: the two reel
		/// plates, six help pages and the textures behind the overlay sprites.
		/// </summary>
		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();

			// Help-page area: 160, 45, 960 and 600 pixels on a 1280 by 720 buffer, leaving a
			// 75-pixel strip below it.
			paychartDrawRect = new PhantomRect(0.125f, 0.0625f, 0.75f, 0.8333333f);

			const int bufferW = 1280;
			const int bufferH = 720;
			PhantomPoint realCreditsStringDrawSize = new PhantomPoint();
			realCreditsStringDrawSize.x = SlotUtilityFunctions.GetReelPlateDrawWidth(m_eSlotType);
			realCreditsStringDrawSize.y = SlotUtilityFunctions.GetReelPlateDrawHeight(m_eSlotType);

			// Base and free-spin reel plates. RenderReelPlateLayer chooses between them, or layers
			// them, by game state.
			reelPlateDrawable = new PhantomTexture(jsonData, "Reelplate", bufferW, bufferH);
			freeSpinReelPlateDrawable = new PhantomTexture(jsonData, "ReelplateFS", bufferW, bufferH);
			payglass1Drawable = new PhantomTexture(jsonData, "HelpPage1", bufferW, bufferH);
			payglass2Drawable = new PhantomTexture(jsonData, "HelpPage2", bufferW, bufferH);
			payglass3Drawable = new PhantomTexture(jsonData, "HelpPage3", bufferW, bufferH);
			payglass4Drawable = new PhantomTexture(jsonData, "HelpPage4", bufferW, bufferH);
			payglass5Drawable = new PhantomTexture(jsonData, "HelpPage5", bufferW, bufferH);
			payglass6Drawable = new PhantomTexture(jsonData, "HelpPage6", bufferW, bufferH);
			
			// pTexture_BonusIntro and pTexture_Logo are built from the same Info_Logo frame.
			pTexture_5X						= new PhantomTexture(jsonData, "5x", bufferW, bufferH);
			pTexture_BonusIntro				= new PhantomTexture(jsonData, "Info_Logo", bufferW, bufferH);
			pTexture_TallyBox				= new PhantomTexture(jsonData, "Tally", bufferW, bufferH);
			pTexture_TransitionText			= new PhantomTexture(jsonData, "TransitionText", bufferW, bufferH);
			pTexture_Logo					= new PhantomTexture(jsonData, "Info_Logo", bufferW, bufferH);
			pTexture_Infotext_01			= new PhantomTexture(jsonData, "Info_Base", bufferW, bufferH);
			pTexture_Infotext_02			= new PhantomTexture(jsonData, "Info_FS", bufferW, bufferH);
			
			// Banner rotation list with four entries: logo, base info, logo, base info. The
			// free-spin info text is not in it; RenderGameLogoAndInfoBanners draws that text on
			// its own in free spins.
			m_pInfoTextures.Add(pTexture_Logo);
			m_pInfoTextures.Add(pTexture_Infotext_01);
			m_pInfoTextures.Add(pTexture_Logo);
			m_pInfoTextures.Add(pTexture_Infotext_01);
		}
		
		/// <summary>
		/// Builds every tile map from atlas frame names. The position of a name in each array is
		/// the tile index that InitAnimatingTileMaps passes for that symbol, so reordering a list
		/// means renumbering there too.
		/// </summary>
		public override void InitPhantomTileMaps()
		{
			base.InitPhantomTileMaps();

			const int bufferW = 1280;
			const int bufferH = 720;
			
			// Main-reel base sheet, tile 0 H1_B through tile 14 WILD. The oversized dragon pieces
			// and both bonus halves live in separate maps.
			string[] symbolTileMapNames = { 
											"H1_B_Base_Main",
											"H1_C_Base_Main",
											"H2_A_Base_Main",
											"H2_B_Base_Main",
											"H2_C_Base_Main",
											"H2_D_Base_Main",
											"H3_Base_Main",
											"M1_Base_Main",
											"M2_Base_Main",
											"M3_Base_Main",
											"Spade_Base_Main",
											"Heart_Base_Main",
											"Club_Base_Main",
											"Diamond_Base_Main",
											"WILD_Base_Main"
										  };
			
			tileMapSymbols = new PhantomTileMap(jsonData, symbolTileMapNames,
												bufferW, bufferH, 1f, 1f);
			
			
			// Oversized frames 0, 1 and 2, selected through idxTileOversizedSymbols.
			string[] symbolTileMapOversizeNames = {
													"H1_A_Base_Main",
													"H1_D_Base_Main",
													"Bonus_B_Base_Main"
												   };
			
			tileMapOversizedSymbols = new PhantomTileMap(jsonData, symbolTileMapOversizeNames,
														 bufferW, bufferH, 1f, 1f);
			
			// Colossal base sheet, tile 0 H1_B to tile 22 WILD. H1_A and H1_H go to the oversized
			// map instead.
			string[] symbolColossalTileMapNames = { 
													"H1_B_Base_Colossal",
													"H1_C_Base_Colossal",
													"H1_D_Base_Colossal",
													"H1_E_Base_Colossal",
													"H1_F_Base_Colossal",
													"H1_G_Base_Colossal",
													"H2_A_Base_Colossal",
													"H2_B_Base_Colossal",
													"H2_C_Base_Colossal",
													"H2_D_Base_Colossal",
													"H2_E_Base_Colossal",
													"H2_F_Base_Colossal",
													"H2_G_Base_Colossal",
													"H2_H_Base_Colossal",
													"H3_Base_Colossal",
													"M1_Base_Colossal",
													"M2_Base_Colossal",
													"M3_Base_Colossal",
													"Spade_Base_Colossal",
													"Heart_Base_Colossal",
													"Club_Base_Colossal",
													"Diamond_Base_Colossal",
													"WILD_Base_Colossal"
												  };
			
			// Lookup for colossal symbols; tiles 0-5 are gold B-G, 6-13 green A-H, 14-21 the
			// remaining pays and 22 the wild.
			tileMapColossalSymbols = new PhantomTileMap(jsonData, symbolColossalTileMapNames,
														bufferW, bufferH, 1f, 1f);
			
			
			string[] symbolColossalTileMapOversizeNames = {
															"H1_A_Base_Colossal",
															"H1_H_Base_Colossal",
															"Bonus_B_Base_Colossal"
														   };
			
			tileMapColossalOversizedSymbols = new PhantomTileMap(jsonData, symbolColossalTileMapOversizeNames,
																 bufferW, bufferH, 1f, 1f);
			
			// FREE SPIN SYMBOLS
			
			string[] symbolFSTileMapNames = { 
											  "H1_B_Base_Main",
											  "H1_C_Base_Main",
											  "H2_A_Base_Main",
											  "H2_B_Base_Main",
											  "H2_C_Base_Main",
											  "H2_D_Base_Main",
											  "H3_FS_Main",
											  "M1_FS_Main",
											  "M2_FS_Main",
											  "M3_FS_Main",
											  "Spade_FS_Main",
											  "Heart_FS_Main",
											  "Club_FS_Main",
											  "Diamond_FS_Main",
											  "WILD_Base_Main"
											};
			
			// Free-spin main sheet in the same 15-tile order as the base sheet. The dragon and
			// wild tiles reuse base frames; the other tiles use _FS frames.
			tileMapFSSymbols = new PhantomTileMap(jsonData, symbolFSTileMapNames,
												bufferW, bufferH, 1f, 1f);
			
			
			string[] symbolColossalFSTileMapNames = { 
													  "H1_B_Base_Colossal",
													  "H1_C_Base_Colossal",
													  "H1_D_Base_Colossal",
													  "H1_E_Base_Colossal",
													  "H1_F_Base_Colossal",
													  "H1_G_Base_Colossal",
													  "H2_A_Base_Colossal",
													  "H2_B_Base_Colossal",
													  "H2_C_Base_Colossal",
													  "H2_D_Base_Colossal",
													  "H2_E_Base_Colossal",
													  "H2_F_Base_Colossal",
													  "H2_G_Base_Colossal",
													  "H2_H_Base_Colossal",
													  "H3_FS_Colossal",
													  "M1_FS_Colossal",
													  "M2_FS_Colossal",
													  "M3_FS_Colossal",
													  "Spade_FS_Colossal",
													  "Heart_FS_Colossal",
													  "Club_FS_Colossal",
													  "Diamond_FS_Colossal",
													  "WILD_Base_Colossal"
												    };
			
			// Colossal free-spin sheet in the same 23-tile order as the colossal base sheet.
			// Dragons and the wild reuse base frames.
			tileMapFSColossalSymbols = new PhantomTileMap(jsonData, symbolColossalFSTileMapNames,
														bufferW, bufferH, 1f, 1f);
			
			
			// BONUS
			
			string[] bonus_size1_tilemapNames = {	
												  "Bonus_A_Base_Main",
												  "Bonus_B_Base_Main"
												 };
			
			// Bonus halves for main reels: tile 0 is Bonus_A, used by the top half, and tile 1 is
			// Bonus_B.
			tileMap_Main_Bonus = new PhantomTileMap(jsonData, bonus_size1_tilemapNames,
													bufferW, bufferH, 1f, 1f);
			
			string[] bonus_size2_tilemapNames = {	
												"Bonus_A_Base_Colossal",
												"Bonus_B_Base_Colossal"
												};
			
			tileMap_Col_Bonus = new PhantomTileMap(jsonData, bonus_size2_tilemapNames,
													bufferW, bufferH, 1f, 1f);
			
			string[] main_bonus_explosion_names = { 
													"MainBonus_01",
													"MainBonus_02",
													"MainBonus_03",
													"MainBonus_04",
													"MainBonus_05",
													"MainBonus_06",
													"MainBonus_07",
													"MainBonus_08",
													"MainBonus_09",
													"MainBonus_10",
													"MainBonus_11",
													"MainBonus_12",
													"MainBonus_13",
													"MainBonus_14",
													"MainBonus_15",
													"MainBonus_16",
													"MainBonus_17",
													"MainBonus_18",
													"MainBonus_19",
													"MainBonus_20",
													"MainBonus_21",
													"MainBonus_22",
													"MainBonus_23" };
			
			// Twenty-three burst frames, MainBonus_01 to _23, played as tiles 0-22 by
			// HandleReelLandedEvent. The end frame passed there is FD_SYMBOL_CLUB, whose value is
			// 22.
			tileMap_MainBonusAnimation = new PhantomTileMap(jsonData, main_bonus_explosion_names,
															bufferW, bufferH, 1f, 0.98f);
			
			string[] col_bonus_explosion_names = { 
													"ColossalBonus_01",
													"ColossalBonus_02",
													"ColossalBonus_03",
													"ColossalBonus_04",
													"ColossalBonus_05",
													"ColossalBonus_06",
													"ColossalBonus_07",
													"ColossalBonus_08",
													"ColossalBonus_09",
													"ColossalBonus_10",
													"ColossalBonus_11",
													"ColossalBonus_12",
													"ColossalBonus_13",
													"ColossalBonus_14",
													"ColossalBonus_15",
													"ColossalBonus_16",
													"ColossalBonus_17",
													"ColossalBonus_18",
													"ColossalBonus_19",
													"ColossalBonus_20",
													"ColossalBonus_21",
													"ColossalBonus_22",
													"ColossalBonus_23" };
			
			// Colossal burst, also 23 frames, played as tiles 0-22 on the colossal landing
			// sprites.
			tileMap_ColBonusAnimation = new PhantomTileMap(jsonData, col_bonus_explosion_names,
															bufferW, bufferH, 1f, 0.935f);

			// Wild animation frames found by the name prefix MainWild_; the main wild animating
			// symbols play tiles 0-12 from it.
			tileMap_WildAnimation = new PhantomTileMap(jsonData, "MainWild_",
														bufferW, bufferH, 1f, 1f);
			
			tileMapColossalWildAnimation = new PhantomTileMap(jsonData, "ColossalWild_",
																bufferW, bufferH, 1f, 1f);
			
			
			// Wild Transfer
			
			tileMapWildTransfer = new PhantomTileMap(jsonData, "WildTransfer_",
														bufferW, bufferH, 1f, 1f);
			
			
			// Shrinking Wilds
			
			pShrinkingWildTileMap = new PhantomTileMap(jsonData, "ColossalWild_",
														bufferW, bufferH, 1f, 1f);
			
			// One animation map per colossal cell, 5 reels by 12 rows, so each shrinking wild can
			// animate on its own timeline. Each transfer animation plays tiles 0 to 19 of the
			// wild-transfer map; FD_SYMBOL_STATUE has the value 19.
			for (int scanAnimReels = 0; scanAnimReels < 5; ++scanAnimReels)
			{
				for (int rowCount = 0; rowCount < 12; rowCount++)
				{
					pShrinkingWildAnimTileMaps[scanAnimReels, rowCount] = new PhantomTileMap(jsonData, "ColossalWild_",
																bufferW, bufferH, 1f, 1f);
					
					pShrinkingWildTransferAnimTileMaps[scanAnimReels, rowCount] = new AnimatingTileMap(tileMapWildTransfer,
																						0, FD_SYMBOL_STATUE, 16f, false);
				}
			}

			// Flame map built from the first sheet as a 4 by 4 grid of 256-pixel cells in a 1024
			// atlas. The two sheets added below contribute 16 cells each, for 48 frames (tiles
			// 0-47).
			tileMap_FlameTransition = new PhantomTileMap(texture2DTransitionAnimation[0],
			                                             0.75f, 0.8333333f,
														 256, 256, 4, 4, 0, 1024, 1024);
			
			for (int i = 1; i < 3; i++)
			{
				tileMap_FlameTransition.AddTexture(texture2DTransitionAnimation[i], 4, 4, 1024, 1024);
			}
		}

		/// <summary>
		/// Builds one AnimatingTileMap per symbol id, 0-139, so every id the reels can show has an
		/// entry. Oversized ids (gold A/D, colossal A/H, bonus bottoms) and unnamed ids get no tile
		/// map. Named symbols point at their tile index in their block's sheet.
		/// </summary>
		public override void InitAnimatingTileMaps()
		{
			base.InitAnimatingTileMaps();
			
			animatingSymbols = new AnimatingTileMap[FD_SYMBOL_COUNT];
			
			// Ids 0 and 3 are oversized and drawn from the oversized map, so they get no sheet
			// here. Ids 1 and 2 use tiles 0 and 1, H1_B and H1_C.
			animatingSymbols[0]							= new AnimatingTileMap(null, null, 0, 0, 0, 16f);						//0
			animatingSymbols[1]							= new AnimatingTileMap(tileMapSymbols, null, 0, 0, 0, 16f);				//1
			animatingSymbols[2]							= new AnimatingTileMap(tileMapSymbols, null, 1, 0, 0, 16f);				//2
			animatingSymbols[3]							= new AnimatingTileMap(null, null, 0, 0, 0, 16f);						//3
			
			animatingSymbols[4]							= new AnimatingTileMap(null, null, 0, 0, 0, 16f);						//4
			animatingSymbols[5]							= new AnimatingTileMap(null, null, 0, 0, 0, 16f);						//5
			animatingSymbols[6]							= new AnimatingTileMap(null, null, 0, 0, 0, 16f);						//6
			animatingSymbols[7]							= new AnimatingTileMap(null, null, 0, 0, 0, 16f);						//7

			animatingSymbols[FD_SYMBOL_GREEN_DRAGON_A]	= new AnimatingTileMap(tileMapSymbols, null, 2, 0, 0, 16f);				//8
			animatingSymbols[FD_SYMBOL_GREEN_DRAGON_B]	= new AnimatingTileMap(tileMapSymbols, null, 3, 0, 0, 16f);				//9
			animatingSymbols[FD_SYMBOL_GREEN_DRAGON_C]	= new AnimatingTileMap(tileMapSymbols, null, 4, 0, 0, 16f);				//10
			animatingSymbols[FD_SYMBOL_GREEN_DRAGON_D]	= new AnimatingTileMap(tileMapSymbols, null, 5, 0, 0, 16f);				//11
			
			animatingSymbols[12]						= new AnimatingTileMap(null, null, 0, 0, 0, 16f);						//12
			animatingSymbols[13]						= new AnimatingTileMap(null, null, 0, 0, 0, 16f);						//13
			animatingSymbols[14]						= new AnimatingTileMap(null, null, 0, 0, 0, 16f);						//14
			animatingSymbols[15]						= new AnimatingTileMap(null, null, 0, 0, 0, 16f);						//15
			
			animatingSymbols[FD_SYMBOL_MAN]				= new AnimatingTileMap(tileMapSymbols, null, 6, 0, 0, 16f);				//16
			animatingSymbols[FD_SYMBOL_WOMAN]			= new AnimatingTileMap(tileMapSymbols, null, 7, 0, 0, 16f);				//17
			animatingSymbols[FD_SYMBOL_COSTUME]			= new AnimatingTileMap(tileMapSymbols, null, 8, 0, 0, 16f);				//18
			animatingSymbols[FD_SYMBOL_STATUE]			= new AnimatingTileMap(tileMapSymbols, null, 9, 0, 0, 16f);				//19
			animatingSymbols[FD_SYMBOL_SPADE]			= new AnimatingTileMap(tileMapSymbols, null, 10, 0, 0, 16f);			//20
			animatingSymbols[FD_SYMBOL_HEART]			= new AnimatingTileMap(tileMapSymbols, null, 11, 0, 0, 16f);			//21
			animatingSymbols[FD_SYMBOL_CLUB]			= new AnimatingTileMap(tileMapSymbols, null, 12, 0, 0, 16f);			//22
			animatingSymbols[FD_SYMBOL_DIAMOND]			= new AnimatingTileMap(tileMapSymbols, null, 13, 0, 0, 16f);			//23
			
			// Main wild: static tile 14 of the symbol sheet plus frames 0-12 of the MainWild_
			// animation map.
			animatingSymbols[FD_SYMBOL_WILD]			= new AnimatingTileMap(tileMapSymbols, tileMap_WildAnimation, 14, 0, 12,
																																16f, false, 0f, 0, 0);	//24
			
			// Bonus top draws Bonus_A, tile 0 of the bonus map. The bottom keeps tile index 1 but
			// has no map because its art comes from the oversized table. The fifth argument,
			// FD_SYMBOL_STATUE, has the value 19.
			animatingSymbols[FD_SYMBOL_BONUS_TOP]		= new AnimatingTileMap(tileMap_Main_Bonus, null, 0, 0, FD_SYMBOL_STATUE, 16f);	//25
			animatingSymbols[FD_SYMBOL_BONUS_BOT]		= new AnimatingTileMap(null, null, 1, 0, FD_SYMBOL_STATUE, 16f);			//26
			
			animatingSymbols[27] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);
			animatingSymbols[28] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);
			animatingSymbols[29] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);
			animatingSymbols[30] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);
			animatingSymbols[31] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);
			animatingSymbols[32] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);
			animatingSymbols[33] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);
			animatingSymbols[34] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);
			
			// Colossal gold A and H are oversized and get no map; B-G use colossal tiles 0-5.
			animatingSymbols[FD_SYMBOL_COL_GOLD_DRAGON_A]	= new AnimatingTileMap(null, null, 0, 0, 0, 16f);					//35
			animatingSymbols[FD_SYMBOL_COL_GOLD_DRAGON_B]	= new AnimatingTileMap(tileMapColossalSymbols, null, 0, 0, 0, 16f);	//36
			animatingSymbols[FD_SYMBOL_COL_GOLD_DRAGON_C]	= new AnimatingTileMap(tileMapColossalSymbols, null, 1, 0, 0, 16f);	//37
			animatingSymbols[FD_SYMBOL_COL_GOLD_DRAGON_D]	= new AnimatingTileMap(tileMapColossalSymbols, null, 2, 0, 0, 16f);	//38
			animatingSymbols[FD_SYMBOL_COL_GOLD_DRAGON_E]	= new AnimatingTileMap(tileMapColossalSymbols, null, 3, 0, 0, 16f);	//39
			animatingSymbols[FD_SYMBOL_COL_GOLD_DRAGON_F]	= new AnimatingTileMap(tileMapColossalSymbols, null, 4, 0, 0, 16f);	//40
			animatingSymbols[FD_SYMBOL_COL_GOLD_DRAGON_G]	= new AnimatingTileMap(tileMapColossalSymbols, null, 5, 0, 0, 16f);	//41
			animatingSymbols[FD_SYMBOL_COL_GOLD_DRAGON_H]	= new AnimatingTileMap(null, null, 0, 0, 0, 16f);					//42
			
			animatingSymbols[FD_SYMBOL_COL_GREEN_DRAGON_A]	= new AnimatingTileMap(tileMapColossalSymbols, null, 6, 0, 0, 16f);	//43
			animatingSymbols[FD_SYMBOL_COL_GREEN_DRAGON_B]	= new AnimatingTileMap(tileMapColossalSymbols, null, 7, 0, 0, 16f);	//44
			animatingSymbols[FD_SYMBOL_COL_GREEN_DRAGON_C]	= new AnimatingTileMap(tileMapColossalSymbols, null, 8, 0, 0, 16f);	//45
			animatingSymbols[FD_SYMBOL_COL_GREEN_DRAGON_D]	= new AnimatingTileMap(tileMapColossalSymbols, null, 9, 0, 0, 16f);	//46
			animatingSymbols[FD_SYMBOL_COL_GREEN_DRAGON_E]	= new AnimatingTileMap(tileMapColossalSymbols, null, 10, 0, 0, 16f);//47
			animatingSymbols[FD_SYMBOL_COL_GREEN_DRAGON_F]	= new AnimatingTileMap(tileMapColossalSymbols, null, 11, 0, 0, 16f);//48
			animatingSymbols[FD_SYMBOL_COL_GREEN_DRAGON_G]	= new AnimatingTileMap(tileMapColossalSymbols, null, 12, 0, 0, 16f);//49
			animatingSymbols[FD_SYMBOL_COL_GREEN_DRAGON_H]	= new AnimatingTileMap(tileMapColossalSymbols, null, 13, 0, 0, 16f);//50
			
			animatingSymbols[FD_SYMBOL_COL_MAN]				= new AnimatingTileMap(tileMapColossalSymbols, null, 14, 0, 0, 16f);//51
			animatingSymbols[FD_SYMBOL_COL_WOMAN]			= new AnimatingTileMap(tileMapColossalSymbols, null, 15, 0, 0, 16f);//52
			animatingSymbols[FD_SYMBOL_COL_COSTUME]			= new AnimatingTileMap(tileMapColossalSymbols, null, 16, 0, 0, 16f);//53
			animatingSymbols[FD_SYMBOL_COL_STATUE]			= new AnimatingTileMap(tileMapColossalSymbols, null, 17, 0, 0, 16f);//54
			animatingSymbols[FD_SYMBOL_COL_SPADE]			= new AnimatingTileMap(tileMapColossalSymbols, null, 18, 0, 0, 16f);//55
			animatingSymbols[FD_SYMBOL_COL_HEART]			= new AnimatingTileMap(tileMapColossalSymbols, null, 19, 0, 0, 16f);//56
			animatingSymbols[FD_SYMBOL_COL_CLUB]			= new AnimatingTileMap(tileMapColossalSymbols, null, 20, 0, 0, 16f);//57
			animatingSymbols[FD_SYMBOL_COL_DIAMOND]			= new AnimatingTileMap(tileMapColossalSymbols, null, 21, 0, 0, 16f);//58
			
			// Colossal wild: tile 22 of the colossal sheet plus frames 0-12 of ColossalWild_.
			animatingSymbols[FD_SYMBOL_COL_WILD]			= new AnimatingTileMap(tileMapColossalSymbols, tileMapColossalWildAnimation, 22, 0, 12,
																																16f, false, 0f, 0, 0);//59
			
			animatingSymbols[FD_SYMBOL_COL_BONUS_TOP]		= new AnimatingTileMap(tileMap_Col_Bonus, null, 0, 0, FD_SYMBOL_STATUE, 16f);//60
			animatingSymbols[FD_SYMBOL_COL_BONUS_BOT]		= new AnimatingTileMap(null, null, 1, 0, FD_SYMBOL_STATUE, 16f);			//61
			
			animatingSymbols[62] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);									//62
			animatingSymbols[63] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);									//63
			animatingSymbols[64] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);									//64
			animatingSymbols[65] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);									//65
			animatingSymbols[66] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);									//66
			animatingSymbols[67] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);									//67
			animatingSymbols[68] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);									//68
			animatingSymbols[69] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);									//69
			
			// Free-spin entries mirror the base block 70 ids lower, but draw from
			// tileMapFSSymbols. Gold A and D are left to the oversized table as in the base block.
			animatingSymbols[FD_SYMBOL_FS_GOLD_DRAGON_A]	= new AnimatingTileMap(null, null, 0, 0, 0, 16f);	//70
			animatingSymbols[FD_SYMBOL_FS_GOLD_DRAGON_B]	= new AnimatingTileMap(tileMapFSSymbols, null, 0, 0, 0, 16f);		//71
			animatingSymbols[FD_SYMBOL_FS_GOLD_DRAGON_C]	= new AnimatingTileMap(tileMapFSSymbols, null, 1, 0, 0, 16f);		//72
			animatingSymbols[FD_SYMBOL_FS_GOLD_DRAGON_D]	= new AnimatingTileMap(null, null, 0, 0, 0, 16f);	//73
			
			animatingSymbols[74] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);					//74
			animatingSymbols[75] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);					//75
			animatingSymbols[76] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);					//76
			animatingSymbols[77] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);					//77
			
			animatingSymbols[FD_SYMBOL_FS_GREEN_DRAGON_A]	= new AnimatingTileMap(tileMapFSSymbols, null, 2, 0, 0, 16f);		//78
			animatingSymbols[FD_SYMBOL_FS_GREEN_DRAGON_B]	= new AnimatingTileMap(tileMapFSSymbols, null, 3, 0, 0, 16f);		//79
			animatingSymbols[FD_SYMBOL_FS_GREEN_DRAGON_C]	= new AnimatingTileMap(tileMapFSSymbols, null, 4, 0, 0, 16f);		//80
			animatingSymbols[FD_SYMBOL_FS_GREEN_DRAGON_D]	= new AnimatingTileMap(tileMapFSSymbols, null, 5, 0, 0, 16f);		//81
			
			animatingSymbols[82] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);					//82
			animatingSymbols[83] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);					//83
			animatingSymbols[84] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);					//84
			animatingSymbols[85] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);					//85
			
			animatingSymbols[FD_SYMBOL_FS_MAN]				= new AnimatingTileMap(tileMapFSSymbols, null, 6, 0, 0, 16f);		//86
			animatingSymbols[FD_SYMBOL_FS_WOMAN]			= new AnimatingTileMap(tileMapFSSymbols, null, 7, 0, 0, 16f);		//87
			animatingSymbols[FD_SYMBOL_FS_COSTUME]			= new AnimatingTileMap(tileMapFSSymbols, null, 8, 0, 0, 16f);		//88
			animatingSymbols[FD_SYMBOL_FS_STATUE]			= new AnimatingTileMap(tileMapFSSymbols, null, 9, 0, 0, 16f);		//89
			animatingSymbols[FD_SYMBOL_FS_SPADE]			= new AnimatingTileMap(tileMapFSSymbols, null, 10, 0, 0, 16f);		//90
			animatingSymbols[FD_SYMBOL_FS_HEART]			= new AnimatingTileMap(tileMapFSSymbols, null, 11, 0, 0, 16f);		//91
			animatingSymbols[FD_SYMBOL_FS_CLUB]				= new AnimatingTileMap(tileMapFSSymbols, null, 12, 0, 0, 16f);		//92
			animatingSymbols[FD_SYMBOL_FS_DIAMOND]			= new AnimatingTileMap(tileMapFSSymbols, null, 13, 0, 0, 16f);		//93
			
			animatingSymbols[FD_SYMBOL_FS_WILD]				= new AnimatingTileMap(tileMapFSSymbols, tileMap_WildAnimation, 14, 0, 12,
																																16f, false, 0f, 0, 0);	//94
			
			animatingSymbols[FD_SYMBOL_FS_BONUS_TOP]		= new AnimatingTileMap(tileMap_Main_Bonus, null, 0, 0, FD_SYMBOL_STATUE, 16f);	//95
			animatingSymbols[FD_SYMBOL_FS_BONUS_BOT]		= new AnimatingTileMap(null, null, 1, 0, FD_SYMBOL_STATUE, 16f);		//96
			
			animatingSymbols[97] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);					//97
			animatingSymbols[98] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);					//98
			animatingSymbols[99] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);					//99
			animatingSymbols[100] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);					//100
			animatingSymbols[101] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);					//101
			animatingSymbols[102] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);					//102
			animatingSymbols[103] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);					//103
			animatingSymbols[104] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);					//104
			
			// Colossal free-spin entries mirror the colossal base block 70 ids lower, using
			// tileMapFSColossalSymbols. Gold A and H again have no map.
			animatingSymbols[FD_SYMBOL_COL_FS_GOLD_DRAGON_A]	= new AnimatingTileMap(null, null, 0, 0, 0, 16f);											//105
			animatingSymbols[FD_SYMBOL_COL_FS_GOLD_DRAGON_B]	= new AnimatingTileMap(tileMapFSColossalSymbols, null, 0, 0, 0, 16f);					//106
			animatingSymbols[FD_SYMBOL_COL_FS_GOLD_DRAGON_C]	= new AnimatingTileMap(tileMapFSColossalSymbols, null, 1, 0, 0, 16f);					//107
			animatingSymbols[FD_SYMBOL_COL_FS_GOLD_DRAGON_D]	= new AnimatingTileMap(tileMapFSColossalSymbols, null, 2, 0, 0, 16f);					//108
			animatingSymbols[FD_SYMBOL_COL_FS_GOLD_DRAGON_E]	= new AnimatingTileMap(tileMapFSColossalSymbols, null, 3, 0, 0, 16f);					//109
			animatingSymbols[FD_SYMBOL_COL_FS_GOLD_DRAGON_F]	= new AnimatingTileMap(tileMapFSColossalSymbols, null, 4, 0, 0, 16f);					//110
			animatingSymbols[FD_SYMBOL_COL_FS_GOLD_DRAGON_G]	= new AnimatingTileMap(tileMapFSColossalSymbols, null, 5, 0, 0, 16f);					//111
			animatingSymbols[FD_SYMBOL_COL_FS_GOLD_DRAGON_H]	= new AnimatingTileMap(null, null, 0, 0, 0, 16f);					//112
			
			animatingSymbols[FD_SYMBOL_COL_FS_GREEN_DRAGON_A]	= new AnimatingTileMap(tileMapFSColossalSymbols, null, 6, 0, 0, 16f);					//113
			animatingSymbols[FD_SYMBOL_COL_FS_GREEN_DRAGON_B]	= new AnimatingTileMap(tileMapFSColossalSymbols, null, 7, 0, 0, 16f);					//114
			animatingSymbols[FD_SYMBOL_COL_FS_GREEN_DRAGON_C]	= new AnimatingTileMap(tileMapFSColossalSymbols, null, 8, 0, 0, 16f);					//115
			animatingSymbols[FD_SYMBOL_COL_FS_GREEN_DRAGON_D]	= new AnimatingTileMap(tileMapFSColossalSymbols, null, 9, 0, 0, 16f);					//116
			animatingSymbols[FD_SYMBOL_COL_FS_GREEN_DRAGON_E]	= new AnimatingTileMap(tileMapFSColossalSymbols, null, 10, 0, 0, 16f);					//117
			animatingSymbols[FD_SYMBOL_COL_FS_GREEN_DRAGON_F]	= new AnimatingTileMap(tileMapFSColossalSymbols, null, 11, 0, 0, 16f);					//118
			animatingSymbols[FD_SYMBOL_COL_FS_GREEN_DRAGON_G]	= new AnimatingTileMap(tileMapFSColossalSymbols, null, 12, 0, 0, 16f);					//119
			animatingSymbols[FD_SYMBOL_COL_FS_GREEN_DRAGON_H]	= new AnimatingTileMap(tileMapFSColossalSymbols, null, 13, 0, 0, 16f);					//120
			
			animatingSymbols[FD_SYMBOL_COL_FS_MAN]				= new AnimatingTileMap(tileMapFSColossalSymbols, null, 14, 0, 0, 16f);					//121
			animatingSymbols[FD_SYMBOL_COL_FS_WOMAN]			= new AnimatingTileMap(tileMapFSColossalSymbols, null, 15, 0, 0, 16f);					//122
			animatingSymbols[FD_SYMBOL_COL_FS_COSTUME]			= new AnimatingTileMap(tileMapFSColossalSymbols, null, 16, 0, 0, 16f);					//123
			animatingSymbols[FD_SYMBOL_COL_FS_STATUE]			= new AnimatingTileMap(tileMapFSColossalSymbols, null, 17, 0, 0, 16f);					//124
			animatingSymbols[FD_SYMBOL_COL_FS_SPADE]			= new AnimatingTileMap(tileMapFSColossalSymbols, null, 18, 0, 0, 16f);					//125
			animatingSymbols[FD_SYMBOL_COL_FS_HEART]			= new AnimatingTileMap(tileMapFSColossalSymbols, null, 19, 0, 0, 16f);					//126
			animatingSymbols[FD_SYMBOL_COL_FS_CLUB]				= new AnimatingTileMap(tileMapFSColossalSymbols, null, 20, 0, 0, 16f);					//127
			animatingSymbols[FD_SYMBOL_COL_FS_DIAMOND]			= new AnimatingTileMap(tileMapFSColossalSymbols, null, 21, 0, 0, 16f);					//128
			
			animatingSymbols[FD_SYMBOL_COL_FS_WILD]				= new AnimatingTileMap(tileMapFSColossalSymbols, tileMapColossalWildAnimation, 22, 0, 12,
																																		16f, false, 0f, 0, 0);	//129
			
			animatingSymbols[FD_SYMBOL_COL_FS_BONUS_TOP]		= new AnimatingTileMap(tileMap_Col_Bonus, null, 0, 0, 0, 16f);					//130
			animatingSymbols[FD_SYMBOL_COL_FS_BONUS_BOT]		= new AnimatingTileMap(null, null, 1, 0, 0, 16f);					//131
			
			animatingSymbols[132] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);											//132
			animatingSymbols[133] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);											//133
			animatingSymbols[134] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);											//134
			animatingSymbols[135] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);											//135
			animatingSymbols[136] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);											//136
			animatingSymbols[137] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);											//137
			animatingSymbols[138] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);											//138
			animatingSymbols[139] = new AnimatingTileMap(null, null, 0, 0, 0, 16f);											//139
		}

		/// <summary>
		/// Tally font with glyphs for '$' (36), ',' (44), '.' (46) and the digits '0'-'9' (48-57),
		/// enough for credit strings; any other character has no glyph. Each rect is a fraction of
		/// the 1024 by 128 sheet, so a digit width of 0.084 is about 86 pixels and the height of
		/// 0.8594 is 110 pixels.
		/// </summary>
		public override void InitPhantomFonts()
		{
			base.InitPhantomFonts();
			
			pFont_TallyFont = new PhantomFont(t2d_TallyFont, 1024f, 128f);
			
			pFont_TallyFont.AddCharacter((char)36,		new PhantomRect(0, 0, 0.0615f, 0.8594f));
			pFont_TallyFont.AddCharacter((char)44,		new PhantomRect(0.0615f, 0, 0.0342f, 0.8594f));
			pFont_TallyFont.AddCharacter((char)46,		new PhantomRect(0.0957f, 0, 0.0332f, 0.8594f));
			pFont_TallyFont.AddCharacter((char)48,		new PhantomRect(0.1289f, 0, 0.084f, 0.8594f));
			pFont_TallyFont.AddCharacter((char)49,		new PhantomRect(0.2129f, 0, 0.084f, 0.8594f));
			pFont_TallyFont.AddCharacter((char)50,		new PhantomRect(0.2969f, 0, 0.084f, 0.8594f));
			pFont_TallyFont.AddCharacter((char)51,		new PhantomRect(0.3809f, 0, 0.084f, 0.8594f));
			pFont_TallyFont.AddCharacter((char)52,		new PhantomRect(0.4648f, 0, 0.084f, 0.8594f));
			pFont_TallyFont.AddCharacter((char)53,		new PhantomRect(0.5488f, 0, 0.084f, 0.8594f));
			pFont_TallyFont.AddCharacter((char)54,		new PhantomRect(0.6328f, 0, 0.084f, 0.8594f));
			pFont_TallyFont.AddCharacter((char)55,		new PhantomRect(0.7168f, 0, 0.084f, 0.8594f));
			pFont_TallyFont.AddCharacter((char)56,		new PhantomRect(0.8008f, 0, 0.084f, 0.8594f));
			pFont_TallyFont.AddCharacter((char)57,		new PhantomRect(0.8848f, 0, 0.083f, 0.8594f));
		}

		public override void InitPhantomTexts()
		{
			base.InitPhantomTexts();
		}
		
		/// <summary>
		/// Creates the overlay sprites and places them in screen fractions. Most start at fade 0;
		/// later code only queues fades, scales and waits on them.
		/// </summary>
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			
			pSprite_5X						= new PhantomSprite(pTexture_5X);
			pSprite_5X.SetFadeLevel(0);
			pSprite_5X.SetMidPosition(0.72f, 0.45f);
			
			pSprite_BonusIntro				= new PhantomSprite(pTexture_BonusIntro);
			pSprite_BonusIntro.SetFadeLevel(0);
			pSprite_BonusIntro.SetXScale(0.8f);
			pSprite_BonusIntro.SetYScale(1.1f);
			pSprite_BonusIntro.SetMidPosition(0.5f, 0.44f);
			
			pSprite_TallyBox				= new PhantomSprite(pTexture_TallyBox);
			pSprite_TallyBox.SetFadeLevel(0);
			pSprite_TallyBox.SetMidPosition(0.5f, 0.44f);
			
			pSprite_TextBonusIntro_FS		= new PhantomSprite("", pFont_TallyFont);
			pSprite_TextBonusIntro_FS.SetFadeLevel(0);
			pSprite_TextBonusIntro_FS.SetScale(0.93f);
			pSprite_TextBonusIntro_FS.SetMidPosition(0.385f, 0.535f);
			
			pSprite_TextTally				= new PhantomSprite("", pFont_TallyFont);
			pSprite_TextTally.SetFadeLevel(1f);
			pSprite_TextTally.SetMidPosition(0.5f, 0.44f);
			// Tally text is kept within 0.4167 of the screen width, about 533 pixels at 1280 wide.
			pSprite_TextTally.SetDrawWithinWidth(0.41666666f);
			
			// Invisible carrier for timed actions. InitBonus queues sounds and waits on it, and
			// UpdateBonus ends the bonus once ActionsComplete reports its queue is empty.
			pSprite_ForDragDummySprite 		= new PhantomSprite("", pFont_TallyFont);

			pSprite_FreeSpinsAwarded		= new PhantomSprite(pTextureFreeSpinsAwarded);
			pSprite_FreeSpinsAwarded.SetFadeLevel(0);
			pSprite_FreeSpinsAwarded.SetMidPosition(0.5f, 0.36f);
			
			pSprite_TextFSAwarded			= new PhantomSprite("", pFont_FreeSpinsAwardedFont);
			pSprite_TextFSAwarded.SetFadeLevel(0);
			pSprite_TextFSAwarded.SetMidPosition(0.5f, 0.2f);
			
			pSprite_MoreFreeSpins			= new PhantomSprite(pTextureMoreSpinsAwarded);
			pSprite_MoreFreeSpins.SetFadeLevel(0);
			pSprite_MoreFreeSpins.SetMidPosition(0.5f, 0.4f);
			
			// Free-spin info banner at full fade, drawn only while m_bDoingFreeSpins is set, by
			// RenderGameLogoAndInfoBanners.
			pSprite_FSInfoText				= new PhantomSprite(pTexture_Infotext_02);
			pSprite_FSInfoText.SetFadeLevel(1f);
			
			pSprite_FSInfoText.SetMidPosition(0.34f, 0.112f);
			
			// Plays the 48-frame flame map centered on the reel plate; it starts hidden until the
			// intro fades it in.
			pSprite_TransitionFlames		= new PhantomSprite(tileMap_FlameTransition);
			pSprite_TransitionFlames.SetMidPosition(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType));
			pSprite_TransitionFlames.SetFadeLevel(0);
			
			pSprite_TransitionText			= new PhantomSprite(pTexture_TransitionText);
			pSprite_TransitionText.SetFadeLevel(0);
			pSprite_TransitionText.SetMidPositionXY(0.51f, 0.5f);
			// Starts at scale 0, so the intro can grow it in with QueueScale.
			pSprite_TransitionText.SetScale(0f);
			
			// Set up the bonus landing animation sprites for the tethers.
			
			for (int tetherCnt = 0; tetherCnt < 10; ++tetherCnt)
			{
				// Each reel gets a main and a colossal tether point, plus 13 main and 13 colossal
				// landing sprites, all hidden until a bonus half lands on that reel.
				pPoint_Main_BonusLandingPositions[tetherCnt] = new PhantomPoint(0f, 0f);
				pPoint_Col_BonusLandingPositions[tetherCnt] = new PhantomPoint(0f, 0f);
				
				for (int animCnt = 0; animCnt < 13; animCnt++)
				{
					if (tetherCnt < 5)
					{
						pSprite_Main_BonusLandingAnim[tetherCnt, animCnt]	= new PhantomSprite(tileMap_MainBonusAnimation);
						pSprite_Col_BonusLandingAnim[tetherCnt, animCnt]	= new PhantomSprite(tileMap_ColBonusAnimation);
					}
					else
					{
						pSprite_Main_BonusLandingAnim[tetherCnt, animCnt]	= new PhantomSprite(tileMap_MainBonusAnimation);
						pSprite_Col_BonusLandingAnim[tetherCnt, animCnt] 	= new PhantomSprite(tileMap_ColBonusAnimation);
					}
					
					pSprite_Main_BonusLandingAnim[tetherCnt, animCnt].SetFadeLevel(0);
					pSprite_Col_BonusLandingAnim[tetherCnt, animCnt].SetFadeLevel(0);
				}
			}
		
			pCoinSpray.SetMidPosition(0.5f, 0.64305556f);
		}

		/// <summary>
		/// Touch-to-start button starts hidden and disabled. State 4 of
		/// UpdateFreeSpinsTriggeredState enables it and the tap in state 6 hides it again.
		/// </summary>
		public override void InitButtons()
		{
			base.InitButtons();
			touchToStartButton.SetMidPosition(new PhantomPoint(0.5f, 0.62f));
			touchToStartButton.SetEnabled(false);
			touchToStartButton.SetFadeLevel(0);
		}

		public override void InitAllOtherAssets()
		{
			base.InitAllOtherAssets();
		}

		/// <summary>
		/// Runs after all assets exist. It turns on the heat meter and wild transfer features and
		/// builds the 5 by 12 grid of ShrinkingWild objects over the colossal reels from the
		/// per-cell tile maps.
		/// </summary>
		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();

			// Parks the play button particle at -0.5, outside the 0 to 1 screen range.
			playButtonParticleSprite.SetMidPositionXY(-0.5f, -0.5f);
			usesStandardHeatMeterBonus = true;
			usesWildTransferBonus = true;

			for (int scanReel = 0; scanReel < 5; ++scanReel)
			{
				for (int scanRows = 0; scanRows < 12; ++scanRows)
				{
					// Main-reel row a colossal row lines up with. Every three colossal rows share
					// one main row: zero-based row 7 gives 7/3 + 1 = 3, rows 0-2 give 1 and rows
					// 9-11 give 4.
					int idxSymGraph = (scanRows / 3) + 1;
					
					PhantomSprite shrinkWild = new PhantomSprite(pShrinkingWildAnimTileMaps[scanReel, scanRows]);
					
					PhantomSprite shrinkWildTransfer = new PhantomSprite(pShrinkingWildTransferAnimTileMaps[scanReel, scanRows]);
					
					// Pairs the main reel index with its colossal reel (scanReel + 5) and converts
					// the zero-based row to the reels' 1-based row (scanRows + 1).
					// FD_SYMBOL_DIAMOND is passed as the value 23.
					shrinkingWilds[scanReel, scanRows] = new ShrinkingWild(shrinkWild, shrinkWildTransfer, null, m_eSlotType,
																			scanReel, idxSymGraph, scanReel + 5, scanRows + 1, 
																			0, FD_SYMBOL_DIAMOND);

					shrinkingWilds[scanReel, scanRows].SetDelayTime(1000f);
				}
			}
		}

		/// <summary>
		/// Builds the table that turns math-model symbol numbers 0-247 into the image ids above,
		/// then hands it to the math model before InitMathVars. Entries that are never assigned
		/// stay 0. For example, entry 9 shows image 8, green dragon A, and entry 135 shows image
		/// 94, the free-spin wild.
		/// </summary>
		public override void InitMathModel()
		{
			int[] imageIndices = new int[248];
			
			// Entries 60-67 map to main gold pieces 0-3 and green pieces 8-11.
			imageIndices[60] = 0;
			imageIndices[61] = 1;
			imageIndices[62] = 2;
			imageIndices[63] = 3;
			imageIndices[64] = 8;
			imageIndices[65] = 9;
			imageIndices[66] = 10;
			imageIndices[67] = 11;
			
			// Entries 8-17 give one image per main family: 8 gold dragon A, 9 green dragon A, and
			// 10-17 the man through the diamond. Entry 0 below is the wild and entries 44-45 are
			// the bonus halves.
			imageIndices[8] = 0;
			imageIndices[9] = 8;
			imageIndices[10] = 16;
			imageIndices[11] = 17;
			
			imageIndices[12] = 18;
			imageIndices[13] = 19;
			imageIndices[14] = 20;
			imageIndices[15] = 21;
			
			imageIndices[16] = 22;
			imageIndices[17] = 23;
			
			imageIndices[0] = 24;
			
			imageIndices[44] = 25;
			imageIndices[45] = 26;
			
			// Free-spin main images 70-96 come from entries 182-189 (dragons), 145-152 (other
			// pays), 135 (wild) and 167-168 (bonus halves).
			imageIndices[182] = 70;
			imageIndices[183] = 71;
			imageIndices[184] = 72;
			imageIndices[185] = 73;
			
			imageIndices[186] = 78;
			imageIndices[187] = 79;
			imageIndices[188] = 80;
			imageIndices[189] = 81;
			
			imageIndices[145] = 86;
			imageIndices[146] = 87;
			imageIndices[147] = 88;
			imageIndices[148] = 89;
			imageIndices[149] = 90;
			imageIndices[150] = 91;
			imageIndices[151] = 92;
			imageIndices[152] = 93;
			
			imageIndices[135] = 94;
			
			imageIndices[167] = 95;
			imageIndices[168] = 96;
			
			// Colossal base images 35-61 come from entries 90-97 and 102-109 (dragons), 77-84
			// (other pays), 72 (wild) and 88-89 (bonus halves).
			imageIndices[90] = 35;
			imageIndices[91] = 36;
			imageIndices[92] = 37;
			imageIndices[93] = 38;
			imageIndices[94] = 39;
			imageIndices[95] = 40;
			imageIndices[96] = 41;
			imageIndices[97] = 42;
			
			imageIndices[102] = 43;
			imageIndices[103] = 44;
			imageIndices[104] = 45;
			imageIndices[105] = 46;
			imageIndices[106] = 47;
			imageIndices[107] = 48;
			imageIndices[108] = 49;
			imageIndices[109] = 50;
			
			imageIndices[77] = 51;
			imageIndices[78] = 52;
			imageIndices[79] = 53;
			imageIndices[80] = 54;
			imageIndices[81] = 55;
			imageIndices[82] = 56;
			imageIndices[83] = 57;
			imageIndices[84] = 58;
			
			imageIndices[72] = 59;
			
			imageIndices[88] = 60;
			imageIndices[89] = 61;
			
			// Colossal free-spin images 105-131 come from entries 212-219, 224-231, 199-206, 194
			// and 210-211, the same layout as the colossal base block.
			imageIndices[212] = 105;
			imageIndices[213] = 106;
			imageIndices[214] = 107;
			imageIndices[215] = 108;
			imageIndices[216] = 109;
			imageIndices[217] = 110;
			imageIndices[218] = 111;
			imageIndices[219] = 112;
			
			imageIndices[224] = 113;
			imageIndices[225] = 114;
			imageIndices[226] = 115;
			imageIndices[227] = 116;
			imageIndices[228] = 117;
			imageIndices[229] = 118;
			imageIndices[230] = 119;
			imageIndices[231] = 120;
			
			imageIndices[199] = 121;
			imageIndices[200] = 122;
			imageIndices[201] = 123;
			imageIndices[202] = 124;
			imageIndices[203] = 125;
			imageIndices[204] = 126;
			imageIndices[205] = 127;
			imageIndices[206] = 128;
			
			imageIndices[194] = 129;
			
			imageIndices[210] = 130;
			imageIndices[211] = 131;
			
			// Fills four runs of unnamed ids: 27-30 at entries 68-71, 62-69 at 114-121, 97-100 at
			// 190-193 and 132-139 at 236-243. runningCount is the offset inside each run, for
			// example id 64 lands at 114 + 2 = 116.
			int runningCount = 0;
			for (int count = 27; count <= 30; ++count)
			{
				runningCount = count - 27;
				imageIndices[68 + runningCount] = count;
			}
			
			for (int count = 62; count <= 69; ++count)
			{
				runningCount = count - 62;
				imageIndices[114 + runningCount] = count;
			}
			
			for (int count = 97; count <= 100; ++count)
			{
				runningCount = count - 97;
				imageIndices[190 + runningCount] = count;
			}
			
			for (int count = 132; count <= 139; ++count)
			{
				runningCount = count - 132;
				imageIndices[236 + runningCount] = count;
			}
			
			// The table is complete at this point, and InitMathVars runs only after it has been
			// set.
			mathModel.SetSymbolImageIndices(imageIndices);
			
			mathModel.InitMathVars();
		}

		/// <summary>
		/// Runs after the asset stages, in this order: payline renderer, pays, reels, reel
		/// probabilities, saved reels and bonus coordinates. InitReelProbs passes slotReels to the
		/// math model, so it follows InitReels.
		/// </summary>
		public override void Init()
		{
			base.Init();
			
			InitPaylineRenderer();
			InitSymbolPays();
			InitReels();
			InitReelProbs();
			SetSavedReels();
			InitBonusCoords();
		}

		/// <summary>
		/// Stores the revision keyword string and logs it at trivial debug level.
		/// </summary>
		protected override void InitRevInfo()
		{
			revKeywordSubstitionIdString 	= "$Id: ForbiddenDragonsSlotGame.cs 10932 2013-04-17 14:31:52Z devuser $:";
			PhantomDebug.Log(PhantomDebug.DebugLevelEnum.TRIVIAL, "File's Last Change: " + GetLastRevInfo());
		}

		/// <summary>
		/// Ranks main base symbols for the pay logic: wild 0, gold dragons 1, green dragons 2, then
		/// man through spade 3-7. It then passes symbolPays to the math model. Free-spin and
		/// colossal ids keep whatever rank the base call left.
		/// </summary>
		public override void InitSymbolPays()
		{
			base.InitSymbolPays();

			iSymbolRank[FD_SYMBOL_WILD]				= 0;

			iSymbolRank[FD_SYMBOL_GOLD_DRAGON_A]	= 1;
			iSymbolRank[FD_SYMBOL_GOLD_DRAGON_B]	= 1;
			iSymbolRank[FD_SYMBOL_GOLD_DRAGON_C]	= 1;
			iSymbolRank[FD_SYMBOL_GOLD_DRAGON_D]	= 1;

			iSymbolRank[FD_SYMBOL_GREEN_DRAGON_A]	= 2;
			iSymbolRank[FD_SYMBOL_GREEN_DRAGON_B]	= 2;
			iSymbolRank[FD_SYMBOL_GREEN_DRAGON_C]	= 2;
			iSymbolRank[FD_SYMBOL_GREEN_DRAGON_D]	= 2;

			iSymbolRank[FD_SYMBOL_MAN]				= 3;
			iSymbolRank[FD_SYMBOL_WOMAN]			= 4;
			iSymbolRank[FD_SYMBOL_COSTUME]			= 5;
			iSymbolRank[FD_SYMBOL_STATUE]			= 6;
			iSymbolRank[FD_SYMBOL_SPADE]			= 7;

			mathModel.InitSymbolPays(symbolPays);
		}

		/// <summary>
		/// Hands the reels to the math model's base-game probabilities.
		/// UpdateTransitionOutOfFreeSpinMode calls this again to put the base strips back.
		/// </summary>
		public override void InitReelProbs()
		{
			base.InitReelProbs();

			mathModel.InitReelProbs(slotReels);
		}

		/// <summary>
		/// Switches the math model to free-spin probabilities. State 4 of the free-spin intro calls
		/// it right after saving the base reels.
		/// </summary>
		public override void InitFreeSpinReelProbs ()
		{
			base.InitFreeSpinReelProbs();

			mathModel.InitFreeSpinReelProbs(slotReels);
		}

		/// <summary>
		/// This game has no storyboard music.
		/// </summary>
		public override PhantomSample GetStoryboardMusicFilename()
		{
			return null;
		}

		/// <summary>
		/// Returns null whichever bonus is current, so no separate triggered-feature sound plays.
		/// </summary>
		public override PhantomSample GetTriggeredFeatureSoundFilename(int triggeringSymbol)
		{
			// Don't play it as it is made part of the stinger sound...
			if (GetCurrentBonusID() == FD_MY_BONUS_FS)
			{
				return null;
			}
			
			return null;
		}

		/// <summary>
		/// Beat length in ms for the credit counter loop: 125 for generic dings and unlisted types,
		/// 500 for normal and both jackpot loops.
		/// </summary>
		public override float GetCounterLoopBeatTime(CreditCounterLoopTypes eType)
		{
			switch(eType)
			{
			case CreditCounterLoopTypes.GENERIC_DING:
				return 125f;
			case CreditCounterLoopTypes.NORMAL:
				return 500f;
			case CreditCounterLoopTypes.SMALL_JACKPOT:
				return 500f;
				
			case CreditCounterLoopTypes.LARGE_JACKPOT:
				return 500f;
			default:
				return 125f;
			}
		}

		/// <summary>
		/// Per-spin reset. It refreshes the reveal symbol, zeroes the tether count and trigger
		/// flag, clears the full-reel-wild flags and hides all 260 landing sprites (10 reels by 13
		/// rows, main and colossal).
		/// </summary>
		public override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();

			mathModel.SetRevealSymbol(m_bDoingFreeSpins);

			bAnimateSymbolsOncePerSpin = true;
			// Reset here because HandleReelLandedEvent only counts upward.
			bonusSymbolsLanded = 0;
			bFreeSpinsTriggered = false;

			// In free spins the bang-up music is silenced at each spin's start; PlayPayingOutSound
			// fades it back in when there is a win.
			if (m_bDoingFreeSpins)
				payoutMusic.SetVolume(0);

			for (int i = 0; i < 5; i++)
			{
				bFullReelWild[i] = false;
			}

			// Clear all bonus landing animation tether sprites
			for (int scanTether = 0; scanTether < 10; ++scanTether)
			{
				for (int scanAnims = 0; scanAnims < 13; ++scanAnims)
				{
					pSprite_Main_BonusLandingAnim[scanTether, scanAnims].SetFadeLevel(0);
					pSprite_Col_BonusLandingAnim[scanTether, scanAnims].SetFadeLevel(0);
				}
			}
		}

		/// <summary>
		/// True for the top or bottom bonus half in any of the four blocks: ids 25, 26, 60, 61, 95,
		/// 96, 130 and 131.
		/// </summary>
		bool SymbolIsBonus(int symbol)
		{
			return (symbol == FD_SYMBOL_BONUS_TOP || symbol == FD_SYMBOL_BONUS_BOT ||
					symbol == FD_SYMBOL_COL_BONUS_TOP || symbol == FD_SYMBOL_COL_BONUS_BOT ||
					symbol == FD_SYMBOL_FS_BONUS_TOP || symbol == FD_SYMBOL_FS_BONUS_BOT ||
					symbol == FD_SYMBOL_COL_FS_BONUS_TOP || symbol == FD_SYMBOL_COL_FS_BONUS_BOT);
		}

		/// <summary>
		/// Main-reel wild for the current mode: 24 in the base game and 94 in free spins.
		/// </summary>
		public override int GetWildSymbol()
		{
			if (m_bDoingFreeSpins)
			{
				return GetFSWildSymbol();
			}
			
			return FD_SYMBOL_WILD;
		}

		public override int GetFSWildSymbol()
		{
			return FD_SYMBOL_FS_WILD;
		}

		/// <summary>
		/// Colossal wild for the current mode: 59 in the base game and 129 in free spins.
		/// </summary>
		public override int GetColossalWildSymbol()
		{
			if (m_bDoingFreeSpins)
			{
				return GetFSColossalWildSymbol();
			}
			
			return FD_SYMBOL_COL_WILD;
		}

		public override int GetFSColossalWildSymbol()
		{
			return FD_SYMBOL_COL_FS_WILD;
		}

		/// <summary>
		/// -1 means no scatter symbol. Bonus halves are scored as a scatter by SetScatterPayout
		/// instead.
		/// </summary>
		public override int GetScatterSymbol()
		{
			return -1;
		}

		/// <summary>
		/// -1: there is no dedicated free-spin symbol; free spins come from the bonus-reel count.
		/// </summary>
		public override int GetFreeSpinSymbol()
		{
			return -1;
		}

		/// <summary>
		/// Bonus getters switch to free-spin ids while m_bDoingFreeSpins is set. Callers that
		/// compare cells against them therefore match only the current mode's bonus art.
		/// </summary>
		public override int GetBonusSymbolTop()
		{
			if (m_bDoingFreeSpins == false)
			{
				return FD_SYMBOL_BONUS_TOP;
			}

			return FD_SYMBOL_FS_BONUS_TOP;
		}

		public override int GetBonusSymbolBottom()
		{
			if (m_bDoingFreeSpins == false)
			{
				return FD_SYMBOL_BONUS_BOT;
			}

			return FD_SYMBOL_FS_BONUS_BOT;
		}

		public override int GetColossalBonusSymbolTop()
		{
			if (m_bDoingFreeSpins == false)
			{
				return FD_SYMBOL_COL_BONUS_TOP;
			}

			return FD_SYMBOL_COL_FS_BONUS_TOP;
		}

		public override int GetColossalBonusSymbolBottom()
		{
			if (m_bDoingFreeSpins == false)
			{
				return FD_SYMBOL_COL_BONUS_BOT;
			}

			return FD_SYMBOL_COL_FS_BONUS_BOT;
		}

		/// <summary>
		/// Returns id 130, the colossal free-spin bonus top.
		/// </summary>
		public override int GetLastSymbol()
		{
			return FD_SYMBOL_COL_FS_BONUS_TOP;
		}

		public override int GetSymbolCount()
		{
			return FD_SYMBOL_COUNT;
		}

		/// <summary>
		/// Queues the feature that comes before line payouts once three or more eligible reels
		/// showed bonus halves. In the base game this is a FREE_SPINS award; during free spins it
		/// is an FD_MY_RETRIG bonus. Both are pushed to the front of the relevant task queue rather
		/// than into theQueue, list every bonus cell as a symbol of interest, and play the bell
		/// sample.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);
			
			// The count is m_nBonusTriggerSoundsPlayed, built reel by reel in
			// HandleReelLandedEvent. Six reels are eligible, so it ranges from 0 to 6.
			if (GetNumberOfReelsWithBonusSymbols() >= 3)
			{
				if (!m_bDoingFreeSpins)
				{
					// Five or six bonus reels also broadcast special event 0 with increment 1.
					if (GetNumberOfReelsWithBonusSymbols() >= 5)
					{
						SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 1));
						Debug.Log("Achievement Broadcast: #24 Hit The 20 Free Spins Bonus  Special Event, ID = 0, Incr. = 1");
					}
					
					BonusInformation myBonus								= new BonusInformation();
					myBonus.eTaskType										= BonusRoundTasks.FREE_SPINS;
					myBonus.iUniqueID										= FD_MY_BONUS_FS;
					// The base-game award shows for 3000 ms whether or not insta spins are on.
					myBonus.fTimeToShowTriggered							= 3000f;
					myBonus.m_bUsePayoutTaskQueue							= true;
					myBonus.bHideHUDItems									= false;
					myBonus.bNeedsToShowPaylineInfo							= false;
					// Award by bonus reel count: 3 gives 8 spins, 4 gives 12, and 5 or 6 give 20.
					myBonus.iFreeSpinCount									= GetForDragFreeSpinsWon();
					
					// The line's symbol count only counts the main base bonus top id.
					myBonus.line.winningSymbolCount							= GetTotalNumberOfSymbolsOnReels(FD_SYMBOL_BONUS_TOP);
					myBonus.line.winningLineType							= WinningLineTypes.SPECIFIC_SYMBOLS;
					
					// Walks reels 0-9, rows 1 up to the row count, using the taller colossal row
					// count on reels above 4. Every cell that holds any bonus half, looked up
					// ignoring overlays, becomes a symbol of interest so
					// SetAllWinningSymbolsToAnimate can animate it.
					for (int scanReel = 0; scanReel < 10; ++scanReel)
					{
						int colossalMaxCheck = SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1;
						
						if (scanReel > 4)
							colossalMaxCheck = SlotUtilityFunctions.GetColossalSlotRowCount(m_eSlotType) + 1;
						
						for (int scanSpot = 1; scanSpot < colossalMaxCheck; ++scanSpot)
						{
							int currSym = GetSymbolImageIndexIgnoringOverlays(scanReel, scanSpot);
							
							if (currSym == FD_SYMBOL_BONUS_TOP 	  || currSym == FD_SYMBOL_BONUS_BOT 	||
								currSym == FD_SYMBOL_COL_BONUS_TOP || currSym == FD_SYMBOL_COL_BONUS_BOT ||
								currSym == FD_SYMBOL_FS_BONUS_TOP  || currSym == FD_SYMBOL_FS_BONUS_BOT  ||
								currSym == FD_SYMBOL_COL_FS_BONUS_TOP || currSym == FD_SYMBOL_COL_FS_BONUS_BOT)
							{
								myBonus.line.AddSymbolOfInterest(scanReel, scanSpot);
							}
						}
					}
					
					myBonus.line.AddWinningSymbol(FD_SYMBOL_BONUS_TOP);
					myBonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
					// PushFront puts the award ahead of tasks already queued.
					GetRelevantTaskQueue().PushFront(myBonus);
					pSample_ZBELL_03a2.Play();
				}
				else
				{
					// RETRIG
					BonusInformation myBonus								= new BonusInformation();
					// The retrigger runs as a BONUS task, so InitBonus and UpdateBonus drive it
					// instead of the free-spin start sequence.
					myBonus.eTaskType										= BonusRoundTasks.BONUS;
					myBonus.iUniqueID										= FD_MY_RETRIG;
					// With insta spins on, the retrigger shows for 10 ms instead of 3000.
					myBonus.fTimeToShowTriggered							= bInstaSpinsEnabled ? 10.0f : 3000f;
					// The retrigger stays out of the payout task queue. InitBonus adds the extra
					// spins and UpdateBonus ends it.
					myBonus.m_bUsePayoutTaskQueue							= false;
					myBonus.bHideHUDItems									= false;
					myBonus.bNeedsToShowPaylineInfo							= false;
					
					myBonus.line.winningSymbolCount							= GetTotalNumberOfSymbolsOnReels(FD_SYMBOL_BONUS_TOP);
					myBonus.line.winningLineType							= WinningLineTypes.SPECIFIC_SYMBOLS;
					
					// Same cell scan as the award branch, but bounded by m_iTotalNumberOfReels
					// rather than a fixed 10.
					for (int scanReel = 0; scanReel < m_iTotalNumberOfReels; ++scanReel)
					{
						int colossalMaxCheck = SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1;
						
						if (scanReel > 4)
							colossalMaxCheck = SlotUtilityFunctions.GetColossalSlotRowCount(m_eSlotType) + 1;
						
						for (int scanSpot = 1; scanSpot < colossalMaxCheck; ++scanSpot)
						{
							int currSym = GetSymbolImageIndexIgnoringOverlays(scanReel, scanSpot);
							
							if (currSym == FD_SYMBOL_BONUS_TOP || currSym == FD_SYMBOL_BONUS_BOT 		||
								currSym == FD_SYMBOL_COL_BONUS_TOP || currSym == FD_SYMBOL_COL_BONUS_BOT 	||
								currSym == FD_SYMBOL_FS_BONUS_TOP || currSym == FD_SYMBOL_FS_BONUS_BOT 		||
								currSym == FD_SYMBOL_COL_FS_BONUS_TOP || currSym == FD_SYMBOL_COL_FS_BONUS_BOT)
							{
								myBonus.line.AddSymbolOfInterest(scanReel, scanSpot);
							}
						}
					}
					
					myBonus.line.AddWinningSymbol(FD_SYMBOL_BONUS_TOP);
					myBonus.line.payboxColor = SlotUtilityFunctions.GetBonusPayboxColor(m_eSlotType);
					
					GetRelevantTaskQueue().PushFront(myBonus);
					pSample_ZBELL_03a2.Play();
				}
			}
		}

		/// <summary>
		/// Adds the end-of-free-spins tally only when no free spins remain and this last spin did
		/// not retrigger, meaning fewer than three bonus reels. With insta spins on, nothing is
		/// queued.
		/// </summary>
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0 &&
				GetNumberOfReelsWithBonusSymbols() < 3)
			{
				BonusInformation myBonus			= new BonusInformation();
				myBonus.eTaskType					= BonusRoundTasks.BONUS;
				myBonus.iUniqueID					= FD_MY_TRANS_OUT;
				myBonus.fTimeToShowTriggered		= 0f;
				// The tally shows nothing for the trigger itself and allows 4000 ms for the
				// transition out.
				myBonus.fTimeToTransitionOutOf		= 4000f;
				myBonus.bHideHUDItems				= false;
				myBonus.bNeedsToShowPaylineInfo		= false;
				
				if (!bInstaSpinsEnabled)
					AddBonusToQueue(myBonus, theQueue);
			}
		}

		/// <summary>
		/// Free spins for the current bonus-reel count: 3 gives 8, 4 gives 12, and 5 or 6 give 20.
		/// Any other count falls back to 8. InitBonus calls it again for the retrigger amount, so
		/// the count must not change between queueing and starting the bonus.
		/// </summary>
		protected int GetForDragFreeSpinsWon()
		{
			int value	= 0;
			
			switch (m_nBonusTriggerSoundsPlayed)
			{
				case 3: value						= 8;	break;
				case 4: value						= 12;	break;
				case 5: value						= 20;	break;
				case 6: value						= 20;	break;
				default: value						= 8;	break;
			}

			return value;
		}

		/// <summary>
		/// Returns the running count of eligible reels whose bonus landing was counted this spin.
		/// </summary>
		int GetNumberOfReelsWithBonusSymbols()
		{
			int iResult = m_nBonusTriggerSoundsPlayed;
			
			return iResult;
		}

		/// <summary>
		/// Reels that can carry bonus halves: main reels 0, 2 and 4 and colossal reels 5, 7 and 9.
		/// Every other reel returns false.
		/// </summary>
		bool IsAnEligibleReelForBonusSymbol(int reel)
		{
			if (reel != 0 && reel != 2 && reel != 4 && reel != 5 && reel != 7 && reel != 9)
			{
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// Checks one eligible reel for a bonus half of the current mode. The loop keeps scanning
		/// after a hit; the result only says whether any row matched.
		/// </summary>
		bool DidABonusSymbolLand(int reel)
		{
			int rowScanMaxReel 		= 0;
			bool didBonusSymLand	= false;
			
			// we should only be calling this for eligible reels but checking just in case
			if (!IsAnEligibleReelForBonusSymbol(reel))
			{
				return false;
			}
			
			// Main reels check rows 1-4 against the main halves.
			if (reel < 5)
			{
				rowScanMaxReel				= 1;
				
				for (; rowScanMaxReel < 5; ++rowScanMaxReel)
				{
					if (GetSymbolImageIndex(reel, rowScanMaxReel) == GetBonusSymbolTop() ||
						GetSymbolImageIndex(reel, rowScanMaxReel) == GetBonusSymbolBottom())
					{
						didBonusSymLand		= true;
					}
				}
			}
			else
			{
				// Colossal reels check rows 1-12 against the colossal halves, both with and
				// without overlays, so a half under an overlay still counts.
				rowScanMaxReel				= 1;
				
				for (; rowScanMaxReel < 13; ++rowScanMaxReel)
				{
					if (GetSymbolImageIndex(reel, rowScanMaxReel) == GetColossalBonusSymbolTop() ||
						GetSymbolImageIndex(reel, rowScanMaxReel) == GetColossalBonusSymbolBottom() ||
						GetSymbolImageIndexIgnoringOverlays(reel, rowScanMaxReel) == GetColossalBonusSymbolTop() ||
						GetSymbolImageIndexIgnoringOverlays(reel, rowScanMaxReel) == GetColossalBonusSymbolBottom())
					{
						didBonusSymLand		= true;
					}
				}
			}

			return didBonusSymLand;
		}

		/// <summary>
		/// Returns the same value as GetNumberOfReelsWithBonusSymbols.
		/// </summary>
		int GetForDragBonusCount()
		{
			int iResult = m_nBonusTriggerSoundsPlayed;

			return iResult;
		}

		/// <summary>
		/// For the five bonus ids this game uses, redraws the whole slot scene after the base pass,
		/// in layer order: plate, case, logos, buttons, symbols, paylines, text, skittles and
		/// overlay. The reels stay visible under bonus overlays. Other ids draw only what the base
		/// drew.
		/// </summary>
		public override void RenderBonusRound()
		{
			base.RenderBonusRound();
			
			if (GetCurrentBonusID() == FD_MY_ON_REELS 		|| GetCurrentBonusID() == FD_MY_BONUS_FS 	||
				GetCurrentBonusID() == FD_MY_TRANS_IN 		|| GetCurrentBonusID() == FD_MY_TRANS_OUT 	||
				GetCurrentBonusID() == FD_MY_RETRIG)
			{
				RenderReelPlateLayer();
				RenderCaseDenomination();
				RenderGameLogoAndInfoBanners();
				RenderSlotCaseButtons();
				RenderPreSymbolLayer();
				RenderSymbolsLayer();
				RenderSavedSymbolsLayer();
				RenderSymbolOverlayLayer();
				RenderPaylineLayer();
				RenderPaylineOverlayLayer();
				RenderCreditAndBetInformation();
				RenderDashboardInformationText();
				
				if (SlotGame.CONFIG_drawSkittles)
				{
					RenderSkittles();
				}
				
				RenderGameOverlay();
			}
		}

		/// <summary>
		/// Line text. In free spins, an index whose (index - 1) is not a multiple of four reads
		/// "Pays 5x At": index 2 gives remainder 1 and the 5x text, index 5 gives remainder 0 and
		/// the plain text. In the base game every line uses the plain text.
		/// </summary>
		public override string GetLinePayText(int paylineIndex, long creditsWon)
		{
			int baseIndex = paylineIndex;
			
			if ((baseIndex - 1) % 4 != 0 && m_bDoingFreeSpins == true)
			{
				return "Line " + paylineIndex.ToString() + " Pays 5x At " + PhantomSlotUtil.GetCreditsString(creditsWon, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
			}
			else if ((baseIndex - 1) % 4 == 0 && m_bDoingFreeSpins == true)
			{
				return "Line " + paylineIndex.ToString() + " Pays " + PhantomSlotUtil.GetCreditsString(creditsWon, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
			}

			return "Line " + paylineIndex.ToString() + " Pays " + PhantomSlotUtil.GetCreditsString(creditsWon, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
		}

		/// <summary>
		/// Draws the help page for m_iCurrentPaychartIndex scaled to 0.88 by 0.923, then the button
		/// panel. A button is highlighted while the mouse is held over it. The button rects are
		/// rebuilt on every call.
		/// </summary>
		public override void RenderPaycharts()
		{
			// Scale the payglasses so that they fit
			RenderTransform paychartTransform = new RenderTransform();
			paychartTransform.xScale = 0.88f;
			paychartTransform.yScale = 0.923f;
			
			if (useBaseClassFunctionality)
			{
				base.RenderPaycharts();
			}
			else
			{
				// Indices 0-5 are the six help pages created in InitPhantomTextures.
				if (m_iCurrentPaychartIndex == 0)
				{
					payglass1Drawable.Draw(paychartDrawRect, paychartTransform);
				}
				else if (m_iCurrentPaychartIndex == 1)
				{
					payglass2Drawable.Draw(paychartDrawRect, paychartTransform);
				}
				else if (m_iCurrentPaychartIndex == 2)
				{
					payglass3Drawable.Draw(paychartDrawRect, paychartTransform);
				}
				else if (m_iCurrentPaychartIndex == 3)
				{
					payglass4Drawable.Draw(paychartDrawRect, paychartTransform);
				}
				else if (m_iCurrentPaychartIndex == 4)
				{
					payglass5Drawable.Draw(paychartDrawRect, paychartTransform);
				}
				else if (m_iCurrentPaychartIndex == 5)
				{
					payglass6Drawable.Draw(paychartDrawRect, paychartTransform);
				}
				else if (m_iCurrentPaychartIndex == 6)
				{
					payglass7Drawable.Draw(paychartDrawRect, paychartTransform);
				}
				else if (m_iCurrentPaychartIndex == 7)
				{
					payglass8Drawable.Draw(paychartDrawRect, paychartTransform);
				}
				else if (m_iCurrentPaychartIndex == 8)
				{
					payglass9Drawable.Draw(paychartDrawRect, paychartTransform);
				}
				else if (m_iCurrentPaychartIndex == 9)
				{
					payglass10Drawable.Draw(paychartDrawRect, paychartTransform);
				}
				else if (m_iCurrentPaychartIndex == 10)
				{
					payglass11Drawable.Draw(paychartDrawRect, paychartTransform);
				}
				
				// The panel is drawn after the page so it sits on top, and each highlight is drawn
				// over the panel.
				paychartButtonPanelDrawable.Draw(paychartButtonPanelDrawRect, paychartButtonPanelUVRect);
				
				PhantomPoint mousePos = PhantomUtil.GetCurrentMouseCoord();
				
				paychartPrevButtonRect = new PhantomRect(0.343f, 0.7633f, 0.038625002f, 0.030555556f);
				paychartReturnButtonRect = new PhantomRect(0.4421875f, 0.759f, 0.11484375f, 0.033333335f);
				paychartNextButtonRect = new PhantomRect(0.61640626f, 0.7633333f, 0.038625002f, 0.030555556f);
				
				// Only the first matching button is highlighted, and only while mouse button 0 is
				// down.
				if (paychartPrevButtonRect.Contains(mousePos) && Input.GetMouseButton(0))
				{
					paychartButtonPanelDrawable.Draw(paychartPrevButtonMODrawRect, paychartPrevButtonMOUVRect);
				}
				else if (paychartReturnButtonRect.Contains(mousePos) && Input.GetMouseButton(0))
				{
					paychartButtonPanelDrawable.Draw(paychartReturnButtonMODrawRect, paychartReturnButtonMOUVRect);
				}
				else if (paychartNextButtonRect.Contains(mousePos) && Input.GetMouseButton(0))
				{
					paychartButtonPanelDrawable.Draw(paychartNextButtonMODrawRect, paychartNextButtonMOUVRect);
				}
			}
		}

		/// <summary>
		/// Asks for the special-symbols layer while a retrigger is being shown or run during free
		/// spins. In every other case the flag is left as the base left it.
		/// </summary>
		public override void DrawSpecialCasesForSpecialSymbols()
		{
			if (m_bDoingFreeSpins && m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED &&
				GetCurrentBonusID() == FD_MY_RETRIG)
				bNeedToDrawSpecialSymbolsLayer = true;
			
			if (m_bDoingFreeSpins && m_eGameState == GameStates.DOING_BONUS &&
				GetCurrentBonusID() == FD_MY_RETRIG)
				bNeedToDrawSpecialSymbolsLayer = true;
		}

		/// <summary>
		/// Updates and draws the overlay sprites in a fixed order, so later ones sit on top: tally
		/// text over the tally box, and transition text over the flames.
		/// </summary>
		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			pSprite_5X.Update();
			pSprite_5X.Draw();
			
			pSprite_TallyBox.Update();
			pSprite_TallyBox.Draw();
			
			pSprite_BonusIntro.Update();
			pSprite_BonusIntro.Draw();
			
			pSprite_FreeSpinsAwarded.Update();
			pSprite_FreeSpinsAwarded.Draw();
			
			pSprite_MoreFreeSpins.Update();
			pSprite_MoreFreeSpins.Draw();

			touchToStartButton.Update();
			touchToStartButton.Draw();
			
			pSprite_TextBonusIntro_FS.Update();
			pSprite_TextBonusIntro_FS.Draw();
			
			pSprite_TextFSAwarded.Update();
			pSprite_TextFSAwarded.Draw();
			
			pSprite_TextTally.Update();
			pSprite_TextTally.Draw();
			
			pSprite_TransitionFlames.Update();
			
			pSprite_TransitionFlames.Draw();
			
			pSprite_TransitionText.Update();
			pSprite_TransitionText.Draw();
		}

		public override void RenderSymbolsLayer()
		{
			base.RenderSymbolsLayer();
		}

		/// <summary>
		/// Does nothing with insta spins on. Once per spin it starts the four wild animations and
		/// flags wilds touched by a winning payline, on main rows 1-4 and colossal rows 1-12. On
		/// every call it also animates the cells listed for the current line when that line is a
		/// SPECIFIC_SYMBOLS win.
		/// </summary>
		public override void SetAllWinningSymbolsToAnimate()
		{
           	if (bInstaSpinsEnabled)
			{
				return;
			}
           	float timeStampMS = PhantomUtil.PhantomGetTimeMS();
			
			// Cleared at once, so later calls in the same spin skip the wild scan.
			if (bAnimateSymbolsOncePerSpin)
			{
				bAnimateSymbolsOncePerSpin = false;

				animatingSymbols[FD_SYMBOL_WILD].StartAnimating();
				animatingSymbols[FD_SYMBOL_FS_WILD].StartAnimating();
				animatingSymbols[FD_SYMBOL_COL_WILD].StartAnimating();
				animatingSymbols[FD_SYMBOL_COL_FS_WILD].StartAnimating();
				
				for (int scanReelWild = 0; scanReelWild < 5; ++scanReelWild)
				{
					for (int rowCount = 1; rowCount < 5; ++rowCount)
					{
						// Main reels compare against GetWildSymbol, and colossal reels below
						// against GetColossalWildSymbol, so the wild of the current mode is
						// matched.
						if (GetSymbolImageIndex(scanReelWild, rowCount) == GetWildSymbol())
						{
							if (DoesAWinningPaylineTouchSymbolSpot(scanReelWild, rowCount, false))
							{
								slotReels[scanReelWild].SetSymbolToAnimate(rowCount);
							}
						}
					}
				}
				
				for (int scanReelWild = 5; scanReelWild < 10; ++scanReelWild)
				{
					for (int rowCount = 1; rowCount < 13; ++rowCount)
					{
						if (GetSymbolImageIndex(scanReelWild, rowCount) == GetColossalWildSymbol())
						{
							if (DoesAWinningPaylineTouchSymbolSpot(scanReelWild, rowCount, false))
							{
								slotReels[scanReelWild].SetSymbolToAnimate(rowCount);
								// Colossal reel r, row n maps to shrinkingWilds[r - 5, n - 1];
								// that wild plays tiles 0-12 starting now.
								shrinkingWilds[scanReelWild - 5, rowCount - 1].QueueTilemapAnimationOnWildSymbol(timeStampMS, 0, 12, 16f);
							}
						}
					}
				}
			}
			
			// Reads the current winning line by index. AdvanceWinningLines keeps that index below
			// currentWinningLines.Size() by wrapping it to 0.
			WinningLineInfo virtualWinningLine = currentWinningLines[m_iCurrentWinningLineIndex];
			
			if (virtualWinningLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
			{
				for (int scanSymbol = 0; scanSymbol < virtualWinningLine.symbolsOfInterest.Size(); ++scanSymbol)
				{
					SlotSymbolPosition scanB = virtualWinningLine.symbolsOfInterest[scanSymbol];
					
					slotReels[scanB.reel].SetSymbolToAnimate(scanB.row);
				}
			}
		}

		/// <summary>
		/// Moves to the next winning line, wrapping to 0 and marking all lines as shown. It then
		/// re-animates symbols and replays the win sound unless the cycle just wrapped.
		/// </summary>
		public override void AdvanceWinningLines()
		{
			int oldWinningLineIndex = m_iCurrentWinningLineIndex;
			
			if (++m_iCurrentWinningLineIndex >= currentWinningLines.Size())
			{
				m_iCurrentWinningLineIndex = 0;
				m_bShownAllWinningPaylines = true;
			}
			
			if (m_iCurrentWinningLineIndex != oldWinningLineIndex)
			{
				m_bChangedPaylines = true;
			}
			
			paylineRenderer.SetLastPaylineChangedTime();
			
			SetAllWinningSymbolsToAnimate();
			
			m_pSampleWinningSymbol.Stop();
			m_pSampleWinningWild.Stop();
			
			if (!m_bShownAllWinningPaylines)
			{
				PlayWinningSymbolSound();
			}
			
			// Lines with a negative index, such as the scatter line from SetScatterPayout, stay up
			// for 1000 ms; paylines stay up for 400 ms.
			if (currentWinningLines[m_iCurrentWinningLineIndex].paylineIndex < 0)
				m_fPaylineCycleRate = 1000f;
			else
				m_fPaylineCycleRate = 400f;
		}

		/// <summary>
		/// Tells whether any current winning line passes through a cell. It stops at the first hit,
		/// and a line touches a cell only on one of its first winningSymbolCount reels where the
		/// payline shape's row matches. For example, a three-symbol win covers reels 0-2 of its set
		/// only.
		/// </summary>
		public override bool DoesAWinningPaylineTouchSymbolSpot(int reel, int row, bool bCheckScatteredLines)
		{
			int i				= 0;
			bool didTouch		= false;
			
			for (i = 0; 	!didTouch && i < currentWinningLines.Size(); 						++i)
			{
				if (currentWinningLines[i].winningLineType == WinningLineTypes.NORMAL_PAYLINE)
				{
					// Normal paylines are split by index: multiples of four are checked against
					// main reels 0-4 and all other indices against colossal reels 5-9. Of 100
					// lines, 25 serve main cells and 75 serve colossal cells.
					if (reel < 5)
					{
						if (currentWinningLines[i].paylineIndex % 4 == 0)
						{
							int j				= 0;
							
							for (; !didTouch && j < currentWinningLines[i].winningSymbolCount; 	++j)
							{
								if (j == reel && SlotUtilityFunctions.GetPaylineShape(currentWinningLines[i].paylineIndex, m_eSlotType).GetRowForReel(j) == row)
								{
									didTouch	= true;
								}
							}
						}
					}
					else
					{
						// Colossal reels are shifted to the shape's reel numbering with reel - 5,
						// so reel 7 is compared with shape reel 2.
						if (currentWinningLines[i].paylineIndex % 4 != 0)
						{
							int j				= 0;
							
							for (; !didTouch && j < currentWinningLines[i].winningSymbolCount; 	++j)
							{
								if (j == (reel - 5) && SlotUtilityFunctions.GetPaylineShape(currentWinningLines[i].paylineIndex, m_eSlotType).GetRowForReel(j) == row)
								{
									didTouch	= true;
								}
							}
						}
					}
				}
				else if (bCheckScatteredLines && currentWinningLines[i].winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
				{
					// With bCheckScatteredLines, a SPECIFIC_SYMBOLS line touches any main-reel
					// cell that shows one of its winning symbols, scanning rows 1 to the main row
					// count.
					for (int scanReel = 0; !didTouch && scanReel < m_iNumberOfReels; 	++scanReel)
					{
						int j			= 1;
						
						for (; !didTouch && j < SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1; ++j)
						{
							int k		= 0;
							
							for (; !didTouch && k < currentWinningLines[i].GetWinningSymbolTypeCount(); ++k)
							{
								if (currentWinningLines[i].GetWinningSymbol(k) == GetSymbolImageIndex(scanReel, j))
								{
									if (scanReel == reel && j == row)
									{
										didTouch 	= true;
									}
								}
							}
						}
					}
				}
			}
			
			return didTouch;
		}

		/// <summary>
		/// Only advances the dummy sprite's queued actions. UpdateBonus calls this first, so
		/// ActionsComplete reflects this frame.
		/// </summary>
		public override void UpdateGameOverlayLayer()
		{
			pSprite_ForDragDummySprite.Update();
		} 
		
		/// <summary>
		/// Bonus rounds here take no input; they end on timers.
		/// </summary>
		public override void HandleBonusInput()
		{
		}

		/// <summary>
		/// Bonus halves are drawn above the wild-transfer effect.
		/// </summary>
		public override bool SymbolDrawsOverWildTransfer(int symbol)
		{
			return SymbolIsBonus(symbol);
		}

		/// <summary>
		/// Sets up the two bonuses that run their own timelines. The tally (FD_MY_TRANS_OUT)
		/// darkens the screen, shows the total free-spin win for about three seconds, plays the
		/// tally sound and stops the free-spin music. The retrigger (FD_MY_RETRIG) shows the extra
		/// spin count for about two seconds and adds those spins. Each queues a wait on
		/// pSprite_ForDragDummySprite, and UpdateBonus turns the end of that wait into
		/// CheckPayoutStatus.
		/// </summary>
		public override void InitBonus()
		{
			base.InitBonus();
			
			float currTime = PhantomUtil.PhantomGetTimeMS();
			
			if (GetCurrentBonusID() == FD_MY_TRANS_OUT)
			{
				// The dark overlay fades from 0 to 0.85 over 100 ms;
				// UpdateTransitionOutOfFreeSpinMode later fades it back to 0.
				pSprite_DarkOverlay.QueueFade(currTime, 0f, 0.85f, 100f);
				pSprite_TextFSAwarded.SetMidPosition(0.5f, 0.2f);
				
				pSprite_TallyBox.QueueFade(currTime, 0f, 1f, 250f);
				// Tally box fades in over 250 ms and starts fading out 3000 ms later. The text
				// below fades out 150 ms earlier, at 2850.
				pSprite_TallyBox.QueueFade(currTime + 3000f, 1f, 0f, 250f);
				
				// The shown amount is the free-spin total plus iFreeSpinWinOffset.
				pSprite_TextTally.SetText(PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, 
																			m_eCurrentDenomination, m_bShowAsCash, false,
																			SlotGame.CONFIG_usingCredits, m_iBetPerLine));
				pSprite_TextTally.QueueFade(currTime, 0f, 1f, 250f);
				pSprite_TextTally.QueueFade(currTime + 2850f, 1f, 0f, 250f);
				pSprite_ForDragDummySprite.QueuePlaySound(currTime, pSample_Forbidden_Dragons_Bonus_Tally, false);
				
				// Free Spins Over
				StopFreeSpinMusic();
				
				// The 3500 ms waits on both sprites outlast the fades. UpdateBonus waits on the
				// dummy sprite and UpdateTransitionOutOfFreeSpinMode waits on the tally box.
				pSprite_ForDragDummySprite.QueueDummyAction(currTime, 3500f);
				pSprite_TallyBox.QueueDummyAction(currTime, 3500f);
			}
			else if (GetCurrentBonusID() == FD_MY_RETRIG)
			{
				pSprite_MoreFreeSpins.QueueFade(currTime, 0f, 1f, 250f);
				pSprite_MoreFreeSpins.QueueFade(currTime + 2000f, 1f, 0f, 250f);
				
				// Shows the award for the current bonus count, for example 8 for three bonus
				// reels.
				pSprite_TextFSAwarded.SetText("" + GetForDragFreeSpinsWon());
				
				pSprite_TextFSAwarded.SetMidPosition(0.5f, 0.31f);
				pSprite_TextFSAwarded.QueueFade(currTime, 0f, 1f, 250f);
				pSprite_TextFSAwarded.QueueFade(currTime + 2000f, 1f, 0f, 250f);
				
				// Adds that many spins to the free spins remaining while the message is still on
				// screen.
				AdjustNumberOfFreeSpins(GetForDragFreeSpinsWon(), true);
				
				// The 4000 ms wait covers the 2000 ms display and its 250 ms fade-out.
				pSprite_ForDragDummySprite.QueueDummyAction(currTime, 4000f);
			}
		}

		/// <summary>
		/// Updates the dummy sprite, runs the base update, and then ends either custom bonus once
		/// the dummy sprite's queue is empty.
		/// </summary>
		public override void UpdateBonus()
		{
			UpdateGameOverlayLayer();
			base.UpdateBonus();
			
			if (GetCurrentBonusID() == FD_MY_TRANS_OUT)
			{
				if (pSprite_ForDragDummySprite.ActionsComplete())
				{
					CheckPayoutStatus();
				}
			}
			else if (GetCurrentBonusID() == FD_MY_RETRIG)
			{
				if (pSprite_ForDragDummySprite.ActionsComplete())
				{
					CheckPayoutStatus();
				}
			}
		}

		public override string GetTriggeredBonusText()
		{
			return string.Empty;
		}

		/// <summary>
		/// Runs as each reel stops. It shows bonus tether animations, counts reels with bonus
		/// halves and plays the matching trigger sound, and asks for anticipation on the next reel
		/// when a trigger or a wild line-up looks close. It also records main reels that landed
		/// fully wild.
		/// </summary>
		public override void HandleReelLandedEvent(int reel, int row)
		{
			bool additionalAnticipation		= false;
			
			base.HandleReelLandedEvent(reel, row);
			
			// The tether block below skips reel 7 until one reel and reel 9 until two reels have
			// shown tethers. Any other reel holding a bonus half of any block, looked up ignoring
			// overlays, adds one to bonusSymbolsLanded.
			float currTime = PhantomUtil.PhantomGetTimeMS();
			
			// handling display of tethers left to right except as is appropriate for overlapping symbols
			if ((bonusSymbolsLanded < 1 && reel == 7) 					||  
				(bonusSymbolsLanded < 2 && reel == 9))
			{
				// do nothing
			}
			else if (GetNumberOfSymbolsOnReelIgnoringOverlays(reel, FD_SYMBOL_BONUS_TOP, false) > 0 		|| 
					 GetNumberOfSymbolsOnReelIgnoringOverlays(reel, FD_SYMBOL_BONUS_BOT, false) > 0 		||
					 GetNumberOfSymbolsOnReelIgnoringOverlays(reel, FD_SYMBOL_COL_BONUS_TOP, false) > 0 || 
					 GetNumberOfSymbolsOnReelIgnoringOverlays(reel, FD_SYMBOL_COL_BONUS_BOT, false) > 0 ||
					 GetNumberOfSymbolsOnReelIgnoringOverlays(reel, FD_SYMBOL_FS_BONUS_TOP, false) > 0 ||
					 GetNumberOfSymbolsOnReelIgnoringOverlays(reel, FD_SYMBOL_FS_BONUS_BOT, false) > 0 ||
					 GetNumberOfSymbolsOnReelIgnoringOverlays(reel, FD_SYMBOL_COL_FS_BONUS_TOP, false) > 0 || 
					 GetNumberOfSymbolsOnReelIgnoringOverlays(reel, FD_SYMBOL_COL_FS_BONUS_BOT, false) > 0 )
			{
				bonusSymbolsLanded++;
				
				// If two reels already have tethers when reel 4 lands, reel 5 gets anticipation.
				if (bonusSymbolsLanded >= 2  && reel == 4)
				{
					additionalAnticipation	= true;
				}
				
				// Scans rows 1-4 on main reels and 1-12 on colossal reels. For each bonus half
				// found, both landing sprites at [tetherReel, row] play burst tiles 0-22 and fade
				// out over 250 ms starting 1437.5 ms later.
				int rowScanMax						= reel >= 5 ? 12 : 4 ;
				int tetherReel						= reel;

				for (int scanRows = 1; 	scanRows <= rowScanMax;		++scanRows)
				{
					if (SymbolIsBonus(GetSymbolImageIndex(tetherReel, scanRows)))
					{
						pSprite_Main_BonusLandingAnim[tetherReel, scanRows].SetFadeLevel(1f);
						pSprite_Main_BonusLandingAnim[tetherReel, scanRows].QueueTileMapAnimation(currTime, 0, FD_SYMBOL_CLUB, 16f);
						pSprite_Main_BonusLandingAnim[tetherReel, scanRows].QueueFade(currTime + 1437.5f, 0, 250);
						
						pSprite_Col_BonusLandingAnim[tetherReel, scanRows].SetFadeLevel(1f);
						pSprite_Col_BonusLandingAnim[tetherReel, scanRows].QueueTileMapAnimation(currTime, 0, FD_SYMBOL_CLUB, 16f);
						pSprite_Col_BonusLandingAnim[tetherReel, scanRows].QueueFade(currTime + 1437.5f, 0, 250);
						
						// After a hit, the tether moves one reel to the right, except on reel 9,
						// where the scan skips the next row instead.
						if (reel != 9)
						{
							tetherReel++;
						}
						if (reel == 9)
						{
							scanRows++;
						}
					}
				}
			}

			// determine if the bottom half of the bottom bonus symbol landed
			if (bonusSymbolsLanded >= 2)
			{
				// With two or more tethered reels, landing reels 3, 4, 6 and 8 also ask for
				// anticipation on the following reel.
				if (reel == 3 || reel == 4 || reel == 6 || reel == 8)
				{
					additionalAnticipation	= true;
				}
			}
			
			int overwriteBonusTriggerSoundsPlayed	= 3;
			
			overwriteBonusTriggerSoundsPlayed -= m_nBonusTriggerSoundsPlayed;
			
			// Counted once per eligible reel that holds a bonus half of the current mode. The
			// sound index is the new count.
			if (DidABonusSymbolLand(reel))
			{
				m_nBonusTriggerSoundsPlayed++;
				
				// Reels up to 6 always play their sound, reel 7 only at count 2 or more, and reel
				// 9 only at 3 or more. Example with bonus halves on reels 0 and 7: reel 0 plays
				// TRIG1 at count 1 and reel 7 plays TRIG2 at count 2.
				if (reel <= 6)
				{
					pSample_BonusTrigArray[m_nBonusTriggerSoundsPlayed].Play();
				}
				else if (reel == 7 && m_nBonusTriggerSoundsPlayed >= 2)
				{
					pSample_BonusTrigArray[m_nBonusTriggerSoundsPlayed].Play();
				}
				else if (reel == 9 && m_nBonusTriggerSoundsPlayed >= 3)
				{
					pSample_BonusTrigArray[m_nBonusTriggerSoundsPlayed].Play();
				}
			}
			
			// Anticipation targets the reel after this one. The only reels that set this flag are
			// 3, 4, 6 and 8, so the target is at most 9.
			if (additionalAnticipation)
			{
				DoReelAnticipation(reel + 1);
			}

			// for wild animation: determine if a full reel of wilds landed on reel indexed by reel
			// to set bFullReelWild[reel] = true
			if (reel < 5)
			{
				// All four main rows wild, a count of 4, marks the reel as fully wild.
				if (GetNumberOfSymbolsOnReel(reel, GetWildSymbol(), true) == 4)
				{
					bFullReelWild[reel] = true;
				}
			}
			
			// do reel anticipation if at least 2 reels already landed with a full reel of wild symbols
			if (reel <= 3)
			{
				// Counts fully wild reels from 0 up to the landing reel. Two or more when a reel
				// 0-3 lands ask for anticipation on the next reel: if reels 0 and 1 are fully
				// wild, reel 1's landing gives a count of 2 and animates reel 2.
				int bFullReelWildCount 	= 0;
				
				for (int i = 0; i <= reel; i++)
				{
					if (bFullReelWild[i]) 
					{
						bFullReelWildCount++;
					}
				}
				
				if (bFullReelWildCount > 1)
				{
					DoReelAnticipation(reel + 1);
				}
			}
		}
		
		// payline multiplier for free spins
		public override int GetMultiplierForPayline(int payline)
		{
			if ((payline % 4) != 0 && m_bDoingFreeSpins == true)
			{
				return 5;
			}
			
			return 1;
		}

		/// <summary>
		/// During free spins, runs the payline payouts once only to see whether a 5x line won,
		/// clears those lines again, and shows the 5X pop if one did. The base call then computes
		/// the real payouts from scratch.
		/// </summary>
		public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayouts)
		{
			// special case payline payout
			if(m_bDoingFreeSpins == true)
			{
				bool is5XPaylinesPaid = false;
				
				ClearWinningLines();
				
				DoPaylinePayouts();
				
				// Scans the lines DoPaylinePayouts just produced; any index that is not a multiple
				// of four is a 5x line.
				for (int i = 0; i < currentWinningLines.Size(); ++i)
				{
					if ((currentWinningLines[i].paylineIndex%4) != 0)
					{
						is5XPaylinesPaid = true;
					}
				}
				
				ClearWinningLines();
				
				if(is5XPaylinesPaid == true)
				{
					// 5X pop: scales from 0.5 to 1.1 over 250 ms while fading in over 150 ms,
					// settles from 1.1 to 1 at +300 ms, and fades out over 150 ms from +800.
					pSprite_5X.QueueScale(PhantomUtil.PhantomGetTimeMS(), 0.5f, 1.1f, 250);
					pSprite_5X.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0, 1, 150);
					pSprite_5X.QueueScale(PhantomUtil.PhantomGetTimeMS()+300, 1.1f, 1, 150);
					pSprite_5X.QueueFade(PhantomUtil.PhantomGetTimeMS()+800, 1, 0, 150);
				}
			}
			
			// do normal base game stuff
			base.SetSlotToPayout(bDoPaylinePayouts, bDoScatterPayouts, bDoBonusOnlyPayouts);
		}

		/// <summary>
		/// Scores bonus halves as a scatter. Only a nonzero payout creates a line, which marks the
		/// first bonus cell of each reel and broadcasts the scatter pay. Example: halves on reels
		/// 0, 2 and 7 give a count of 3 and pay GetSymbolPayout(top, 3) times the total bet.
		/// </summary>
		public override void SetScatterPayout()
		{
			WinningLineInfo winningLine			= new WinningLineInfo();
			int scatterReelCount				= 0;
			int columnsThatCount				= m_iTotalNumberOfReels;
			
			// Each reel adds 1 if it shows a main bonus half of the current mode and 1 more if it
			// shows a colossal half, both looked up ignoring overlays.
			for (int scanReel = 0; 	scanReel < m_iTotalNumberOfReels; 	++scanReel)
			{
				if (GetNumberOfSymbolsOnReelIgnoringOverlays(scanReel, GetBonusSymbolTop(), false) + GetNumberOfSymbolsOnReelIgnoringOverlays(scanReel, GetBonusSymbolBottom(), false) > 0)
				{
					scatterReelCount ++;
				}
				
				if (GetNumberOfSymbolsOnReelIgnoringOverlays(scanReel, GetColossalBonusSymbolTop(), false) + GetNumberOfSymbolsOnReelIgnoringOverlays(scanReel, GetColossalBonusSymbolBottom(), false) > 0)
				{
					scatterReelCount++;
				}
			}
			
			// At most ten points are possible; the count is capped at 5.
			scatterReelCount					= Mathf.Clamp(scatterReelCount, 0, 5);

			// Paid on the total bet rather than per line, then scaled by GetMultiplierForPayout
			// and m_iPowerMultiplier below.
			long creditsWon 					= (GetSymbolPayout(GetBonusSymbolTop(), scatterReelCount) * GetTotalBetAmount(false));
			
			if (creditsWon > 0)
			{
				winningLine.winningLineType		= WinningLineTypes.SPECIFIC_SYMBOLS;
				winningLine.paylineIndex		= -1;
				winningLine.payboxColor			= SlotUtilityFunctions.GetScatterPayboxColor(m_eSlotType);
				
				winningLine.creditsWon			= creditsWon * GetMultiplierForPayout() * m_iPowerMultiplier;
				winningLine.winningSymbolCount	= scatterReelCount;
				winningLine.ClearWinningSymbols();
				winningLine.AddWinningSymbol(GetBonusSymbolTop());
				
				// Stops at the first bonus cell on each reel, so a reel contributes one symbol of
				// interest however many halves it shows.
				for (int scanReel = 0; scanReel < columnsThatCount; ++scanReel)
				{
					bool bonusFoundOnReel		= false;
					int colossalMaxCheck 		= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType) + 1;
					
					if (scanReel > 4)
						colossalMaxCheck = SlotUtilityFunctions.GetColossalSlotRowCount(m_eSlotType) + 1;
					
					for (int scanSpot = 1; 	!bonusFoundOnReel && scanSpot < colossalMaxCheck; ++scanSpot)
					{
						int currSym			= GetSymbolImageIndexIgnoringOverlays(scanReel, scanSpot);
						
						if (currSym == GetBonusSymbolTop() || currSym == GetBonusSymbolBottom() ||
							currSym == GetColossalBonusSymbolTop() || currSym == GetColossalBonusSymbolBottom())
						{
							bonusFoundOnReel = true;
							winningLine.AddSymbolOfInterest(scanReel, scanSpot);
						}
					}
				}
				
				winningLine.text				= GetScatterPaidText(winningLine.creditsWon);
				AddWinningLine(winningLine);
				
				SlotEventDispatcher.Broadcast(new SlotEventScatterPay(scatterReelCount, m_bDoingFreeSpins, winningLine.creditsWon));
			}
		}

		/// <summary>
		/// Treats the lettered pieces of one dragon family in one block as the same symbol. Any
		/// main gold piece A-D matches the other three, and colossal pieces A-H match each other;
		/// the same holds for green and for both free-spin blocks. Pieces never match across
		/// families or blocks, and a piece is not listed as matching itself.
		/// </summary>
		public override bool SymbolCountsAsSymbol(int controlSymbol, int candidateSymbol)
		{
			switch (controlSymbol)
			{
				case FD_SYMBOL_GOLD_DRAGON_A:	if (candidateSymbol == FD_SYMBOL_GOLD_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_GOLD_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_GOLD_DRAGON_D) { return true; }
												break;

				case FD_SYMBOL_GOLD_DRAGON_B:	if (candidateSymbol == FD_SYMBOL_GOLD_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_GOLD_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_GOLD_DRAGON_D) { return true; }
												break;

				case FD_SYMBOL_GOLD_DRAGON_C:	if (candidateSymbol == FD_SYMBOL_GOLD_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_GOLD_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_GOLD_DRAGON_D) { return true; }
												break;

				case FD_SYMBOL_GOLD_DRAGON_D:	if (candidateSymbol == FD_SYMBOL_GOLD_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_GOLD_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_GOLD_DRAGON_C) { return true; }
												break;

				case FD_SYMBOL_GREEN_DRAGON_A:	if (candidateSymbol == FD_SYMBOL_GREEN_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_GREEN_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_GREEN_DRAGON_D) { return true; }
												break;

				case FD_SYMBOL_GREEN_DRAGON_B:	if (candidateSymbol == FD_SYMBOL_GREEN_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_GREEN_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_GREEN_DRAGON_D) { return true; }
												break;

				case FD_SYMBOL_GREEN_DRAGON_C:	if (candidateSymbol == FD_SYMBOL_GREEN_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_GREEN_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_GREEN_DRAGON_D) { return true; }
												break;

				case FD_SYMBOL_GREEN_DRAGON_D:	if (candidateSymbol == FD_SYMBOL_GREEN_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_GREEN_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_GREEN_DRAGON_C) { return true; }
												break;

				case FD_SYMBOL_FS_GOLD_DRAGON_A:	if (candidateSymbol == FD_SYMBOL_FS_GOLD_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_FS_GOLD_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_FS_GOLD_DRAGON_D) { return true; }
												break;

				case FD_SYMBOL_FS_GOLD_DRAGON_B:	if (candidateSymbol == FD_SYMBOL_FS_GOLD_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_FS_GOLD_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_FS_GOLD_DRAGON_D) { return true; }
												break;

				case FD_SYMBOL_FS_GOLD_DRAGON_C:	if (candidateSymbol == FD_SYMBOL_FS_GOLD_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_FS_GOLD_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_FS_GOLD_DRAGON_D) { return true; }
												break;

				case FD_SYMBOL_FS_GOLD_DRAGON_D:	if (candidateSymbol == FD_SYMBOL_FS_GOLD_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_FS_GOLD_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_FS_GOLD_DRAGON_C) { return true; }
												break;

				case FD_SYMBOL_FS_GREEN_DRAGON_A:	if (candidateSymbol == FD_SYMBOL_FS_GREEN_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_FS_GREEN_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_FS_GREEN_DRAGON_D) { return true; }
												break;

				case FD_SYMBOL_FS_GREEN_DRAGON_B:	if (candidateSymbol == FD_SYMBOL_FS_GREEN_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_FS_GREEN_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_FS_GREEN_DRAGON_D) { return true; }
												break;

				case FD_SYMBOL_FS_GREEN_DRAGON_C:	if (candidateSymbol == FD_SYMBOL_FS_GREEN_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_FS_GREEN_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_FS_GREEN_DRAGON_D) { return true; }
												break;

				case FD_SYMBOL_FS_GREEN_DRAGON_D:	if (candidateSymbol == FD_SYMBOL_FS_GREEN_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_FS_GREEN_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_FS_GREEN_DRAGON_C) { return true; }
												break;

				case FD_SYMBOL_COL_GOLD_DRAGON_A:	if (candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_D ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_E ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_F ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_G ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_H) { return true; }
												break;

				case FD_SYMBOL_COL_GOLD_DRAGON_B:	if (candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_D ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_E ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_F ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_G ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_H) { return true; }
												break;

				case FD_SYMBOL_COL_GOLD_DRAGON_C:	if (candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_D ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_E ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_F ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_G ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_H) { return true; }
												break;

				case FD_SYMBOL_COL_GOLD_DRAGON_D:	if (candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_E ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_F ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_G ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_H) { return true; }
												break;

				case FD_SYMBOL_COL_GOLD_DRAGON_E:	if (candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_D ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_F ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_G ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_H) { return true; }
												break;

				case FD_SYMBOL_COL_GOLD_DRAGON_F:	if (candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_D ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_E ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_G ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_H) { return true; }
												break;

				case FD_SYMBOL_COL_GOLD_DRAGON_G:	if (candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_D ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_E ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_F ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_H) { return true; }
												break;

				case FD_SYMBOL_COL_GOLD_DRAGON_H:	if (candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_D ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_E ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_F ||
														candidateSymbol == FD_SYMBOL_COL_GOLD_DRAGON_G) { return true; }
												break;


				case FD_SYMBOL_COL_GREEN_DRAGON_A:	if (candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_D ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_E ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_F ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_G ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_H) { return true; }
												break;

				case FD_SYMBOL_COL_GREEN_DRAGON_B:	if (candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_D ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_E ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_F ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_G ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_H) { return true; }
												break;

				case FD_SYMBOL_COL_GREEN_DRAGON_C:	if (candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_D ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_E ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_F ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_G ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_H) { return true; }
												break;

				case FD_SYMBOL_COL_GREEN_DRAGON_D:	if (candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_E ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_F ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_G ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_H) { return true; }
												break;

				case FD_SYMBOL_COL_GREEN_DRAGON_E:	if (candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_D ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_F ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_G ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_H) { return true; }
												break;

				case FD_SYMBOL_COL_GREEN_DRAGON_F:	if (candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_D ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_E ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_G ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_H) { return true; }
												break;

				case FD_SYMBOL_COL_GREEN_DRAGON_G:	if (candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_D ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_E ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_F ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_H) { return true; }
												break;

				case FD_SYMBOL_COL_GREEN_DRAGON_H:	if (candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_D ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_E ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_F ||
														candidateSymbol == FD_SYMBOL_COL_GREEN_DRAGON_G) { return true; }
												break;


				case FD_SYMBOL_COL_FS_GOLD_DRAGON_A:	if (candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_D ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_E ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_F ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_G ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_H) { return true; }
												break;

				case FD_SYMBOL_COL_FS_GOLD_DRAGON_B:	if (candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_D ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_E ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_F ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_G ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_H) { return true; }
												break;

				case FD_SYMBOL_COL_FS_GOLD_DRAGON_C:	if (candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_D ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_E ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_F ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_G ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_H) { return true; }
												break;

				case FD_SYMBOL_COL_FS_GOLD_DRAGON_D:	if (candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_E ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_F ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_G ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_H) { return true; }
												break;

				case FD_SYMBOL_COL_FS_GOLD_DRAGON_E:	if (candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_D ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_F ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_G ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_H) { return true; }
												break;

				case FD_SYMBOL_COL_FS_GOLD_DRAGON_F:	if (candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_D ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_E ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_G ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_H) { return true; }
												break;

				case FD_SYMBOL_COL_FS_GOLD_DRAGON_G:	if (candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_D ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_E ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_F ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_H) { return true; }
												break;

				case FD_SYMBOL_COL_FS_GOLD_DRAGON_H:	if (candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_D ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_E ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_F ||
														candidateSymbol == FD_SYMBOL_COL_FS_GOLD_DRAGON_G) { return true; }
												break;


				case FD_SYMBOL_COL_FS_GREEN_DRAGON_A:	if (candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_D ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_E ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_F ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_G ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_H) { return true; }
												break;

				case FD_SYMBOL_COL_FS_GREEN_DRAGON_B:	if (candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_D ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_E ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_F ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_G ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_H) { return true; }
												break;

				case FD_SYMBOL_COL_FS_GREEN_DRAGON_C:	if (candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_D ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_E ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_F ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_G ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_H) { return true; }
												break;

				case FD_SYMBOL_COL_FS_GREEN_DRAGON_D:	if (candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_E ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_F ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_G ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_H) { return true; }
												break;

				case FD_SYMBOL_COL_FS_GREEN_DRAGON_E:	if (candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_D ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_F ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_G ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_H) { return true; }
												break;

				case FD_SYMBOL_COL_FS_GREEN_DRAGON_F:	if (candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_D ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_E ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_G ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_H) { return true; }
												break;

				case FD_SYMBOL_COL_FS_GREEN_DRAGON_G:	if (candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_D ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_E ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_F ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_H) { return true; }
												break;

				case FD_SYMBOL_COL_FS_GREEN_DRAGON_H:	if (candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_A ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_B ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_C ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_D ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_E ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_F ||
														candidateSymbol == FD_SYMBOL_COL_FS_GREEN_DRAGON_G) { return true; }
												break;
			}
			
			// Control symbols with no case, and candidates outside the family, return false.
			return false;
		}


		/// <summary>
		/// Pay for a mixed-piece dragon win by count, the same in every block: gold pays 25, 50 and
		/// 250 for 3, 4 and 5, and green pays 20, 40 and 200. Other counts and symbols pay 0.
		/// </summary>
		public override int GetAnySymbolPay(int symbolType, int count)
		{
			switch (symbolType)
			{
				case FD_SYMBOL_GOLD_DRAGON_A:
				case FD_SYMBOL_GOLD_DRAGON_B:
				case FD_SYMBOL_GOLD_DRAGON_C:
				case FD_SYMBOL_GOLD_DRAGON_D:
				case FD_SYMBOL_FS_GOLD_DRAGON_A:
				case FD_SYMBOL_FS_GOLD_DRAGON_B:
				case FD_SYMBOL_FS_GOLD_DRAGON_C:
				case FD_SYMBOL_FS_GOLD_DRAGON_D:
				case FD_SYMBOL_COL_GOLD_DRAGON_A:
				case FD_SYMBOL_COL_GOLD_DRAGON_B:
				case FD_SYMBOL_COL_GOLD_DRAGON_C:
				case FD_SYMBOL_COL_GOLD_DRAGON_D:
				case FD_SYMBOL_COL_GOLD_DRAGON_E:
				case FD_SYMBOL_COL_GOLD_DRAGON_F:
				case FD_SYMBOL_COL_GOLD_DRAGON_G:
				case FD_SYMBOL_COL_GOLD_DRAGON_H:
				case FD_SYMBOL_COL_FS_GOLD_DRAGON_A:
				case FD_SYMBOL_COL_FS_GOLD_DRAGON_B:
				case FD_SYMBOL_COL_FS_GOLD_DRAGON_C:
				case FD_SYMBOL_COL_FS_GOLD_DRAGON_D:
				case FD_SYMBOL_COL_FS_GOLD_DRAGON_E:
				case FD_SYMBOL_COL_FS_GOLD_DRAGON_F:
				case FD_SYMBOL_COL_FS_GOLD_DRAGON_G:
				case FD_SYMBOL_COL_FS_GOLD_DRAGON_H:
					switch (count)
					{
						case 3: return 25;
						case 4: return 50;
						case 5: return 250;
					}
					break;
				
				case FD_SYMBOL_GREEN_DRAGON_A:
				case FD_SYMBOL_GREEN_DRAGON_B:
				case FD_SYMBOL_GREEN_DRAGON_C:
				case FD_SYMBOL_GREEN_DRAGON_D:
				case FD_SYMBOL_FS_GREEN_DRAGON_A:
				case FD_SYMBOL_FS_GREEN_DRAGON_B:
				case FD_SYMBOL_FS_GREEN_DRAGON_C:
				case FD_SYMBOL_FS_GREEN_DRAGON_D:
				case FD_SYMBOL_COL_GREEN_DRAGON_A:
				case FD_SYMBOL_COL_GREEN_DRAGON_B:
				case FD_SYMBOL_COL_GREEN_DRAGON_C:
				case FD_SYMBOL_COL_GREEN_DRAGON_D:
				case FD_SYMBOL_COL_GREEN_DRAGON_E:
				case FD_SYMBOL_COL_GREEN_DRAGON_F:
				case FD_SYMBOL_COL_GREEN_DRAGON_G:
				case FD_SYMBOL_COL_GREEN_DRAGON_H:
				case FD_SYMBOL_COL_FS_GREEN_DRAGON_A:
				case FD_SYMBOL_COL_FS_GREEN_DRAGON_B:
				case FD_SYMBOL_COL_FS_GREEN_DRAGON_C:
				case FD_SYMBOL_COL_FS_GREEN_DRAGON_D:
				case FD_SYMBOL_COL_FS_GREEN_DRAGON_E:
				case FD_SYMBOL_COL_FS_GREEN_DRAGON_F:
				case FD_SYMBOL_COL_FS_GREEN_DRAGON_G:
				case FD_SYMBOL_COL_FS_GREEN_DRAGON_H:
					switch (count)
					{
						case 3: return 20;
						case 4: return 40;
						case 5: return 200;
					}
					break;
			}
			
			return 0;
		}

		/// <summary>
		/// Rank for mixed pays: main base gold pieces 1, green pieces 2, and every other id -1,
		/// including the free-spin and colossal pieces.
		/// </summary>
		public override int GetAnyPaySymbolRank(int payingSymbolType)
		{
			switch (payingSymbolType)
			{
				case FD_SYMBOL_GOLD_DRAGON_A:
				case FD_SYMBOL_GOLD_DRAGON_B:
				case FD_SYMBOL_GOLD_DRAGON_C:
				case FD_SYMBOL_GOLD_DRAGON_D:
					return 1;
				
				case FD_SYMBOL_GREEN_DRAGON_A:
				case FD_SYMBOL_GREEN_DRAGON_B:
				case FD_SYMBOL_GREEN_DRAGON_C:
				case FD_SYMBOL_GREEN_DRAGON_D:
					return 2;
			}
			
			return -1;
		}

		/// <summary>
		/// The base game keeps the base behavior. In free spins this method picks a bang-up step
		/// from the win in line-bet units, shifts it by bet level, turns it into a music fade-in
		/// delay, starts payoutMusic fading in and sets up the credit counter to count on from the
		/// free-spin total.
		/// </summary>
		public override void PlayPayingOutSound()
		{
			if (m_bDoingFreeSpins == false)
			{
				base.PlayPayingOutSound();
			}
			else
			{
				// Win measured in line bets using integer division. For example, 300 credits at 2
				// per line gives 150, which is above 129 and picks step 5.
				long freeSpinAmt	= GetTotalWinAmount() / m_iBetPerLine;
				int newIndex		= 0;
				
				if (freeSpinAmt > 10000000)
				{
					newIndex		= 16;
				}
				else
				{
					if (freeSpinAmt > 1500)
					{
						newIndex		= 15;
					}
					else if (freeSpinAmt > 1250)
					{
						newIndex		= 14;
					}
					else if (freeSpinAmt > 1000)
					{
						newIndex		= 13;
					}
					else if (freeSpinAmt > 800)
					{
						newIndex		= 12;
					}
					else if (freeSpinAmt > 520)
					{
						newIndex		= 11;
					}
					else if (freeSpinAmt > 281)
					{
						newIndex		= 10;
					}
					else if (freeSpinAmt > 241)
					{
						newIndex		= 9;
					}
					else if (freeSpinAmt > 201)
					{
						newIndex		= 8;
					}
					else if (freeSpinAmt > 161)
					{
						newIndex		= 6;
					}
					else if (freeSpinAmt > 129)
					{
						newIndex		= 5;
					}
					else if (freeSpinAmt > 97)
					{
						newIndex		= 4;
					}
					else if (freeSpinAmt > 65)
					{
						newIndex		= 3;
					}
					else if (freeSpinAmt > 41)
					{
						newIndex		= 2;
					}
					else
					{
						newIndex		= 1;
					}
				}
				
				// Bet level adjustment. A total bet above two thirds of the maximum
				// (m_iNumberOfPaylines times the maximum bet per line) raises the step by one, and
				// one below one third lowers it. With a maximum of 10 per line over 100 lines, the
				// cap is 1000: betting 8 per line (800) adds one and betting 3 (300) subtracts
				// one.
				if (m_iBetPerLine * m_iPaylinesBetCount > m_iNumberOfPaylines * GetMaxBetPerLine() * (2.0 / 3.0))
				{
					newIndex++;
				}
				else if (m_iBetPerLine * m_iPaylinesBetCount < m_iNumberOfPaylines * GetMaxBetPerLine() * (1.0 / 3.0))
				{
					newIndex--;
				}
				
				// Clamped to steps 1-16.
				if (newIndex <= 0)
				{
					newIndex = 1;
				}
				else if (newIndex > 16)
				{
					newIndex = 16;
				}
				
				if (bShowingBigWin == false && m_bDoingFreeSpins == false)
				{
					switch(newIndex)
					{
						case 1:								m_fFreeSpinsMusicFadeInDelay = 0f;		break;
						case 2:								m_fFreeSpinsMusicFadeInDelay = 0f;		break;
						case 3:								m_fFreeSpinsMusicFadeInDelay = 450f;	break;
						case 4:								m_fFreeSpinsMusicFadeInDelay = 900f;	break;
						case 5:								m_fFreeSpinsMusicFadeInDelay = 1200f;	break;
						case 6:								m_fFreeSpinsMusicFadeInDelay = 1500f;	break;
						case 7:								m_fFreeSpinsMusicFadeInDelay = 2400f;	break;
						case 8:								m_fFreeSpinsMusicFadeInDelay = 2800f;	break;
						case 9:								m_fFreeSpinsMusicFadeInDelay = 3500f;	break;
						case 10:							m_fFreeSpinsMusicFadeInDelay = 3700f;	break;
						case 11:							m_fFreeSpinsMusicFadeInDelay = 5400f;	break;
						case 12:							m_fFreeSpinsMusicFadeInDelay = 6800f;	break;
						case 13:							m_fFreeSpinsMusicFadeInDelay = 9800f;	break;
						case 14:							m_fFreeSpinsMusicFadeInDelay = 15500f;	break;
						case 15:							m_fFreeSpinsMusicFadeInDelay = 22250f;	break;
						case 16:							m_fFreeSpinsMusicFadeInDelay = 28000f;	break;
						case 17:							m_fFreeSpinsMusicFadeInDelay = 34000f;	break;
						case 18:							m_fFreeSpinsMusicFadeInDelay = 39500f;	break;
						case 19:							m_fFreeSpinsMusicFadeInDelay = 48000f;	break;
						default:							m_fFreeSpinsMusicFadeInDelay = 0f;		break;
					}
				}
				else if (bShowingBigWin == false && m_bDoingFreeSpins == true)
				{
					// Free-spin delay table in ms. Steps 1-2 wait 25, step 5 waits 1200, step 10
					// waits 3700 and step 16 waits 28000.
					switch(newIndex)
					{
						case 1:								m_fFreeSpinsMusicFadeInDelay = 25f;		break;
						case 2:								m_fFreeSpinsMusicFadeInDelay = 25f;		break;
						case 3:								m_fFreeSpinsMusicFadeInDelay = 450f;	break;
						case 4:								m_fFreeSpinsMusicFadeInDelay = 900f;	break;
						case 5:								m_fFreeSpinsMusicFadeInDelay = 1200f;	break;
						case 6:								m_fFreeSpinsMusicFadeInDelay = 1500f;	break;
						case 7:								m_fFreeSpinsMusicFadeInDelay = 2400f;	break;
						case 8:								m_fFreeSpinsMusicFadeInDelay = 2800f;	break;
						case 9:								m_fFreeSpinsMusicFadeInDelay = 3500f;	break;
						case 10:							m_fFreeSpinsMusicFadeInDelay = 3700f;	break;
						case 11:							m_fFreeSpinsMusicFadeInDelay = 5400f;	break;
						case 12:							m_fFreeSpinsMusicFadeInDelay = 6800f;	break;
						case 13:							m_fFreeSpinsMusicFadeInDelay = 9800f;	break;
						case 14:							m_fFreeSpinsMusicFadeInDelay = 15500f;	break;
						case 15:							m_fFreeSpinsMusicFadeInDelay = 22250f;	break;
						case 16:							m_fFreeSpinsMusicFadeInDelay = 28000f;	break;
						case 17:							m_fFreeSpinsMusicFadeInDelay = 34000f;	break;
						case 18:							m_fFreeSpinsMusicFadeInDelay = 39500f;	break;
						case 19:							m_fFreeSpinsMusicFadeInDelay = 48000f;	break;
						default:							m_fFreeSpinsMusicFadeInDelay = 25f;		break;
					}
				}
				else if (bShowingBigWin == true)
				{
					// A big win uses a fixed 15500 ms delay.
					m_fFreeSpinsMusicFadeInDelay = 15500f;
				}
				
				// The bang-up fade-in is skipped while a big win is showing.
				if (bShowingBigWin == false)
				{
					payoutMusic.SetFadeIn(25);
				}
				
				m_fCreditCounterStartTime		= PhantomUtil.PhantomGetTimeMS();
				
				// Counting starts from the accumulated free-spin win, so the meter continues the
				// bonus total rather than the credit balance.
				if (m_bDoingFreeSpins)
				{
					m_iCreditCounterStartValue = m_i64FreeSpinWinAmount;
				}
				else
				{
					m_iCreditCounterStartValue = m_iCredits;
				}
				
				m_iCreditCounterWinValue		= GetTotalWinAmount();

				m_fFreeSpinsMusicFadeInTimer	= PhantomUtil.PhantomGetTimeMS();
				m_bShouldDoFreeSpinMusicFadeIn	= true;
			}
		}

		/// <summary>
		/// Starts the intro at sub-state 1 after the base setup.
		/// </summary>
		public override void InitFreeSpinsTriggered()
		{
			base.InitFreeSpinsTriggered();
			
			m_eSubGameState = 1;
		}

		/// <summary>
		/// Waits until the tally box has no queued actions, then completes the exit in a single
		/// frame. It lifts the dark overlay and cross-fades back to the saved base reels. It leaves
		/// free-spin mode, records stats, broadcasts the end event with the total, and restores
		/// base probabilities and reels. It zeroes pending payouts, stops the music and hands
		/// control back through CheckPayoutStatus.
		/// </summary>
		public override void UpdateTransitionOutOfFreeSpinMode()
		{
			if (pSprite_TallyBox.ActionsComplete())
			{
				pSprite_DarkOverlay.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.85f, 0f, 250f);
			
				SetReelsToFadeOut(25.0f);
				SetSavedReelsToFadeIn(25.0f);
				
				m_bDoingFreeSpins		= false;

				AdjustFreeSpinStats();
				SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, (int)m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));
				
				ClearWinningLines();
				InitReelProbs();
				RestoreSavedReels();
				
				m_i64CreditsToPayout	= 0;
				m_iWinAmount			= 0;
				
				StopFreeSpinMusic();
				
				m_bPaidOutThisSpin		= false;

				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// Advances the free-spin intro on each call, based on m_eSubGameState. State 1 waits out
		/// the trigger display and starts the flame and text animations. State 4 swaps in the
		/// free-spin reels and shows the award and touch-to-start, 5 waits briefly, 6 waits for a
		/// mouse-up, and 7 returns to SHOWING_PAYOUTS. State 2 waits on pSprite_DummySprite before
		/// moving to 4.
		/// </summary>
		public override void UpdateFreeSpinsTriggeredState()
		{
			float timeStampMS = PhantomUtil.PhantomGetTimeMS();

			if (m_eSubGameState == 1)
			{
				// Free Spins Intro Trans
				if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > m_CurrentBonusStack.Last().fTimeToShowTriggered)
				{
					// Add new symbol and anim
					pSprite_TransitionFlames.QueuePlaySound(timeStampMS, pSample_VanHelsing_BonusOpen, false);
					// Plays flame frames 0 to 39 of the 48-frame map; FD_SYMBOL_COL_GOLD_DRAGON_E
					// has the value 39.
					pSprite_TransitionFlames.QueueTileMapAnimation(timeStampMS, 0, FD_SYMBOL_COL_GOLD_DRAGON_E, 14f);
					pSprite_TransitionFlames.QueueFade(timeStampMS, 0.0f, 1f, 50f);
					pSprite_TransitionText.QueueFade(timeStampMS, 0.0f, 1f, 50f);

					pSprite_TransitionText.QueueScale(timeStampMS, 0f, 1.1f, 500f);
					
					// Timeline from now: the text grows from 0 to 1.1 over 500 ms, shrinks to 1 at
					// +500 over 200 ms, and fades out at +2000 over 200 ms.
					timeStampMS				+= 500f;
					
					// First Anim Sequence
					pSprite_TransitionText.QueueScale(timeStampMS, 1.1f, 1f, 200f);
					
					timeStampMS				+= 1500f;
					// Second Anim Sequence
					pSprite_TransitionText.QueueFade(timeStampMS, 1f, 0f, 200f);

					// A 1900 ms wait on pSprite_5X (4200 - 2300) gates state 4, so the reel swap
					// happens 1.9 s after the flames start.
					pSprite_5X.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 4200f - 2300f);
					pSprite_DummySprite.QueueDummyAction(timeStampMS, 3250f);

					// Moves straight to 4.
					m_eSubGameState			= 4;
				}
			}
			else if (m_eSubGameState == 2)
			{
				if (pSprite_DummySprite.ActionsComplete())
				{
					m_eSubGameState			= 4;
				}
			}
			else if (m_eSubGameState == 4) // Play FreeSpins Intro Music
			{
				if (pSprite_5X.ActionsComplete())
				{
					// Queues a flame fade at +7050 ms; a second flame fade, starting now and
					// lasting 625 ms, is queued further down.
					pSprite_TransitionFlames.QueueFade(timeStampMS + 7050f, 1f, 0.0f, 50f);
					
					// Intro music starts 250 ms after the swap.
					pSprite_DummySprite.QueuePlaySound(timeStampMS + 250f, pSample_Forbidden_Dragons_Intro, true);
					
					// Free Spins
					m_bDoingFreeSpins		= true;
					
					// Make sure to turn off any winning symbol animations
					SetAllSymbolsState(SymbolStates.IDLE);
					
					ClearWinningLines();
					
					// Saves the base reels before the free-spin probabilities replace them;
					// UpdateTransitionOutOfFreeSpinMode restores them later.
					SetSavedReels();
					InitFreeSpinReelProbs();
					
					// Fade Out
					SetSavedReelsToFadeOut(50f);
					
					// Fade In
					SetReelsToFadeIn(50f);

					m_fFreeSpinsMusicFadeInTimer	= PhantomUtil.PhantomGetTimeMS();
					
					m_bShouldDoFreeSpinMusicFadeIn	= true;
					
					// Hides the per-reel win sprites for each colossal row, and the main-reel
					// small sprites only for rows up to the main row count.
					for (int scanReel = 0; scanReel < 5; ++scanReel)
					{
						pBigWinScatter[scanReel].SetFadeLevel(0);
						pColossalWinScatter[scanReel].SetFadeLevel(0);
						for (int scanSlot = 0; scanSlot < SlotUtilityFunctions.GetColossalSlotRowCount(m_eSlotType); ++scanSlot)
						{
							// Prevent array of bounds.
							if (scanSlot <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))
							{
								pSprite_BigWinSmall[scanReel, scanSlot].SetFadeLevel(0);
							}

							pSprite_ColossalWinSmall[scanReel, scanSlot].SetFadeLevel(0);
						}
						
						// Forbidden Dragons Check Shrinking Wilds
						if (shrinkingWilds[scanReel, 0].GetIsActive())
						{
							// A reel whose row-0 shrinking wild is active is flagged in
							// bSavedShrinkingWilds and has all 12 of its wilds switched off.
							// TransitionOutOfFreeSpins brings them back.
							bSavedShrinkingWilds[scanReel] = true;
							
							for (int scanShrinkers = 0; scanShrinkers < 12; ++scanShrinkers)
							{
								shrinkingWilds[scanReel, scanShrinkers].Deactivate();
							}
						}
					}
					
					// Fade Flames
					pSprite_TransitionFlames.QueueFade(timeStampMS, 1f, 0.0f, 625f);
					

					// Show the 'Touch to start' button
					
					touchToStartButton.SetVisible(true);
					touchToStartButton.SetEnabled(true);
					touchToStartButton.SetFadeLevel(1f);
					
					pSprite_TextFSAwarded.SetMidPosition(0.5f, 0.2f);
					// Award text comes from iFreeSpinCount on the last entry of
					// m_CurrentBonusStack.
					pSprite_TextFSAwarded.SetText("" + m_CurrentBonusStack.Last().iFreeSpinCount);
					
					pSprite_FreeSpinsAwarded.SetFadeLevel(1);
					pSprite_TextFSAwarded.SetFadeLevel(1);
					
					pSprite_DarkOverlay.SetFadeLevel(0.6f);

					// A 500 ms wait (1200 - 700) before a tap is accepted in state 6.
					pSprite_5X.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 1200f - 700f);

					m_eSubGameState			= 5;
				}
			}
			else if (m_eSubGameState == 5) // Wait for the free spins 5x dummy sprite to finish
			{
				if (pSprite_5X.ActionsComplete())
				{
					m_eSubGameState			= 6;
				}
			}
			else if (m_eSubGameState == 6) // Touch to start screen
			{
				// Any release of mouse button 0 starts free spins, not only a release over the
				// button.
				if (Input.GetMouseButtonUp(0))
				{
					// Start the FreeSpin Music
					StartFreeSpinMusic();
					
					// Cut the intro music here
					pSample_Forbidden_Dragons_Intro.Stop();
					// Queue a second stop to account for slow latency at this point in the game code
					pSprite_DummySprite.QueueStopSound(timeStampMS, pSample_Forbidden_Dragons_Intro, false);
					
					touchToStartButton.SetVisible(false);
					touchToStartButton.SetEnabled(false);
					
					pSprite_FreeSpinsAwarded.SetFadeLevel(0);
					pSprite_TextFSAwarded.SetFadeLevel(0);
					
					pSprite_DarkOverlay.SetFadeLevel(0);
					
					m_eSubGameState			= 7;
				}
			}
			else if (m_eSubGameState == 7) // State Cleanup
			{
				// Returns control to the payout state with all lines marked as shown and both
				// timers reset, so nothing is paid for the intro itself.
				m_eSubGameState			= 0;
				m_eGameState			= GameStates.SHOWING_PAYOUTS;
				m_bDoingFreeSpins		= true;

				SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted());
				
				m_bShownAllWinningPaylines = true;
				
				// There should be no payouts here. Reset timers here.
				m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
				m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
			}
		}

		/// <summary>
		/// Loop sample used by StartFreeSpinMusic.
		/// </summary>
		public override PhantomSample GetFreeSpinMusicSoundFilename()
		{
			return pSample_Forbidden_Dragons_Loop;
		}

		/// <summary>
		/// Starts the free-spin loop only when no free-spin music is playing: it replaces the
		/// current sample with the loop, marks it as music and fades it in. The bang-up loop in
		/// payoutMusic is restarted on every call at volume 0, and PlayPayingOutSound fades it in
		/// later.
		/// </summary>
		public override void StartFreeSpinMusic()
		{
			if (GetFreeSpinMusicSoundFilename() != null &&
				(m_pSampleFreeSpinMusic == null || !m_pSampleFreeSpinMusic.IsPlaying()))
			{
				// A placeholder sample is created here only so that Stop can be called before the
				// field is replaced.
				if(m_pSampleFreeSpinMusic == null) m_pSampleFreeSpinMusic = new PhantomSample();
				
				m_pSampleFreeSpinMusic.Stop();
				m_pSampleFreeSpinMusic = GetFreeSpinMusicSoundFilename();
				m_pSampleFreeSpinMusic.SetSampleType((int)SoundCategory.SoundCategory_Music);
				m_pSampleFreeSpinMusic.SetFadeIn(50f, 100, 2);
			}
			
			// Loops the bang-up sample in payoutMusic with a 125 ms argument, then silences it.
			payoutMusic.Loop(pSample_Forbidden_Dragons_Bangup_Loop, null, 125f);
			payoutMusic.SetVolume(0);
		}

		/// <summary>
		/// The stinger is the bang-up end sample.
		/// </summary>
		public override void PlayStinger()
		{
			pSample_Forbidden_Dragons_Bangup_End.Play();
		}

		/// <summary>
		/// Adds the free-spin info banner on top of the base banners only while free spins run.
		/// </summary>
		public override void RenderGameLogoAndInfoBanners()
		{
			base.RenderGameLogoAndInfoBanners();
			
			if (m_bDoingFreeSpins)
			{
				pSprite_FSInfoText.Update();
				pSprite_FSInfoText.Draw();
			}
		}

		/// <summary>
		/// Enters TRANSITION_OUT_OF_FREE_SPINS, resets free-spin variables and m_fStateUpdateTimer,
		/// and hides the gold boxes. If shrinking wilds are in use, wilds still active from free
		/// spins are written to the colossal reels as wild symbols and switched off. The reels
		/// saved at free-spin start then get their shrinking wilds back on every colossal row.
		/// </summary>
		public override void TransitionOutOfFreeSpins()
		{
			m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
			
			ResetFreeSpinSpecificVariables();
			
			ClearWinningLines();
			
			m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
			
			SetGoldBoxesFadeLevel(0f);
			
			// Restore the shrinking wilds that were saved when free spins started.
			if (usesShrinkingWilds)
			{
				for (int scanReel = 0; scanReel < 5; ++scanReel)
				{
					for (int scanShrinkers = 0; scanShrinkers < 12; ++scanShrinkers)
					{
						if (shrinkingWilds[scanReel, scanShrinkers].GetIsActive())
						{
							// Shrinker row n is reel row n + 1 on colossal reel scanReel + 5.
							slotReels[scanReel + 5].SetSymbolType(scanShrinkers + 1, GetColossalWildSymbol());
							shrinkingWilds[scanReel, scanShrinkers].Deactivate();
						}
					}
				}

				// Now we iterate through columns again and set shrinking wilds after deactivation.
				for (int scanReel = 0; scanReel < 5; ++scanReel)
				{
					// Reactivates every colossal row of a saved reel with the argument 10, then
					// clears the flag so the restore happens once.
					if (bSavedShrinkingWilds[scanReel])
					{
						for (int scanRows = 0; scanRows <  SlotUtilityFunctions.GetColossalSlotRowCount(m_eSlotType); ++scanRows)
						{
							shrinkingWilds[scanReel, scanRows].InstantActivate(10);
						}
						
						bSavedShrinkingWilds[scanReel] = false;
					}
				}
			}
		}

		/// <summary>
		/// Chooses the reel plate art by state. While free spins trigger, it draws the base plate,
		/// with the free-spin plate on top from sub-state 5 on. While leaving free spins, it draws
		/// the base plate under a fading free-spin plate. During free spins it draws the free-spin
		/// plate, or the base plate if that is missing, and otherwise the base plate.
		/// </summary>
		public override void RenderReelPlateLayer()
		{
			if (SlotGame.CONFIG_drawCaseTexture == true)
			{
				slotCaseDrawable.DrawMid(0.5f, 0.5f);
			}
			
			RenderTransform reelPlateTransform = new RenderTransform();
			reelPlateTransform.xScale = reelPlateXScale;
			reelPlateTransform.yScale = reelPlateYScale;
			
			RenderTransform reelXformRed = new RenderTransform();
			reelXformRed.xScale = reelPlateXScale;
			reelXformRed.yScale = reelPlateYScale;
			
			if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
			{
				reelPlateTransform.color.a = 1;
				
				if (reelPlateDrawable != null)
				{
					reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + reelPlateXOffset,
											  SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + reelPlateYOffset,
											  reelXformRed);
				}
				
				// with transitions we can thrash the base glow if we don't have this check
				
				if (m_eSubGameState == 5 || m_eSubGameState == 6 || m_eSubGameState == 7)
				{
					if (freeSpinReelPlateDrawable != null)
						freeSpinReelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + reelPlateXOffset,
														  SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + reelPlateYOffset,
														  reelXformRed);
				}
			}
			else if (m_eGameState == GameStates.TRANSITION_OUT_OF_FREE_SPINS)
			{
				// Free-spin plate alpha falls linearly over 2000 ms of GetLastStateUpdateTimeMS:
				// 500 gives 0.75, 1000 gives 0.5, and 2000 or more gives 0.
				reelPlateTransform.color.a = 1 - Mathf.Min(Mathf.Max(GetLastStateUpdateTimeMS() / 2000f), 1);
				
				if (reelPlateDrawable != null)
				{
					reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + reelPlateXOffset,
											  SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + reelPlateYOffset,
											  reelXformRed);
				}
				
				if (freeSpinReelPlateDrawable != null)
				{
					freeSpinReelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + reelPlateXOffset,
													  SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + reelPlateYOffset,
													  reelPlateTransform);
				}
			}
			else if (m_bDoingFreeSpins == true)
			{
				// Falls back to the base plate only when the free-spin plate failed to build.
				if (freeSpinReelPlateDrawable != null)
				{
					freeSpinReelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + reelPlateXOffset,
													  SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + reelPlateYOffset,
													  reelXformRed);
				}
				else if (reelPlateDrawable != null)
				{
					reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + reelPlateXOffset,
											  SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + reelPlateYOffset,
											  reelXformRed);
				}
			}
			else
			{
				if (reelPlateDrawable != null)
				{
					reelPlateDrawable.DrawMid(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x + reelPlateXOffset,
											  SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).y + reelPlateYOffset,
											  reelXformRed);
				}
			}
		}

		/// <summary>
		/// Places, updates and draws the bonus landing animations before the base overlay. Each
		/// sprite moves to its cell's mid position plus a fixed offset and the reel's current
		/// scroll. The offsets are 35.5 pixels for main halves, 21 for a colossal top half and 26
		/// for a colossal bottom half at 720 high, with opposite signs for the top and bottom-only
		/// cases. A colossal reel with only a bottom half uses the row GetSymbolRowOnReel reports.
		/// </summary>
		public override void RenderSymbolOverlayLayer()
		{
			// We show the bonus tethers here before symbol rows get
			// rendered
			for (int scanReels = 0; scanReels < 10; ++scanReels)
			{
				for (int scanRows = 0; scanRows < 13; ++scanRows)
				{
					if (GetNumberOfSymbolsOnReel(scanReels, GetBonusSymbolTop(), false) > 0)
					{
						pPoint_Main_BonusLandingPositions[scanReels] = SlotUtilityFunctions.GetSymbolMidPosition(scanReels, scanRows, m_eSlotType);
						pPoint_Main_BonusLandingPositions[scanReels].y += 0.049305554f + slotReels[scanReels].fCurrentYOffset;
					}
					else if (GetNumberOfSymbolsOnReel(scanReels, GetBonusSymbolBottom(), false) > 0 &&
						GetNumberOfSymbolsOnReel(scanReels, GetBonusSymbolTop(), false) == 0)
					{
						pPoint_Main_BonusLandingPositions[scanReels] = SlotUtilityFunctions.GetSymbolMidPosition(scanReels, scanRows, m_eSlotType);
						pPoint_Main_BonusLandingPositions[scanReels].y += -0.049305554f + slotReels[scanReels].fCurrentYOffset;
					}
					
					if (GetNumberOfSymbolsOnReel(scanReels, GetColossalBonusSymbolTop(), false) > 0)
					{
						pPoint_Col_BonusLandingPositions[scanReels] = SlotUtilityFunctions.GetSymbolMidPosition(scanReels, scanRows, m_eSlotType);
						pPoint_Col_BonusLandingPositions[scanReels].y += 0.029166667f + slotReels[scanReels].fCurrentYOffset;
					}
					else if (GetNumberOfSymbolsOnReel(scanReels, GetColossalBonusSymbolBottom(), false) > 0 &&
							 GetNumberOfSymbolsOnReel(scanReels, GetColossalBonusSymbolTop(), false) == 0)
					{
						pPoint_Col_BonusLandingPositions[scanReels] = SlotUtilityFunctions.GetSymbolMidPosition(scanReels,
																												GetSymbolRowOnReel(scanReels, GetColossalBonusSymbolBottom()),
																												m_eSlotType);
						
						pPoint_Col_BonusLandingPositions[scanReels].y += -0.036111113f + slotReels[scanReels].fCurrentYOffset;
					}
					
					pSprite_Main_BonusLandingAnim[scanReels, scanRows].SetMidPosition(pPoint_Main_BonusLandingPositions[scanReels]);
					pSprite_Col_BonusLandingAnim[scanReels, scanRows].SetMidPosition(pPoint_Col_BonusLandingPositions[scanReels]);
				}
			}
			
			// Update the bonus landing animations.
			for (int scanReels = 0; scanReels < 10; ++scanReels)
			{
				for (int scanRows = 0; scanRows < 13; ++scanRows)
				{
					pSprite_Main_BonusLandingAnim[scanReels, scanRows].Update();
					pSprite_Col_BonusLandingAnim[scanReels, scanRows].Update();
				}
			}
			
			// Main tethers are drawn only for reels 0-4 and rows 1-4, clipped to the main window.
			// The clip is removed before the colossal pass sets its own.
			DrawUtils.SetClipRect(pRect_MainReels);
			for (int scanTether = 0; scanTether < 5; ++scanTether)
			{
				for (int scanRowsTether = 1; scanRowsTether < 5; ++scanRowsTether)
				{
					pSprite_Main_BonusLandingAnim[scanTether, scanRowsTether].Draw();
				}
			}
			DrawUtils.UnSetClipRect();
			
			// Colossal tethers are drawn for all ten reels and rows 1-12, clipped to the colossal
			// window.
			DrawUtils.SetClipRect(pRect_ColReels);
			for (int scanTether = 0; scanTether < 10; ++scanTether)
			{
				for (int scanRowsTether = 1; scanRowsTether < 13; ++scanRowsTether)
				{
					pSprite_Col_BonusLandingAnim[scanTether, scanRowsTether].Draw();
				}
			}
			DrawUtils.UnSetClipRect();
			
			base.RenderSymbolOverlayLayer();
		}
		
		/// <summary>
		/// Flushes the game bundle after the base flush.
		/// </summary>
		public override void FlushAllTextures(float fTime)
		{
			base.FlushAllTextures(fTime);
			
			bundle.Flush();
		}

		/// <summary>
		/// Abstract math class for this game; it only adds a protected constructor over
		/// ColossalMathClass.
		/// </summary>
		public abstract class ForbiddenDragonsMathClass : TORVOVANColossalReelsSlotGame.ColossalMathClass
		{
			protected ForbiddenDragonsMathClass() { }
		}

		/// <summary>
		/// Names all 140 ids, including the E-H pieces and CLUSTER ids that the constants leave
		/// unnamed. Every value matches the FD_SYMBOL constant of the same name.
		/// </summary>
		public enum ForbiddenDragonsSymbolEnum
		{
			FD_SYMBOL_GOLD_DRAGON_A = 0,
			FD_SYMBOL_GOLD_DRAGON_B = 1,
			FD_SYMBOL_GOLD_DRAGON_C = 2,
			FD_SYMBOL_GOLD_DRAGON_D = 3,
			FD_SYMBOL_GOLD_DRAGON_E = 4,
			FD_SYMBOL_GOLD_DRAGON_F = 5,
			FD_SYMBOL_GOLD_DRAGON_G = 6,
			FD_SYMBOL_GOLD_DRAGON_H = 7,
			FD_SYMBOL_GREEN_DRAGON_A = 8,
			FD_SYMBOL_GREEN_DRAGON_B = 9,
			FD_SYMBOL_GREEN_DRAGON_C = 10,
			FD_SYMBOL_GREEN_DRAGON_D = 11,
			FD_SYMBOL_GREEN_DRAGON_E = 12,
			FD_SYMBOL_GREEN_DRAGON_F = 13,
			FD_SYMBOL_GREEN_DRAGON_G = 14,
			FD_SYMBOL_GREEN_DRAGON_H = 15,
			FD_SYMBOL_MAN = 16,
			FD_SYMBOL_WOMAN = 17,
			FD_SYMBOL_COSTUME = 18,
			FD_SYMBOL_STATUE = 19,
			FD_SYMBOL_SPADE = 20,
			FD_SYMBOL_HEART = 21,
			FD_SYMBOL_CLUB = 22,
			FD_SYMBOL_DIAMOND = 23,
			FD_SYMBOL_WILD = 24,
			FD_SYMBOL_BONUS_TOP = 25,
			FD_SYMBOL_BONUS_BOT = 26,
			FD_SYMBOL_CLUSTER_A = 27,
			FD_SYMBOL_CLUSTER_B = 28,
			FD_SYMBOL_CLUSTER_C = 29,
			FD_SYMBOL_CLUSTER_D = 30,
			FD_SYMBOL_CLUSTER_E = 31,
			FD_SYMBOL_CLUSTER_F = 32,
			FD_SYMBOL_CLUSTER_G = 33,
			FD_SYMBOL_CLUSTER_H = 34,
			FD_SYMBOL_COL_GOLD_DRAGON_A = 35,
			FD_SYMBOL_COL_GOLD_DRAGON_B = 36,
			FD_SYMBOL_COL_GOLD_DRAGON_C = 37,
			FD_SYMBOL_COL_GOLD_DRAGON_D = 38,
			FD_SYMBOL_COL_GOLD_DRAGON_E = 39,
			FD_SYMBOL_COL_GOLD_DRAGON_F = 40,
			FD_SYMBOL_COL_GOLD_DRAGON_G = 41,
			FD_SYMBOL_COL_GOLD_DRAGON_H = 42,
			FD_SYMBOL_COL_GREEN_DRAGON_A = 43,
			FD_SYMBOL_COL_GREEN_DRAGON_B = 44,
			FD_SYMBOL_COL_GREEN_DRAGON_C = 45,
			FD_SYMBOL_COL_GREEN_DRAGON_D = 46,
			FD_SYMBOL_COL_GREEN_DRAGON_E = 47,
			FD_SYMBOL_COL_GREEN_DRAGON_F = 48,
			FD_SYMBOL_COL_GREEN_DRAGON_G = 49,
			FD_SYMBOL_COL_GREEN_DRAGON_H = 50,
			FD_SYMBOL_COL_MAN = 51,
			FD_SYMBOL_COL_WOMAN = 52,
			FD_SYMBOL_COL_COSTUME = 53,
			FD_SYMBOL_COL_STATUE = 54,
			FD_SYMBOL_COL_SPADE = 55,
			FD_SYMBOL_COL_HEART = 56,
			FD_SYMBOL_COL_CLUB = 57,
			FD_SYMBOL_COL_DIAMOND = 58,
			FD_SYMBOL_COL_WILD = 59,
			FD_SYMBOL_COL_BONUS_TOP = 60,
			FD_SYMBOL_COL_BONUS_BOT = 61,
			FD_SYMBOL_COL_CLUSTER_A = 62,
			FD_SYMBOL_COL_CLUSTER_B = 63,
			FD_SYMBOL_COL_CLUSTER_C = 64,
			FD_SYMBOL_COL_CLUSTER_D = 65,
			FD_SYMBOL_COL_CLUSTER_E = 66,
			FD_SYMBOL_COL_CLUSTER_F = 67,
			FD_SYMBOL_COL_CLUSTER_G = 68,
			FD_SYMBOL_COL_CLUSTER_H = 69,
			FD_SYMBOL_FS_GOLD_DRAGON_A = 70,
			FD_SYMBOL_FS_GOLD_DRAGON_B = 71,
			FD_SYMBOL_FS_GOLD_DRAGON_C = 72,
			FD_SYMBOL_FS_GOLD_DRAGON_D = 73,
			FD_SYMBOL_FS_GOLD_DRAGON_E = 74,
			FD_SYMBOL_FS_GOLD_DRAGON_F = 75,
			FD_SYMBOL_FS_GOLD_DRAGON_G = 76,
			FD_SYMBOL_FS_GOLD_DRAGON_H = 77,
			FD_SYMBOL_FS_GREEN_DRAGON_A = 78,
			FD_SYMBOL_FS_GREEN_DRAGON_B = 79,
			FD_SYMBOL_FS_GREEN_DRAGON_C = 80,
			FD_SYMBOL_FS_GREEN_DRAGON_D = 81,
			FD_SYMBOL_FS_GREEN_DRAGON_E = 82,
			FD_SYMBOL_FS_GREEN_DRAGON_F = 83,
			FD_SYMBOL_FS_GREEN_DRAGON_G = 84,
			FD_SYMBOL_FS_GREEN_DRAGON_H = 85,
			FD_SYMBOL_FS_MAN = 86,
			FD_SYMBOL_FS_WOMAN = 87,
			FD_SYMBOL_FS_COSTUME = 88,
			FD_SYMBOL_FS_STATUE = 89,
			FD_SYMBOL_FS_SPADE = 90,
			FD_SYMBOL_FS_HEART = 91,
			FD_SYMBOL_FS_CLUB = 92,
			FD_SYMBOL_FS_DIAMOND = 93,
			FD_SYMBOL_FS_WILD = 94,
			FD_SYMBOL_FS_BONUS_TOP = 95,
			FD_SYMBOL_FS_BONUS_BOT = 96,
			FD_SYMBOL_FS_CLUSTER_A = 97,
			FD_SYMBOL_FS_CLUSTER_B = 98,
			FD_SYMBOL_FS_CLUSTER_C = 99,
			FD_SYMBOL_FS_CLUSTER_D = 100,
			FD_SYMBOL_FS_CLUSTER_E = 101,
			FD_SYMBOL_FS_CLUSTER_F = 102,
			FD_SYMBOL_FS_CLUSTER_G = 103,
			FD_SYMBOL_FS_CLUSTER_H = 104,
			FD_SYMBOL_COL_FS_GOLD_DRAGON_A = 105,
			FD_SYMBOL_COL_FS_GOLD_DRAGON_B = 106,
			FD_SYMBOL_COL_FS_GOLD_DRAGON_C = 107,
			FD_SYMBOL_COL_FS_GOLD_DRAGON_D = 108,
			FD_SYMBOL_COL_FS_GOLD_DRAGON_E = 109,
			FD_SYMBOL_COL_FS_GOLD_DRAGON_F = 110,
			FD_SYMBOL_COL_FS_GOLD_DRAGON_G = 111,
			FD_SYMBOL_COL_FS_GOLD_DRAGON_H = 112,
			FD_SYMBOL_COL_FS_GREEN_DRAGON_A = 113,
			FD_SYMBOL_COL_FS_GREEN_DRAGON_B = 114,
			FD_SYMBOL_COL_FS_GREEN_DRAGON_C = 115,
			FD_SYMBOL_COL_FS_GREEN_DRAGON_D = 116,
			FD_SYMBOL_COL_FS_GREEN_DRAGON_E = 117,
			FD_SYMBOL_COL_FS_GREEN_DRAGON_F = 118,
			FD_SYMBOL_COL_FS_GREEN_DRAGON_G = 119,
			FD_SYMBOL_COL_FS_GREEN_DRAGON_H = 120,
			FD_SYMBOL_COL_FS_MAN = 121,
			FD_SYMBOL_COL_FS_WOMAN = 122,
			FD_SYMBOL_COL_FS_COSTUME = 123,
			FD_SYMBOL_COL_FS_STATUE = 124,
			FD_SYMBOL_COL_FS_SPADE = 125,
			FD_SYMBOL_COL_FS_HEART = 126,
			FD_SYMBOL_COL_FS_CLUB = 127,
			FD_SYMBOL_COL_FS_DIAMOND = 128,
			FD_SYMBOL_COL_FS_WILD = 129,
			FD_SYMBOL_COL_FS_BONUS_TOP = 130,
			FD_SYMBOL_COL_FS_BONUS_BOT = 131,
			FD_SYMBOL_COL_FS_CLUSTER_A = 132,
			FD_SYMBOL_COL_FS_CLUSTER_B = 133,
			FD_SYMBOL_COL_FS_CLUSTER_C = 134,
			FD_SYMBOL_COL_FS_CLUSTER_D = 135,
			FD_SYMBOL_COL_FS_CLUSTER_E = 136,
			FD_SYMBOL_COL_FS_CLUSTER_F = 137,
			FD_SYMBOL_COL_FS_CLUSTER_G = 138,
			FD_SYMBOL_COL_FS_CLUSTER_H = 139,
			COUNT = 140,
		}

		/// <summary>
		/// Named values 0-7 for transition steps, with COUNT 8. UpdateFreeSpinsTriggeredState uses
		/// plain integers for m_eSubGameState rather than this enum.
		/// </summary>
		public enum ForbiddenDragonsTransitionStates
		{
			FD_Initial = 0,
			FD_WaitingForEndBonusHighlight = 1,
			FD_PopFreeSpinsEarned = 2,
			FD_FadingInWhiteFlash = 3,
			FD_TransitionReels = 4,
			FD_FadingOutWhiteFlash = 5,
			FD_WaitForClickToStartFreeSpins = 6,
			FD_END_Transition = 7,
			COUNT = 8,
		}
    }
}
