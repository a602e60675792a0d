using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Blade
{
	/// <summary>
	/// Base of the Blade games. The reel frame scales globally: it sits at full size while the reels
	/// spin and, a while after they stop, shrinks towards the bottom middle of the frame to its
	/// minimum scale (the symbols and their clip rects follow through the symbols' render
	/// transform), and a trigger clears that countdown. Free spins run through the Blade bonus
	/// rounds: the transition in and the free spins (with a click to continue) after the pays, a
	/// retrigger adding spins, and a tally and transition out after the last spin. The game keeps
	/// the Blade coordinates, the winstack, the in-game dashboard meters and the bonus guarantee
	/// offset (the part of the guaranteed free spin win already paid by the trigger).
	/// </summary>
	public abstract class HydraBladeSlotGame : HydraReelSlotGame
	{
		/// <summary>The in-game win, credit and bet meters; the SD controllers turn them off.</summary>
		public static bool CONFIG_UseInGameDashboard = true;

		protected HydraBladeAssetMap pAssetMap_Blade;
		protected PhantomArrayList<PhantomRect> pList_HydraBladeCoords;
		protected HydraWinstack pWinstack;
		/// <summary>The rows a Blade reel shows (the family's 5x4 and 6x4 grids).</summary>
		protected const int MAX_VISIBLE_ROWS_PER_REEL = 4;

		protected PhantomSprite pSprite_CreditMeterBackground;
		protected PhantomSprite pSprite_TotalBetBackground;
		protected float fDashboardTextDefaultSize = 1f;

		protected bool bCountupFreeSpinsInstantly;
		protected bool bHasRetriggered;
		protected bool bUseBonusGuarantee = true;
		protected long i64BonusGuaranteeOffset;

		protected int iCurrentNorvaTixTrack;
		protected RandomWithoutRepeat pStoryboardMusicSelector;

		// global reel frame scaling
		protected PhantomPoint pPoint_ReelframeMaxCenter = new PhantomPoint(0.5f, 0.5f);
		protected PhantomPoint pPoint_ReelframeMinCenter = new PhantomPoint(0.5f, 0.5f);
		/// <summary>Its scale is the global reel frame scale; its queued scales are the countdown.</summary>
		protected PhantomSprite pSprite_GlobalScaleController = new PhantomSprite();
		/// <summary>Milliseconds the frame takes to scale by 1.</summary>
		protected float fGlobalScaleDurationPerUnit = 2500f;

		protected HydraBladeSlotGame() : base()
		{
		}

		//======================================================
		// Assets and coordinates
		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			InitializeBladeAssetMap();
		}

		/// <summary>Registers the shared Blade assets (bangups, stingers, meters, big win art).</summary>
		protected virtual void InitializeBladeAssetMap()
		{
			pAssetMap_Blade = new HydraBladeAssetMap(atlas);
			assetMapManager.Add(pAssetMap_Blade);
		}

		protected override void InitCoords()
		{
			pList_HydraBladeCoords = new PhantomArrayList<PhantomRect>();
			for (int i = 0; i < HydraBladeSlotGameEnums.COORDS_BLADE_COUNT; i++)
			{
				pList_HydraBladeCoords.Add(new PhantomRect(0, 0, 0, 0));
			}
			InitBladeAssetMapCoords();
			base.InitCoords();
		}

		protected virtual void InitBladeAssetMapCoords()
		{
			if (pAssetMap_Blade != null)
			{
				pAssetMap_Blade.InitCoords();
			}
		}

		/// <summary>
		/// The frame's full size centre is the middle of the max reel plate rect; it scales towards
		/// the middle of the min rect (the bottom of the frame). Called once the game set both.
		/// </summary>
		protected virtual void InitScalingVariables()
		{
			pPoint_ReelframeMaxCenter = pList_HydraBladeCoords[HydraBladeSlotGameEnums.COORDS_BLADE_REELPLATE_MAX].Center();
			pPoint_ReelframeMinCenter = pList_HydraBladeCoords[HydraBladeSlotGameEnums.COORDS_BLADE_REELPLATE_MIN].Center();
			pSprite_GlobalScaleController.SetScale(1f);
		}

		public override void InitCelebrations()
		{
			HydraSlotCelebrations cels = pAssetMap_Blade.CreateBladeCelebrations(CONFIG_UseInGameDashboard, m_bShowAsCash, bCountupFreeSpinsInstantly,
				pList_HydraBladeCoords[HydraBladeSlotGameEnums.COORDS_BLADE_WIN_METER_BACKGROUND],
				pList_HydraBladeCoords[HydraBladeSlotGameEnums.COORDS_BLADE_WIN_METER_TEXT], assetMap_HydraBase);
			pSlotCelebrationManager = cels;
		}

		public override void AddSlotEventListeners()
		{
			base.AddSlotEventListeners();
			SlotEventDispatcher.AddSlotEventListener(GetSlotEventToTriggerReelFrameScaledown(), HandleBeginGlobalScaledown);
			SlotEventDispatcher.AddSlotEventListener(GetSlotEventToTriggerReelFrameScaleup(), HandleBeginGlobalScaleup);
		}

		public override void RemoveSlotEventListeners()
		{
			base.RemoveSlotEventListeners();
			SlotEventDispatcher.RemoveSlotEventListener(GetSlotEventToTriggerReelFrameScaledown(), HandleBeginGlobalScaledown);
			SlotEventDispatcher.RemoveSlotEventListener(GetSlotEventToTriggerReelFrameScaleup(), HandleBeginGlobalScaleup);
		}

		//======================================================
		// Global reel frame scaling
		/// <summary>The event that starts the countdown to the scaledown.</summary>
		protected virtual SlotEventTypes GetSlotEventToTriggerReelFrameScaledown()
		{
			return SlotEventTypes.SPIN_ENDED;
		}

		protected virtual SlotEventTypes GetSlotEventToTriggerReelFrameScaleup()
		{
			return SlotEventTypes.SPIN_STARTED;
		}

		/// <summary>After this long the frame starts to shrink to its minimum scale.</summary>
		protected virtual void HandleBeginGlobalScaledown(SlotEvent se)
		{
			BeginGlobalReelframeScaleFromCurrentScale(PhantomUtil.PhantomGetTimeMS() + GetTimeUntilGlobalScaledownBegin(), GetGlobalScaleMin(), GetDurationToScaleToSpecificAmount(GetGlobalScaleMin()));
		}

		/// <summary>The frame grows back to full size at once, dropping any pending scaledown.</summary>
		protected virtual void HandleBeginGlobalScaleup(SlotEvent se)
		{
			BeginGlobalReelframeScaleFromCurrentScale(PhantomUtil.PhantomGetTimeMS(), 1f, GetDurationToScaleToSpecificAmount(1f));
		}

		protected virtual float GetTimeUntilGlobalScaledownBegin()
		{
			return 6000f;
		}

		protected virtual float GetGlobalScaleMin()
		{
			return 0.8f;
		}

		/// <summary>The scale a winning symbol grows to when its line is shown.</summary>
		protected virtual float GetWinningSymbolMaxScale()
		{
			return 1.1f;
		}

		/// <summary>The current scale of the reel frame and its symbols (1 at full size).</summary>
		protected virtual float GetGlobalReelframeScale()
		{
			return pSprite_GlobalScaleController.GetScale();
		}

		/// <summary>How long the frame takes from its current scale to fTargetScale.</summary>
		protected virtual float GetDurationToScaleToSpecificAmount(float fTargetScale)
		{
			return Mathf.Abs(GetGlobalReelframeScale() - fTargetScale) * fGlobalScaleDurationPerUnit;
		}

		/// <summary>
		/// Drops what is pending and scales the frame from wherever it is at fStartTime to
		/// fTargetScale over fDuration.
		/// </summary>
		protected virtual void BeginGlobalReelframeScaleFromCurrentScale(float fStartTime, float fTargetScale, float fDuration)
		{
			float fCurrentScale = GetGlobalReelframeScale();
			pSprite_GlobalScaleController.ClearActionsQueue();
			pSprite_GlobalScaleController.SetScale(fCurrentScale);
			pSprite_GlobalScaleController.QueueScale(fStartTime, fCurrentScale, fTargetScale, Mathf.Max(fDuration, 1f));
		}

		/// <summary>Cancels a scaledown that has not started, keeping the frame where it is.</summary>
		protected virtual void ClearGlobalScaleCountdown()
		{
			float fCurrentScale = GetGlobalReelframeScale();
			pSprite_GlobalScaleController.ClearActionsQueue();
			pSprite_GlobalScaleController.SetScale(fCurrentScale);
		}

		/// <summary>The reel frame that scales with the reels; the game gives it.</summary>
		protected virtual PhantomSprite GetGlobalReelframeScalingSprite()
		{
			return null;
		}

		/// <summary>Draws the frame at the global scale, its centre moved towards the min centre.</summary>
		protected virtual void DrawGlobalReelframeScalingSprite()
		{
			PhantomSprite pSprite = GetGlobalReelframeScalingSprite();
			if (pSprite == null)
			{
				return;
			}
			float fScale = GetGlobalReelframeScale();
			pSprite.SetScale(fScale);
			pSprite.SetMidPosition(PhantomUtil.InterpolatePointsGlobally(pPoint_ReelframeMaxCenter, pPoint_ReelframeMinCenter, fScale));
			pSprite.Draw();
		}

		/// <summary>The active reel sets draw their symbols at the global scale.</summary>
		protected virtual void SetRenderTransformForSymbolDrawing()
		{
			RenderTransform pTransform = new RenderTransform(0f, new PhantomColor(1f, 1f, 1f, 1f), GetGlobalReelframeScale());
			for (int i = 0; i < pListReelSets.Size(); i++)
			{
				if (pListReelSets[i].GetIsActive())
				{
					pListReelSets[i].SetRenderTransformForSymbols(pTransform);
				}
			}
		}

		//======================================================
		// Updating and drawing
		public override void UpdateGameObjects()
		{
			base.UpdateGameObjects();
			UpdateSprites();
		}

		protected virtual void UpdateSprites()
		{
			pSprite_GlobalScaleController.Update();
			SetRenderTransformForSymbolDrawing();

			if (pWinstack != null)
			{
				pWinstack.Update();
			}
			if (pSprite_CreditMeterBackground != null)
			{
				pSprite_CreditMeterBackground.Update();
			}
			if (pSprite_TotalBetBackground != null)
			{
				pSprite_TotalBetBackground.Update();
			}
		}

		public override void RenderCreditAndBetInformation()
		{
			if (CONFIG_UseInGameDashboard)
			{
				if (pSprite_CreditMeterBackground != null)
				{
					pSprite_CreditMeterBackground.Draw();
				}
				if (pSprite_TotalBetBackground != null)
				{
					pSprite_TotalBetBackground.Draw();
				}
			}
			base.RenderCreditAndBetInformation();
		}

		/// <summary>
		/// The Blade bonuses play on the reels (expanding wilds, reveals, free spin transitions), so
		/// the game layers are drawn, and their timers updated, while a bonus runs; the games draw
		/// their own bonus sprites over them.
		/// </summary>
		public override void RenderBonusRound()
		{
			base.RenderBonusRound();
			RenderGameLayers();
		}

		protected virtual void MakeWinstackInvisible()
		{
			if (pWinstack != null)
			{
				pWinstack.SetVisibility(false);
			}
		}

		protected virtual void MakeWinstackVisible()
		{
			if (pWinstack != null)
			{
				pWinstack.SetVisibility(true);
			}
		}

		protected float GetAnimDurationFromAnimTileMap(AnimatingTileMap pAnim)
		{
			return (pAnim != null) ? pAnim.GetAnimationDuration() : 0f;
		}

		//======================================================
		// Bonus symbols
		protected virtual int GetAppropriateReelSet()
		{
			return m_bDoingFreeSpins ? HydraBladeSlotGameEnums.REEL_SET_FREE : HydraBladeSlotGameEnums.REEL_SET_MAIN;
		}

		/// <summary>Bonus symbols in the visible rows (1 to the reel's row count) of one reel.</summary>
		protected virtual int GetNumberOfBonusSymbolsOnReel(int iSetID, int iReelID)
		{
			HydraReelSet pReelSet = GetReelSet(iSetID);
			int iCount = 0;
			for (int iRow = 1; iRow <= pReelSet.GetNumberOfVisibleRowsForReel(iReelID); iRow++)
			{
				HydraSymbol pSymbol = pReelSet.GetHydraSymbolImage(iReelID, iRow);
				if (pSymbol != null && pSymbol.IsBonusSymbol())
				{
					iCount++;
				}
			}
			return iCount;
		}

		protected virtual int GetTotalNumberOfBonusSymbolsOnReels(int iSetID)
		{
			int iCount = 0;
			for (int iReel = 0; iReel < GetReelSet(iSetID).GetNumberOfReels(); iReel++)
			{
				iCount += GetNumberOfBonusSymbolsOnReel(iSetID, iReel);
			}
			return iCount;
		}

		/// <summary>Three bonus symbols anywhere trigger the free spins.</summary>
		protected virtual bool ShouldTriggerFSBonus()
		{
			return GetTotalNumberOfBonusSymbolsOnReels(GetAppropriateReelSet()) >= 3;
		}

		protected virtual PhantomColor GetColorForBonusPaybox()
		{
			return new PhantomColor(1f, 0.843f, 0f, 1f);
		}

		/// <summary>
		/// One line holding every visible bonus symbol of the set; it goes on the set's winning
		/// lines only when the bonus shows payline info, and is always the bonus's line.
		/// </summary>
		protected virtual void SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetIDToQuery)
		{
			HydraReelSet pReelSet = GetReelSet(iSetIDToQuery);
			PhantomArrayList<HydraSymbol> pSymbols = new PhantomArrayList<HydraSymbol>();
			WinningLineInfo pLine = new WinningLineInfo();
			pLine.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

			for (int iReel = 0; iReel < pReelSet.GetNumberOfReels(); iReel++)
			{
				for (int iRow = 1; iRow <= pReelSet.GetNumberOfVisibleRowsForReel(iReel); iRow++)
				{
					HydraSymbol pSymbol = pReelSet.GetHydraSymbolImage(iReel, iRow);
					if (pSymbol != null && pSymbol.IsBonusSymbol())
					{
						pLine.AddSymbolOfInterest(iReel, iRow);
						pLine.SetWinningHydraSymbol(pSymbol);
						pSymbols.Add(pSymbol);
					}
				}
			}
			pLine.winningSymbolCount = pSymbols.Size();
			pLine.SetSymbolsInPayline(pSymbols);
			pLine.payboxColor = GetColorForBonusPaybox();
			if (pBonusInfo.bNeedsToShowPaylineInfo)
			{
				pReelSet.AddWinningLine(pLine);
			}
			pBonusInfo.line = pLine;
		}

		/// <summary>The free spins' guaranteed win counts the trigger's pay (lOffset) as already won.</summary>
		protected virtual void SetBonusGuaranteeOffset(long lOffset)
		{
			i64BonusGuaranteeOffset = lOffset;
		}

		//======================================================
		// Free spin bonus queue
		protected virtual bool GameDoesDoTransIn()			{ return true; }
		protected virtual bool GameDoesDoTransOut()			{ return true; }
		protected virtual bool GameDoesRetriggerFreeSpins()	{ return true; }
		protected virtual bool GameDoesClickToContinue()	{ return false; }
		protected virtual bool GameDoesTallyScreenBonus()	{ return false; }

		/// <summary>Spins the trigger awards; the game's math gives it.</summary>
		protected virtual int GetNumberOfFreeSpinsAwarded()
		{
			return 0;
		}

		/// <summary>Spins a retrigger adds; a game that never retriggers adds none.</summary>
		protected virtual int GetNumberOfRetriggerSpinsAwarded()
		{
			return 0;
		}

		/// <summary>Times in milliseconds; instant spins cut them to 10.</summary>
		protected virtual float GetTimeToShowTriggeredForBonus(int iBonusID)
		{
			if (bInstaSpinsEnabled)
			{
				return 10f;
			}
			switch (iBonusID)
			{
			case HydraBladeSlotGameEnums.BONUS_FREE_SPINS:			return 10f;
			case HydraBladeSlotGameEnums.BONUS_TRANS_IN:			return 3000f;
			case HydraBladeSlotGameEnums.BONUS_TRANS_OUT:			return 1800f;
			case HydraBladeSlotGameEnums.BONUS_RETRIGGER:			return 10f;
			case HydraBladeSlotGameEnums.BONUS_TALLY:				return 10f;
			case HydraBladeSlotGameEnums.BONUS_CLICK_TO_CONTINUE:	return 10f;
			default: break;
			}
			return 3000f;
		}

		protected virtual float GetTimeToTransitionOutOfForBonus(int iBonusID)
		{
			return 10f;
		}

		protected virtual BonusInformation CreateBladeBonusInformation(int iUniqueID, BonusRoundTasks eTaskType, bool bShowTriggeredText, bool bUsePayoutTaskQueue)
		{
			BonusInformation pInfo = new BonusInformation();
			pInfo.bHideHUDItems = false;
			pInfo.bNeedsToShowPaylineInfo = false;
			pInfo.bNeedToShowTriggeredText = bShowTriggeredText;
			pInfo.eTaskType = eTaskType;
			pInfo.iUniqueID = iUniqueID;
			pInfo.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(iUniqueID);
			pInfo.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(iUniqueID);
			pInfo.m_bUsePayoutTaskQueue = bUsePayoutTaskQueue;
			pInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			return pInfo;
		}

		protected virtual void AddTransInBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			AddBonusToQueue(CreateBladeBonusInformation(HydraBladeSlotGameEnums.BONUS_TRANS_IN, BonusRoundTasks.BONUS, false, false), theQueue);
		}

		/// <summary>The click to continue (when the game has one) is the free spins' own first task, run once they are triggered.</summary>
		protected virtual void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation pInfo = CreateBladeBonusInformation(HydraBladeSlotGameEnums.BONUS_FREE_SPINS, BonusRoundTasks.FREE_SPINS, true, true);
			if (GameDoesClickToContinue())
			{
				pInfo.m_TaskQueue.Add(CreateBladeBonusInformation(HydraBladeSlotGameEnums.BONUS_CLICK_TO_CONTINUE, BonusRoundTasks.BONUS, false, false));
			}
			pInfo.iFreeSpinCount = GetNumberOfFreeSpinsAwarded();
			SetWinningLinesForBonus(pInfo, GetAppropriateReelSet());
			pInfo.line.winningLineType = WinningLineTypes.BONUS;
			AddBonusToQueue(pInfo, theQueue);
		}

		protected virtual void AddRetriggerBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation pInfo = CreateBladeBonusInformation(HydraBladeSlotGameEnums.BONUS_RETRIGGER, BonusRoundTasks.BONUS, false, false);
			SetWinningLinesForBonus(pInfo, GetAppropriateReelSet());
			AddBonusToQueue(pInfo, theQueue);
		}

		protected virtual void AddTallyBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			AddBonusToQueue(CreateBladeBonusInformation(HydraBladeSlotGameEnums.BONUS_TALLY, BonusRoundTasks.BONUS, false, false), theQueue);
		}

		protected virtual void AddTransOutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			AddBonusToQueue(CreateBladeBonusInformation(HydraBladeSlotGameEnums.BONUS_TRANS_OUT, BonusRoundTasks.BONUS, false, false), theQueue);
		}

		/// <summary>
		/// The free spins' win line goes on the main set's winning lines, where the payout after the
		/// free spins pays it (free spin wins are not credited while they play).
		/// </summary>
		protected override void AddFreeSpinWinInfoToRelevantPaylineList(WinningLineInfo line)
		{
			base.AddFreeSpinWinInfoToRelevantPaylineList(line);
			if (!GetReelSet(HydraBladeSlotGameEnums.REEL_SET_MAIN).GetCurrentWinningLines().Contains(line))
			{
				GetReelSet(HydraBladeSlotGameEnums.REEL_SET_MAIN).AddWinningLine(line);
			}
		}

		/// <summary>
		/// A payout task after the reel pays, so the trigger spin's wins are collected before the
		/// free spins start.
		/// </summary>
		protected void AddPostPayFreeSpinPayoutEventToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation pInfo = new BonusInformation();
			pInfo.eTaskType = BonusRoundTasks.PAYOUT;
			pInfo.bAddPaylinePayoutsEvent = false;
			pInfo.bAddScatterPayoutsEvent = false;
			pInfo.bAddBonusOnlyPayoutEvent = false;
			AddBonusToQueue(pInfo, theQueue);
		}

		/// <summary>
		/// A trigger in the base game queues the transition in and the free spins after the pays;
		/// after the last free spin (unless it retriggered) come the tally and the transition out.
		/// Retriggers are queued by the games before the pays.
		/// </summary>
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);

			if (!m_bDoingFreeSpins && ShouldTriggerFSBonus())
			{
				ClearGlobalScaleCountdown();
				if (GameDoesDoTransIn())
				{
					AddTransInBonusToQueue(theQueue);
				}
				if (!bTestFreeSpins)
				{
					AddFreeSpinsBonusToQueue(theQueue);
					AddPostPayFreeSpinPayoutEventToQueue(theQueue);
				}
			}

			if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0 && !bHasRetriggered)
			{
				if (GameDoesTallyScreenBonus())
				{
					AddTallyBonusToQueue(theQueue);
				}
				if (GameDoesDoTransOut())
				{
					AddTransOutBonusToQueue(theQueue);
				}
			}
		}

		//======================================================
		// Free spin bonus rounds
		public override void InitBonus()
		{
			base.InitBonus();
			switch (GetCurrentBonusID())
			{
			case HydraBladeSlotGameEnums.BONUS_TRANS_IN:			InitFSTransIn(); break;
			case HydraBladeSlotGameEnums.BONUS_CLICK_TO_CONTINUE:	InitFSClickToContinue(); break;
			case HydraBladeSlotGameEnums.BONUS_RETRIGGER:			InitFSRetrigger(); break;
			case HydraBladeSlotGameEnums.BONUS_TALLY:				InitFSTally(); break;
			case HydraBladeSlotGameEnums.BONUS_TRANS_OUT:			InitFSTransOut(); break;
			default: break;
			}
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();
			switch (GetCurrentBonusID())
			{
			case HydraBladeSlotGameEnums.BONUS_TRANS_IN:			UpdateFSTransIn(); break;
			case HydraBladeSlotGameEnums.BONUS_CLICK_TO_CONTINUE:	UpdateFSClickToContinue(); break;
			case HydraBladeSlotGameEnums.BONUS_RETRIGGER:			UpdateFSRetrigger(); break;
			case HydraBladeSlotGameEnums.BONUS_TALLY:				UpdateFSTally(); break;
			case HydraBladeSlotGameEnums.BONUS_TRANS_OUT:			UpdateFSTransOut(); break;
			default: break;
			}
		}

		/// <summary>The trigger spin's lines are cleared as the transition starts.</summary>
		protected virtual void InitFSTransIn()
		{
			TransInClearWinningLines();
		}

		/// <summary>The win stack's lines go with the reels' winning lines.</summary>
		public override void ClearWinningLines()
		{
			base.ClearWinningLines();
			if (pWinstack != null)
			{
				pWinstack.ResetForClearWinningLines();
			}
		}

		protected virtual void TransInClearWinningLines()
		{
			ClearWinningLines();
			EndPaylineCycling();
		}

		protected virtual void InitFSClickToContinue()	{ }

		/// <summary>The retrigger's spins are added as it starts.</summary>
		protected virtual void InitFSRetrigger()
		{
			AdjustNumberOfFreeSpins(GetNumberOfRetriggerSpinsAwarded(), true);
		}

		protected virtual void InitFSTally()			{ }
		protected virtual void InitFSTransOut()			{ }

		// The games end each round (CheckPayoutStatus) once their own timers finish.
		protected virtual void UpdateFSTransIn()		{ }
		protected virtual void UpdateFSClickToContinue(){ }
		protected virtual void UpdateFSRetrigger()		{ }
		protected virtual void UpdateFSTransOut()		{ }

		/// <summary>A game without a tally screen of its own ends the tally at once.</summary>
		protected virtual void UpdateFSTally()
		{
			CheckPayoutStatus();
		}

		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			bHasRetriggered = false;
		}
	}
}
