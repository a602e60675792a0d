namespace RENNOTIA.Foundation.Slot.Hydra.GPlus
{
	/// <summary>
	/// Base of the G+ games (five by four, five by three and Deluxe). It builds the reel sets (set
	/// 0 for the base game, set 1 for free spins), stops the reels one after another, counts the
	/// bonus symbols as they land and anticipates the next reel, and queues the free-spin bonuses
	/// with the ids of HydraGPlusSlotEnums: transition in, free spins with their click to continue,
	/// retrigger, five of a kind, and after the last free spin the tally, transition out and
	/// after-transition pause. InitBonus and UpdateBonus hand each bonus to its Init/Update pair;
	/// the Update methods here are hooks, and the family classes and games end each bonus with
	/// CheckPayoutStatus once their own presentation is done.
	/// </summary>
	public abstract class HydraGPlusSlotGame : HydraReelSlotGame
	{
		/// <summary>
		/// Steps of the Deluxe games' click to continue (SD and HD), reused by their transition out.
		/// </summary>
		public enum EHydraGPlusDeluxeSubGameState
		{
			FS_CLICKTOCONTINUE_INITIAL,
			FS_CLICKTOCONTINUE_WAITFORMOUSE,
			FS_CLICKTOCONTINUE_CLICKED,
			FS_FINISH,
			FS_FINISH2,
		}

		/// <summary>
		/// Left at -1 until a derived game sets them in InitPreAssetVariables.
		/// </summary>
		protected int iNumberOfReels						= -1;
		protected int iNumberOfRows							= -1;
		protected float fBaseReelStopTime;
		protected int iNumberOfBonusSymbolsLanded;
		protected bool bHasRetriggered;
		protected bool bSkipFoaK;
		protected int eSubGameState;

		protected HydraGPlusAssetMap		assetMap_GPlus;
		protected HydraGPlusSoundAssetMap	assetMap_GPlusSounds;

		/// <summary>
		/// Timer of the bonus presentations: a bonus queues a dummy action on it and its Update waits
		/// for ActionsComplete.
		/// </summary>
		protected PhantomSprite pSprite_DummyTimer			= new PhantomSprite();
		/// <summary>
		/// One full-reel anticipation sprite per reel, shown over the reel being anticipated.
		/// </summary>
		protected PhantomSprite[] pSprites_FullReelAnticipation;
		/// <summary>
		/// Render transform of the reels' symbols; the Deluxe games drive it from their reel
		/// scaling sprite.
		/// </summary>
		protected RenderTransform rt_ControlSprite = new RenderTransform();
		/// <summary>
		/// The G+ storyboard track (norvatix) of the current spin, an index into
		/// assetMap_GPlusSounds.pSamples_StoryboardMusic; games that layer group tracks over it use
		/// the same index.
		/// </summary>
		protected int iCurrentNorvaTixTrack;
		/// <summary>
		/// Picks each spin's storyboard track, never the same one twice in a row.
		/// </summary>
		protected RandomWithoutRepeat pStoryboardMusicSelector = new RandomWithoutRepeat(0, 9);

		protected HydraGPlusSlotGame() : base()
		{
		}

		#region Init

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			assetMap_GPlus = new HydraGPlusAssetMap(atlas);
			assetMap_GPlusSounds = new HydraGPlusSoundAssetMap(atlas);

			assetMapManager.Add(assetMap_GPlus);
			assetMapManager.Add(assetMap_GPlusSounds);
		}

		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			pSprites_FullReelAnticipation = new PhantomSprite[iNumberOfReels];
			for (int i = 0; i < iNumberOfReels; i++)
			{
				pSprites_FullReelAnticipation[i] = new PhantomSprite();
				pSprites_FullReelAnticipation[i].CreateFromAnimatingTileMap(assetMap_GPlus.pAnim_FullReelAnticipation.Clone());
				pSprites_FullReelAnticipation[i].SetFadeLevel(0.0f);
				pSprites_FullReelAnticipation[i].SetXScale(GetAnticipationXScale());
				pSprites_FullReelAnticipation[i].SetYScale(GetAnticipationYScale());
			}
		}

		/// <summary>
		/// Builds one reel set of iNumberOfReels reels showing iNumberOfRows rows, each clipped to
		/// GetRectForReel. Set 0 starts active and visible, set 1 (free spins) hidden until the
		/// click to continue swaps them.
		/// </summary>
		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			HydraReelSet pReelSet = new HydraReelSet();
			pReelSet.AttachHandleReelLandedEventDelegate(GetHandlerFunctionForReelSet(iSetID));
			pReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);

			pReelSet.SetReelSetID(iSetID);
			pReelSet.AttachPaylineShapes(paylines);
			pReelSet.AttachPaylineColors(paylineColors);
			pReelSet.SetBetPerLine(betPerLine);
			pReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			pReelSet.AttachPaylineRenderer(GetPaylineRenderer());

			PhantomRect pAllReels = GetRectForAllReels(iSetID);
			for (int i = 0; i < iNumberOfReels; i++)
			{
				HydraSlotReel pReel = new HydraSlotReel(i, symbols, reelProbs[i], iNumberOfRows, GetRectForReel(iSetID, i));
				pReel.SetReelStopSound(assetMap_HydraBase.pSample_reelstop);
				pReel.SetMinimumScalePosition(new PhantomPoint(pAllReels.x + pAllReels.w / 2.0f, pAllReels.y + pAllReels.h));
				pReelSet.Add(pReel);
			}

			pReelSet.SetRenderTransformForSymbols(rt_ControlSprite);

			bool bIsBaseSet = (iSetID == HydraGPlusSlotEnums.REEL_SET_MAIN);
			pReelSet.SetIsActive(bIsBaseSet);
			pReelSet.SetIsVisible(bIsBaseSet);
			pReelSet.SetDoBroadcastLineInfo(bIsBaseSet);
			pReelSet.Init();

			pListReelSets.Add(pReelSet);
		}

		/// <summary>
		/// The landing handler a reel set reports to; games with their own per-set landing rules
		/// return another.
		/// </summary>
		public virtual HydraReelSet.DelegateHandleReelLandedEvent GetHandlerFunctionForReelSet(int iSetID)
		{
			return HandleReelLandedEvent;
		}

		protected virtual HydraPaylineRenderer GetPaylineRenderer()
		{
			return new HydraPaylineRenderer(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable);
		}

		#endregion

		#region Reels

		/// <summary>
		/// The screen rect of a reel; the whole screen unless the game places its reels.
		/// </summary>
		protected virtual PhantomRect GetRectForReel(int iSetID, int iReelID)
		{
			return new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
		}

		/// <summary>
		/// From the top-left of the first reel to the bottom-right of the last one.
		/// </summary>
		protected virtual PhantomRect GetRectForAllReels(int iSetID)
		{
			PhantomRect pFirst = GetRectForReel(iSetID, 0);
			PhantomRect pLast = GetRectForReel(iSetID, iNumberOfReels - 1);
			return new PhantomRect(pFirst.x, pFirst.y, pLast.x + pLast.w - pFirst.x, pLast.y + pLast.h - pFirst.y);
		}

		protected virtual int GetAppropriateReelSet()
		{
			return m_bDoingFreeSpins ? HydraGPlusSlotEnums.REEL_SET_FREE : HydraGPlusSlotEnums.REEL_SET_MAIN;
		}

		public override void CalibrateFreeSpins()
		{
			// Only the free set spins and broadcasts line info; it is randomized so it does not
			// open on the last free-spin layout.
			GetReelSet(HydraGPlusSlotEnums.REEL_SET_MAIN).SetIsActive(false);
			GetReelSet(HydraGPlusSlotEnums.REEL_SET_MAIN).SetDoBroadcastLineInfo(false);

			GetReelSet(HydraGPlusSlotEnums.REEL_SET_FREE).RandomizeReels();
			GetReelSet(HydraGPlusSlotEnums.REEL_SET_FREE).SetIsActive(true);
			GetReelSet(HydraGPlusSlotEnums.REEL_SET_FREE).SetDoBroadcastLineInfo(true);
		}

		public override void CalibrateNormalSpins()
		{
			GetReelSet(HydraGPlusSlotEnums.REEL_SET_MAIN).SetIsActive(true);
			GetReelSet(HydraGPlusSlotEnums.REEL_SET_MAIN).SetDoBroadcastLineInfo(true);

			GetReelSet(HydraGPlusSlotEnums.REEL_SET_FREE).EndPaylineCycle(true);
			GetReelSet(HydraGPlusSlotEnums.REEL_SET_FREE).SetIsActive(false);
			GetReelSet(HydraGPlusSlotEnums.REEL_SET_FREE).SetDoBroadcastLineInfo(false);
		}

		/// <summary>
		/// Reels stop in a chain: each landing orders the next reel to stop after fBaseReelStopTime.
		/// The landing reel's anticipation ends with it, and bonus symbols on it are counted after
		/// the next stop is ordered, so an anticipation can hold that reel longer.
		/// </summary>
		public override void HandleReelLandedEvent(int iReelSetID, int iReelID)
		{
			base.HandleReelLandedEvent(iReelSetID, iReelID);

			if (m_bDoingAnticipation)
				StopReelAnticipation(iReelSetID, iReelID);

			if (!IsLastReel(iReelID))
				pListReelSets.At(iReelSetID).StopReel(iReelID + 1, fBaseReelStopTime);
			else if (m_bDoingAnticipation)
				StopAllAnticipations();

			if (IsBonusPossible(iReelSetID, iReelID))
				HandlePossibilityOfBonusSymbolLanding(iReelSetID, iReelID);

			PlayReelStop();
		}

		protected virtual void PlayReelStop()
		{
			assetMap_HydraBase.pSample_reelstop.Play();
		}

		protected virtual bool IsLastReel(int iReelID)
		{
			return iReelID == iNumberOfReels - 1;
		}

		#endregion

		#region Bonus Symbols

		protected virtual bool GameDoesAdjacentBonusTriggers()
		{
			return false;
		}

		protected virtual bool OneTriggerSymbolPerReelMax()
		{
			return false;
		}

		protected virtual int GetNumberOfBonusSymbolsToTriggerFreeSpins()
		{
			return 3;
		}

		/// <summary>
		/// Bonus symbols landed from which the next reel is anticipated: one short of a trigger
		/// unless the game says otherwise.
		/// </summary>
		protected virtual int GetNumberOfBonusSymbolsNecessaryToShowAnticipation()
		{
			return GetNumberOfBonusSymbolsToTriggerFreeSpins() - 1;
		}

		protected virtual int GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(int iSetID)
		{
			return GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonusThroughReel(iSetID, iNumberOfReels);
		}

		/// <summary>
		/// Counts bonus symbols on reels 0 up to iCurReelID-1. With adjacent triggers the count stops
		/// at the first reel that breaks the run of one symbol per reel.
		/// </summary>
		protected virtual int GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonusThroughReel(int iSetID, int iCurReelID)
		{
			int iNumberOfBonusSymbols = 0;
			for (int i = 0; i < iCurReelID; i++)
			{
				iNumberOfBonusSymbols += GetNumberOfBonusSymbolsOnReel(iSetID, i);
				if (GameDoesAdjacentBonusTriggers() && (i + 1 != iNumberOfBonusSymbols))
					break;
			}
			return iNumberOfBonusSymbols;
		}

		/// <summary>
		/// All bonus symbols showing on the set's reels, adjacent or not.
		/// </summary>
		protected virtual int GetTotalNumberOfBonusSymbolsOnReels(int iSetID)
		{
			int iNumberOfBonusSymbols = 0;
			for (int i = 0; i < iNumberOfReels; i++)
				iNumberOfBonusSymbols += GetNumberOfBonusSymbolsOnReel(iSetID, i);
			return iNumberOfBonusSymbols;
		}

		/// <summary>
		/// Rows are 1-based, 1 through iNumberOfRows.
		/// </summary>
		protected virtual int GetNumberOfBonusSymbolsOnReel(int iSetID, int iReelID)
		{
			int iNumberOfBonusSymbols = 0;
			HydraReelSet pReelSet = GetReelSet(iSetID);

			for (int iRow = 1; iRow <= iNumberOfRows; iRow++)
			{
				if (pReelSet.GetHydraSymbolImage(iReelID, iRow).IsBonusSymbol())
				{
					iNumberOfBonusSymbols++;
					if (OneTriggerSymbolPerReelMax())
						break;
				}
			}
			return iNumberOfBonusSymbols;
		}

		/// <summary>
		/// A bonus symbol landed on this reel and still counts toward a trigger.
		/// </summary>
		protected virtual bool IsBonusPossible(int iReelSetID, int iReelID)
		{
			return GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonusThroughReel(iReelSetID, iReelID + 1) > GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonusThroughReel(iReelSetID, iReelID);
		}

		/// <summary>
		/// Plays the landing with the bonus symbols landed before this reel (the games index their
		/// trigger sounds by it), records those landed so far, and from
		/// GetNumberOfBonusSymbolsNecessaryToShowAnticipation on anticipates the next reel.
		/// </summary>
		protected virtual void HandlePossibilityOfBonusSymbolLanding(int iSetID, int iReelID)
		{
			iNumberOfBonusSymbolsLanded = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonusThroughReel(iSetID, iReelID);

			PlayBonusLanding(iSetID, iReelID);

			iNumberOfBonusSymbolsLanded = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonusThroughReel(iSetID, iReelID + 1);

			if (iNumberOfBonusSymbolsLanded >= GetNumberOfBonusSymbolsNecessaryToShowAnticipation() && !IsLastReel(iReelID))
				DoReelAnticipation(iSetID, iReelID + 1);
		}

		protected virtual void PlayBonusLanding(int iSetID, int iReelID)
		{
		}

		/// <summary>
		/// Each winning line that runs the full width of the reels.
		/// </summary>
		protected virtual int GetNumberOfFiveOfAKindPaylines()
		{
			int iCount = 0;
			PhantomArrayList<WinningLineInfo> pLines = GetReelSet(GetAppropriateReelSet()).GetCurrentWinningLines();
			if (pLines == null)
				return 0;
			for (int i = 0; i < pLines.Size(); i++)
			{
				if (pLines.At(i).winningLineType == WinningLineTypes.NORMAL_PAYLINE && pLines.At(i).winningSymbolCount >= iNumberOfReels)
					iCount++;
			}
			return iCount;
		}

		#endregion

		#region Anticipation

		protected virtual float GetAnticipationStopDelay()
		{
			return 2000.0f;
		}

		protected virtual float GetAnticipationXScale()
		{
			return 1.0f;
		}

		protected virtual float GetAnticipationYScale()
		{
			return 1.0f;
		}

		protected virtual float GetAnticipationYOffset()
		{
			return 0.0f;
		}

		protected virtual PhantomSample GetAnticipationSound()
		{
			return null;
		}

		protected virtual void PlayAnticipationSound()
		{
			PhantomSample pSample = GetAnticipationSound();
			if (pSample != null)
				pSample.Play();
		}

		protected virtual void StopAllAnticipationSounds()
		{
		}

		/// <summary>
		/// Holds the reel's stop for GetAnticipationStopDelay and shows the full-reel anticipation
		/// over it. Not done with insta-spins, a skill stop or past the last reel.
		/// </summary>
		protected virtual void DoReelAnticipation(int iSetID, int iReelID)
		{
			if (bInstaSpinsEnabled || m_bDoingSkillStop || iReelID > iNumberOfReels - 1)
				return;

			float fTime = PhantomUtil.PhantomGetTimeMS();
			m_bDoingAnticipation = true;

			pListReelSets.At(iSetID).StopReel(iReelID, GetAnticipationStopDelay());

			PhantomRect pReelRect = GetRectForReel(iSetID, iReelID);
			pSprites_FullReelAnticipation[iReelID].SetMidPositionXY(pReelRect.Center().x, pReelRect.Center().y + GetAnticipationYOffset());
			pSprites_FullReelAnticipation[iReelID].SetFadeLevel(1.0f);
			pSprites_FullReelAnticipation[iReelID].QueueStartAnimation(fTime);

			StopAllAnticipationSounds();
			PlayAnticipationSound();
		}

		protected virtual void StopReelAnticipation(int iSetID, int iReelID)
		{
			if (pSprites_FullReelAnticipation == null || iReelID >= pSprites_FullReelAnticipation.Length)
				return;
			pSprites_FullReelAnticipation[iReelID].ClearActionsQueue();
			pSprites_FullReelAnticipation[iReelID].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
			pSprites_FullReelAnticipation[iReelID].SetFadeLevel(0.0f);
		}

		protected virtual void StopAllAnticipations()
		{
			for (int i = 0; pSprites_FullReelAnticipation != null && i < pSprites_FullReelAnticipation.Length; i++)
				StopReelAnticipation(GetAppropriateReelSet(), i);

			StopAllAnticipationSounds();
			m_bDoingAnticipation = false;
		}

		protected virtual void RenderAnticipationLayer()
		{
			for (int i = 0; pSprites_FullReelAnticipation != null && i < pSprites_FullReelAnticipation.Length; i++)
			{
				pSprites_FullReelAnticipation[i].Update();
				pSprites_FullReelAnticipation[i].Draw();
			}
		}

		/// <summary>
		/// The family's bonuses play over the reels, so the game's layers (and the overlay whose
		/// update runs the games' bonus timers) are drawn while one runs.
		/// </summary>
		public override void RenderBonusRound()
		{
			RenderGameLayers();
		}

		public override void RenderSymbolOverlayLayer()
		{
			base.RenderSymbolOverlayLayer();
			RenderAnticipationLayer();
		}

		#endregion

		#region Bonus Queue

		protected virtual bool FreeSpinTriggerConditionsMet()
		{
			return GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(GetAppropriateReelSet()) >= GetNumberOfBonusSymbolsToTriggerFreeSpins();
		}

		protected virtual int GetNumberOfFreeSpinsAwarded(int iSetID)
		{
			return mathModel.GetNumberOfInitialFreeSpins(GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(iSetID));
		}

		protected virtual int GetNumberOfRetriggerSpinsAwarded()
		{
			return mathModel.GetNumberOfRetriggerFreeSpins(GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(GetAppropriateReelSet()));
		}

		/// <summary>
		/// Five of a kind comes first; a trigger outside free spins queues the transition in and
		/// the free spins, during free spins a retrigger.
		/// </summary>
		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);

			if (GetNumberOfFiveOfAKindPaylines() > 0)
				AddFiveOfAKindBonusToQueue(theQueue);

			if (FreeSpinTriggerConditionsMet())
			{
				if (!m_bDoingFreeSpins)
				{
					AddTransInBonusToQueue(theQueue);
					AddFreeSpinsBonusToQueue(theQueue);
				}
				else
				{
					// Set before queuing, so the last free spin's retrigger skips the outro.
					bHasRetriggered = true;
					AddRetriggerBonusToQueue(theQueue);
				}
			}
		}

		/// <summary>
		/// After the last free spin (unless it retriggered): tally, transition out, then the pause
		/// after the transition.
		/// </summary>
		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);

			if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0 && !bHasRetriggered)
			{
				AddTallyBonusToQueue(theQueue);
				AddTransOutBonusToQueue(theQueue);
				AddAfterTransitionBonusToQueue(theQueue);
			}
		}

		protected virtual BonusInformation CreateBonusInformation(int iUniqueID, bool bShowPaylineInfo = false, bool bShowTriggeredText = true, bool bUsePayoutTaskQueue = false)
		{
			BonusInformation bonusInfo = new BonusInformation
			{
				bHideHUDItems				= false,
				bNeedsToShowPaylineInfo		= bShowPaylineInfo,
				bNeedToShowTriggeredText	= bShowTriggeredText,
				iUniqueID					= iUniqueID,
				fTimeToShowTriggered		= GetTimeToShowTriggeredForBonus(iUniqueID),
				fTimeToTransitionOutOf		= GetTimeToTransitionOutOfForBonus(iUniqueID),
				m_bUsePayoutTaskQueue		= bUsePayoutTaskQueue
			};
			bonusInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

			return bonusInfo;
		}

		protected virtual void AddTransInBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInfo = CreateBonusInformation(HydraGPlusSlotEnums.BONUS_TRANS_IN, true, true);
			SetWinningLinesForBonus(bonusInfo, GetAppropriateReelSet());
			AddBonusToQueue(bonusInfo, theQueue);
		}

		/// <summary>
		/// The click to continue runs inside the free-spin bonus's own task queue.
		/// </summary>
		protected virtual void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInfo = CreateBonusInformation(HydraGPlusSlotEnums.BONUS_FREE_SPINS, false, true, true);
			AddClickToContinueBonusToFreeSpinsQueue(bonusInfo.m_TaskQueue);

			bonusInfo.eTaskType = BonusRoundTasks.FREE_SPINS;
			bonusInfo.iFreeSpinCount = GetNumberOfFreeSpinsAwarded(GetAppropriateReelSet());
			SetWinningLinesForBonus(bonusInfo, GetAppropriateReelSet());
			AddBonusToQueue(bonusInfo, theQueue);
		}

		protected virtual void AddClickToContinueBonusToFreeSpinsQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			AddBonusToQueue(CreateBonusInformation(HydraGPlusSlotEnums.BONUS_CLICK_TO_CONTINUE, false, false), theQueue);
		}

		protected virtual void AddRetriggerBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			BonusInformation bonusInfo = CreateBonusInformation(HydraGPlusSlotEnums.BONUS_RETRIGGER, true, true);
			SetWinningLinesForBonus(bonusInfo, GetAppropriateReelSet());
			AddBonusToQueue(bonusInfo, theQueue);
		}

		protected virtual void AddFiveOfAKindBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			AddBonusToQueue(CreateBonusInformation(HydraGPlusSlotEnums.BONUS_FIVE_OF_A_KIND, false, true), theQueue);
		}

		protected virtual void AddTallyBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			AddBonusToQueue(CreateBonusInformation(HydraGPlusSlotEnums.BONUS_TALLY, false, false), theQueue);
		}

		protected virtual void AddTransOutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			AddBonusToQueue(CreateBonusInformation(HydraGPlusSlotEnums.BONUS_TRANS_OUT, false, false), theQueue);
		}

		protected virtual void AddAfterTransitionBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			AddBonusToQueue(CreateBonusInformation(HydraGPlusSlotEnums.BONUS_AFTER_TRANSITION, false, false), theQueue);
		}

		/// <summary>
		/// One line holding every bonus symbol that counts toward the trigger.
		/// </summary>
		protected virtual void SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetIDToQuery)
		{
			PhantomArrayList<HydraSymbol> pSymbols = new PhantomArrayList<HydraSymbol>();
			HydraReelSet pReelSet = GetReelSet(iSetIDToQuery);
			WinningLineInfo pLine = new WinningLineInfo();
			pLine.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

			for (int iReel = 0; iReel < pReelSet.GetNumberOfReels(); iReel++)
			{
				int iBonusSymbols = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonusThroughReel(iSetIDToQuery, iReel);
				for (int iRow = 1; iRow < pReelSet.GetNumberOfVisibleRowsForReel(iReel) + 1; iRow++)
				{
					HydraSymbol pSymbol = pReelSet.GetHydraSymbolImage(iReel, iRow);
					if (pSymbol.IsBonusSymbol() && (!GameDoesAdjacentBonusTriggers() || iBonusSymbols == iReel))
					{
						pLine.AddSymbolOfInterest(iReel, iRow);
						pLine.SetWinningHydraSymbol(pSymbol);
						pSymbols.Add(pSymbol);
					}
				}
			}
			pLine.winningSymbolCount = pSymbols.Size();
			pLine.SetSymbolsInPayline(pSymbols);
			pLine.payboxColor = GetBonusPayboxColor();

			if (pBonusInfo.bNeedsToShowPaylineInfo)
				pReelSet.AddWinningLine(pLine);
			pBonusInfo.line = pLine;
		}

		/// <summary>
		/// Times in milliseconds; instant spins make them 10.
		/// </summary>
		protected virtual float GetTimeToShowTriggeredForBonus(int iBonusID)
		{
			if (bInstaSpinsEnabled)
				return 10.0f;

			switch (iBonusID)
			{
			case HydraGPlusSlotEnums.BONUS_TRANS_IN:	return 3000.0f;
			case HydraGPlusSlotEnums.BONUS_TRANS_OUT:	return 1800.0f;
			case HydraGPlusSlotEnums.BONUS_RETRIGGER:	return 2000.0f;
			default:									return 10.0f;
			}
		}

		protected virtual float GetTimeToTransitionOutOfForBonus(int iBonusID)
		{
			return 10.0f;
		}

		/// <summary>
		/// The bell that rings as the free spins are triggered; none unless the game gives one.
		/// </summary>
		protected virtual PhantomSample GetTriggeredBellSample()
		{
			return null;
		}

		#endregion

		#region Bonus Dispatch

		public override void InitBonusTriggered()
		{
			base.InitBonusTriggered();

			if (GetCurrentBonusID() == HydraGPlusSlotEnums.BONUS_TRANS_IN)
			{
				PhantomSample pBell = GetTriggeredBellSample();
				if (pBell != null)
					pBell.Play();
			}
		}

		public override void InitBonus()
		{
			base.InitBonus();

			switch (GetCurrentBonusID())
			{
			case HydraGPlusSlotEnums.BONUS_TRANS_IN:			InitFSTransIn(); break;
			case HydraGPlusSlotEnums.BONUS_CLICK_TO_CONTINUE:	InitFSClickToContinue(); break;
			case HydraGPlusSlotEnums.BONUS_RETRIGGER:			InitFSRetrigger(); break;
			case HydraGPlusSlotEnums.BONUS_FIVE_OF_A_KIND:		InitFiveOfAKind(); break;
			case HydraGPlusSlotEnums.BONUS_TALLY:				InitFSTallyBonus(); break;
			case HydraGPlusSlotEnums.BONUS_TRANS_OUT:			InitFSTransOut(); break;
			case HydraGPlusSlotEnums.BONUS_AFTER_TRANSITION:	InitAfterTransitionBonus(); break;
			}
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();

			switch (GetCurrentBonusID())
			{
			case HydraGPlusSlotEnums.BONUS_TRANS_IN:			UpdateFSTransIn(); break;
			case HydraGPlusSlotEnums.BONUS_CLICK_TO_CONTINUE:	UpdateFSClickToContinue(); break;
			case HydraGPlusSlotEnums.BONUS_RETRIGGER:			UpdateFSRetrigger(); break;
			case HydraGPlusSlotEnums.BONUS_FIVE_OF_A_KIND:		UpdateFiveOfAKind(); break;
			case HydraGPlusSlotEnums.BONUS_TALLY:				UpdateFSTallyBonus(); break;
			case HydraGPlusSlotEnums.BONUS_TRANS_OUT:			UpdateFSTransOut(); break;
			case HydraGPlusSlotEnums.BONUS_AFTER_TRANSITION:	UpdateAfterTransitionBonus(); break;
			}
		}

		protected virtual void InitFSTransIn()				{ }
		protected virtual void InitFSClickToContinue()		{ eSubGameState = 0; }
		/// <summary>
		/// The retrigger's spins are added as the bonus starts.
		/// </summary>
		protected virtual void InitFSRetrigger()			{ AdjustNumberOfFreeSpins(GetNumberOfRetriggerSpinsAwarded(), true); }
		protected virtual void InitFiveOfAKind()			{ bSkipFoaK = false; }
		protected virtual void InitFSTallyBonus()			{ }
		protected virtual void InitFSTransOut()				{ }
		protected virtual void InitAfterTransitionBonus()	{ }

		protected virtual void UpdateFSTransIn()			{ }
		protected virtual void UpdateFSClickToContinue()	{ }
		protected virtual void UpdateFSRetrigger()			{ }
		protected virtual void UpdateFSTallyBonus()			{ }
		protected virtual void UpdateFSTransOut()			{ }
		protected virtual void UpdateAfterTransitionBonus()	{ }

		/// <summary>
		/// The first click during the five of a kind cuts its presentation short.
		/// </summary>
		protected virtual void UpdateFiveOfAKind()
		{
			if (PhantomUtil.IsMouseButtonUp() && !bSkipFoaK)
			{
				bSkipFoaK = true;
				DoFiveOfKindClickThrough();
			}
		}

		protected virtual void DoFiveOfKindClickThrough()
		{
		}

		#endregion

		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();

			iNumberOfBonusSymbolsLanded = 0;
			bHasRetriggered = false;
			bSkipFoaK = false;
		}

		/// <summary>
		/// Outside free spins each spin draws a new storyboard track, which the base fades in and
		/// StopStoryboardMusic fades out.
		/// </summary>
		public override void StartStoryboardMusic(float fFadeInTime)
		{
			if (!m_bDoingFreeSpins)
			{
				iCurrentNorvaTixTrack = pStoryboardMusicSelector.GetNextIndex();
				m_pSampleStoryBoardMusic = assetMap_GPlusSounds.pSamples_StoryboardMusic[iCurrentNorvaTixTrack];
			}

			base.StartStoryboardMusic(fFadeInTime);
		}

		public override void UpdateGame()
		{
			// Timers update before the base game, so bonus handlers see the current
			// ActionsComplete state.
			pSprite_DummyTimer.Update();
			base.UpdateGame();
		}
	}
}
