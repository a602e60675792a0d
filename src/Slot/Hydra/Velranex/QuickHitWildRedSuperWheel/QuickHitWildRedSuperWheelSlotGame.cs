/*
 * Runs a five-reel slot game on the Hydra framework with three reel sets: the base set, a free
 * games set whose pays are multiplied, and a wild free games set restripped by the number of wilds
 * added. When enough super wheel symbols land on a base spin, AddPrePayBonusRoundsToQueue draws
 * both wheels' stops from the math model and stores the game type and any credit award. It then
 * queues the wheel bonus, followed by free games for the free games kinds. UpdateBonus steps the
 * wheel through its substates, each gated by a bare timer sprite, and pays lWheelWinAmount as the
 * bonus win. CalibrateFreeSpins and CalibrateNormalSpins switch the active set by iFreeGamesSet,
 * and a tally bonus closes the free games.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitWildRedSuperWheel
{
	/// <summary>
	/// Five reels of three rows on its bundle's paylines. Quick Hit symbols pay anywhere. Three or
	/// more super wheel symbols on the base reels start the super wheel, turned by a touch: its
	/// outer wheel names the game (Quick Hit, X pays, free games or wild free games) and its inner
	/// wheel the award: the credits of as many Quick Hits, the X pays multiplier times the total
	/// bet, free games whose pays are multiplied by the multiplier wheel's stop, or wild free games
	/// on the strips with the wilds the wheel adds. A tally ends the free games. The timings are
	/// made for this build.
	/// </summary>
	public class QuickHitWildRedSuperWheelSlotGame : HydraReelSlotGame
	{
		/// <summary>
		/// The math's strips for the wild free games run upward from this ID, one set of strips per
		/// count of wilds added, as CalibrateFreeSpins reads them.
		/// </summary>
		public const int REEL_SET_WILD_FREE = QuickHitWildRedSuperWheelSlotEnums.REEL_SET_WILD_FREE_0;
		/// <summary>
		/// Sets 0 to 2 are built in ID order, and pListReelSets is indexed by that ID.
		/// </summary>
		private const int NUM_REEL_SETS = 3;
		private const int MIN_SUPER_WHEEL_SYMBOLS = 3;
		/// <summary>
		/// Covers pays for 1 to 15 Quick Hits, one for each cell of the five by three window.
		/// </summary>
		private const int MAX_QUICK_HITS = 15;
		private const float REEL_STOP_DELAY = 150f;
		private const float WHEEL_SPIN_TIME = 2000f;
		private const float SHOW_TIME = 1000f;

		private QuickHitWildRedSuperWheelAssetMap assetMap;
		private QuickHitWildRedSuperWheelMathModel pMath;
		private PaylineConfigData pPaylineConfig;
		private HydraSymbol[][] pSymbols;

		private PhantomSprite pSprite_WheelFrame;
		private PhantomSprite pSprite_OuterWheel;
		private PhantomSprite pSprite_InnerWheel;
		private PhantomSprite pSprite_PressToSpin;
		private PhantomSprite pSprite_Congrats;
		private PhantomSprite pSprite_TallyFont;
		private PhantomSprite pSprite_Timer = new PhantomSprite();
		private BonusInformation pBonusInfo_FreeGames;

		/// <summary>
		/// Moves from waiting, to outer wheel spinning, to inner wheel spinning, to landed during
		/// the wheel bonus, then back to not active when the bonus ends.
		/// </summary>
		private int iSubstate = QuickHitWildRedSuperWheelSlotEnums.SUBSTATE_WHEELS_BONUS_NOT_ACTIVE;
		/// <summary>
		/// Drawn in AddPrePayBonusRoundsToQueue and read by GetInnerWheel to choose the inner
		/// wheel's art.
		/// </summary>
		private int iGameType;
		/// <summary>
		/// Keeps its value after the free games end; GetCurrentSetID and GetMultiplierForPayout
		/// test m_bDoingFreeSpins before using it.
		/// </summary>
		private int iFreeGamesSet = QuickHitWildRedSuperWheelSlotEnums.REEL_SET_MAIN;
		private int iFreeGamesMultiplier = 1;
		private int iWildsAdded;
		/// <summary>
		/// Holds the credits the wheel pays directly, which is zero for the free games kinds
		/// because those pay through their spins.
		/// </summary>
		private long lWheelWinAmount;

		public override string GetSlotName()
		{
			return "Quick Hit Wild Red Super Wheel";
		}

		/// <summary>
		/// Its asset map holds no help pages: the pay table's pages come on demand from the game's
		/// folder on the streaming asset server.
		/// </summary>
		protected override HydraPaychart GetNewHydraPaychart()
		{
			return new HydraOnDemandPaychart("QuickHitWildRedSuperWheel");
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap.sample_QHSWWR_GameIntro;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			assetMap = new QuickHitWildRedSuperWheelAssetMap(atlas);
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

			pBonusInfo_FreeGames = new BonusInformation();
			pBonusInfo_FreeGames.eTaskType = BonusRoundTasks.FREE_SPINS;
			pBonusInfo_FreeGames.iUniqueID = QuickHitWildRedSuperWheelSlotEnums.FREE_SPINS_BONUS_ID;
			pBonusInfo_FreeGames.bNeedsToShowPaylineInfo = true;
			pBonusInfo_FreeGames.fTimeToShowTriggered = 500f;
			pBonusInfo_FreeGames.fTimeToTransitionOutOf = 0f;
			pBonusInfo_FreeGames.line.winningLineType = WinningLineTypes.BONUS;
		}

		public override void InitMathModel()
		{
			base.InitMathModel();

			pMath = new QuickHitWildRedSuperWheelMathModel();
			mathModel = pMath;
			mathModel.SetMathLoader(assetMap.mathLoader);
			mathModel.InitMathVars();
		}

		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			pList_HydraBaseCoords.ReplaceAt(0, assetMap.Coords.GetRect(QuickHitWildRedSuperWheelSlotEnums.COORDS_BackgroundRect));
		}

		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();

			// The Quick Hit pays by how many land anywhere (the math's pays by count).
			int[] iQuickHitPays = new int[MAX_QUICK_HITS];
			for (int i = 0; i < iQuickHitPays.Length; i++)
			{
				iQuickHitPays[i] = pMath.GetQuickHitScatterPay(i + 1);
			}
			PhantomRect rect = assetMap.Coords.GetRect(QuickHitWildRedSuperWheelSlotEnums.COORDS_SymbolRect);
			pSymbols = new HydraSymbol[NUM_REEL_SETS][];
			for (int set = 0; set < NUM_REEL_SETS; set++)
			{
				pSymbols[set] = new HydraSymbol[QuickHitWildRedSuperWheelSlotEnums.SYMBOL_COUNT];
				for (int i = 0; i < QuickHitWildRedSuperWheelSlotEnums.SYMBOL_COUNT; i++)
				{
					// All sets share the base game's symbol compositions, but each set gets its
					// own HydraSymbol objects.
					AnimatingAEComposition pComp = assetMap.aecomps_AnimationForBaseGameSymbols[i];
					HydraSymbol pSymbol = new HydraSymbol(i, pComp, rect.w, rect.h);
					pSymbol.SetAECompAsSymbolAnimation(pComp);
					pSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
					pSymbols[set][i] = pSymbol;
				}
				pSymbols[set][QuickHitWildRedSuperWheelSlotEnums.SYMBOL_A_WILD].SetWildBehavior(true, true);
				pSymbols[set][QuickHitWildRedSuperWheelSlotEnums.SYMBOL_BONUS_WILD].SetWildBehavior(true, true);
				pSymbols[set][QuickHitWildRedSuperWheelSlotEnums.SYMBOL_I_BONUS].SetIsBonusSymbol(true);
				pSymbols[set][QuickHitWildRedSuperWheelSlotEnums.SYMBOL_I_BONUS].SetRenderBehavior(true, true);
				pSymbols[set][QuickHitWildRedSuperWheelSlotEnums.SYMBOL_J_QUICK_HIT].SetIsScatterSymbol(true);
				// This replaces the pay set in the loop above, so it must stay after that loop.
				pSymbols[set][QuickHitWildRedSuperWheelSlotEnums.SYMBOL_J_QUICK_HIT].SetSymbolPay(iQuickHitPays);
			}
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();

			// One payline table, read from a text asset, serves all three sets.
			pPaylineConfig = new PaylineConfigData(assetMap.GetTextAssetData("QuickHitWRSWPaylineConfig"));
			for (int set = 0; set < NUM_REEL_SETS; set++)
			{
				InitReelSet(set, m_iBetPerLine, pSymbols[set], pPaylineConfig.GetPaylineShapes(),
					pPaylineConfig.GetPaylineColors(), pMath.GetReelProbsForSet(set));
			}
		}

		protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			// The wild free games' set spins on the strips of the wilds added.
			HydraReelSet pReelSet = reelSetID == REEL_SET_WILD_FREE ? new QuickHitWildRedSuperWheelReelSet() : new HydraReelSet();
			pReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			pReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			pReelSet.SetReelSetID(reelSetID);
			pReelSet.AttachPaylineShapes(paylines);
			pReelSet.AttachPaylineColors(paylineColors);
			pReelSet.SetBetPerLine(betPerLine);
			pReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);

			for (int i = 0; i < QuickHitWildRedSuperWheelSlotEnums.NUM_OF_REELS; i++)
			{
				// The reels' rects stand from the fifth to the first.
				PhantomRect rect = assetMap.Coords.GetRect(QuickHitWildRedSuperWheelSlotEnums.COORDS_Reel1 - i);
				HydraSlotReel pReel = new HydraSlotReel(i, symbols, reelProbs[i], QuickHitWildRedSuperWheelSlotEnums.NUM_OF_ROWS, rect, true);
				pReel.SetUseDirectSymbolSizeOption(true);
				// Each reel has its own stop sound, indexed like the reels.
				pReel.SetReelStopSound(assetMap.samples_Block_ReelStop[i]);
				pReelSet.Add(pReel);
			}
			pReelSet.AttachPaylineRenderer(new HydraPaylineRendererHD(null, null));

			// Only the main set starts active; SwitchReelSets later activates exactly one set at a
			// time.
			bool bActive = (reelSetID == QuickHitWildRedSuperWheelSlotEnums.REEL_SET_MAIN);
			pReelSet.SetIsActive(bActive);
			pReelSet.SetIsVisible(bActive);
			pReelSet.SetDoBroadcastLineInfo(bActive);
			pReelSet.Init();
			pListReelSets.Add(pReelSet);
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			PhantomPoint pCenter = assetMap.Coords.GetMidPoint(QuickHitWildRedSuperWheelSlotEnums.COORDS_BackgroundRect);
			PhantomPoint pWheel = assetMap.Coords.GetMidPoint(QuickHitWildRedSuperWheelSlotEnums.COORDS_WheelRect);
			spriteReelPlate = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.aeComp_BKG_ReelScreen, pCenter, 1f);
			pSprite_WheelFrame = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.aeComp_FG_WheelFrame, pWheel, 0f);
			pSprite_OuterWheel = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.aeComp_FG_OuterWheel, pWheel, 0f);
			pSprite_InnerWheel = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.aeComp_FG_QHWheel, pWheel, 0f);
			pSprite_PressToSpin = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.aeComp_CEL_SuperWheel, pCenter, 0f);
			pSprite_Congrats = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.aeComp_CEL_Congrats, pCenter, 0f);
			PhantomRect pRectTally = assetMap.Coords.GetRect(QuickHitWildRedSuperWheelSlotEnums.COORDS_CongratsTally);
			pSprite_TallyFont = PhantomSpriteFactory.CreateFontSprite(assetMap.font_TallyFont, pRectTally.Center(), 0f, string.Empty, pRectTally.w);
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();

			pSlotCelebrationManager = new HydraSlotCelebrations(m_bShowAsCash);
			pSlotCelebrationManager.InitBaseSamples(assetMap.samples_QHB_CreditRack, null);
			pSlotCelebrationManager.InitFreeSpinSamples(assetMap.sample_QHSWWR_FG_Loop, assetMap.sample_QHSWWR_FG_CreditSync, assetMap.sample_QHSWWR_FG_CreditStop);
		}

		/// <summary>
		/// The free games multiply their pays by the multiplier wheel's stop.
		/// </summary>
		public override int GetMultiplierForPayout()
		{
			return (m_bDoingFreeSpins && iFreeGamesSet == QuickHitWildRedSuperWheelSlotEnums.REEL_SET_X_FREE) ? iFreeGamesMultiplier : 1;
		}

		public int GetCurrentSetID()
		{
			return m_bDoingFreeSpins ? iFreeGamesSet : QuickHitWildRedSuperWheelSlotEnums.REEL_SET_MAIN;
		}

		public override void HandleReelLandedEvent(int reelSetID, int reelID)
		{
			HydraReelSet pSet = pListReelSets.At(reelSetID);

			// The anticipation sample plays in free games too. Reels 0 and 1 take the first
			// sample, 2 and 3 the second, and 4 the third, or the last when fewer exist.
			if (pSet.GetNumberOfSymbolsOnReel(reelID, QuickHitWildRedSuperWheelSlotEnums.SYMBOL_I_BONUS) > 0)
			{
				assetMap.samples_QHWRWR_Ant[System.Math.Min(reelID / 2, assetMap.samples_QHWRWR_Ant.Length - 1)].Play();
			}
			if (pSet.GetNumberOfSymbolsOnReel(reelID, QuickHitWildRedSuperWheelSlotEnums.SYMBOL_J_QUICK_HIT) > 0)
			{
				assetMap.sample_QHSWWR_QuickHitAnt.Play();
			}
			// Each landed reel stops the next one 150 ms later, so the reels stop left to right.
			if (reelID < pSet.GetNumberOfReels() - 1)
			{
				pSet.StopReel(reelID + 1, REEL_STOP_DELAY);
			}
		}

		private BonusInformation NewBonus(int iID, bool bPays)
		{
			BonusInformation pBonus = new BonusInformation();
			pBonus.eTaskType = BonusRoundTasks.BONUS;
			pBonus.iUniqueID = iID;
			// The wheel bonus passes true and the tally passes false.
			pBonus.bNeedsToShowPaylineInfo = bPays;
			pBonus.fTimeToShowTriggered = 0f;
			pBonus.fTimeToTransitionOutOf = 0f;
			return pBonus;
		}

		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);

			// Free games never start the wheel; base spins need three or more super wheel symbols
			// on set 0.
			if (m_bDoingFreeSpins || GetNumberOfSymbols(QuickHitWildRedSuperWheelSlotEnums.REEL_SET_MAIN, QuickHitWildRedSuperWheelSlotEnums.SYMBOL_I_BONUS, true) < MIN_SUPER_WHEEL_SYMBOLS)
			{
				return;
			}
			// Both wheels' stops are drawn now; the free games' kinds queue their free games.
			pMath.GetWedgeStopForOuterWheel();
			// These calls keep a fixed order: outer stop, then game type, then inner stop, then
			// the award for that game type.
			iGameType = pMath.GetSuperWheelGameType();
			pMath.GetWedgeStopForInnerWheel();
			// Cleared before the branches, so the free games kinds leave the wheel paying nothing.
			lWheelWinAmount = 0;
			// The wheel bonus always queues first, and any free games queue after it.
			AddBonusToQueue(NewBonus(QuickHitWildRedSuperWheelSlotEnums.SUPER_WHEEL_BONUS_ID, true), theQueue);
			if (iGameType == QuickHitWildRedSuperWheelMathModel.iQuickHitGame)
			{
				// For example, if the scatter pay for the wheel's Quick Hit count is 10 and the
				// total bet is 300, the wheel pays 10 × 300 = 3000.
				lWheelWinAmount = pMath.GetQuickHitScatterPay(pMath.GetNumberOfQHSymbolsFromWheel()) * GetTotalBetAmount(true);
			}
			else if (iGameType == QuickHitWildRedSuperWheelMathModel.iXPaysGame)
			{
				// For example, a multiplier of 5 at a total bet of 300 pays 1500.
				lWheelWinAmount = pMath.GetXPaysMultiplier() * GetTotalBetAmount(true);
			}
			else if (iGameType == QuickHitWildRedSuperWheelMathModel.iFreeGames)
			{
				pMath.GetFreeSpinsMultiplierLandingIndex();
				iFreeGamesSet = QuickHitWildRedSuperWheelSlotEnums.REEL_SET_X_FREE;
				// Stored now and applied by GetMultiplierForPayout on every free game of set
				// X_FREE.
				iFreeGamesMultiplier = pMath.GetFreeSpinWinMultiplier();
				pBonusInfo_FreeGames.iFreeSpinCount = pMath.GetNumberOfFreeSpins();
				AddBonusToQueue(pBonusInfo_FreeGames, theQueue);
			}
			else if (iGameType == QuickHitWildRedSuperWheelMathModel.iWildFreeGames)
			{
				pMath.GetWildsAddedLandingIndex();
				iFreeGamesSet = REEL_SET_WILD_FREE;
				iFreeGamesMultiplier = 1;
				// The clamp keeps REEL_SET_WILD_FREE + iWildsAdded on the last wild strip set:
				// with a count of 4, a draw of 6 becomes 3.
				iWildsAdded = System.Math.Min(pMath.GetNumberOfWildsAdded(), QuickHitWildRedSuperWheelSlotEnums.REEL_SET_WILD_FREE_COUNT - 1);
				pBonusInfo_FreeGames.iFreeSpinCount = pMath.GetNumberOfWildFreeSpins();
				AddBonusToQueue(pBonusInfo_FreeGames, theQueue);
			}
		}

		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);

			if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0)
			{
				// The tally queues once the last free game has paid and none remain.
				AddBonusToQueue(NewBonus(QuickHitWildRedSuperWheelSlotEnums.TALLY_BONUS_ID, false), theQueue);
			}
		}

		public override void InitBonus()
		{
			base.InitBonus();

			float fTime = PhantomUtil.PhantomGetTimeMS();
			pSprite_Timer.ClearActionsQueue();
			if (GetCurrentBonusID() == QuickHitWildRedSuperWheelSlotEnums.SUPER_WHEEL_BONUS_ID)
			{
				// The wheels wait for a touch to turn.
				iSubstate = QuickHitWildRedSuperWheelSlotEnums.SUBSTATE_WHEELS_WAITING_FOR_INPUT;
				assetMap.sample_QHSWWR_Wheel_TransIn.Play();
				// The inner wheel stays hidden until the outer wheel's spin ends.
				ShowComposition(fTime, pSprite_WheelFrame);
				ShowComposition(fTime, pSprite_OuterWheel);
				ShowComposition(fTime, pSprite_PressToSpin);
			}
			else if (GetCurrentBonusID() == QuickHitWildRedSuperWheelSlotEnums.TALLY_BONUS_ID)
			{
				pSlotCelebrationManager.StopFreeSpinMusic(500f);
				assetMap.sample_QHSWWR_FG_TransOut.Play();
				pSprite_TallyFont.SetText(HydraUtil.GetMoneyStringFromPennies(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, m_iBetPerLine >= 100, false, m_iBetPerLine >= 100, 0));
				pSprite_TallyFont.QueueFade(fTime, 0f, 1f, 250f);
				ShowComposition(fTime, pSprite_Congrats);
				pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : SHOW_TIME);
			}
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

			// Every step below first waits for the timer's current countdown to finish.
			if (!pSprite_Timer.ActionsComplete())
			{
				return;
			}
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if (GetCurrentBonusID() == QuickHitWildRedSuperWheelSlotEnums.SUPER_WHEEL_BONUS_ID)
			{
				switch (iSubstate)
				{
					case QuickHitWildRedSuperWheelSlotEnums.SUBSTATE_WHEELS_WAITING_FOR_INPUT:
						// Without instant spins, the wheel waits here frame after frame until a
						// mouse button or touch is released.
						if (!PhantomUtil.IsMouseButtonUp() && !bInstaSpinsEnabled)
						{
							return;
						}
						assetMap.sample_QHSWWR_Wheel_PlayerTouch.Play();
						assetMap.sample_QHSWWR_Wheel_OuterWheelSpin.Play();
						HideComposition(pSprite_PressToSpin);
						iSubstate = QuickHitWildRedSuperWheelSlotEnums.SUBSTATE_OUTER_WHEEL_SPINNING;
						// Each spin waits 2000 ms and the landing 1000 ms, so after the touch the
						// wheel takes at least 5000 ms; instant spins make every wait zero.
						pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : WHEEL_SPIN_TIME);
						return;
					case QuickHitWildRedSuperWheelSlotEnums.SUBSTATE_OUTER_WHEEL_SPINNING:
						// The outer wheel's stop names the inner wheel, which turns next.
						assetMap.sample_QHSWWR_Wheel_OuterWheelHit.Play();
						assetMap.sample_QHSWWR_Wheel_InnerWheelSpin.Play();
						// The inner wheel's art is swapped for the named game's wheel before it
						// fades in.
						pSprite_InnerWheel.CreateFromAnimatingTileMap(GetInnerWheel());
						ShowComposition(fTime, pSprite_InnerWheel);
						iSubstate = QuickHitWildRedSuperWheelSlotEnums.SUBSTATE_INNER_WHEEL_SPINNING;
						pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : WHEEL_SPIN_TIME);
						return;
					case QuickHitWildRedSuperWheelSlotEnums.SUBSTATE_INNER_WHEEL_SPINNING:
						assetMap.sample_QHSWWR_Wheel_InnerWheelHit.Play();
						iSubstate = QuickHitWildRedSuperWheelSlotEnums.SUBSTATE_INNER_WHEEL_LANDED;
						pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : SHOW_TIME);
						return;
				}
				// The landed substate has no case, so after its wait the switch falls through to
				// here and the wheel bonus closes.
				iSubstate = QuickHitWildRedSuperWheelSlotEnums.SUBSTATE_WHEELS_BONUS_NOT_ACTIVE;
				// The wheel's credits become the bonus win, which is zero for the free games
				// kinds.
				m_i64BonusWinAmount = lWheelWinAmount;
				if (lWheelWinAmount > 0)
				{
					assetMap.sample_QHSWWR_Wheel_TransOutCreditWin.Play();
				}
				HideComposition(pSprite_WheelFrame);
				HideComposition(pSprite_OuterWheel);
				HideComposition(pSprite_InnerWheel);
			}
			else if (GetCurrentBonusID() == QuickHitWildRedSuperWheelSlotEnums.TALLY_BONUS_ID)
			{
				HideComposition(pSprite_Congrats);
				pSprite_TallyFont.SetText(string.Empty);
			}
			CheckPayoutStatus();
		}

		// The inner wheel of the game the outer wheel named.
		private AnimatingAEComposition GetInnerWheel()
		{
			if (iGameType == QuickHitWildRedSuperWheelMathModel.iXPaysGame)
			{
				return assetMap.aeComp_FG_FGXPaysWheel;
			}
			if (iGameType == QuickHitWildRedSuperWheelMathModel.iFreeGames)
			{
				return assetMap.aeComp_FG_FGXWheel;
			}
			if (iGameType == QuickHitWildRedSuperWheelMathModel.iWildFreeGames)
			{
				return assetMap.aeComp_FG_WFGWheel1;
			}
			// Quick Hit, and any type not matched above, fall back to the Quick Hit wheel.
			return assetMap.aeComp_FG_QHWheel;
		}

		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			assetMap.sample_QHSWWR_FG_TransIn.Play();
			pSlotCelebrationManager.StartFreeSpinMusic();
			SetFreeSpinWinOffset();
			// Restripping happens before SwitchReelSets so that the randomized start positions
			// fall on the new strips.
			if (iFreeGamesSet == REEL_SET_WILD_FREE)
			{
				// The wild free games' reels take the strips with the wilds the wheel added.
				QuickHitWildRedSuperWheelReelSet pSet = (QuickHitWildRedSuperWheelReelSet)pListReelSets.At(REEL_SET_WILD_FREE);
				// For example, with 2 wilds added, REEL_SET_WILD_FREE + 2 selects the math's
				// strips, and reel i then takes strip i at its full length.
				int[][] iStrips = pMath.GetReelProbsForSet(REEL_SET_WILD_FREE + iWildsAdded);
				for (int i = 0; i < pSet.GetNumberOfReels(); i++)
				{
					pSet.GetReel(i).InitReelStrip(iStrips[i], iStrips[i].Length);
				}
				pSet.WildsAdded = iWildsAdded;
			}
			SwitchReelSets(iFreeGamesSet);
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			SwitchReelSets(QuickHitWildRedSuperWheelSlotEnums.REEL_SET_MAIN);
		}

		private void SwitchReelSets(int iActiveSet)
		{
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				HydraReelSet pSet = pListReelSets.At(i);
				bool bActive = (i == iActiveSet);
				// Only a set other than the main one is randomized on entry; the base set keeps
				// its last stop when the free games end.
				if (bActive && i != QuickHitWildRedSuperWheelSlotEnums.REEL_SET_MAIN)
				{
					pSet.RandomizeReels();
				}
				pSet.SetIsActive(bActive);
				pSet.SetIsVisible(bActive);
				pSet.SetDoBroadcastLineInfo(bActive);
			}
		}

		public override void UpdateGameObjects()
		{
			base.UpdateGameObjects();

			pSprite_Timer.Update();
			pSprite_WheelFrame.Update();
			pSprite_OuterWheel.Update();
			pSprite_InnerWheel.Update();
			pSprite_PressToSpin.Update();
			pSprite_Congrats.Update();
			pSprite_TallyFont.Update();
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			// The frame draws over both wheels, with the press to spin banner, the congrats and
			// the tally font on top.
			pSprite_OuterWheel.Draw();
			pSprite_InnerWheel.Draw();
			pSprite_WheelFrame.Draw();
			pSprite_PressToSpin.Draw();
			pSprite_Congrats.Draw();
			pSprite_TallyFont.Draw();
		}
	}
}
