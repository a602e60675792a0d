using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst
{
	/// <summary>
	/// Shared base for the double money burst games: five reels whose first two are stacked
	/// sub-reels (a top and a bottom one each), where bonus symbols on the sub-reels and on the
	/// larger reels trigger the free spins. During free spins the sub-reel symbols that landed
	/// stay locked.
	/// </summary>
	public abstract class HydraDoubleMoneyBurstSlotGame : HydraCommonSlotGame
	{
		/// <summary>
		/// Retail cabinets draw a menu button on the dashboard; a client that is not a retail build
		/// turns it off before the game starts.
		/// </summary>
		public static bool CONFIG_bDisplayMenuButton = true;

		/// <summary>
		/// The main game's reel set and the free spins' one.
		/// </summary>
		public const int BASEGAME_REEL_SET = HydraCommonSlotEnums.REEL_SET_MAIN;
		public const int FREESPIN_REEL_SET = BASEGAME_REEL_SET + 1;

		/// <summary>
		/// The dashboard meters and the message text they carry; a game's controller may hide them.
		/// </summary>
		public static bool CONFIG_bDisplayMeters = true;

		/// <summary>
		/// The total bet meter in its wide form instead of the narrow one.
		/// </summary>
		public static bool CONFIG_bUseWideTotalBetMeter = false;

		/// <summary>
		/// Buttons show their mouse-over art; without it a button keeps its normal art under the
		/// pointer.
		/// </summary>
		public static bool CONFIG_bDisplayButtonMouseOvers = true;

		/// <summary>
		/// The family's layout, indexed by the COORDS_ values of HydraDoubleMoneyBurstSlotEnums;
		/// the games fill it from their coordinate lists.
		/// </summary>
		protected PhantomRect[] pRects_DoubleMoneyBurstCoords = new PhantomRect[HydraDoubleMoneyBurstSlotEnums.COORDS_COUNT];

		protected HydraDoubleMoneyBurstAssetMap assetMap_DoubleMoneyBurst;

		/// <summary>
		/// Which sub-reels and symbols triggered the bonus: the TRIGGERED flags of
		/// HydraDoubleMoneyBurstSlotEnums combined with |.
		/// </summary>
		protected int iBonusTriggerStyle = HydraDoubleMoneyBurstSlotEnums.NOT_TRIGGERED;

		/// <summary>
		/// Sub-reel symbols locked during free spins, per reel and row, and the sprites that draw
		/// them.
		/// </summary>
		protected bool[][] bIsLockedSubSymbol;
		protected PhantomSprite[][] pSprites_FSLockedSymbols;

		/// <summary>
		/// Times the bonus steps: a step moves on when its queued dummy actions are complete.
		/// </summary>
		protected PhantomSprite pSprite_DummyTimer = new PhantomSprite();

		protected PhantomSprite pSprite_ReelFrame;
		protected PhantomSprite pSprite_TeethTop;
		protected PhantomSprite pSprite_TeethBottom;
		protected PhantomSprite pSprite_LinesTop;
		protected PhantomSprite pSprite_LinesBottom;
		protected PhantomSprite pSprite_TopLinesCount;
		protected PhantomSprite pSprite_BottomLinesCount;
		protected PhantomSprite pSprite_BurstLinesTop;
		protected PhantomSprite pSprite_BurstLinesBottom;
		protected PhantomSprite pSprite_BurstMeterTop;
		protected PhantomSprite pSprite_BurstMeterBottom;
		protected PhantomSprite pSprite_Win;
		protected PhantomSprite pSprite_WhiteRectangle;
		protected PhantomSprite pSprite_Message;

		/// <summary>
		/// The free-spin transition of the family (the corner panels closing over the ball).
		/// </summary>
		protected HydraDoubleMoneyBurstTransition pFSTransition;
		protected PhantomRect[] pRects_TransitionCoordsSource = new PhantomRect[16];
		protected PhantomRect[] pRects_TransitionCoordsDestination = new PhantomRect[16];

		/// <summary>
		/// Rows of stacked reels 0 and 1 (indexed from 1) that a wild landing on the other window's
		/// row at the same height replicated onto this spin.
		/// </summary>
		protected bool[][] bIsReplicatedWild;

		protected PhantomSample pSample_ChunkReelStop;
		protected PhantomSample pSample_ReelStopGrpReels;

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			iBonusTriggerStyle = HydraDoubleMoneyBurstSlotEnums.NOT_TRIGGERED;
			bIsLockedSubSymbol = new bool[HydraDoubleMoneyBurstSlotEnums.NUM_REELS][];
			pSprites_FSLockedSymbols = new PhantomSprite[HydraDoubleMoneyBurstSlotEnums.NUM_REELS][];
			for (int i = 0; i < HydraDoubleMoneyBurstSlotEnums.NUM_REELS; i++)
			{
				// Row 0 is left unused, so rows are indexed from 1 as on the reels.
				bIsLockedSubSymbol[i] = new bool[HydraCommonSlotEnums.FOUR_ROWS + 1];
				pSprites_FSLockedSymbols[i] = new PhantomSprite[HydraCommonSlotEnums.FOUR_ROWS + 1];
			}
			bIsReplicatedWild = new bool[2][];
			for (int i = 0; i < bIsReplicatedWild.Length; i++)
			{
				bIsReplicatedWild[i] = new bool[HydraCommonSlotEnums.FOUR_ROWS + 1];
			}
			for (int i = 0; i < pRects_TransitionCoordsSource.Length; i++)
			{
				pRects_TransitionCoordsSource[i] = new PhantomRect();
				pRects_TransitionCoordsDestination[i] = new PhantomRect();
			}
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();
			// The burst meters of the top and bottom windows, over their burst lines.
			pSprite_BurstMeterTop = new PhantomSprite(assetMap_DoubleMoneyBurst.pTexture_BurstMeter);
			pSprite_BurstMeterTop.SetMidPosition(pRects_DoubleMoneyBurstCoords[HydraDoubleMoneyBurstSlotEnums.COORDS_BurstLinesTop].Center());
			pSprite_BurstMeterBottom = new PhantomSprite(assetMap_DoubleMoneyBurst.pTexture_BurstMeter);
			pSprite_BurstMeterBottom.SetMidPosition(pRects_DoubleMoneyBurstCoords[HydraDoubleMoneyBurstSlotEnums.COORDS_BurstLinesBottom].Center());
			// The lines meters of the two windows with their line counts, the white flash rectangle
			// and the message.
			pSprite_LinesTop = new PhantomSprite(assetMap_DoubleMoneyBurst.pTexture_Lines);
			pSprite_LinesTop.SetMidPosition(pRects_DoubleMoneyBurstCoords[HydraDoubleMoneyBurstSlotEnums.COORDS_LinesTop].Center());
			pSprite_LinesBottom = new PhantomSprite(assetMap_DoubleMoneyBurst.pTexture_Lines);
			pSprite_LinesBottom.SetMidPosition(pRects_DoubleMoneyBurstCoords[HydraDoubleMoneyBurstSlotEnums.COORDS_LinesBottom].Center());
			pSprite_TopLinesCount = new PhantomSprite(string.Empty, assetMap_DoubleMoneyBurst.pFont_Meter);
			pSprite_TopLinesCount.SetMidPosition(pRects_DoubleMoneyBurstCoords[HydraDoubleMoneyBurstSlotEnums.COORDS_LinesTop].Center());
			pSprite_BottomLinesCount = new PhantomSprite(string.Empty, assetMap_DoubleMoneyBurst.pFont_Meter);
			pSprite_BottomLinesCount.SetMidPosition(pRects_DoubleMoneyBurstCoords[HydraDoubleMoneyBurstSlotEnums.COORDS_LinesBottom].Center());
			pSprite_WhiteRectangle = new PhantomSprite(assetMap_DoubleMoneyBurst.animTileMap_WhiteRectangle);
			pSprite_WhiteRectangle.SetMidPosition(pRects_DoubleMoneyBurstCoords[HydraDoubleMoneyBurstSlotEnums.COORDS_ReelFrame].Center());
			pSprite_WhiteRectangle.SetFadeLevel(0f);
			pSprite_Message = new PhantomSprite(string.Empty, assetMap_DoubleMoneyBurst.pFont_Message);
			pSprite_Message.SetMidPosition(pRects_DoubleMoneyBurstCoords[HydraDoubleMoneyBurstSlotEnums.COORDS_MessageFontRect].Center());
			pSprite_Message.SetDrawWithinWidth(pRects_DoubleMoneyBurstCoords[HydraDoubleMoneyBurstSlotEnums.COORDS_MessageFontRect].w);
			// The family's reel stops: the stacked reels' chunk stop and the larger reels' group stop.
			pSample_ChunkReelStop = assetMap_DoubleMoneyBurst.pSample_ChunkReelStop;
			pSample_ReelStopGrpReels = assetMap_DoubleMoneyBurst.pSample_ReelStopGrpReels;
			InitTransitionObject();
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			assetMap_DoubleMoneyBurst = new HydraDoubleMoneyBurstAssetMap(atlas);
			assetMapManager.Add(assetMap_DoubleMoneyBurst);
		}

		/// <summary>
		/// The family's layout from its coordinate list, line by line in COORDS_ order.
		/// </summary>
		protected override void InitCoords()
		{
			base.InitCoords();
			CoordLoader pCoords = assetMap_DoubleMoneyBurst.GetCoordLoader("DoubleMoneyBurstBase_Unity");
			for (int i = 0; i < pRects_DoubleMoneyBurstCoords.Length && i < pCoords.GetDataCount(); i++)
			{
				pRects_DoubleMoneyBurstCoords[i] = pCoords.GetRect(i);
			}
		}

		/// <summary>
		/// The family's celebrations: the big win flies from the reel frame to the win meter, its
		/// tally counts up on the big win tally.
		/// </summary>
		public override void InitCelebrations()
		{
			base.InitCelebrations();

			PhantomArrayList<PhantomRect> pList_Coords = new PhantomArrayList<PhantomRect>();
			pList_Coords.Add(pRects_DoubleMoneyBurstCoords[HydraDoubleMoneyBurstSlotEnums.COORDS_Win]);
			pList_Coords.Add(pRects_DoubleMoneyBurstCoords[HydraDoubleMoneyBurstSlotEnums.COORDS_BigWinTally]);
			pList_Coords.Add(pRects_DoubleMoneyBurstCoords[HydraDoubleMoneyBurstSlotEnums.COORDS_BigWinTally]);
			pList_Coords.Add(pRects_DoubleMoneyBurstCoords[HydraDoubleMoneyBurstSlotEnums.COORDS_BigWinTally]);
			pList_Coords.Add(pRects_DoubleMoneyBurstCoords[HydraDoubleMoneyBurstSlotEnums.COORDS_ReelFrame]);
			pList_Coords.Add(pRects_DoubleMoneyBurstCoords[HydraDoubleMoneyBurstSlotEnums.COORDS_Win]);

			HydraDoubleMoneyBurstSlotCelebrations pCelebrations = CreateCelebrations();
			pCelebrations.InitDoubleMoneyBurstCelebrationCoords(pList_Coords);
			pCelebrations.AddTallyMeter(assetMap_DoubleMoneyBurst.pTexture_BigWin, assetMap_DoubleMoneyBurst.animTileMap_BigWinTally, assetMap_DoubleMoneyBurst.pFont_BigWin);
			pCelebrations.SetBigWinSounds(assetMap_DoubleMoneyBurst.pSample_ClassicBigWin);
			pSlotCelebrationManager = pCelebrations;
		}

		/// <summary>
		/// The celebrations InitCelebrations sets up: the family's own.
		/// </summary>
		protected virtual HydraDoubleMoneyBurstSlotCelebrations CreateCelebrations()
		{
			return new HydraDoubleMoneyBurstSlotCelebrations(m_bShowAsCash);
		}

		/// <summary>
		/// The games make their own main and free-spin sets from their own math (no
		/// HydraPhantomMathModel), so the family makes none: as HydraReelSlotGame, nothing.
		/// </summary>
		protected override void InitReelSets()
		{
		}

		#region the family's choices, set by each game
		protected abstract bool GameDoesDoTransIn();
		protected abstract bool GameDoesDoTransOut();
		protected abstract bool GameDoesTallyScreenBonus();
		protected abstract bool GameDoesRetriggerFreeSpins();
		protected abstract bool DoesGameHaveReplicatingWilds();

		/// <summary>
		/// Credits awarded with the trigger itself.
		/// </summary>
		protected abstract long GetTriggerAward();

		/// <summary>
		/// Bonus symbols on the larger (not stacked) reels that count towards the trigger.
		/// </summary>
		protected abstract int GetNumberOfBonusSymbolsOnLargerReelsThatTriggerBonus();

		protected abstract PhantomSample GetAnticipationSound();
		#endregion

		/// <summary>
		/// The sample played when a bonus is triggered; none unless the game has one.
		/// </summary>
		protected virtual PhantomSample GetBonusTriggeredSample(int iBonusTriggered)
		{
			return null;
		}

		/// <summary>
		/// Whether this spin triggered the free spins.
		/// </summary>
		protected virtual bool DidTriggerFreeSpinBonus()
		{
			return iBonusTriggerStyle != HydraDoubleMoneyBurstSlotEnums.NOT_TRIGGERED;
		}

		/// <summary>
		/// The two rows of a window of the stacked reels 0 and 1 (top: rows 1 and 2, bottom: rows 3
		/// and 4) show one pay symbol, wilds standing in for it, and no bonus symbol.
		/// </summary>
		protected virtual bool DidSubreelWindowTrigger(int iSetID, int iFirstRow)
		{
			HydraReelSet pSet = pListReelSets.At(iSetID);
			int iSymbol = -1;
			for (int iReelID = 0; iReelID < 2; iReelID++)
			{
				for (int iRowID = iFirstRow; iRowID < iFirstRow + 2; iRowID++)
				{
					HydraSymbol pSymbol = pSet.GetHydraSymbolImage(iReelID, iRowID);
					if (pSymbol.IsBonusSymbol())
					{
						return false;
					}
					if (pSymbol.SymbolIsWild())
					{
						continue;
					}
					if (iSymbol != -1 && iSymbol != pSymbol.GetIndex())
					{
						return false;
					}
					iSymbol = pSymbol.GetIndex();
				}
			}
			return true;
		}

		/// <summary>
		/// In the main game the sub-reel windows and the bonus symbols on the three larger reels
		/// make the trigger style; in the free spins the games queue their own retriggers.
		/// </summary>
		protected override bool FreeSpinTriggerConditionsMet()
		{
			if (m_bDoingFreeSpins)
			{
				return false;
			}
			int iSetID = GetAppropriateReelSet();
			iBonusTriggerStyle = HydraDoubleMoneyBurstSlotEnums.NOT_TRIGGERED;
			if (DidSubreelWindowTrigger(iSetID, 1))
			{
				iBonusTriggerStyle |= HydraDoubleMoneyBurstSlotEnums.TOP_SUBREELS_TRIGGERED;
			}
			if (DidSubreelWindowTrigger(iSetID, 3))
			{
				iBonusTriggerStyle |= HydraDoubleMoneyBurstSlotEnums.BOTTOM_SUBREELS_TRIGGERED;
			}
			if (GetNumberOfBonusSymbolsOnLargerReelsThatTriggerBonus() == 3)
			{
				iBonusTriggerStyle |= HydraDoubleMoneyBurstSlotEnums.THREE_SYMBOLS_TRIGGERED;
			}
			return DidTriggerFreeSpinBonus();
		}

		/// <summary>
		/// The math gives the free spins by trigger style.
		/// </summary>
		protected override int GetNumberOfFreeSpinsAwarded(int iSetID)
		{
			return mathModel.GetNumberOfInitialFreeSpins(iBonusTriggerStyle);
		}

		protected override int GetNumberOfRetriggerSpinsAwarded(int iSetID)
		{
			return mathModel.GetNumberOfRetriggerFreeSpins(HydraDoubleMoneyBurstSlotEnums.THREE_SYMBOLS_TRIGGERED);
		}

		#region free spins
		/// <summary>
		/// Second part of the transition in; ends when the dummy timer is done.
		/// </summary>
		protected virtual void UpdateFSTRansInB()
		{
			if (pSprite_DummyTimer.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// The tally of the free-spin win shown after the last free spin.
		/// </summary>
		protected virtual void InitFSTallyBonus()
		{
			pSprite_DummyTimer.ClearActionsQueue();
			pSprite_DummyTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), GetTimeToShowTriggeredForBonus(HydraDoubleMoneyBurstSlotEnums.BONUS_TALLY));
		}

		protected virtual void UpdateFSTallyBonus()
		{
			if (pSprite_DummyTimer.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}

		/// <summary>
		/// Unlocks every sub-reel symbol locked during the free spins.
		/// </summary>
		protected virtual void ClearLockedSymbolsStuff()
		{
			if (bIsLockedSubSymbol == null)
			{
				return;
			}
			for (int i = 0; i < bIsLockedSubSymbol.Length; i++)
			{
				for (int j = 0; j < bIsLockedSubSymbol[i].Length; j++)
				{
					bIsLockedSubSymbol[i][j] = false;
				}
			}
		}

		/// <summary>
		/// Makes the free-spin transition from the family's art; the games may give their own.
		/// </summary>
		protected virtual void InitTransitionObject()
		{
			pFSTransition = new HydraDoubleMoneyBurstTransition();
			pFSTransition.InitAssets(assetMap_DoubleMoneyBurst, pRects_TransitionCoordsSource, pRects_TransitionCoordsDestination);
		}
		#endregion

		#region reels
		/// <summary>
		/// A reel stop sound: the stacked reels (0 and 1) give the chunk stop, the larger reels the
		/// group stop.
		/// </summary>
		protected virtual void PlayReelStop(int iReelID)
		{
			if (iReelID < 2)
			{
				if (pSample_ChunkReelStop != null)
				{
					pSample_ChunkReelStop.Play(20);
				}
			}
			else if (pSample_ReelStopGrpReels != null)
			{
				pSample_ReelStopGrpReels.Play(20);
			}
		}

		/// <summary>
		/// One reel set of the family: stacked reels 0 and 1 (GetStackedReel) and the larger reels
		/// 2 to 4 of four rows, each clipped to GetClipRectForReelOnSet. The main set (0) starts
		/// active and visible, the free-spin set hidden until the free spins swap them.
		/// </summary>
		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			HydraStackedReelsReelSet pReelSet = new HydraStackedReelsReelSet();
			pReelSet.SetNumberOfReels(HydraDoubleMoneyBurstSlotEnums.NUM_REELS);
			pReelSet.AttachHandleReelLandedEventDelegate(GetHandlerFunctionForReelSet(iSetID));
			pReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			pReelSet.SetReelSetID(iSetID);
			pReelSet.AttachPaylineShapes(paylines);
			pReelSet.AttachPaylineColors(paylineColors);
			pReelSet.SetBetPerLine(betPerLine);
			pReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			pReelSet.AttachPaylineRenderer(new HydraPaylineRenderer(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable));

			for (int i = 0; i < HydraDoubleMoneyBurstSlotEnums.NUM_REELS; i++)
			{
				HydraSlotReel pReel;
				if (i < 2)
				{
					pReel = GetStackedReel(iSetID, i, symbols, reelProbs);
				}
				else
				{
					pReel = new HydraSlotReel(i, symbols, reelProbs[i], HydraCommonSlotEnums.FOUR_ROWS, GetClipRectForReelOnSet(iSetID, i, 1), true);
				}
				pReel.SetReelStopSound(assetMap_HydraBase.pSample_reelstop);
				pReelSet.Add(pReel);
				if (i < 2)
				{
					pReelSet.SetReelIsStacked(i);
				}
			}

			bool bMainSet = (iSetID == HydraCommonSlotEnums.REEL_SET_MAIN);
			pReelSet.SetIsActive(bMainSet);
			pReelSet.SetIsVisible(bMainSet);
			pReelSet.SetDoBroadcastLineInfo(bMainSet);
			pReelSet.Init();

			pListReelSets.Add(pReelSet);
		}

		/// <summary>
		/// The handler a reel set reports its reels' landings to: the game's HandleReelLandedEvent.
		/// </summary>
		public HydraReelSet.DelegateHandleReelLandedEvent GetHandlerFunctionForReelSet(int iSetID)
		{
			return HandleReelLandedEvent;
		}

		/// <summary>
		/// A sub-reel of stacked reel 0 landed: it gives its chunk stop.
		/// </summary>
		public virtual void HandleReelLandedEventForFirstReel(int iSubReelId)
		{
			PlayReelStop(0);
		}

		/// <summary>
		/// A sub-reel of stacked reel 1 landed: it gives its chunk stop.
		/// </summary>
		public virtual void HandleReelLandedEventForSecondReel(int iSubReelId)
		{
			PlayReelStop(1);
		}

		/// <summary>
		/// The handler the sub-reels of stacked reel 0 or 1 report their landing to.
		/// </summary>
		public HydraSlotReel.DelegateHandleReelLandedEvent GetHandlerFunctionForStackedReel(int iReelID)
		{
			if (iReelID == 0)
			{
				return HandleReelLandedEventForFirstReel;
			}
			return HandleReelLandedEventForSecondReel;
		}

		/// <summary>
		/// Stacked reel 0 or 1 of the base game: four sub-reels of one row each, rows 1 to 4 (the
		/// top two rows of reels 0 and 1 are the top four squares, rows 3 and 4 the bottom four),
		/// each clipped to its row's rect; the stacked reel spans them all.
		/// </summary>
		protected virtual HydraStackedSlotReel GetStackedReel(int iSetID, int iReelID, HydraSymbol[] symbols, int[][] reelProbs)
		{
			const int iSubReels = HydraCommonSlotEnums.FOUR_ROWS;
			HydraSlotReel[] pSubReels = new HydraSlotReel[iSubReels];
			for (int i = 0; i < iSubReels; i++)
			{
				pSubReels[i] = new HydraSlotReel(i, symbols, reelProbs[iReelID], 1, GetClipRectForReelOnSet(iSetID, iReelID, i + 1), true);
				pSubReels[i].AttachHandleReelLandedEventDelegate(GetHandlerFunctionForStackedReel(iReelID));
			}

			// From the top of the first row to the bottom of the last.
			PhantomRect pRect_Top = GetClipRectForReelOnSet(iSetID, iReelID, 1);
			PhantomRect pRect_Bottom = GetClipRectForReelOnSet(iSetID, iReelID, iSubReels);
			PhantomRect pRect_Stacked = new PhantomRect(pRect_Top.x, pRect_Top.y, pRect_Top.w, pRect_Bottom.y - pRect_Top.y + pRect_Bottom.h);

			HydraStackedSlotReel pStackedReel = new HydraStackedSlotReel(iReelID, symbols, reelProbs[iReelID], iSubReels, pRect_Stacked);
			pStackedReel.SetNumberOfStackedReels(iSubReels);
			for (int i = 0; i < iSubReels; i++)
			{
				pStackedReel.AttachSlotReel(i, pSubReels[i]);
			}
			pStackedReel.SetMappingForAttachedReels();
			return pStackedReel;
		}

		/// <summary>
		/// Clip rectangle of a reel's row: the reel's own rectangle (COORDS_Reel1 on) for the larger
		/// reels; the games give the sub-reels theirs.
		/// </summary>
		protected virtual PhantomRect GetClipRectForReelOnSet(int iSetID, int iReelID, int iRowID)
		{
			if (iReelID >= 2 && iReelID < HydraDoubleMoneyBurstSlotEnums.NUM_REELS)
			{
				return pRects_DoubleMoneyBurstCoords[HydraDoubleMoneyBurstSlotEnums.COORDS_Reel1 + iReelID - 2];
			}
			return new PhantomRect();
		}

		/// <summary>
		/// A bonus symbol landed on a reel of a set.
		/// </summary>
		protected virtual void PlayBonusLanding(int iSetID, int iReelID)
		{
		}
		#endregion

		#region anticipation
		protected virtual void PlaySubreelAnticipationGraphics(int iReelID, int iSubReelID)
		{
		}

		protected virtual void PlayLargeReelAnticipationGraphics()
		{
			PhantomSample pSample = GetAnticipationSound();
			if (pSample != null)
			{
				pSample.Play();
			}
		}

		protected virtual void ResetSubreelAnticipationGraphics()
		{
		}

		protected virtual void ResetLargeReelAnticipationGraphics()
		{
			StopAnticipationSound();
		}

		protected virtual void StopAnticipationSound()
		{
			PhantomSample pSample = GetAnticipationSound();
			if (pSample != null)
			{
				pSample.Stop();
			}
		}

		protected virtual void RenderPreAnticipationLayer()
		{
		}

		protected virtual void RenderAnticipationLayer()
		{
		}
		#endregion

		#region replicating wilds
		protected virtual int GetSymbolIndexForReplicatedSymbol()
		{
			return -1;
		}

		protected virtual HydraSymbol GetDummyWildHydraSymbol()
		{
			return null;
		}

		protected virtual void ActivateReplicatingWildGraphicsAndSfx(int iReelID, int iSourceRowID)
		{
		}

		/// <summary>
		/// Once stacked reel 1 has landed (after reel 0), a wild on a row of reel 0 or 1 replicates
		/// onto the row at the same height in the other window: rows 1 and 2 onto 3 and 4, rows 3
		/// and 4 onto 1 and 2.
		/// </summary>
		public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
			base.HandleReelLandedEvent(iSetID, iReelID);
			if (iReelID == 1 && DoesGameHaveReplicatingWilds())
			{
				ReplicateWildsOnStackedReels(iSetID);
			}
		}

		protected virtual void ReplicateWildsOnStackedReels(int iSetID)
		{
			HydraReelSet pSet = pListReelSets[iSetID];
			int iWild = GetSymbolIndexForReplicatedSymbol();
			for (int iReelID = 0; iReelID < bIsReplicatedWild.Length; iReelID++)
			{
				int iRows = System.Math.Min(pSet.GetNumberOfVisibleRowsForReel(iReelID), HydraCommonSlotEnums.FOUR_ROWS);
				for (int iRowID = 1; iRowID <= iRows; iRowID++)
				{
					int iTargetRowID = (iRowID <= 2) ? iRowID + 2 : iRowID - 2;
					if (iTargetRowID > iRows || bIsReplicatedWild[iReelID][iRowID])
					{
						continue;
					}
					if (pSet.GetSymbolImageIndex(iReelID, iRowID) == iWild && pSet.GetSymbolImageIndex(iReelID, iTargetRowID) != iWild)
					{
						bIsReplicatedWild[iReelID][iTargetRowID] = true;
						ActivateReplicatingWildGraphicsAndSfx(iReelID, iRowID);
					}
				}
			}
		}

		/// <summary>
		/// Gives the rows a wild replicated onto this spin the symbol type given (the wild, once
		/// the replication's graphics are cleared).
		/// </summary>
		protected virtual void SetReplicatedWildsSymbolTypes(int iSymbolType)
		{
			int iSetID = GetAppropriateReelSet();
			for (int iReelID = 0; iReelID < bIsReplicatedWild.Length; iReelID++)
			{
				for (int iRowID = 1; iRowID < bIsReplicatedWild[iReelID].Length; iRowID++)
				{
					if (bIsReplicatedWild[iReelID][iRowID])
					{
						SetSymbolType(iSetID, iReelID, iRowID, iSymbolType);
					}
				}
			}
		}

		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			for (int iReelID = 0; iReelID < bIsReplicatedWild.Length; iReelID++)
			{
				for (int iRowID = 0; iRowID < bIsReplicatedWild[iReelID].Length; iRowID++)
				{
					bIsReplicatedWild[iReelID][iRowID] = false;
				}
			}
		}
		#endregion
	}
}
