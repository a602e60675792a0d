namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.Devilicious
{
	/// <summary>
	/// Five reels of three rows on its payline config, with a hot zone reel set spinning over
	/// them (base reel sets 0 and 1, free reel sets 2 and 3). Every symbol a hot zone lands on
	/// turns wild before the spin pays; a wheel symbol it lands on starts the wheel, where a
	/// touch spins the credit and the multiplier wheels; a free games symbol starts the tile pick,
	/// whose prize found three times gives the free games, on which each hot zone pays credits.
	/// The reels' mystery stacks show the symbols the math draws for the spin.
	/// </summary>
	public class DeviliciousSlotGame : HydraReelSlotGame
	{
		// Symbols, in the order of the asset map's symbol list: 0 the logo wild, 1 to 10 the
		// paying symbols, 11 the wheel, 12 the free games, 14 the hot zone (a wild on the reels
		// it turns), 15 the hot zone set's empty cell.
		public const int SYMBOL_LOGO_WILD = 0;
		public const int SYMBOL_WHEEL = 11;
		public const int SYMBOL_FREE_GAMES = 12;
		public const int SYMBOL_HOT_ZONE = 14;
		public const int SYMBOL_EMPTY = 15;
		public const int REEL_SET_BASE = 0;
		public const int REEL_SET_BASE_HOT_ZONE = 1;
		public const int REEL_SET_FREE = 2;
		public const int REEL_SET_FREE_HOT_ZONE = 3;
		public const int NUM_REELS = 5;
		public const int NUM_ROWS = 3;
		// Wedges of each wheel (made for this build, as many as the math's wheel tables hold).
		public const int WHEEL_WEDGES = 12;
		private const float REEL_STOP_DELAY = 150f;
		private const float WHEEL_SPIN_TIME = 4000f;

		// Bonus ids of the queued rounds.
		public const int BONUS_ID_HOT_ZONE = 1;
		public const int BONUS_ID_WHEEL = 2;
		public const int BONUS_ID_PICK = 3;
		public const int BONUS_ID_FREE_SPINS = 4;
		public const int BONUS_ID_RETRIGGER = 5;

		// Steps of the wheel.
		private const int WHEEL_WAIT = 0;
		private const int WHEEL_SPIN = 1;
		private const int WHEEL_AWARD = 2;
		private const int WHEEL_DONE = 3;

		// Coord lines of the game (made for this build): the screen, the reels' middle, the tiles
		// and symbols of DeviliciousSlotEnums, the wheel, the tally text, the five reels.
		private const int COORDS_SCREEN = 0;
		private const int COORDS_REELS_MID = 1;
		private const int COORDS_WHEEL = 32;
		private const int COORDS_TALLY = 33;
		private const int COORDS_REEL1 = 36;

		private DeviliciousAssetMap assetMap;
		private DeviliciousMathModel pMath;

		private PhantomSprite[] pSprites_Backgrounds = new PhantomSprite[4];
		private PhantomSprite[] pSprites_ReelFrameBackgrounds = new PhantomSprite[2];
		private PhantomSprite[] pSprites_ReelFrames = new PhantomSprite[2];
		private PhantomSprite pSprite_WheelOuter;
		private PhantomSprite pSprite_WheelInner;
		private PhantomSprite pSprite_WheelArrow;
		private PhantomSprite pSprite_WheelSpin;
		private PhantomSprite pSprite_WheelSelect;
		private PhantomSprite pSprite_Tally;
		private PhantomSprite pSprite_Timer = new PhantomSprite();

		private HydraPhantomButtonPalette pPalette_Tiles;
		private HydraPickemBonus pickemBonus;
		private DeviliciousPickemMediaController mc_Pickem;
		private BonusInformation pBonusInfo_FreeSpins;

		private int iHotZones;
		private int iWheelHits;
		private int iFreeGamesHits;
		private int iFreeGamesScenario;
		private int iWheelState;
		private int iCreditStop;
		private int iMultiplierStop;

		public DeviliciousSlotGame()
		{
		}

		public override string GetSlotName()
		{
			return "Devilicious";
		}

		public override PhantomSample GetIntroMusic()
		{
			return assetMap.samples_Intro[(int)Game.BaseGame];
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			assetMap = new DeviliciousAssetMap(atlas);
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

		// The asset map builds the math model with its payline config; the mystery stacks are
		// given their symbols before the reels first show.
		public override void InitMathModel()
		{
			base.InitMathModel();
			pMath = assetMap.mathModel;
			mathModel = pMath;
			mathModel.ResetReelProbs(false);
		}

		protected override void InitBaseGameCoords()
		{
			base.InitBaseGameCoords();
			pList_HydraBaseCoords.ReplaceAt(0, assetMap.Coords.GetRect(COORDS_SCREEN));
		}

		private static bool IsHotZoneSet(int iSet)
		{
			return iSet == REEL_SET_BASE_HOT_ZONE || iSet == REEL_SET_FREE_HOT_ZONE;
		}

		// The main sets' wilds are the logo and the hot zone; the hot zone sets pay nothing.
		private HydraSymbol[] CreateSymbols(int iSet)
		{
			HydraSymbol[] pSymbols = assetMap.CreateSymbolList(iSet);
			if (IsHotZoneSet(iSet))
			{
				foreach (HydraSymbol pSymbol in pSymbols)
				{
					pSymbol.SetSymbolPay(new int[NUM_REELS]);
				}
				return pSymbols;
			}
			int iGame = iSet / 2;
			pSymbols[SYMBOL_LOGO_WILD].SetWildBehavior(true, true);
			pSymbols[SYMBOL_HOT_ZONE].SetWildBehavior(true, true);
			foreach (HydraSymbol pSymbol in pSymbols)
			{
				if (pSymbol.GetIndex() != SYMBOL_EMPTY)
				{
					assetMap.GetAEComp(iGame, (DeviliciousSymbol)pSymbol);
				}
			}
			return pSymbols;
		}

		protected override void InitReelSets()
		{
			base.InitReelSets();

			PaylineConfigData pConfig = assetMap.paylineConfigData_Game;
			for (int set = REEL_SET_BASE; set <= REEL_SET_FREE_HOT_ZONE; set++)
			{
				InitReelSet(set, m_iBetPerLine, CreateSymbols(set), pConfig.GetPaylineShapes(), pConfig.GetPaylineColors(), pMath.GetReelProbsForSet(set));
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
				HydraSlotReel pReel = new HydraSlotReel(i, symbols, reelProbs[i], NUM_ROWS, assetMap.Coords.GetRect(COORDS_REEL1 + i), true);
				if (!IsHotZoneSet(reelSetID))
				{
					pReel.SetReelStopSound(assetMap.samples_ReelStops[i]);
				}
				pReelSet.Add(pReel);
			}

			pReelSet.AttachPaylineRenderer(new HydraPaylineRenderer((PhantomTexture)null, (PhantomTexture)null));

			bool bActive = (reelSetID == REEL_SET_BASE || reelSetID == REEL_SET_BASE_HOT_ZONE);
			pReelSet.SetIsActive(bActive);
			pReelSet.SetIsVisible(bActive);
			pReelSet.SetDoBroadcastLineInfo(bActive && !IsHotZoneSet(reelSetID));
			pReelSet.Init();
			pListReelSets.Add(pReelSet);
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			PhantomPoint pMid = assetMap.Coords.GetMidPoint(COORDS_REELS_MID);
			for (int i = 0; i < pSprites_Backgrounds.Length; i++)
			{
				pSprites_Backgrounds[i] = assetMap.CreateSpriteBackground(pMid, i);
				pSprites_Backgrounds[i].SetFadeLevel(i == (int)Game.BaseGame ? 1f : 0f);
			}
			for (int i = (int)Game.BaseGame; i <= (int)Game.FreeGames; i++)
			{
				pSprites_ReelFrameBackgrounds[i] = assetMap.CreateSpriteReelFrameBackground(pMid, i);
				pSprites_ReelFrames[i] = assetMap.CreateSpriteReelFrame(i);
				pSprites_ReelFrameBackgrounds[i].SetFadeLevel(i == (int)Game.BaseGame ? 1f : 0f);
				pSprites_ReelFrames[i].SetFadeLevel(i == (int)Game.BaseGame ? 1f : 0f);
			}

			PhantomPoint pWheel = assetMap.Coords.GetMidPoint(COORDS_WHEEL);
			pSprite_WheelOuter = assetMap.CreateSprite(assetMap.string_WB_WheelOuter, DeviliciousAssetMap.ASSET_TEXTURE, pWheel);
			pSprite_WheelInner = assetMap.CreateSprite(assetMap.string_WB_WheelInner, DeviliciousAssetMap.ASSET_AECOMP, pWheel);
			pSprite_WheelArrow = assetMap.CreateSprite(assetMap.string_WB_Arrow, DeviliciousAssetMap.ASSET_AECOMP, pWheel);
			pSprite_WheelSpin = assetMap.CreateSprite(assetMap.string_WB_SpinTheWheel, DeviliciousAssetMap.ASSET_AECOMP, pWheel);
			pSprite_WheelSelect = assetMap.CreateSprite(assetMap.string_WB_SelectWedge, DeviliciousAssetMap.ASSET_AECOMP, pWheel);
			foreach (PhantomSprite pSprite in new[] { pSprite_WheelOuter, pSprite_WheelInner, pSprite_WheelArrow, pSprite_WheelSpin, pSprite_WheelSelect })
			{
				pSprite.SetFadeLevel(0f);
			}
			pSprite_Tally = assetMap.CreateSpriteCelebrationFont();
			pSprite_Tally.SetMidPosition(assetMap.Coords.GetMidPoint(COORDS_TALLY));
			pSprite_Tally.SetFadeLevel(0f);

			// One tile of the pick over each of the fifteen reel positions.
			pPalette_Tiles = new HydraPhantomButtonPalette();
			for (int i = 0; i < DeviliciousSlotEnums._iReelRectCoordIDs.Length; i++)
			{
				PhantomRect rect = assetMap.Coords.GetRect(DeviliciousSlotEnums._iReelRectCoordIDs[i]);
				HydraPhantomButton button = new HydraPhantomButton(rect, rect.Center(), null, null, null, null);
				button.SetEventID(i);
				pPalette_Tiles.AddButton(button);
			}
			pPalette_Tiles.SetAllChildrenActive(false);
			pPalette_Tiles.SetActive(false);
		}

		public override void InitPaycharts()
		{
			m_pPaychartObject = new HydraPaychart();
			m_pPaychartObject.AddPaychartPageSprite(assetMap.CreateSpriteBackground(assetMap.Coords.GetMidPoint(COORDS_REELS_MID), (int)Game.BaseGame));
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();

			pSlotCelebrationManager = new HydraSlotCelebrations(m_bShowAsCash);
			pSlotCelebrationManager.InitBaseSamples(assetMap.samples_BangUps[(int)Game.BaseGame], null);
			pSlotCelebrationManager.InitFreeSpinSamples(assetMap.samples_Ambient[(int)Game.FreeGames], assetMap.samples_BangUps[(int)Game.FreeGames][0], assetMap.samples_Snaps[(int)Game.FreeGames][0]);
		}

		private int GetMainSetID()
		{
			return m_bDoingFreeSpins ? REEL_SET_FREE : REEL_SET_BASE;
		}

		// The main reels stop one after another, each with the hot zone reel over it (only the
		// first active set's first reel is stopped by the spin).
		public override void HandleReelLandedEvent(int reelSetID, int reelID)
		{
			if (IsHotZoneSet(reelSetID))
			{
				return;
			}
			HydraReelSet pSet = pListReelSets.At(reelSetID);
			pListReelSets.At(reelSetID + 1).StopReel(reelID, 0f);
			if (reelID < pSet.GetNumberOfReels() - 1)
			{
				pSet.StopReel(reelID + 1, REEL_STOP_DELAY);
			}
		}

		/// <summary>
		/// The cells the hot zones landed on in the last spin.
		/// </summary>
		public int GetHotZoneCount()
		{
			return iHotZones;
		}

		// Every symbol under a hot zone turns into the hot zone wild; the wheel and free games
		// symbols it lands on are counted for their bonuses.
		private void CountHotZones()
		{
			HydraReelSet pMain = pListReelSets.At(GetMainSetID());
			HydraReelSet pHot = pListReelSets.At(GetMainSetID() + 1);
			iHotZones = 0;
			iWheelHits = 0;
			iFreeGamesHits = 0;
			for (int reel = 0; reel < NUM_REELS; reel++)
			{
				for (int row = 1; row <= NUM_ROWS; row++)
				{
					if (pHot.GetSymbolImageIndex(reel, row) != SYMBOL_HOT_ZONE)
					{
						continue;
					}
					iHotZones++;
					int iSymbol = pMain.GetSymbolImageIndex(reel, row);
					iWheelHits += iSymbol == SYMBOL_WHEEL ? 1 : 0;
					iFreeGamesHits += iSymbol == SYMBOL_FREE_GAMES ? 1 : 0;
				}
			}
		}

		private void TurnHotZonesWild()
		{
			HydraReelSet pMain = pListReelSets.At(GetMainSetID());
			HydraReelSet pHot = pListReelSets.At(GetMainSetID() + 1);
			for (int reel = 0; reel < NUM_REELS; reel++)
			{
				for (int row = 1; row <= NUM_ROWS; row++)
				{
					if (pHot.GetSymbolImageIndex(reel, row) == SYMBOL_HOT_ZONE)
					{
						pMain.SetSymbolType(reel, row, SYMBOL_HOT_ZONE);
					}
				}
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

			CountHotZones();
			if (iHotZones > 0)
			{
				AddBonusToQueue(NewBonus(BONUS_ID_HOT_ZONE), theQueue);
			}
		}

		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);

			if (iWheelHits > 0)
			{
				AddBonusToQueue(NewBonus(BONUS_ID_WHEEL), theQueue);
			}
			if (iFreeGamesHits > 0)
			{
				AddBonusToQueue(NewBonus(m_bDoingFreeSpins ? BONUS_ID_RETRIGGER : BONUS_ID_PICK), theQueue);
			}
		}

		public override void InitBonus()
		{
			base.InitBonus();

			float fTime = PhantomUtil.PhantomGetTimeMS();
			int iBonus = GetCurrentBonusID();
			pSprite_Timer.ClearActionsQueue();

			if (iBonus == BONUS_ID_HOT_ZONE)
			{
				assetMap.sample_HotZone_Hit[m_bDoingFreeSpins ? (int)Game.FreeGames : (int)Game.BaseGame].Play();
				TurnHotZonesWild();
				// On the free games each hot zone pays the credits of the picked prize's row, the
				// more hot zones the more.
				if (m_bDoingFreeSpins)
				{
					m_i64BonusWinAmount = pMath.GetHotZoneCredits(iFreeGamesScenario)[iHotZones - 1] * m_iBetPerLine;
				}
				pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : 500f);
			}
			else if (iBonus == BONUS_ID_WHEEL)
			{
				assetMap.samples_BonusHit[0].Play();
				assetMap.samples_Ambient[(int)Game.WheelGame].Play();
				ShowWheel(true);
				iWheelState = WHEEL_WAIT;
			}
			else if (iBonus == BONUS_ID_PICK)
			{
				assetMap.samples_BonusHit[1].Play();
				assetMap.samples_Ambient[(int)Game.Pickem].Play();
				pSprites_Backgrounds[(int)Game.Pickem].SetFadeLevel(1f);
				// A new controller draws a new field of prizes.
				mc_Pickem = new DeviliciousPickemMediaController(assetMap, pMath, pPalette_Tiles);
				pickemBonus = new HydraPickemBonus(mc_Pickem, pPalette_Tiles, bInstaSpinsEnabled, bInstaSpinsEnabled);
				pickemBonus.ResetState();
			}
			else if (iBonus == BONUS_ID_RETRIGGER)
			{
				assetMap.samples_BonusHit[2].Play();
				AdjustNumberOfFreeSpins(pMath.GetNumberOfInitialFreeSpins(iFreeGamesScenario), true);
			}
		}

		private void ShowWheel(bool bShow)
		{
			float fLevel = bShow ? 1f : 0f;
			pSprites_Backgrounds[(int)Game.WheelGame].SetFadeLevel(fLevel);
			pSprite_WheelOuter.SetFadeLevel(fLevel);
			pSprite_WheelInner.SetFadeLevel(fLevel);
			pSprite_WheelArrow.SetFadeLevel(fLevel);
			pSprite_WheelSpin.SetFadeLevel(fLevel);
			if (bShow)
			{
				pSprite_WheelArrow.StartAnimation();
				pSprite_WheelSpin.StartAnimation();
			}
			else
			{
				pSprite_WheelSelect.SetFadeLevel(0f);
				pSprite_Tally.SetFadeLevel(0f);
			}
		}

		/// <summary>
		/// The wedges the wheels last stopped on: the credit wheel's and the multiplier wheel's.
		/// </summary>
		public int[] GetWheelStops()
		{
			return new int[] { iCreditStop, iMultiplierStop };
		}

		// A touch spins both wheels to the wedges the math draws; the credits times the
		// multiplier pay at the bet per line.
		private void UpdateWheel()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if (iWheelState == WHEEL_WAIT)
			{
				if (!PhantomUtil.IsMouseButtonUp() && !bInstaSpinsEnabled)
				{
					return;
				}
				iCreditStop = pMath.GetNextWheelStop(true);
				iMultiplierStop = pMath.GetNextWheelStop(false);
				pSprite_WheelSpin.SetFadeLevel(0f);
				assetMap.sample_wheel_spin_10sec.Play();
				float fSpin = bInstaSpinsEnabled ? 0f : WHEEL_SPIN_TIME;
				pSprite_WheelOuter.QueueRotation(fTime, fSpin, 0f, 720f + iCreditStop * 360f / WHEEL_WEDGES);
				pSprite_WheelInner.QueueRotation(fTime, fSpin, 0f, -720f - iMultiplierStop * 360f / WHEEL_WEDGES);
				pSprite_Timer.QueueDummyAction(fTime, fSpin);
				iWheelState = WHEEL_SPIN;
			}
			else if (iWheelState == WHEEL_SPIN)
			{
				assetMap.sample_wheel_spin_10sec.Stop();
				assetMap.sample_wheel_stop.Play();
				m_i64BonusWinAmount = (long)pMath.GetValueForWheelStop(true, iCreditStop) * pMath.GetValueForWheelStop(false, iMultiplierStop) * m_iBetPerLine;
				pSprite_WheelSelect.SetFadeLevel(1f);
				pSprite_WheelSelect.QueueStartAnimation(fTime);
				pSprite_Tally.SetText(HydraUtil.GetMoneyStringFromPennies(m_i64BonusWinAmount, m_iBetPerLine >= 100, false, m_iBetPerLine >= 100, 0));
				pSprite_Tally.SetFadeLevel(1f);
				assetMap.sample_total_box.Play();
				pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : 2000f);
				iWheelState = WHEEL_DONE;
			}
			else if (iWheelState == WHEEL_DONE)
			{
				assetMap.samples_Ambient[(int)Game.WheelGame].Stop();
				ShowWheel(false);
				CheckPayoutStatus();
			}
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();

			int iBonus = GetCurrentBonusID();
			if (iBonus == BONUS_ID_PICK)
			{
				pickemBonus.UpdateBonus();
				if (pickemBonus.IsFinished())
				{
					EndPick();
				}
				return;
			}
			if (!pSprite_Timer.ActionsComplete())
			{
				return;
			}
			if (iBonus == BONUS_ID_WHEEL)
			{
				UpdateWheel();
				return;
			}
			CheckPayoutStatus();
		}

		// The prize found three times gives its free games, on the free reels.
		private void EndPick()
		{
			iFreeGamesScenario = (int)mc_Pickem.AwardedPrize().iPrizeValue;
			mc_Pickem.DeInit();
			mc_Pickem = null;
			pickemBonus = null;
			pPalette_Tiles.SetAllChildrenActive(false);
			pPalette_Tiles.SetActive(false);
			assetMap.samples_Ambient[(int)Game.Pickem].Stop();
			pSprites_Backgrounds[(int)Game.Pickem].SetFadeLevel(0f);
			pBonusInfo_FreeSpins.iFreeSpinCount = pMath.GetNumberOfInitialFreeSpins(iFreeGamesScenario);
			AddBonusToQueue(pBonusInfo_FreeSpins, m_BonusQueue);
			assetMap.samples_Intro[(int)Game.FreeGames].Play();
			pSlotCelebrationManager.StartFreeSpinMusic();
			SetFreeSpinWinOffset();
			CheckPayoutStatus();
		}

		/// <summary>
		/// The free games' prize picked last (its row of hot zone credits and free games).
		/// </summary>
		public int GetFreeGamesScenario()
		{
			return iFreeGamesScenario;
		}

		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			SwitchReelSets(true);
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			if (pSprites_Backgrounds[(int)Game.FreeGames].GetFadeLevel() > 0f)
			{
				pSlotCelebrationManager.StopFreeSpinMusic(500f);
				assetMap.sample_outro.Play();
			}
			SwitchReelSets(false);
		}

		private void SwitchReelSets(bool bFree)
		{
			for (int set = REEL_SET_BASE; set <= REEL_SET_FREE_HOT_ZONE; set++)
			{
				HydraReelSet pSet = pListReelSets.At(set);
				bool bActive = (set >= REEL_SET_FREE) == bFree;
				if (bActive && bFree)
				{
					pSet.RandomizeReels();
				}
				pSet.SetIsActive(bActive);
				pSet.SetIsVisible(bActive);
				pSet.SetDoBroadcastLineInfo(bActive && !IsHotZoneSet(set));
			}
			int iGame = bFree ? (int)Game.FreeGames : (int)Game.BaseGame;
			for (int i = (int)Game.BaseGame; i <= (int)Game.FreeGames; i++)
			{
				pSprites_Backgrounds[i].SetFadeLevel(i == iGame ? 1f : 0f);
				pSprites_ReelFrameBackgrounds[i].SetFadeLevel(i == iGame ? 1f : 0f);
				pSprites_ReelFrames[i].SetFadeLevel(i == iGame ? 1f : 0f);
			}
		}

		public override void UpdateGameObjects()
		{
			base.UpdateGameObjects();

			pSprite_Timer.Update();
			pPalette_Tiles.Update();
			if (pickemBonus != null)
			{
				pickemBonus.Update();
			}
			foreach (PhantomSprite pSprite in pSprites_Backgrounds)
			{
				pSprite.Update();
			}
			for (int i = 0; i < pSprites_ReelFrames.Length; i++)
			{
				pSprites_ReelFrameBackgrounds[i].Update();
				pSprites_ReelFrames[i].Update();
			}
			pSprite_WheelOuter.Update();
			pSprite_WheelInner.Update();
			pSprite_WheelArrow.Update();
			pSprite_WheelSpin.Update();
			pSprite_WheelSelect.Update();
			pSprite_Tally.Update();
		}

		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();
			pSprites_Backgrounds[(int)Game.BaseGame].Draw();
			pSprites_Backgrounds[(int)Game.FreeGames].Draw();
			pSprites_ReelFrameBackgrounds[(int)Game.BaseGame].Draw();
			pSprites_ReelFrameBackgrounds[(int)Game.FreeGames].Draw();
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			pSprites_ReelFrames[(int)Game.BaseGame].Draw();
			pSprites_ReelFrames[(int)Game.FreeGames].Draw();
			pSprites_Backgrounds[(int)Game.Pickem].Draw();
			if (pickemBonus != null)
			{
				pickemBonus.Draw();
				mc_Pickem.PostDraw();
			}
			pSprites_Backgrounds[(int)Game.WheelGame].Draw();
			pSprite_WheelOuter.Draw();
			pSprite_WheelInner.Draw();
			pSprite_WheelArrow.Draw();
			pSprite_WheelSpin.Draw();
			pSprite_WheelSelect.Draw();
			pSprite_Tally.Draw();
		}
	}
}
