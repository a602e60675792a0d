using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurst
{
	/// <summary>
	/// Shared base for the money burst games: five reels of four rows, the first two made of one-row
	/// sub-reels. Free spins are triggered two ways, which may come together: the sub-reels, when
	/// the first four symbols (rows 1 and 2 of reels 0 and 1) land alike, and the bonus symbol on
	/// each of reels 2 to 4. When the sub-reels triggered, those four symbols stay locked through
	/// the free spins, which then play on the locked reel set.
	/// </summary>
	public abstract class HydraMoneyBurstSlotGame : HydraCommonSlotGame
	{
		/// <summary>
		/// Buttons show their mouse-over art; without it a button keeps its normal art under the
		/// pointer.
		/// </summary>
		public static bool CONFIG_bDisplayButtonMouseOvers = true;

		#region the family's values
		public const int BASEGAME_REEL_SET = 0;
		public const int FREESPIN_REEL_SET = 1;
		public const int FREESPIN_LOCKED_REEL_SET = 2;

		public const int NUM_REELS = 5;
		public const int NUM_ROWS = 4;
		public const int NUM_PAYLINES = 60;

		/// <summary>
		/// How the free spins were triggered, combined with |.
		/// </summary>
		public const int NOT_TRIGGERED = 0;
		public const int SUBREELS_TRIGGERED = 1;
		public const int BONUS_SYMBOLS_TRIGGERED = 2;

		/// <summary>
		/// The family's bonus rounds (the free spins themselves are HydraCommonSlotEnums'
		/// BONUS_FREE_SPINS).
		/// </summary>
		public const int BONUS_TRANS_IN_A = 93;
		public const int BONUS_TRANS_IN_B = 94;
		public const int BONUS_TRANS_OUT = 95;
		public const int BONUS_RETRIGGER = 96;
		public const int BONUS_TALLY = 97;

		/// <summary>
		/// The lines of the family's coordinate list (MoneyBurstBaseUnity_ScreenCoords).
		/// </summary>
		public const int COORDS_ReelFrame = 0;
		public const int COORDS_BurstLines = 1;
		public const int COORDS_Teeth = 2;
		public const int COORDS_CreditsMeter = 3;
		public const int COORDS_CreditsFontRect = 4;
		public const int COORDS_TotalBetMeter = 5;
		public const int COORDS_TotalBetFontRect = 6;
		public const int COORDS_WinMeter = 7;
		public const int COORDS_WinFontRect = 8;
		public const int COORDS_MessageFontRect = 9;
		public const int COORDS_SubReelSymbol = 10;
		public const int COORDS_Reel1 = 11;
		public const int COORDS_HelpButton = 16;
		public const int COORDS_Paychart = 17;
		public const int COORDS_PreviousButton = 18;
		public const int COORDS_ReturnButton = 19;
		public const int COORDS_NextButton = 20;
		public const int COORDS_BigWin = 21;
		public const int COORDS_TransitionSource = 22;
		public const int COORDS_TransitionDestination = 31;
		public const int COORDS_SpinsLeftMeter = 40;
		public const int COORDS_SpinsLeftFontRect = 41;
		public const int COORDS_BurstLinesFontRect = 42;
		public const int COORDS_TransitionMessage = 43;
		public const int COORDS_COUNT = 44;
		#endregion

		protected HydraMoneyBurstAssetMap assetMap_MoneyBurst;
		protected PaylineConfiguration pPaylineConfiguration;

		protected int iBonusTriggerStyle = NOT_TRIGGERED;

		/// <summary>
		/// Sub-reel symbols locked through the free spins, per reel and row (rows from 1), the
		/// sprites that draw them and the symbols they hold.
		/// </summary>
		protected bool[][] bIsLockedSubSymbol;
		protected PhantomSprite[][] pSprites_FSLockedSymbols;
		protected HydraSymbol[][] pSymbols_FSLocked;

		/// <summary>
		/// Times the bonus steps: a step moves on when its queued dummy actions are complete.
		/// </summary>
		protected PhantomSprite pSprite_DummyTimer = new PhantomSprite();

		protected PhantomSprite pSprite_BaseTeeth = new PhantomSprite();
		protected PhantomSprite pSprite_FSTeeth = new PhantomSprite();
		protected PhantomSprite pSprite_BurstLines = new PhantomSprite();
		protected PhantomSprite pSprite_BaseReelFrame = new PhantomSprite();
		protected PhantomSprite pSprite_FSReelFrame = new PhantomSprite();
		protected PhantomSprite pSprite_WhiteRectangle = new PhantomSprite();

		/// <summary>
		/// The free-spin transition (the ball opening over the reels) and the rects its parts move
		/// between.
		/// </summary>
		protected HydraMoneyBurstTransition pFSTransition;
		protected PhantomRect[] pRects_TransitionCoordsSource = new PhantomRect[9];
		protected PhantomRect[] pRects_TransitionCoordsDestination = new PhantomRect[9];

		protected HydraMoneyBurstSlotGame() : base()
		{
		}

		#region the games' own choices
		/// <summary>
		/// The bonus symbol's index, which triggers on reels 2 to 4.
		/// </summary>
		protected abstract int GetBonusSymbolIndex();

		protected abstract int GetSymbolCount();
		#endregion

		#region initialisation
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			iNumberOfReels = NUM_REELS;
			iNumberOfRows = NUM_ROWS;
			m_iNumberOfPaylines = NUM_PAYLINES;
			m_iPaylinesBetCount = NUM_PAYLINES;
			iBonusTriggerStyle = NOT_TRIGGERED;
			bIsLockedSubSymbol = new bool[NUM_REELS][];
			pSprites_FSLockedSymbols = new PhantomSprite[NUM_REELS][];
			pSymbols_FSLocked = new HydraSymbol[NUM_REELS][];
			for (int i = 0; i < NUM_REELS; i++)
			{
				// Row 0 is left unused, so rows are indexed from 1 as on the reels.
				bIsLockedSubSymbol[i] = new bool[NUM_ROWS + 1];
				pSprites_FSLockedSymbols[i] = new PhantomSprite[NUM_ROWS + 1];
				pSymbols_FSLocked[i] = new HydraSymbol[NUM_ROWS + 1];
			}
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			assetMap_MoneyBurst = new HydraMoneyBurstAssetMap(atlas);
			assetMapManager.Add(assetMap_MoneyBurst);
		}

		protected override void InitCoords()
		{
			base.InitCoords();
			InitTransitionCoords();
		}

		/// <summary>
		/// Where the transition's parts start (the ball, its ring, the four corner panels, the
		/// credits won panel and text) and where they close over the reels.
		/// </summary>
		protected virtual void InitTransitionCoords()
		{
			for (int i = 0; i < pRects_TransitionCoordsSource.Length; i++)
			{
				pRects_TransitionCoordsSource[i] = assetMap_MoneyBurst.cl_HydraMoneyBurst.GetNewRect(COORDS_TransitionSource + i);
			}
			for (int i = 0; i < pRects_TransitionCoordsDestination.Length; i++)
			{
				pRects_TransitionCoordsDestination[i] = assetMap_MoneyBurst.cl_HydraMoneyBurst.GetNewRect(COORDS_TransitionDestination + i);
			}
		}

		/// <summary>
		/// The help pages' buttons of the family; the games add their pages.
		/// </summary>
		public override void InitPaycharts()
		{
			CoordLoader pCoords = assetMap_MoneyBurst.cl_HydraMoneyBurst;
			m_pPaychartObject = GetNewHydraPaychart();
			m_pPaychartObject.SetPayglassDrawRect(pCoords.GetRect(COORDS_Paychart));
			m_pPaychartObject.ActivateNavigationButton(0, assetMap_MoneyBurst.pTexture_PaychartNavigationButtons_Previous, pCoords.GetRect(COORDS_PreviousButton), pCoords.GetMidPoint(COORDS_PreviousButton), assetMap_MoneyBurst.pSample_helpPrevious);
			m_pPaychartObject.ActivateNavigationButton(1, assetMap_MoneyBurst.pTexture_PaychartNavigationButtons_ReturnToGame, pCoords.GetRect(COORDS_ReturnButton), pCoords.GetMidPoint(COORDS_ReturnButton), assetMap_MoneyBurst.pSample_helpReturnToGame);
			m_pPaychartObject.ActivateNavigationButton(2, assetMap_MoneyBurst.pTexture_PaychartNavigationButtons_Next, pCoords.GetRect(COORDS_NextButton), pCoords.GetMidPoint(COORDS_NextButton), assetMap_MoneyBurst.pSample_helpNext);
			m_pPaychartObject.SetPaychartOpenSound(assetMap_MoneyBurst.pSample_help);
		}

		/// <summary>
		/// The family's reel frames, teeth, burst lines and the white bar that flashes a paying
		/// line's place on them; then the transition.
		/// </summary>
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			CoordLoader pCoords = assetMap_MoneyBurst.cl_HydraMoneyBurst;
			pSprite_BaseReelFrame = new PhantomSprite(assetMap_MoneyBurst.pTexture_BaseReelFrame);
			pSprite_BaseReelFrame.SetMidPosition(pCoords.GetMidPoint(COORDS_ReelFrame));
			pSprite_FSReelFrame = new PhantomSprite(assetMap_MoneyBurst.pTexture_FSReelFrame);
			pSprite_FSReelFrame.SetMidPosition(pCoords.GetMidPoint(COORDS_ReelFrame));
			pSprite_FSReelFrame.SetFadeLevel(0f);
			pSprite_BaseTeeth = new PhantomSprite(assetMap_MoneyBurst.pTexture_BaseTeeth);
			pSprite_BaseTeeth.SetMidPosition(pCoords.GetMidPoint(COORDS_Teeth));
			pSprite_FSTeeth = new PhantomSprite(assetMap_MoneyBurst.pTexture_FSTeeth);
			pSprite_FSTeeth.SetMidPosition(pCoords.GetMidPoint(COORDS_Teeth));
			pSprite_FSTeeth.SetFadeLevel(0f);
			pSprite_BurstLines = new PhantomSprite(assetMap_MoneyBurst.pTexture_BurstLines);
			pSprite_BurstLines.SetMidPosition(pCoords.GetMidPoint(COORDS_BurstLines));
			pSprite_WhiteRectangle = new PhantomSprite(assetMap_MoneyBurst.animTileMap_WhiteRectangle.Clone());
			pSprite_WhiteRectangle.SetFadeLevel(0f);
			InitTransitionObject();
		}

		/// <summary>
		/// Makes the free-spin transition from the family's art; the games may give their own.
		/// </summary>
		protected virtual void InitTransitionObject()
		{
			pFSTransition = new HydraMoneyBurstTransition();
			pFSTransition.InitAssets(assetMap_MoneyBurst, pRects_TransitionCoordsSource, pRects_TransitionCoordsDestination);
		}

		protected virtual HydraSlotCelebrations GetNewCelebrationsInstance()
		{
			return new HydraMoneyBurstSlotCelebrations(m_bShowAsCash);
		}

		/// <summary>
		/// The game's celebrations with the family's big win over the reels.
		/// </summary>
		public override void InitCelebrations()
		{
			base.InitCelebrations();
			pSlotCelebrationManager = GetNewCelebrationsInstance();
			HydraMoneyBurstSlotCelebrations pCelebrations = pSlotCelebrationManager as HydraMoneyBurstSlotCelebrations;
			if (pCelebrations != null)
			{
				pCelebrations.InitBigWin(assetMap_MoneyBurst, assetMap_MoneyBurst.cl_HydraMoneyBurst.GetMidPoint(COORDS_BigWin));
				pCelebrations.InitFireworks(assetMap_MoneyBurst);
			}
		}

		/// <summary>
		/// The games make their three sets (main, free spins, locked free spins) from their own
		/// math, so the family makes none.
		/// </summary>
		protected override void InitReelSets()
		{
		}

		/// <summary>
		/// One reel set of the family: reels 0 and 1 of four one-row sub-reels, reels 2 to 4 of four
		/// rows, each clipped to GetClipRectForReelOnSet. The main set starts active and visible.
		/// </summary>
		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			HydraStackedReelsReelSet pReelSet = new HydraStackedReelsReelSet();
			pReelSet.SetNumberOfReels(NUM_REELS);
			pReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			pReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			pReelSet.SetReelSetID(iSetID);
			pReelSet.AttachPaylineShapes(paylines);
			pReelSet.AttachPaylineColors(paylineColors);
			pReelSet.SetBetPerLine(betPerLine);
			pReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			pReelSet.AttachPaylineRenderer(new HydraPaylineRenderer(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable));

			for (int i = 0; i < NUM_REELS; i++)
			{
				HydraSlotReel pReel;
				if (i < 2)
				{
					pReel = GetStackedReel(iSetID, i, symbols, reelProbs);
				}
				else
				{
					pReel = new HydraSlotReel(i, symbols, reelProbs[i], NUM_ROWS, GetClipRectForReelOnSet(iSetID, i, 1), true);
					pReel.SetReelStopSound(GetLargeReelStopSound());
				}
				pReelSet.Add(pReel);
				if (i < 2)
				{
					pReelSet.SetReelIsStacked(i);
				}
			}

			bool bMainSet = (iSetID == BASEGAME_REEL_SET);
			pReelSet.SetIsActive(bMainSet);
			pReelSet.SetIsVisible(bMainSet);
			pReelSet.SetDoBroadcastLineInfo(bMainSet);
			pReelSet.Init();

			pListReelSets.Add(pReelSet);
		}

		/// <summary>
		/// Reel 0 or 1: four sub-reels of one row each, rows 1 to 4, each clipped to its row; the
		/// stacked reel spans them all.
		/// </summary>
		protected virtual HydraStackedSlotReel GetStackedReel(int iSetID, int iReelID, HydraSymbol[] symbols, int[][] reelProbs)
		{
			HydraSlotReel[] pSubReels = new HydraSlotReel[NUM_ROWS];
			for (int i = 0; i < NUM_ROWS; i++)
			{
				pSubReels[i] = new HydraSlotReel(i, symbols, reelProbs[iReelID], 1, GetClipRectForReelOnSet(iSetID, iReelID, i + 1), true);
				pSubReels[i].SetReelStopSound(assetMap_MoneyBurst.pSample_ChunkReelStop);
			}
			PhantomRect pRect_Top = GetClipRectForReelOnSet(iSetID, iReelID, 1);
			PhantomRect pRect_Bottom = GetClipRectForReelOnSet(iSetID, iReelID, NUM_ROWS);
			PhantomRect pRect_Stacked = new PhantomRect(pRect_Top.x, pRect_Top.y, pRect_Top.w, pRect_Bottom.y - pRect_Top.y + pRect_Bottom.h);

			HydraStackedSlotReel pStackedReel = new HydraStackedSlotReel(iReelID, symbols, reelProbs[iReelID], NUM_ROWS, pRect_Stacked);
			pStackedReel.SetNumberOfStackedReels(NUM_ROWS);
			for (int i = 0; i < NUM_ROWS; i++)
			{
				pStackedReel.AttachSlotReel(i, pSubReels[i]);
			}
			pStackedReel.SetMappingForAttachedReels();
			return pStackedReel;
		}

		/// <summary>
		/// Clip rectangle of a reel's row: the larger reels' whole reel, the sub-reels' own row
		/// (a quarter of the reel).
		/// </summary>
		protected virtual PhantomRect GetClipRectForReelOnSet(int iSetID, int iReelID, int iRowID)
		{
			PhantomRect pReel = assetMap_MoneyBurst.cl_HydraMoneyBurst.GetNewRect(COORDS_Reel1 + iReelID);
			if (iReelID >= 2)
			{
				return pReel;
			}
			float fRowHeight = pReel.h / NUM_ROWS;
			return new PhantomRect(pReel.x, pReel.y + fRowHeight * (iRowID - 1), pReel.w, fRowHeight);
		}

		protected virtual PhantomSample GetLargeReelStopSound()
		{
			return assetMap_MoneyBurst.pSample_ReelStop;
		}
		#endregion

		#region reel sets
		/// <summary>
		/// The main set, in free spins the free-spin set, or the locked one when the sub-reels
		/// triggered them.
		/// </summary>
		protected override int GetAppropriateReelSet()
		{
			if (!m_bDoingFreeSpins)
			{
				return BASEGAME_REEL_SET;
			}
			return (iBonusTriggerStyle & SUBREELS_TRIGGERED) == SUBREELS_TRIGGERED ? FREESPIN_LOCKED_REEL_SET : FREESPIN_REEL_SET;
		}

		/// <summary>
		/// Free spins play on the free-spin set, or the locked one when the sub-reels triggered
		/// them (the set GetAppropriateReelSet gives once they run; this is called just before);
		/// the sub-reel symbols that triggered them are locked on it.
		/// </summary>
		public override void CalibrateFreeSpins()
		{
			int iSetID = DidSubreelsTriggerFreeSpinBonus() ? FREESPIN_LOCKED_REEL_SET : FREESPIN_REEL_SET;
			pListReelSets.At(iSetID).RandomizeReels();
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				pListReelSets.At(i).SetIsActive(i == iSetID);
				pListReelSets.At(i).SetDoBroadcastLineInfo(i == iSetID);
			}
			if ((iBonusTriggerStyle & SUBREELS_TRIGGERED) == SUBREELS_TRIGGERED)
			{
				for (int iReelID = 0; iReelID < 2; iReelID++)
				{
					for (int iRowID = 1; iRowID <= 2; iRowID++)
					{
						SetUpFSLockedSymbolOnSubReels(iSetID, iReelID, iRowID);
					}
				}
			}
		}

		/// <summary>
		/// The main set plays again; the free-spin sets stop their lines and rest.
		/// </summary>
		public override void CalibrateNormalSpins()
		{
			base.CalibrateNormalSpins();
			pListReelSets.At(FREESPIN_LOCKED_REEL_SET).EndPaylineCycle(true);
			pListReelSets.At(FREESPIN_LOCKED_REEL_SET).SetIsActive(false);
			pListReelSets.At(FREESPIN_LOCKED_REEL_SET).SetDoBroadcastLineInfo(false);
			ClearLockedSymbolsStuff();
			iBonusTriggerStyle = NOT_TRIGGERED;
		}

		/// <summary>
		/// Locks the main set's symbol of a sub-reel row on the set given, drawn over it through
		/// the free spins.
		/// </summary>
		protected virtual void SetUpFSLockedSymbolOnSubReels(int iSetID, int iReelID, int iRowID)
		{
			HydraSymbol pSymbol = pListReelSets.At(BASEGAME_REEL_SET).GetHydraSymbolImage(iReelID, iRowID).Clone(false);
			SetSymbolType(iSetID, iReelID, iRowID, pSymbol.GetIndex());
			PhantomSprite pSprite = new PhantomSprite();
			pSprite.CreateFromAnimatingTileMap(pSymbol.GetAnimatingTileMap().Clone());
			pSprite.SetCurrentTile(0);
			pSprite.SetMidPosition(pSymbol.GetMidPosition());
			pSprites_FSLockedSymbols[iReelID][iRowID] = pSprite;
			pSymbols_FSLocked[iReelID][iRowID] = pSymbol;
			bIsLockedSubSymbol[iReelID][iRowID] = true;
		}

		/// <summary>
		/// Unlocks every sub-reel symbol locked during the free spins.
		/// </summary>
		protected virtual void ClearLockedSymbolsStuff()
		{
			for (int i = 0; i < NUM_REELS; i++)
			{
				for (int j = 0; j <= NUM_ROWS; j++)
				{
					bIsLockedSubSymbol[i][j] = false;
					pSprites_FSLockedSymbols[i][j] = null;
					pSymbols_FSLocked[i][j] = null;
				}
			}
		}
		#endregion

		#region the trigger
		/// <summary>
		/// The first four symbols (rows 1 and 2 of reels 0 and 1) are alike: one pay symbol with
		/// wilds in its place, or all wild.
		/// </summary>
		protected virtual bool DidSubreelsTriggerFreeSpinBonus(int iSetID)
		{
			HydraReelSet pSet = pListReelSets.At(iSetID);
			int iSymbol = -1;
			for (int iReelID = 0; iReelID < 2; iReelID++)
			{
				for (int iRowID = 1; iRowID <= 2; iRowID++)
				{
					int iIndex = pSet.GetSymbolImageIndex(iReelID, iRowID);
					if (iIndex == GetBonusSymbolIndex())
					{
						return false;
					}
					if (pSet.GetHydraSymbolImage(iReelID, iRowID).SymbolIsWild())
					{
						continue;
					}
					if (iSymbol != -1 && iSymbol != iIndex)
					{
						return false;
					}
					iSymbol = iIndex;
				}
			}
			return true;
		}

		protected virtual bool DidSubreelsTriggerFreeSpinBonus()
		{
			return (iBonusTriggerStyle & SUBREELS_TRIGGERED) == SUBREELS_TRIGGERED;
		}

		/// <summary>
		/// The bonus symbol landed on each of reels 2 to 4.
		/// </summary>
		protected virtual bool DidBonusSymbolsTriggerFreeSpinBonus(int iSetID)
		{
			for (int iReelID = 2; iReelID < NUM_REELS; iReelID++)
			{
				if (GetNumberOfBonusSymbolsOnReel(iSetID, iReelID) == 0)
				{
					return false;
				}
			}
			return true;
		}

		protected virtual bool DidBonusSymbolsTriggerFreeSpinBonus()
		{
			return (iBonusTriggerStyle & BONUS_SYMBOLS_TRIGGERED) == BONUS_SYMBOLS_TRIGGERED;
		}

		protected virtual bool DidTriggerFreeSpinBonus()
		{
			return iBonusTriggerStyle != NOT_TRIGGERED;
		}

		/// <summary>
		/// Counts the free spins as triggered by the sub-reels too (a game's feature may award it).
		/// </summary>
		protected virtual void TurnOnReelTriggeredFreeSpinBonus()
		{
			iBonusTriggerStyle |= SUBREELS_TRIGGERED;
		}

		protected override int GetNumberOfBonusSymbolsOnReel(int iSetID, int iReelID)
		{
			HydraReelSet pSet = pListReelSets.At(iSetID);
			int iCount = 0;
			for (int iRowID = 1; iRowID <= pSet.GetNumberOfVisibleRowsForReel(iReelID); iRowID++)
			{
				if (pSet.GetSymbolImageIndex(iReelID, iRowID) == GetBonusSymbolIndex())
				{
					iCount++;
				}
			}
			return iCount;
		}

		/// <summary>
		/// The trigger style of the spin that just landed.
		/// </summary>
		protected virtual int GetBonusTriggerStyle(int iSetID)
		{
			int iStyle = NOT_TRIGGERED;
			if (DidSubreelsTriggerFreeSpinBonus(iSetID))
			{
				iStyle |= SUBREELS_TRIGGERED;
			}
			if (DidBonusSymbolsTriggerFreeSpinBonus(iSetID))
			{
				iStyle |= BONUS_SYMBOLS_TRIGGERED;
			}
			return iStyle;
		}

		/// <summary>
		/// The math gives the free spins by trigger style (sub-reels, bonus symbols or both).
		/// </summary>
		protected override int GetNumberOfFreeSpinsAwarded(int iSetID)
		{
			return mathModel.GetNumberOfInitialFreeSpins(iBonusTriggerStyle);
		}

		protected override int GetNumberOfRetriggerSpinsAwarded(int iSetID)
		{
			return mathModel.GetNumberOfRetriggerFreeSpins(BONUS_SYMBOLS_TRIGGERED);
		}

		/// <summary>
		/// A trigger in the main game transitions in and starts the free spins; in the free spins
		/// the bonus symbols retrigger them (the sub-reels are locked there).
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			int iSetID = GetAppropriateReelSet();
			if (!m_bDoingFreeSpins)
			{
				iBonusTriggerStyle = GetBonusTriggerStyle(iSetID);
				if (DidTriggerFreeSpinBonus())
				{
					AddTransInBonusToQueue(theQueue);
					AddFreeSpinsBonusToQueue(theQueue);
				}
			}
			else if (DidBonusSymbolsTriggerFreeSpinBonus(iSetID))
			{
				bHasRetriggered = true;
				AddRetriggerBonusToQueue(theQueue);
			}
		}

		/// <summary>
		/// After the last free spin (unless it retriggered): the tally, then the transition out.
		/// </summary>
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0 && !bHasRetriggered)
			{
				AddBonusToQueue(CreateBonusInformation(BONUS_TALLY, false, false), theQueue);
				AddTransOutBonusToQueue(theQueue);
			}
		}

		/// <summary>
		/// The free spins start with the second part of the transition in (the ball opening).
		/// </summary>
		protected override void AddClickToContinueBonusToFreeSpinsQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			AddBonusToQueue(CreateBonusInformation(BONUS_TRANS_IN_B, false, false), theQueue);
		}

		protected override void AddTransOutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			AddBonusToQueue(CreateBonusInformation(BONUS_TRANS_OUT, false, false), theQueue);
		}

		protected override void AddRetriggerBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			AddBonusToQueue(CreateBonusInformation(BONUS_RETRIGGER, false, true), theQueue);
		}

		protected override float GetTimeToShowTriggeredForBonus(int iBonusID)
		{
			switch (iBonusID)
			{
			case BONUS_TRANS_IN_A:	return bInstaSpinsEnabled ? 10 : 3000;
			case BONUS_TRANS_IN_B:	return 10;
			case BONUS_TRANS_OUT:	return 10;
			case BONUS_RETRIGGER:	return 10;
			case BONUS_TALLY:		return bInstaSpinsEnabled ? 10 : 2000;
			}
			return base.GetTimeToShowTriggeredForBonus(iBonusID);
		}

		protected override float GetTimeToTransitionOutOfForBonus(int iBonusID)
		{
			switch (iBonusID)
			{
			case BONUS_TRANS_IN_A:
			case BONUS_TRANS_IN_B:
			case BONUS_TRANS_OUT:
			case BONUS_RETRIGGER:
			case BONUS_TALLY:
				return 10;
			}
			return base.GetTimeToTransitionOutOfForBonus(iBonusID);
		}
		#endregion

		#region the bonus rounds
		public override void InitBonusTriggered()
		{
			if (GetCurrentBonusID() == BONUS_TRANS_OUT)
			{
				pSlotCelebrationManager.StopFreeSpinMusic(GetFreeSpinMusicFadeOutDuration());
			}
		}

		public override void InitBonus()
		{
			pFSTransition.SetInstaSpinsEnabled(bInstaSpinsEnabled);
			switch (GetCurrentBonusID())
			{
			case BONUS_TRANS_IN_A:	InitFSTransIn();		break;
			case BONUS_TRANS_IN_B:	InitFSTransInB();		break;
			case BONUS_RETRIGGER:	InitFSRetrigger();		break;
			case BONUS_TALLY:		InitFSTallyBonus();		break;
			case BONUS_TRANS_OUT:	InitFSTransOut();		break;
			}
		}

		public override void UpdateBonus()
		{
			UpdateMediaControllers();
			switch (GetCurrentBonusID())
			{
			case BONUS_TRANS_IN_A:	UpdateFSTransIn();		break;
			case BONUS_TRANS_IN_B:	UpdateFSTRansInB();		break;
			case BONUS_RETRIGGER:	UpdateFSRetrigger();	break;
			case BONUS_TALLY:		UpdateFSTallyBonus();	break;
			case BONUS_TRANS_OUT:	UpdateFSTransOut();		break;
			}
		}

		/// <summary>
		/// First part of the transition in: the ball closes over the reels with the free spins won.
		/// </summary>
		protected override void InitFSTransIn()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			pSprite_DummyTimer.ClearActionsQueue();
			float fDuration = pFSTransition.StartTransInClosing(fTime, GetNumberOfFreeSpinsAwarded(GetAppropriateReelSet()), iBonusTriggerStyle);
			pSprite_DummyTimer.QueueDummyAction(fTime, Mathf.Max(fDuration, 1f));
		}

		protected override void UpdateFSTransIn()
		{
			if (pSprite_DummyTimer.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// Second part: the ball opens onto the free-spin reels, frames and teeth.
		/// </summary>
		protected virtual void InitFSTransInB()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			pSprite_DummyTimer.ClearActionsQueue();
			float fDuration = pFSTransition.StartTransInOpening(fTime);
			pSprite_DummyTimer.QueueDummyAction(fTime, Mathf.Max(fDuration, 1f));
		}

		/// <summary>
		/// Once the ball has opened, the free-spin reels are shown and the spins start.
		/// </summary>
		protected virtual void UpdateFSTRansInB()
		{
			if (pSprite_DummyTimer.ActionsComplete())
			{
				for (int i = 0; i < pListReelSets.Size(); i++)
				{
					pListReelSets.At(i).SetIsVisible(i == GetAppropriateReelSet());
				}
				FadeToFSReelFrame(PhantomUtil.PhantomGetTimeMS(), 250f);
				CheckPayoutStatus();
			}
		}

		protected override void InitFSRetrigger()
		{
			base.InitFSRetrigger();
			pSprite_BonusTimerDummy.ClearActionsQueue();
			float fTime = PhantomUtil.PhantomGetTimeMS();
			pSprite_BonusTimerDummy.QueueDummyAction(fTime, Mathf.Max(PlayFSRetrigger(fTime) - fTime, 1f));
		}

		/// <summary>
		/// Shows the retrigger; returns when it is done.
		/// </summary>
		protected virtual float PlayFSRetrigger(float fTime)
		{
			return fTime;
		}

		/// <summary>
		/// The tally of the free-spin win shown after the last free spin.
		/// </summary>
		protected virtual void InitFSTallyBonus()
		{
			pSprite_DummyTimer.ClearActionsQueue();
			pSprite_DummyTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), GetTimeToShowTriggeredForBonus(BONUS_TALLY));
		}

		protected virtual void UpdateFSTallyBonus()
		{
			if (pSprite_DummyTimer.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// The transition out: the ball closes with the credits won, the main reels come back and
		/// it opens onto them.
		/// </summary>
		protected override void InitFSTransOut()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			pSprite_DummyTimer.ClearActionsQueue();
			float fDuration = pFSTransition.StartTransOutClosing(fTime, GetFreeSpinsWonText());
			fDuration += pFSTransition.StartTransOutOpening(fTime + fDuration);
			pSprite_DummyTimer.QueueDummyAction(fTime, Mathf.Max(fDuration, 1f));
			eSubGameState = HydraCommonSlotEnums.SUB_STATE_SWITCH_SYMBOLS;
		}

		protected override void UpdateFSTransOut()
		{
			if (eSubGameState == HydraCommonSlotEnums.SUB_STATE_SWITCH_SYMBOLS)
			{
				for (int i = 0; i < pListReelSets.Size(); i++)
				{
					pListReelSets.At(i).SetIsVisible(i == BASEGAME_REEL_SET);
				}
				FadeToNormalReelFrame(PhantomUtil.PhantomGetTimeMS(), 250f);
				eSubGameState = HydraCommonSlotEnums.SUB_STATE_INITIAL;
			}
			else if (pSprite_DummyTimer.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}

		protected virtual string GetFreeSpinsWonText()
		{
			return PhantomUtil.GetAbbreviatedMoneyStringFromPennies(m_i64FreeSpinWinAmount, m_bShowAsCash);
		}

		/// <summary>
		/// The free spins' frame and teeth fade in over the main game's, and back.
		/// </summary>
		public virtual void FadeToFSReelFrame(float fTime, float fDuration)
		{
			pSprite_FSReelFrame.QueueFade(fTime, pSprite_FSReelFrame.GetFadeLevel(), 1f, fDuration);
			pSprite_FSTeeth.QueueFade(fTime, pSprite_FSTeeth.GetFadeLevel(), 1f, fDuration);
		}

		public virtual void FadeToNormalReelFrame(float fTime, float fDuration)
		{
			pSprite_FSReelFrame.QueueFade(fTime, pSprite_FSReelFrame.GetFadeLevel(), 0f, fDuration);
			pSprite_FSTeeth.QueueFade(fTime, pSprite_FSTeeth.GetFadeLevel(), 0f, fDuration);
		}
		#endregion

		#region landing
		/// <summary>
		/// Reels of the free-spin sets give their landings here (the locked symbols are kept).
		/// </summary>
		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
			base.HandleReelLandedEvent(iSetID, iReelID);
			if (iSetID != BASEGAME_REEL_SET)
			{
				HandleReelLandedEventForFreeSet(iSetID, iReelID);
			}
			if (iReelID >= 2 && GetNumberOfBonusSymbolsOnReel(iSetID, iReelID) > 0)
			{
				PlayBonusLanding(iSetID, iReelID);
				iNumberOfBonusSymbolsLanded++;
			}
			if (iReelID == 1 && !m_bDoingFreeSpins && DidSubreelsTriggerFreeSpinBonus(iSetID))
			{
				PlaySubReelBonusTriggeredSounds();
			}
		}

		/// <summary>
		/// A locked sub-reel symbol stays on its row when its reel lands.
		/// </summary>
		protected virtual void HandleReelLandedEventForFreeSet(int iSetID, int iReelID)
		{
			for (int iRowID = 1; iRowID <= NUM_ROWS; iRowID++)
			{
				if (bIsLockedSubSymbol[iReelID][iRowID] && pSymbols_FSLocked[iReelID][iRowID] != null)
				{
					SetSymbolType(iSetID, iReelID, iRowID, pSymbols_FSLocked[iReelID][iRowID].GetIndex());
				}
			}
		}

		/// <summary>
		/// A bonus symbol landed on a reel of a set; the games play its sound.
		/// </summary>
		protected virtual void PlayBonusLanding(int iSetID, int iReelID)
		{
		}

		/// <summary>
		/// The first four symbols landed alike; the games play its sound.
		/// </summary>
		protected virtual void PlaySubReelBonusTriggeredSounds()
		{
		}

		protected virtual PhantomSample GetAnticipationSound()
		{
			return null;
		}

		protected virtual void StopAnticipationSound()
		{
			PhantomSample pSample = GetAnticipationSound();
			if (pSample != null)
			{
				pSample.Stop();
			}
		}

		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			if (!m_bDoingFreeSpins)
			{
				iBonusTriggerStyle = NOT_TRIGGERED;
			}
		}
		#endregion

		#region music
		public virtual PhantomSample GetAmbientMusic()
		{
			return null;
		}

		protected virtual void AmbientMusicFadeIn(float fFadeDuration)
		{
			PhantomSample pSample = GetAmbientMusic();
			// The ambience restarts when it is silent and also when it is fading out.
			if (pSample != null && (!pSample.IsPlaying() || pSample.IsFading()))
			{
				pSample.SetFadeIn(fFadeDuration);
			}
		}

		/// <summary>
		/// The family's line sounds, one for each line a win shows.
		/// </summary>
		public virtual PhantomSample[] GetWinlineSoundArray()
		{
			return assetMap_MoneyBurst.pSample_BonusWinLine;
		}
		#endregion

		#region drawing
		/// <summary>
		/// Mid position of the white bar that flashes a paying line's place on the burst lines:
		/// the lines run down from the top of the burst lines, a bar's height apart.
		/// </summary>
		protected virtual PhantomPoint GetWhiteRectangleMidPosition(int payline)
		{
			PhantomRect pRect = assetMap_MoneyBurst.cl_HydraMoneyBurst.GetNewRect(COORDS_BurstLines);
			float fBarHeight = pRect.h / NUM_PAYLINES;
			return new PhantomPoint(pRect.x + pRect.w / 2f, pRect.y + fBarHeight * (payline + 0.5f));
		}

		public override void AdvanceWinningLines()
		{
			base.AdvanceWinningLines();
			HydraReelSet pSet = pListReelSets.At(GetAppropriateReelSet());
			PhantomArrayList<WinningLineInfo> pLines = pSet.GetCurrentWinningLines();
			int iIndex = pSet.GetCurrentWinningLineIndex();
			if (pLines != null && iIndex >= 0 && iIndex < pLines.Size() && pLines[iIndex].paylineIndex >= 0)
			{
				pSprite_WhiteRectangle.ClearActionsQueue();
				pSprite_WhiteRectangle.SetMidPosition(GetWhiteRectangleMidPosition(pLines[iIndex].paylineIndex));
				pSprite_WhiteRectangle.SetFadeLevel(1f);
				pSprite_WhiteRectangle.QueueFade(PhantomUtil.PhantomGetTimeMS() + 500f, 1f, 0f, 250f);
			}
		}

		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();
			pSprite_BaseReelFrame.Update();
			pSprite_BaseReelFrame.Draw();
			pSprite_FSReelFrame.Update();
			pSprite_FSReelFrame.Draw();
			pSprite_BurstLines.Update();
			pSprite_BurstLines.Draw();
			pSprite_WhiteRectangle.Update();
			pSprite_WhiteRectangle.Draw();
		}

		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
			for (int i = 0; i < NUM_REELS; i++)
			{
				for (int j = 0; j <= NUM_ROWS; j++)
				{
					if (bIsLockedSubSymbol[i][j] && pSprites_FSLockedSymbols[i][j] != null)
					{
						pSprites_FSLockedSymbols[i][j].Update();
						pSprites_FSLockedSymbols[i][j].Draw();
					}
				}
			}
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();
			pSprite_BaseTeeth.Update();
			pSprite_BaseTeeth.Draw();
			pSprite_FSTeeth.Update();
			pSprite_FSTeeth.Draw();
			pFSTransition.Update();
			pFSTransition.Draw();
		}

		protected override void UpdateGameTimers()
		{
			base.UpdateGameTimers();
			pSprite_DummyTimer.Update();
		}
		#endregion
	}
}
