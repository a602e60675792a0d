namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// What the two six-reel reel boost bases (TORVOVANReelBoostSlotGame and
	/// HydraReelBoostSlotGameHD) share: the base set's reels grow a row a reel from two to seven
	/// and the free set is mirrored; each reel that lands stops the next; the bonus symbols a set
	/// shows make a bonus's line. It also holds the full reel wilds of their figure games: a reel
	/// whose rows all show the game's figure turns into its wild forms before the pays, and a reel
	/// one stop short of that is nudged into place first.
	/// </summary>
	public abstract class HydraSixReelBoostSlotGame : HydraReelSlotGame
	{
		public const int REEL_SET_MAIN = 0;
		public const int REEL_SET_FREE = 1;
		public const int NUM_REELS = 6;
		/// <summary>The base set's first reel shows two rows, each reel one more.</summary>
		public const int MIN_ROWS_PER_REEL = 2;

		public const int BONUS_TRANS_IN = 95;
		public const int BONUS_TRANS_OUT = 96;
		public const int BONUS_RETRIGGER = 97;

		protected bool bAnticipationSoundPlayed;

		/// <summary>The reels turning wild this spin, and the stops the nudged ones move to (-1: none).</summary>
		protected bool[] bFullReelWild = new bool[NUM_REELS];
		protected int[] iNudgeStops = new int[NUM_REELS];
		protected PhantomSprite pSprite_FeatureTimer = new PhantomSprite();

		protected HydraSixReelBoostSlotGame() : base()
		{
		}

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();
			this.m_iNumberOfReels = NUM_REELS;
		}

		//======================================================
		// Reel sets
		/// <summary>Rows a reel shows: two to seven on the base set, the free set mirrored.</summary>
		protected virtual int GetNumberOfRowsOnReel(int iSetID, int iReelID)
		{
			return (iSetID == REEL_SET_FREE) ? (MIN_ROWS_PER_REEL + NUM_REELS - 1 - iReelID) : (MIN_ROWS_PER_REEL + iReelID);
		}

		protected abstract PhantomRect GetReelRect(int iSetID, int iReelID);

		/// <summary>The family's reel set, before its reels are added.</summary>
		protected abstract HydraReelSet CreateReelSet();

		/// <summary>
		/// One set of six reels on the payline shapes and colours given; the base set starts active
		/// and visible, the free set waits for the free spins.
		/// </summary>
		protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			HydraReelSet pReelSet = this.CreateReelSet();
			pReelSet.SetNumberOfReels(NUM_REELS);
			pReelSet.AttachHandleReelLandedEventDelegate(this.HandleReelLandedEvent);
			pReelSet.AttachGetMultiplierForPayoutDelegate(this.GetMultiplierForPayout);
			pReelSet.SetReelSetID(reelSetID);
			pReelSet.AttachPaylineShapes(paylines);
			pReelSet.AttachPaylineColors(paylineColors);
			pReelSet.SetBetPerLine(betPerLine);
			pReelSet.SetPaylinesBetCount(this.m_iPaylinesBetCount);
			pReelSet.AttachPaylineRenderer(new HydraPaylineRenderer(this.assetMap_HydraBase.paylineDrawable, this.assetMap_HydraBase.payboxDrawable));

			for (int i = 0; i < NUM_REELS; i++)
			{
				HydraSlotReel pReel = new HydraSlotReel(i, symbols, reelProbs[i], this.GetNumberOfRowsOnReel(reelSetID, i), this.GetReelRect(reelSetID, i), true);
				pReel.SetReelStopSound(this.assetMap_HydraBase.pSample_reelstop);
				pReelSet.Add(pReel);
			}

			bool bMainSet = (reelSetID == REEL_SET_MAIN);
			pReelSet.SetIsActive(bMainSet);
			pReelSet.SetIsVisible(bMainSet);
			pReelSet.SetDoBroadcastLineInfo(bMainSet);
			pReelSet.Init();
			this.pListReelSets.Add(pReelSet);
		}

		protected virtual int GetAppropriateReelSet()
		{
			return this.m_bDoingFreeSpins ? REEL_SET_FREE : REEL_SET_MAIN;
		}

		protected void SetActiveReelSet(int iSetID)
		{
			for (int i = 0; i < this.pListReelSets.Size(); i++)
			{
				this.pListReelSets[i].SetIsActive(i == iSetID);
				this.pListReelSets[i].SetIsVisible(i == iSetID);
				this.pListReelSets[i].SetDoBroadcastLineInfo(i == iSetID);
			}
		}

		protected PhantomSprite CreateHiddenSprite(PhantomSprite pSprite, PhantomPoint pMid)
		{
			pSprite.SetMidPosition(pMid);
			pSprite.SetFadeLevel(0f);
			return pSprite;
		}

		/// <summary>Each reel that lands stops the next one.</summary>
		protected virtual void StopNextReel(int iSetID, int iReelID)
		{
			if (iReelID < this.pListReelSets[iSetID].GetNumberOfReels() - 1)
			{
				this.pListReelSets[iSetID].StopReel(iReelID + 1, this.GetReelStopDelay());
			}
		}

		protected virtual float GetReelStopDelay()
		{
			return 250f;
		}

		/// <summary>
		/// The bonus symbols the set shows go on the bonus's line (added to what the game put on
		/// it); the line is shown on the set when the bonus shows payline info.
		/// </summary>
		protected virtual void SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetIDToQuery)
		{
			HydraReelSet pReelSet = this.pListReelSets[iSetIDToQuery];
			WinningLineInfo pLine = pBonusInfo.line;
			this.SetBonusSymbolsOnLine(pLine, pReelSet);
			if (pBonusInfo.bNeedsToShowPaylineInfo)
			{
				pReelSet.AddWinningLine(pLine);
			}
		}

		//======================================================
		// Full reel wilds
		/// <summary>The game's figure (its face and the pieces of its tall form); none here.</summary>
		protected virtual bool IsFullReelFigure(int iSymbol)
		{
			return false;
		}

		/// <summary>The wild form a piece of the figure turns into.</summary>
		protected virtual int GetFullReelWildSymbol(int iSymbol)
		{
			return iSymbol;
		}

		/// <summary>The rows of the reel that do not show the figure.</summary>
		protected int GetNumberOfRowsWithoutFigure(int iSetID, int iReelID)
		{
			HydraReelSet pReelSet = this.pListReelSets[iSetID];
			int iCount = 0;
			for (int iRow = 1; iRow <= pReelSet.GetNumberOfVisibleRowsForReel(iReelID); iRow++)
			{
				if (!this.IsFullReelFigure(pReelSet.GetSymbolImageIndex(iReelID, iRow)))
				{
					iCount++;
				}
			}
			return iCount;
		}

		/// <summary>
		/// A reel showing the figure on all its rows but one turns wild when one stop either way
		/// (tried on the reel and put back) shows it on all of them; gives that stop, or -1.
		/// </summary>
		protected int GetNudgeStop(int iSetID, int iReelID)
		{
			if (this.GetNumberOfRowsWithoutFigure(iSetID, iReelID) != 1)
			{
				return -1;
			}
			HydraSlotReel pReel = this.pListReelSets[iSetID].GetReel(iReelID);
			int iLength = pReel.GetNumberOfStops();
			int iStop = pReel.GetReelPosition();
			int iFound = -1;
			for (int iDir = -1; iDir <= 1 && iFound < 0; iDir += 2)
			{
				int iTry = (iStop + iDir + iLength) % iLength;
				pReel.SetReelPosition(iTry);
				if (this.GetNumberOfRowsWithoutFigure(iSetID, iReelID) == 0)
				{
					iFound = iTry;
				}
			}
			pReel.SetReelPosition(iStop);
			return iFound;
		}

		/// <summary>Finds the reels of the set to nudge and to turn wild this spin.</summary>
		protected void FindFullReelWilds(int iSetID, out bool bNudge, out bool bWild)
		{
			bNudge = false;
			bWild = false;
			for (int iReel = 0; iReel < NUM_REELS; iReel++)
			{
				this.iNudgeStops[iReel] = this.GetNudgeStop(iSetID, iReel);
				this.bFullReelWild[iReel] = this.iNudgeStops[iReel] >= 0 || this.GetNumberOfRowsWithoutFigure(iSetID, iReel) == 0;
				bNudge |= this.iNudgeStops[iReel] >= 0;
				bWild |= this.bFullReelWild[iReel];
			}
		}

		/// <summary>The nudge round: the reels one stop short of the figure move onto it, with the sound given.</summary>
		protected void InitNudgeBonus(PhantomSample pSample)
		{
			int iSetID = this.GetAppropriateReelSet();
			for (int iReel = 0; iReel < NUM_REELS; iReel++)
			{
				if (this.iNudgeStops[iReel] >= 0)
				{
					this.pListReelSets[iSetID].GetReel(iReel).SetReelPosition(this.iNudgeStops[iReel]);
				}
			}
			pSample.Play();
			this.StartFeatureTimer(500f);
		}

		/// <summary>
		/// The full reel wilds round: every row of each reel found turns into the figure's wild
		/// forms and the game shows the reel's wild art.
		/// </summary>
		protected void TurnFullReelsWild()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			int iSetID = this.GetAppropriateReelSet();
			HydraReelSet pReelSet = this.pListReelSets[iSetID];
			for (int iReel = 0; iReel < NUM_REELS; iReel++)
			{
				if (!this.bFullReelWild[iReel])
				{
					continue;
				}
				for (int iRow = 1; iRow <= pReelSet.GetNumberOfVisibleRowsForReel(iReel); iRow++)
				{
					this.SetSymbolType(iSetID, iReel, iRow, this.GetFullReelWildSymbol(pReelSet.GetSymbolImageIndex(iReel, iRow)));
				}
				this.ShowFullReelWild(iReel, this.GetReelRect(iSetID, iReel).Center(), fTime);
			}
		}

		protected virtual void ShowFullReelWild(int iReelID, PhantomPoint pMid, float fTime)
		{
		}

		protected void StartFeatureTimer(float fDuration)
		{
			this.pSprite_FeatureTimer.ClearActionsQueue();
			this.pSprite_FeatureTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), this.bInstaSpinsEnabled ? 10f : fDuration);
		}

		/// <summary>The nudge and full reel wild rounds (the game's ids) end with the feature timer.</summary>
		protected void UpdateFullReelWildRounds(int iNudgeBonusID, int iWildsBonusID)
		{
			this.pSprite_FeatureTimer.Update();
			int iBonusID = this.GetCurrentBonusID();
			if ((iBonusID == iNudgeBonusID || iBonusID == iWildsBonusID) && this.pSprite_FeatureTimer.ActionsComplete())
			{
				this.CheckPayoutStatus();
			}
		}
	}
}
