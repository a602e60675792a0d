/*
 * Runs a five-reel, 25-line game whose math model scores every reel set, and drives four bonus
 * rounds from what lands on the base or free window. AddPostPayBonusRoundsToQueue counts symbols
 * on the active window and queues the panel round, more free games, the jackpot tower or the free
 * games. InitBonus sets up the current round, and UpdateBonus steps it every frame until its step
 * method reports done, then calls CheckPayoutStatus. The shared pSprite_Timer holds dummy actions
 * as pauses, and every step waits for them before moving on.
 */
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.TwinFireHD
{
	/// <summary>
	/// Five reels of three rows on 25 lines, whose pays (lines and the QuickHit scatter) the math
	/// model evaluates. Reel set 0 is the main set, 1 the free games set, 2 to 6 the five 3x3 game in
	/// game panels that the mini reel symbols 9 to 13 name. Three or more different mini reel
	/// symbols play their panels one after another, each paying its line times the total bet; two
	/// free games symbols with one wild give 12 free games (three wilds in a free game 12 more);
	/// three jackpot tower symbols start the ladder, whose flames climb it until one collects.
	/// </summary>
	public class TwinFireHDSlotGame : HydraReelSlotGame
	{
		// Bonus ids, the tower trigger count and the coord lines below are made for this build.
		public const int BONUS_ID_GIG = 1;
		public const int BONUS_ID_FREE_GAMES = 2;
		public const int BONUS_ID_MORE_FREE_GAMES = 3;
		public const int BONUS_ID_JACKPOT_TOWER = 4;

		public const int REEL_SET_MAIN = 0;
		public const int REEL_SET_FREE = 1;
		/// <summary>
		/// Panel sets follow the main and free sets: set 2 is the first panel and 2 + GIG_COUNT - 1
		/// = 6 the last. GetGIGSets, InitPhantomSprites and UpdateGIG all rely on this layout.
		/// </summary>
		public const int REEL_SET_FIRST_GIG = 2;
		public const int GIG_COUNT = 5;
		public const int SYMBOL_COUNT = 53;
		public const int SYMBOL_WILD = (int)TWIN_SYM_ID.SYM_ID_MAIN_WILD;
		public const int SYMBOL_FREE_GAMES = (int)TWIN_SYM_ID.SYM_ID_DL;
		public const int SYMBOL_JACKPOT_TOWER = 15;
		public const int SYMBOL_QUICKHIT = 8;
		public const int FREE_GAMES = 12;
		public const int TOWER_TRIGGER_COUNT = 3;

		private const int NUM_REELS = 5;
		private const int NUM_ROWS = 3;
		private const int NUM_REELS_GIG = 3;
		private const int NUM_PAYLINES = 25;
		/// <summary>
		/// Delay in ms between one reel landing and the next being stopped; each panel is also
		/// given it.
		/// </summary>
		private const float REEL_STOP_DELAY = 150f;

		private const int COORDS_SCREEN = 0;
		private const int COORDS_REEL1 = 1;
		private const int COORDS_SYMBOL = 6;
		private const int COORDS_GIG_SYMBOL = 7;
		/// <summary>
		/// Panel places run from COORDS_GIG1 to COORDS_GIG1 + 4 in reel set order, so set 3 takes
		/// coord 8 + 3 - 2 = 9.
		/// </summary>
		private const int COORDS_GIG1 = 8;
		private const int COORDS_LADDER = 13;

		/// <summary>
		/// Tower states: wait for a touch, show the picked flame, then pay and leave.
		/// UpdateJackpotTower moves between them.
		/// </summary>
		private const int TOWER_WAIT_TOUCH = 0;
		private const int TOWER_SHOW_PICK = 1;
		private const int TOWER_DONE = 2;

		private TwinFireHDAssetMap assetMap;
		private TwinFireHDMathModel pMath;
		private TwinFireHDCelebrations pCelebrations;

		private NewGameInGame[] pGIGs;
		/// <summary>
		/// Reel set ids of the panels to play, in symbol order; GetGIGSets refills it after every
		/// spin.
		/// </summary>
		private List<int> pList_GIGSets = new List<int>();
		/// <summary>
		/// Index into pList_GIGSets of the panel now playing; it is -1 before the first one.
		/// </summary>
		private int iCurrentGIG;
		/// <summary>
		/// Set while a panel spins and cleared by its completion callback, so UpdateGIG waits for
		/// the reels to stop.
		/// </summary>
		private bool bGIGSpinning;
		/// <summary>
		/// Not drawn here; its queued dummy actions serve as the pauses that the bonus steps wait
		/// on.
		/// </summary>
		private PhantomSprite pSprite_Timer = new PhantomSprite();

		/// <summary>
		/// The math's picks for the tower, one per flame touched; only the first prize of each is
		/// read.
		/// </summary>
		private List<PhantomPickemPrizeList> pList_TowerPicks;
		private int iCurrentPick;
		/// <summary>
		/// Ladder level now lit; it indexes pSprites_LadderLevel.
		/// </summary>
		private int iTowerLevel;
		private int eTowerState;
		private PhantomSprite pSprite_ChooseFlame;
		private PhantomSprite pSprite_TowerAward;
		private PhantomSprite[] pSprites_LadderLevel;

		private PhantomSprite[] pSprites_QHBanner;
		private PhantomSprite pSprite_QHCredits;
		private PhantomSprite pSprite_QHWinner;

		public TwinFireHDSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Twin Fire HD";
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap.pSample_TF_GameIntro;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			assetMap = new TwinFireHDAssetMap(atlas);
			assetMapManager.Add(assetMap);
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			m_iNumberOfPaylines = NUM_PAYLINES;
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
		}

		// The main and free sets pay on the 25 lines, each panel on its one line.
		public override void InitMathModel()
		{
			base.InitMathModel();
			pMath = new TwinFireHDMathModel();
			mathModel = pMath;
			mathModel.SetMathLoader(assetMap.ml_TwinFire);
			mathModel.InitMathVars();
			// Index i is the reel set id, so the math gets the main lines for sets 0 and 1 and the
			// panel lines for sets 2 to 6, in that order.
			for (int i = 0; i < REEL_SET_FIRST_GIG + GIG_COUNT; i++)
			{
				pMath.AddPaylineConfig(i < REEL_SET_FIRST_GIG ? assetMap.pPaylines_Main : assetMap.pPaylines_Mini);
			}
			bEvaluatePayoutsInMathModel = true;
		}

		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			pList_HydraBaseCoords.ReplaceAt(0, assetMap.cl_TwinFire.GetRect(COORDS_SCREEN));
		}

		/// <summary>
		/// Builds one symbol for each id from 0 to 52 for one reel set, sized to the given rect.
		/// Each symbol gets a clone of its animation.
		/// </summary>
		private HydraSymbol[] CreateSymbols(AnimatingTileMap[] pAnims, PhantomRect pSize)
		{
			HydraSymbol[] pSymbols = new HydraSymbol[SYMBOL_COUNT];
			for (int i = 0; i < pSymbols.Length; i++)
			{
				// Symbols cut from the compositions are drawn from their tile maps.
				AnimatingTileMap pAnim = (i < assetMap.pAEComp_Symbols.Length && assetMap.pAEComp_Symbols[i] != null) ? assetMap.pAEComp_Symbols[i] : pAnims[i];
				pSymbols[i] = new HydraSymbol(i, pAnim.Clone(), pSize.w, pSize.h);
			}
			return pSymbols;
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();
			// Sets are built in id order, and later code looks them up in pListReelSets by id. The
			// free set takes the free animations and every other set the base ones; panels use the
			// smaller symbol rect.
			for (int set = 0; set < REEL_SET_FIRST_GIG + GIG_COUNT; set++)
			{
				bool bGig = set >= REEL_SET_FIRST_GIG;
				PaylineConfigData pLines = bGig ? assetMap.pPaylines_Mini : assetMap.pPaylines_Main;
				HydraSymbol[] pSymbols = CreateSymbols(set == REEL_SET_FREE ? assetMap.pAnims_FreeSymbols : assetMap.pAnims_BaseSymbols, assetMap.cl_TwinFire.GetRect(bGig ? COORDS_GIG_SYMBOL : COORDS_SYMBOL));
				InitReelSet(set, m_iBetPerLine, pSymbols, pLines.GetPaylineShapes(), pLines.GetPaylineColors(), pMath.GetReelProbsForSet(set));
			}
		}

		protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			bool bGig = reelSetID >= REEL_SET_FIRST_GIG;
			HydraReelSet pReelSet = new HydraReelSet();
			// Panels get no landed handler, so HandleReelLandedEvent never chains their reel
			// stops.
			if (!bGig)
			{
				pReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			}
			pReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			pReelSet.SetReelSetID(reelSetID);
			pReelSet.AttachPaylineShapes(paylines);
			pReelSet.AttachPaylineColors(paylineColors);
			pReelSet.SetBetPerLine(betPerLine);
			// A panel bets on all of its own lines, while the main and free sets bet on the 25
			// lines.
			pReelSet.SetPaylinesBetCount(bGig ? paylines.Length : m_iPaylinesBetCount);
			pReelSet.SetMathModel(pMath);

			for (int i = 0; i < (bGig ? NUM_REELS_GIG : NUM_REELS); i++)
			{
				HydraSlotReel pReel;
				if (bGig)
				{
					// A panel's reels stand side by side in its place.
					PhantomRect pPanel = assetMap.cl_TwinFire.GetRect(COORDS_GIG1 + reelSetID - REEL_SET_FIRST_GIG);
					// The panel's width splits into three equal columns: a panel at x 100 that is
					// 300 wide puts its reels at 100, 200 and 300, each 100 wide.
					PhantomRect pRect = new PhantomRect(pPanel.x + i * pPanel.w / NUM_REELS_GIG, pPanel.y, pPanel.w / NUM_REELS_GIG, pPanel.h);
					pReel = new TwinFireHDMiniSlotReel(i, symbols, reelProbs[i], NUM_ROWS, pRect);
					pReel.SetReelStopSound(assetMap.pSample_TF_HS_ReelStop);
				}
				else
				{
					pReel = new HydraSlotReel(i, symbols, reelProbs[i], NUM_ROWS, assetMap.cl_TwinFire.GetRect(COORDS_REEL1 + i), true);
					pReel.SetReelStopSound(assetMap.pSamples_TF_BG_ReelStop[i]);
				}
				pReelSet.Add(pReel);
			}

			pReelSet.AttachPaylineRenderer(new HydraPaylineRenderer(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable));
			// Only the main set starts active, visible and broadcasting line info; SwitchReelSets
			// and the panel round turn the others on.
			bool bActive = reelSetID == REEL_SET_MAIN;
			pReelSet.SetIsActive(bActive);
			pReelSet.SetIsVisible(bActive);
			pReelSet.SetDoBroadcastLineInfo(bActive);
			pReelSet.EvaluatePayoutsInMathModel = true;
			pReelSet.AttachWindowInformation(bGig ? assetMap.pPaylines_Mini : assetMap.pPaylines_Main);
			pReelSet.Init();
			pListReelSets.Add(pReelSet);
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			spriteReelPlate.CreateFromAnimatingTileMap(assetMap.pAEComp_BG_Background);
			spriteReelPlate.SetMidPosition(GetReelPlateDrawRect().Center());

			// pGIGs[k] plays reel set k + 2, and UpdateGIG maps back by subtracting
			// REEL_SET_FIRST_GIG.
			pGIGs = new NewGameInGame[GIG_COUNT];
			for (int i = 0; i < GIG_COUNT; i++)
			{
				pGIGs[i] = new NewGameInGame(pListReelSets.At(REEL_SET_FIRST_GIG + i), pMath, HandleGIGSpinComplete, bInstaSpinsEnabled, REEL_STOP_DELAY);
			}

			PhantomPoint pLadder = assetMap.cl_TwinFire.GetMidPoint(COORDS_LADDER);
			pSprite_ChooseFlame = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_ChooseAFlame, pLadder, 0f);
			// The award sprite starts from the first up-and-collect composition and is rebuilt
			// from the picked one on each touch.
			pSprite_TowerAward = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_Tower_UpAndCollect[0], pLadder, 0f);
			// One sprite for each ladder level composition; the tower raises only the current
			// level's fade.
			pSprites_LadderLevel = new PhantomSprite[assetMap.pAEComp_Ladder_Level.Length];
			for (int i = 0; i < pSprites_LadderLevel.Length; i++)
			{
				pSprites_LadderLevel[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_Ladder_Level[i], pLadder, 0f);
			}

			// The QuickHit banners (one for each count from three QuickHits), their pay and the winner
			// animation, at the screen's middle; the celebrations show them.
			PhantomPoint pMid = assetMap.cl_TwinFire.GetMidPoint(COORDS_SCREEN);
			pSprites_QHBanner = new PhantomSprite[assetMap.pAEComp_QHScatter_Banners.Length];
			for (int i = 0; i < pSprites_QHBanner.Length; i++)
			{
				pSprites_QHBanner[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_QHScatter_Banners[i], pMid, 0f);
			}
			pSprite_QHCredits = PhantomSpriteFactory.CreateFontSprite(assetMap.pFont_Tally, pMid, 0f);
			pSprite_QHWinner = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_WinnerBanner, pMid, 0f);
		}

		public override void InitPaycharts()
		{
			m_pPaychartObject = new HydraPaychart();
			PhantomRect pRect = assetMap.cl_TwinFire.GetRect(COORDS_SCREEN);
			m_pPaychartObject.SetPayglassDrawRect(pRect);
			// One paychart page for each info banner composition, centred on the screen rect.
			foreach (AnimatingAEComposition pPage in assetMap.pAEComp_InfoBanners)
			{
				m_pPaychartObject.AddPaychartPageSprite(PhantomSpriteFactory.CreateAnimatingAECompSprite(pPage, pRect.Center(), 1.0f));
			}
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();
			pCelebrations = new TwinFireHDCelebrations(m_bShowAsCash);
			pCelebrations.InitBaseSamples(new PhantomSample[] { assetMap.pSample_TF_BG_CreditRollup }, new PhantomSample[] { assetMap.pSample_TF_BG_CreditRollupSnap });
			pCelebrations.SetBigWinSample(assetMap.pSample_TF_BG_BigWin);
			pCelebrations.AddBigWinGraphic(assetMap.pAEComp_BigWin);
			pCelebrations.AddHugeWinGraphic(assetMap.pAEComp_HugeWin);
			pCelebrations.AddQHCelebration(assetMap.pSample_TF_QH_Ding);
			pSlotCelebrationManager = pCelebrations;
		}

		public override void HandleReelLandedEvent(int reelSetID, int reelID)
		{
			HydraReelSet pSet = pListReelSets.At(reelSetID);
			// Each landed main or free reel stops the next one after REEL_STOP_DELAY; the last
			// reel stops nothing.
			if (reelID < pSet.GetNumberOfReels() - 1)
			{
				pSet.StopReel(reelID + 1, REEL_STOP_DELAY);
			}
		}

		/// <summary>
		/// Three or more QuickHits: the banner of their count shows the scatter's pay while the win
		/// counts up, until the next spin.
		/// </summary>
		protected override void HandleWinningSpin(long lWinAmount)
		{
			// Sums the credits of every winning line whose symbol is the QuickHit. A positive sum
			// hands the banner, pay text and winner sprites to the celebrations before the base
			// handling runs.
			long lQuickHitWin = 0;
			PhantomArrayList<WinningLineInfo> pLines = GetMainSet().GetCurrentWinningLines();
			for (int i = 0; i < pLines.Size(); i++)
			{
				lQuickHitWin += pLines[i].GetWinningSymbol() == SYMBOL_QUICKHIT ? pLines[i].creditsWon : 0;
			}
			if (lQuickHitWin > 0)
			{
				pSprite_QHCredits.SetText(PhantomUtil.GetFormattedCreditsString(lQuickHitWin));
				// The banner index is the QuickHit count less three, capped at the last banner:
				// three QuickHits pick banner 0 and five pick banner 2.
				pCelebrations.SetQHBannerAndCredit(pSprites_QHBanner[System.Math.Min(CountOnMainSet(SYMBOL_QUICKHIT) - 3, pSprites_QHBanner.Length - 1)], pSprite_QHCredits, pSprite_QHWinner);
				pCelebrations.SetPlayQHCelebration(true);
			}
			base.HandleWinningSpin(lWinAmount);
		}

		public override void PreSpinCleanUp()
		{
			base.PreSpinCleanUp();
			// Stops the QuickHit winner animation so that it does not carry into the new spin.
			pCelebrations.StopQHWinnerAnimation();
		}

		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			SwitchReelSets(true);
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			SwitchReelSets(false);
		}

		private void SwitchReelSets(bool bFree)
		{
			HydraReelSet pBase = pListReelSets.At(REEL_SET_MAIN);
			HydraReelSet pFree = pListReelSets.At(REEL_SET_FREE);
			pBase.SetIsActive(!bFree);
			pBase.SetIsVisible(!bFree);
			pBase.SetDoBroadcastLineInfo(!bFree);
			pFree.SetIsActive(bFree);
			pFree.SetIsVisible(bFree);
			pFree.SetDoBroadcastLineInfo(bFree);
		}

		private HydraReelSet GetMainSet()
		{
			// During free spins the free set is the window read for wins and triggers.
			return pListReelSets.At(m_bDoingFreeSpins ? REEL_SET_FREE : REEL_SET_MAIN);
		}

		private int CountOnMainSet(int iSymbol)
		{
			HydraReelSet pMain = GetMainSet();
			int iCount = 0;
			for (int reel = 0; reel < pMain.GetNumberOfReels(); reel++)
			{
				// Rows 1 to NUM_ROWS are read on every reel. Each occurrence counts, so two of a
				// symbol on one reel add two.
				for (int row = 1; row <= NUM_ROWS; row++)
				{
					iCount += pMain.GetSymbolImageIndex(reel, row) == iSymbol ? 1 : 0;
				}
			}
			return iCount;
		}

		/// <summary>
		/// The panels the math spun this spin: one for each mini reel symbol on the main window,
		/// when three or more kinds landed.
		/// </summary>
		private List<int> GetGIGSets()
		{
			List<int> pSets = new List<int>();
			// Each symbol from SYM_ID_TB7 to SYM_ID_7XB7 maps, by its offset, to one panel set
			// starting at set 2. If the first, third and fifth land, the sets are 2, 4 and 6.
			for (int iSymbol = (int)TWIN_SYM_ID.SYM_ID_TB7; iSymbol <= (int)TWIN_SYM_ID.SYM_ID_7XB7; iSymbol++)
			{
				if (CountOnMainSet(iSymbol) > 0)
				{
					pSets.Add(iSymbol - (int)TWIN_SYM_ID.SYM_ID_TB7 + REEL_SET_FIRST_GIG);
				}
			}
			// Fewer than three kinds clears the list, so no panel round is queued.
			if (pSets.Count < 3)
			{
				pSets.Clear();
			}
			return pSets;
		}

		private BonusInformation CreateBonus(int iID, BonusRoundTasks eTask)
		{
			BonusInformation pBonus = new BonusInformation();
			pBonus.eTaskType = eTask;
			pBonus.iUniqueID = iID;
			pBonus.bNeedsToShowPaylineInfo = false;
			pBonus.fTimeToShowTriggered = 0f;
			pBonus.fTimeToTransitionOutOf = 0f;
			return pBonus;
		}

		// As the math counts them: free games from the base game only, more free games in one.
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);

			// Stored so that InitBonus and UpdateGIG play exactly these panels. The panel round is
			// queued ahead of every other round from this spin.
			pList_GIGSets = GetGIGSets();
			if (pList_GIGSets.Count > 0)
			{
				AddBonusToQueue(CreateBonus(BONUS_ID_GIG, BonusRoundTasks.BONUS), theQueue);
			}
			if (m_bDoingFreeSpins)
			{
				// During free games only exactly three wilds retrigger, and the method returns
				// before the tower and free games are checked.
				if (CountOnMainSet(SYMBOL_WILD) == 3)
				{
					AddBonusToQueue(CreateBonus(BONUS_ID_MORE_FREE_GAMES, BonusRoundTasks.BONUS), theQueue);
				}
				return;
			}
			if (CountOnMainSet(SYMBOL_JACKPOT_TOWER) >= TOWER_TRIGGER_COUNT)
			{
				AddBonusToQueue(CreateBonus(BONUS_ID_JACKPOT_TOWER, BonusRoundTasks.BONUS), theQueue);
			}
			// Free games need exactly two free games symbols and exactly one wild; having more of
			// either gives none.
			if (CountOnMainSet(SYMBOL_FREE_GAMES) == 2 && CountOnMainSet(SYMBOL_WILD) == 1)
			{
				BonusInformation pFree = CreateBonus(BONUS_ID_FREE_GAMES, BonusRoundTasks.FREE_SPINS);
				pFree.iFreeSpinCount = FREE_GAMES;
				AddBonusToQueue(pFree, theQueue);
			}
		}

		public override void InitFreeSpinsTriggered()
		{
			base.InitFreeSpinsTriggered();
			assetMap.pSample_TF_FG_TransIn.Play();
		}

		public override void InitBonus()
		{
			base.InitBonus();
			// Every round starts with the timer's pauses cleared and its win at zero.
			float fTime = PhantomUtil.PhantomGetTimeMS();
			pSprite_Timer.ClearActionsQueue();
			m_i64BonusWinAmount = 0L;

			if (GetCurrentBonusID() == BONUS_ID_GIG)
			{
				iCurrentGIG = -1;
				bGIGSpinning = false;
				assetMap.pSample_TF_HS_BonusTrigger.Play();
				foreach (int iSet in pList_GIGSets)
				{
					// A panel pays its line times the total bet.
					HydraReelSet pSet = pListReelSets.At(iSet);
					// The bet per line becomes the total bet for the round. A line worth 5 times
					// the bet per line then pays 5 x 50 = 250 on a total bet of 50. UpdateGIG
					// restores the bet afterwards.
					pSet.SetBetPerLine(GetTotalBetAmount(true));
					pSet.SetIsVisible(true);
				}
			}
			else if (GetCurrentBonusID() == BONUS_ID_MORE_FREE_GAMES)
			{
				AdjustNumberOfFreeSpins(FREE_GAMES, true);
				assetMap.pSample_TF_FG_LeadIn.Play();
				// Holds the round for 1500 ms, or no time with insta spins, before UpdateBonus
				// lets it finish.
				pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : 1500f);
			}
			else if (GetCurrentBonusID() == BONUS_ID_JACKPOT_TOWER)
			{
				// The math's picks are read once here, and each touch uses up the next one.
				pList_TowerPicks = pMath.GetPickemPicks();
				iCurrentPick = 0;
				iTowerLevel = 0;
				eTowerState = TOWER_WAIT_TOUCH;
				assetMap.pSample_TF_JPTower_TransIn.Play();
				// The ladder starts at level 0 and the choose-a-flame prompt plays.
				pSprites_LadderLevel[0].SetFadeLevel(1f);
				pSprite_ChooseFlame.SetFadeLevel(1f);
				pSprite_ChooseFlame.StartAnimation();
			}
		}

		private void HandleGIGSpinComplete()
		{
			// Called by the panel when its spin ends, which lets UpdateGIG pay that panel and move
			// on.
			bGIGSpinning = false;
		}

		/// <summary>
		/// Each panel spins to the stops the math drew for it and pays its line; then the next.
		/// </summary>
		private bool UpdateGIG()
		{
			// Waits while a panel spins or a pause runs, and returns true only once the last panel
			// has paid.
			if (bGIGSpinning || !pSprite_Timer.ActionsComplete())
			{
				return false;
			}
			float fTime = PhantomUtil.PhantomGetTimeMS();
			// The previous panel, if any, is paid into the round's win and made inactive before
			// the next one starts.
			if (iCurrentGIG >= 0)
			{
				NewGameInGame pDone = pGIGs[pList_GIGSets[iCurrentGIG] - REEL_SET_FIRST_GIG];
				long lWin = pDone.CalculateAndGetWinnings();
				if (lWin > 0)
				{
					assetMap.pSample_TF_HS_CreditRollupFixed.Play();
				}
				m_i64BonusWinAmount += lWin;
				pDone.ReelSetForGameInGame.SetIsActive(false);
			}
			iCurrentGIG++;
			if (iCurrentGIG >= pList_GIGSets.Count)
			{
				foreach (int iSet in pList_GIGSets)
				{
					pListReelSets.At(iSet).SetIsVisible(false);
					pListReelSets.At(iSet).SetBetPerLine(m_iBetPerLine);
				}
				assetMap.pSample_TF_HS_Outro.Play();
				return true;
			}
			NewGameInGame pGIG = pGIGs[pList_GIGSets[iCurrentGIG] - REEL_SET_FIRST_GIG];
			pGIG.ReelSetForGameInGame.SetIsActive(true);
			bGIGSpinning = true;
			assetMap.pSample_TF_HS_NorvaTix.Play();
			// The panel spins and a 500 ms pause is queued alongside it. Both must finish before
			// the next call pays this panel.
			pGIG.Spin(bInstaSpinsEnabled ? 0f : 500f);
			pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : 500f);
			return false;
		}

		/// <summary>
		/// A touch picks a flame: it climbs the ladder by the math's steps, until one collects or
		/// the top is reached. The ladder's prize is paid times the total bet.
		/// </summary>
		private bool UpdateJackpotTower()
		{
			// Steps a state machine that the pause timer gates, and returns true only once the
			// done state has run.
			if (!pSprite_Timer.ActionsComplete())
			{
				return false;
			}
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if (eTowerState == TOWER_WAIT_TOUCH)
			{
				// Insta spins skip the wait for a touch.
				if (!PhantomUtil.IsMouseButtonUp() && !bInstaSpinsEnabled)
				{
					return false;
				}
				assetMap.pSample_TF_JP_FlameTouch.Play();
				pSprite_ChooseFlame.SetFadeLevel(0f);
				// The pick's value is how many levels the flame climbs, and a non-zero type means
				// it collects. A collect shows the up-and-collect composition for that step;
				// otherwise the up composition at index step - 1 is shown.
				PhantomPickemPrize pPick = pList_TowerPicks[iCurrentPick].prizes[0];
				int iStep = (int)pPick.iPrizeValue;
				bool bCollect = pPick.iPrizeType != 0;
				AnimatingAEComposition pAward = bCollect ? assetMap.pAEComp_Tower_UpAndCollect[iStep] : assetMap.pAEComp_Tower_Up[iStep - 1];
				pSprite_TowerAward.CreateFromAnimatingTileMap(pAward);
				pSprite_TowerAward.SetFadeLevel(1f);
				pSprite_TowerAward.StartAnimation();
				// The lit level moves from the old one to the new: at level 2, a step of 3 lights
				// level 5.
				pSprites_LadderLevel[iTowerLevel].SetFadeLevel(0f);
				iTowerLevel += iStep;
				pSprites_LadderLevel[iTowerLevel].SetFadeLevel(1f);
				if (iStep > 0)
				{
					assetMap.pSample_TF_JP_LevelUp.Play();
				}
				iCurrentPick++;
				pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : 1000f);
				eTowerState = TOWER_SHOW_PICK;
			}
			else if (eTowerState == TOWER_SHOW_PICK)
			{
				pSprite_TowerAward.SetFadeLevel(0f);
				// If picks remain, the tower goes back to waiting for a touch. Otherwise it pays
				// the prize and runs a 1500 ms pause before the done state.
				if (iCurrentPick < pList_TowerPicks.Count)
				{
					pSprite_ChooseFlame.SetFadeLevel(1f);
					pSprite_ChooseFlame.StartAnimation();
					eTowerState = TOWER_WAIT_TOUCH;
				}
				else
				{
					// The math's picked prize times the total bet: a prize value of 20 on a total
					// bet of 50 pays 1000.
					m_i64BonusWinAmount = pMath.GetValueForPrizePicked() * GetTotalBetAmount(true);
					assetMap.pSample_TF_JP_Winner.Play();
					pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : 1500f);
					eTowerState = TOWER_DONE;
				}
			}
			else
			{
				// The last lit level is hidden as the round ends.
				pSprites_LadderLevel[iTowerLevel].SetFadeLevel(0f);
				assetMap.pSample_TF_JPTower_TransOut.Play();
				return true;
			}
			return false;
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();
			// Each round's step returns false until it is finished, so CheckPayoutStatus is
			// reached only once the current round is done. A round not listed here reaches it on
			// every call.
			if (GetCurrentBonusID() == BONUS_ID_GIG && !UpdateGIG())
			{
				return;
			}
			if (GetCurrentBonusID() == BONUS_ID_JACKPOT_TOWER && !UpdateJackpotTower())
			{
				return;
			}
			if (GetCurrentBonusID() == BONUS_ID_MORE_FREE_GAMES && !pSprite_Timer.ActionsComplete())
			{
				return;
			}
			CheckPayoutStatus();
		}

		public override void UpdateGameObjects()
		{
			base.UpdateGameObjects();
			// UpdateBonus waits on pSprite_Timer, so the timer is updated here every frame.
			pSprite_Timer.Update();
			pSprite_ChooseFlame.Update();
			pSprite_TowerAward.Update();
			foreach (PhantomSprite pLevel in pSprites_LadderLevel)
			{
				pLevel.Update();
			}
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			// Ladder levels draw first, with the prompt and the award above them.
			foreach (PhantomSprite pLevel in pSprites_LadderLevel)
			{
				pLevel.Draw();
			}
			pSprite_ChooseFlame.Draw();
			pSprite_TowerAward.Draw();
		}
	}
}
