using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
	/// <summary>
	/// The symbols, reel sets, spin and bonus flow of the game, written for this build from what
	/// its other files call. Five reel sets as the math names them: 0 the main set, 1 the free
	/// set, 2 to 4 the small sets; the main and small sets spin together in the base game. Symbol
	/// 0 is the wild and 11 the bonus symbol (the cheats land it on reels 1, 3 and 5): three of
	/// them on one set start the wheel (bonus 0), whose stops pay credits times the bet per line,
	/// open the Epic Chance cards (-201, bonus 1) or the around-the-board bonus (-202, bonus 2).
	/// The main set's wilds and bonus symbols are carried to the same places of the small sets as
	/// they land. The Epic Chance free spins card (-25) gives 25 free spins on the free set (bonus
	/// 3), where three bonus symbols add the math's retrigger spins. Each base spin the math draws
	/// its mid-spin feature: none, wild reels (landing wild in all their places) or the sets'
	/// multipliers (times each set's wins). The help screens' bundle loads when they first open.
	/// The bonus ids and the coordinate places of the reels are made for this build.
	/// </summary>
	public partial class EpicMonopolySlotGame : HydraReelSlotGame
	{
		private const int REEL_SET_MAIN = 0;
		private const int REEL_SET_FREE = 1;
		private const int NUM_REEL_SETS = 5;
		private const int SYMBOL_WILD = 0;
		private const int SYMBOL_BONUS = 11;
		private const int BONUS_SYMBOLS_NEEDED = 3;

		private const int BONUS_EPIC_WHEEL = 0;
		private const int BONUS_EPIC_CHANCE = 1;
		private const int BONUS_AROUND_THE_BOARD = 2;
		private const int BONUS_FREE_SPINS = 3;

		private const int WHEEL_CODE_EPIC_CHANCE = -201;
		private const int WHEEL_CODE_AROUND_THE_BOARD = -202;
		private const int CHANCE_CODE_AROUND_THE_BOARD = -110;
		private const int CHANCE_CODE_FREE_SPINS = -25;
		private const int CHANCE_FREE_SPINS = 25;
		private const int AROUND_THE_BOARD_ROLLS = 10;

		// coordinate places: the reels of set s are 1 + 5 * s to 5 + 5 * s, then the symbol sizes
		private const int COORDS_REEL_FIRST = 1;
		private const int COORDS_SYMBOL_MAIN = 26;
		private const int COORDS_SYMBOL_SMALL = 27;

		private int iWheelStop = -1;
		private int iWheelState = 0;

		#region Symbols and reel sets
		protected override void InitSymbolLists()
		{
			base.InitSymbolLists();

			PhantomRect rMain = assetMap_EpicMonopoly.coords_EpicMonopoly.GetRect(COORDS_SYMBOL_MAIN);
			PhantomRect rSmall = assetMap_EpicMonopoly.coords_EpicMonopoly.GetRect(COORDS_SYMBOL_SMALL);
			for (int i = 0; i < pSymbols_Main.Length; i++)
			{
				pSymbols_Main[i] = CreateSymbol(i, rMain);
				pSymbols_Free[i] = CreateSymbol(i, rMain);
				pSymbols_Small[i] = CreateSymbol(i, rSmall);
			}
		}

		private HydraSymbol CreateSymbol(int iSymbol, PhantomRect rSize)
		{
			HydraSymbol pSymbol = new HydraSymbol(iSymbol, assetMap_EpicMonopoly.pAnimTileMaps_Symbols[iSymbol].Clone(), rSize.w, rSize.h);
			pSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(iSymbol));
			pSymbol.SetWildBehavior(iSymbol == SYMBOL_WILD);
			pSymbol.SetIsBonusSymbol(iSymbol == SYMBOL_BONUS);
			return pSymbol;
		}

		protected override void InitReelSets()
		{
			for (int iSet = 0; iSet < NUM_REEL_SETS; iSet++)
			{
				iMultiplierToUse[iSet] = 1;
				HydraSymbol[] pSymbols = (iSet == REEL_SET_MAIN) ? pSymbols_Main : (iSet == REEL_SET_FREE ? pSymbols_Free : pSymbols_Small);
				InitReelSet(iSet, m_iBetPerLine, pSymbols, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), (mathModel as EpicMonopolyMathModel).GetReelProbsForSet(iSet));
			}
		}

		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			// the free set shows only in the free games; the main and small sets spin together
			pListReelSets.Add(CreateReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs, iSetID != REEL_SET_FREE));
			// each set's dummy twin never shows: it holds symbols set on it to read their pays
			dummyReelSets[iSetID] = CreateReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs, false);
		}

		private HydraReelSet CreateReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs, bool bBaseSet)
		{
			HydraReelSet pReelSet = new HydraReelSet();
			pReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			// a set's wins are times its multiplier of the spin's mid-spin feature
			pReelSet.AttachGetMultiplierForPayoutDelegate(() => GetMultiplierForPayout() * iMultiplierToUse[iSetID]);
			pReelSet.SetReelSetID(iSetID);
			pReelSet.AttachPaylineShapes(paylines);
			pReelSet.AttachPaylineColors(paylineColors);
			pReelSet.SetBetPerLine(betPerLine);
			pReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			pReelSet.AttachPaylineRenderer(new HydraPaylineRendererHD(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable));

			for (int i = 0; i < iNumberOfReels; i++)
			{
				HydraSlotReel pReel = new HydraSlotReel(i, symbols, reelProbs[i], iNumberOfRows, assetMap_EpicMonopoly.coords_EpicMonopoly.GetRect(COORDS_REEL_FIRST + iSetID * iNumberOfReels + i));
				pReelSet.Add(pReel);
			}

			pReelSet.SetIsActive(bBaseSet);
			pReelSet.SetIsVisible(bBaseSet);
			pReelSet.SetDoBroadcastLineInfo(bBaseSet);
			pReelSet.Init();
			return pReelSet;
		}

		public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();
			reelPlateDrawable = assetMap_EpicMonopoly.pTexture_ReelPlate;
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();
			// Made again once the removables load: the celebrations made before stop listening.
			if (pSlotCelebrationManager != null)
			{
				pSlotCelebrationManager.RemoveSlotEventListeners();
			}
			pSlotCelebrationManager = new EpicMonopolySlotCelebrations(m_bShowAsCash, assetMap_EpicMonopolyRemovables.pTexture_BigWinText, assetMap_EpicMonopolyRemovables.pTexture_EpicWinText, pPoint_WorldMid, pSprite_Logo, assetMap_EpicMonopoly.pSample_BigWinIntro, assetMap_EpicMonopoly.pSample_BigWinLoop, assetMap_EpicMonopoly.pSample_BigWinVO, assetMap_EpicMonopoly.pSample_EpicWinVO);
			pSlotCelebrationManager.InitBaseSamples(new PhantomSample[] { assetMap_EpicMonopoly.pSample_WinLoop }, new PhantomSample[] { assetMap_EpicMonopoly.pSample_WinStinger });
			// the looping music nothing else starts plays in the free spins
			pSlotCelebrationManager.SetFreeSpinsMusic(assetMap_EpicMonopoly.pSample_Elev_M_Loop);
			boardController.SendCelebrationsController(pSlotCelebrationManager);
		}
		#endregion

		#region Removables
		/// <summary>
		/// The logo, the reel frames and the wheel and chance card sprites of the removables bundle.
		/// </summary>
		private void InitRemovablesPhantomSprites()
		{
			pSprite_Logo.CreateFromPhantomTexture(assetMap_EpicMonopolyRemovables.pTexture_Logo);
			pSprite_Logo.SetMidPosition(pPoint_WorldMid);

			PhantomTexture[] pFrames = { assetMap_EpicMonopolyRemovables.pTexture_LargeReelFrame, assetMap_EpicMonopolyRemovables.pTexture_FSReelFrame, assetMap_EpicMonopolyRemovables.pTexture_SmallReelFrameOne, assetMap_EpicMonopolyRemovables.pTexture_SmallReelFrameTwo, assetMap_EpicMonopolyRemovables.pTexture_SmallReelFrameThree };
			for (int i = 0; i < NUM_REEL_SETS; i++)
			{
				pSprites_ReelFrame[i] = new PhantomSprite();
				pSprites_ReelFrame[i].CreateFromPhantomTexture(pFrames[i]);
				pSprites_ReelFrame[i].SetMidPosition(pListReelSets.At(i).GetSymbolMidPosition(2, 2));
				pSprites_MultipliersForFeature[i] = new PhantomSprite();
				pSprites_MultipliersForFeature[i].CreateFromText(string.Empty, assetMap_EpicMonopoly.pFont_ChanceCard);
				pSprites_MultipliersForFeature[i].SetMidPosition(pListReelSets.At(i).GetSymbolMidPosition(2, 2));
				pSprites_MultipliersForFeature[i].SetFadeLevel(0f);
			}

			pSprite_WheelRotator.CreateFromPhantomTexture(assetMap_EpicMonopolyRemovables.pTexture_EpicWheel);
			pSprite_WheelRotator.SetMidPosition(pPoint_WorldMid);
			pSprite_WheelRotator.SetFadeLevel(0f);
			pSprite_WheelBorder.CreateFromPhantomTexture(assetMap_EpicMonopolyRemovables.pTexture_EpicWheelBorder);
			pSprite_WheelBorder.SetMidPosition(pPoint_WorldMid);
			pSprite_WheelBorder.SetFadeLevel(0f);
			pSprite_WheelPointer.CreateFromPhantomTexture(assetMap_EpicMonopolyRemovables.pTexture_EpicWheelPointer);
			pSprite_WheelPointer.SetMidPosition(pPoint_WorldMid);
			pSprite_WheelPointer.SetFadeLevel(0f);

			pSprite_EpicChanceCardsIntro.CreateFromAnimatingTileMap(assetMap_EpicMonopolyRemovables.aeComp_EpicChanceCardsEnter.Clone());
			pSprite_EpicChanceCardsIntro.SetMidPosition(pPoint_WorldMid);
			pSprite_EpicChanceCardsIntro.SetFadeLevel(0f);
			pSprite_EpicChancePickACard.CreateFromPhantomTexture(assetMap_EpicMonopolyRemovables.pTexture_PickChanceCardText);
			pSprite_EpicChancePickACard.SetMidPosition(pPoint_WorldMid);
			pSprite_EpicChancePickACard.SetFadeLevel(0f);
			pSprite_EpicChancePickACardADD.CreateFromPhantomTexture(assetMap_EpicMonopolyRemovables.pTexture_PickChanceCardTextADD);
			pSprite_EpicChancePickACardADD.SetMidPosition(pPoint_WorldMid);
			pSprite_EpicChancePickACardADD.SetFadeLevel(0f);

			pPalette_EpicChanceButtons.RemoveAllChildren();
			for (int i = 0; i < 5; i++)
			{
				PhantomRect rCard = assetMap_EpicMonopoly.coords_EpicMonopoly.GetRect(COORDS_REEL_FIRST + i);
				HydraPhantomButton pButton = new HydraPhantomButton(rCard, rCard.Center(), null, null, null, null);
				pButton.SetEnabled(true);
				pButton.SetEventID(i);
				pPalette_EpicChanceButtons.AddButton(pButton, false);
				pPalette_EpicChanceButtons.SetChildButtonEventHandler(i, HandleEpicChanceCardClicked);

				pSprites_EpicChanceCardPrizes[i] = new PhantomSprite();
				pSprites_EpicChanceCardPrizes[i].CreateFromTileMap(assetMap_EpicMonopolyRemovables.pTileMap_ChanceCard);
				pSprites_EpicChanceCardsFont[i] = new PhantomSprite();
				pSprites_EpicChanceCardsFont[i].CreateFromText(string.Empty, assetMap_EpicMonopoly.pFont_ChanceCard);
				pSprites_EpicChanceWinningCard[i] = new PhantomSprite();
				pSprites_EpicChanceWinningCard[i].CreateFromAnimatingTileMap(assetMap_EpicMonopolyRemovables.aeComp_EpicChanceWinningCard.Clone());
				pSprites_EpicChanceLosingCard[i] = new PhantomSprite();
				pSprites_EpicChanceLosingCard[i].CreateFromAnimatingTileMap(assetMap_EpicMonopolyRemovables.aeComp_EpicChanceLosingCard.Clone());
				pSprites_EpicChanceDisplayingCard[i] = new PhantomSprite();
				pSprites_EpicChanceDisplayingCard[i].SetMidPosition(rCard.Center());
			}
			pPalette_EpicChanceButtons.SetActive(false);
		}

		/// <summary>
		/// The removables bundle loads with the game's own maps, so its sprites are made as the
		/// game finishes loading.
		/// </summary>
		protected override void HandleFinishedLoading(SlotEvent e)
		{
			base.HandleFinishedLoading(e);
			HandleLoadedForBundle(0);
		}

		public override void InitInfotexts()
		{
			base.InitInfotexts();
			pInfoText_Base = new HydraInfotext(HydraInfotextEnums.UPDATE_STYLE_SEQUENTIAL, 1);
			pInfoText_Free = new HydraInfotext(HydraInfotextEnums.UPDATE_STYLE_SEQUENTIAL, 1);
		}
		#endregion

		#region Spin
		public override void HandleReelLandedEvent(int reelSetID, int reelID)
		{
			base.HandleReelLandedEvent(reelSetID, reelID);
			// each reel stops the next one; the main set's last reel stops the first small set,
			// and each small set the next one
			if (reelID < iNumberOfReels - 1)
			{
				pListReelSets.At(reelSetID).StopReel(reelID + 1, fBaseReelStopTime);
			}
			else
			{
				for (int iNext = reelSetID + 1; iNext < NUM_REEL_SETS; iNext++)
				{
					if (pListReelSets.At(iNext).GetIsActive())
					{
						pListReelSets.At(iNext).StopReel(0, CONST_FLOAT_SMALL_SET_STOP_DELAY);
						break;
					}
				}
			}
			assetMap_EpicMonopoly.pSample_ReelStop.Play();
			if (!m_bDoingFreeSpins)
			{
				if (reelSetID == REEL_SET_MAIN)
				{
					SetEpicWildReel(reelSetID, reelID);
					FindTransferSymbolsOnReel(reelID);
				}
				else if (reelSetID != REEL_SET_FREE)
				{
					PlaceTransferredSymbolsOnReel(reelSetID, reelID);
					SetEpicWildReel(reelSetID, reelID);
				}
			}
			if (IsSymbolOnReel(reelSetID, reelID, SYMBOL_BONUS))
			{
				iNumberOfBonusSymbolsLandedOnSet[reelSetID]++;
			}
		}

		/// <summary>
		/// Marks the places of the landed main reel that hold a symbol carried to the small sets.
		/// </summary>
		private void FindTransferSymbolsOnReel(int iReel)
		{
			for (int iRow = 1; iRow <= iNumberOfRows; iRow++)
			{
				bIsTransferrableSymbol[iReel][iRow] = IsTransferrableSymbol(GetSymbolImageIndex(REEL_SET_MAIN, iReel, iRow));
			}
		}

		/// <summary>
		/// A small set's landed reel takes the main set's symbol at each marked place.
		/// </summary>
		private void PlaceTransferredSymbolsOnReel(int iSet, int iReel)
		{
			for (int iRow = 1; iRow <= iNumberOfRows; iRow++)
			{
				if (bIsTransferrableSymbol[iReel][iRow])
					SetSymbolType(iSet, iReel, iRow, GetSymbolImageIndex(REEL_SET_MAIN, iReel, iRow));
			}
		}

		/// <summary>
		/// A reel the wild reels feature drew lands wild in all its places (a wild main reel is
		/// carried whole; a small set's wild reel is wild over what it is carried).
		/// </summary>
		private void SetEpicWildReel(int iSet, int iReel)
		{
			if (!(mathModel as EpicMonopolyMathModel).GetEpicWildArrays()[iSet][iReel])
				return;
			for (int iRow = 1; iRow <= iNumberOfRows; iRow++)
				SetSymbolType(iSet, iReel, iRow, SYMBOL_WILD);
		}

		private bool IsSymbolOnReel(int iSet, int iReel, int iSymbol)
		{
			return pListReelSets.At(iSet).GetIsActive() && GetNumberOfSymbolsOnReel(iSet, iReel, iSymbol) > 0;
		}

		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			for (int i = 0; i < NUM_REEL_SETS; i++)
			{
				iNumberOfBonusSymbolsLandedOnSet[i] = 0;
				bHasTriggeredBonus[i] = false;
			}
			iWheelMultiplier = 1;
			iEpicChanceBonusMultiplier = 1;
			lTotalWinFromWheelChain = 0;

			// the math draws the spin's mid-spin feature; the free set has none
			EpicMonopolyMathModel pMath = mathModel as EpicMonopolyMathModel;
			pMath.SetupMidSpinBonus(GetMidSpinBonusToForce());
			for (int i = 0; i < NUM_REEL_SETS; i++)
			{
				iMultiplierToUse[i] = pMath.GetMultipliersForSets()[i];
				pSprites_MultipliersForFeature[i].SetText(iMultiplierToUse[i] + "x");
				pSprites_MultipliersForFeature[i].SetFadeLevel(iMultiplierToUse[i] > 1 ? 1f : 0f);
			}
		}

		/// <summary>
		/// The math's feature states: 0 none, 1 wild reels, 2 the sets' multipliers, 3 drawn from
		/// its FeatureChoice. The tester's flag and the cheats force one.
		/// </summary>
		private int GetMidSpinBonusToForce()
		{
			if (m_bDoingFreeSpins || bTestNoMidSpin || bCheatNoMidSpinBonuses)
				return 0;
			if (bCheatEpicWildReels)
				return 1;
			return bCheatEpicMonopolyMoney ? 2 : 3;
		}

		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
			for (int i = 0; i < NUM_REEL_SETS; i++)
			{
				if (pSprites_MultipliersForFeature[i] != null && pListReelSets.At(i).GetIsVisible())
					pSprites_MultipliersForFeature[i].Draw();
			}
		}

		/// <summary>
		/// The winning line's symbols play their win animation; a bonus line's play the bonus
		/// trigger sound.
		/// </summary>
		private void HandleWinningLine(SlotEvent e)
		{
			if (m_eGameState != GameStates.SHOWING_PAYOUTS)
				return;
			PlayWinningSymbolSound();
		}

		/// <summary>
		/// Three bonus symbols on any of the sets that spun start the wheel once.
		/// </summary>
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);
			if (m_bDoingFreeSpins)
			{
				// a free spin with three bonus symbols adds the math's retrigger spins
				if (m_iStatsFreeSpinCount > 0 && GetNumberOfSymbols(REEL_SET_FREE, SYMBOL_BONUS, true) >= BONUS_SYMBOLS_NEEDED)
					AdjustNumberOfFreeSpins((mathModel as EpicMonopolyMathModel).GetFreeSpinRetriggers(), true);
				return;
			}
			bool bTriggered = false;
			for (int iSet = 0; iSet < NUM_REEL_SETS; iSet++)
			{
				if (pListReelSets.At(iSet).GetIsActive() && GetNumberOfSymbols(iSet, SYMBOL_BONUS, true) >= BONUS_SYMBOLS_NEEDED)
				{
					bHasTriggeredBonus[iSet] = true;
					bTriggered = true;
				}
			}
			if (!bTriggered)
				return;
			// a tester's flag: the board bonus starts at once, without the wheel
			if (bTestNoWheel)
			{
				iNumberOfAroundTheBoardRolls = AROUND_THE_BOARD_ROLLS;
				AddBonusToQueue(CreateEpicBonus(BONUS_AROUND_THE_BOARD), theQueue);
			}
			else
			{
				AddBonusToQueue(CreateEpicBonus(BONUS_EPIC_WHEEL), theQueue);
			}
		}

		private BonusInformation CreateEpicBonus(int iBonusID)
		{
			BonusInformation pInfo = new BonusInformation();
			BonusInformationFactory.CreateGenericInfo(pInfo, iBonusID, bInstaSpinsEnabled ? 0f : 1000f, bInstaSpinsEnabled ? 5f : 1000f);
			// what the round wins is paid when it ends
			pInfo.bNeedsToShowPaylineInfo = true;
			pInfo.bAddBonusOnlyPayoutEvent = true;
			return pInfo;
		}

		private BonusInformation CreateFreeSpinsBonus()
		{
			BonusInformation pInfo = CreateEpicBonus(BONUS_FREE_SPINS);
			pInfo.eTaskType = BonusRoundTasks.FREE_SPINS;
			pInfo.iFreeSpinCount = CHANCE_FREE_SPINS;
			pInfo.bAddBonusOnlyPayoutEvent = false;
			return pInfo;
		}

		/// <summary>
		/// The free set alone spins in the free spins; the main and small sets come back after.
		/// </summary>
		public override void CalibrateFreeSpins()
		{
			base.CalibrateFreeSpins();
			SetFreeSpinSets(true);
			pSlotCelebrationManager.StartFreeSpinMusic();
		}

		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			pListReelSets.At(REEL_SET_FREE).EndPaylineCycle(true);
			SetFreeSpinSets(false);
			pSlotCelebrationManager.StopFreeSpinMusic(CONST_FLOAT_FADE_SOUND_DURATION);
		}

		private void SetFreeSpinSets(bool bFree)
		{
			for (int iSet = 0; iSet < NUM_REEL_SETS; iSet++)
			{
				bool bActive = (iSet == REEL_SET_FREE) == bFree;
				pListReelSets.At(iSet).SetIsActive(bActive);
				pListReelSets.At(iSet).SetIsVisible(bActive);
				pListReelSets.At(iSet).SetDoBroadcastLineInfo(bActive);
			}
		}
		#endregion

		#region Bonuses
		public override void InitBonus()
		{
			base.InitBonus();
			m_i64BonusWinAmount = 0;
			switch (GetCurrentBonusID())
			{
				case BONUS_EPIC_WHEEL:
					ReInitEpicWheelBonus();
					SpinEpicWheel();
					break;
				case BONUS_EPIC_CHANCE:
					PurgePreviousPrizes();
					SetupEpicChanceBonusPrizesAndWinAmount();
					pPalette_EpicChanceButtons.SetAllChildrenActive(true);
					iEpicChanceSubstate = 0;
					break;
				case BONUS_AROUND_THE_BOARD:
					boardController.SendMathModel(mathModel as EpicMonopolyMathModel);
					boardController.SendNumSpins(iNumberOfAroundTheBoardRolls);
					boardController.SetInstaSpinsEnabled(bInstaSpinsEnabled);
					StartLoadingBundle(2, assetManagerAroundTheBoard);
					break;
			}
		}

		/// <summary>
		/// Starts loading one of the later bundles (0 removables, 1 paycharts, 2 around the board);
		/// the loading screen stays up at least a second.
		/// </summary>
		private void StartLoadingBundle(int iBundleID, AssetMapManager pManager)
		{
			iManagerLoading = iBundleID;
			bLoadedManager = false;
			bRenderLoadingScreen = true;
			fTimeToEndLoading = PhantomUtil.PhantomGetTimeMS() + (bInstaSpinsEnabled ? 0f : CONST_FLOAT_ONE_SECOND);
			pManager.LoadAssetMaps();
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();
			if (bRenderLoadingScreen)
				return;
			switch (GetCurrentBonusID())
			{
				case BONUS_EPIC_WHEEL:
					UpdateEpicWheel();
					break;
				case BONUS_EPIC_CHANCE:
					UpdateEpicChance();
					break;
				case BONUS_AROUND_THE_BOARD:
					// the board's per-frame entry: it draws and runs its bonus loop
					if (boardController.bAroundTheBoardCanRender)
						boardController.RenderAndUpdateAroundTheBoardObjects();
					break;
			}
		}

		public override void RenderBonusRound()
		{
			base.RenderBonusRound();
			switch (GetCurrentBonusID())
			{
				case BONUS_EPIC_WHEEL:
					pSprite_WheelRotator.Draw();
					pSprite_WheelBorder.Draw();
					pSprite_WheelPointer.Draw();
					break;
				case BONUS_EPIC_CHANCE:
					RenderEpicChanceGFX();
					for (int i = 0; i < 5; i++)
					{
						pSprites_EpicChanceDisplayingCard[i].Update();
						pSprites_EpicChanceDisplayingCard[i].Draw();
					}
					break;
			}
		}

		/// <summary>
		/// Ends the bonus with what it won; a credit win of the chain before it is paid with it.
		/// </summary>
		private void EndEpicBonus(long lWin)
		{
			m_i64BonusWinAmount = lWin + lTotalWinFromWheelChain;
			lTotalWinFromWheelChain = 0;
			CheckPayoutStatus();
		}

		/// <summary>
		/// A bonus round's win is paid on its own: the line wins paid before it leave the sets and
		/// the round's win stands as a bonus line of the main set.
		/// </summary>
		public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayout)
		{
			if (!bDoPaylinePayouts && !bDoScatterPayouts && bDoBonusOnlyPayout)
			{
				for (int i = 0; i < pListReelSets.Size(); i++)
					pListReelSets.At(i).ClearWinningLines();
				if (m_i64BonusWinAmount > 0)
				{
					WinningLineInfo pLine = new WinningLineInfo();
					pLine.winningLineType = WinningLineTypes.BONUS;
					pLine.creditsWon = m_i64BonusWinAmount;
					pLine.text = GetBonusPaidText(m_i64BonusWinAmount);
					pListReelSets.At(REEL_SET_MAIN).AddWinningLine(pLine);
				}
			}
			base.SetSlotToPayout(bDoPaylinePayouts, bDoScatterPayouts, bDoBonusOnlyPayout);
		}

		private void EndBoardBonus(long lTotalWin)
		{
			if (!boardController.bAroundTheBoardCanRender)
				return;
			boardController.bAroundTheBoardCanRender = false;
			assetMap_EpicMonopolyAroundTheBoard.pSample_EM_AroundTheBoardMusic.Stop();
			EndEpicBonus(lTotalWin);
		}

		/// <summary>
		/// A fresh wheel for the bonus: the math's stop values, none chosen yet.
		/// </summary>
		private void ReInitEpicWheelBonus()
		{
			EpicMonopolyMathModel pMath = mathModel as EpicMonopolyMathModel;
			pMath.ResetWheel();
			for (int i = 0; i < iWheelIndices.Length; i++)
			{
				iWheelIndices[i] = -1;
				iWheelPrizes[i] = -1;
			}
			pSprite_WheelRotator.ClearActionsQueue();
			pSprite_WheelRotator.SetRotation(0f);
			iWheelState = 0;
		}

		/// <summary>
		/// Draws the stop and turns the wheel four times and onto it (one slot of 360/17 degrees
		/// each).
		/// </summary>
		private void SpinEpicWheel()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			EpicMonopolyMathModel pMath = mathModel as EpicMonopolyMathModel;
			iWheelStop = pMath.GetNextWheelStopID();
			iWheelIndices[iWheelStop] = iWheelStop;
			iWheelPrizes[iWheelStop] = pMath.GetPrizeForWheelStop(iWheelStop);
			fFinalRotation = 360f * 4f + iWheelStop * (360f / iWheelIndices.Length);
			float fDuration = bInstaSpinsEnabled ? 0f : 4000f;
			pSprite_WheelRotator.SetFadeLevel(1f);
			pSprite_WheelBorder.SetFadeLevel(1f);
			pSprite_WheelPointer.SetFadeLevel(1f);
			pSprite_WheelRotator.QueueRotation(fTime, fDuration, 0f, fFinalRotation);
			pSprite_WheelRotator.QueueDummyAction(fTime, fDuration + (bInstaSpinsEnabled ? 0f : 1000f));
			iWheelState = 1;
		}

		private void UpdateEpicWheel()
		{
			pSprite_WheelRotator.Update();
			pSprite_WheelBorder.Update();
			pSprite_WheelPointer.Update();
			if (iWheelState != 1 || !pSprite_WheelRotator.ActionsComplete())
				return;
			iWheelState = 2;
			pSprite_WheelRotator.SetFadeLevel(0f);
			pSprite_WheelBorder.SetFadeLevel(0f);
			pSprite_WheelPointer.SetFadeLevel(0f);

			long lPrize = iWheelPrizes[iWheelStop];
			if (lPrize == WHEEL_CODE_EPIC_CHANCE)
			{
				AddBonusToQueue(CreateEpicBonus(BONUS_EPIC_CHANCE), GetRelevantTaskQueue());
				EndEpicBonus(0);
			}
			else if (lPrize == WHEEL_CODE_AROUND_THE_BOARD)
			{
				iNumberOfAroundTheBoardRolls = AROUND_THE_BOARD_ROLLS;
				AddBonusToQueue(CreateEpicBonus(BONUS_AROUND_THE_BOARD), GetRelevantTaskQueue());
				EndEpicBonus(0);
			}
			else
			{
				EndEpicBonus(lPrize * iWheelMultiplier * m_iBetPerLine);
			}
		}

		/// <summary>
		/// Drops the cards of the last Epic Chance round.
		/// </summary>
		private void PurgePreviousPrizes()
		{
			pList_EpicChancePrizes.Clear();
			iEpicChanceCurrentWinningPrize = -1;
		}

		/// <summary>
		/// The math shuffles the five cards; they are turned in order, the multipliers adding a
		/// pick, until a card that ends the round: its credits times the multipliers, the
		/// around-the-board rolls or the free spins.
		/// </summary>
		private void SetupEpicChanceBonusPrizesAndWinAmount()
		{
			pList_EpicChancePrizes = (mathModel as EpicMonopolyMathModel).GetChancePickList();
			iEpicChanceBonusMultiplier = 1;
			iEpicChanceBonusPrize = 0;
			for (int i = 0; i < pList_EpicChancePrizes.Size(); i++)
			{
				int iPrize = pList_EpicChancePrizes.At(i);
				if (IsEpicChancePickAgainMultiplierPrize(iPrize))
				{
					iEpicChanceBonusMultiplier *= iPrize;
					continue;
				}
				iEpicChanceBonusPrize = iPrize;
				break;
			}
			if (pCheatWindow != null && iCheatShowCurrentEpicChancePrizeListID >= 0)
				pCheatWindow.SetCheatText(iCheatShowCurrentEpicChancePrizeListID, GetCheatCurrentEpicChancePrizeListString());
		}

		/// <summary>
		/// Substates: 0 intro, 1 waiting for a card, 4 a card touched, 5 its reveal, 6 the other
		/// cards, 7 the outro, 8 done.
		/// </summary>
		private void UpdateEpicChance()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			UpdateEpicChanceGFX();
			if (!pSprite_EpicChanceDummyTimer.ActionsComplete())
				return;
			switch (iEpicChanceSubstate)
			{
				case 0:
					pSprite_EpicChanceDummyTimer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : PlayEpicChanceIntro(fTime));
					pSprite_EpicChancePickACard.QueueFade(fTime, 0f, 1f, 250f);
					pPalette_EpicChanceButtons.SetActive(true);
					iEpicChanceSubstate = 1;
					break;
				case 1:
					if (bInstaSpinsEnabled)
						HandleEpicChanceCardClicked(new ButtonEvent { eventID = 0 });
					break;
				case 4:
					iEpicChanceCurrentWinningPrize = pList_EpicChancePrizes.PopFront();
					pPalette_EpicChanceButtons.SetChildActive(be_EpicChanceWinningCard.eventID, false);
					pSprite_EpicChanceDummyTimer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : PlayEpicChanceWinningCardAnim(fTime));
					if (IsEpicChancePickAgainMultiplierPrize(iEpicChanceCurrentWinningPrize))
					{
						iEpicChanceSubstate = 1;
						pSprite_EpicChancePickACard.QueueFade(fTime, 0f, 1f, 250f);
					}
					else
					{
						iEpicChanceSubstate = 6;
					}
					break;
				case 6:
					pPalette_EpicChanceButtons.SetActive(false);
					pSprite_EpicChanceDummyTimer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : PlayEpicChanceGreyPrizesAnim(fTime));
					iEpicChanceSubstate = 7;
					break;
				case 7:
					pSprite_EpicChanceDummyTimer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 0f : PlayEpicChanceOutro(fTime));
					iEpicChanceSubstate = 8;
					break;
				case 8:
					iEpicChanceSubstate = 9;
					pList_EpicChancePrizes.Clear();
					if (iEpicChanceBonusPrize == CHANCE_CODE_AROUND_THE_BOARD)
					{
						iNumberOfAroundTheBoardRolls = AROUND_THE_BOARD_ROLLS;
						AddBonusToQueue(CreateEpicBonus(BONUS_AROUND_THE_BOARD), GetRelevantTaskQueue());
						EndEpicBonus(0);
					}
					else if (iEpicChanceBonusPrize == CHANCE_CODE_FREE_SPINS)
					{
						AddBonusToQueue(CreateFreeSpinsBonus(), GetRelevantTaskQueue());
						EndEpicBonus(0);
					}
					else
					{
						EndEpicBonus((long)iEpicChanceBonusPrize * iEpicChanceBonusMultiplier * iWheelMultiplier * m_iBetPerLine);
					}
					break;
			}
		}
		#endregion

		#region Help screens
		/// <summary>
		/// A later bundle's loading screen ends once it has loaded and its time is up.
		/// </summary>
		public override void UpdateSlot()
		{
			if (bRenderLoadingScreen && bLoadedManager)
				UpdateWaitForLoadingScreen();
			base.UpdateSlot();
		}

		/// <summary>
		/// The help screens' bundle (1) loads the first time they open; AllPaychartsLoaded shows
		/// them.
		/// </summary>
		public override void HandleOpenPaycharts()
		{
			if (bPaychartsCanRender)
			{
				base.HandleOpenPaycharts();
			}
			else if (!bRenderLoadingScreen)
			{
				EndPaylineCycling();
				StartLoadingBundle(1, assetManagerPaycharts);
			}
		}

		/// <summary>
		/// Made once the help screens' bundle has loaded: twelve pages on the help background, the
		/// two logos on every page and each page's pieces in bands from its top (their places are
		/// made for this build).
		/// </summary>
		public override void InitPaycharts()
		{
			if (assetMap_EpicMonopolyPaycharts.loadingState != LoadingState.Loaded)
				return;
			base.InitPaycharts();
			PhantomRect rPage = GetPaychartDrawRect();
			PhantomTexture[] pBackgrounds = assetMap_EpicMonopolyPaycharts.pTexture_PaychartBackgrounds;
			m_pPaychartObject.AddElementTexture(pBackgrounds[0], rPage, 0, true, HydraPaychartEnums.LAYER_BACKGROUND);
			m_pPaychartObject.AddElementTexture(pBackgrounds[1], rPage, 0, true, HydraPaychartEnums.LAYER_BACKGROUND);
			for (int iPage = 0; iPage < assetMap_EpicMonopolyPaycharts.pTexture_PaychartPieces.Length; iPage++)
			{
				m_pPaychartObject.AddPaychartPage(pBackgrounds[2]);
				PhantomTexture[] pPieces = assetMap_EpicMonopolyPaycharts.pTexture_PaychartPieces[iPage];
				for (int i = 0; i < pPieces.Length; i++)
				{
					PhantomRect rPiece = new PhantomRect(rPage.x, rPage.y + rPage.h * i / pPieces.Length, rPage.w, rPage.h / pPieces.Length);
					m_pPaychartObject.AddElementTexture(pPieces[i], rPiece, iPage, false, HydraPaychartEnums.LAYER_PRE_BUTTON);
				}
			}
		}
		#endregion

		#region Dice cheats
		private void ChangeDiceRollLeft(ButtonEvent e)
		{
			iCheatLeftDice = iCheatLeftDice % 6 + 1;
			pCheatWindow.SetCheatText(iCheatLeftDiceID, "Left Dice: " + iCheatLeftDice);
		}

		private void ChangeDiceRollRight(ButtonEvent e)
		{
			iCheatRightDice = iCheatRightDice % 6 + 1;
			pCheatWindow.SetCheatText(iCheatRightDiceID, "Right Dice: " + iCheatRightDice);
		}

		/// <summary>
		/// The board's next roll is the two dice chosen.
		/// </summary>
		private void HandleSubmitDice(ButtonEvent e)
		{
			boardController.ActivateRollCheating();
			boardController.SubmitNextRoll(iCheatLeftDice, iCheatRightDice);
		}
		#endregion
	}
}
