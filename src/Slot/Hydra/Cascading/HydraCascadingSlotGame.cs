namespace RENNOTIA.Foundation.Slot.Hydra.Cascading
{
	/// <summary>
	/// The cascading games. A spin lands as in any reel game and is paid; the symbols that won
	/// then vanish, the symbols above drop into their places and new ones fall in from the strip
	/// (a cascade), and the new picture is paid again, up to iMaxNumberOfCascades times a spin.
	/// Each cascade is a bonus round of the spin's queue, followed by the payout of the new
	/// picture. Free spins are queued once the cascades of a spin are over.
	/// </summary>
	public abstract class HydraCascadingSlotGame : HydraCommonSlotGame
	{
		/// <summary>The cascade of the reels, queued after a winning payout.</summary>
		public const int BONUS_CASCADE = 90;

		protected int iNormalSpinCascadeTracker;
		protected int iFreeSpinCascadeTracker;
		protected int iMaxNumberOfCascades = 10;
		protected bool bSpinNormally = true;
		protected bool bTriggersFreeSpinsThroughCascades;
		protected bool bHaveDoneFreeSpins;
		protected long lSpinWinAmount;
		protected PhantomSprite pSprite_DummyTimer = new PhantomSprite();

		protected HydraCascadingSlotGame() : base()
		{
		}

		/// <summary>
		/// The games make their two sets themselves (InitReelSet for the main and the free set).
		/// </summary>
		protected override void InitReelSets()
		{
		}

		/// <summary>
		/// One set of HydraCascadingSlotReels, iNumberOfRows rows each, in the rect the game gives
		/// for each reel. The main set starts active and visible.
		/// </summary>
		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			HydraCascadingReelSet pReelSet = new HydraCascadingReelSet();
			pReelSet.SetNumberOfReels(iNumberOfReels);
			pReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
			pReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);
			pReelSet.SetReelSetID(iSetID);
			pReelSet.AttachPaylineShapes(paylines);
			pReelSet.AttachPaylineColors(paylineColors);
			pReelSet.SetBetPerLine(betPerLine);
			pReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
			pReelSet.AttachPaylineRenderer(new HydraPaylineRenderer(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable));
			for (int i = 0; i < iNumberOfReels; i++)
			{
				HydraCascadingSlotReel pReel = new HydraCascadingSlotReel(i, symbols, reelProbs[i], iNumberOfRows, GetRectForReel(iSetID, i));
				if (GetReelDropSamples() != null)
				{
					pReel.AttachReelDropSamples(GetReelDropSamples());
				}
				pReelSet.Add(pReel);
			}
			bool bMainSet = (iSetID == HydraCascadingSlotGameEnums.REEL_SET_MAIN);
			pReelSet.SetIsActive(bMainSet);
			pReelSet.SetIsVisible(bMainSet);
			pReelSet.SetDoBroadcastLineInfo(bMainSet);
			pReelSet.Init();
			pListReelSets.Add(pReelSet);
		}

		protected virtual PhantomSample[] GetReelDropSamples() { return null; }

		protected virtual PhantomRect GetRectForReel(int iSetID, int iReelID) { return new PhantomRect(0, 0, 1, 1); }

		public virtual void PlayReelStopSound() { }

		public override void InitCelebrations()
		{
			base.InitCelebrations();
			pSlotCelebrationManager = new HydraSlotCelebrations(m_bShowAsCash);
		}

		protected override void PlayReelStop()
		{
			PlayReelStopSound();
		}

		protected virtual int GetCascadeTracker()
		{
			return m_bDoingFreeSpins ? iFreeSpinCascadeTracker : iNormalSpinCascadeTracker;
		}

		/// <summary>
		/// Whether the picture on the reels won and should vanish and cascade. Line games cascade
		/// while the payout has winning lines.
		/// </summary>
		protected virtual bool NeedsToCascade()
		{
			return GetTotalWinAmount() > 0;
		}

		/// <summary>
		/// Marks the symbols that vanish in the cascade: those a winning line touches.
		/// </summary>
		protected virtual void SetSymbolsToVanish()
		{
			HydraReelSet pSet = pListReelSets.At(GetAppropriateReelSet());
			for (int iReel = 0; iReel < iNumberOfReels; iReel++)
			{
				HydraCascadingSlotReel pReel = pSet.GetReel(iReel) as HydraCascadingSlotReel;
				pReel.SetReelCascadable(false);
				for (int iRow = 1; iRow < iNumberOfRows + 1; iRow++)
				{
					if (pSet.DoesAWinningPaylineTouchSymbolSpot(iReel, iRow, true, GetTotalBetAmount(true)))
					{
						(pReel.slotSymbols[iRow] as HydraCascadingSymbol).SetShouldVanish(true);
					}
				}
			}
		}

		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			int iPosition = theQueue.Size();
			base.AddPostPayBonusRoundsToQueue(theQueue);
			AddCascadeOrFreeSpinsBonusToQueue(theQueue, iPosition);
		}

		/// <summary>
		/// After a paid picture: the cascade while the picture won (up to the cap), else the
		/// spin's free spins; put at iPosition, before the rounds queued after the payout (the
		/// free spins' outro).
		/// </summary>
		protected virtual void AddCascadeOrFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue, int iPosition)
		{
			PhantomArrayList<BonusInformation> pList_Rounds = new PhantomArrayList<BonusInformation>();
			if (NeedsToCascade() && GetCascadeTracker() < iMaxNumberOfCascades)
			{
				pList_Rounds.Add(CreateBonusInformation(BONUS_CASCADE, false, false));
			}
			else
			{
				AddFreeSpinsBonusToQueue(pList_Rounds, GetNumberOfFreeSpinSymbols());
			}
			for (int i = 0; i < pList_Rounds.Size(); i++)
			{
				theQueue.Insert(iPosition + i, pList_Rounds.At(i));
			}
		}

		/// <summary>
		/// The rounds the cascading games play on the reels start at once.
		/// </summary>
		protected override float GetTimeToShowTriggeredForBonus(int iBonusID)
		{
			return iBonusID == BONUS_CASCADE ? 0 : base.GetTimeToShowTriggeredForBonus(iBonusID);
		}

		protected override float GetTimeToTransitionOutOfForBonus(int iBonusID)
		{
			return iBonusID == BONUS_CASCADE ? 0 : base.GetTimeToTransitionOutOfForBonus(iBonusID);
		}

		/// <summary>
		/// The free spins of a cascading game are queued by AddFreeSpinsBonusToQueue once its
		/// cascades are over, not from the symbols of the landed picture.
		/// </summary>
		protected override bool FreeSpinTriggerConditionsMet()
		{
			return false;
		}

		/// <summary>
		/// The count the free spins are awarded for (line games: the cascades of the spin).
		/// </summary>
		protected virtual int GetNumberOfFreeSpinSymbols()
		{
			return GetCascadeTracker();
		}

		protected virtual bool ShouldFireFreeSpinBonus(int iNumberOfCascades)
		{
			return bTriggersFreeSpinsThroughCascades && GetNumberOfFreeSpinsAwarded(GetAppropriateReelSet(), iNumberOfCascades) > 0;
		}

		/// <summary>
		/// Queues the intro and the free spins (or a retrigger during free spins) when the count
		/// awards spins.
		/// </summary>
		protected virtual void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue, int iNumberOfCascades)
		{
			if (!ShouldFireFreeSpinBonus(iNumberOfCascades))
			{
				return;
			}
			if (!m_bDoingFreeSpins)
			{
				AddTransInBonusToQueue(theQueue);
				AddFreeSpinsBonusToQueue(theQueue);
				bHaveDoneFreeSpins = true;
			}
			else
			{
				bHasRetriggered = true;
				AddRetriggerBonusToQueue(theQueue);
			}
		}

		protected override int GetNumberOfFreeSpinsAwarded(int iSetID)
		{
			return GetNumberOfFreeSpinsAwarded(iSetID, GetNumberOfFreeSpinSymbols());
		}

		protected virtual int GetNumberOfFreeSpinsAwarded(int iSetID, int iCount)
		{
			return m_bDoingFreeSpins ? mathModel.GetNumberOfRetriggerFreeSpins(iCount) : mathModel.GetNumberOfInitialFreeSpins(iCount);
		}

		protected virtual float GetTimeToShowTriggered(int iBonusID)
		{
			return GetTimeToShowTriggeredForBonus(iBonusID);
		}

		protected virtual float GetBonusStartDelay() { return 0; }

		public virtual void InitTransInBonus()
		{
			pSprite_BonusTimerDummy.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), bInstaSpinsEnabled ? 0 : GetTimeToShowTriggered(HydraCommonSlotEnums.BONUS_TRANS_IN));
		}

		public virtual void InitRetriggerBonus()
		{
			pSprite_BonusTimerDummy.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), bInstaSpinsEnabled ? 0 : GetTimeToShowTriggered(HydraCommonSlotEnums.BONUS_RETRIGGER));
		}

		public virtual void InitTransOutBonus() { }

		protected override void InitFSTransIn() { InitTransInBonus(); }

		protected override void InitFSRetrigger() { InitRetriggerBonus(); }

		protected override void InitFSTransOut()
		{
			base.InitFSTransOut();
			InitTransOutBonus();
		}

		public override void InitBonus()
		{
			base.InitBonus();
			if (GetCurrentBonusID() == BONUS_CASCADE)
			{
				InitCascadeBonus();
			}
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();
			if (IsBonusPlayedOnTheReels(GetCurrentBonusID()))
			{
				UpdateGameLayers();
			}
			if (GetCurrentBonusID() == BONUS_CASCADE)
			{
				UpdateCascadeBonus();
			}
		}

		/// <summary>
		/// The rounds the reels play themselves (the cascade) keep the reels updated and drawn.
		/// </summary>
		protected virtual bool IsBonusPlayedOnTheReels(int iBonusID)
		{
			return iBonusID == BONUS_CASCADE;
		}

		public override void RenderBonusRound()
		{
			base.RenderBonusRound();
			if (IsBonusPlayedOnTheReels(GetCurrentBonusID()))
			{
				RenderGameLayers();
			}
		}

		/// <summary>
		/// The won symbols vanish and every reel drops the symbols above into the gaps.
		/// </summary>
		protected virtual void InitCascadeBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS() + GetBonusStartDelay();
			HydraReelSet pSet = pListReelSets.At(GetAppropriateReelSet());
			SetSymbolsToVanish();
			for (int iReel = 0; iReel < iNumberOfReels; iReel++)
			{
				HydraCascadingSlotReel pReel = pSet.GetReel(iReel) as HydraCascadingSlotReel;
				// The reel refills from its list of generated symbols; the first-cascade form (refill
				// from the strip at the stop) is a spin that drops in, not a cascade after a spin.
				pReel.CascadeReel(fTime, 400f, pReel.GetReelPosition(), false);
			}
			UpdateCascadeBasedElements();
		}

		/// <summary>
		/// Once every reel has landed its dropped symbols, the new picture is evaluated; a win
		/// queues its payout and the next cascade, else the spin's free spins are looked at.
		/// </summary>
		protected virtual void UpdateCascadeBonus()
		{
			if (AreAnyReelsCascading())
			{
				return;
			}
			if (m_bDoingFreeSpins)
				iFreeSpinCascadeTracker++;
			else
				iNormalSpinCascadeTracker++;
			SetupPostCascadeVariables();
			ClearWinningLines();
			ClearOverlaysAndSetSymbolTypes();
			AddPostCascadeRoundsToQueue(GetRelevantTaskQueue());
			CheckPayoutStatus();
		}

		/// <summary>
		/// After a cascade: the payout of the new picture, then the next cascade or the free
		/// spins.
		/// </summary>
		protected virtual void AddPostCascadeRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			AddCascadeOrFreeSpinsBonusToQueue(theQueue, 0);
			BonusInformation payoutInfo = new BonusInformation();
			payoutInfo.eTaskType = BonusRoundTasks.PAYOUT;
			payoutInfo.bAddPaylinePayoutsEvent = true;
			payoutInfo.bAddScatterPayoutsEvent = true;
			theQueue.PushFront(payoutInfo);
		}

		protected virtual bool AreAnyReelsCascading()
		{
			HydraReelSet pSet = pListReelSets.At(GetAppropriateReelSet());
			for (int iReel = 0; iReel < iNumberOfReels; iReel++)
			{
				if (pSet.GetReel(iReel).iState == ReelStates.CASCADING)
				{
					return true;
				}
			}
			return false;
		}

		protected virtual void SetupPostCascadeVariables() { }

		protected virtual void UpdateCascadeBasedElements() { }

		protected virtual void ResetCascadeBasedElements() { }

		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			iNormalSpinCascadeTracker = 0;
			iFreeSpinCascadeTracker = 0;
			lSpinWinAmount = 0;
			ResetCascadeBasedElements();
		}

		protected override void UpdateGameTimers()
		{
			base.UpdateGameTimers();
			pSprite_DummyTimer.Update();
		}
	}
}
