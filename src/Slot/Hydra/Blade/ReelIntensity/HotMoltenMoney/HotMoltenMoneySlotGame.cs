/*
 * Runs a slot game with two five-reel main reel sets. After a free-spin trigger it adds three to
 * six more free-spin reel sets, all through HydraReelSlotGame's init, spin, bonus and render
 * overrides. Setup builds the asset maps, coordinates, dashboard, symbol tables and the two main
 * reel sets. During a spin, each landed reel stops the next one and may show a bonus coin. After
 * the spin, AddPrePayBonusRoundsToQueue picks free spins, the wheel or the multiplier bar.
 * InitBonus and UpdateBonus then drive each queued bonus by its iUniqueID, moving m_eSubState
 * forward whenever pSprite_Timer's queued actions finish. The chosen multiplier lives in
 * iCurrentReelIntensityMultiplier and reaches payouts through GetMultiplierForPayout.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Blade.ReelIntensity.HotMoltenMoney
{
	//Helper Class that holds the Slot Info about HMM.
	public class HotMoltenMoneySlotGame: HydraReelSlotGame
	{
		/// <summary>
		/// Step counter for bonuses that run over many frames. The wheel goes 4, 5, 6, then 8 and 9
		/// for a mystery wedge, then 7 and 11 before returning to 0. TransInA goes 0, 12, 13 and
		/// back to 0. UpdateBonus only advances it once pSprite_Timer has no pending actions.
		/// </summary>
		protected int m_eSubState;

		//Asset Maps
		protected HotMoltenMoneyAssetMap pAssetMap_HotMoltenMoney;
		protected HydraBladeAssetMap pAssetMap_Blade;
		protected HydraReelIntensityAssetMap pAssetMap_ReelIntensity;

		//CoordLoader Objects
		protected CoordLoader pCoordLoader;
		/// <summary>
		/// Coordinate source for the wheel and the bar. pCoordLoader supplies every other rect and
		/// point in this class.
		/// </summary>
		protected CoordLoader pCoordLoader_ReelIntensity;

		//General References for this game
		private HydraSymbol[] pListSymbols = new HydraSymbol[19];
		/// <summary>
		/// Free-spin copies of the 19 symbols, built at a smaller size. Only free-spin reel sets
		/// (ID 2 and up) use them; sets 0 and 1 share pListSymbols.
		/// </summary>
		private HydraSymbol[] pListSymbols_Free = new HydraSymbol[19];

		/// <summary>
		/// Sparse table of 31 slots. InitCelebrationCoords fills only indices 15, 16, 17 and 22 to
		/// 25, so any other index is null.
		/// </summary>
		protected PhantomRect[] pRects_BladeCelebrations;

		//Phantom Sprites
		protected ReelIntensityWheel pWheel;
		/// <summary>
		/// Rest positions of the wheel. Showing comes from reel-intensity coordinate 158; Hidden
		/// has the same x with 1.0 subtracted from y. The wheel's control sprite moves between the
		/// two when the wheel bonus starts and ends.
		/// </summary>
		protected PhantomPoint pPoint_Wheel_Hidden;
		protected PhantomPoint pPoint_Wheel_Showing;
		protected ReelIntensityBar pBar;
		
		/// <summary>
		/// Total count of bonus symbol 18 across both main reel sets at the free-spin trigger. It
		/// sets how many free-spin reel sets CalibrateFreeSpins builds (IDs 2 up to 1 plus this
		/// count). It also picks which 3-to-6 layout the clip and message rect lookups use, and how
		/// many coins animate. It is assigned only in IsFreeSpinsTriggered, so it keeps its value
		/// through and after the free spins.
		/// </summary>
		protected int iNumberOfSetsToTrigger;
		/// <summary>
		/// Set when reel 4 lands with a coin shown. Until ResetBonusCoinAnimationsAndVariables
		/// clears it, UpdateBonusHitLogic shows a coin for any bonus symbol on an even reel without
		/// checking earlier reels again.
		/// </summary>
		protected bool bBonusAlreadyTriggered;

		/// <summary>
		/// Not drawn in this class. Its queued dummy actions act as the delay that UpdateBonus
		/// polls with ActionsComplete before moving a bonus to its next step.
		/// </summary>
		protected PhantomSprite pSprite_Timer = new PhantomSprite();
		/// <summary>
		/// Not drawn in this class; it only schedules sound starts and stops at set times.
		/// </summary>
		protected PhantomSprite pSprite_MusicDummy = new PhantomSprite();

		/// <summary>
		/// Six coins, matching two main reel sets times the three even reels (0, 2, 4) that are
		/// checked for the bonus symbol.
		/// </summary>
		protected PhantomSprite[] pSprites_Coins = new PhantomSprite[6];
		protected PhantomSprite[] pSprites_CoinsToReelsFlash = new PhantomSprite[6];
		/// <summary>
		/// Frame drawn around each free-spin reel set. CalibrateFreeSpins shows the first
		/// iNumberOfSetsToTrigger of them and CalibrateNormalSpins hides all six.
		/// </summary>
		protected PhantomSprite[] pSprites_FSReelFrames = new PhantomSprite[6];
		protected PhantomSprite pSprite_BonusGuarantee = new PhantomSprite();
		protected PhantomSprite pSprite_AllWinsMultipliedInfotext = new PhantomSprite();
		protected PhantomSprite pSprite_TenFSAwardedWithGames = new PhantomSprite();
		/// <summary>
		/// Tile map sprite whose tile is set to iNumberOfSetsToTrigger minus 3, so 3 sets shows
		/// tile 0 and 6 sets shows tile 3.
		/// </summary>
		protected PhantomSprite pSprite_NumberOfGamesInfotext = new PhantomSprite();

		protected HydraInfotext pInfoText = new HydraInfotext(1, 3);
		/// <summary>
		/// Four infotext images, handed to pInfoText in InitInfotexts and all placed at coordinate
		/// 173.
		/// </summary>
		protected PhantomSprite[] pSprites_InfoText = new PhantomSprite[4];

		protected PhantomSprite pSprite_RetriggerPlate = new PhantomSprite();
		protected PhantomSprite pSprite_RetriggerNumber = new PhantomSprite();
		/// <summary>
		/// Number of free-spin reel sets that landed exactly three bonus symbols on the current
		/// spin. Each IsRetriggerTriggered call recounts it from zero.
		/// </summary>
		protected int iNumberOfSetsThatRetriggered;

		/// <summary>
		/// Mystery prize, already multiplied by total bet. Zero means no mystery prize this spin;
		/// the meter scoop and the free-spin music logic both test for that.
		/// </summary>
		protected long lMysteryPrize;

		/// <summary>
		/// Returned by GetMultiplierForPayout, which every reel set calls through the payout
		/// delegate attached in InitReelSet; 1 means no boost. It is reset to 1 on each base-game
		/// spin but kept across free spins.
		/// </summary>
		protected int iCurrentReelIntensityMultiplier = 1;

		/// <summary>
		/// Picks the next storyboard track index without repeating; the index selects an entry in
		/// pSamples_BladeNorvatix.
		/// </summary>
		protected RandomWithoutRepeat pStoryboardMusicSelector;
		/// <summary>
		/// Index of the storyboard track last started. StopStoryboardMusic fades this one; it is 0
		/// before any track starts.
		/// </summary>
		protected int iCurrentNorvaTixTrack;

		public HotMoltenMoneySlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Hot Molten Money";
		}

		/// <summary>
		/// Creates the three game-specific asset maps from the shared atlas and registers them with
		/// assetMapManager after the base maps.
		/// </summary>
		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			pAssetMap_HotMoltenMoney = new HotMoltenMoneyAssetMap(atlas);
			pAssetMap_Blade = new HydraBladeAssetMap(atlas);
			pAssetMap_ReelIntensity = new HydraReelIntensityAssetMap(atlas);
			assetMapManager.Add(pAssetMap_HotMoltenMoney);
			assetMapManager.Add(pAssetMap_Blade);
			assetMapManager.Add(pAssetMap_ReelIntensity);
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			animatingSymbolCount = 19;
			m_iNumberOfPaylines = 15;
			m_iPaylinesBetCount = 15;
			m_iBetPerLine = CONFIG_defaultBetPerLine;
			m_iNumberOfPaycharts = 5;
			// Built before assets load so StartStoryboardMusic has a selector ready for the first
			// spin.
			pStoryboardMusicSelector = new RandomWithoutRepeat(0, 9);
		}

		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
			// The player cannot change lines, so the 15 paylines set in InitPreAssetVariables stay
			// bet.
			bAllowLineChanging = false;
		}

		protected override void InitDashboard()
		{
			base.InitDashboard();
			// Dashboard slots 0 and 1 get the same credit, win and bet backgrounds and meters at
			// the same coordinates. Slot 1 also gets the free-spin counter background at
			// coordinate 24 and its meter at rect 25.
			if (CONFIG_UsingInGameDashboard)
			{
				pDashboard.ActivateButton(0,
					DashboardDrawable.HELP_BUTTON,
					pAssetMap_HotMoltenMoney.pTextures_HelpButtons[0],
					pCoordLoader.GetRect(7),
					pCoordLoader.GetMidPoint(7));
				pDashboard.ActivateDashElement(0,
					DashboardDrawable.CREDIT_BACKGROUND,
					pAssetMap_HotMoltenMoney.pTexture_CreditsMeterBackground,
					pCoordLoader.GetMidPoint(4));
				pDashboard.ActivateDashElement(0,
					DashboardDrawable.WIN_BACKGROUND,
					pAssetMap_HotMoltenMoney.pTexture_WinMeterBackground,
					pCoordLoader.GetMidPoint(0));
				pDashboard.ActivateDashElement(0,
					DashboardDrawable.BET_BACKGROUND,
					pAssetMap_HotMoltenMoney.pTexture_TotalBetMeterBackground,
					pCoordLoader.GetMidPoint(2));
				pDashboard.ActivateMeter(0,
					DashboardDrawable.WIN_METER,
					pAssetMap_Blade.pFont_Meter,
					pCoordLoader.GetRect(5));
				pDashboard.ActivateMeter(0,
					DashboardDrawable.CREDIT_METER,
					pAssetMap_Blade.pFont_Meter,
					pCoordLoader.GetRect(3));
				pDashboard.ActivateDashElement(1,
					DashboardDrawable.CREDIT_BACKGROUND,
					pAssetMap_HotMoltenMoney.pTexture_CreditsMeterBackground,
					pCoordLoader.GetMidPoint(4));
				pDashboard.ActivateDashElement(1,
					DashboardDrawable.WIN_BACKGROUND,
					pAssetMap_HotMoltenMoney.pTexture_WinMeterBackground,
					pCoordLoader.GetMidPoint(0));
				pDashboard.ActivateDashElement(1,
					DashboardDrawable.BET_BACKGROUND,
					pAssetMap_HotMoltenMoney.pTexture_TotalBetMeterBackground,
					pCoordLoader.GetMidPoint(2));
				pDashboard.ActivateDashElement(1,
					DashboardDrawable.FREE_SPIN_NUMBER_BACKGROUND,
					pAssetMap_HotMoltenMoney.pTexture_FSRemainingBackground,
					pCoordLoader.GetMidPoint(24));
				pDashboard.ActivateMeter(1,
					DashboardDrawable.WIN_METER,
					pAssetMap_Blade.pFont_Meter,
					pCoordLoader.GetRect(5));
				pDashboard.ActivateMeter(1,
					DashboardDrawable.CREDIT_METER,
					pAssetMap_Blade.pFont_Meter,
					pCoordLoader.GetRect(3));
				pDashboard.ActivateMeter(1,
					DashboardDrawable.FREE_SPIN_NUMBER,
					pAssetMap_Blade.pFont_Meter,
					pCoordLoader.GetRect(25));
			}
		}

		public override void InitPaycharts()
		{
			m_pPaychartObject = new HydraPaychart();
			m_pPaychartObject.SetPayglassDrawRect(GetReelPlateDrawRect());
			// Adds five pages in order, matching m_iNumberOfPaycharts; pTextures_PayCharts must
			// hold indices 0 to 4.
			for(int iPaychartIndex=0; iPaychartIndex<5; iPaychartIndex++)
				m_pPaychartObject.AddPaychartPage(pAssetMap_HotMoltenMoney.pTextures_PayCharts[iPaychartIndex]);

			// Each navigation button uses an array of textures, one per state. These are the asset
			// map's own arrays, so the edits below change them for every later reader too.
			PhantomTexture[] pPrev = pAssetMap_HotMoltenMoney.pTextures_HelpButtons[1];
			PhantomTexture[] pHelpBack = pAssetMap_HotMoltenMoney.pTextures_HelpButtons[2];
			PhantomTexture[] pNext = pAssetMap_HotMoltenMoney.pTextures_HelpButtons[3];

			// Without the in-game dashboard, each state texture moves up one slot. Slot 2 first
			// takes slot 1's texture, then slot 1 takes slot 0's, giving 0, 0, 1. Doing the two
			// steps the other way round would copy slot 0 into both.
			if(!CONFIG_UsingInGameDashboard)
			{
				pPrev[2] = pPrev[1];
				pHelpBack[2] = pHelpBack[1];
				pNext[2] = pNext[1];

				pPrev[1] = pPrev[0];
				pHelpBack[1] = pHelpBack[0];
				pNext[1] = pNext[0];
			}


			// Button 0 is previous (rect 177), 1 returns to the game (rect 178) and 2 is next
			// (rect 176); each has its own click sample.
			m_pPaychartObject.ActivateNavigationButton(0, pPrev, pCoordLoader.GetRect(177), pCoordLoader.GetMidPoint(177), assetMap_HydraBase.pSample_helpPrevious);
			m_pPaychartObject.ActivateNavigationButton(1, pHelpBack, pCoordLoader.GetRect(178), pCoordLoader.GetMidPoint(178), assetMap_HydraBase.pSample_helpReturnToGame);
			m_pPaychartObject.ActivateNavigationButton(2, pNext, pCoordLoader.GetRect(176), pCoordLoader.GetMidPoint(176), assetMap_HydraBase.pSample_helpNext);

			m_pPaychartObject.SetPaychartOpenSound(assetMap_HydraBase.pSample_help);
		}

		public override void InitMathModel()
		{
			mathModel.SetMathLoader(pAssetMap_HotMoltenMoney.mathLoader_HotMoltenMoney96Percent);
			mathModel.InitMathVars();
		}

		protected override void InitSymbolPays()
		{
			base.InitSymbolPays();
			// One row of five pay entries for each symbol index up to MAX_SYMBOL_COUNT; the math
			// class fills it and InitSymbolLists reads rows 0 to 18. The as-cast assumes mathModel
			// is a HotMoltenMoneyMathClass; otherwise it yields null and the call throws.
			iSymbolPay = new int[MAX_SYMBOL_COUNT][];
			for (int i = 0; i < MAX_SYMBOL_COUNT; i++)
				iSymbolPay[i] = new int[5];

			(mathModel as HotMoltenMoneyMathClass).InitSymbolPays(iSymbolPay);
		}

		protected override void InitCoords()
		{
			base.InitCoords();
			// Both loaders must be set before any method reads coordinates through them, such as
			// InitDashboard, InitPaycharts, InitPhantomSprites and the rect lookups.
			pCoordLoader = pAssetMap_HotMoltenMoney.pCoordLoader;
			pCoordLoader_ReelIntensity = pAssetMap_ReelIntensity.pCoordLoader;
		}

		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			pList_HydraBaseCoords[0] = new PhantomRect(.125f, .0166666675f, .75f, .8333333f);
		}

		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			reelPlateDrawable = pAssetMap_HotMoltenMoney.pTexture_BaseReelPlate;
			freeSpinReelPlateDrawable = pAssetMap_HotMoltenMoney.pTexture_FSReelPlate;
		}

		public override void InitPaylineRenderer()
		{
			pPaylineConfiguration = new PaylineConfiguration_15_ReelIntensity();
		}

		protected override void InitSymbolLists()
		{
			// Each symbol index gets a main and a free-spin HydraSymbol, both using the same pay
			// row from iSymbolPay. Only the main one gets an achievement rank.
			for (int i = 0; i < 19; i++)
			{
				HydraSymbol set1 = new HydraSymbol(i, pAssetMap_HotMoltenMoney.pAnimTilemap_Main[i], .06640625f, .1388889f);
				set1.SetSymbolPay(iSymbolPay[i]);
				SetAchievementRank(set1);
				pListSymbols[i] = set1;

				HydraSymbol set2 = new HydraSymbol(i, pAssetMap_HotMoltenMoney.pAnimTilemap_Free[i], .04453125f, .09305556f);
				set2.SetSymbolPay(iSymbolPay[i]);
				pListSymbols_Free[i] = set2;
			}

			//Main Set
			pListSymbols[1].AddAnyPaySymbol(2);
			// Symbols 1, 2 and 3 each accept the other two as pay substitutes, so a line mixing
			// them counts as one symbol. Symbols 4, 5 and 6 form a second such group.
			pListSymbols[1].AddAnyPaySymbol(3);
			pListSymbols[2].AddAnyPaySymbol(1);
			pListSymbols[2].AddAnyPaySymbol(3);
			pListSymbols[3].AddAnyPaySymbol(1);
			pListSymbols[3].AddAnyPaySymbol(2);
			pListSymbols[4].AddAnyPaySymbol(5);
			pListSymbols[4].AddAnyPaySymbol(6);
			pListSymbols[5].AddAnyPaySymbol(4);
			pListSymbols[5].AddAnyPaySymbol(6);
			pListSymbols[6].AddAnyPaySymbol(4);
			pListSymbols[6].AddAnyPaySymbol(5);
			// Symbol 0 is a plain wild. Symbols 16 and 17 are wilds that also set a multiplier, 2
			// for 16 and 5 for 17, through both SetWildOnlyMultiplierBehavior and
			// SetPaylineMultiplierBehavior.
			pListSymbols[0].SetWildBehavior(true, true);
			pListSymbols[16].SetWildBehavior(true, true);
			pListSymbols[16].SetWildOnlyMultiplierBehavior(2, true);
			pListSymbols[16].SetPaylineMultiplierBehavior(2, true);
			pListSymbols[17].SetWildBehavior(true, true);
			pListSymbols[17].SetWildOnlyMultiplierBehavior(5, true);
			pListSymbols[17].SetPaylineMultiplierBehavior(5, true);
			// Symbol 18 is the scatter and bonus symbol counted for free spins, retriggers and
			// coins, and it is explicitly not wild.
			pListSymbols[18].SetIsScatterSymbol(true);
			pListSymbols[18].SetIsBonusSymbol(true);
			pListSymbols[18].SetWildBehavior(false, false);

			//Free Set
			pListSymbols_Free[1].AddAnyPaySymbol(2);
			// The free set repeats the main set's rules one for one, so any rule change must be
			// made in both lists.
			pListSymbols_Free[1].AddAnyPaySymbol(3);
			pListSymbols_Free[2].AddAnyPaySymbol(1);
			pListSymbols_Free[2].AddAnyPaySymbol(3);
			pListSymbols_Free[3].AddAnyPaySymbol(1);
			pListSymbols_Free[3].AddAnyPaySymbol(2);
			pListSymbols_Free[4].AddAnyPaySymbol(5);
			pListSymbols_Free[4].AddAnyPaySymbol(6);
			pListSymbols_Free[5].AddAnyPaySymbol(4);
			pListSymbols_Free[5].AddAnyPaySymbol(6);
			pListSymbols_Free[6].AddAnyPaySymbol(4);
			pListSymbols_Free[6].AddAnyPaySymbol(5);
			pListSymbols_Free[0].SetWildBehavior(true, true);
			pListSymbols_Free[16].SetWildBehavior(true, true);
			pListSymbols_Free[16].SetWildOnlyMultiplierBehavior(2, true);
			pListSymbols_Free[16].SetPaylineMultiplierBehavior(2, true);
			pListSymbols_Free[17].SetWildBehavior(true, true);
			pListSymbols_Free[17].SetWildOnlyMultiplierBehavior(5, true);
			pListSymbols_Free[17].SetPaylineMultiplierBehavior(5, true);
			pListSymbols_Free[18].SetIsScatterSymbol(true);
			pListSymbols_Free[18].SetIsBonusSymbol(true);
			pListSymbols_Free[18].SetWildBehavior(false, false);

			//Pass over in HydraReelSets
			InitReelSet(0, m_iBetPerLine, pListSymbols, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), (mathModel as HotMoltenMoneyMathClass).GetReelProbsForSet(0));
			InitReelSet(1, m_iBetPerLine, pListSymbols, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), (mathModel as HotMoltenMoneyMathClass).GetReelProbsForSet(1));
		}

		protected void SetAchievementRank(HydraSymbol pSymbol)
		{
			// Symbols 1 to 3 share rank 0 and symbols 4 to 6 share rank 1, matching the any-pay
			// groups; symbols 7 to 12 get ranks 2 to 7. No rank is set here for symbol 0 or for 13
			// and up.
			switch (pSymbol.GetIndex())
			{
				case 1:
				{
					pSymbol.SetSymbolRank(0);
					break;
				}
				case 2:
				{
					pSymbol.SetSymbolRank(0);
					break;
				}
				case 3:
				{
					pSymbol.SetSymbolRank(0);
					break;
				}
				case 4:
				{
					pSymbol.SetSymbolRank(1);
					break;
				}
				case 5:
				{
					pSymbol.SetSymbolRank(1);
					break;
				}
				case 6:
				{
					pSymbol.SetSymbolRank(1);
					break;
				}
				case 7:
				{
					pSymbol.SetSymbolRank(2);
					break;
				}
				case 8:
				{
					pSymbol.SetSymbolRank(3);
					break;
				}
				case 9:
				{
					pSymbol.SetSymbolRank(4);
					break;
				}
				case 10:
				{
					pSymbol.SetSymbolRank(5);
					break;
				}
				case 11:
				{
					pSymbol.SetSymbolRank(6);
					break;
				}
				case 12:
				{
					pSymbol.SetSymbolRank(7);
					break;
				}
			}
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			// The wheel and the bar are built first; both read pCoordLoader_ReelIntensity, set in
			// InitCoords.
			InitWheel();
			InitBar();

			//Black Box
			pSprite_BlackBox = new PhantomSprite();
			// Scaled 20 wide by 11.25 high (9/8 × 10) and centered so it covers the view. It
			// starts fully faded, and bonuses fade it to .6 to dim the game behind them.
			pSprite_BlackBox.CreateFromPhantomTexture(assetMap_HydraBase.pTexture_coloredBox);
			pSprite_BlackBox.SetXScale(1.0f * 20.0f);
			pSprite_BlackBox.SetYScale(9.0f / 8.0f * 10.0f);
			pSprite_BlackBox.SetMidPosition(.5f, .5f);
			pSprite_BlackBox.SetFadeLevel(0.0f);

			// Each coin and each flash gets its own Clone of the animation, so each holds its own
			// playback state. The reel frames share one texture.
			for (int Loop = 0; Loop < 6; Loop++)
			{
				pSprites_Coins[Loop] = new PhantomSprite();
				pSprites_Coins[Loop].CreateFromAnimatingTileMap(pAssetMap_HotMoltenMoney.pAnim_BonusCoin.Clone());
				pSprites_Coins[Loop].SetFadeLevel(0.0f);

				pSprites_CoinsToReelsFlash[Loop] = new PhantomSprite();
				pSprites_CoinsToReelsFlash[Loop].CreateFromAnimatingTileMap(pAssetMap_HotMoltenMoney.pAnim_BonusReelSetFlash.Clone());
				pSprites_CoinsToReelsFlash[Loop].SetFadeLevel(0.0f);

				pSprites_FSReelFrames[Loop] = new PhantomSprite();
				pSprites_FSReelFrames[Loop].CreateFromPhantomTexture(pAssetMap_HotMoltenMoney.pTexture_FSReelFrames);
				pSprites_FSReelFrames[Loop].SetFadeLevel(0.0f);
			}

			//Bonus Guarantee (Soundboard, Auto QueueFadeOut & QueueFadeIn)
			pSprite_BonusGuarantee = new PhantomSprite();
			pSprite_BonusGuarantee.CreateFromPhantomTexture(pAssetMap_Blade.pTexture_BonusGuarantee);
			pSprite_BonusGuarantee.SetMidPosition(.5f, .5f);
			pSprite_BonusGuarantee.SetFadeLevel(0.0f);

			//TenFSAwarded Thing
			pSprite_TenFSAwardedWithGames = new PhantomSprite();
			pSprite_TenFSAwardedWithGames.CreateFromPhantomTexture(pAssetMap_HotMoltenMoney.pTexture_TenFSAwardedInfoText);
			pSprite_TenFSAwardedWithGames.SetMidPosition(pCoordLoader.GetMidPoint(173));
			pSprite_TenFSAwardedWithGames.SetFadeLevel(0.0f);
			pSprite_NumberOfGamesInfotext = new PhantomSprite();
			pSprite_NumberOfGamesInfotext.CreateFromTileMap(pAssetMap_HotMoltenMoney.pTileMap_TransInNumberOfSets);
			pSprite_NumberOfGamesInfotext.SetMidPosition(pCoordLoader.GetMidPoint(174));
			pSprite_NumberOfGamesInfotext.SetFadeLevel(0.0f);

			for (int Loop = 0; Loop < 4; Loop++)
			{
				pSprites_InfoText[Loop] = new PhantomSprite();
				pSprites_InfoText[Loop].CreateFromPhantomTexture(pAssetMap_HotMoltenMoney.pTextures_InfoTexts[Loop]);
				// All four infotext sprites share coordinate 173, the same spot as the
				// ten-free-spins text.
				pSprites_InfoText[Loop].SetMidPosition(pCoordLoader.GetMidPoint(173));
			}

			//Retrigger
			pSprite_RetriggerPlate = new PhantomSprite();
			pSprite_RetriggerPlate.CreateFromPhantomTexture(pAssetMap_HotMoltenMoney.pTexture_RetriggerPlate);
			pSprite_RetriggerPlate.SetMidPosition(pCoordLoader.GetMidPoint(180));
			pSprite_RetriggerPlate.SetFadeLevel(0.0f);
			pSprite_RetriggerNumber = new PhantomSprite();
			pSprite_RetriggerNumber.CreateFromText("", pAssetMap_HotMoltenMoney.pFont_Retrigger);
			// The retrigger number's position is coordinate 181 with .0277777785 subtracted from
			// y; the returned point is changed before it is applied.
			PhantomPoint pPoint_RetriggerNumber = pCoordLoader.GetMidPoint(181);
			pPoint_RetriggerNumber.y = pPoint_RetriggerNumber.y - .0277777785f;
			pSprite_RetriggerNumber.SetMidPosition(pPoint_RetriggerNumber);
			pSprite_RetriggerNumber.SetFadeLevel(0.0f);
		}

		public override void InitInfotexts()
		{
			base.InitInfotexts();

			// pInfoText checks for updates on SPIN_STARTED and takes the four sprites with no
			// transition delegates.
			pInfoText.SetUpdateCheckSlotEvent(SlotEventTypes.SPIN_STARTED);
			for (int Loop = 0; Loop < 4; Loop++)
			{
				pInfoText.AddInfotextSpriteAndTransitionDelegates(pSprites_InfoText[Loop], null, null);
			}
		}

		public void InitWheel()
		{
			pPoint_Wheel_Showing = pCoordLoader_ReelIntensity.GetMidPoint(158);
			// The showing position is coordinate 158 with .04166667 subtracted from y.
			pPoint_Wheel_Showing.y = pPoint_Wheel_Showing.y - .04166667f;
			// The hidden position has 1.0 subtracted from y, and the wheel starts there until the
			// wheel bonus moves it in.
			pPoint_Wheel_Hidden = new PhantomPoint(pPoint_Wheel_Showing.x, pPoint_Wheel_Showing.y - 1.0f);
			pWheel = new ReelIntensityWheel(pAssetMap_ReelIntensity);
			pWheel.GetControlSprite().SetMidPosition(pPoint_Wheel_Hidden);
			pWheel.SetInstaSpinsEnabled(bInstaSpinsEnabled);
		}

		public void InitBar()
		{
			pBar = new ReelIntensityBar(pAssetMap_ReelIntensity);
			// Six marker points from coordinates 4 to 9, in array order 0 to 5. These are the same
			// indices later passed to ActivateMultiplier, where index 0 pairs with 7× and index 5
			// with 25× in the multiplier tables.
			PhantomPoint[] multipliers = new PhantomPoint[6];
			multipliers[0] = pCoordLoader_ReelIntensity.GetMidPoint(4);
			multipliers[1] = pCoordLoader_ReelIntensity.GetMidPoint(5);
			multipliers[2] = pCoordLoader_ReelIntensity.GetMidPoint(6);
			multipliers[3] = pCoordLoader_ReelIntensity.GetMidPoint(7);
			multipliers[4] = pCoordLoader_ReelIntensity.GetMidPoint(8);
			multipliers[5] = pCoordLoader_ReelIntensity.GetMidPoint(9);
			pBar.Create(pCoordLoader_ReelIntensity.GetMidPoint(3), pCoordLoader_ReelIntensity.GetMidPoint(0), pCoordLoader_ReelIntensity.GetMidPoint(2), multipliers);
			pBar.SetInstaSpinsEnabled(bInstaSpinsEnabled);
		}

		protected override void InitCelebrationCoords()
		{
			base.InitCelebrationCoords();
			pList_HydraCelebrationCoords[0] = new PhantomRect(0.39765626f, 0.88055557f, 0.2046875f, 0.075f);

			// 31 slots so the indices below can be used directly; only seven are filled.
			pRects_BladeCelebrations = new PhantomRect[31];
			pRects_BladeCelebrations[15] = new PhantomRect(0.3984375f, 0.7291667f, 0.2015625f, 0.043055557f);
			pRects_BladeCelebrations[17] = new PhantomRect(0.3453125f, 0.62083334f, 0.30390626f, 0.06944445f);
			pRects_BladeCelebrations[22] = new PhantomRect(0.38125f, 0.7027778f, 0.2375f, 0.12638889f);
			pRects_BladeCelebrations[24] = new PhantomRect(0.34140626f, 0.6263889f, 0.3171875f, 0.2611111f);
			pRects_BladeCelebrations[23] = new PhantomRect(0.3203125f, 0.5888889f, 0.3546875f, 0.1875f);
			pRects_BladeCelebrations[25] = new PhantomRect(0.25625f, 0.47083333125f, 0.4875f, 0.40f);
			pRects_BladeCelebrations[16] = new PhantomRect(0.3390625f, 0.6236111f, 0.31640625f, 0.119444445f);
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();

			// The manager is created as HydraBladeSlotCelebrations, and every later cast in this
			// class to that type relies on it.
			pSlotCelebrationManager = new HydraBladeSlotCelebrations(m_bShowAsCash, true);
			(pSlotCelebrationManager as HydraBladeSlotCelebrations).SetBangups(pAssetMap_Blade.pSamples_BladeBangUps);
			(pSlotCelebrationManager as HydraBladeSlotCelebrations).SetStingers(pAssetMap_Blade.pSamples_BladeStingers);
			pSlotCelebrationManager.AddMainParticleSystem(pAssetMap_Blade.pParticle_CoinSpray, 3);
			pSlotCelebrationManager.AddMainParticleSystem(pAssetMap_Blade.pParticle_Jewels, 4);
			(pSlotCelebrationManager as HydraBladeSlotCelebrations).SetUsingWinMeter(CONFIG_UsingInGameDashboard);
			(pSlotCelebrationManager as HydraBladeSlotCelebrations).InitBigWinBeams(
				pAssetMap_Blade.pTexture_LightBeams,
				new PhantomPoint(369.53125f / 1000.0f,
				465.2778f / 1000.0f));

			(pSlotCelebrationManager as HydraBladeSlotCelebrations).InitBigWinFaderSprite(assetMap_HydraBase.pTexture_coloredBox);

			// The win fonts, big-win font, meter glow and flash, and big-win meter background are
			// set up only with the in-game dashboard. The win meter background below is added in
			// either case.
			if (CONFIG_UsingInGameDashboard)
			{
				pSlotCelebrationManager.InitWinFonts(pAssetMap_Blade.pFont_Meter, pAssetMap_Blade.pFont_Meter, pRects_BladeCelebrations[15], pRects_BladeCelebrations[15]);
				(pSlotCelebrationManager as HydraBladeSlotCelebrations).SetBigWinFont(pAssetMap_Blade.pFont_BigWinFont, pRects_BladeCelebrations[17]);
				(pSlotCelebrationManager as HydraBladeSlotCelebrations).SetWinMeterFlashPositions(pRects_BladeCelebrations[22], pRects_BladeCelebrations[23]);
				(pSlotCelebrationManager as HydraBladeSlotCelebrations).SetWinMeterGlowPositions(pRects_BladeCelebrations[24], pRects_BladeCelebrations[25]);
				(pSlotCelebrationManager as HydraBladeSlotCelebrations).InitBigWinMeterGlowAndFlash(pAssetMap_Blade.pTexture_WinMeterGlow, pAssetMap_Blade.pTexture_WinMeterFlash);
				(pSlotCelebrationManager as HydraBladeSlotCelebrations).AddBigWinMeterBackgroundTextureAndCountupRect(pAssetMap_Blade.pTexture_BigWinMeter, pRects_BladeCelebrations[16], pRects_BladeCelebrations[17]);
			}
			(pSlotCelebrationManager as HydraBladeSlotCelebrations).AddWinMeterBackgroundTexture(pAssetMap_HotMoltenMoney.pTexture_WinMeterBackground, pCoordLoader.GetRect(0));

			pSlotCelebrationManager.InitFreeSpinSamples(pAssetMap_HotMoltenMoney.pSample_HMM_FS_MUSIC, pAssetMap_HotMoltenMoney.pSample_HMM_FS_BANGUP, pAssetMap_HotMoltenMoney.pSample_HMM_FS_BANGUP_END);
		}

		protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			//Set up HydraReelSet
			HydraReelSet pSet = new HydraReelSet();
			pSet.SetNumberOfReels(5);
			pSet.AttachHandleReelLandedEventDelegate(GetHandlerFunctionForReelSet(reelSetID));
			pSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			pSet.SetReelSetID(reelSetID);
			pSet.AttachPaylineShapes(paylines);
			pSet.AttachPaylineColors(paylineColors);
			pSet.SetBetPerLine(betPerLine);
			pSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			pSet.SetUsePaylineColorOnMessageText(false);
			// Only set 0 broadcasts line info.
			if (reelSetID == 0)
				pSet.SetDoBroadcastLineInfo(true);

			//Create each reel for this set.
			HydraSlotReel pReel;
			for (int iCurrentReelNum = 0; iCurrentReelNum < 5; iCurrentReelNum++)
			{
				// Sets 0 and 1 take fixed main-game clip rects. Free sets take rects from the
				// layout picked by iNumberOfSetsToTrigger, which must already hold the trigger
				// count when they are built.
				if (reelSetID < 2)
				{
					pReel = new HydraSlotReel(iCurrentReelNum,
												symbols,
												reelProbs[iCurrentReelNum],
												3,
												GetClipRectForReelOnSet(reelSetID, iCurrentReelNum),
												true);
				}
				else
				{
					pReel = new HydraSlotReel(iCurrentReelNum,
												symbols,
												reelProbs[iCurrentReelNum],
												3,
												GetFreeSpinClipRectForReelOnSet(reelSetID, iCurrentReelNum, iNumberOfSetsToTrigger),
												true);
				}

				pSet.Add(pReel);
			}

			//Create and attach ReelIntensityPaylineRenderer to the set.
			ReelIntensityPaylineRenderer pPaylineRenderer = new ReelIntensityPaylineRenderer(assetMap_HydraBase.pTexture_whiteBox, new PhantomColor(0, 3 / 255.0f, 131 / 255.0f, 1.0f));
			// The payline renderer scales from the center of reel 4 on set 0, reel 0 on set 1, and
			// the middle reel (2) on free sets; free sets also get a payline cycle rate of 1000.
			switch (reelSetID)
			{
				case 0:
					pPaylineRenderer.SetScalingAnchorPoint(GetClipRectForReelOnSet(reelSetID, 4).Center());
					break;
				case 1:
					pPaylineRenderer.SetScalingAnchorPoint(GetClipRectForReelOnSet(reelSetID, 0).Center());
					break;
				default:
					pPaylineRenderer.SetScalingAnchorPoint(GetFreeSpinClipRectForReelOnSet(reelSetID, 2, iNumberOfSetsToTrigger).Center());
					break;
			}

			if (reelSetID > 1)
			{
				pPaylineRenderer.SetPaylineCycleRate(1000.0f);
			}

			pSet.AttachPaylineRenderer(pPaylineRenderer);

			//Create and attach the message look.
			pSet.SetDashboardMessageRect(GetMessageFontRectForSet(reelSetID, iNumberOfSetsToTrigger));
			pSet.SetMessageFont(pAssetMap_HotMoltenMoney.pFont_LinePay);

			//All done.
			pSet.Init();

			// Appended, so a set's list index equals reelSetID only when sets are created in ID
			// order from 0, as InitSymbolLists and CalibrateFreeSpins do.
			pListReelSets.Add(pSet);
		}

		public HydraReelSet.DelegateHandleReelLandedEvent GetHandlerFunctionForReelSet(int reelSetID)
		{
			// Every reel set gets the same handler, whatever its ID.
			return HandleReelLandedEventForMainSet;
		}

		public virtual void HandleReelLandedEventForMainSet(int iSetID, int iReelID)
		{
			//Get the set and play a sound.  Stop the next reel if we need to.
			pAssetMap_Blade.pSample_ReelStop.Play(50);

			//First, stop the next reel in the set if it exists
			if (iReelID < 4)
			{
				(pListReelSets[iSetID] as HydraReelSet).StopReel(iReelID + 1 , 250.0f);
			}

			//Now, stop th first Reel in the second reel set, if we are on the last reel.
			int iStopOnReelNum = 4;
			// Reels stop in a cascade: each landed reel 0 to 3 stops the next one with 250.0f. In
			// the base game, reel 4 landing tells reel 0 of the next set to stop, so set 1 follows
			// set 0. In free spins the hand-off happens when reel 2 lands. The last set in the
			// list has no next set.
			if (m_bDoingFreeSpins)
			{
				iStopOnReelNum = 2;
			}
			if (iReelID == iStopOnReelNum && iSetID < (pListReelSets.Size() - 1))
			{
				((pListReelSets[iSetID + 1]) as HydraReelSet).StopReel(0, 250.0f);
			}

			// During a skill stop the stop cascade above still runs, but no bonus coins are shown.
			if (m_bDoingSkillStop)
				return;

			//Check to see if this is the major set, stopping on an even reel,
			//and we have not already won a bonus this spin.
			if (!m_bDoingFreeSpins &&
				(iReelID % 2) == 0 &&
				(GetNumberOfSymbolsOnReel(iSetID, iReelID, 18) > 0))
			{
				// Only base-game landings on reels 0, 2 and 4 that show symbol 18 reach the coin
				// logic.
				UpdateBonusHitLogic(iSetID, iReelID);
			}

		}

		protected void UpdateBonusHitLogic(int iSetID, int iReelID)
		{
			// A coin shows if the bonus is still possible on this set or the flag is already set.
			// Example: set 0 with symbol 18 on reels 0 and 2 shows coins on both; if reel 4 has
			// one too, the flag is set and set 1's even-reel bonus symbols also show coins. If
			// reel 0 had none, reel 2's symbol shows nothing.
			float fCurrTimeMS = (float)PhantomUtil.PhantomGetTimeMS();

			//Check to see if we've already won a bonus this spin
			if (bBonusAlreadyTriggered || IsBonusStillPossible(iSetID, iReelID))
			{
				//Special logic for last Reel.
				if (iReelID == 4)
					bBonusAlreadyTriggered = true;

				//Show the anim and fade in the next bonus coin
				for (int Loop = 0; Loop < 6; Loop++)
				{
					// Uses the first coin that is fully faded with an empty action queue, so coins
					// fill slots 0 to 5 in landing order. If all six are busy, nothing is shown.
					// Each slot plays its own trigger sample.
					if (pSprites_Coins[Loop].GetFadeLevel() == 0.0f && pSprites_Coins[Loop].ActionsQueueEmpty())
					{
						pAssetMap_Blade.pSamples_BladeBonusTrigs[Loop].Play();
						// The coin goes onto the row of this reel where symbol 18 sits, then fades
						// in and starts animating 250 after now.
						PhantomPoint pPoint_NextCoin = GetSymbolMidPosition(iSetID, iReelID, GetSymbolRowOnReel(iSetID, iReelID, 18));
						pSprites_Coins[Loop].SetMidPosition(new PhantomPoint(pPoint_NextCoin.x, pPoint_NextCoin.y));
						pSprites_Coins[Loop].QueueFade(fCurrTimeMS + 250.0f, 0.0f, 1.0f, 1.0f);
						pSprites_Coins[Loop].QueueStartAnimation(fCurrTimeMS + 250.0f);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Walks back two reels at a time from iReelID, so reel 4 checks 4, 2 and 0, and reel 2
		/// checks 2 and 0. Any checked reel with no symbol 18 returns false.
		/// </summary>
		protected bool IsBonusStillPossible(int iSetID, int iReelID)
		{
			//Go backwards from current reel and check if any of the previous reels have a Bonus Symbol.
			for (int Reel = iReelID; Reel >= 0; Reel = Reel - 2)
			{
				int iNumBonus = GetNumberOfSymbolsOnReel(iSetID, Reel, 18);
				if (iNumBonus == 0)
					return false;
			}

			return true;
		}

		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();

			pInfoText.Update();
			pInfoText.Draw();

			// The bar is updated every frame but drawn only in the base game.
			pBar.Update();
			if (!m_bDoingFreeSpins)
			{
				pBar.Draw();
			}

			// All six reel frames are drawn; unused ones stay at fade 0.
			for (int Loop = 0; Loop < 6; Loop++)
			{
				pSprites_FSReelFrames[Loop].Update();
				pSprites_FSReelFrames[Loop].Draw();
			}
		}

		public override void RenderGameOverlay()
		{
			// Later sprites draw over earlier ones, so the dimming box sits under the infotexts,
			// coins, wheel, retrigger plate and guarantee banner.
			base.RenderGameOverlay();

			//Black Box
			pSprite_BlackBox.Update();
			pSprite_BlackBox.Draw();

			//Infotext for groups of 3 unlocking on Free Spins
			pSprite_TenFSAwardedWithGames.Update();
			pSprite_TenFSAwardedWithGames.Draw();
			pSprite_NumberOfGamesInfotext.Update();
			pSprite_NumberOfGamesInfotext.Draw();

			//Coins and CoinAnims
			for (int Loop = 0; Loop < 6; Loop++)
			{
				// Each flash is drawn under its coin.
				pSprites_CoinsToReelsFlash[Loop].Update();
				pSprites_CoinsToReelsFlash[Loop].Draw();

				pSprites_Coins[Loop].Update();
				pSprites_Coins[Loop].Draw();
			}

			//Reel Intensity Wheel
			pWheel.Update();
			pWheel.Draw();

			//Retrigger Plate and Number
			pSprite_RetriggerPlate.Update();
			pSprite_RetriggerPlate.Draw();
			pSprite_RetriggerNumber.Update();
			pSprite_RetriggerNumber.Draw();

			//Bonus Guarantee (Soundboard, Auto QueueFadeOut & QueueFadeIn)
			pSprite_BonusGuarantee.Update();
			pSprite_BonusGuarantee.Draw();
		}

		public override void UpdateGame()
		{
			base.UpdateGame();

			// These two sprites are not drawn, and Update is the only call they get each frame, so
			// their queued timer actions and sounds are advanced here.
			pSprite_Timer.Update();
			pSprite_MusicDummy.Update();
		}

		protected bool IsFreeSpinsTriggered()
		{
			bool bIsFS = false;
			// Triggers when either main set shows exactly three bonus symbols. Example: 3 on set 0
			// and 2 on set 1 gives iNumberOfSetsToTrigger 5, so five free-spin sets are built. A
			// total of 6 also broadcasts special event 0 with increment 1.
			if (GetNumberOfSymbols(0, 18, true) == 3 || GetNumberOfSymbols(1, 18, true) == 3)
			{
				bIsFS = true;
				iNumberOfSetsToTrigger = GetTotalNumberOfSymbolsOnAllReelSets(18, true);
				if (iNumberOfSetsToTrigger == 6)
				{
					SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 1));
					UnityEngine.Debug.Log("Achievement Broadcast: #25 Trigger Free Spins with 6 Bonus Symbols. Special Event, ID = 0, Incr = 1");
				}
			}

			return bIsFS;
		}

		protected bool IsRetriggerTriggered()
		{
			//Check for 3+ BonusSymbols
			bool bRetrigger = false;
			// Counts each free set (IDs 2 to 1 plus iNumberOfSetsToTrigger) that has exactly three
			// bonus symbols. AddPostPayBonusRoundsToQueue calls this again and recounts the same
			// spin.
			iNumberOfSetsThatRetriggered = 0;
			for (int iSetLoop = 0; iSetLoop < iNumberOfSetsToTrigger; iSetLoop++)
			{
				if (GetNumberOfSymbols(iSetLoop + 2, 18, true) == 3)
				{
					bRetrigger = true;
					iNumberOfSetsThatRetriggered++;
				}
			}

			return bRetrigger;
		}

		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);
			// Base-game priority: free spins first; then the wheel when the spin's win exceeds 400
			// × bet per line; then the bar for any smaller win. A losing spin queues nothing.
			// Example at 2 per line: a win of 900 queues the wheel, 500 the bar. During free spins
			// only a retrigger is checked.
			if (!m_bDoingFreeSpins)
			{
				//Always check Free Spins first
				if (IsFreeSpinsTriggered())
				{
					// TransInA (ID 4) goes into the queue ahead of the free-spin bonus (ID 0).
					AddTransInABonusToQueue(theQueue);
					AddFreeSpinAndTransInBToQueue(theQueue);
				}
				else if (GetDummyTotalWinAmount() > m_iBetPerLine * 400)
				{
					AddReelIntensityWheelBonusToQueue(theQueue);
				}
				else if (GetDummyTotalWinAmount() > 0)
				{
					AddReelIntensityBarBonusToQueue(theQueue);
				}
			}
			else
			{
				if (IsRetriggerTriggered())
				{
					AddRetriggerBonusToQueue(theQueue);
				}
			}
		}

		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);
			// When the last free spin ends with no retrigger, the guarantee bonus (ID 8) may top
			// up the free-spin total.
			if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0 && !IsRetriggerTriggered())
			{
				AddGuaranteeBonusToQueue(theQueue);
			}
		}

		protected void AddGuaranteeBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation guarantee = new BonusInformation();
			guarantee.bHideHUDItems = false;
			guarantee.bNeedsToShowPaylineInfo = false;
			guarantee.bNeedToShowTriggeredText = false;
			guarantee.eTaskType = BonusRoundTasks.BONUS;
			// InitBonus handles ID 8 as the bonus guarantee.
			guarantee.iUniqueID = 8;
			guarantee.fTimeToShowTriggered = 10.0f;
			guarantee.fTimeToTransitionOutOf = 0.0f;
			guarantee.m_bUsePayoutTaskQueue = false;
			AddBonusToQueue(guarantee, theQueue);
		}

		protected void AddRetriggerBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation retrigger = new BonusInformation();
			retrigger.bHideHUDItems = false;
			retrigger.bNeedsToShowPaylineInfo = false;
			retrigger.bNeedToShowTriggeredText = false;
			retrigger.eTaskType = BonusRoundTasks.BONUS;
			// InitBonus and UpdateBonus handle ID 7 as the retrigger plate.
			retrigger.iUniqueID = 7;
			retrigger.fTimeToShowTriggered = 10.0f;
			retrigger.fTimeToTransitionOutOf = 0.0f;
			retrigger.m_bUsePayoutTaskQueue = false;
			AddBonusToQueue(retrigger, theQueue);
		}

		protected void AddTransInABonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation transInA = new BonusInformation();
			transInA.bHideHUDItems = false;
			transInA.bNeedsToShowPaylineInfo = false;
			transInA.bNeedToShowTriggeredText = false;
			transInA.eTaskType = BonusRoundTasks.BONUS;
			transInA.iUniqueID = 4;
			// TransInA holds for 3000 normally but only 10 with insta-spins, where InitBonus skips
			// its animation.
			transInA.fTimeToShowTriggered = (bInstaSpinsEnabled ? 10.0f : 3000.0f);
			transInA.fTimeToTransitionOutOf = 0.0f;
			transInA.m_bUsePayoutTaskQueue = false;
			AddBonusToQueue(transInA, theQueue);
		}

		protected void AddFreeSpinAndTransInBToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// Three tasks run inside the free-spin bonus, in order. First TransInB (ID 5). Then a
			// task with ID 1, which InitBonus and UpdateBonus handle as the wheel. Then a meter
			// scoop (ID 2) that pays any mystery prize.
			BonusInformation freeSpinMainSetTransOut = new BonusInformation();
			freeSpinMainSetTransOut.bHideHUDItems = false;
			freeSpinMainSetTransOut.bNeedsToShowPaylineInfo = false;
			freeSpinMainSetTransOut.bNeedToShowTriggeredText = false;
			freeSpinMainSetTransOut.eTaskType = BonusRoundTasks.BONUS;
			freeSpinMainSetTransOut.iUniqueID = 5;
			freeSpinMainSetTransOut.fTimeToShowTriggered = 0.0f;
			freeSpinMainSetTransOut.fTimeToTransitionOutOf = 0.0f;
			freeSpinMainSetTransOut.m_bUsePayoutTaskQueue = false;

			BonusInformation freeSpinMainSetTransIn = new BonusInformation();
			freeSpinMainSetTransIn.bHideHUDItems = false;
			freeSpinMainSetTransIn.bNeedsToShowPaylineInfo = false;
			freeSpinMainSetTransIn.bNeedToShowTriggeredText = false;
			freeSpinMainSetTransIn.eTaskType = BonusRoundTasks.BONUS;
			freeSpinMainSetTransIn.iUniqueID = 1;
			freeSpinMainSetTransIn.fTimeToShowTriggered = 0.0f;
			freeSpinMainSetTransIn.fTimeToTransitionOutOf = 0.0f;
			freeSpinMainSetTransIn.m_bUsePayoutTaskQueue = false;

			BonusInformation freeSpinMainSetMeterScoop = new BonusInformation();
			freeSpinMainSetMeterScoop.bHideHUDItems = false;
			freeSpinMainSetMeterScoop.bNeedsToShowPaylineInfo = true;
			freeSpinMainSetMeterScoop.bNeedToShowTriggeredText = false;
			freeSpinMainSetMeterScoop.eTaskType = BonusRoundTasks.BONUS;
			freeSpinMainSetMeterScoop.iUniqueID = 2;
			freeSpinMainSetMeterScoop.fTimeToShowTriggered = 0.0f;
			freeSpinMainSetMeterScoop.fTimeToTransitionOutOf = 0.0f;
			freeSpinMainSetMeterScoop.m_bUsePayoutTaskQueue = false;

			BonusInformation freeSpins = new BonusInformation();
			freeSpins.bNeedsToShowPaylineInfo = true;
			freeSpins.eTaskType = BonusRoundTasks.FREE_SPINS;
			freeSpins.iUniqueID = 0;
			freeSpins.fTimeToShowTriggered = (bInstaSpinsEnabled ? 10.0f : 500.0f);
			freeSpins.fTimeToTransitionOutOf = 0.0f;
			freeSpins.m_bUsePayoutTaskQueue = true;
			freeSpins.m_TaskQueue.Add(freeSpinMainSetTransOut);
			freeSpins.m_TaskQueue.Add(freeSpinMainSetTransIn);
			freeSpins.m_TaskQueue.Add(freeSpinMainSetMeterScoop);
			// The initial free-spin count comes from the math model, based on the number of
			// triggering bonus symbols (3 to 6).
			freeSpins.iFreeSpinCount = mathModel.GetNumberOfInitialFreeSpins(iNumberOfSetsToTrigger);

			//This isn't located within our PayoutTaskQueue because this win is not meant to be added to the Free Spin count.
			freeSpins.line.AddWinningSymbol(18);
			freeSpins.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			freeSpins.line.SetWinningHydraSymbol(pListSymbols[18]);

			// Scans rows 1 to 3 of all five reels on sets 0 and 1. Every symbol 18 found goes into
			// one SPECIFIC_SYMBOLS line, which is added straight to set 0.
			int iSetLoop, iReelLoop, iRowLoop;
			PhantomArrayList<HydraSymbol> symbols = new PhantomArrayList<HydraSymbol>();
			for (iSetLoop = 0; iSetLoop < 2; iSetLoop++)
			{
				for (iReelLoop = 0; iReelLoop < 5; iReelLoop++)
				{
					for (iRowLoop = 1; iRowLoop < 4; iRowLoop++)
					{
						if (GetSymbolImageIndex(iSetLoop, iReelLoop, iRowLoop) == 18)
						{
							symbols.Add(pListReelSets[iSetLoop].GetHydraSymbolImage(iReelLoop, iRowLoop));
						}
					}
				}
			}

			freeSpins.line.SetSymbolsInPayline(symbols);
			freeSpins.line.winningSymbolCount = symbols.Size();
			pListReelSets[0].AddWinningLine(freeSpins.line);

			AddBonusToQueue(freeSpins, theQueue);
		}

		protected void AddReelIntensityBarBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bar = new BonusInformation();
			bar.bHideHUDItems = false;
			bar.bNeedsToShowPaylineInfo = false;
			bar.bNeedToShowTriggeredText = false;
			bar.eTaskType = BonusRoundTasks.BONUS;
			// For ID 3, InitBonus activates a bar multiplier, and UpdateBonus finishes once the
			// bar's actions are done.
			bar.iUniqueID = 3;
			bar.fTimeToShowTriggered = 0.0f;
			bar.fTimeToTransitionOutOf = 0.0f;
			bar.m_bUsePayoutTaskQueue = false;
			AddBonusToQueue(bar, theQueue);
		}

		protected void AddReelIntensityWheelBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation pReelIntensityWheel = new BonusInformation();
			pReelIntensityWheel.bHideHUDItems = false;
			pReelIntensityWheel.bNeedsToShowPaylineInfo = false;
			pReelIntensityWheel.eTaskType = BonusRoundTasks.BONUS;
			// ID 1 runs the wheel, and its trigger text shows the spin's win. A meter scoop (ID 2)
			// is queued right after it to pay any mystery prize.
			pReelIntensityWheel.iUniqueID = 1;
			pReelIntensityWheel.fTimeToShowTriggered = 0.0f;
			pReelIntensityWheel.fTimeToTransitionOutOf = 0.0f;
			pReelIntensityWheel.m_bUsePayoutTaskQueue = false;
			pReelIntensityWheel.bNeedToShowTriggeredText = true;
			pReelIntensityWheel.sBonusTriggerEncouragementText = "Trigger Spin Winnings: " + PhantomSlotUtil.GetCreditsString(GetDummyTotalWinAmount(), SlotMachineDenominations.PENNY, m_bShowAsCash, false, !CONFIG_usingCredits, m_iBetPerLine);
			AddBonusToQueue(pReelIntensityWheel, theQueue);

			BonusInformation pReelIntensityWheelMeterScoop = new BonusInformation();
			pReelIntensityWheelMeterScoop.bHideHUDItems = false;
			pReelIntensityWheelMeterScoop.bNeedsToShowPaylineInfo = true;
			pReelIntensityWheelMeterScoop.bNeedToShowTriggeredText = false;
			pReelIntensityWheelMeterScoop.eTaskType = BonusRoundTasks.BONUS;
			pReelIntensityWheelMeterScoop.iUniqueID = 2;
			pReelIntensityWheelMeterScoop.fTimeToShowTriggered = 0.0f;
			pReelIntensityWheelMeterScoop.fTimeToTransitionOutOf = 0.0f;
			pReelIntensityWheelMeterScoop.m_bUsePayoutTaskQueue = false;
			AddBonusToQueue(pReelIntensityWheelMeterScoop, theQueue);
		}

		public override string GetBonusPaidText(long credits)
		{
			return "Mystery Prize Pays: " + PhantomSlotUtil.GetCreditsString(credits, SlotMachineDenominations.PENNY, m_bShowAsCash, false, !CONFIG_usingCredits, m_iBetPerLine);
		}

		public override void RenderBonusRound()
		{
			base.RenderBonusRound();
			// Bonus rounds redraw the reels through RenderReelStuff. There the dashboard is drawn
			// right after the reel plate, while Draw puts it after the paylines.
			RenderReelStuff();
		}

		protected virtual void RenderReelStuff()
		{
			RenderReelPlateLayer();
			RenderDashboard();
			RenderGameLogoAndInfoBanners();
			RenderPreSymbolLayer();
			RenderSymbolsLayer();
			RenderSymbolOverlayLayer();
			RenderPaylineLayer();
			RenderPaylineOverlayLayer();
			RenderCreditAndBetInformation();
			RenderDashboardInformationText();
			RenderSkittles();
			RenderGameOverlay();
			RenderCelebrations();
		}

		public override void InitBonusTriggered()
		{
			base.InitBonusTriggered();

			//Poof in Coins if this is the Trigger to Free Spins
			float fCurrTimeMS = (float)PhantomUtil.PhantomGetTimeMS();
			// Only for ID 4 without insta-spins: two bell sounds 1500 apart, and coins appear on
			// the trigger symbols.
			if (!bInstaSpinsEnabled &&
				GetCurrentBonusID() == 4)
			{
				pSprite_MusicDummy.QueuePlaySound(fCurrTimeMS, pAssetMap_Blade.pSample_Bells);
				pSprite_MusicDummy.QueuePlaySound(fCurrTimeMS + 1500.0f, pAssetMap_Blade.pSample_Bells);
				ActivateBonusCoinOverlays();
			}
		}

		protected void ActivateBonusCoinOverlays()
		{
			float fCurrTimeMS = (float)PhantomUtil.PhantomGetTimeMS();
			// Coin i goes to the i-th point from GetBonusSymbolMidPositions, which lists set 0
			// before set 1 and reels 0, 2, 4 in order. The loop reads iNumberOfSetsToTrigger
			// points. Each coin fades in over 250 and starts animating when the fade ends.
			PhantomArrayList<PhantomPoint> pPointList_BonusMidPoints = GetBonusSymbolMidPositions();
			for (int Loop = 0; Loop < iNumberOfSetsToTrigger; Loop++)
			{
				//Poof in Overlays
				pSprites_Coins[Loop].SetMidPosition(pPointList_BonusMidPoints.At(Loop));

				pSprites_Coins[Loop].GetAnimatingTileMap().SetPlaybackInfo(13, 26, 16, true, holdFrameIn: 26, loopBackToFrame: 15);
				pSprites_Coins[Loop].QueueFade(fCurrTimeMS, 0.0f, 1.0f, 250.0f);
				pSprites_Coins[Loop].QueueStartAnimation(fCurrTimeMS + 250.0f);
			}
		}

		protected PhantomArrayList<PhantomPoint> GetBonusSymbolMidPositions()
		{
			PhantomArrayList<PhantomPoint> pList = new PhantomArrayList<PhantomPoint>();

			for (int iSetLoop = 0; iSetLoop < 2; iSetLoop++)
			{
				// Only even reels are scanned, and the break keeps one point per reel (the first
				// match from row 1), so at most six points are returned.
				for (int iReelLoop = 0; iReelLoop < 5; iReelLoop = iReelLoop + 2)
				{
					for (int iRowLoop = 1; iRowLoop < 4; iRowLoop++)
					{
						if (GetSymbolImageIndex(iSetLoop, iReelLoop, iRowLoop) == 18)
						{
							pList.Add(GetSymbolMidPosition(iSetLoop, iReelLoop, iRowLoop));
							break;
						}
					}
				}
			}

			return pList;
		}

		public override void InitBonus()
		{
			base.InitBonus();

			float fCurrTimeMS = (float)PhantomUtil.PhantomGetTimeMS();

			// Bar (ID 3): the bar index comes from the math model. Wins under 20 × bet per line
			// show it directly; larger ones use the anticipation animation. Example at 5 per line:
			// a win of 99 shows directly, 100 uses anticipation.
			if (GetCurrentBonusID() == 3) //Reel Intensity Bar
			{
				iCurrentReelIntensityMultiplier = 1;
				int iMultiplierId = (mathModel as HotMoltenMoneyMathClass).GetBarID();
				if (GetDummyTotalWinAmount() < 20 * m_iBetPerLine)
				{
					pBar.ActivateMultiplier(iMultiplierId);
				}
				else
				{
					pBar.ActivateMultiplierWithAnticipation(iMultiplierId);
				}

				// Sets the payout multiplier to match the bar index just shown.
				SetMultiplierFromBar(iMultiplierId);
			}
			else if (GetCurrentBonusID() == 1)	//Reel Intensity Wheel
			{
				// Wheel (ID 1): with insta-spins, the wheel slides in over 1.0 and the timer waits
				// the same. Otherwise, outside free spins the intro music starts, the game dims to
				// .6 over 500, and the wheel slides in over 1000. Both paths end in sub-state 4
				// for UpdateBonus.
				if (bInstaSpinsEnabled)
				{
					pWheel.SetCurrentWinAmount(GetDummyTotalWinAmount(), m_iBetPerLine);
					pWheel.GetControlSprite().QueueMove(fCurrTimeMS, pPoint_Wheel_Hidden, pPoint_Wheel_Showing, 1.0f);
					pSprite_Timer.QueueDummyAction(fCurrTimeMS, 1.0f);
					m_eSubState = 4;
					return;
				}
				else
				{
					if (!m_bDoingFreeSpins)
					{
						//Sounds
						pSprite_MusicDummy.QueuePlaySound(fCurrTimeMS, pAssetMap_ReelIntensity.pSample_RI_INTRO_WITH_SFX, true);
						pSprite_MusicDummy.QueuePlaySound(fCurrTimeMS, pAssetMap_HotMoltenMoney.pSample_BONUS_TRANSITION_INv2, false);
					}

					//Transition In
					pSprite_BlackBox.QueueFade(fCurrTimeMS, pSprite_BlackBox.GetFadeLevel(), .6f, 500.0f);

					float fWheelControlSpriteMoveDuration = 1000.0f;
					pWheel.SetCurrentWinAmount(GetDummyTotalWinAmount(), m_iBetPerLine);
					pWheel.GetControlSprite().QueueMove(fCurrTimeMS, pPoint_Wheel_Hidden, pPoint_Wheel_Showing, fWheelControlSpriteMoveDuration);

					//Setup for Timer
					pSprite_Timer.QueueDummyAction(fCurrTimeMS, fWheelControlSpriteMoveDuration);

					m_eSubState = 4;
				}

			}
			else if(GetCurrentBonusID() == 4) //Trigger to Free Spins
			{
				// TransInA (ID 4): nothing animates with insta-spins. Otherwise the game dims and
				// each coin slides over 500 to the middle-reel center of its free-spin set (ID 2
				// and up), where its flash sprite is placed. This needs the layout already chosen
				// by iNumberOfSetsToTrigger.
				if (bInstaSpinsEnabled)
					return;

				//Cue Sounds
				pSprite_MusicDummy.QueuePlaySound(fCurrTimeMS, pAssetMap_ReelIntensity.pSample_RI_INTRO_WITH_SFX, true);
				pSprite_MusicDummy.QueuePlaySound(fCurrTimeMS, pAssetMap_HotMoltenMoney.pSample_BONUS_TRANSITION_INv2, false);

				//Transition In
				pSprite_BlackBox.QueueFade(fCurrTimeMS, 0.0f, .6f, 500.0f);

				for (int Loop = 0; Loop < iNumberOfSetsToTrigger; Loop++)
				{
					PhantomPoint pPoint_SpriteMid = new PhantomPoint(pSprites_Coins[Loop].GetMidPosition().x,
																		pSprites_Coins[Loop].GetMidPosition().y);
					pSprites_Coins[Loop].QueueMove(fCurrTimeMS,
													pPoint_SpriteMid,
													GetFreeSpinClipRectForReelOnSet(Loop + 2, 2, iNumberOfSetsToTrigger).Center(),
													500.0f);
					pSprites_CoinsToReelsFlash[Loop].SetMidPosition(GetFreeSpinClipRectForReelOnSet(Loop + 2, 2, iNumberOfSetsToTrigger).Center());
				}

				// The timer action starts 2000 after now and lasts 1.0, so sub-state 0 in
				// UpdateBonus waits about two seconds, past the end of the 500 coin move.
				fCurrTimeMS = fCurrTimeMS + 2000.0f;

				//Setup for Timer
				pSprite_Timer.QueueDummyAction(fCurrTimeMS, 1.0f);
			}
			else if (GetCurrentBonusID() == 5)	//TransInB + Free Spins Trigger Infotext
			{
				if (bInstaSpinsEnabled)
					return;

				//Transition In (Information and Infotext)
				fCurrTimeMS += 500.0f;
				pSprite_TenFSAwardedWithGames.QueueFade(fCurrTimeMS, 0.0f, 1.0f, 1000.0f);
				// TransInB (ID 5): 500 after now, the ten-free-spins text and the set-count tile
				// fade in over 1000. In free spins they stay up until the wheel's transition out
				// fades them.
				pSprite_NumberOfGamesInfotext.SetCurrentTile(iNumberOfSetsToTrigger - 3);
				pSprite_NumberOfGamesInfotext.QueueFade(fCurrTimeMS, 0.0f, 1.0f, 1000.0f);
			}
			else if (GetCurrentBonusID() == 2)	//Meter Scoop
			{
				// Meter scoop (ID 2): with no mystery prize, this bonus shows no payline info.
				// Otherwise the current bonus's line goes to set 0 in the base game, or to set 2
				// (the first free set) in free spins, where it is also flagged bonus-only. The
				// prize then becomes the bonus win.
				if (lMysteryPrize == 0)
				{
					m_CurrentBonusStack.Last().bNeedsToShowPaylineInfo = false;
				}
				else
				{
					if (!m_bDoingFreeSpins)
					{
						pListReelSets[0].AddWinningLine(m_CurrentBonusStack.Last().line);
					}
					else
					{
						pListReelSets[2].AddWinningLine(m_CurrentBonusStack.Last().line);
						m_CurrentBonusStack.Last().bAddBonusOnlyPayoutEvent = true;
					}

					m_i64BonusWinAmount = lMysteryPrize;
				}

				CheckPayoutStatus();
			}
			else if (GetCurrentBonusID() == 7)	//Retrigger
			{
				// Retrigger (ID 7): the plate shows 10 × the number of sets that retriggered, so 2
				// sets shows 20. The timer holds it for 1500 before UpdateBonus fades it out.
				if (bInstaSpinsEnabled)
					return;

				//Populate Fonts
				pSprite_RetriggerNumber.SetText((10 * iNumberOfSetsThatRetriggered).ToString());

				//Transition Retrigger Plate and Font
				pSprite_RetriggerPlate.QueueFade(fCurrTimeMS, 0.0f, 1.0f, 500.0f);
				pSprite_RetriggerNumber.QueueFade(fCurrTimeMS, 0.0f, 1.0f, 500.0f);

				//Setup for Timer
				pSprite_Timer.QueueDummyAction(fCurrTimeMS, 1500.0f);
			}
			else if (GetCurrentBonusID() == 8)	//Bonus Guarantee
			{
				// Guarantee (ID 8): a free-spin total under 10 × total bet is raised to that
				// amount. Example at 2 per line: total bet is 100, so a total of 600 becomes 1000,
				// and the banner fades in, then fades out 1000 later.
				if (m_i64FreeSpinWinAmount < 10 * GetTotalBetAmount(true))
				{
					m_i64FreeSpinWinAmount = 10 * GetTotalBetAmount(true);

					//Transition Bonus Guarantee In and Out
					pSprite_BonusGuarantee.QueueFade(fCurrTimeMS, 0.0f, 1.0f, 500.0f);
					fCurrTimeMS = fCurrTimeMS + 1000.0f;
					pSprite_BonusGuarantee.QueueFade(fCurrTimeMS, 1.0f, 0.0f, 500.0f);
				}

				CheckPayoutStatus();
			}
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();

			float fCurrTimeMS = (float)PhantomUtil.PhantomGetTimeMS();

			if (GetCurrentBonusID() == 3) //Reel Intensity Bar
			{
				// The bar bonus ends once the bar has finished all its queued actions.
				if (pBar.ActionsComplete())
				{
					CheckPayoutStatus();
				}
			}
			else if (GetCurrentBonusID() == 1) //Reel Intensity Wheel
			{
				// Wheel steps run only while the timer is idle. Steps 5, 6 and 9 also wait on the
				// wheel itself, re-checking every frame.
				if (pSprite_Timer.ActionsComplete())
				{
					if (m_eSubState == 4)
					{
						m_eSubState = 5;
					}
					else if (m_eSubState == 5)
					{
						if (bInstaSpinsEnabled)
						{
							// With insta-spins the game starts the spin itself instead of waiting
							// for the player.
							pWheel.InstaSpinClick();
						}
						if (pWheel.IsReadyToSpin())
						{
							//Stop NorvaTix sound
							pSprite_MusicDummy.QueueStopSound(fCurrTimeMS, pAssetMap_ReelIntensity.pSample_RI_INTRO_WITH_SFX);

							//Do a spin
							int iWheelID = (mathModel as HotMoltenMoneyMathClass).GetWheelWedgeID();
							// Wedges 1, 5 and 9 are the mystery wedges, both here and in sub-state
							// 6; SpinToWedgeID gets true only for them.
							if (iWheelID == 1 || iWheelID == 5 || iWheelID == 9)
							{
								pWheel.SpinToWedgeID(iWheelID, true);
							}
							else
							{
								pWheel.SpinToWedgeID(iWheelID, false);
							}
							m_eSubState = 6;
						}
					}
					else if (m_eSubState == 6)
					{
						if (pWheel.IsStopped())
						{
							int iWedgeSpunTo = pWheel.GetCurrentWedgeID();
							if (iWedgeSpunTo == 1 || iWedgeSpunTo == 5 || iWedgeSpunTo == 9)
							{
								// The prize is the math model's mystery value times total bet; for
								// example, a value of 3 at 2 per line gives 3 × 100 = 300. In free
								// spins it is also added to the free-spin total.
								lMysteryPrize = (mathModel as HotMoltenMoneyMathClass).GetMysteryPrize() * GetTotalBetAmount(true);
								if (m_bDoingFreeSpins)
								{
									pWheel.SetMysteryPrizeOnly(true);
								}
								pWheel.SetCurrentMysteryPrize(lMysteryPrize);
								pWheel.ReadyMysterySpin();

								//Add the MysteryPrize to the FreeSpinManager, just so we are tracking it.
								if (m_bDoingFreeSpins)
								{
									m_i64FreeSpinWinAmount = m_i64FreeSpinWinAmount + lMysteryPrize;
								}

								//Setup for Timer
								pSprite_Timer.QueueDummyAction(fCurrTimeMS, ((bInstaSpinsEnabled) ? 10.0f : 500.0f));
								// A short timer runs before sub-state 8 spins the mystery wheel.
								m_eSubState = 8;
							}
							else
							{
								// An ordinary wedge sets the multiplier and goes straight to the
								// transition out.
								SetMultiplierFromWheel(iWedgeSpunTo);
								m_eSubState = 7;
							}
						}
					}
					else if (m_eSubState == 7)
					{
						//Transition Out
						float fBGFadeOutDelay = 1000.0f;
						// Without insta-spins, the dim box fades out starting 1000 after now,
						// along with the trigger infotexts in free spins. The wheel slides back
						// starting at the same time, and the timer waits for the slide.
						if (!bInstaSpinsEnabled)
						{
							fCurrTimeMS = fCurrTimeMS + fBGFadeOutDelay;
							pSprite_BlackBox.QueueFade(fCurrTimeMS, 0.6f, 0.0f, 500.0f);
							if (m_bDoingFreeSpins)
							{
								pSprite_TenFSAwardedWithGames.QueueFade(fCurrTimeMS, 1.0f, 0.0f, 500.0f);
								pSprite_NumberOfGamesInfotext.QueueFade(fCurrTimeMS, 1.0f, 0.0f, 500.0f);
							}
						}

						float fWheelControlSpriteMoveDuration = bInstaSpinsEnabled ? 10.0f : 1000.0f;
						pWheel.GetControlSprite().QueueMove(fCurrTimeMS, pPoint_Wheel_Showing, pPoint_Wheel_Hidden, fWheelControlSpriteMoveDuration);

						//Setup for Timer
						pSprite_Timer.QueueDummyAction(fCurrTimeMS, fWheelControlSpriteMoveDuration);

						m_eSubState = 11;
					}
					else if (m_eSubState == 11)
					{
						//If in FreeSpins and player won a NON-Mystery Prize, we need to start the FreeSpins Music
						if (m_bDoingFreeSpins && lMysteryPrize == 0)
						{
							(pSlotCelebrationManager as HydraBladeSlotCelebrations).StartFreeSpinMusic();
						}

						// With a mystery prize, the free-spin music is not started here;
						// ResetSpinBasedVariables restarts it on the next spin.
						CheckPayoutStatus();
						m_eSubState = 0;
					}
					else if (m_eSubState == 8)
					{
						// The mystery wheel's target wedge comes from the math model.
						int iWedgeToSpinTo = (mathModel as HotMoltenMoneyMathClass).GetMysteryWheelWedgeID();
						pWheel.SpinMysteryWheelToWedgeID(iWedgeToSpinTo);
						m_eSubState = 9;
					}
					else if (m_eSubState == 9)
					{
						if (pWheel.IsMysteryWheelStopped())
						{
							//Change music here.
							pSprite_MusicDummy.QueueStopSound(fCurrTimeMS, pAssetMap_ReelIntensity.pSample_RI_WHEEL_RATCHET);
							pSprite_MusicDummy.QueueStopSound(fCurrTimeMS, pAssetMap_ReelIntensity.pSample_RI_SECONDARY_WHEEL_SPIN);
							pAssetMap_ReelIntensity.pSample_RI_SECONDARY_MULTIPLIER_REVEAL.Play();

							// The mystery wheel's wedge sets the multiplier through its own table,
							// then the same transition out (sub-state 7) runs.
							int iWedgeSpunTo = pWheel.GetMysteryCurrentWedgeID();
							SetMultiplierFromMysteryWheel(iWedgeSpunTo);
							m_eSubState = 7;
						}
					}

				}
			}
			else if (GetCurrentBonusID() == 4) //TransInA
			{
				// TransInA steps: 0 disables the infotext and plays the coins' closing frames.
				// Step 12 then, 250 later, fades the coins out and starts a flash at each set,
				// which fades out 1312.5 after that. Step 13 finishes the bonus. Steps 12 and 13
				// queue no timer action, so each passes on the next frame.
				if (pSprite_Timer.ActionsComplete())
				{
					if (m_eSubState == 0)
					{
						pInfoText.SetEnabled(false);

						//Coin Animation
						for (int Loop = 0; Loop < iNumberOfSetsToTrigger; Loop++)
						{
							pSprites_Coins[Loop].GetAnimatingTileMap().SetPlaybackInfo(25, 28, 16, false, holdFrameIn: 28, loopBackToFrame: 25);
							pSprites_Coins[Loop].QueueStartAnimation(fCurrTimeMS);
						}

						m_eSubState = 12;
					}
					else if (m_eSubState == 12)
					{
						fCurrTimeMS = fCurrTimeMS + 250.0f;
						for (int Loop = 0; Loop < iNumberOfSetsToTrigger; Loop++)
						{
							//Transition Out Coins
							pSprites_Coins[Loop].QueueFade(fCurrTimeMS, 1.0f, 0.0f, 100);
							pSprites_Coins[Loop].QueueStopAnimation(fCurrTimeMS);

							//Transition In and Out
							pSprites_CoinsToReelsFlash[Loop].QueueFade(fCurrTimeMS, 0.0f, 1.0f, 100);
							pSprites_CoinsToReelsFlash[Loop].QueueStartAnimation(fCurrTimeMS);
							pSprites_CoinsToReelsFlash[Loop].QueueFade(fCurrTimeMS + 1312.5f, 1.0f, 0.0f, 100);
						}

						m_eSubState = 13;
					}
					else if (m_eSubState == 13)
					{
						m_eSubState = 0;
						CheckPayoutStatus();
					}
				}
			}
			else if (GetCurrentBonusID() == 5) //TransInB + Free Spins Trigger Infotext
			{
				if (pSprite_Timer.ActionsComplete())
				{
					CheckPayoutStatus();
				}
			}
			else if (GetCurrentBonusID() == 7)	//Retrigger
			{
				if (pSprite_Timer.ActionsComplete())
				{
					//Transition Out
					pSprite_RetriggerPlate.QueueFade(fCurrTimeMS, 1.0f, 0.0f, 500.0f);
					pSprite_RetriggerNumber.QueueFade(fCurrTimeMS, 1.0f, 0.0f, 500.0f);

					// Adds the math model's retrigger spins once per retriggered set. If that
					// value is 10, then 2 sets add 20, the number the plate showed.
					AdjustNumberOfFreeSpins(mathModel.GetNumberOfRetriggerFreeSpins(0) * iNumberOfSetsThatRetriggered, true);
					CheckPayoutStatus();
				}
			}
		}

		protected void SetMultiplierFromWheel(int iWedgeID)
		{
			// Wedges map onto the six bar multipliers 7, 8, 10, 12, 18 and 25, lighting bar
			// indices 0 to 5. Wedges 1, 5 and 9 are not listed because they lead to the mystery
			// wheel; an unlisted wedge leaves the multiplier unchanged.
			switch (iWedgeID)
			{
				case 0:
					iCurrentReelIntensityMultiplier = 25;
					pBar.ActivateMultiplier(5);
					break;
				case 2:
					iCurrentReelIntensityMultiplier = 7;
					pBar.ActivateMultiplier(0);
					break;
				case 3:
					iCurrentReelIntensityMultiplier = 8;
					pBar.ActivateMultiplier(1);
					break;
				case 4:
					iCurrentReelIntensityMultiplier = 10;
					pBar.ActivateMultiplier(2);
					break;
				case 6:
					iCurrentReelIntensityMultiplier = 7;
					pBar.ActivateMultiplier(0);
					break;
				case 7:
					iCurrentReelIntensityMultiplier = 12;
					pBar.ActivateMultiplier(3);
					break;
				case 8:
					iCurrentReelIntensityMultiplier = 8;
					pBar.ActivateMultiplier(1);
					break;
				case 10:
					iCurrentReelIntensityMultiplier = 18;
					pBar.ActivateMultiplier(4);
					break;
				case 11:
					iCurrentReelIntensityMultiplier = 8;
					pBar.ActivateMultiplier(1);
					break;
				default:
					break;
			}
		}

		protected void SetMultiplierFromMysteryWheel(int iWedgeID)
		{
			// The mystery wheel maps all twelve wedges, 0 to 11, onto the same six multipliers and
			// bar indices.
			switch (iWedgeID)
			{
				case 0:
					iCurrentReelIntensityMultiplier = 25;
					pBar.ActivateMultiplier(5);
					break;
				case 1:
					iCurrentReelIntensityMultiplier = 10;
					pBar.ActivateMultiplier(2);
					break;
				case 2:
					iCurrentReelIntensityMultiplier = 7;
					pBar.ActivateMultiplier(0);
					break;
				case 3:
					iCurrentReelIntensityMultiplier = 8;
					pBar.ActivateMultiplier(1);
					break;
				case 10:
					iCurrentReelIntensityMultiplier = 10;
					pBar.ActivateMultiplier(2);
					break;
				case 5:
					iCurrentReelIntensityMultiplier = 12;
					pBar.ActivateMultiplier(3);
					break;
				case 6:
					iCurrentReelIntensityMultiplier = 7;
					pBar.ActivateMultiplier(0);
					break;
				case 7:
					iCurrentReelIntensityMultiplier = 12;
					pBar.ActivateMultiplier(3);
					break;
				case 8:
					iCurrentReelIntensityMultiplier = 8;
					pBar.ActivateMultiplier(1);
					break;
				case 9:
					iCurrentReelIntensityMultiplier = 7;
					pBar.ActivateMultiplier(0);
					break;
				case 4:
					iCurrentReelIntensityMultiplier = 18;
					pBar.ActivateMultiplier(4);
					break;
				case 11:
					iCurrentReelIntensityMultiplier = 8;
					pBar.ActivateMultiplier(1);
					break;
				default:
					break;
			}
		}

		protected void SetMultiplierFromBar(int iMultiplier)
		{
			// Bar index to multiplier, the same pairing the wheel tables use: index 0 gives 7 and
			// index 5 gives 25; any other index leaves the multiplier unchanged.
			switch (iMultiplier)
			{
				case 0:
					iCurrentReelIntensityMultiplier = 7;
					break;
				case 1:
					iCurrentReelIntensityMultiplier = 8;
					break;
				case 2:
					iCurrentReelIntensityMultiplier = 10;
					break;
				case 3:
					iCurrentReelIntensityMultiplier = 12;
					break;
				case 4:
					iCurrentReelIntensityMultiplier = 18;
					break;
				case 5:
					iCurrentReelIntensityMultiplier = 25;
					break;
				default:
					break;
			}
		}

		public override long GetTotalBetAmount(bool includeFeatureBet)
		{
			// Total bet is 50 × bet per line, whatever the 15 lines; at 2 per line it is 100. The
			// guarantee and the mystery prize scale from this value.
			return m_iBetPerLine * 50; // no feature bets on HMM
		}

		public override long GetMaxTotalBetAmount(bool includeFeatureBet)
		{
			return GetMaxBetPerLine() * 50;
		}

		public override int GetMultiplierForPayout()
		{
			return iCurrentReelIntensityMultiplier;
		}

		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();

			// The bar and multiplier reset only in the base game, so a multiplier set during free
			// spins stays for the rest of them.
			if (!m_bDoingFreeSpins)
			{
				pBar.Reset();
				iCurrentReelIntensityMultiplier = 1;
			}

			//If we are in Free Spins and won a Mystery Prize, restart the Free Spin Music
			if (m_bDoingFreeSpins && lMysteryPrize > 0)
			{
				(pSlotCelebrationManager as HydraBladeSlotCelebrations).StartFreeSpinMusic();
			}

			pWheel.Reset();
			ResetBonusCoinAnimationsAndVariables();
			// Cleared last because the free-spin music check above reads the previous spin's
			// value.
			lMysteryPrize = 0;
		}

		protected void ResetBonusCoinAnimationsAndVariables()
		{
			float fCurrTimeMS = (float)PhantomUtil.PhantomGetTimeMS();
			bBonusAlreadyTriggered = false;
			const int START_COIN_FRAME = 12;

			for (int Loop = 0; Loop < 6; Loop++)
			{
				pSprites_Coins[Loop].SetFadeLevel(0.0f);
				pSprites_Coins[Loop].QueueStopAnimation(fCurrTimeMS);

				// Coins are put back on a playback ending at START_COIN_FRAME before the next spin
				// can show them.
				pSprites_Coins[Loop].GetAnimatingTileMap().SetPlaybackInfo(0, START_COIN_FRAME, 16, false, holdFrameIn: START_COIN_FRAME, loopBackToFrame: START_COIN_FRAME);
			}
		}

		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();

			//Deactivate the reelset for the main game
			(pListReelSets[0] as HydraReelSet).SetIsActive(false);
			(pListReelSets[0] as HydraReelSet).SetIsVisible(false);
			(pListReelSets[1] as HydraReelSet).SetIsActive(false);
			(pListReelSets[1] as HydraReelSet).SetIsVisible(false);

			// Appends one free set per triggering bonus symbol. pListReelSets must hold only sets
			// 0 and 1 at this point for IDs to match indices. Each frame is centered on its set's
			// middle reel, and analytics gets a new reel-stop set for each reel set.
			for (int Loop = 0; Loop < iNumberOfSetsToTrigger; Loop++)
			{
				InitReelSet(2 + Loop, m_iBetPerLine, pListSymbols_Free, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), (mathModel as HotMoltenMoneyMathClass).GetReelProbsForSet(2 + Loop));
				(pSprites_FSReelFrames[Loop]).SetMidPosition(GetFreeSpinClipRectForReelOnSet(Loop + 2, 2, iNumberOfSetsToTrigger).Center());
				(pSprites_FSReelFrames[Loop]).SetFadeLevel(1.0f);

				//Set ReelStopAnalytics correctly
				slotAnalytics.PushNewReelStopSet();
				slotAnalytics.InitReelCountAtSetID(2 + Loop, pListReelSets[2 + Loop].GetNumberOfReels());
				(pListReelSets[2 + Loop] as HydraReelSet).InitReelAndSubreelCountForAnalytics(slotAnalytics);
			}

			//Disable the Stored Skittles meter
			pWheel.SetTallyEnabled(false);
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();

			(pSlotCelebrationManager as HydraBladeSlotCelebrations).StopFreeSpinMusic(100.0f);
			pAssetMap_HotMoltenMoney.pSample_Cym_Roll_Short.Play();
			pAssetMap_HotMoltenMoney.pSample_HMM_FS_OUTRO_SHORTEST.Play();

			(pListReelSets[0] as HydraReelSet).SetIsActive(true);
			(pListReelSets[0] as HydraReelSet).SetIsVisible(true);
			(pListReelSets[1] as HydraReelSet).SetIsActive(true);
			(pListReelSets[1] as HydraReelSet).SetIsVisible(true);

			//Remove all Free Spinning ReelSets
			for (int Loop = 2; Loop < pListReelSets.Size(); Loop++)
			{
				// RemoveAt shifts the next set into index Loop, so Loop-- keeps the loop at index
				// 2 until only sets 0 and 1 remain. One analytics set is popped per removal,
				// undoing the pushes in CalibrateFreeSpins.
				pListReelSets[Loop].OnDestroy();
				pListReelSets.RemoveAt(Loop);
				Loop--;
				slotAnalytics.PopNewestReelStopSet();
			}

			//Remove the Free Spins Reel Plate
			for (int Loop = 0; Loop < 6; Loop++)
			{
				(pSprites_FSReelFrames[Loop]).SetFadeLevel(0.0f);
			}

			//Enable the Stored Skittles meter
			pWheel.SetTallyEnabled(true);
			// TransInA disabled the infotext; it is turned back on here.
			pInfoText.SetEnabled(true);
		}

		protected override float GetTransitionOutOfFreeSpinModeDuration()
		{
			return 10.0f;
		}

		public override void StartStoryboardMusic(float fFadeInTime)
		{
			// we need to find the music to play in norvatix, picked at random without repeats.

			if (!m_bDoingFreeSpins)
			{
				// Music starts only outside free spins, and the selector avoids repeating tracks.
				iCurrentNorvaTixTrack = pStoryboardMusicSelector.GetNextIndex();
				pAssetMap_Blade.pSamples_BladeNorvatix[iCurrentNorvaTixTrack].Play(75);
			}
		}

		public override void StopStoryboardMusic(float fFadeOutTime)
		{
			// Fades the track last started, and only if it is still playing.
			if (pAssetMap_Blade.pSamples_BladeNorvatix[iCurrentNorvaTixTrack] != null)
			{
				if (pAssetMap_Blade.pSamples_BladeNorvatix[iCurrentNorvaTixTrack].IsPlaying(0))
				{
					pAssetMap_Blade.pSamples_BladeNorvatix[iCurrentNorvaTixTrack].SetFadeOut(fFadeOutTime, -1, 8);
				}
			}
		}

		public PhantomRect GetClipRectForReelOnSet(int iSetID, int iReelID)
		{
			// Set 0's reels 0 to 4 use rects 19 down to 15, and set 1's use rects 12 down to 8.
			// Any other set or reel gets an empty rect.
			if (iSetID == 0)
			{
				switch (iReelID)
				{
					case 0:
						return pCoordLoader.GetRect(19);
					case 1:
						return pCoordLoader.GetRect(18);
					case 2:
						return pCoordLoader.GetRect(17);
					case 3:
						return pCoordLoader.GetRect(16);
					case 4:
						return pCoordLoader.GetRect(15);
				}
			}
			else if (iSetID == 1)
			{
				switch (iReelID)
				{
					case 0:
						return pCoordLoader.GetRect(12);
					case 1:
						return pCoordLoader.GetRect(11);
					case 2:
						return pCoordLoader.GetRect(10);
					case 3:
						return pCoordLoader.GetRect(9);
					case 4:
						return pCoordLoader.GetRect(8);
				}
			}

			return new PhantomRect(0.0f, 0.0f, 0.0f, 0.0f);
		}

		public PhantomRect GetFreeSpinClipRectForReelOnSet(int iSetID, int iReelID, int iNumberOfSetsTriggered)
		{
			// The layout is selected by the field iNumberOfSetsToTrigger (3 to 6). Within a
			// layout, each set takes a block of rects, with reels 0 to 4 counting down. Example:
			// with 4 sets, set 3 reel 2 is rect 136. A count outside 3 to 6, or a set beyond the
			// count, gets an empty rect.
			switch (iNumberOfSetsToTrigger)
			{
				case 3:
					if (iSetID == 2)
					{
						switch (iReelID)
						{
							case 0:
								return pCoordLoader.GetRect(170);
							case 1:
								return pCoordLoader.GetRect(169);
							case 2:
								return pCoordLoader.GetRect(168);
							case 3:
								return pCoordLoader.GetRect(167);
							case 4:
								return pCoordLoader.GetRect(166);
						}
					}
					else if (iSetID == 3)
					{
						switch (iReelID)
						{
							case 0:
								return pCoordLoader.GetRect(162);
							case 1:
								return pCoordLoader.GetRect(161);
							case 2:
								return pCoordLoader.GetRect(160);
							case 3:
								return pCoordLoader.GetRect(159);
							case 4:
								return pCoordLoader.GetRect(158);
						}
					}
					else if (iSetID == 4)
					{
						switch (iReelID)
						{
							case 0:
								return pCoordLoader.GetRect(154);
							case 1:
								return pCoordLoader.GetRect(153);
							case 2:
								return pCoordLoader.GetRect(152);
							case 3:
								return pCoordLoader.GetRect(151);
							case 4:
								return pCoordLoader.GetRect(150);
						}
					}
					break;
				case 4:
					if (iSetID == 2)
					{
						switch (iReelID)
						{
							case 0:
								return pCoordLoader.GetRect(146);
							case 1:
								return pCoordLoader.GetRect(145);
							case 2:
								return pCoordLoader.GetRect(144);
							case 3:
								return pCoordLoader.GetRect(143);
							case 4:
								return pCoordLoader.GetRect(142);
						}
					}
					else if (iSetID == 3)
					{
						switch (iReelID)
						{
							case 0:
								return pCoordLoader.GetRect(138);
							case 1:
								return pCoordLoader.GetRect(137);
							case 2:
								return pCoordLoader.GetRect(136);
							case 3:
								return pCoordLoader.GetRect(135);
							case 4:
								return pCoordLoader.GetRect(134);
						}
					}
					else if (iSetID == 4)
					{
						switch (iReelID)
						{
							case 0:
								return pCoordLoader.GetRect(130);
							case 1:
								return pCoordLoader.GetRect(129);
							case 2:
								return pCoordLoader.GetRect(128);
							case 3:
								return pCoordLoader.GetRect(127);
							case 4:
								return pCoordLoader.GetRect(126);
						}
					}
					else if (iSetID == 5)
					{
						switch (iReelID)
						{
							case 0:
								return pCoordLoader.GetRect(122);
							case 1:
								return pCoordLoader.GetRect(121);
							case 2:
								return pCoordLoader.GetRect(120);
							case 3:
								return pCoordLoader.GetRect(119);
							case 4:
								return pCoordLoader.GetRect(118);
						}
					}
					break;
				case 5:
					if (iSetID == 2)
					{
						switch (iReelID)
						{
							case 0:
								return pCoordLoader.GetRect(114);
							case 1:
								return pCoordLoader.GetRect(113);
							case 2:
								return pCoordLoader.GetRect(112);
							case 3:
								return pCoordLoader.GetRect(111);
							case 4:
								return pCoordLoader.GetRect(110);
						}
					}
					else if (iSetID == 3)
					{
						switch (iReelID)
						{
							case 0:
								return pCoordLoader.GetRect(106);
							case 1:
								return pCoordLoader.GetRect(105);
							case 2:
								return pCoordLoader.GetRect(104);
							case 3:
								return pCoordLoader.GetRect(103);
							case 4:
								return pCoordLoader.GetRect(102);
						}
					}
					else if (iSetID == 4)
					{
						switch (iReelID)
						{
							case 0:
								return pCoordLoader.GetRect(98);
							case 1:
								return pCoordLoader.GetRect(97);
							case 2:
								return pCoordLoader.GetRect(96);
							case 3:
								return pCoordLoader.GetRect(95);
							case 4:
								return pCoordLoader.GetRect(94);
						}
					}
					else if (iSetID == 5)
					{
						switch (iReelID)
						{
							case 0:
								return pCoordLoader.GetRect(90);
							case 1:
								return pCoordLoader.GetRect(89);
							case 2:
								return pCoordLoader.GetRect(88);
							case 3:
								return pCoordLoader.GetRect(87);
							case 4:
								return pCoordLoader.GetRect(86);
						}
					}
					else if (iSetID == 6)
					{
						switch (iReelID)
						{
							case 0:
								return pCoordLoader.GetRect(82);
							case 1:
								return pCoordLoader.GetRect(81);
							case 2:
								return pCoordLoader.GetRect(80);
							case 3:
								return pCoordLoader.GetRect(79);
							case 4:
								return pCoordLoader.GetRect(78);
						}
					}
					break;
				case 6:
					if (iSetID == 2)
					{
						switch (iReelID)
						{
							case 0:
								return pCoordLoader.GetRect(74);
							case 1:
								return pCoordLoader.GetRect(73);
							case 2:
								return pCoordLoader.GetRect(72);
							case 3:
								return pCoordLoader.GetRect(71);
							case 4:
								return pCoordLoader.GetRect(70);
						}
					}
					else if (iSetID == 3)
					{
						switch (iReelID)
						{
							case 0:
								return pCoordLoader.GetRect(66);
							case 1:
								return pCoordLoader.GetRect(65);
							case 2:
								return pCoordLoader.GetRect(64);
							case 3:
								return pCoordLoader.GetRect(63);
							case 4:
								return pCoordLoader.GetRect(62);
						}
					}
					else if (iSetID == 4)
					{
						switch (iReelID)
						{
							case 0:
								return pCoordLoader.GetRect(58);
							case 1:
								return pCoordLoader.GetRect(57);
							case 2:
								return pCoordLoader.GetRect(56);
							case 3:
								return pCoordLoader.GetRect(55);
							case 4:
								return pCoordLoader.GetRect(54);
						}
					}
					else if (iSetID == 5)
					{
						switch (iReelID)
						{
							case 0:
								return pCoordLoader.GetRect(50);
							case 1:
								return pCoordLoader.GetRect(49);
							case 2:
								return pCoordLoader.GetRect(48);
							case 3:
								return pCoordLoader.GetRect(47);
							case 4:
								return pCoordLoader.GetRect(46);
						}
					}
					else if (iSetID == 6)
					{
						switch (iReelID)
						{
							case 0:
								return pCoordLoader.GetRect(42);
							case 1:
								return pCoordLoader.GetRect(41);
							case 2:
								return pCoordLoader.GetRect(40);
							case 3:
								return pCoordLoader.GetRect(39);
							case 4:
								return pCoordLoader.GetRect(38);
						}
					}
					else if (iSetID == 7)
					{
						switch (iReelID)
						{
							case 0:
								return pCoordLoader.GetRect(34);
							case 1:
								return pCoordLoader.GetRect(33);
							case 2:
								return pCoordLoader.GetRect(32);
							case 3:
								return pCoordLoader.GetRect(31);
							case 4:
								return pCoordLoader.GetRect(30);
						}
					}
					break;
				default:
					break;
			}

			return new PhantomRect(0.0f, 0.0f, 0.0f, 0.0f);
		}

		public PhantomRect GetMessageFontRectForSet(int iSetID, int iNumberOfSetsTriggered)
		{
			// Sets 0 and 1 use rects 20 and 13. Free sets use one rect each from the layout chosen
			// by iNumberOfSetsToTrigger; with 5 sets, set 4's message goes to rect 100. Unmatched
			// cases get an empty rect.
			if (iSetID == 0)
			{
				return pCoordLoader.GetRect(20);
			}
			else if (iSetID == 1)
			{
				return pCoordLoader.GetRect(13);
			}
			else
			{
				switch (iNumberOfSetsToTrigger)
				{
					case 3:
						switch (iSetID)
						{
							case 2:
								return pCoordLoader.GetRect(172);
							case 3:
								return pCoordLoader.GetRect(164);
							case 4:
								return pCoordLoader.GetRect(156);
							default:
								break;
						}
						break;
					case 4:
						switch (iSetID)
						{
							case 2:
								return pCoordLoader.GetRect(148);
							case 3:
								return pCoordLoader.GetRect(140);
							case 4:
								return pCoordLoader.GetRect(132);
							case 5:
								return pCoordLoader.GetRect(124);
							default:
								break;
						}
						break;
					case 5:
						switch (iSetID)
						{
							case 2:
								return pCoordLoader.GetRect(116);
							case 3:
								return pCoordLoader.GetRect(108);
							case 4:
								return pCoordLoader.GetRect(100);
							case 5:
								return pCoordLoader.GetRect(92);
							case 6:
								return pCoordLoader.GetRect(84);
							default:
								break;
						}
						break;
					case 6:
						switch (iSetID)
						{
							case 2:
								return pCoordLoader.GetRect(76);
							case 3:
								return pCoordLoader.GetRect(68);
							case 4:
								return pCoordLoader.GetRect(60);
							case 5:
								return pCoordLoader.GetRect(52);
							case 6:
								return pCoordLoader.GetRect(44);
							case 7:
								return pCoordLoader.GetRect(36);
							default:
								break;
						}
						break;
					default:
						break;
				}
			}

			return new PhantomRect(0.0f, 0.0f, 0.0f, 0.0f);
		}
			
		public override void OnDestroy()
		{
			base.OnDestroy();

			// Detaches pInfoText's slot event listeners along with the base teardown.
			pInfoText.RemoveSlotEventListeners();
		}

		public override void Draw()
		{
			// While the reels are showing, layers draw in this order, with the dashboard after the
			// paylines; other render states use the base drawing.
			if (m_eRenderState == RenderStates.SHOWING_REELS)
			{
				RenderReelPlateLayer();
				RenderGameLogoAndInfoBanners();
				RenderPreSymbolLayer();
				RenderSymbolsLayer();
				RenderSymbolOverlayLayer();
				RenderPaylineLayer();
				RenderPaylineOverlayLayer();
				RenderDashboard();
				RenderCreditAndBetInformation();
				RenderDashboardInformationText();
				RenderSkittles();
				RenderGameOverlay();
				RenderCelebrations();
			}
			else
			{
				base.Draw();
			}
		}
	}
}
