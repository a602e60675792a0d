/*
 * Runs a five-reel slot game on the Hydra framework. It builds two reel sets, base and free games,
 * from the asset map's symbols and the Quick Hit Platinum math. When enough bonus symbols land it
 * queues a pick bonus followed by free games, and it queues a tally once the free games run out.
 * The pick's state lives in fields: the prize list, the per-award counts, the wild flag and the
 * awarded index. InitBonus resets that state, BoxPicked fills it, and UpdateBonus reads it to set
 * the free games' count and payout multiplier. A bare PhantomSprite serves as a countdown: dummy
 * actions are queued on it, and UpdateBonus waits until they complete before closing a bonus.
 */
using RENNOTIA.Foundation.Slot.Hydra.QuickHitPlatinum;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitPBWS
{
	/// <summary>
	/// Five reels of three rows on the Quick Hit Platinum paylines and math. Quick Hits and
	/// platinum symbols pay anywhere; five platinum symbols play the progressive alarm. Three or
	/// more bonus symbols on the base reels start the pick: twenty boxes hide free games awards
	/// (20, 15, 11, 10, 7 and 5 games, three of each, one more 10 and a wild that counts for every
	/// award); the first award picked three times gives its free games, five more if the wild was
	/// picked, paid twice (the 20 games thrice). A tally ends the free games. The screen's
	/// coordinates past the pick's and the timings are made for this build.
	/// </summary>
	public class QuickHitPlantinumBlackWhiteSevensSlotGame : HydraReelSlotGame
	{
		// The symbols in the order of the asset map's symbol compositions.
		public const int SYMBOL_WILD = 0;
		/// <summary>
		/// Symbols 2 to 8 are the ordinary line symbols; InitSymbolLists tells them apart from 0,
		/// 1, 9 and 10 only by these indices.
		/// </summary>
		public const int SYMBOL_PLATINUM = 1;
		public const int SYMBOL_BONUS = 9;
		public const int SYMBOL_QUICK_HIT = 10;
		public const int SYMBOL_COUNT = 11;

		public const int REEL_SET_MAIN = 0;
		public const int REEL_SET_FREE = 1;

		public const int BONUS_ID_PICK = 1;
		public const int BONUS_ID_FREE_SPINS = 2;
		public const int BONUS_ID_TALLY = 3;

		// The awards in the order of the asset map's pick textures.
		public const int PRIZE_TWENTY = 0;
		/// <summary>
		/// PRIZE_WILD equals NUM_PRIZES, so the wild sits one past the six counted awards. It has
		/// no slot in iPrizeCounts or FREE_SPINS_BY_PRIZE; instead, it counts toward all six
		/// awards.
		/// </summary>
		public const int PRIZE_WILD = 6;
		public const int NUM_PRIZES = 6;
		/// <summary>
		/// Indexed by award: index 0 is the 20 games award, and index 3 is the 10 games award that
		/// CreatePrizes adds a fourth time.
		/// </summary>
		private static readonly int[] FREE_SPINS_BY_PRIZE = { 20, 15, 11, 10, 7, 5 };
		private const int WILD_EXTRA_FREE_SPINS = 5;
		public const int NUM_PICKS = 20;
		/// <summary>
		/// Every pick round reaches an award before the boxes run out. Without the wild, twelve
		/// picks can leave each award at two, so the thirteenth pick must make three.
		/// </summary>
		private const int PICKS_TO_MATCH = 3;

		// The layout: 2 the pick's screen, 3 to 20 its dots, 21 to 40 its boxes, 41 the banner
		// (as the asset map reads them); 42 the reel window, 43 to 47 the reels, 48 a symbol, 49
		// the tally, 52 the screen's centre.
		private const int COORDS_REEL_WINDOW = 42;
		private const int COORDS_REEL_1 = 43;
		private const int COORDS_SYMBOL = 48;
		private const int COORDS_TALLY = 49;
		private const int COORDS_SCREEN = 52;

		private const int NUM_REELS = 5;
		private const int NUM_ROWS = 3;
		private const int MIN_BONUS_SYMBOLS = 3;
		private const float REEL_STOP_DELAY = 150f;
		private const float SHOW_TIME = 1000f;

		private QuickHitPBWSAssetMap assetMap;
		private QuickHitPlatinumBWSCelebrations pCelebrations;
		private PaylineConfiguration pPaylineConfig;
		private HydraSymbol[][] pSymbols;
		/// <summary>
		/// Only its action queue is used, as a countdown that UpdateBonus polls through
		/// ActionsComplete.
		/// </summary>
		private PhantomSprite pSprite_Timer = new PhantomSprite();
		private PhantomSprite pSprite_PickBackground;
		private PhantomSprite pSprite_Transition;
		private PhantomSprite pSprite_Tally;
		private PhantomSprite pSprite_TallyFont;
		/// <summary>
		/// The array is empty until the first pick, so the update and draw loops over it run zero
		/// times.
		/// </summary>
		private PhantomSprite[] pSprites_Prizes = new PhantomSprite[0];
		private PhantomSprite[][] pSprites_RedDots;
		private HydraPhantomButton[] hpButtons_Pick;
		private BonusInformation pBonusInfo_FreeSpins;

		private PhantomPickemPrizeList pPrizes;
		/// <summary>
		/// Counts picks per award and is reset at each pick's start; picking the wild raises all
		/// six counts at once.
		/// </summary>
		private int[] iPrizeCounts = new int[NUM_PRIZES];
		private bool bWildPicked;
		/// <summary>
		/// Holds -1 while no award has been picked three times. BoxPicked and UpdateBonus both test
		/// for -1 to stop picking and to finish the pick.
		/// </summary>
		private int iAwardedPrize = -1;
		/// <summary>
		/// Keeps its last pick's value after the free games end; GetMultiplierForPayout applies it
		/// only while m_bDoingFreeSpins holds.
		/// </summary>
		private int iFreeSpinMultiplier = 1;

		public override string GetSlotName()
		{
			return "Quick Hit Platinum Black White Sevens";
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap.pSample_FreeGameIntro;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			assetMap = new QuickHitPBWSAssetMap(atlas);
			assetMapManager.Add(assetMap);
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			// Thirty lines, all of them bet, because the bet count follows the line count.
			m_iNumberOfPaylines = 30;
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
		}

		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();

			// Built once and queued again at each trigger. Its iFreeSpinCount is filled only at
			// the end of the pick, which runs ahead of it in the queue.
			pBonusInfo_FreeSpins = new BonusInformation();
			pBonusInfo_FreeSpins.eTaskType = BonusRoundTasks.FREE_SPINS;
			pBonusInfo_FreeSpins.iUniqueID = BONUS_ID_FREE_SPINS;
			pBonusInfo_FreeSpins.bNeedsToShowPaylineInfo = true;
			pBonusInfo_FreeSpins.fTimeToShowTriggered = 500f;
			pBonusInfo_FreeSpins.fTimeToTransitionOutOf = 0f;
			pBonusInfo_FreeSpins.line.winningLineType = WinningLineTypes.BONUS;
		}

		public override void InitMathModel()
		{
			base.InitMathModel();

			// The math loader comes from the asset map, so InitializeAssetMaps must run first.
			// InitSymbolLists and InitReelSets later read pays and strips from this model.
			mathModel = new QuickHitPlatinumMathClass();
			mathModel.SetMathLoader(assetMap.ml_pMath);
			mathModel.InitMathVars();
		}

		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			pList_HydraBaseCoords.ReplaceAt(0, assetMap.cl_pCoords.GetRect(COORDS_REEL_WINDOW));
		}

		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();

			PhantomRect rect = assetMap.cl_pCoords.GetRect(COORDS_SYMBOL);
			pSymbols = new HydraSymbol[2][];
			for (int set = 0; set < pSymbols.Length; set++)
			{
				// Set 0 takes the base compositions and set 1 the free games' ones; each set holds
				// SYMBOL_COUNT entries indexed by symbol ID.
				AnimatingAEComposition[] pComps = set == REEL_SET_MAIN ? assetMap.pAeComps_BaseSymbols : assetMap.pAeComps_FGSymbols;
				pSymbols[set] = new HydraSymbol[SYMBOL_COUNT];
				for (int i = 0; i < SYMBOL_COUNT; i++)
				{
					HydraSymbol pSymbol = new HydraSymbol(i, pComps[i], rect.w, rect.h);
					pSymbol.SetAECompAsSymbolAnimation(pComps[i]);
					// Only symbol 0 gets the first flag; the second goes to symbols 0 and 2 to 8,
					// leaving out platinum, bonus and Quick Hit.
					pSymbol.SetWildBehavior(i == SYMBOL_WILD, i < SYMBOL_BONUS && i != SYMBOL_PLATINUM);
					pSymbol.SetIsBonusSymbol(i == SYMBOL_BONUS);
					// Platinum, bonus and Quick Hit (symbols 1, 9 and 10) are flagged as scatters.
					pSymbol.SetIsScatterSymbol(i == SYMBOL_PLATINUM || i >= SYMBOL_BONUS);
					pSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
					pSymbols[set][i] = pSymbol;
				}
			}
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();

			pPaylineConfig = new QuickHitPlatinumPaylineConfiguration();
			QuickHitPlatinumMathClass pMath = (QuickHitPlatinumMathClass)mathModel;
			for (int set = REEL_SET_MAIN; set <= REEL_SET_FREE; set++)
			{
				// Both sets share one table of payline shapes and colours; only the symbols and
				// reel strips differ between sets.
				InitReelSet(set, m_iBetPerLine, pSymbols[set], pPaylineConfig.GetPaylineShapes(), pPaylineConfig.GetPaylineColors(), pMath.GetReelProbsForSet(set));
			}
		}

		protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			// Quick Hits and platinum symbols pay each of their counts.
			HydraReelSet pReelSet = new QuickHitPlatinumReelSet(true);
			// Attaching this delegate is what lets HandleReelLandedEvent chain the reel stops and
			// set the platinum sounds.
			pReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			pReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			pReelSet.SetReelSetID(reelSetID);
			pReelSet.AttachPaylineShapes(paylines);
			pReelSet.AttachPaylineColors(paylineColors);
			pReelSet.SetBetPerLine(betPerLine);
			pReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);

			for (int i = 0; i < NUM_REELS; i++)
			{
				// Reel i takes coordinate 43 + i, so reels 0 to 4 use rects 43 to 47.
				HydraSlotReel pReel = new HydraSlotReel(i, symbols, reelProbs[i], NUM_ROWS, assetMap.cl_pCoords.GetRect(COORDS_REEL_1 + i), true);
				pReel.SetUseDirectSymbolSizeOption(true);
				pReel.SetReelStopSound(assetMap.pSample_reelstop);
				pReelSet.Add(pReel);
			}
			pReelSet.AttachPaylineRenderer(new HydraPaylineRendererHD(null, null));

			// Only the base set starts active, visible and broadcasting; SwitchReelSets flips
			// these flags when the free games begin and end.
			bool bActive = (reelSetID == REEL_SET_MAIN);
			pReelSet.SetIsActive(bActive);
			pReelSet.SetIsVisible(bActive);
			pReelSet.SetDoBroadcastLineInfo(bActive);
			pReelSet.Init();
			// The list position must equal reelSetID, because later lookups call
			// pListReelSets.At(reelSetID); InitReelSets adds set 0 before set 1 to keep it so.
			pListReelSets.Add(pReelSet);
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			spriteReelPlate = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_BackgroundReelPlate_ReelPlate_AECompData, assetMap.GetCenterPoint(), 1f);
			pSprite_PickBackground = assetMap.GetPickemBackGround();
			pSprite_Transition = assetMap.GetTranstionSprite();
			pSprite_Tally = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_SymbolTally_SymbolTally_AECompData, assetMap.GetCenterPoint(), 0f);
			PhantomRect pRectTally = assetMap.cl_pCoords.GetRect(COORDS_TALLY);
			pSprite_TallyFont = PhantomSpriteFactory.CreateFontSprite(assetMap.pFont_ScatterPays, pRectTally.Center(), 0f, string.Empty, pRectTally.w);
			pSprites_RedDots = assetMap.GetRedDotsSprites();

			PhantomRect[] pRects = assetMap.GetPickemWinRect();
			hpButtons_Pick = new HydraPhantomButton[NUM_PICKS];
			for (int i = 0; i < NUM_PICKS; i++)
			{
				// Each button carries its box index as its event ID, which BoxPicked uses to find
				// the prize. Buttons start off; InitBonus enables them for a pick and UpdateBonus
				// disables them at its end.
				hpButtons_Pick[i] = new HydraPhantomButton(pRects[i], pRects[i].Center(), null, null, null, null);
				hpButtons_Pick[i].onClickEventHandler = new HydraPhantomButton.HandleOnClickEvent(BoxPicked);
				hpButtons_Pick[i].SetEventID(i);
				hpButtons_Pick[i].SetEnabled(false);
				hpButtons_Pick[i].SetVisible(false);
			}
		}

		/// <summary>
		/// The pay table: the asset map's six help page compositions, one a page, over the screen.
		/// </summary>
		public override void InitPaycharts()
		{
			base.InitPaycharts();
			PhantomRect pRect = assetMap.cl_pCoords.GetRect(COORDS_SCREEN);
			m_pPaychartObject.SetPayglassDrawRect(pRect);
			foreach (AnimatingAEComposition pPage in assetMap.pAeComps_HelpPages)
			{
				m_pPaychartObject.AddPaychartPageSprite(PhantomSpriteFactory.CreateAnimatingAECompSprite(pPage, pRect.Center(), 1f));
			}
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();

			pCelebrations = new QuickHitPlatinumBWSCelebrations(m_bShowAsCash);
			pCelebrations.InitBaseSamples(new PhantomSample[] { assetMap.pSample_credit, assetMap.pSample_credit_short, assetMap.pSample_Hopper }, null);
			pCelebrations.InitFreeSpinSamples(assetMap.pSample_QHBW_PickLoop, assetMap.pSample_credit, assetMap.pSample_credit_end);
			pCelebrations.PlatinumWinProgAlarm = assetMap.pSample_ProgressiveAlarm;
			pCelebrations.PlatinumJackpotSound = assetMap.pSample_jackpot_celebration;
			pSlotCelebrationManager = pCelebrations;
		}

		/// <summary>
		/// The free games pay twice, those of the 20 games award thrice.
		/// </summary>
		public override int GetMultiplierForPayout()
		{
			return m_bDoingFreeSpins ? iFreeSpinMultiplier : 1;
		}

		public int GetCurrentSetID()
		{
			return m_bDoingFreeSpins ? REEL_SET_FREE : REEL_SET_MAIN;
		}

		public override void HandleReelLandedEvent(int reelSetID, int reelID)
		{
			HydraReelSet pSet = pListReelSets.At(reelSetID);

			if (pSet.GetNumberOfSymbolsOnReel(reelID, SYMBOL_BONUS) > 0 && !m_bDoingFreeSpins)
			{
				// Reels 0 and 1 play the first anticipation sample, reels 2 and 3 the second, and
				// reel 4 the third, or the last one when fewer samples exist.
				assetMap.pSamples_FGAnticipation[System.Math.Min(reelID / 2, assetMap.pSamples_FGAnticipation.Length - 1)].Play();
			}
			if (pSet.GetNumberOfSymbolsOnReel(reelID, SYMBOL_QUICK_HIT) > 0)
			{
				assetMap.pSample_QH_Tag.Play();
			}
			// Each landed reel stops the next one 150 ms later, so the reels stop left to right;
			// only the last reel decides the platinum sounds.
			if (reelID < pSet.GetNumberOfReels() - 1)
			{
				pSet.StopReel(reelID + 1, REEL_STOP_DELAY);
			}
			else
			{
				// A platinum symbol on every reel plays the progressive alarm as it pays.
				pCelebrations.PlatinumSoundsShouldPlay = GetNumberOfSymbols(reelSetID, SYMBOL_PLATINUM, true) == NUM_REELS;
			}
		}

		private BonusInformation NewBonus(int iID)
		{
			BonusInformation pBonus = new BonusInformation();
			pBonus.eTaskType = BonusRoundTasks.BONUS;
			pBonus.iUniqueID = iID;
			pBonus.bNeedsToShowPaylineInfo = false;
			pBonus.fTimeToShowTriggered = 0f;
			pBonus.fTimeToTransitionOutOf = 0f;
			return pBonus;
		}

		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);

			// Only base spins trigger, counting bonus symbols on set 0.
			if (!m_bDoingFreeSpins && GetNumberOfSymbols(REEL_SET_MAIN, SYMBOL_BONUS, true) >= MIN_BONUS_SYMBOLS)
			{
				// The pick sets the free games' count before they start.
				AddBonusToQueue(NewBonus(BONUS_ID_PICK), theQueue);
				AddBonusToQueue(pBonusInfo_FreeSpins, theQueue);
			}
		}

		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);

			// The tally is queued after the last free game's pay, once the remaining count has
			// reached zero.
			if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0)
			{
				AddBonusToQueue(NewBonus(BONUS_ID_TALLY), theQueue);
			}
		}

		/// <summary>
		/// The pick's twenty awards, shuffled: three of each, one more 10 games and the wild.
		/// </summary>
		private PhantomPickemPrizeList CreatePrizes()
		{
			PhantomPickemPrizeList pList = new PhantomPickemPrizeList();
			for (int i = 0; i < NUM_PRIZES * PICKS_TO_MATCH; i++)
			{
				// i % 6 yields each award index three times across the 18 entries.
				pList.AddPrize(0, i % NUM_PRIZES);
			}
			// Award 3 is the 10 games award; this fourth copy plus the wild bring the list to
			// twenty, matching NUM_PICKS.
			pList.AddPrize(0, 3);
			pList.AddPrize(0, PRIZE_WILD);
			// The list is shuffled anew for every pick round, and BoxPicked reads box i's award as
			// pPrizes.prizes[i].
			pList.Shuffle();
			return pList;
		}

		public override void InitBonus()
		{
			base.InitBonus();

			float fTime = PhantomUtil.PhantomGetTimeMS();
			// Dropping any countdown left from an earlier bonus makes each bonus's wait start
			// fresh.
			pSprite_Timer.ClearActionsQueue();
			if (GetCurrentBonusID() == BONUS_ID_PICK)
			{
				assetMap.pSample_PickIntro.Play();
				pPrizes = CreatePrizes();
				pSprites_Prizes = assetMap.GetPickemSprites(pPrizes);
				PhantomRect[] pRects = assetMap.GetPickemWinRect();
				for (int i = 0; i < NUM_PICKS; i++)
				{
					pSprites_Prizes[i].SetMidPosition(pRects[i].Center());
					hpButtons_Pick[i].SetEnabled(true);
					hpButtons_Pick[i].SetVisible(true);
				}
				// These reset here because the fields outlive each pick round.
				System.Array.Clear(iPrizeCounts, 0, iPrizeCounts.Length);
				bWildPicked = false;
				iAwardedPrize = -1;
				ShowComposition(fTime, pSprite_PickBackground);
			}
			else if (GetCurrentBonusID() == BONUS_ID_TALLY)
			{
				pSlotCelebrationManager.StopFreeSpinMusic(500f);
				// The total shown is the free games' win plus the offset that SetFreeSpinWinOffset
				// stored when the free games began.
				pSprite_TallyFont.SetText(HydraUtil.GetMoneyStringFromPennies(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, m_iBetPerLine >= 100, false, m_iBetPerLine >= 100, 0));
				pSprite_TallyFont.QueueFade(fTime, 0f, 1f, 250f);
				ShowComposition(fTime, pSprite_Tally);
				// With instant spins the wait is zero, so UpdateBonus closes the tally on its next
				// pass.
				pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : SHOW_TIME);
			}
		}

		/// <summary>
		/// A box is picked: its award shows and counts (the wild for every award), lighting the
		/// award's next dot; the first award picked three times ends the pick.
		/// </summary>
		private void BoxPicked(ButtonEvent e)
		{
			int iPick = e.eventID;
			// A second click on an opened box, or any click after an award, is ignored, so no
			// count rises twice.
			if (iAwardedPrize != -1 || !hpButtons_Pick[iPick].GetEnabled())
			{
				return;
			}
			float fTime = PhantomUtil.PhantomGetTimeMS();
			hpButtons_Pick[iPick].SetEnabled(false);
			assetMap.pSample_QHBW_Select.Play();
			ShowComposition(fTime, pSprites_Prizes[iPick]);
			int iPrize = pPrizes.prizes[iPick].iPrizeType;
			if (iPrize == PRIZE_WILD)
			{
				bWildPicked = true;
			}
			// A plain award raises only its own count, while the wild raises all six. Say the 20
			// games and 5 games awards both stand at two when the wild is picked: both reach
			// three, and loop order gives the award to index 0, the 20 games.
			for (int i = 0; i < NUM_PRIZES; i++)
			{
				if (iPrize != i && iPrize != PRIZE_WILD)
				{
					continue;
				}
				// The guard keeps the dot index below three.
				if (iPrizeCounts[i] < PICKS_TO_MATCH)
				{
					pSprites_RedDots[i][iPrizeCounts[i]].SetFadeLevel(1f);
				}
				iPrizeCounts[i]++;
				// The iAwardedPrize test keeps the first award found; a later one reaching three
				// in the same loop does not replace it.
				if (iPrizeCounts[i] >= PICKS_TO_MATCH && iAwardedPrize == -1)
				{
					iAwardedPrize = i;
				}
			}
			if (iAwardedPrize != -1)
			{
				assetMap.pSample_MatchThree.Play();
				// Sets the wait before the pick closes, which is zero with instant spins.
				pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : SHOW_TIME);
			}
		}

		public int GetAwardedPrize()
		{
			return iAwardedPrize;
		}

		private void ShowComposition(float fTime, PhantomSprite pSprite)
		{
			pSprite.QueueFade(fTime, 0f, 1f, 250f);
			pSprite.QueueStartAnimation(fTime);
		}

		private void HideComposition(PhantomSprite pSprite)
		{
			pSprite.ClearActionsQueue();
			pSprite.SetFadeLevel(0f);
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();

			// Boxes open from 0 upward and stop at the first award, so at most twenty picks run in
			// one frame.
			if (GetCurrentBonusID() == BONUS_ID_PICK && iAwardedPrize == -1 && bInstaSpinsEnabled)
			{
				// Instant spins pick the boxes in order.
				for (int i = 0; i < NUM_PICKS && iAwardedPrize == -1; i++)
				{
					BoxPicked(new ButtonEvent { eventID = i });
				}
			}
			// && binds tighter than ||, so a pick keeps waiting only while it is the pick bonus
			// and no award exists yet.
			if (!pSprite_Timer.ActionsComplete() || GetCurrentBonusID() == BONUS_ID_PICK && iAwardedPrize == -1)
			{
				return;
			}
			if (GetCurrentBonusID() == BONUS_ID_PICK)
			{
				// Award 1 (15 games) with the wild picked gives 15 + 5 = 20 free games, and the 20
				// games award with the wild gives 25.
				pBonusInfo_FreeSpins.iFreeSpinCount = FREE_SPINS_BY_PRIZE[iAwardedPrize] + (bWildPicked ? WILD_EXTRA_FREE_SPINS : 0);
				// Set here and held for the free games that follow, because the pick is queued
				// ahead of them.
				iFreeSpinMultiplier = iAwardedPrize == PRIZE_TWENTY ? 3 : 2;
				assetMap.pSample_Match_20FreeGames.Play();
				HideComposition(pSprite_PickBackground);
				for (int i = 0; i < NUM_PICKS; i++)
				{
					hpButtons_Pick[i].SetEnabled(false);
					hpButtons_Pick[i].SetVisible(false);
					HideComposition(pSprites_Prizes[i]);
				}
				// All dots go dark, so the next pick round starts unlit.
				for (int i = 0; i < pSprites_RedDots.Length; i++)
				{
					for (int j = 0; j < pSprites_RedDots[i].Length; j++)
					{
						pSprites_RedDots[i][j].SetFadeLevel(0f);
					}
				}
			}
			else if (GetCurrentBonusID() == BONUS_ID_TALLY)
			{
				HideComposition(pSprite_Tally);
				pSprite_TallyFont.SetText(string.Empty);
			}
			CheckPayoutStatus();
		}

		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			assetMap.pSample_FreeGameIntro.Play();
			pSlotCelebrationManager.StartFreeSpinMusic();
			// The offset is stored as the free games start, and the tally adds it to their win.
			SetFreeSpinWinOffset();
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
			if (bFree)
			{
				// Only the free set is randomized, and only on entry; the base set keeps its last
				// stop.
				pFree.RandomizeReels();
			}
			pBase.SetIsActive(!bFree);
			pBase.SetIsVisible(!bFree);
			pBase.SetDoBroadcastLineInfo(!bFree);
			pFree.SetIsActive(bFree);
			pFree.SetIsVisible(bFree);
			pFree.SetDoBroadcastLineInfo(bFree);
		}

		public override void UpdateGameObjects()
		{
			base.UpdateGameObjects();

			pSprite_Timer.Update();
			pSprite_PickBackground.Update();
			pSprite_Transition.Update();
			pSprite_Tally.Update();
			pSprite_TallyFont.Update();
			for (int i = 0; i < pSprites_Prizes.Length; i++)
			{
				pSprites_Prizes[i].Update();
			}
			for (int i = 0; i < NUM_PICKS; i++)
			{
				hpButtons_Pick[i].Update();
			}
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			// Drawn back to front: the pick screen, its buttons, the opened awards and the dots,
			// with the transition and the tally on top.
			pSprite_PickBackground.Draw();
			for (int i = 0; i < NUM_PICKS; i++)
			{
				hpButtons_Pick[i].Draw();
			}
			for (int i = 0; i < pSprites_Prizes.Length; i++)
			{
				pSprites_Prizes[i].Draw();
			}
			for (int i = 0; i < pSprites_RedDots.Length; i++)
			{
				for (int j = 0; j < pSprites_RedDots[i].Length; j++)
				{
					pSprites_RedDots[i][j].Draw();
				}
			}
			pSprite_Transition.Draw();
			pSprite_Tally.Draw();
			pSprite_TallyFont.Draw();
		}
	}
}
