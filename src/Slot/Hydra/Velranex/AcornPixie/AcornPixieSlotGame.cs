/*
 * Runs a five-reel, 30-line game with a base and a free reel set and a queue of short bonus rounds
 * around each spin. Before a spin pays, the base game may queue a wild cluster or the free games
 * intro, and every free game queues a wild reveal. After the pay, a tally is queued once no free
 * games remain. InitBonus turns positions wild through PlaceWilds or starts the round's
 * composition. UpdateBonus waits for the pauses on pSprite_Timer and, after the intro, for a
 * touch, before calling CheckPayoutStatus.
 */
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.AcornPixie
{
	/// <summary>
	/// Five reels of three rows on the lines of its base and free configs. Now and then the base
	/// game drops a cluster of wilds in one of the math's patterns before the spin pays. Three or
	/// more bonus symbols start the free games after a touch of the start button: on each of them
	/// the acorn reveals wilds where the math's pattern for that free game meets the wilds
	/// revealed so far (the area grows), then a tally ends them.
	/// </summary>
	public class AcornPixieSlotGame : HydraReelSlotGame
	{
		// Symbols: 0 to 11 stand on the base reels (0 the wild, 11 the bonus), 12 to 22 on the
		// free reels (12 the wild).
		public const int SYMBOL_BG_WILD = 0;
		public const int SYMBOL_BONUS = 11;
		public const int SYMBOL_FG_WILD = 12;
		public const int REEL_SET_BASE = 0;
		public const int REEL_SET_FREE = 1;
		public const int NUM_REELS = 5;
		public const int NUM_ROWS = 3;
		/// <summary>
		/// Fewest bonus symbols on the base window that start the free games.
		/// </summary>
		private const int MIN_BONUS_SYMBOLS = 3;
		private const float REEL_STOP_DELAY = 150f;

		// Bonus ids of the queued rounds.
		public const int BONUS_ID_CLUSTER = 1;
		public const int BONUS_ID_REVEAL = 2;
		public const int BONUS_ID_INTRO = 3;
		public const int BONUS_ID_TALLY = 4;
		public const int BONUS_ID_FREE_SPINS = 5;

		// Coord lines of the game (made for this build): the screen, the free reels from 34 and
		// their symbol at 33, the tally at 39, the base reels from 57 and their symbol at 56.
		private const int COORDS_SCREEN = 0;
		private const int COORDS_FREE_SYMBOL = 33;
		private const int COORDS_FREE_REEL1 = 34;
		private const int COORDS_TALLY = 39;
		private const int COORDS_BASE_SYMBOL = 56;
		private const int COORDS_BASE_REEL1 = 57;

		private AcornPixieAssetMap assetMap;
		private AcornPixieMathModel pMath;
		private AcornPixieSlotCelebrations pCelebrations;
		private AcornPixiePaylineRenderer pPaylineRenderer;

		private PhantomSprite pSprite_BaseBackground;
		private PhantomSprite pSprite_FreeBackground;
		private PhantomSprite pSprite_BaseFrame;
		private PhantomSprite pSprite_FreeFrame;
		private PhantomSprite pSprite_ClusterPlaque;
		private PhantomSprite pSprite_AcornSlam;
		private PhantomSprite pSprite_BonusEnter;
		private PhantomSprite pSprite_BonusIdle;
		private PhantomSprite pSprite_ButtonIdle;
		private PhantomSprite pSprite_TallyEnter;
		private PhantomSprite pSprite_TallyFont;
		/// <summary>
		/// Not drawn here; its dummy actions are the pauses that UpdateBonus waits on.
		/// </summary>
		private PhantomSprite pSprite_Timer = new PhantomSprite();

		/// <summary>
		/// A single free games bonus reused for every trigger; its spin count is set anew each
		/// time.
		/// </summary>
		private BonusInformation pBonusInfo_FreeSpins;
		/// <summary>
		/// Positions turned wild by the last PlaceWilds; GetLastWilds returns this list as it is.
		/// </summary>
		private List<SlotSymbolPosition> pList_LastWilds = new List<SlotSymbolPosition>();
		/// <summary>
		/// Number of the current free game: 0 after calibration and 1 during the first free game.
		/// </summary>
		private int iFreeSpin;
		/// <summary>
		/// Set by the intro round until a touch, or insta spins, lets the round finish.
		/// </summary>
		private bool bWaitingForTouch;

		public AcornPixieSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Acorn Pixie";
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap.sample_ap_intro_loop;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			assetMap = new AcornPixieAssetMap(atlas);
			assetMapManager.Add(assetMap);
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			m_iNumberOfPaylines = 30;
			m_iPaylinesBetCount = m_iNumberOfPaylines;
			m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
		}

		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();

			pBonusInfo_FreeSpins = new BonusInformation();
			pBonusInfo_FreeSpins.eTaskType = BonusRoundTasks.FREE_SPINS;
			pBonusInfo_FreeSpins.iUniqueID = BONUS_ID_FREE_SPINS;
			pBonusInfo_FreeSpins.bNeedsToShowPaylineInfo = true;
			pBonusInfo_FreeSpins.fTimeToShowTriggered = 500f;
			pBonusInfo_FreeSpins.fTimeToTransitionOutOf = 0f;
			pBonusInfo_FreeSpins.line.winningLineType = WinningLineTypes.BONUS;
		}

		// The asset map builds the math model with both payline configs and its tables.
		public override void InitMathModel()
		{
			base.InitMathModel();
			pMath = assetMap.mathModel;
			mathModel = pMath;
		}

		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			pList_HydraBaseCoords.ReplaceAt(0, assetMap.Coords.GetRect(COORDS_SCREEN));
		}

		private HydraSymbol[] CreateSymbols()
		{
			// Called once for each reel set. Pays come from the math by symbol id, and a
			// composition replaces the animation wherever the asset map has one.
			HydraSymbol[] pSymbols = assetMap.CreateSymbolList();
			for (int i = 0; i < pSymbols.Length; i++)
			{
				pSymbols[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));
				if (assetMap.aeComps_Symbols[i] != null)
				{
					pSymbols[i].SetAECompAsSymbolAnimation(assetMap.aeComps_Symbols[i]);
				}
			}
			// Both wilds get the same wild behaviour, and symbol 11 is flagged as the bonus.
			pSymbols[SYMBOL_BG_WILD].SetWildBehavior(true, true);
			pSymbols[SYMBOL_FG_WILD].SetWildBehavior(true, true);
			pSymbols[SYMBOL_BONUS].SetIsBonusSymbol(true);
			return pSymbols;
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();

			AnimatingAEComposition[] pPaylineComps = { assetMap.GetAeComposition(AcornPixieAssetMap.string_Payline_BG),
				assetMap.GetAeComposition(AcornPixieAssetMap.string_Payline_FG) };
			// One payline renderer serves both sets, with one composition per set; SwitchReelSets
			// tells it which set is showing.
			pPaylineRenderer = new AcornPixiePaylineRenderer(pPaylineComps, NUM_REELS);

			// Set ids 0 and 1 index both the payline configs and the math's reel tables.
			for (int set = REEL_SET_BASE; set <= REEL_SET_FREE; set++)
			{
				PaylineConfigData pConfig = assetMap.paylineConfigData_Game[set];
				InitReelSet(set, m_iBetPerLine, CreateSymbols(), pConfig.GetPaylineShapes(), pConfig.GetPaylineColors(), pMath.GetReelProbsForSet(set));
			}
		}

		protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			HydraReelSet pReelSet = new HydraReelSet();
			pReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			pReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			pReelSet.SetReelSetID(reelSetID);
			pReelSet.AttachPaylineShapes(paylines);
			pReelSet.AttachPaylineColors(paylineColors);
			pReelSet.SetBetPerLine(betPerLine);
			pReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			pReelSet.SetUseConstantPaylineCycleRate(true);

			for (int i = 0; i < NUM_REELS; i++)
			{
				// Base reels take coords 57 to 61 and free reels take coords 34 to 38.
				PhantomRect rect = assetMap.Coords.GetRect((reelSetID == REEL_SET_BASE ? COORDS_BASE_REEL1 : COORDS_FREE_REEL1) + i);
				AcornPixieSlotReel pReel = new AcornPixieSlotReel(i, symbols, reelProbs[i], NUM_ROWS, rect, true);
				// Reels 0 to 3 share one stop sound, and the fifth reel has its own.
				pReel.SetReelStopSound(i == NUM_REELS - 1 ? assetMap.sample_Set4_BG_ReelStop5 : assetMap.sample_Set4_BG_ReelStop1_4);
				pReelSet.Add(pReel);
			}

			pReelSet.AttachPaylineRenderer(pPaylineRenderer);

			// Only the base set starts active; SwitchReelSets swaps the two sets.
			bool bActive = (reelSetID == REEL_SET_BASE);
			pReelSet.SetIsActive(bActive);
			pReelSet.SetIsVisible(bActive);
			pReelSet.SetDoBroadcastLineInfo(bActive);
			pReelSet.Init();
			pListReelSets.Add(pReelSet);
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			pSprite_BaseBackground = assetMap.CreateSprite(AcornPixieAssetMap.string_BKG_BG, AcornPixieAssetMap.ASSET_AECOMP, COORDS_SCREEN);
			pSprite_FreeBackground = assetMap.CreateSprite(AcornPixieAssetMap.string_BKG_FG, AcornPixieAssetMap.ASSET_AECOMP, COORDS_SCREEN, 0f);
			pSprite_BaseFrame = assetMap.CreateSprite(AcornPixieAssetMap.string_ReelFrame_BG, AcornPixieAssetMap.ASSET_AECOMP, COORDS_SCREEN);
			pSprite_FreeFrame = assetMap.CreateSprite(AcornPixieAssetMap.string_ReelFrame_FG, AcornPixieAssetMap.ASSET_AECOMP, COORDS_SCREEN, 0f);
			pSprite_ClusterPlaque = assetMap.CreateSprite(AcornPixieAssetMap.string_Sym_ClusterWild_Plaque, AcornPixieAssetMap.ASSET_AECOMP, COORDS_SCREEN, 0f);
			pSprite_AcornSlam = assetMap.CreateSprite(AcornPixieAssetMap.string_FG_Acorn_Slam, AcornPixieAssetMap.ASSET_AECOMP, COORDS_SCREEN, 0f);
			pSprite_BonusEnter = assetMap.CreateSprite(AcornPixieAssetMap.string_Bonus_Enter, AcornPixieAssetMap.ASSET_AECOMP, COORDS_SCREEN, 0f);
			pSprite_BonusIdle = assetMap.CreateSprite(AcornPixieAssetMap.string_Bonus_Idle, AcornPixieAssetMap.ASSET_AECOMP, COORDS_SCREEN, 0f);
			pSprite_ButtonIdle = assetMap.CreateSprite(AcornPixieAssetMap.string_Bonus_Button_Idle, AcornPixieAssetMap.ASSET_AECOMP, COORDS_SCREEN, 0f);
			pSprite_TallyEnter = assetMap.CreateSprite(AcornPixieAssetMap.string_Tally_Enter, AcornPixieAssetMap.ASSET_AECOMP, COORDS_SCREEN, 0f);
			pSprite_TallyFont = assetMap.CreateSprite("FG_Tally_Font_", AcornPixieAssetMap.ASSET_FONT, COORDS_TALLY, 0f);
		}

		public override void InitPaycharts()
		{
			m_pPaychartObject = new HydraPaychart();
			// The paychart has a single page, which shows the base background.
			m_pPaychartObject.AddPaychartPageSprite(assetMap.CreateSprite(AcornPixieAssetMap.string_BKG_BG, AcornPixieAssetMap.ASSET_AECOMP, COORDS_SCREEN));
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();

			pCelebrations = new AcornPixieSlotCelebrations(m_bShowAsCash);
			pCelebrations.InitBaseSamples(assetMap.samples_ap_rack, assetMap.samples_ap_rack_end);
			// One volume a bang-up sample.
			pCelebrations.SetCelebrationVolumes(new int[] { 100, 100, 100 });
			pCelebrations.InitFreeSpinSamples(assetMap.sample_ap_bonus_loop, assetMap.samples_ap_rack[0], assetMap.samples_ap_rack_end[0]);
			pSlotCelebrationManager = pCelebrations;
		}

		protected override void InitCheatWindow()
		{
			base.InitCheatWindow();

			// Lands a bonus symbol on every reel of the base set.
			int[][][] stops = new int[pListReelSets.Size()][][];
			// One stop for every reel of every reel set, each chosen to land the bonus symbol.
			for (int i = 0; i < stops.Length; i++)
			{
				stops[i] = new int[pListReelSets[i].GetNumberOfReels()][];
				for (int j = 0; j < stops[i].Length; j++)
				{
					stops[i][j] = new int[] { pListReelSets[i].GetReel(j).GetRandomReelStopForDesiredLandingSymbol(SYMBOL_BONUS) };
				}
			}
			pCheatWindow.ActivateFreeSpinCheat(stops);
		}

		private int GetCurrentSetID()
		{
			return m_bDoingFreeSpins ? REEL_SET_FREE : REEL_SET_BASE;
		}

		public override void HandleReelLandedEvent(int reelSetID, int reelID)
		{
			HydraReelSet pSet = pListReelSets.At(reelSetID);

			int iBonus = 0;
			// Counts the reels up to and including the one just landed that show a bonus symbol.
			for (int reel = 0; reel <= reelID; reel++)
			{
				iBonus += pSet.GetNumberOfSymbolsOnReel(reel, SYMBOL_BONUS) > 0 ? 1 : 0;
			}
			// Plays an anticipation sample only when this reel shows a bonus; the sample is chosen
			// by how many bonus reels have landed so far. With bonuses on reels 0 and 2, sample 1
			// plays when reel 2 lands. Counts beyond the array play nothing.
			if (pSet.GetNumberOfSymbolsOnReel(reelID, SYMBOL_BONUS) > 0 && iBonus <= assetMap.samples_Anticipation.Length)
			{
				assetMap.samples_Anticipation[iBonus - 1].Play();
			}
			// Chains the stop on to the next reel after 150 ms.
			if (reelID < pSet.GetNumberOfReels() - 1)
			{
				pSet.StopReel(reelID + 1, REEL_STOP_DELAY);
			}
		}

		public override void SpinActiveReels()
		{
			// Counted before the base spin, so the first free game is number 1.
			if (m_bDoingFreeSpins)
			{
				iFreeSpin++;
			}
			base.SpinActiveReels();
		}

		/// <summary>
		/// The positions the last cluster or reveal turned wild.
		/// </summary>
		public List<SlotSymbolPosition> GetLastWilds()
		{
			// Returns the list itself, which the next PlaceWilds clears and refills.
			return pList_LastWilds;
		}

		public int GetFreeSpinNumber()
		{
			return iFreeSpin;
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

			// Every free game gets a reveal, and nothing else is queued before its pay.
			if (m_bDoingFreeSpins)
			{
				AddBonusToQueue(NewBonus(BONUS_ID_REVEAL), theQueue);
				return;
			}
			// A cluster needs the math to call for one and a pattern that is not empty.
			if (pMath.ShouldDoCluster() && pMath.GetBaseWildCluster().Count > 0)
			{
				AddBonusToQueue(NewBonus(BONUS_ID_CLUSTER), theQueue);
			}
			// Three or more bonus symbols queue the intro, then the free games with the count the
			// math gives for that number of symbols.
			int iBonusSymbols = GetNumberOfSymbols(REEL_SET_BASE, SYMBOL_BONUS, true);
			if (iBonusSymbols >= MIN_BONUS_SYMBOLS)
			{
				AddBonusToQueue(NewBonus(BONUS_ID_INTRO), theQueue);
				pBonusInfo_FreeSpins.iFreeSpinCount = pMath.GetNumberOfInitialFreeSpins(iBonusSymbols);
				AddBonusToQueue(pBonusInfo_FreeSpins, theQueue);
			}
		}

		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);

			// The tally follows the pay of the last free game, once the remaining count has
			// reached 0.
			if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0)
			{
				AddBonusToQueue(NewBonus(BONUS_ID_TALLY), theQueue);
			}
		}

		// Turns the given positions wild on the current reels; bonus symbols stay.
		private void PlaceWilds(List<SlotSymbolPosition> pPositions, int iWild)
		{
			// Works on whichever set is current, so the base cluster and the free reveal share
			// this code. Positions holding the bonus symbol are skipped and not recorded.
			HydraReelSet pSet = pListReelSets.At(GetCurrentSetID());
			pList_LastWilds.Clear();
			foreach (SlotSymbolPosition pos in pPositions)
			{
				if (pSet.GetSymbolImageIndex(pos.reel, pos.row) != SYMBOL_BONUS)
				{
					pSet.SetSymbolType(pos.reel, pos.row, iWild);
					pList_LastWilds.Add(new SlotSymbolPosition(pos.reel, pos.row));
				}
			}
		}

		public override void InitBonus()
		{
			base.InitBonus();

			float fTime = PhantomUtil.PhantomGetTimeMS();
			int iBonus = GetCurrentBonusID();
			// Each round starts with no pending pauses and no wait for a touch.
			pSprite_Timer.ClearActionsQueue();
			bWaitingForTouch = false;

			if (iBonus == BONUS_ID_CLUSTER)
			{
				assetMap.sample_ap_wild_cluster.Play();
				PlaceWilds(pMath.GetBaseWildCluster(), SYMBOL_BG_WILD);
				PlayComposition(fTime, pSprite_ClusterPlaque);
			}
			else if (iBonus == BONUS_ID_REVEAL)
			{
				assetMap.sample_Wild_acorn_big_small.Play();
				// The pattern index is the free game number clamped to the range 1 to 7. Free game
				// 9 uses pattern 7, and a count of 0 would use pattern 1.
				PlaceWilds(pMath.GetFreeGameWildPositionsThisSpin(System.Math.Max(1, System.Math.Min(iFreeSpin, 7))), SYMBOL_FG_WILD);
				PlayComposition(fTime, pSprite_AcornSlam);
			}
			else if (iBonus == BONUS_ID_INTRO)
			{
				assetMap.sample_ap_intro_freegames.Play();
				assetMap.sample_FG_Awarded.Play();
				PlayComposition(fTime, pSprite_BonusEnter);
				// The idle and button sprites fade in at once when the enter animation ends. They
				// stay until the touch in UpdateBonus hides them.
				float fIdle = fTime + pSprite_BonusEnter.GetAEComp().GetAnimationDuration();
				pSprite_BonusIdle.QueueFade(fIdle, 0f, 1f, 0f);
				pSprite_BonusIdle.QueueStartAnimation(fIdle);
				pSprite_ButtonIdle.QueueFade(fIdle, 0f, 1f, 0f);
				pSprite_ButtonIdle.QueueStartAnimation(fIdle);
				bWaitingForTouch = true;
			}
			else if (iBonus == BONUS_ID_TALLY)
			{
				pSlotCelebrationManager.StopFreeSpinMusic(500f);
				assetMap.sample_ap_transition_out.Play();
				// The tally shows the free games win plus the win offset set when the free games
				// began.
				pSprite_TallyFont.SetText(HydraUtil.GetMoneyStringFromPennies(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, m_iBetPerLine >= 100, false, m_iBetPerLine >= 100, 0));
				pSprite_TallyFont.QueueFade(fTime, 0f, 1f, 250f);
				PlayComposition(fTime, pSprite_TallyEnter);
				// The amount fades out as the tally animation ends.
				pSprite_TallyFont.QueueFade(fTime + pSprite_TallyEnter.GetAEComp().GetAnimationDuration(), 1f, 0f, 250f);
			}
		}

		private void PlayComposition(float fTime, PhantomSprite pSprite)
		{
			// Fades in over 250 ms, plays, and fades out over 250 ms from the end. The timer holds
			// the round for the duration plus 250 ms, or no time with insta spins, so a 2000 ms
			// composition holds it for 2250 ms.
			pSprite.QueueFade(fTime, 0f, 1f, 250f);
			pSprite.QueueStartAnimation(fTime);
			float fDuration = pSprite.GetAEComp().GetAnimationDuration();
			pSprite.QueueFade(fTime + fDuration, 1f, 0f, 250f);
			pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : fDuration + 250f);
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();

			// Nothing moves on until the round's pause has ended.
			if (!pSprite_Timer.ActionsComplete())
			{
				return;
			}
			if (bWaitingForTouch)
			{
				// The intro also waits for a touch, which insta spins skip.
				if (!PhantomUtil.IsMouseButtonUp() && !bInstaSpinsEnabled)
				{
					return;
				}
				float fTime = PhantomUtil.PhantomGetTimeMS();
				bWaitingForTouch = false;
				assetMap.sample_ButtonClick.Play();
				pSprite_BonusIdle.ClearActionsQueue();
				pSprite_BonusIdle.SetFadeLevel(0f);
				pSprite_ButtonIdle.ClearActionsQueue();
				pSprite_ButtonIdle.SetFadeLevel(0f);
				// The touch starts the free games music and sets the win offset that the tally
				// later adds.
				pSlotCelebrationManager.StartFreeSpinMusic();
				SetFreeSpinWinOffset();
			}
			if (GetCurrentBonusID() == BONUS_ID_TALLY)
			{
				// The tally amount is cleared once its pause ends.
				pSprite_TallyFont.SetText(string.Empty);
			}
			CheckPayoutStatus();
		}

		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			// The free game count restarts for each free games round.
			iFreeSpin = 0;
			SwitchReelSets(true);
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			SwitchReelSets(false);
		}

		private void SwitchReelSets(bool bFree)
		{
			HydraReelSet pBase = pListReelSets.At(REEL_SET_BASE);
			HydraReelSet pFree = pListReelSets.At(REEL_SET_FREE);
			if (bFree)
			{
				// The free reels are randomized only when the free set comes in.
				pFree.RandomizeReels();
			}
			pBase.SetIsActive(!bFree);
			pBase.SetIsVisible(!bFree);
			pBase.SetDoBroadcastLineInfo(!bFree);
			pFree.SetIsActive(bFree);
			pFree.SetIsVisible(bFree);
			pFree.SetDoBroadcastLineInfo(bFree);
			// The shared renderer and the background art follow the set being shown.
			pPaylineRenderer.SetActiveReelSet(bFree ? REEL_SET_FREE : REEL_SET_BASE);
			pSprite_BaseBackground.SetFadeLevel(bFree ? 0f : 1f);
			pSprite_BaseFrame.SetFadeLevel(bFree ? 0f : 1f);
			pSprite_FreeBackground.SetFadeLevel(bFree ? 1f : 0f);
			pSprite_FreeFrame.SetFadeLevel(bFree ? 1f : 0f);
		}

		public override void UpdateGameObjects()
		{
			base.UpdateGameObjects();

			// pSprite_Timer must be updated every frame for UpdateBonus to see its pauses end.
			pSprite_Timer.Update();
			pSprite_BaseBackground.Update();
			pSprite_FreeBackground.Update();
			pSprite_BaseFrame.Update();
			pSprite_FreeFrame.Update();
			pSprite_ClusterPlaque.Update();
			pSprite_AcornSlam.Update();
			pSprite_BonusEnter.Update();
			pSprite_BonusIdle.Update();
			pSprite_ButtonIdle.Update();
			pSprite_TallyEnter.Update();
			pSprite_TallyFont.Update();
		}

		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();
			// Both backgrounds and both frames draw every frame; the fade levels set by
			// SwitchReelSets decide which of them shows.
			pSprite_BaseBackground.Draw();
			pSprite_FreeBackground.Draw();
			pSprite_BaseFrame.Draw();
			pSprite_FreeFrame.Draw();
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			// Overlays draw in this order, so the tally amount lies above its animation.
			pSprite_ClusterPlaque.Draw();
			pSprite_AcornSlam.Draw();
			pSprite_BonusEnter.Draw();
			pSprite_BonusIdle.Draw();
			pSprite_ButtonIdle.Draw();
			pSprite_TallyEnter.Draw();
			pSprite_TallyFont.Draw();
		}
	}
}
