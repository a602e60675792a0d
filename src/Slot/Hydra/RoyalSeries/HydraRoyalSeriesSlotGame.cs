using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.RoyalSeries
{
	/// <summary>
	/// Shared base of the royal series games: five reels of three rows on one reel set, on which the
	/// free spins play too. The games' bonus symbols give the math's free spins after the pays, each
	/// start behind a touch, and their total is tallied at the end; a game may pay progressives
	/// (grand, major, minor), kept as multiples of the bet per line. The info box under the reels
	/// gives the details of the line being shown.
	/// </summary>
	public abstract class HydraRoyalSeriesSlotGame : HydraCommonSlotGame
	{
		public const int NUM_REELS = 5;
		public const int NUM_ROWS = 3;

		protected HydraRoyalSeriesAssetMap assetMap_RoyalSeries;

		/// <summary>
		/// The family's screen places, in HydraRoyalSeriesSlotGameEnums' COORDS_ order.
		/// </summary>
		protected PhantomArrayList<PhantomRect> pList_RoyalBaseCoords = new PhantomArrayList<PhantomRect>();

		/// <summary>
		/// The progressives' values (grand, major, minor) in credits per line bet; the math's reset
		/// values at the start.
		/// </summary>
		protected long[] i64CurrentProgressiveValues = new long[HydraRoyalSeriesSlotGameEnums.PROGRESSIVE_COUNT];

		/// <summary>
		/// True from the end of the free spins until the next spin starts: the lines shown then are
		/// the free spins' own.
		/// </summary>
		protected bool bJustTransitionedOutOfFS;

		/// <summary>
		/// Times the family's bonus steps: a step moves on when its queued dummy actions are done.
		/// </summary>
		protected PhantomSprite pSprite_DummyTimer = new PhantomSprite();

		#region the info box
		protected PhantomSprite pSprite_InfoBox = new PhantomSprite();
		protected PhantomSprite pSprite_WinOnLine = new PhantomSprite();
		protected PhantomSprite pSprite_WinOnLineFont = new PhantomSprite();
		protected PhantomSprite pSprite_ScatterPay = new PhantomSprite();
		protected PhantomSprite pSprite_InitiatingSpin = new PhantomSprite();
		protected PhantomSprite pSprite_BonusPay = new PhantomSprite();
		protected PhantomSprite pSprite_PayDetailsFont = new PhantomSprite();
		protected PhantomSprite pSprite_PayDetailsSymbolFont = new PhantomSprite();
		protected PhantomSprite pSprite_PayDetailsCountFont = new PhantomSprite();
		protected PhantomSprite[] pSprites_ProgressiveAwardedLevel = new PhantomSprite[HydraRoyalSeriesSlotGameEnums.PROGRESSIVE_COUNT];
		protected PhantomSprite[] pSprites_ProgressiveAwardedBackgrounds = new PhantomSprite[HydraRoyalSeriesSlotGameEnums.PROGRESSIVE_COUNT];
		#endregion

		#region the free spins' awards
		protected PhantomSprite pSprite_TouchToStart = new PhantomSprite();
		protected PhantomSprite pSprite_FreeSpinsAwarded = new PhantomSprite();
		protected PhantomSprite pSprite_RetriggerAwarded = new PhantomSprite();
		protected PhantomSprite pSprite_FreeSpinsAwardedNumbers = new PhantomSprite();
		protected PhantomSprite pSprite_RetriggerAwardedNumbers = new PhantomSprite();
		protected PhantomSprite pSprite_SpinsRemainingFont = new PhantomSprite();
		#endregion

		protected HydraRoyalSeriesSlotGame() : base()
		{
		}

		#region the games' own choices
		protected virtual PhantomFont GetPayDetailsFont()
		{
			return assetMap_RoyalSeries.pFont_WinLineFont;
		}

		/// <summary>
		/// The glyph the info box's symbol font draws for a symbol.
		/// </summary>
		protected virtual string GetSymbolsStringRepresentation(int iSymbolInput)
		{
			return string.Empty;
		}

		/// <summary>
		/// The symbol whose scatter pays are shown; -1 when there is none.
		/// </summary>
		protected virtual int GetScatterPaySymbol()
		{
			return -1;
		}

		protected virtual bool DoesGameHaveProgressivePayout()
		{
			return false;
		}

		protected virtual bool IsSymbolEligibleForProgressive(int iSymbolImageIndex)
		{
			return false;
		}

		/// <summary>
		/// The progressive (grand 0, major 1, minor 2) a symbol pays; -1 when it pays none.
		/// </summary>
		protected virtual int GetProgressiveAwardLevelFromSymbolIndex(int iSymbolImageIndex)
		{
			return IsSymbolEligibleForProgressive(iSymbolImageIndex) ? HydraRoyalSeriesSlotGameEnums.PROGRESSIVE_GRAND : -1;
		}

		protected virtual int GetProgressiveAwardLevelFromWinningLineInfo(WinningLineInfo tempLine)
		{
			return GetProgressiveAwardLevelFromSymbolIndex(tempLine.GetWinningSymbol());
		}

		/// <summary>
		/// The free spins' award counts up at once instead of with the celebrations.
		/// </summary>
		protected virtual bool DoesGameInstantlyCountUpFreeSpins()
		{
			return false;
		}

		/// <summary>
		/// The win meter shows the free spins' total so far through the free spins.
		/// </summary>
		protected virtual bool DoesGameSpoofFreeSpinWinOffsetCountup()
		{
			return false;
		}

		/// <summary>
		/// The tile of the free spins awarded numbers that shows a count; -1 for none.
		/// </summary>
		protected virtual int GetFreeSpinsAwardedTile(int numOfFreeSpins)
		{
			return -1;
		}
		#endregion

		#region initialisation
		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			iNumberOfReels = NUM_REELS;
			iNumberOfRows = NUM_ROWS;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			assetMap_RoyalSeries = new HydraRoyalSeriesAssetMap(atlas);
			assetMapManager.Add(assetMap_RoyalSeries);
		}

		protected override void InitCoords()
		{
			base.InitCoords();
			pList_RoyalBaseCoords = new PhantomArrayList<PhantomRect>();
			for (int i = 0; i < HydraRoyalSeriesSlotGameEnums.COORDS_COUNT; i++)
			{
				pList_RoyalBaseCoords.Add(assetMap_RoyalSeries.cl_RoyalSeriesCoords.GetNewRect(i));
			}
		}

		/// <summary>
		/// The family's help pages have its own buttons; the games add their pages.
		/// </summary>
		public override void InitPaycharts()
		{
			m_pPaychartObject = GetNewHydraPaychart();
			m_pPaychartObject.SetPayglassDrawRect(pList_RoyalBaseCoords.At(HydraRoyalSeriesSlotGameEnums.COORDS_ReelPlate));
			m_pPaychartObject.ActivateNavigationButton(0, assetMap_RoyalSeries.pTextures_PreviousButton, pList_RoyalBaseCoords.At(HydraRoyalSeriesSlotGameEnums.COORDS_PreviousButton), pList_RoyalBaseCoords.At(HydraRoyalSeriesSlotGameEnums.COORDS_PreviousButton).Center(), assetMap_HydraBase.pSample_helpPrevious);
			m_pPaychartObject.ActivateNavigationButton(1, assetMap_RoyalSeries.pTextures_ReturnToGameButton, pList_RoyalBaseCoords.At(HydraRoyalSeriesSlotGameEnums.COORDS_ReturnToGameButton), pList_RoyalBaseCoords.At(HydraRoyalSeriesSlotGameEnums.COORDS_ReturnToGameButton).Center(), assetMap_HydraBase.pSample_helpReturnToGame);
			m_pPaychartObject.ActivateNavigationButton(2, assetMap_RoyalSeries.pTextures_NextButton, pList_RoyalBaseCoords.At(HydraRoyalSeriesSlotGameEnums.COORDS_NextButton), pList_RoyalBaseCoords.At(HydraRoyalSeriesSlotGameEnums.COORDS_NextButton).Center(), assetMap_HydraBase.pSample_helpNext);
			m_pPaychartObject.SetPaychartOpenSound(assetMap_HydraBase.pSample_help);
		}

		/// <summary>
		/// The games make their one reel set (InitReelSet) from their own math; the two sets of the
		/// common base are not this family's.
		/// </summary>
		protected override void InitReelSets()
		{
		}

		/// <summary>
		/// Five reels of three rows in the family's reel places, paying on the game's lines.
		/// </summary>
		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			HydraRoyalSeriesReelSet pReelSet = new HydraRoyalSeriesReelSet();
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
				HydraSlotReel pReel = new HydraSlotReel(i, symbols, reelProbs[i], NUM_ROWS, pList_RoyalBaseCoords.At(HydraRoyalSeriesSlotGameEnums.COORDS_Reel1 + i), true);
				pReel.SetReelStopSound(assetMap_RoyalSeries.pSample_CORE_REELSTOP_V2);
				pReelSet.Add(pReel);
			}

			pReelSet.SetIsActive(true);
			pReelSet.SetIsVisible(true);
			pReelSet.SetDoBroadcastLineInfo(true);
			pReelSet.Init();

			// The squares behind the symbols and the info box's backing take a winning line's
			// colour while it is shown.
			PhantomRect pRect_Reel = pList_RoyalBaseCoords.At(HydraRoyalSeriesSlotGameEnums.COORDS_Reel1);
			pReelSet.SetupBackgroundColorSprites(assetMap_HydraBase.pTexture_whiteBox, new PhantomColor(0f, 0f, 0f, 1f), NUM_REELS, NUM_ROWS, pRect_Reel.w, pRect_Reel.h / NUM_ROWS);
			pReelSet.SetupInfoBoxBackgroundSprite(assetMap_RoyalSeries.pTexture_WhiteInfoBox, pList_RoyalBaseCoords.At(HydraRoyalSeriesSlotGameEnums.COORDS_InfoBox).Center());

			pListReelSets.Add(pReelSet);
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();
			HydraRoyalSeriesCelebrations pCelebrations = new HydraRoyalSeriesCelebrations(m_bShowAsCash);
			pCelebrations.SetupCelebrationSprites(assetMap_HydraBase.pTexture_whiteBox, pList_RoyalBaseCoords.At(HydraRoyalSeriesSlotGameEnums.COORDS_ReelPlate), new PhantomColor[] { new PhantomColor(1f, 1f, 1f, 1f), new PhantomColor(1f, 0.84f, 0f, 1f) });
			pCelebrations.SetBangups(assetMap_RoyalSeries.pSamples_CORE_BANGUPS);
			pCelebrations.SetBigWinSound(assetMap_RoyalSeries.pSample_BIG_WIN_3B);
			pSlotCelebrationManager = pCelebrations;
		}

		/// <summary>
		/// The info box's pieces and the free spins' award texts, each in its place and hidden.
		/// </summary>
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			pSprite_InfoBox = CreateTextureSprite(assetMap_RoyalSeries.pTexture_InfoBox, HydraRoyalSeriesSlotGameEnums.COORDS_InfoBox, 1f);
			pSprite_WinOnLine = CreateTextureSprite(assetMap_RoyalSeries.pTexture_WinOnLine, HydraRoyalSeriesSlotGameEnums.COORDS_WinOnLine, 0f);
			pSprite_ScatterPay = CreateTextureSprite(assetMap_RoyalSeries.pTexture_ScatterPay, HydraRoyalSeriesSlotGameEnums.COORDS_TriggerPay, 0f);
			pSprite_InitiatingSpin = CreateTextureSprite(assetMap_RoyalSeries.pTexture_InitiatingSpinWin, HydraRoyalSeriesSlotGameEnums.COORDS_InitiatingSpinWin, 0f);
			pSprite_BonusPay = CreateTextureSprite(assetMap_RoyalSeries.pTexture_BonusPay, HydraRoyalSeriesSlotGameEnums.COORDS_TriggerPay, 0f);
			pSprite_TouchToStart = CreateTextureSprite(assetMap_RoyalSeries.pTexture_TouchToStart, HydraRoyalSeriesSlotGameEnums.COORDS_TouchToStart, 0f);
			pSprite_FreeSpinsAwarded = CreateTextureSprite(assetMap_RoyalSeries.pTexture_FreeSpinsAwarded, HydraRoyalSeriesSlotGameEnums.COORDS_FreeSpinsAwarded, 0f);
			pSprite_RetriggerAwarded = CreateTextureSprite(assetMap_RoyalSeries.pTexture_RetriggerAwarded, HydraRoyalSeriesSlotGameEnums.COORDS_AdditionalSpinsAwarded, 0f);

			pSprite_WinOnLineFont = CreateFontSprite(assetMap_RoyalSeries.pFont_WinLineFont, HydraRoyalSeriesSlotGameEnums.COORDS_WinOnLineFontRect);
			pSprite_PayDetailsFont = CreateFontSprite(GetPayDetailsFont(), HydraRoyalSeriesSlotGameEnums.COORDS_PayFontRect);
			pSprite_PayDetailsCountFont = CreateFontSprite(assetMap_RoyalSeries.pFont_WinLineFont, HydraRoyalSeriesSlotGameEnums.COORDS_PayFontSymbolCountRect);
			pSprite_SpinsRemainingFont = CreateFontSprite(assetMap_RoyalSeries.pFont_MeterFont, HydraRoyalSeriesSlotGameEnums.COORDS_SpinsRemainingFontRect);

			PhantomTexture[] pTextures_Awarded = { assetMap_RoyalSeries.pTexture_GrandProgressiveAwarded, assetMap_RoyalSeries.pTexture_MajorProgressiveAwarded, assetMap_RoyalSeries.pTexture_MinorProgressiveAwarded };
			PhantomTexture[] pTextures_InfoBoxes = { assetMap_RoyalSeries.pTexture_GrandProgressiveInfoBox, assetMap_RoyalSeries.pTexture_MajorProgressiveInfoBox, assetMap_RoyalSeries.pTexture_MinorProgressiveInfoBox };
			for (int i = 0; i < HydraRoyalSeriesSlotGameEnums.PROGRESSIVE_COUNT; i++)
			{
				pSprites_ProgressiveAwardedLevel[i] = CreateTextureSprite(pTextures_Awarded[i], HydraRoyalSeriesSlotGameEnums.COORDS_ProgressiveAwardedText, 0f);
				pSprites_ProgressiveAwardedBackgrounds[i] = CreateTextureSprite(pTextures_InfoBoxes[i], HydraRoyalSeriesSlotGameEnums.COORDS_InfoBox, 0f);
			}
		}

		protected PhantomSprite CreateTextureSprite(PhantomTexture pTexture, int iCoord, float fFade)
		{
			PhantomSprite pSprite = new PhantomSprite(pTexture);
			pSprite.SetMidPosition(pList_RoyalBaseCoords.At(iCoord).Center());
			pSprite.SetFadeLevel(fFade);
			return pSprite;
		}

		protected PhantomSprite CreateFontSprite(PhantomFont pFont, int iCoord)
		{
			return PhantomSpriteFactory.CreateFontSprite(pFont, pList_RoyalBaseCoords.At(iCoord).Center(), 0f, string.Empty, pList_RoyalBaseCoords.At(iCoord).w);
		}

		/// <summary>
		/// The progressives start at the math's reset values.
		/// </summary>
		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
			for (int i = 0; i < HydraRoyalSeriesSlotGameEnums.PROGRESSIVE_COUNT; i++)
			{
				i64CurrentProgressiveValues[i] = (mathModel as HydraRoyalSeriesMathClass).GetProgressiveResetValue(i);
			}
		}
		#endregion

		#region the line details
		/// <summary>
		/// What the info box says a line pays: its symbols' count and the credits, times the
		/// multiplier when there is one; scatter and bonus pays (no line) say the credits alone.
		/// </summary>
		protected virtual string GetLinePayTextForPayline(int iPaylineIndex, long lCreditsWon, int iMultiplier, int iSymbolType, int iSymbolCount)
		{
			string strCredits = PhantomUtil.GetAbbreviatedMoneyStringFromPennies(lCreditsWon, m_bShowAsCash, true, 1);
			if (iMultiplier > 1)
			{
				return strCredits + " x" + iMultiplier.ToString();
			}
			return strCredits;
		}

		/// <summary>
		/// The info box with the line details, and the free spins' awards and spins left.
		/// </summary>
		public virtual void RenderInfoBox()
		{
			(pListReelSets.At(GetAppropriateReelSet()) as HydraRoyalSeriesReelSet).RenderInfoBoxBackgroundColorSprites();
			PhantomSprite[] pSprites = { pSprite_InfoBox, pSprites_ProgressiveAwardedBackgrounds[0], pSprites_ProgressiveAwardedBackgrounds[1], pSprites_ProgressiveAwardedBackgrounds[2], pSprites_ProgressiveAwardedLevel[0], pSprites_ProgressiveAwardedLevel[1], pSprites_ProgressiveAwardedLevel[2], pSprite_WinOnLine, pSprite_WinOnLineFont, pSprite_ScatterPay, pSprite_InitiatingSpin, pSprite_BonusPay, pSprite_PayDetailsFont, pSprite_PayDetailsSymbolFont, pSprite_PayDetailsCountFont, pSprite_TouchToStart, pSprite_FreeSpinsAwarded, pSprite_FreeSpinsAwardedNumbers, pSprite_RetriggerAwarded, pSprite_RetriggerAwardedNumbers, pSprite_SpinsRemainingFont };
			for (int i = 0; i < pSprites.Length; i++)
			{
				pSprites[i].Update();
				pSprites[i].Draw();
			}
		}

		public override void RenderPreSymbolLayer()
		{
			base.RenderPreSymbolLayer();
			(pListReelSets.At(GetAppropriateReelSet()) as HydraRoyalSeriesReelSet).RenderBackgroundColorSprites();
		}

		public override void RenderGameLogoAndInfoBanners()
		{
			base.RenderGameLogoAndInfoBanners();
			RenderInfoBox();
		}

		/// <summary>
		/// The line details go when the next spin starts.
		/// </summary>
		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			bJustTransitionedOutOfFS = false;
			PhantomSprite[] pSprites = { pSprite_WinOnLine, pSprite_WinOnLineFont, pSprite_ScatterPay, pSprite_InitiatingSpin, pSprite_BonusPay, pSprite_PayDetailsFont, pSprite_PayDetailsSymbolFont, pSprite_PayDetailsCountFont, pSprites_ProgressiveAwardedLevel[0], pSprites_ProgressiveAwardedLevel[1], pSprites_ProgressiveAwardedLevel[2], pSprites_ProgressiveAwardedBackgrounds[0], pSprites_ProgressiveAwardedBackgrounds[1], pSprites_ProgressiveAwardedBackgrounds[2] };
			for (int i = 0; i < pSprites.Length; i++)
			{
				pSprites[i].SetFadeLevel(0f);
			}
		}
		#endregion

		#region the free spins
		/// <summary>
		/// The family's one reel set plays the free spins too.
		/// </summary>
		protected override int GetAppropriateReelSet()
		{
			return HydraRoyalSeriesSlotGameEnums.REELSET_MAIN;
		}

		/// <summary>
		/// A reel counts once however many trigger symbols it shows, so the progressive count is
		/// the number of leading reels showing one (three to five).
		/// </summary>
		protected override bool OneTriggerSymbolPerReelMax()
		{
			return true;
		}

		public override void CalibrateFreeSpins()
		{
		}

		public override void CalibrateNormalSpins()
		{
		}

		protected override int GetNumberOfFreeSpinsAwarded(int iSetID)
		{
			return mathModel.GetNumberOfInitialFreeSpins(GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(iSetID));
		}

		protected override int GetNumberOfRetriggerSpinsAwarded(int iSetID)
		{
			return mathModel.GetNumberOfRetriggerFreeSpins(GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(iSetID));
		}

		/// <summary>
		/// The free spins are queued after the pays of the spin that triggered them; after the last
		/// one (unless it retriggered) their tally and the clearing of their lines.
		/// </summary>
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0 && !bHasRetriggered)
			{
				AddBonusToQueue(CreateBonusInformation(HydraRoyalSeriesSlotGameEnums.BONUS_TALLY, false, false), theQueue);
				AddBonusToQueue(CreateBonusInformation(HydraRoyalSeriesSlotGameEnums.BONUS_CLEAR_FS_WINNING_LINES, false, false), theQueue);
			}
			else if (!m_bDoingFreeSpins && FreeSpinTriggerConditionsMet())
			{
				AddFreeSpinsBonusToQueue(theQueue);
			}
		}

		protected override void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInfo = CreateBonusInformation(HydraRoyalSeriesSlotGameEnums.BONUS_FREE_SPINS, true, true, true);
			AddClickToContinueBonusToFreeSpinsQueue(bonusInfo.m_TaskQueue);
			bonusInfo.eTaskType = BonusRoundTasks.FREE_SPINS;
			bonusInfo.iFreeSpinCount = GetNumberOfFreeSpinsAwarded(GetAppropriateReelSet());
			SetWinningLinesForBonus(bonusInfo, GetAppropriateReelSet());
			AddBonusToQueue(bonusInfo, theQueue);
		}

		protected override void AddClickToContinueBonusToFreeSpinsQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			AddBonusToQueue(CreateBonusInformation(HydraRoyalSeriesSlotGameEnums.BONUS_CLICK_TO_CONTINUE, false, false), theQueue);
		}

		protected override void AddRetriggerBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			AddBonusToQueue(CreateBonusInformation(HydraRoyalSeriesSlotGameEnums.BONUS_RETRIGGER, false, true), theQueue);
		}

		protected override float GetTimeToShowTriggeredForBonus(int iBonusID)
		{
			switch (iBonusID)
			{
			case HydraRoyalSeriesSlotGameEnums.BONUS_FREE_SPINS:				return 10;
			case HydraRoyalSeriesSlotGameEnums.BONUS_RETRIGGER:				return bInstaSpinsEnabled ? 10 : 2000;
			case HydraRoyalSeriesSlotGameEnums.BONUS_TALLY:					return bInstaSpinsEnabled ? 10 : 2000;
			case HydraRoyalSeriesSlotGameEnums.BONUS_CLICK_TO_CONTINUE:		return 10;
			case HydraRoyalSeriesSlotGameEnums.BONUS_PROGRESSIVE_PAY:		return 10;
			case HydraRoyalSeriesSlotGameEnums.BONUS_CLEAR_FS_WINNING_LINES:	return 10;
			}
			return base.GetTimeToShowTriggeredForBonus(iBonusID);
		}

		protected override float GetTimeToTransitionOutOfForBonus(int iBonusID)
		{
			switch (iBonusID)
			{
			case HydraRoyalSeriesSlotGameEnums.BONUS_FREE_SPINS:
			case HydraRoyalSeriesSlotGameEnums.BONUS_RETRIGGER:
			case HydraRoyalSeriesSlotGameEnums.BONUS_TALLY:
			case HydraRoyalSeriesSlotGameEnums.BONUS_CLICK_TO_CONTINUE:
			case HydraRoyalSeriesSlotGameEnums.BONUS_PROGRESSIVE_PAY:
			case HydraRoyalSeriesSlotGameEnums.BONUS_CLEAR_FS_WINNING_LINES:
				return 10;
			}
			return base.GetTimeToTransitionOutOfForBonus(iBonusID);
		}
		#endregion

		#region the bonus rounds
		public override void InitBonus()
		{
			pSprite_DummyTimer.ClearActionsQueue();
			float fTime = PhantomUtil.PhantomGetTimeMS();
			switch (GetCurrentBonusID())
			{
			case HydraRoyalSeriesSlotGameEnums.BONUS_CLICK_TO_CONTINUE:		InitFSClickToContinue();		break;
			case HydraRoyalSeriesSlotGameEnums.BONUS_RETRIGGER:				InitFSRetrigger();				break;
			case HydraRoyalSeriesSlotGameEnums.BONUS_PROGRESSIVE_PAY:		InitProgressivePayBonus();		break;
			case HydraRoyalSeriesSlotGameEnums.BONUS_TALLY:
				pSlotCelebrationManager.StopFreeSpinMusic(GetFreeSpinMusicFadeOutDuration());
				pSprite_DummyTimer.QueueDummyAction(fTime, GetTimeToShowTriggeredForBonus(HydraRoyalSeriesSlotGameEnums.BONUS_TALLY));
				break;
			case HydraRoyalSeriesSlotGameEnums.BONUS_CLEAR_FS_WINNING_LINES:
				bJustTransitionedOutOfFS = true;
				ClearWinningLines();
				break;
			}
		}

		public override void UpdateBonus()
		{
			UpdateMediaControllers();
			switch (GetCurrentBonusID())
			{
			case HydraRoyalSeriesSlotGameEnums.BONUS_CLICK_TO_CONTINUE:		UpdateFSClickToContinue();		break;
			case HydraRoyalSeriesSlotGameEnums.BONUS_RETRIGGER:
			case HydraRoyalSeriesSlotGameEnums.BONUS_TALLY:
			case HydraRoyalSeriesSlotGameEnums.BONUS_CLEAR_FS_WINNING_LINES:
				if (pSprite_DummyTimer.ActionsComplete())
				{
					pSprite_RetriggerAwarded.SetFadeLevel(0f);
					pSprite_RetriggerAwardedNumbers.SetFadeLevel(0f);
					CheckPayoutStatus();
				}
				break;
			case HydraRoyalSeriesSlotGameEnums.BONUS_PROGRESSIVE_PAY:		UpdateProgressivePayBonus();	break;
			}
		}

		/// <summary>
		/// The free spins awarded wait for a touch to start.
		/// </summary>
		protected override void InitFSClickToContinue()
		{
			int iSpins = GetNumberOfFreeSpinsAwarded(GetAppropriateReelSet());
			pSprite_TouchToStart.SetFadeLevel(1f);
			pSprite_FreeSpinsAwarded.SetFadeLevel(1f);
			pSprite_FreeSpinsAwardedNumbers.SetFadeLevel(1f);
			if (GetFreeSpinsAwardedTile(iSpins) >= 0)
			{
				pSprite_FreeSpinsAwardedNumbers.SetCurrentTile(GetFreeSpinsAwardedTile(iSpins));
			}
			assetMap_RoyalSeries.pSample_BONUS_TRIGGERED.Play();
		}

		protected override void UpdateFSClickToContinue()
		{
			if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
			{
				pSprite_TouchToStart.SetFadeLevel(0f);
				pSprite_FreeSpinsAwarded.SetFadeLevel(0f);
				pSprite_FreeSpinsAwardedNumbers.SetFadeLevel(0f);
				if (pSlotCelebrationManager != null)
				{
					pSlotCelebrationManager.StartFreeSpinMusic();
				}
				CheckPayoutStatus();
			}
		}

		protected override void InitFSRetrigger()
		{
			base.InitFSRetrigger();
			pSprite_RetriggerAwarded.SetFadeLevel(1f);
			pSprite_RetriggerAwardedNumbers.SetFadeLevel(1f);
			pSprite_DummyTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), GetTimeToShowTriggeredForBonus(HydraRoyalSeriesSlotGameEnums.BONUS_RETRIGGER));
		}

		/// <summary>
		/// The games set the progressive's win (m_i64BonusWinAmount) and reset it; the family
		/// pays it with the payout the bonus queues.
		/// </summary>
		protected virtual void InitProgressivePayBonus()
		{
		}

		protected virtual void UpdateProgressivePayBonus()
		{
		}

		protected override void UpdateGameTimers()
		{
			base.UpdateGameTimers();
			pSprite_DummyTimer.Update();
			pSprite_SpinsRemainingFont.SetFadeLevel(m_bDoingFreeSpins ? 1f : 0f);
			pSprite_SpinsRemainingFont.SetText(m_iNumberOfFreeSpins.ToString());
		}
		#endregion
	}
}
