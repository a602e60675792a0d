/*
 * Sets up a slot game with a base reel set (0) and a free-spins reel set (1). It configures
 * paylines, nine paychart pages, symbol pays, wild and scatter flags, any-pay partner lists and
 * tall-symbol links, and it builds set 1's reels 0 and 1 from two sub-reels each. Every pre-pay
 * queue gets an expanding-wild bonus (ID 57), which rewrites runs of symbol 2 or 4 on reels 2 to 4
 * into tall symbols 36 to 51 and plays matching particle sprites; EndPaylineCycling later writes
 * single symbols back. Particle sprites are built once in InitPhantomSprites, then advanced and
 * drawn in the update and render hooks, with actions queued against the game clock. During free
 * spins a dummy-action timer cycles the stinger intervals, and cheat buttons push chosen reel
 * stops into the current reel set.
 */
using System;



namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurstHD.NymphsGarden
{
	public class NymphsGardenSlotGame : HydraDoubleMoneyBurstSlotGameHD
	{
		protected PhantomSprite pSpriteTest = new PhantomSprite();
		public PhantomSprite[] pSprites_TwoTallC;
		/// <summary>
		/// Indexed by symbol ID 0 to 45 and filled in InitSymbolLists; reel set 0 is built from
		/// this array.
		/// </summary>
		public HydraSymbol[] pSymbols_Main = new HydraSymbol[46];

		/// <summary>
		/// Holds the same 46 IDs plus 46 to 51, the free-spins-only tree tiles written by
		/// ChangeTreeSymbolFS; reel set 1 is built from this array.
		/// </summary>
		public HydraSymbol[] pSymbols_Free = new HydraSymbol[52];

		/// <summary>
		/// Draws nothing; it is used only as a timer. A dummy action is queued on it, and
		/// RenderSymbolOverlayLayer polls ActionsComplete to know when the current stinger interval
		/// has run out.
		/// </summary>
		private PhantomSprite pSprite_FreeSpinMusicTimer;
		/// <summary>
		/// Index into fStingerTimeInterval, kept in 0 to 4. RenderSymbolOverlayLayer advances it
		/// and HandleFreeSpinsEnded resets it.
		/// </summary>
		private int iCurrentStingerCount = 0;

		/// <summary>
		/// Dummy-action lengths in the millisecond clock of PhantomGetTimeMS. Entry 0 starts the
		/// cycle in UpdateFSTRansInB; after that the index is raised before each lookup, giving
		/// 16000, 6000, 14000, 4000, 16000, then a wrap to entry 0 for another 16000.
		/// </summary>
		private float[] fStingerTimeInterval = new float[5] { 16000f, 6000f, 14000f, 4000f, 16000f };
		/// <summary>
		/// Set to true in UpdateFSTRansInB and false on FREE_SPINS_ENDED; the stinger cycle in
		/// RenderSymbolOverlayLayer runs only while it is true.
		/// </summary>
		private bool bIsMusicTimerActive = false;

		protected NymphsGardenAssetMap assetMap_NymphsGarden ;

		private PhantomSprite[] pSprites_BonusHits;

		/// <summary>
		/// InitPhantomSprites creates only entries 2 to 4, so entries 0 and 1 stay null. Only index
		/// this array with reel IDs 2 and up, as HandleReelLandedEvent and ResetSpinBasedVariables
		/// do.
		/// </summary>
		private PhantomSprite[] pSprites_BonusAnims;
		/// <summary>
		/// This array and the eight below each hold three sprites, indexed by reel ID minus 2. They
		/// serve reels 2, 3 and 4, where the tall trees and nymphs appear.
		/// </summary>
		private PhantomSprite[] pSprite_AppleTree2xTall;
		private PhantomSprite[] pSprite_AppleTree3xTall;
		private PhantomSprite[] pSprite_Nymphs2xTall;
		private PhantomSprite[] pSprite_Nymphs3xTall;
		private PhantomSprite[] pSprite_AppleTree1xTallFS;
		private PhantomSprite[] pSprite_AppleTree2xTallFS;
        private PhantomSprite[] pSprite_AppleTree3xTallFS;
        private PhantomSprite[] pSprite_AppleTree2xTallHitFS;
        private PhantomSprite[] pSprite_AppleTree3xTallHitFS;

		/// <summary>
		/// Indexed [reel][row] with room for 7 rows. Only rows 0 to the visible row count of set 0
		/// are created; the rest stay null, so every loop over it must check for null.
		/// </summary>
		private PhantomSprite[][] pSprite_WildAnim;

        private PhantomSprite pSprite_AnticipationLayerFullReel;
        /// <summary>
        /// Two arrays, one for each of reels 0 and 1. Entry [reel][row] sits on that row's symbol;
        /// PlaySubreelAnticipationGraphics reaches a sub-reel through index sub-reel + 1.
        /// </summary>
        private PhantomSprite[][] pSprites_SubReelAnticipations = new PhantomSprite[2][];
        /// <summary>
        /// Symbol type to land in the next top-half cheat. It passes through 0 to 12 and is reset
        /// by TriggerResetFSTriggers; iTriggerCycleBot does the same for the bottom half.
        /// </summary>
        private int iTriggerCycleTop;
        private int iTriggerCycleBot;

        public NymphsGardenSlotGame()
			: base()
		{
		}

		public override string GetSlotName()
		{
			return "Nymphs Garden";
		}

		/// <summary>
		/// Maps bonus unique ID 0 to "Free Spins"; any other ID gives an empty string.
		/// </summary>
		public static string GetBonusStatsName(int iUniqueID)
		{
			switch (iUniqueID)
			{
				case 0:
					return "Free Spins";
			}

			return string.Empty;
		}

		/// <summary>
		/// The base call runs first so that atlas and assetMapManager are set up before the game's
		/// own map is built from the atlas and added to the manager.
		/// </summary>
		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			assetMap_NymphsGarden = new NymphsGardenAssetMap(atlas);
			assetMapManager.Add(assetMap_NymphsGarden);
		}

		/// <summary>
		/// Both reelplate animations start at the same moment. The free-spins one was created at
		/// fade 0, so it stays hidden until InitFSTransIn fades it in. Both sprites must already
		/// exist from InitPhantomSprites.
		/// </summary>
		public override void InitAllOtherAssets()
		{
			base.InitAllOtherAssets();

			float fFadeToFS = PhantomUtil.PhantomGetTimeMS();

            pSprite_BaseReelplateAnim.QueueStartAnimation(fFadeToFS);
            pSprite_FSReelplateAnim.QueueStartAnimation(fFadeToFS);
		}

        private PhantomSprite pSprite_ReTriggerMusic;
        private PhantomSprite pSprite_BaseReelplateAnim;
        private PhantomSprite pSprite_FSReelplateAnim;

        /// <summary>
        /// Sets 100 paylines at 2 lines per bet. The bet count equals the payline count and the
        /// line bet starts at the shared default.
        /// </summary>
        public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			m_iNumberOfPaylines = 100;
			m_iLinesPerBet = 2;

            m_iPaylinesBetCount = m_iNumberOfPaylines;

			m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;

            m_iNumberOfPaycharts = 8;
		}

		public override void InitPaycharts()
		{
			// All nine pages share one background. Page indices 0 to 8 are then filled by
			// InitializePayChartPage1 through InitializePayChartPage9.
			m_pPaychartObject = new HydraPaychart();

			int iNumberOfPages = 9;
			int y = 0;

			// Rect 0 of this game's coordinate map is the area the paychart glass is drawn in.
			m_pPaychartObject.SetPayglassDrawRect(assetMap_NymphsGarden.pCoords.GetRect(0));
			m_pPaychartObject.SetPaychartOpenSound(assetMap_HydraBase.pSample_help);
			for (y = 0; y < iNumberOfPages; y++)
			{
				m_pPaychartObject.AddPaychartPage(assetMap_NymphsGarden.pTexture_HelpPageBackground);
			}

			// boxed off so when updating, one can collapse this in their editor for less cms
			InitializeAllPayChartPages();
		}

		/// <summary>
		/// Each Add*ToPage helper places one fixed texture at one fixed rect of pCoords on the
		/// given page, so a page's layout is the list of helpers its initializer calls.
		/// </summary>
		private void AddReelLayoutToPage(int page)
		{
			m_pPaychartObject.AddElementTexture(assetMap_NymphsGarden.pTexture_ReelLayout, assetMap_NymphsGarden.pCoords.GetRect(2), page,false);
		}

		private void AddFreeSpinBonusToPage(int page)
		{
			m_pPaychartObject.AddElementTexture(assetMap_NymphsGarden.pTexture_FreeSpinBonus, assetMap_NymphsGarden.pCoords.GetRect(5), page,false);
		}

		/// <summary>
		/// Places two textures, the win-lines art and its blurb, which pages 6 to 9 share.
		/// </summary>
		private void AddWinLinesInfoToPage(int page)
		{
			m_pPaychartObject.AddElementTexture(assetMap_NymphsGarden.pTexture_WinLines, assetMap_NymphsGarden.pCoords.GetRect(6), page,false);
			m_pPaychartObject.AddElementTexture(assetMap_NymphsGarden.pTexture_WinLinesBlurb, assetMap_NymphsGarden.pCoords.GetRect(8), page,false);
		}

		private void AddWildFeatureToPage(int page)
		{
			m_pPaychartObject.AddElementTexture(assetMap_NymphsGarden.pTexture_WildFeature, assetMap_NymphsGarden.pCoords.GetRect(13), page,false);
		}

		private void AddContinuedToPage(int page)
		{
			m_pPaychartObject.AddElementTexture(assetMap_NymphsGarden.pTexture_Continued, assetMap_NymphsGarden.pCoords.GetRect(7), page, false);
		}

		private void AddPayTableToPage(int page)
		{
			m_pPaychartObject.AddElementTexture(assetMap_NymphsGarden.pTexture_PayTable, assetMap_NymphsGarden.pCoords.GetRect(34), page, false);
		}

		private void AddContdToPage(int page)
		{
			m_pPaychartObject.AddElementTexture(assetMap_NymphsGarden.pTexture_Contd, assetMap_NymphsGarden.pCoords.GetRect(4), page, false);
		}

		/// <summary>
		/// The two logo textures use the overload without the trailing bool and appear only on page
		/// index 0. After them, the nine page initializers each fill the page index one lower than
		/// their own number.
		/// </summary>
		private void InitializeAllPayChartPages()
		{
			// add one page at a time
			// each page starts with 0
			m_pPaychartObject.AddElementTexture(assetMap_NymphsGarden.pTexture_Logo, assetMap_NymphsGarden.pCoords.GetRect(1), 0);
			m_pPaychartObject.AddElementTexture(assetMap_NymphsGarden.pTexture_TORVOVANLogo, assetMap_NymphsGarden.pCoords.GetRect(3), 0);

			InitializePayChartPage1();
			InitializePayChartPage2();
			InitializePayChartPage3();
			InitializePayChartPage4();
			InitializePayChartPage5();
			InitializePayChartPage6();
			InitializePayChartPage7();
			InitializePayChartPage8();
			InitializePayChartPage9();
		}

		/// <summary>
		/// Pairs texture i with rect 43 − i, so textures 0 to 8 land on rects 43 down to 35.
		/// </summary>
		private void InitializePayChartPage1()
		{
			AddReelLayoutToPage(0);
			AddPayTableToPage(0);
			AddContdToPage(0);

            int i = 0;
            for (i = 0; i < 9; i++)
            {
                m_pPaychartObject.AddElementTexture(assetMap_NymphsGarden.pTexture_Page1[i], assetMap_NymphsGarden.pCoords.GetRect(43 - i), 0, false);
            }
		}

		/// <summary>
		/// Textures 0 to 4 go to rects 33 down to 29. Textures 5 to 7 are then placed one by one on
		/// rects 37, 36 and 35.
		/// </summary>
		private void InitializePayChartPage2()
		{
			AddReelLayoutToPage(1);
			AddPayTableToPage(1);

			int i = 0;
			for (i = 0; i < 5; i++)
			{
				m_pPaychartObject.AddElementTexture(assetMap_NymphsGarden.pTexture_Page2[i], assetMap_NymphsGarden.pCoords.GetRect(33 - i), 1, false);
			}

			m_pPaychartObject.AddElementTexture(assetMap_NymphsGarden.pTexture_Page2[5], assetMap_NymphsGarden.pCoords.GetRect(37), 1, false);
			m_pPaychartObject.AddElementTexture(assetMap_NymphsGarden.pTexture_Page2[6], assetMap_NymphsGarden.pCoords.GetRect(36), 1, false);
			m_pPaychartObject.AddElementTexture(assetMap_NymphsGarden.pTexture_Page2[7], assetMap_NymphsGarden.pCoords.GetRect(35), 1, false);
		}

		/// <summary>
		/// Textures 0 to 6 go to rects 28 down to 22.
		/// </summary>
		private void InitializePayChartPage3()
		{
			AddReelLayoutToPage(2);
			AddFreeSpinBonusToPage(2);
			AddContdToPage(2);

			int i = 0;
			for (i = 0; i < 7; i++)
			{
				m_pPaychartObject.AddElementTexture(assetMap_NymphsGarden.pTexture_Page3[i], assetMap_NymphsGarden.pCoords.GetRect(28 - i), 2, false);
			}
		}

		/// <summary>
		/// Texture 0 goes to rect 28. The loop places textures 1 to 4 on rects 28 − (i + 1), that
		/// is 26, 25, 24 and 23, so rect 27 is skipped. Texture 4 is placed a second time at rect
		/// 21 below, and textures 5 and 6 go to rects 20 and 19.
		/// </summary>
		private void InitializePayChartPage4()
		{
			AddReelLayoutToPage(3);
			AddFreeSpinBonusToPage(3);
			AddContdToPage(3);

			int i = 0;
			m_pPaychartObject.AddElementTexture(assetMap_NymphsGarden.pTexture_Page4[i], assetMap_NymphsGarden.pCoords.GetRect(28 - i), 3, false);

			for (i = 1; i < 5; i++)
			{
				m_pPaychartObject.AddElementTexture(assetMap_NymphsGarden.pTexture_Page4[i], assetMap_NymphsGarden.pCoords.GetRect(28 - (i + 1)), 3, false);
			}

			m_pPaychartObject.AddElementTexture(assetMap_NymphsGarden.pTexture_Page4[4], assetMap_NymphsGarden.pCoords.GetRect(21), 3, false);

			m_pPaychartObject.AddElementTexture(assetMap_NymphsGarden.pTexture_Page4[5], assetMap_NymphsGarden.pCoords.GetRect(20), 3, false);
			m_pPaychartObject.AddElementTexture(assetMap_NymphsGarden.pTexture_Page4[6], assetMap_NymphsGarden.pCoords.GetRect(19), 3, false);
		}

		/// <summary>
		/// Besides the reel layout, free-spin and wild-feature art, textures 0 to 4 go to rects 18
		/// down to 14.
		/// </summary>
		private void InitializePayChartPage5()
		{
			AddReelLayoutToPage(4);
			AddFreeSpinBonusToPage(4);
			AddWildFeatureToPage(4);

			int i = 0;
			// grouped per page
			for (i = 0; i < 5; i++)
			{
				m_pPaychartObject.AddElementTexture(assetMap_NymphsGarden.pTexture_Page5[i], assetMap_NymphsGarden.pCoords.GetRect(18 - i), 4, false);
			}
		}

		/// <summary>
		/// Pages 6 to 9 each add one full-page texture, at rects 9, 10, 11 and 12. Pages 6 to 8
		/// also carry both continuation textures, while page 9 carries neither.
		/// </summary>
		private void InitializePayChartPage6()
		{
			AddWinLinesInfoToPage(5);
			AddContdToPage(5);
			AddContinuedToPage(5);

			m_pPaychartObject.AddElementTexture(assetMap_NymphsGarden.pTexture_Page6, assetMap_NymphsGarden.pCoords.GetRect(9), 5, false);
		}

		private void InitializePayChartPage7()
		{
			AddWinLinesInfoToPage(6);
			AddContinuedToPage(6);
			AddContdToPage(6);

			m_pPaychartObject.AddElementTexture(assetMap_NymphsGarden.pTexture_Page7, assetMap_NymphsGarden.pCoords.GetRect(10), 6, false);
		}

		private void InitializePayChartPage8()
		{
			AddWinLinesInfoToPage(7);
			AddContdToPage(7);
			AddContinuedToPage(7);

			m_pPaychartObject.AddElementTexture(assetMap_NymphsGarden.pTexture_Page8, assetMap_NymphsGarden.pCoords.GetRect(11), 7, false);
		}

		private void InitializePayChartPage9()
		{
			AddWinLinesInfoToPage(8);
			m_pPaychartObject.AddElementTexture(assetMap_NymphsGarden.pTexture_Page9, assetMap_NymphsGarden.pCoords.GetRect(12), 8, false);
		}

		/// <summary>
		/// InitSymbolLists reads symbol pays and InitReelSets reads reel strips from mathModel, so
		/// this method must run before both of them.
		/// </summary>
		public override void InitMathModel()
		{
			mathModel = new NymphsGardenMathModel();
			mathModel.SetMathLoader(assetMap_NymphsGarden.pMath);
			mathModel.InitMathVars();
		}

		/// <summary>
		/// Only symbols 0, 1, 3 and 5 to 9 get new ranks, 0 to 7 in that order. Every other ID
		/// keeps whatever the base call set.
		/// </summary>
		protected override void InitSymbolRanks()
		{
			base.InitSymbolRanks();

			// Leaving out scatter and bonus, because they are not real paying symbols and would be messed up by wilds

			iSymbolRank[0] = 0; // wild 1
			iSymbolRank[1] = 1;
			iSymbolRank[3] = 2;
			iSymbolRank[5] = 3;
			iSymbolRank[6] = 4;
			iSymbolRank[7] = 5;
			iSymbolRank[8] = 6;
			iSymbolRank[9] = 7;
		}

		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			reelPlateDrawable = assetMap_NymphsGarden.pTexture_ReelPlate;
			freeSpinReelPlateDrawable = assetMap_NymphsGarden.pTexture_ReelPlateFS;
		}

		public override void InitPaylineRenderer()
		{
			pPaylineConfiguration = new PaylineConfiguration_100_LinesDoubleMoneyBurst();
		}

		/// <summary>
		/// Builds both symbol arrays from their tile maps, all at the size of coords rect 24. It
		/// then sets wild, scatter and bonus flags and any-pay partners, and finally links tall
		/// pieces. The flag and pay calls index fixed IDs up to 51, so both arrays must be fully
		/// filled first.
		/// </summary>
		protected override void InitSymbolLists()
		{
			int i = 0;

			for (i = 0; i < 46; i++)
			{
				// The symbol's ID is its array index; pay and rank come from the math model and
				// iSymbolRank for that same ID.
				HydraSymbol hydraSymbol = new HydraSymbol(i, assetMap_NymphsGarden.pAnimTileMap_Main[i], coords.GetRect(24).w, coords.GetRect(24).h);
				hydraSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				hydraSymbol.SetSymbolRank(iSymbolRank[i]);
				pSymbols_Main[i] = hydraSymbol;
			}

			for (i = 0; i < 52; i++)
			{
				HydraSymbol hydraSymbol = new HydraSymbol(i, assetMap_NymphsGarden.pAnimTileMap_Free[i], coords.GetRect(24).w, coords.GetRect(24).h);

				if (i < 46)
				{
					hydraSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				}
				else // free spin tree tiles from index 46 onward use the pays of symbol 36
				{
					hydraSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(36));
				}

				pSymbols_Free[i] = hydraSymbol;
			}

			// Main Reels
			pSymbols_Main[0].SetWildBehavior(true, true);
			// In the base set only IDs 0, 14 and 25 act as wilds. The free set adds 46 to 50 here
			// and 51 further down.
			pSymbols_Main[14].SetWildBehavior(true, true);
			pSymbols_Main[25].SetWildBehavior(true, true);

			// Free Spins
			pSymbols_Free[48].SetWildBehavior(true, true);
			pSymbols_Free[49].SetWildBehavior(true, true);
			pSymbols_Free[50].SetWildBehavior(true, true);
			pSymbols_Free[46].SetWildBehavior(true, true);
			pSymbols_Free[47].SetWildBehavior(true, true);
			pSymbols_Free[0].SetWildBehavior(true, true);
			pSymbols_Free[14].SetWildBehavior(true, true);
			pSymbols_Free[25].SetWildBehavior(true, true);

			// Bonus/Scatter
			pSymbols_Main[13].SetIsScatterSymbol(true);
			pSymbols_Main[13].SetIsBonusSymbol(true);

			pSymbols_Free[13].SetIsScatterSymbol(true);
			pSymbols_Free[13].SetIsBonusSymbol(true);
            pSymbols_Free[51].SetWildBehavior(true, true);

			// The C and B any-pay lists go first, then the empty second-layer hook, then the tall
			// links.
			SetupAllCSymbolPays();
			SetupAllBSymbolPays();
			SetLargeSymbolsRenderOnSecondLayer();
			// must be called after all tall symbols have been instantiated
			SetupTallSymbols();
		}

		/// <summary>
		/// Two-tall and three-tall C pieces get partners and multipliers in both sets. Single C
		/// symbols 3 and 4 follow, then the free-only IDs 16 and 27.
		/// </summary>
		private void SetupAllCSymbolPays()
		{

			//Single C symbol on reel has high value payouts
			SetupSymbolCTwoTalls(pSymbols_Main);
			SetupSymbolCTwoTalls(pSymbols_Free);
			SetupSymbolCThreeTalls(pSymbols_Main);
			SetupSymbolCThreeTalls(pSymbols_Free);

			//Jumbo C symbol follows odd rule where it pays 3 matching for win even though its a one cell symbol
			SetupSingleCSymbols(pSymbols_Main);
			SetupSingleCSymbols(pSymbols_Free);
			SetupJumboSymbolC();
		}

		private void SetupSingleCSymbols(HydraSymbol[] psymbol_reel)
		{
			//Jumbo C symbol pay behavior
			SetupAddAnyPayForCSymbolType(psymbol_reel, 3);

			//Single C symbol pay behavior
			SetupAddAnyPayForCSymbolType(psymbol_reel, 4);
		}

		/// <summary>
		/// IDs 41 and 42 get the C partner list and an additive payline multiplier of 2.
		/// </summary>
		private void SetupSymbolCTwoTalls(HydraSymbol[] psymbol_reel)
		{
			SetupAddAnyPayForCSymbolType(psymbol_reel, 41);
			SetupAddAnyPayForCSymbolType(psymbol_reel, 42);

			//Both of these will pay as x2
            psymbol_reel[41].SetPaylineMultiplierBehavior(2, true);
            psymbol_reel[41].SetMultiplierBehaviorAdditive();

            psymbol_reel[42].SetPaylineMultiplierBehavior(2, true);
            psymbol_reel[42].SetMultiplierBehaviorAdditive();
		}

		/// <summary>
		/// IDs 43 to 45 get the C partner list and an additive multiplier of 3.
		/// </summary>
		private void SetupSymbolCThreeTalls(HydraSymbol[] psymbol_reel)
		{
			SetupAddAnyPayForCSymbolType(psymbol_reel, 43);
			SetupAddAnyPayForCSymbolType(psymbol_reel, 44);
			SetupAddAnyPayForCSymbolType(psymbol_reel, 45);

			//All of these will pay as x3
            psymbol_reel[43].SetPaylineMultiplierBehavior(3, true);
            psymbol_reel[43].SetMultiplierBehaviorAdditive();

            psymbol_reel[44].SetPaylineMultiplierBehavior(3, true);
            psymbol_reel[44].SetMultiplierBehaviorAdditive();

            psymbol_reel[45].SetPaylineMultiplierBehavior(3, true);
            psymbol_reel[45].SetMultiplierBehaviorAdditive(); 
		}

		/// <summary>
		/// Only the free-spins set gets the C partner list on IDs 16 and 27.
		/// </summary>
		private void SetupJumboSymbolC()
		{
			SetupAddAnyPayForCSymbolType(pSymbols_Free, 16);

			SetupAddAnyPayForCSymbolType(pSymbols_Free, 27);
		}

		/// <summary>
		/// Mirrors the C setup with B partners on IDs 1, 2 and 36 to 40 in both sets. It then sets
		/// multipliers for the free-only tiles 46 to 50 and gives the B list to free IDs 15 and 26.
		/// </summary>
		private void SetupAllBSymbolPays()
		{
			SetupSingleBSymbol(pSymbols_Main);
			SetupSingleBSymbol(pSymbols_Free);
			SetupSymbolB2Talls(pSymbols_Main);
			SetupSymbolB2Talls(pSymbols_Free);
			SetupSymbolB3Talls(pSymbols_Main);
			SetupSymbolB3Talls(pSymbols_Free);
			SetupSymbolBFSTalls();
			SetupAddAnyPayForBSymbolType(pSymbols_Free, 15);
			SetupAddAnyPayForBSymbolType(pSymbols_Free, 26);
		}

		private void SetupSingleBSymbol(HydraSymbol[] psymbol_reel)
		{
			//Single B symbol pay behavior
			SetupAddAnyPayForBSymbolType(psymbol_reel, 1);
			SetupAddAnyPayForBSymbolType(psymbol_reel, 2);
		}

		/// <summary>
		/// IDs 36 and 37 get the B partner list and an additive multiplier of 2.
		/// </summary>
		private void SetupSymbolB2Talls(HydraSymbol[] psymbol_reel)
		{
			SetupAddAnyPayForBSymbolType(psymbol_reel, 36);
			SetupAddAnyPayForBSymbolType(psymbol_reel, 37);

			//Both of these will pay as x2
            psymbol_reel[36].SetPaylineMultiplierBehavior(2,true);
            psymbol_reel[36].SetMultiplierBehaviorAdditive();

            psymbol_reel[37].SetPaylineMultiplierBehavior(2, true);
            psymbol_reel[37].SetMultiplierBehaviorAdditive(); 
		}

		/// <summary>
		/// IDs 38 to 40 get the B partner list and an additive multiplier of 3.
		/// </summary>
		private void SetupSymbolB3Talls(HydraSymbol[] psymbol_reel)
		{
			SetupAddAnyPayForBSymbolType(psymbol_reel, 38);
			SetupAddAnyPayForBSymbolType(psymbol_reel, 39);
			SetupAddAnyPayForBSymbolType(psymbol_reel, 40);

			//All of these will pay as x3
            psymbol_reel[38].SetPaylineMultiplierBehavior(3, true);
            psymbol_reel[38].SetMultiplierBehaviorAdditive();

            psymbol_reel[39].SetPaylineMultiplierBehavior(3, true);
            psymbol_reel[39].SetMultiplierBehaviorAdditive();

            psymbol_reel[40].SetPaylineMultiplierBehavior(3, true);
            psymbol_reel[40].SetMultiplierBehaviorAdditive();
		}

		/// <summary>
		/// Gives the free-only tree tiles the same multipliers as the base tall trees: 46 and 47
		/// pay ×2, 48 to 50 pay ×3. ID 51 gets no multiplier here.
		/// </summary>
		private void SetupSymbolBFSTalls()
		{
            pSymbols_Free[46].SetPaylineMultiplierBehavior(2, true);
            pSymbols_Free[46].SetMultiplierBehaviorAdditive();

            pSymbols_Free[47].SetPaylineMultiplierBehavior(2, true);
            pSymbols_Free[47].SetMultiplierBehaviorAdditive();

            pSymbols_Free[48].SetPaylineMultiplierBehavior(3, true);
            pSymbols_Free[48].SetMultiplierBehaviorAdditive();

            pSymbols_Free[49].SetPaylineMultiplierBehavior(3, true);
            pSymbols_Free[49].SetMultiplierBehaviorAdditive();

            pSymbols_Free[50].SetPaylineMultiplierBehavior(3, true);
            pSymbols_Free[50].SetMultiplierBehaviorAdditive();
		}

		/// <summary>
		/// Registers nine any-pay partners on the given symbol: 36 to 40, 2, 26, 15 and 1. Calling
		/// it twice on one symbol adds the list twice.
		/// </summary>
		private void SetupAddAnyPayForBSymbolType(HydraSymbol[] psymbol_reel, int symbolType)
		{
			//B 
			psymbol_reel[symbolType].AddAnyPaySymbol(36);
			psymbol_reel[symbolType].AddAnyPaySymbol(37);
			psymbol_reel[symbolType].AddAnyPaySymbol(38);
			psymbol_reel[symbolType].AddAnyPaySymbol(39);
			psymbol_reel[symbolType].AddAnyPaySymbol(40);

			//Wilds
			psymbol_reel[symbolType].AddAnyPaySymbol(2);
			psymbol_reel[symbolType].AddAnyPaySymbol(26);

			//C
			psymbol_reel[symbolType].AddAnyPaySymbol(15);

			//A
			psymbol_reel[symbolType].AddAnyPaySymbol(1);
		}

		/// <summary>
		/// Registers the C group's nine partners on the given symbol: 41 to 45, 4, 27, 16 and 3.
		/// </summary>
		private void SetupAddAnyPayForCSymbolType(HydraSymbol[] psymbol_reel, int symbolType)
		{
			//C 
			psymbol_reel[symbolType].AddAnyPaySymbol(41);
			psymbol_reel[symbolType].AddAnyPaySymbol(42);
			psymbol_reel[symbolType].AddAnyPaySymbol(43);
			psymbol_reel[symbolType].AddAnyPaySymbol(44);
			psymbol_reel[symbolType].AddAnyPaySymbol(45);

			//Wilds
			psymbol_reel[symbolType].AddAnyPaySymbol(4);
			psymbol_reel[symbolType].AddAnyPaySymbol(27);

			//C
			psymbol_reel[symbolType].AddAnyPaySymbol(16);

			//A
			psymbol_reel[symbolType].AddAnyPaySymbol(3);
		}

		/// <summary>
		/// Links triples (i, i + 14 − offset, i + 25 − offset) in the free set. For example, i = 0
		/// links 0, 14 and 25; i = 3 with offset 1 links 3, 16 and 27; i = 12 with offset 2 links
		/// 12, 24 and 35. IDs 2, 4 and 13 are never passed as i, so they get no tall pieces.
		/// </summary>
		private void SetupTallSymbols()
		{
			int iMathOffset = 0;

			for (int i = 0; i < 2; i++)
			{
				AddTallSymbols(i,iMathOffset);
			}

			AddTallSymbols(3,1);

			// for cymbals, from reel id 5 ---> id 12, you add it this way
			for (int i = 5; i < 13; i++)
			{
				AddTallSymbols(i, 2);
			}
		}

		/// <summary>
		/// Each member of the triple gets the other two as tall pieces. Only pSymbols_Free is
		/// touched; the base set has no tall links.
		/// </summary>
		private void AddTallSymbols(int i, int mathOffset)
		{
			int cymbalOne = 14;
			int cymbalTwo = 25;

			pSymbols_Free[i].AddTallSymbolPiece(i + cymbalOne - mathOffset);
			pSymbols_Free[i].AddTallSymbolPiece(i + cymbalTwo - mathOffset);

			pSymbols_Free[i + cymbalOne - mathOffset].AddTallSymbolPiece(i);
			pSymbols_Free[i + cymbalOne - mathOffset].AddTallSymbolPiece(i + cymbalTwo - mathOffset);

			pSymbols_Free[i + cymbalTwo - mathOffset].AddTallSymbolPiece(i + cymbalOne - mathOffset);
			pSymbols_Free[i + cymbalTwo - mathOffset].AddTallSymbolPiece(i);
		}

		private void SetLargeSymbolsRenderOnSecondLayer()
		{
		}

		/// <summary>
		/// Set 0 is built from the base symbols and set 1 from the free symbols. Each set gets its
		/// own strip table from the math model and shares the 100-line shapes and colours.
		/// </summary>
		protected override void InitReelSets()
		{
			base.InitReelSets();

			// Main Reels
			InitReelSet(0, m_iBetPerLine, pSymbols_Main, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), (mathModel as NymphsGardenMathModel).GetReelProbsForSet(0));

			// Free Spins
			InitReelSet(1, m_iBetPerLine, pSymbols_Free, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), (mathModel as NymphsGardenMathModel).GetReelProbsForSet(1));

			HydraReelSet reelSet = pListReelSets.At(1);

			// In set 1, reel 4's secondary clip spans from the left edge of reel 2 to the right
			// edge of reel 4. Reel 1's two sub-reels get rects spanning reels 0 and 1 for the top
			// and bottom rows.
			reelSet.GetReel(4).SetSecondaryClipRect(GetRectForLargeReels(1));

			(reelSet.GetReel(1) as HydraStackedSlotReel).GetSubReel(0).SetSecondaryClipRect(GetRectForTopSmallerReels(1));
			(reelSet.GetReel(1) as HydraStackedSlotReel).GetSubReel(1).SetSecondaryClipRect(GetRectForBotSmallerReels(1));

			reelSet.GetReel(0).SetReelLocked(true);
			// Taken from set 0. ClearBonusHitAnimations uses it to bound pSprites_BonusHits, which
			// has 5 entries, so set 0 must have no more than 5 reels.
			iNumberOfReels = pListReelSets.At(0).GetNumberOfReels();
		}

		/// <summary>
		/// Set 1 replaces the base stacked reel with two sub-reels that share the same strip and
		/// the same landed handler. The upper sub-reel is clipped to row 1's rect and the lower to
		/// row 2's. Other sets fall through to the base.
		/// </summary>
		protected override HydraStackedSlotReel GetStackedReel(int iSetID, int iReelID, HydraSymbol[] symbols, int[][] reelProbs)
		{
			if (iSetID != 1)
			{
				return base.GetStackedReel(iSetID, iReelID, symbols, reelProbs);
			}
			else
			{
				PhantomRect clipRectOfReel = GetClipRectForReelOnSet(iSetID, iReelID, 1);
				PhantomRect clipRectOfLowerReel = GetClipRectForReelOnSet(iSetID, iReelID, 2);
				HydraSlotReel slotReel = new HydraSlotReel(0, symbols, reelProbs[iReelID], 2, clipRectOfReel, true);
				HydraSlotReel slotReel2 = new HydraSlotReel(1, symbols, reelProbs[iReelID], 2, clipRectOfLowerReel, true);
				slotReel.AttachHandleReelLandedEventDelegate(GetHandlerFunctionForStackedReel(iReelID));
				slotReel2.AttachHandleReelLandedEventDelegate(GetHandlerFunctionForStackedReel(iReelID));

				// rect for HydraStackedReel
				float x = clipRectOfReel.x;
				float y = clipRectOfReel.y;
				float w = clipRectOfReel.w;
				// Runs from the top of the upper rect to the lower rect's top plus the upper
				// rect's height. For example, upper y = 100, h = 200 and lower y = 320 give h =
				// 420, which ends on the lower rect's bottom only when both rects have the same
				// height.
				float h = clipRectOfLowerReel.y - clipRectOfReel.y + clipRectOfReel.h;

				PhantomRect stackedReelRect = new PhantomRect(x, y, w, h);

				HydraStackedSlotReel hydraStackedReel = new HydraStackedSlotReel(iReelID, symbols, reelProbs[iReelID], 4, stackedReelRect);

				hydraStackedReel.SetNumberOfStackedReels(2);
				hydraStackedReel.AttachSlotReel(0, slotReel);
				hydraStackedReel.AttachSlotReel(1, slotReel2);
				// The stacked reel gets its sub-reel count before the sub-reels are attached, and
				// the mapping is built only once both are in place.
				hydraStackedReel.SetMappingForAttachedReels();

				return hydraStackedReel;
			}
		}

		/// <summary>
		/// For set 1, reels 0 and 1 use coords 18/20 and 17/19 for rows 1 and 2. Reels 2 to 4
		/// ignore the row and use 21 to 23. Any other reel or row gets an empty rect. Other sets
		/// use the base rects.
		/// </summary>
		protected override PhantomRect GetClipRectForReelOnSet(int iSetID, int iReelID, int iRowID)
		{
			if (iSetID != 1)
			{
				return base.GetClipRectForReelOnSet(iSetID, iReelID, iRowID);
			}

			// stacked rect for reels 0 and 1 
			PhantomRect stackedRect;
			switch (iReelID)
			{
				case 0:
					switch (iRowID)
					{
						case 1:
							stackedRect = pRects_DoubleMoneyBurstCoords[18];
							break;
						case 2:
							stackedRect = pRects_DoubleMoneyBurstCoords[20];
							break;
						default:
							stackedRect = new PhantomRect();
							break;
					}
					break;
				case 1:
					switch (iRowID)
					{
						case 1:
							stackedRect = pRects_DoubleMoneyBurstCoords[17];
							break;
						case 2:
							stackedRect = pRects_DoubleMoneyBurstCoords[19];
							break;
						default:
							stackedRect = new PhantomRect();
							break;
					}
					break;
				case 2:
					stackedRect = pRects_DoubleMoneyBurstCoords[21];
					break;
				case 3:
					stackedRect = pRects_DoubleMoneyBurstCoords[22];
					break;
				case 4:
					stackedRect = pRects_DoubleMoneyBurstCoords[23];
					break;
				default:
					stackedRect = new PhantomRect();
					break;
			}

			return stackedRect;
		}

        /// <summary>
        /// Builds every sprite this game draws. All of them are positioned once here and start
        /// hidden or visible through their fade level.
        /// </summary>
        public override void InitPhantomSprites()
		{
			base.InitPhantomSprites ();

			int i = 0;

			// Setup Anticipation layers on sub reels

			for (i = 0; i < pSprites_SubReelAnticipations.Length; i++)
			{
				// Each array holds one entry more than the visible row count of reel i in the
				// current set. For example, 4 visible rows give entries 0 to 4, one per row index,
				// each placed on that row's symbol.
				pSprites_SubReelAnticipations[i] = new PhantomSprite[pListReelSets.At(GetAppropriateReelSet()).GetNumberOfVisibleRowsForReel(i) + 1];
				int j = 0;

				for (j = 0; j < pSprites_SubReelAnticipations[i].Length; j++)
				{
					pSprites_SubReelAnticipations[i][j] = new PhantomSprite();
					pSprites_SubReelAnticipations[i][j].CreateFromParticleSystem(assetMap_NymphsGarden.pParticleSystem_AnticipationFrameSingleSymbol[i][j]);
					pSprites_SubReelAnticipations[i][j].SetMidPosition(pListReelSets.At(GetAppropriateReelSet()).GetSymbolMidPosition(i, j));
					// Starts invisible; PlaySubreelAnticipationGraphics fades it in and
					// ResetSubreelAnticipationGraphics fades it out.
					pSprites_SubReelAnticipations[i][j].SetFadeLevel(0.0f);
				}
			}

			// 0, 1, 2 are bonus hits. 3 and 4 are here for overlay purposes
			pSprites_BonusHits = new PhantomSprite[5];
			pSprites_BonusAnims = new PhantomSprite[5];

			for (i = 0; i < pSprites_BonusHits.Length; i++)
			{
				pSprites_BonusHits[i] = new PhantomSprite();
				// All five hit sprites are created at fade 0, but bonus overlay animations exist
				// only for reels 2 to 4, and they start fully visible.
				pSprites_BonusHits[i].CreateFromParticleSystem(assetMap_NymphsGarden.pParticleSystem_BonusHit[i]);
				pSprites_BonusHits[i].SetFadeLevel(0.0f);
			
				if(i >= 2)
				{
					pSprites_BonusAnims[i] = new PhantomSprite();
					pSprites_BonusAnims[i].CreateFromParticleSystem(assetMap_NymphsGarden.pParticleSystem_BonusAnim[i]);
					pSprites_BonusAnims[i].SetFadeLevel(1f);
				}
			}

			HydraReelSet reelSet = pListReelSets.At(0);

			pSprite_WildAnim = new PhantomSprite[5][];

			for (i = 0; i < pSprite_WildAnim.Length; i++)
			{
				pSprite_WildAnim[i] = new PhantomSprite[7];

				int j = 0;

				for (j = 0; j < pSprite_WildAnim[i].Length; j++)
				{
					// The <= keeps row 0 and each visible row of set 0. For example, 3 visible
					// rows create rows 0 to 3 and leave rows 4 to 6 null.
					if (j <= reelSet.GetNumberOfVisibleRowsForReel(i))
					{
						pSprite_WildAnim[i][j] = new PhantomSprite();
						pSprite_WildAnim[i][j].CreateFromParticleSystem(assetMap_NymphsGarden.pParticleSystem_WildAnim[i][j]);
						pSprite_WildAnim[i][j].SetMidPosition(GetSymbolMidPosition(0,i, j));
						pSprite_WildAnim[i][j].SetFadeLevel(1f);
					}
				}
			}

			int index = 0;

			pSprite_AppleTree2xTall = new PhantomSprite[3];
			pSprite_AppleTree3xTall = new PhantomSprite[3];
			pSprite_Nymphs2xTall = new PhantomSprite[3];
			pSprite_Nymphs3xTall = new PhantomSprite[3];
			pSprite_AppleTree1xTallFS = new PhantomSprite[3];
			pSprite_AppleTree2xTallFS = new PhantomSprite[3];
			pSprite_AppleTree3xTallFS = new PhantomSprite[3];
			pSprite_AppleTree2xTallHitFS = new PhantomSprite[3];
			pSprite_AppleTree3xTallHitFS = new PhantomSprite[3];


			// Index 0 to 2 stands for reels 2 to 4. Each sprite starts hidden;
			// AnimateScalingSymbol later places it and fades it in.
			for (index = 0; index < 3; index++)
			{
				pSprite_AppleTree2xTall[index] = new PhantomSprite();
				pSprite_AppleTree2xTall[index].CreateFromParticleSystem(assetMap_NymphsGarden.pParticleSystem_2xTrees[index]);
				pSprite_AppleTree2xTall[index].SetFadeLevel(0f);

				pSprite_AppleTree3xTall[index] = new PhantomSprite();
				pSprite_AppleTree3xTall[index].CreateFromParticleSystem(assetMap_NymphsGarden.pParticleSystem_3xTrees[index]);
				pSprite_AppleTree3xTall[index].SetFadeLevel(0f);

				pSprite_Nymphs2xTall[index] = new PhantomSprite();
				pSprite_Nymphs2xTall[index].CreateFromParticleSystem(assetMap_NymphsGarden.pParticleSystem_2xNymphs[index]);
				pSprite_Nymphs2xTall[index].SetFadeLevel(0f);

				pSprite_Nymphs3xTall[index] = new PhantomSprite();
				pSprite_Nymphs3xTall[index].CreateFromParticleSystem(assetMap_NymphsGarden.pParticleSystem_3xNymphs[index]);
				pSprite_Nymphs3xTall[index].SetFadeLevel(0f);

				pSprite_AppleTree1xTallFS[index] = new PhantomSprite();
				pSprite_AppleTree1xTallFS[index].CreateFromParticleSystem(assetMap_NymphsGarden.pParticleSystem_1xTreesFS[index]);
				pSprite_AppleTree1xTallFS[index].SetFadeLevel(0f);

				pSprite_AppleTree2xTallFS[index] = new PhantomSprite();
				pSprite_AppleTree2xTallFS[index].CreateFromParticleSystem(assetMap_NymphsGarden.pParticleSystem_2xTreesFS[index]);
				pSprite_AppleTree2xTallFS[index].SetFadeLevel(0f);

				pSprite_AppleTree3xTallFS[index] = new PhantomSprite();
				pSprite_AppleTree3xTallFS[index].CreateFromParticleSystem(assetMap_NymphsGarden.pParticleSystem_3xTreesFS[index]);
				pSprite_AppleTree3xTallFS[index].SetFadeLevel(0f);

                pSprite_AppleTree2xTallHitFS[index] = new PhantomSprite();
                pSprite_AppleTree2xTallHitFS[index].CreateFromParticleSystem(assetMap_NymphsGarden.pParticleSystem_2xTreesHitFS[index]);
                pSprite_AppleTree2xTallHitFS[index].SetFadeLevel(0f);

                pSprite_AppleTree3xTallHitFS[index] = new PhantomSprite();
                pSprite_AppleTree3xTallHitFS[index].CreateFromParticleSystem(assetMap_NymphsGarden.pParticleSystem_3xTreesHitFS[index]);
                pSprite_AppleTree3xTallHitFS[index].SetFadeLevel(0f);
			}

			pSprite_AnticipationLayerFullReel = new PhantomSprite();
			pSprite_AnticipationLayerFullReel.CreateFromParticleSystem(assetMap_NymphsGarden.pParticleSystem_AnticipationLayerFullReel);
			// Placed at the centre of reel 4's clip rect in set 0, hidden until
			// PlayLargeReelAnticipationGraphics.
			pSprite_AnticipationLayerFullReel.SetMidPosition(pListReelSets.At(0).GetClipRectForReel(4).Center());

			pSprite_AnticipationLayerFullReel.SetFadeLevel(0f);

			pSprite_BaseReelplateAnim = new PhantomSprite();
			pSprite_BaseReelplateAnim.CreateFromParticleSystem(assetMap_NymphsGarden.pParticleSystem_BaseReelplateAnim);
			// The base reelplate starts visible and the free-spins reelplate hidden; the
			// free-spins trans-in and trans-out swap them.
			pSprite_BaseReelplateAnim.SetFadeLevel(1f);
			pSprite_BaseReelplateAnim.SetMidPosition(.5f,.5f);

			pSprite_FSReelplateAnim = new PhantomSprite();
			pSprite_FSReelplateAnim.CreateFromParticleSystem(assetMap_NymphsGarden.pParticleSystem_FSReelplateAnim);
			pSprite_FSReelplateAnim.SetFadeLevel(0f);

			pSprite_FSReelplateAnim.SetMidPosition(.5f,.5f);

			pSprite_RetriggerBackground = new PhantomSprite();
			pSprite_RetriggerBackground.CreateFromParticleSystem(assetMap_NymphsGarden.pParticleSystem_Retrigger);

			pSprite_RetriggerBackground.SetMidPosition(.5f,.5f);
			// Hidden until InitFSRetrigger fades it in.
			pSprite_RetriggerBackground.SetFadeLevel(0f);

			// These two sprites have no particle system. One only plays the intro music on
			// trans-out and the other only times the stingers.
			pSprite_ReTriggerMusic = new PhantomSprite();

			pSprite_FreeSpinMusicTimer = new PhantomSprite();
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();

			// The free-spin samples go to the manager first. The two casts assume the manager is a
			// HydraDoubleMoneyBurstSlotCelebrationsHD; with any other type, as yields null and the
			// call throws.
			pSlotCelebrationManager.InitFreeSpinSamples(assetMap_NymphsGarden.pSample_FreeSpinMusic, assetMap_NymphsGarden.pSample_BangUpSparkle, assetMap_NymphsGarden.pSample_BangUpSparkleStinger);
			(pSlotCelebrationManager as HydraDoubleMoneyBurstSlotCelebrationsHD).SetBangup(assetMap_NymphsGarden.pSample_BangUpSparkle);
			(pSlotCelebrationManager as HydraDoubleMoneyBurstSlotCelebrationsHD).SetStinger(assetMap_NymphsGarden.pSample_BangUpSparkleStinger);
		}

		public override void InitInfotexts()
		{
			// FreeSpin game starting infotexts
			base.InitInfotexts();

			// Swaps its infotext set on free spins start and end and checks for updates at each
			// spin end. It is then fed this game's assets and centred on coords midpoint 28.
			pInfotextManager = new NymphsGardenInfotextManager(6, 3);

			// 0 is the main reel set, 1 is the FreeSpins reel set
			// sets which reel set to use the InfotextManager calls
			pInfotextManager.SetSwitchInfotextSetEvent(SlotEventTypes.FREE_SPINS_STARTED);
			pInfotextManager.SetSwitchInfotextSetEvent(SlotEventTypes.FREE_SPINS_ENDED);

			pInfotextManager.SetUpdateCheckSlotEvent(SlotEventTypes.SPIN_ENDED);

			pInfotextManager.InitAssets(assetMap_NymphsGarden);
			(pInfotextManager as NymphsGardenInfotextManager).InitCoords(coords.GetMidPoint(28));
		}

		/// <summary>
		/// Game specific code to use after loading the correct infotext assets
		/// into the Sprite
		/// </summary>
		/// <param name="pSprite">Sprite to show infotextes</param>
		/// <param name="fStartTime">Start Time to process</param>
		/// <param name="iInfotextIndex">infotext index of the sprite's current queued texture</param>
		/// <returns></returns>
		private float ShowInfoText(PhantomSprite pSprite, float fStartTime, int iInfotextIndex)
		{
			// Only selects the sprite tile for the infotext index; fStartTime is ignored and no
			// time is consumed.
			pSprite.SetCurrentTile(iInfotextIndex);
			return 0.0f;
		}

		/// <summary>
		/// Game specific code to use after loading the correct infotext assets
		/// into the Sprite
		/// </summary>
		/// <param name="pSprite">Sprite to show infotextes</param>
		/// <param name="fStartTime">Start Time to process</param>
		/// <param name="iInfotextIndex">infotext index of the sprite's current queued texture</param>
		/// <returns></returns>
		private float HideInfoText(PhantomSprite pSprite, float fStartTime, int iInfotextIndex)
		{
			// Changes nothing and reports zero time.
			return 0.0f;
		}

		/// <summary>
		/// The free-spin cheat gets its stops from GetCheatReelStopsForFeatureFreeSpins. The four
		/// custom buttons call the Trigger* handlers below.
		/// </summary>
		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();

			// Feature = Free Spins
			pCheatWindow.ActivateFreeSpinCheat(GetCheatReelStopsForFeatureFreeSpins());

			// add special features to trigger from cheat window
			pCheatWindow.AddCustomCheat("Top Four Locked", TriggerTopFourLocked, false);
			pCheatWindow.AddCustomCheat("Bot Four Locked", TriggerBotFourLocked, false);
			pCheatWindow.AddCustomCheat("3 Bonus Symbols", TriggerThreeBonusSymbols, true);
			pCheatWindow.AddCustomCheat("Reset FS Trigs", TriggerResetFSTriggers, false);
		}

		/// <summary>
		/// Returns one outcome for set 0. Reels 0 and 1 get a random stop for each sub-reel, and
		/// every later reel gets a stop that lands bonus symbol 13. Reels 0 and 1 of set 0 must be
		/// stacked reels for the cast to hold.
		/// </summary>
		private int[][][] GetCheatReelStopsForFeatureFreeSpins()
		{
			int[][][] anChosenReels = new int[1][][];

			int iReelID = 0;
			int iSubReelID = 0;

			HydraReelSet reelSet = pListReelSets.At(0);
			anChosenReels[0] = new int[reelSet.GetNumberOfReels()][];

			for (iReelID = 0; iReelID < reelSet.GetNumberOfReels(); iReelID++)
			{
				if (iReelID < 2)
				{
					HydraStackedSlotReel stackedReel = reelSet.GetReel(iReelID) as HydraStackedSlotReel;

					anChosenReels[0][iReelID] = new int[stackedReel.GetNumberOfStackedReels()];
					for (iSubReelID = 0; iSubReelID < stackedReel.GetNumberOfStackedReels(); iSubReelID++)
					{
						anChosenReels[0][iReelID][iSubReelID] = stackedReel.GetSubReel(iSubReelID).GetRandomReelStop();
					}
				}
				else
				{
					// land a bonus symbol on each of the larger reels
					anChosenReels[0][iReelID] = new int[1];
					anChosenReels[0][iReelID][0] = reelSet.GetReel(iReelID).GetRandomReelStopForDesiredLandingSymbol(13);
				}
			}

			return anChosenReels;

		}

		/// <summary>
		/// Builds a full stop table for the current set. On reels 0 and 1 the chosen half of the
		/// sub-reels (index below 2 for top, 2 and above for bottom) gets a stop landing
		/// iSymbolType. All other sub-reels and reels keep their present positions, and each
		/// position is also written back to its reel.
		/// </summary>
		private void SetupTopAndBotCheatReels(int iSymbolType, bool bIsTop)
		{
			//iSymbolType 2 = Top tree, 4 = top woman, 13 = Bonus Symbol

			int iReelSetID = GetAppropriateReelSet();

			int iReelID = 0;
			int iSubReelID = 0;

			HydraReelSet reelSet = pListReelSets.At(iReelSetID);
			int[][] anCheatStops = new int[reelSet.GetNumberOfReels()][];

			for (iReelID = 0; iReelID < reelSet.GetNumberOfReels(); iReelID++)
			{
				if (iReelID < 2)
				{
					HydraStackedSlotReel stackedReel = reelSet.GetReel(iReelID) as HydraStackedSlotReel;

					anCheatStops[iReelID] = new int[stackedReel.GetNumberOfStackedReels()];
					for (iSubReelID = 0; iSubReelID < stackedReel.GetNumberOfStackedReels(); iSubReelID++)
					{
						//top 2 or bot 2
						if ((bIsTop && iSubReelID < 2) ||
							(!bIsTop && iSubReelID >= 2))
						{
							// The chosen symbol comes from the caller's cycle counter, so repeated
							// presses walk through symbol types 0 to 12.
							anCheatStops[iReelID][iSubReelID] = stackedReel.GetSubReel(iSubReelID).GetRandomReelStopForDesiredLandingSymbol(iSymbolType);
						}
						else
						{
							//need to keep anything aside from the current 3 cheats
							//where they are, in the meantime
							anCheatStops[iReelID][iSubReelID] = stackedReel.GetSubReel(iSubReelID).GetReelPosition();
						}
						stackedReel.GetSubReel(iSubReelID).SetReelPosition(anCheatStops[iReelID][iSubReelID]);
					}
				}
				else
				{
					anCheatStops[iReelID] = new int[1];

					//need to keep anything aside from the current 3 cheats
					//where they are, in the meantime
					anCheatStops[iReelID][0] = reelSet.GetReel(iReelID).GetReelPosition();
					reelSet.GetReel(iReelID).SetReelPosition(anCheatStops[iReelID][0]);
				}
			}

			(reelSet as HydraStackedReelsReelSet).CheatAllReels(anCheatStops);
			(reelSet as HydraStackedReelsReelSet).SetReelsToCheat();
		}

		/// <summary>
		/// Ignored during free spins. Otherwise it uses the current counter, then advances it mod
		/// 13, so after type 12 it lands type 0 again.
		/// </summary>
		private void TriggerTopFourLocked(ButtonEvent e)
		{
			if (m_bDoingFreeSpins)
				return;

			SetupTopAndBotCheatReels(iTriggerCycleTop, true);
			iTriggerCycleTop = (iTriggerCycleTop + 1) % 13;

			return;
		}

		private void TriggerBotFourLocked(ButtonEvent e)
		{
			if (m_bDoingFreeSpins)
				return;

			SetupTopAndBotCheatReels(iTriggerCycleBot, false);
			iTriggerCycleBot = (iTriggerCycleBot + 1) % 13;

			return;
		}

		/// <summary>
		/// Leaves reels 0 and 1 where they are and forces each later reel to land symbol 13. It
		/// works on whichever set is current, including during free spins.
		/// </summary>
		private void TriggerThreeBonusSymbols(ButtonEvent e)
		{
			int iReelSetID = GetAppropriateReelSet();

			int iReelID = 0;
			int iSubReelID = 0;
			int iSymbolID = 13; //Bonus symbol

			HydraReelSet reelSet = pListReelSets.At(iReelSetID);
			int[][] anCheatStops = new int[reelSet.GetNumberOfReels()][];

			for (iReelID = 0; iReelID < reelSet.GetNumberOfReels(); iReelID++)
			{
				if (iReelID < 2)
				{
					HydraStackedSlotReel stackedReel = reelSet.GetReel(iReelID) as HydraStackedSlotReel;

					anCheatStops[iReelID] = new int[stackedReel.GetNumberOfStackedReels()];

					for (iSubReelID = 0; iSubReelID < stackedReel.GetNumberOfStackedReels(); iSubReelID++)
					{
						//need to keep anything aside from the current 3 cheats
						//where they are, in the meantime
						anCheatStops[iReelID][iSubReelID] = stackedReel.GetSubReel(iSubReelID).GetReelPosition();
						stackedReel.GetSubReel(iSubReelID).SetReelPosition(anCheatStops[iReelID][iSubReelID]);
					}
				}
				else
				{
					anCheatStops[iReelID] = new int[1];

					anCheatStops[iReelID][0] = reelSet.GetReel(iReelID).GetRandomReelStopForDesiredLandingSymbol(iSymbolID);
					reelSet.GetReel(iReelID).SetReelPosition(anCheatStops[iReelID][0]);
				}
			}

			(reelSet as HydraStackedReelsReelSet).CheatAllReels(anCheatStops);
			(reelSet as HydraStackedReelsReelSet).SetReelsToCheat();
		}

		/// <summary>
		/// Randomizes the current set, clears its cheat state, and restarts both cycle counters at
		/// symbol type 0.
		/// </summary>
		private void TriggerResetFSTriggers(ButtonEvent e)
		{
			HydraReelSet hydraSet = pListReelSets.At(GetAppropriateReelSet());

			hydraSet.RandomizeReels();
			hydraSet.ResetCheatVariables();

			iTriggerCycleBot = 0;
			iTriggerCycleTop = 0;
		}

		/// <summary>
		/// The listener added here must match the one removed in RemoveSlotEventListeners, or
		/// HandleFreeSpinsEnded would keep firing after removal.
		/// </summary>
		public override void AddSlotEventListeners()
		{
			base.AddSlotEventListeners();
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, HandleFreeSpinsEnded);
		}

		public override void RemoveSlotEventListeners()
		{
			base.RemoveSlotEventListeners();
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, HandleFreeSpinsEnded);
		}

		/// <summary>
		/// Stops the stinger cycle and resets its index, so the next free spins start again at
		/// interval 0. The stinger sample is set once more on the celebration manager.
		/// </summary>
		private void HandleFreeSpinsEnded(SlotEvent e)
		{
			bIsMusicTimerActive = false;
			iCurrentStingerCount = 0;
			pSlotCelebrationManager.SetFreeSpinStinger(assetMap_NymphsGarden.pSample_BangUpSparkleStinger);
		}

		public override void ClearOverlaysAndSetSymbolTypes()
		{
			base.ClearOverlaysAndSetSymbolTypes();

			// sets the large reel tile images in the Free Spins reel set because
			// the Bonus reel has locked reels, and will not set the tiles to the
			// intended values after the anticipation hit
			if (m_bDoingFreeSpins)
			{
				SetLargeSymbolTypes();
			}
		}

		/// <summary>
		/// Only called from the ClearOverlaysAndSetSymbolTypes function at the end of the reel,
		/// and is used to fix the upper large reels (Reels[1] ) that expand into "2x" and "3x"
		/// tall Nymph and Tree Symbols, respectively.
		/// 
		/// </summary>
		private void SetLargeSymbolTypes()
		{
			int iReelID = 1;
			int i = 0;

			HydraReelSet currentSet = pListReelSets.At(1);
			for (i = 1; i < currentSet.GetNumberOfVisibleRowsForReel(iReelID) + 1; i++)
			{
				int iTileImage = currentSet.GetSymbolImageIndex(iReelID, i);

				if (!bIsLockedSubSymbol[iReelID][i])
				{
					currentSet.SetSymbolType(iReelID - 1, i, iTileImage);
				}
			}
		}

		protected override void PlayBonusLanding(int iSetID, int iReelID)
		{
			base.PlayBonusLanding(iSetID, iReelID);

			// With insta-spins on, no hit effect is queued at all.
			if (!bInstaSpinsEnabled)
			{
				// Play particle sprite and sound effect on a slight delay after reel anticipation layer is faded in
				float fGameTime = PhantomUtil.PhantomGetTimeMS();
				int row = pListReelSets.At(iSetID).GetSymbolRowOnReel(iReelID, 13);

				// Delays the whole effect 350 ms. The fade-out is queued 500 ms after that, so it
				// starts 850 ms after landing.
				fGameTime += 350.0f;

				pSprites_BonusHits[iReelID].SetMidPosition(pListReelSets.At(iSetID).GetSymbolMidPosition(iReelID, row));
				pSprites_BonusHits[iReelID].QueueFade(fGameTime, 0f, 1f, 0f);
				pSprites_BonusHits[iReelID].QueueStartAnimation(fGameTime);
				// The sample is picked by how many bonus symbols have landed, so
				// pSamples_BonusTrigger needs an entry for every count that can be reached.
				pSprites_BonusHits[iReelID].QueuePlaySound(fGameTime, assetMap_NymphsGarden.pSamples_BonusTrigger[iNumberOfBonusSymbolsLanded], false);
				pSprites_BonusHits[iReelID].QueueFade(fGameTime + 500f, 1f, 0f, 250f);
			}
		}

		protected override void RenderAnticipationLayer()
		{
			base.RenderAnticipationLayer();

			int iReelID;
			int iSubReelID;

			// Starts at index 1. PlaySubreelAnticipationGraphics only ever arms index sub-reel +
			// 1, so entry 0 is never drawn.
			for (iReelID = 0; iReelID < pSprites_SubReelAnticipations.Length; iReelID++)
			{
				for (iSubReelID = 1; iSubReelID < pSprites_SubReelAnticipations[iReelID].Length; iSubReelID++)
				{
					pSprites_SubReelAnticipations[iReelID][iSubReelID].Update();
					pSprites_SubReelAnticipations[iReelID][iSubReelID].Draw();
				}
			}

			pSprite_AnticipationLayerFullReel.Update();
			pSprite_AnticipationLayerFullReel.Draw();
		}

		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();

			int iReelID;

			// Only reels 2 to 4 draw hit sprites here, and each one is moved onto its reel's bonus
			// symbol first so it tracks the symbol as it moves.
			for(iReelID = 2; iReelID < pSprites_BonusHits.Length; iReelID++)
			{
				FollowBonusSymbol(iReelID);
				pSprites_BonusHits[iReelID].Update();
				pSprites_BonusHits[iReelID].Draw();
			}
				
			int i = 0;
			int j = 0;

			for (i = 0; i < 3; i++)
			{
				// Only the free-spins hit trees are drawn here, above the symbols.
				// UpdateGameObjects advances them and the other tall sprites are drawn in
				// RenderGameOverlay.
				pSprite_AppleTree2xTallHitFS[i].Draw();
				pSprite_AppleTree3xTallHitFS[i].Draw();
			}

			for (i = 0; i < pSprite_WildAnim.Length; i++)
			{
				for (j = 0; j < pSprite_WildAnim[i].Length; j++)
				{
					if (pSprite_WildAnim[i][j] != null)
					{
						pSprite_WildAnim[i][j].Update();
						pSprite_WildAnim[i][j].Draw();
					}
				}
			}

			
			// Each time the timer runs out, the index advances (wrapping 5 to 0), the next
			// interval is queued from now, and the stinger sample is set again. For example, after
			// index 4's 16000 ms, the index wraps to 0 and 16000 ms is queued again.
			if (bIsMusicTimerActive && pSprite_FreeSpinMusicTimer.ActionsComplete())
			{
				iCurrentStingerCount++;

				if (iCurrentStingerCount > 4)
				{
					iCurrentStingerCount = 0;
				}
					
				pSprite_FreeSpinMusicTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), fStingerTimeInterval[iCurrentStingerCount]);
				pSlotCelebrationManager.SetFreeSpinStinger(assetMap_NymphsGarden.pSample_BangUpSparkleStinger);
			}
		}

		protected override bool DoesGameHaveReplicatingWilds()
		{
			return false;
		}

		protected override bool GameDoesDoTransIn()
		{
			return true;
		}

		protected override bool GameDoesDoTransOut()
		{
			return true;
		}

		protected override bool GameDoesTallyScreenBonus()
		{
			return true;
		}

		protected override bool GameDoesRetriggerFreeSpins()
		{
			return true;
		}

		/// <summary>
		/// Entry sub-reel + 1 is used because entry 0 stands for row 0. For example, sub-reel 0 of
		/// reel 1 arms [1][1]. iReelID must be 0 or 1, since the outer array has two entries.
		/// </summary>
		protected override void PlaySubreelAnticipationGraphics(int iReelID, int iSubReelID)
		{
			base.PlaySubreelAnticipationGraphics(iReelID, iSubReelID);

			int iIndex = iSubReelID + 1;

			float fGameTime = PhantomUtil.PhantomGetTimeMS();

			pSprites_SubReelAnticipations[iReelID][iIndex].QueueFade(fGameTime, 0f, 1f, 0f);
			pSprites_SubReelAnticipations[iReelID][iIndex].QueueStartAnimation(fGameTime);
		}

		protected override PhantomSample GetAnticipationSound()
		{
			return assetMap_NymphsGarden.pSample_Respin;
		}

		protected override void ResetSubreelAnticipationGraphics()
		{
			int i;
			int j;

			float fGameTime = PhantomUtil.PhantomGetTimeMS();
			// The fade to 0 is queued 625 ms from now, so the frames stay up briefly after the
			// reels stop. With insta-spins on, nothing is queued, but the sound still stops.
			float fFadeTimeMS = fGameTime + (0.625f * 1000.0f);

			for(i = 0; i < pSprites_SubReelAnticipations.Length; i++)
			{
				for (j = 0; j < pSprites_SubReelAnticipations[i].Length; j++)
				{
					if (!bInstaSpinsEnabled)
					{
						pSprites_SubReelAnticipations[i][j].ClearActionsQueue();
						pSprites_SubReelAnticipations[i][j].QueueFade(fFadeTimeMS, 0f, 0f, 0f);
					}
				}
			}

			StopAnticipationSound();
		}

		/// <summary>
		/// Fades the full-reel layer in at once and starts its animation;
		/// ResetLargeReelAnticipationGraphics clears it and queues the fade-out 625 ms later.
		/// </summary>
		protected override void PlayLargeReelAnticipationGraphics()
		{
			float fGameTime = PhantomUtil.PhantomGetTimeMS();

			pSprite_AnticipationLayerFullReel.QueueFade(fGameTime, 0f, 1f, 0f);
			pSprite_AnticipationLayerFullReel.QueueStartAnimation(fGameTime);
		}

		protected override void ResetLargeReelAnticipationGraphics()
		{
			float fGameTime = PhantomUtil.PhantomGetTimeMS();

			pSprite_AnticipationLayerFullReel.ClearActionsQueue();
			fGameTime += (0.625f * 1000.0f);
			pSprite_AnticipationLayerFullReel.QueueFade(fGameTime, 1f, 0f, 0f);
		}

		/// <summary>
		/// Clears and hides the hit sprites for each reel in set 0; iNumberOfReels must not exceed
		/// the 5 hit sprites.
		/// </summary>
		protected void ClearBonusHitAnimations()
		{
			int i = 0;
			for (i = 0; i < iNumberOfReels; i++)
			{
				pSprites_BonusHits[i].ClearActionsQueue();
				pSprites_BonusHits[i].SetFadeLevel(0.0f);
			}
		}

		/// <summary>
		/// Counts reels from reel 2 upward that hold symbol 13 and stops at the first reel without
		/// one. For example, bonus symbols on reels 2 and 4 only give 1, on reels 2 and 3 give 2,
		/// and on all three give 3.
		/// </summary>
		protected override int GetNumberOfBonusSymbolsOnLargerReelsThatTriggerBonus()
		{
			int iNumberOfBonusSymbols = 0;

			for (int i = 2; i < 5; i++)
			{
				if (pListReelSets.At(GetAppropriateReelSet()).GetNumberOfSymbolsOnReel(i, 13) > 0)
				{
					iNumberOfBonusSymbols++;
				}
				else
				{
					break;
				}
			}

			return iNumberOfBonusSymbols;
		}




		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// A retrigger needs free spins and at least three symbol 13s across the current set.
			// The expanding-wild bonus is added whether or not that happens, and both go in ahead
			// of the base's own pre-pay rounds.
			if (m_bDoingFreeSpins && pListReelSets.At(GetAppropriateReelSet()).GetTotalNumberOfSymbolsOnReels(13, true) > 2)
			{
				bHasRetriggered = true;
				AddRetriggerBonusToQueue(theQueue);
			}

			//Add Expanding Wilds to Pre-Pay regardless
			AddExpandingWildsToQueue(theQueue);


			base.AddPrePayBonusRoundsToQueue(theQueue);
		}

		/// <summary>
		/// Queues a bonus task with unique ID 57, which InitBonus and UpdateBonus route to the
		/// expanding-wild code. It keeps the HUD, shows no payline info or triggered text, and uses
		/// zero show and transition times.
		/// </summary>
		private void AddExpandingWildsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation expandingWildInformation = new BonusInformation();
			expandingWildInformation.eTaskType = BonusRoundTasks.BONUS;
			expandingWildInformation.iUniqueID = 57; //BONUS TYPE TO GO TO (SLOTSHOW.CS)
			expandingWildInformation.bHideHUDItems = false;
			expandingWildInformation.bNeedsToShowPaylineInfo = false;
			expandingWildInformation.fTimeToShowTriggered = 0.0f;
			expandingWildInformation.fTimeToTransitionOutOf = 0.0f;
			expandingWildInformation.m_bUsePayoutTaskQueue = false;
			expandingWildInformation.line.winningLineType = WinningLineTypes.NORMAL_PAYLINE;

			expandingWildInformation.bNeedToShowTriggeredText = false;

			AddBonusToQueue(expandingWildInformation, theQueue);
		}

		protected override void InitFSTransIn()
		{
			base.InitFSTransIn();

			float fTimeMS = PhantomUtil.PhantomGetTimeMS();

			// base reel plate
			pSprite_BaseReelplateAnim.QueueFade(fTimeMS, fTimeMS, 0f, 1f);
			pSprite_FSReelplateAnim.QueueFade(fTimeMS + 1000f, 0f, 1f, 1f);

			// Adds the trigger award set in InitBonusTriggered to the free-spin win offset before
			// the ambient music fades out.
			iFreeSpinWinOffset += m_i64BonusWinAmount;
			AmbientMusicFadeOut();
		}

		protected override void InitFSTransOut()
		{
			// Free-spin music is stopped and the intro music queued on its holder sprite before
			// the base trans-out runs.
			pSlotCelebrationManager.StopFreeSpinMusic(1000f);

			float fTimeMS = PhantomUtil.PhantomGetTimeMS();

			pSprite_ReTriggerMusic.QueuePlaySound(fTimeMS, assetMap_NymphsGarden.pSample_IntroMusic);

			base.InitFSTransOut();
		}

		/// <summary>
		/// Function to set the locked reels visibility
		/// when moving between Bonus Game and Return To Free Spins function.
		/// For Main Bonus Game, locked reels need to be invisible so they
		/// can be displayed with the large tree and lady symbols
		/// </summary>
		/// <param name="bVisible">True to make locked reels visible, False to hide</param>
		private void SetLockedReelsVisibility(bool bVisible)
		{
			HydraReelSet currentSet = pListReelSets.At(1);

			int iReelID = 0;
			int i = 0;
			int iSubReelID = 0;

			// Only care about reels[0][0] and reels[0][1]
			for (iReelID = 0; iReelID < 2; iReelID++)
			{
				for (i = 1; i < 5; i++)
				{
					if (bIsLockedSubSymbol[iReelID][i] || bVisible)
					{
						if (i < 3)
						{
							iSubReelID = 0;
						}
						else
						{
							iSubReelID = 1;
						}

						if (bVisible)
						{
							(currentSet.GetReel(iReelID) as HydraStackedSlotReel).GetSubReel(iSubReelID).SetVisible();
						}
						else
						{
							(currentSet.GetReel(iReelID) as HydraStackedSlotReel).GetSubReel(iSubReelID).SetInvisible();
						}
					}
				}
			}
		}

		protected override void InitFSRetrigger()
		{
			base.InitFSRetrigger();

			float fGameTime = PhantomUtil.PhantomGetTimeMS();

			// With insta-spins on, the retrigger background and its dummy timer are skipped.
			if (!bInstaSpinsEnabled)
			{
				pSprite_RetriggerBackground.QueueFade(fGameTime, 0f, 1f, 0f);
				pSprite_RetriggerBackground.QueueStartAnimation(fGameTime);

				pSprite_DummyTimer.QueueDummyAction(fGameTime, 2f);
			}
		}

		protected override void UpdateFSTRansInB()
		{
			// Runs on each update once pSprite_DummyTimer has no pending actions. It hides the
			// locked sub-reels, turns the stinger cycle on and queues interval 0 from now.
			if (pSprite_DummyTimer.ActionsComplete())
			{
				// hide locked reels so the large symbols can be shown for game play
				SetLockedReelsVisibility(false);
				bIsMusicTimerActive = true;
				pSprite_FreeSpinMusicTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), fStingerTimeInterval[0]);
			}

			base.UpdateFSTRansInB();
		}

		/// <summary>
		/// Shows all locked sub-reels again and kills the wild particles at the current time, after
		/// the base clears its locked-symbol state.
		/// </summary>
		protected override void ClearLockedSymbolsStuff()
		{
			float currentTime = PhantomUtil.PhantomGetTimeMS();

			base.ClearLockedSymbolsStuff();

			SetLockedReelsVisibility(true);
			KillAllWildAnimations(currentTime);
		}

		protected override void UpdateFSTransOut()
		{
			base.UpdateFSTransOut();

			// Once the trans-out timer is done, the reelplates swap back. Free-spin music stops
			// and the ambient track fades in, both over 2000.
			if (pSprite_DummyTimer.ActionsComplete())
			{
				pSprite_FSReelplateAnim.SetFadeLevel(0f);
				pSprite_BaseReelplateAnim.SetFadeLevel(1f);
				pSlotCelebrationManager.StopFreeSpinMusic(2000.0f);
				AmbientMusicFadeIn(2000.0f);
			}
		}

		public override void InitBonusTriggered()
		{
			// For bonus 93 the trigger award becomes the bonus win, and payboxes are shown on
			// whichever set is active.
			if (GetCurrentBonusID() == 93)
			{
				m_i64BonusWinAmount = GetTriggerAward();
				if (m_bDoingFreeSpins)
				{
					pListReelSets.At(1).SetDisplayPayboxes(true);
				}
				else
				{
					pListReelSets.At(0).SetDisplayPayboxes(true);
				}
			}
			if (GetCurrentBonusID() == 96) 
			{
				// For bonus 96 the bonus win is one total bet, and a special event (0, +1) is
				// broadcast.
				m_i64BonusWinAmount = GetTotalBetAmount(false);
				SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 1)); // For "Slot Show: Nymphs Garden 24 (SpecialEvent 0, +1)"
				UnityEngine.Debug.Log("Achievement Broadcast: #24 Retrigger the Bonus Round 5 Times. Special Event, ID = 0, Incr. = 1");
			}
		}

		protected override PhantomSample GetBonusTriggeredSample(int iBonusTriggered)
		{
			// Returns a new empty sample for every bonus ID, so no game-specific triggered sound
			// is chosen here.
			return new PhantomSample();
		}

		protected override long GetTriggerAward()
		{
			// One total bet when bonus 0 awards exactly 7 free spins, otherwise 100 total bets.
			// For example, a total bet of 200 pays 200 with 7 spins and 20000 with any other
			// count.
			return GetTotalBetAmount(false) * ((GetNumberOfFreeSpinsAwarded(0) == 7) ? 1 : 100);
		}

		public override string GetBonusPaidText(long credits)
		{
			// The amount is formatted from pennies; the second argument is true when the line bet
			// is 100 or more.
			return "Trigger Paid: " + PhantomUtil.GetAbbreviatedMoneyStringFromPennies(credits, (m_iBetPerLine >= 100), true);
		}

		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();
		}

		public override void InitBonus()
		{
			base.InitBonus();

			// Only bonus 57 has game-specific init and update; every other ID is left to the base.
			switch (GetCurrentBonusID())
			{
				case 57: InitExpandingWildBonus(); break;
			}
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();

			switch (GetCurrentBonusID())
			{
				case 57: UpdateExpandingWildBonus(); break;
			}
			
		}

		/// <summary>
		/// Spans reels 2 to 4 using reel 2's x, y and height. The width runs to reel 4's right
		/// edge: with reel 2 at x = 400 and reel 4 at x = 800, w = 180, the width is 580. Row 0 is
		/// passed because set 1 ignores the row for reels 2 to 4.
		/// </summary>
		private PhantomRect GetRectForLargeReels(int iSetID)
		{
			PhantomRect rect = GetClipRectForReelOnSet(iSetID, 2, 0);
			PhantomRect rect2 = GetClipRectForReelOnSet(iSetID, 4, 0);

			float x = rect.x;
			float y = rect.y;
			float h = rect.h;
			float finalX = rect2.x + rect2.w;

			float w = finalX - x;

			return new PhantomRect(x, y, w, h);
		}

		/// <summary>
		/// Same span as GetRectForLargeReels but over reels 0 and 1, using the row-1 rects (coords
		/// 18 and 17 in set 1).
		/// </summary>
		private PhantomRect GetRectForTopSmallerReels(int iSetID)
		{
			PhantomRect rect = GetClipRectForReelOnSet(iSetID, 0, 1);
			PhantomRect rect2 = GetClipRectForReelOnSet(iSetID, 1, 1);

			float x = rect.x;
			float y = rect.y;
			float h = rect.h;
			float finalX = rect2.x + rect2.w;

			float w = finalX - x;

			return new PhantomRect(x, y, w, h);
		}

		/// <summary>
		/// Like the top version, but built from the row-2 rects (coords 20 and 19 in set 1).
		/// </summary>
		private PhantomRect GetRectForBotSmallerReels(int iSetID)
		{
			PhantomRect rect = GetClipRectForReelOnSet(iSetID, 0, 2);
			PhantomRect rect2 = GetClipRectForReelOnSet(iSetID, 1, 2);

			float x = rect.x;
			float y = rect.y;
			float h = rect.h;
			float finalX = rect2.x + rect2.w;

			float w = finalX - x;

			return new PhantomRect(x, y, w, h);
		}

		protected override float GetTimeToShowTriggeredForBonus(int iBonusID)
		{
			// When bit value 4 is set in the trigger style, bonus 93 shows its trigger for 1 in
			// insta-spins or for symbol 13's animation length otherwise.
			if (iBonusID == 93 && (iBonusTriggerStyle & 4) == 4)
			{
				return (bInstaSpinsEnabled) ? 1.0f : pSymbols_Main[13].GetAnimationDuration();
			}

			return base.GetTimeToShowTriggeredForBonus(iBonusID);
		}

		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
			base.HandleReelLandedEvent(iSetID, iReelID);

			//Add anims for bonus symbols spawn on reels 2,3,4
			if(iReelID >= 2)
			{
				AddParticleSpriteToBonusSymbols(iSetID, iReelID);
			}
		}

		/// <summary>
		/// Checks rows 0 to the visible count. The same sprite instance
		/// pSprites_BonusAnims[iReelID] is attached to every bonus symbol found on that reel.
		/// </summary>
		private void AddParticleSpriteToBonusSymbols(int iSetID, int iReelID)
		{
			int i;
			HydraReelSet reelSet = pListReelSets.At(iSetID);

			for (i = 0; i < reelSet.GetNumberOfVisibleRowsForReel(iReelID) + 1; i++)
			{
				HydraSymbol symbol = reelSet.GetHydraSymbolImage(iReelID, i);

				if (symbol.IsBonusSymbol())
				{
					symbol.AddOverlayAnimationSprite(pSprites_BonusAnims[iReelID]);
				}
			}
		}

		public override void HandleReelLandedEventForSecondReel(int iSubReelId)
		{
			// Outside free spins the base handles sub-reel landings. In free spins, sub-reel 0
			// landing stops reel 2 at once, and the chunk stop sound plays on each landing.
			if (!m_bDoingFreeSpins)
			{
				base.HandleReelLandedEventForSecondReel(iSubReelId);
				return;
			}

			if (iSubReelId == 0)
			{
				(pListReelSets.At(GetAppropriateReelSet()) as HydraStackedReelsReelSet).StopReel(2, 0f);
			}

			if (m_bDoingFreeSpins)
			{
				assetMap_DoubleMoneyBurst.pSample_ChunkReelStop.Play();
			}
		}

		/// <summary>
		/// Scans visible rows 1 to N and moves the hit sprite onto each bonus symbol found, so with
		/// several the last row wins. With none, the sprite keeps its old position.
		/// </summary>
		private void FollowBonusSymbol(int iReelID)
		{
			HydraReelSet reelSet = pListReelSets.At(GetAppropriateReelSet());
			int iRowID = 0;

			for (iRowID = 1; iRowID < reelSet.GetNumberOfVisibleRowsForReel(iReelID) + 1; iRowID++)
			{
				HydraSymbol symbol = reelSet.GetHydraSymbolImage(iReelID, iRowID);

				if (symbol.IsBonusSymbol())
				{
					pSprites_BonusHits[iReelID].SetMidPosition(symbol.GetMidPosition());
				}
			}
		}
	
		public override void UpdateGameObjects()
		{
			base.UpdateGameObjects();
			// Every tall-symbol sprite is advanced here, including the hit trees that
			// RenderSymbolOverlayLayer draws. The timer and music holder sprites must also be
			// updated for their queued actions to finish.
			for (int i = 0; i < 3; i++)
			{
				pSprite_AppleTree2xTall[i].Update();
				pSprite_AppleTree3xTall[i].Update();
				pSprite_Nymphs2xTall[i].Update();
				pSprite_Nymphs3xTall[i].Update();
				pSprite_AppleTree1xTallFS[i].Update();
				pSprite_AppleTree2xTallFS[i].Update();
				pSprite_AppleTree3xTallFS[i].Update();
                pSprite_AppleTree2xTallHitFS[i].Update();
                pSprite_AppleTree3xTallHitFS[i].Update();

			}
            pSprite_FreeSpinMusicTimer.Update();
            pSprite_ReTriggerMusic.Update();
            pSprite_BaseReelplateAnim.Update();
            pSprite_FSReelplateAnim.Update();

        }

		public override PhantomSample GetIntroMusic()
		{
			return assetMap_NymphsGarden.pSample_IntroMusic;
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			// Draws the tall-symbol sprites except the two hit-tree arrays, which are drawn in the
			// symbol overlay layer, and then both reelplate animations.
			int i = 0;
			for (i = 0; i < 3; i++)
			{
				pSprite_AppleTree2xTall[i].Draw();
				pSprite_AppleTree3xTall[i].Draw();
				pSprite_Nymphs2xTall[i].Draw();
				pSprite_Nymphs3xTall[i].Draw();
				pSprite_AppleTree1xTallFS[i].Draw();
				pSprite_AppleTree2xTallFS[i].Draw();
				pSprite_AppleTree3xTallFS[i].Draw();
			}

            pSprite_BaseReelplateAnim.Draw();
            pSprite_FSReelplateAnim.Draw();
        }

		public override float GetPaylineCycleInterval()
		{
			return 500.0f;
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
		}

		//The bonus round goes after the bonus symbols land, which can be on index 2 or greater
		private bool IsBonusRound(int iReelID)
		{
			return iReelID > 1 && m_bDoingFreeSpins;
		}

		/// <summary>
		/// True when the reel in the current set holds symbol 0. ChangeTreeSymbolInReel combines it
		/// with IsBonusRound to choose the free-spins tree tiles.
		/// </summary>
		private bool IsTriggerSymbolPresent(int iReelID)
		{
			return GetNumberOfSymbolsOnReel(GetAppropriateReelSet(), iReelID, 0) > 0 ? true : false;
		}

		/// <summary>
		/// For each of reels 2 to 4, counts symbol 2 and, only when there is none, counts symbol 4.
		/// The count becomes the tall size. For example, two symbol-2 tiles on reel 3 lead to
		/// ChangeTreeSymbolInReel(3, 2), which overwrites rows downward from the first match.
		/// </summary>
		private void InitExpandingWildBonus()
		{
			int iReelID = 2;
			int numberOfWildsInRow = 0;

			HydraReelSet pSet = pListReelSets.At(GetAppropriateReelSet());

			//Check for trees on each reel
			for (iReelID = 2; iReelID < 5; iReelID++)
			{
				if ((numberOfWildsInRow = GetNumberOfSymbolsOnReel(GetAppropriateReelSet(), iReelID, 2)) > 0)
				{
					ChangeTreeSymbolInReel(iReelID, numberOfWildsInRow, pSet);
					continue;
				}

				else if ((numberOfWildsInRow = GetNumberOfSymbolsOnReel(GetAppropriateReelSet(), iReelID, 4)) > 0)
				{
					ChangeWomanSymbolInReel(iReelID, numberOfWildsInRow, pSet);
				}
			}
		}

		/// <summary>
		/// Only the first row holding index 2 is used. Free spins with symbol 0 on the reel choose
		/// the free-spins tiles; everything else uses the base tiles.
		/// </summary>
		private void ChangeTreeSymbolInReel(int iReelID, int iNumberOfWildsInRow, HydraReelSet pSet)
		{
			int iRowID = 1;

			//Symbol 2 has the wild association
			for (iRowID = 1; iRowID < pSet.GetNumberOfVisibleRowsForReel(iReelID) + 1; iRowID++)
			{
				if (pSet.GetReel(iReelID).GetHydraSymbolOnRow(iRowID).GetIndex() == 2)
				{
					if (IsBonusRound(iReelID) && IsTriggerSymbolPresent(iReelID))
					{
						ChangeTreeSymbolFS(new SlotSymbolPosition(iReelID, iRowID), iNumberOfWildsInRow);
						return;
					}
					ChangeTreeSymbolBase(new SlotSymbolPosition(iReelID, iRowID), iNumberOfWildsInRow);
					return;
				}

			}
		}

		/// <summary>
		/// Only the first row holding index 4 is used, and nymphs have no separate free-spins
		/// tiles.
		/// </summary>
		private void ChangeWomanSymbolInReel(int iReelID, int iNumberOfWildsInRow, HydraReelSet pSet)
		{
			int iRowID = 1;

			//find the symbol that used to be a nymph symbol, and decide what to do with it...
			for (iRowID = 1; iRowID < pSet.GetNumberOfVisibleRowsForReel(iReelID) + 1; iRowID++)
			{
				//Symbol 4 has the wild association
				if (pSet.GetReel(iReelID).GetHydraSymbolOnRow(iRowID).GetIndex() == 4)
				{
					ChangeNymphSymbol(new SlotSymbolPosition(iReelID, iRowID), iNumberOfWildsInRow);
					return;
				}
			}
		}

		/// <summary>
		/// While bonus 57 runs, each update only checks payout status.
		/// </summary>
		private void UpdateExpandingWildBonus()
		{
			CheckPayoutStatus();
		}

		/// <summary>
		/// Count 2 writes 36, 37 downward and count 3 writes 38, 39, 40; any other count changes
		/// nothing. The burst plays only when a winning payline touches one of those cells. A
		/// 2-tall burst sits at the average of the two mid points, for example (300,200) and
		/// (300,400) give (300,300).
		/// </summary>
		private void ChangeTreeSymbolBase(SlotSymbolPosition pSlotSymbolPositionToChange, int iNumberOfTilesToCombine)
		{
			HydraReelSet pSet = pListReelSets.At(GetAppropriateReelSet());

			switch (iNumberOfTilesToCombine)
			{
				//write the data to the reel slots (note: yes, it has to be longhand)
				case 2:
					if (DoesAWinningPaylineTouchSymbolSpot(GetAppropriateReelSet(), pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row, false) ||
						DoesAWinningPaylineTouchSymbolSpot(GetAppropriateReelSet(), pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row + 1, false))
					{
						PhantomPoint explosionPoint = pSet.GetHydraSymbolImage(pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row).GetMidPosition().Add(pSet.GetHydraSymbolImage(pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row + 1).GetMidPosition());
						explosionPoint.x /= 2;
						explosionPoint.y /= 2;
						AnimateScalingSymbol(pSprite_AppleTree2xTall[pSlotSymbolPositionToChange.reel - 2], explosionPoint);
                    }
					pSet.SetSymbolType(pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row, 36);
					pSet.SetSymbolType(pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row + 1, 37);
					break;
				case 3:
					if (DoesAWinningPaylineTouchSymbolSpot(GetAppropriateReelSet(), pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row, false) ||
						DoesAWinningPaylineTouchSymbolSpot(GetAppropriateReelSet(), pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row + 1, false) ||
						DoesAWinningPaylineTouchSymbolSpot(GetAppropriateReelSet(), pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row + 2, false))
					{
						AnimateScalingSymbol(pSprite_AppleTree3xTall[pSlotSymbolPositionToChange.reel - 2], pSet.GetHydraSymbolImage(pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row + 1).GetMidPosition());
						float sixtyFrameTimer = PhantomUtil.PhantomGetTimeMS();
						pSprite_AppleTree3xTall[pSlotSymbolPositionToChange.reel - 2].QueuePlaySound(sixtyFrameTimer, assetMap_NymphsGarden.pSample_ExpandingWildTrees);
					}
					UnityEngine.Debug.Log("Three bonus");
					pSet.SetSymbolType(pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row, 38);
					pSet.SetSymbolType(pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row + 1, 39);
					pSet.SetSymbolType(pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row + 2, 40);
					break;
			}
		}

		/// <summary>
		/// The sprite fades in at once and starts animating, and its fade-out is queued 1000 ms
		/// later. ResetSpinBasedVariables kills its particles at the next spin.
		/// </summary>
		private void AnimateScalingSymbol(PhantomSprite SpriteToAnimate, PhantomPoint pPoint)
		{
			float fGameTime = PhantomUtil.PhantomGetTimeMS();
			SpriteToAnimate.SetMidPosition(pPoint);
			SpriteToAnimate.QueueFade(fGameTime, 0f, 1f, 300f);
			SpriteToAnimate.QueueStartAnimation(fGameTime);

			fGameTime += 1000f;
			SpriteToAnimate.QueueFade(fGameTime, 1f, 0f, 250f);
		}

		/// <summary>
		/// Unlike the base version, the tiles are written first. Count 1 gives 51, count 2 gives 46
		/// and 47, count 3 gives 48 to 50. When a winning line touches them, the matching hit
		/// sprite is also moved into place, to be started later by HandleShowWinningLine.
		/// </summary>
		private void ChangeTreeSymbolFS(SlotSymbolPosition pSlotSymbolPositionToChange, int iNumberOfTilesToCombine)
		{
			HydraReelSet pSet = pListReelSets.At(GetAppropriateReelSet());

			switch (iNumberOfTilesToCombine)
			{
				//write the data to the reel slots (note: yes, it has to be longhand)
				case 1:
					pSet.SetSymbolType(pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row, 51);
					if (DoesAWinningPaylineTouchSymbolSpot(GetAppropriateReelSet(), pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row, false))
                    {
                        AnimateScalingSymbol(pSprite_AppleTree1xTallFS[pSlotSymbolPositionToChange.reel - 2], pSet.GetHydraSymbolImage(pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row).GetMidPosition());
                    }
                    
					break;
				case 2:
					pSet.SetSymbolType(pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row, 46);
					pSet.SetSymbolType(pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row + 1, 47);
					if (DoesAWinningPaylineTouchSymbolSpot(GetAppropriateReelSet(), pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row, false) ||
						DoesAWinningPaylineTouchSymbolSpot(GetAppropriateReelSet(), pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row + 1, false))
					{
                        PhantomPoint explosionPoint = pSet.GetHydraSymbolImage(pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row).GetMidPosition().Add(pSet.GetHydraSymbolImage(pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row + 1).GetMidPosition());
                        explosionPoint.x /= 2;
                        explosionPoint.y /= 2;
                        pSprite_AppleTree2xTallHitFS[pSlotSymbolPositionToChange.reel-2].SetMidPosition(explosionPoint);
				        AnimateScalingSymbol(pSprite_AppleTree2xTallFS[pSlotSymbolPositionToChange.reel - 2], explosionPoint);
				    }
					break;
				case 3:
					pSet.SetSymbolType(pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row, 48);
					pSet.SetSymbolType(pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row + 1, 49);
					pSet.SetSymbolType(pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row + 2, 50);
					if (DoesAWinningPaylineTouchSymbolSpot(GetAppropriateReelSet(), pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row, false) ||
						DoesAWinningPaylineTouchSymbolSpot(GetAppropriateReelSet(), pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row + 1, false) ||
						DoesAWinningPaylineTouchSymbolSpot(GetAppropriateReelSet(), pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row + 2, false))
					{
                        pSprite_AppleTree3xTallHitFS[pSlotSymbolPositionToChange.reel - 2].SetMidPosition(pSet.GetHydraSymbolImage(pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row + 1).GetMidPosition());
                        AnimateScalingSymbol(pSprite_AppleTree3xTallFS[pSlotSymbolPositionToChange.reel - 2], pSet.GetHydraSymbolImage(pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row + 1).GetMidPosition());
						float fSixtyFrameTimer = PhantomUtil.PhantomGetTimeMS();
						pSprite_AppleTree3xTallFS[pSlotSymbolPositionToChange.reel - 2].QueuePlaySound(fSixtyFrameTimer, assetMap_NymphsGarden.pSample_ExpandingWildTrees);
					}
					break;
			}
		}

		/// <summary>
		/// Count 2 writes 41 and 42, count 3 writes 43 to 45, and other counts change nothing.
		/// Animation only plays when a winning payline touches the cells, centred as in
		/// ChangeTreeSymbolBase.
		/// </summary>
		private void ChangeNymphSymbol(SlotSymbolPosition pSlotSymbolPositionToChange, int iNumberOfTilesToCombine)
		{
			HydraReelSet pSet = pListReelSets.At(GetAppropriateReelSet());

			switch (iNumberOfTilesToCombine)
			{
				//write the data to the reel slots (note: yes, it has to be longhand)
				case 2:
					if (DoesAWinningPaylineTouchSymbolSpot(GetAppropriateReelSet(), pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row, false) ||
						DoesAWinningPaylineTouchSymbolSpot(GetAppropriateReelSet(), pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row + 1, false))
					{
						UnityEngine.Debug.Log("two bonus");
						PhantomPoint explosionPoint = pSet.GetHydraSymbolImage(pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row).GetMidPosition().Add(pSet.GetHydraSymbolImage(pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row + 1).GetMidPosition());
						explosionPoint.x /= 2;
						explosionPoint.y /= 2;
						AnimateScalingSymbol(pSprite_Nymphs2xTall[pSlotSymbolPositionToChange.reel - 2], explosionPoint);
                    }
					pSet.SetSymbolType(pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row, 41);
					pSet.SetSymbolType(pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row + 1, 42);
					break;
				case 3:
					if (DoesAWinningPaylineTouchSymbolSpot(GetAppropriateReelSet(), pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row, false) ||
						DoesAWinningPaylineTouchSymbolSpot(GetAppropriateReelSet(), pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row + 1, false) ||
						DoesAWinningPaylineTouchSymbolSpot(GetAppropriateReelSet(), pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row + 2, false))
					{
						AnimateScalingSymbol(pSprite_Nymphs3xTall[pSlotSymbolPositionToChange.reel - 2], pSet.GetHydraSymbolImage(pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row+1).GetMidPosition());
						float sixtyFrameTimer = PhantomUtil.PhantomGetTimeMS();
						pSprite_Nymphs3xTall[pSlotSymbolPositionToChange.reel - 2].QueuePlaySound(sixtyFrameTimer, assetMap_NymphsGarden.pSample_ExpandingWildTrees);
					}
					UnityEngine.Debug.Log("Three bonus");
					pSet.SetSymbolType(pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row, 43);
					pSet.SetSymbolType(pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row + 1, 44);
					pSet.SetSymbolType(pSlotSymbolPositionToChange.reel, pSlotSymbolPositionToChange.row + 2, 45);
					break;
			}
		}

		/// <summary>
		/// At each spin start, every tall-symbol sprite and bonus overlay for reels 2 to 4 has its
		/// particles killed at the current time.
		/// </summary>
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();

			float fGameTime = PhantomUtil.PhantomGetTimeMS();
			int i = 0;

			for(i = 0; i < 3; i++)
			{
				pSprite_AppleTree2xTall[i].QueueKillParticles(fGameTime);
				pSprite_AppleTree3xTall[i].QueueKillParticles(fGameTime);
				pSprite_Nymphs2xTall[i].QueueKillParticles(fGameTime);
				pSprite_Nymphs3xTall[i].QueueKillParticles(fGameTime);
                pSprite_AppleTree3xTallFS[i].QueueKillParticles(fGameTime);
				pSprite_AppleTree1xTallFS[i].QueueKillParticles(fGameTime);
                pSprite_AppleTree2xTallFS[i].QueueKillParticles(fGameTime);
				pSprite_AppleTree2xTallHitFS[i].QueueKillParticles(fGameTime);
				pSprite_AppleTree3xTallHitFS[i].QueueKillParticles(fGameTime);
				pSprites_BonusAnims[i+2].QueueKillParticles(fGameTime);
			}
		}

		/// <summary>
		/// When payline cycling ends, wild and hit-tree particles are killed and the reels drop
		/// their tall tiles.
		/// </summary>
		protected override void EndPaylineCycling()
		{
			float fGameTime = PhantomUtil.PhantomGetTimeMS();

			base.EndPaylineCycling();

			KillAllWildAnimations(fGameTime);
			KillAllTreeParticleAnimations(fGameTime);

			TransformTallSymbolsToSingle();
		}

		/// <summary>
		/// Covers rows 0 to the visible count on reels 2 to 4. Each tile with index 36 or more is
		/// rewritten: 41 to 45 become 3 and all others become 1. For example, a three-tall nymph
		/// 43, 44, 45 becomes 3, 3, 3, and a free tree 48, 49, 50 becomes 1, 1, 1.
		/// </summary>
		private void TransformTallSymbolsToSingle()
		{
			int iReelID = 2;
			int iRowID = 0;
			HydraReelSet reelSet = pListReelSets.At(GetAppropriateReelSet());

			//Loop through all of the reels used to display large tree and nymph symbols, and if the hydra symbol is not a male or female symbol, change back into correct single symbol.
			for (iReelID = 2; iReelID < 5; iReelID++)
			{
				HydraSlotReel currentReel = reelSet.GetReel(iReelID);
				
				for (iRowID = 0; iRowID <= currentReel.GetNumberOfVisibleRows(); iRowID++)
				{
					HydraSymbol currentSymbol = currentReel.GetHydraSymbolOnRow(iRowID);

					if (IsCurrentSymbolAPartOfTallSymbol(currentSymbol))
					{
						ChangeSymbolBackToOriginal(currentSymbol, reelSet, iReelID, iRowID);
					}
				}
			}
		}

		private void ChangeSymbolBackToOriginal(HydraSymbol currentSymbol, HydraReelSet pSet, int ireelID, int irowID)
		{
			if(IsNymphTallSymbol(currentSymbol))
			{
				pSet.SetSymbolType(ireelID, irowID, 3);
				
			}
			else
			{
				pSet.SetSymbolType(ireelID, irowID, 1);
			}
		}

		private static bool IsNymphTallSymbol(HydraSymbol currentSymbol)
		{
			// True only for the two-tall and three-tall nymph tiles 41 to 45.
			return currentSymbol.GetIndex() > 40 && currentSymbol.GetIndex() < 46;
		}

		private bool IsCurrentSymbolAPartOfTallSymbol(HydraSymbol currentSymbol)
		{
			// True for IDs 36 and up, which covers every tall tree and nymph tile and the
			// free-spins tiles 46 to 51.
			return currentSymbol.GetIndex() >= 36;

		}

		/// <summary>
		/// Skips null entries, the rows beyond set 0's visible count.
		/// </summary>
		private void KillAllWildAnimations(float fTime)
		{

			int i = 0;
			int j = 0;

			for (i = 0; i < pSprite_WildAnim.Length; i++)
			{
				for (j = 0; j < pSprite_WildAnim[i].Length; j++)
				{
					if (pSprite_WildAnim[i][j] != null)
					{
						pSprite_WildAnim[i][j].QueueKillParticles(fTime);
					}
				}
			}
		}

		private void AmbientMusicFadeIn(float fFadeDuration)
		{
			// Fades in only when the ambient track is silent or mid-fade; a track already playing
			// steadily is left alone.
			if ((assetMap_NymphsGarden.pSample_AmbientBaseGame.IsPlaying() == false) || (assetMap_NymphsGarden.pSample_AmbientBaseGame.IsFading() == true))
			{
				assetMap_NymphsGarden.pSample_AmbientBaseGame.SetFadeIn(fFadeDuration);
			}
		}

		private void AmbientMusicFadeOut()
		{
			if (assetMap_NymphsGarden.pSample_AmbientBaseGame.IsPlaying() == true)
			{
				// Acts only if the track is playing.
				assetMap_NymphsGarden.pSample_AmbientBaseGame.SetFadeOut(4000.0f, 100, 4);
			}
		}

		protected override void StopAllAmbientSounds()
		{
			base.StopAllAmbientSounds();

			assetMap_NymphsGarden.pSample_AmbientBaseGame.Stop();
		}

		public override void SetAllReelsToSpin()
		{
			base.SetAllReelsToSpin();
			// In the base game each spin asks for a short ambient fade-in, which
			// AmbientMusicFadeIn ignores if the track is already playing steadily.
			if (!m_bDoingFreeSpins)
			{
				AmbientMusicFadeIn(100f);
			}
		}

		public override void HandleNextPaychart(SlotEvent e)
		{
			// The three paychart navigation sounds all use entry 1 of their sample arrays.
			assetMap_HydraBase.pSample_helpNext[1].Play();
		}

		public override void HandlePreviousPaychart(SlotEvent e)
		{
			assetMap_HydraBase.pSample_helpPrevious[1].Play();
		}

		public override void HandleReturnToGamePaychart(SlotEvent e)
		{
			assetMap_HydraBase.pSample_helpReturnToGame[1].Play();
		}

        /// <summary>
        /// Sets up colors on 3 and 2x trees that pay
        /// </summary>
        /// <param name="e"></param>
        protected override void HandleShowWinningLine(SlotEvent e)
        {
            base.HandleShowWinningLine(e);
            float fTime = PhantomUtil.PhantomGetTimeMS();

            SlotEventShowWinningLine showwinningline = (SlotEventShowWinningLine)e;
            WinningLineInfo winningLine = showwinningline.winningLines.At(showwinningline.currentShowingIndex);
            // Reels 0 and 1 start as false, so their hit trees are never killed here and the i − 2
            // index below never goes negative. Reels 2 to 4 start true and are cleared when their
            // tile is on the shown line.
            bool[] bTreeNeedsKilled = new bool[5] { false, false, true, true, true };
            
            int i = 0;
            // Symbol position i is taken as reel i. Tiles 48 to 50 keep and, if idle, restart reel
            // i's three-tall hit, and 46 or 47 do the same for the two-tall hit. For example, 47
            // at position 2 starts reel 2's two-tall hit, and the kill step then clears reels 3
            // and 4.
            for (i=0;i<winningLine.winningSymbolCount;i++)
            {
                if (winningLine.GetSymbolsInPayline().At(i).GetIndex() == 48 ||
                    winningLine.GetSymbolsInPayline().At(i).GetIndex() == 49 ||
                    winningLine.GetSymbolsInPayline().At(i).GetIndex() == 50)
                {
                    bTreeNeedsKilled[i] = false;

                    if (pSprite_AppleTree3xTallHitFS[i-2].ActionsComplete())
                    {
                        pSprite_AppleTree3xTallHitFS[i - 2].SetFadeLevel(1f);
                        pSprite_AppleTree3xTallHitFS[i - 2].QueueStartAnimation(fTime);
                    }
                }

                if (winningLine.GetSymbolsInPayline().At(i).GetIndex() == 46 ||
                    winningLine.GetSymbolsInPayline().At(i).GetIndex() == 47 )
                {
                    bTreeNeedsKilled[i] = false;

                    if (pSprite_AppleTree2xTallHitFS[i-2].ActionsComplete())
                    {
                    pSprite_AppleTree2xTallHitFS[i-2].SetFadeLevel(1f);
                    pSprite_AppleTree2xTallHitFS[i - 2].QueueStartAnimation(fTime);
                    }
                }
            }
            KillTreeAnimsThatDontGoThroughWinningLine(fTime,winningLine,bTreeNeedsKilled);
        }

        /// <summary>
        /// Both hit-tree arrays have three entries, so bounding the loop by one covers the other.
        /// </summary>
        private void KillAllTreeParticleAnimations(float fTime)
        {
            int i = 0;
            for (i = 0; i < pSprite_AppleTree3xTallHitFS.Length; i++)
            {
                                
                pSprite_AppleTree2xTallHitFS[i].QueueKillParticles(fTime);
                pSprite_AppleTree3xTallHitFS[i].QueueKillParticles(fTime);
            }
        }

        /// <summary>
        /// Kills both hit trees on every reel still flagged, but only for a payline win
        /// (paylineIndex 0 or more). The current set must have no more reels than the 5 flags.
        /// </summary>
        private void KillTreeAnimsThatDontGoThroughWinningLine(float fTime, WinningLineInfo wLine, bool[] bTreeNeedsKilled)
        {
            int i;
            HydraReelSet reelSet = pListReelSets.At(GetAppropriateReelSet());

            for (i = 0; i < reelSet.GetNumberOfReels(); i++)
            {
                if (wLine.paylineIndex >= 0 && bTreeNeedsKilled[i])
                {
                    pSprite_AppleTree2xTallHitFS[i - 2].QueueKillParticles(fTime);
                    pSprite_AppleTree3xTallHitFS[i - 2].QueueKillParticles(fTime);
                }
            }
        }

        /// <summary>
        /// After the base setup, starts the wild animation on each winning cell in visible rows 1
        /// to N holding tile 0 or 51. Those [reel][row] entries were built from set 0's row counts
        /// and must not be null in the current set.
        /// </summary>
        protected override void SetupHeatMeter()
        {
            base.SetupHeatMeter();

            int i, j;
            float fGameTime = PhantomUtil.PhantomGetTimeMS();
            HydraReelSet reelSet = pListReelSets.At(GetAppropriateReelSet());

            for (i = 0; i < reelSet.GetNumberOfReels(); i++)
            {
                for (j = 1; j <= reelSet.GetNumberOfVisibleRowsForReel(i); j++)
                {
                    if (reelSet.DoesAnyWinningPaylineCrossSymbolPosition(i, j, true))
                    {
                        if(reelSet.GetHydraSymbolImage(i,j).GetIndex() == 0 || reelSet.GetHydraSymbolImage(i,j).GetIndex() == 51)
                        {
                            pSprite_WildAnim[i][j].QueueStartAnimation(fGameTime);
                        }
                    }
                }
            }
        }

    }
}
