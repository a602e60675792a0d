/*
 * Turns the cascading game into exploding pays. When the reels land,
 * ClearOverlaysAndSetSymbolTypes runs the calculator on the visible picture. If anything is to be
 * destroyed, an explosion bonus is queued, after the pre-pay rounds or at the front after a
 * cascade. Its InitBonus raises both meters and starts HydraExplodingPaysExplosionBonus,
 * DoPaylinePayouts pays the pass as one line, and NeedsToCascade triggers the next drop.
 * Subclasses supply symbol ids, textures, rects and animations through the virtual getters at the
 * end.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.ExplodingPays
{
	/// <summary>
	/// The exploding pays games: a cascading game that pays no lines. Groups of the same symbol
	/// explode (HydraExplodingPaysCalculator); each destroyed symbol pays the pay per symbol,
	/// which grows with the symbols destroyed in the spin (the pay per symbol meter). A pass is
	/// the explosion (a bonus round), its payout and the cascade; destroyed bonus symbols fill
	/// the free spin counter and award the free spins once the spin's cascades are over.
	/// </summary>
	public abstract class HydraExplodingPaysSlotGame : HydraCascadingSlotGame
	{
		/// <summary>The explosion of a pass, queued before its payout.</summary>
		public const int BONUS_EXPLOSION = 89;

		protected HydraExplodingPaysCalculator pExplodingPaysCalculator;
		protected HydraExplodingPaysExplosionBonus pExplodingPaysExplosionBonus;
		protected HydraExplodingPaysGraphicsAssetMap pGraphicsAssetMap_ExplodingPays;
		protected HydraExplodingPaysSoundAssetMap pSoundAssetMap_ExplodingPays;
		protected HydraProgressBar pProgressBar_PayPerSymbol;
		protected HydraProgressBar pProgressBar_FreeSpinCounter;
		/// <summary>
		/// Summed over passes by IncreasePayPerSymbolMeter and read by
		/// GetPayPerSymbolForDestroyedCount to pick the pay tier.
		/// </summary>
		protected int iTotalNumberOfDestroyedSymbols;
		/// <summary>
		/// Reset each spin; this is what GetNumberOfFreeSpinSymbols reports.
		/// </summary>
		protected int iNumberOfFreeSpinSymbolsDestroyed;

		protected HydraExplodingPaysSlotGame() : base()
		{
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();
			pGraphicsAssetMap_ExplodingPays = new HydraExplodingPaysGraphicsAssetMap(atlas);
			assetMapManager.Add(pGraphicsAssetMap_ExplodingPays);
			pSoundAssetMap_ExplodingPays = new HydraExplodingPaysSoundAssetMap(atlas);
			assetMapManager.Add(pSoundAssetMap_ExplodingPays);
		}

		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
			// The calculator prices destroyed symbols through GetPayPerSymbolForDestroyedCount,
			// and both it and the explosion get the same special wild ids, so they agree on which
			// ids are wilds.
			pExplodingPaysCalculator = new HydraExplodingPaysCalculator(iNumberOfReels, iNumberOfRows, GetPayPerSymbolForDestroyedCount);
			pExplodingPaysCalculator.SetSpecialWildIDs(GetSquareWildSymbolID(), GetCrossWildSymbolID(), GetXWildSymbolID());
			pExplodingPaysExplosionBonus = new HydraExplodingPaysExplosionBonus();
			pExplodingPaysExplosionBonus.SetSpecialWildIDs(GetSquareWildSymbolID(), GetCrossWildSymbolID(), GetXWildSymbolID());

			// The pay per symbol bar has 11 slices; the free spin bar has one slice per bonus
			// symbol end position, which is none unless a subclass supplies them.
			pProgressBar_PayPerSymbol = NewProgressBar(GetPayPerSymbolClipRect(), GetPayPerSymbolBackgroundTexture(), GetPayPerSymbolBackgroundRect(), GetPayPerSymbolFillTexture(), GetPayPerSymbolFillRect(), GetPayPerSymbolOverlayTexture(), GetPayPerSymbolOverlayRect(), 11);
			pProgressBar_FreeSpinCounter = NewProgressBar(GetFreeSpinCounterClipRect(), GetFreeSpinCounterBackgroundTexture(), GetFreeSpinCounterBackgroundRect(), GetFreeSpinCounterFillTexture(), GetFreeSpinCounterFillRect(), GetFreeSpinCounterOverlayTexture(), GetFreeSpinCounterOverlayRect(), GetBonusSymbolEndPositions().Length);
		}

		/// <summary>
		/// A vertical bar: its background, the fill the clip rect shows and its overlay.
		/// </summary>
		protected virtual HydraProgressBar NewProgressBar(PhantomRect pClip, PhantomTexture pBack, PhantomRect pBackRect, PhantomTexture pFill, PhantomRect pFillRect, PhantomTexture pOver, PhantomRect pOverRect, int iSlices)
		{
			HydraProgressBar pBar = new HydraProgressBar(pClip, true, true, true, true);
			pBar.AddProgressBarTexture(HydraProgressBarEnums.LIST_BACKGROUND, 0, pBack, pBackRect);
			pBar.AddProgressBarTexture(HydraProgressBarEnums.LIST_MIDGROUND, 0, pFill, pFillRect);
			pBar.AddProgressBarTexture(HydraProgressBarEnums.LIST_FOREGROUND, 0, pOver, pOverRect);
			pBar.SetNumberOfSlicesForBar(iSlices);
			pBar.ActivateProgressBar(PhantomUtil.PhantomGetTimeMS(), 0f);
			return pBar;
		}

		/// <summary>
		/// The pay of one destroyed symbol once iNumberDestroyed more are destroyed in the spin:
		/// the math's pay for the tier of the spin's total.
		/// </summary>
		protected virtual int GetPayPerSymbolForDestroyedCount(int iNumberDestroyed)
		{
			HydraExplodingPaysMathModel pMath = mathModel as HydraExplodingPaysMathModel;
			// Without an exploding pays math model every symbol pays 1; otherwise the tier is
			// looked up for the running total plus this count, so 12 destroyed earlier and 5 now
			// asks for the pay at 17.
			return pMath == null ? 1 : pMath.GetPayPerSymbolForDestroyedCount(iTotalNumberOfDestroyedSymbols + iNumberDestroyed);
		}

		/// <summary>
		/// The landed picture is evaluated: its groups, the wilds that explode and the pass's
		/// win.
		/// </summary>
		public override void ClearOverlaysAndSetSymbolTypes()
		{
			base.ClearOverlaysAndSetSymbolTypes();
			HydraReelSet pSet = pListReelSets.At(GetAppropriateReelSet());
			// Row 0 of each reel is left null; rows 1 to iNumberOfRows hold the visible symbols.
			HydraSymbol[][] pSymbols_End = new HydraSymbol[iNumberOfReels][];
			for (int iReel = 0; iReel < iNumberOfReels; iReel++)
			{
				pSymbols_End[iReel] = new HydraSymbol[iNumberOfRows + 1];
				for (int iRow = 1; iRow < iNumberOfRows + 1; iRow++)
				{
					pSymbols_End[iReel][iRow] = pSet.GetHydraSymbolImage(iReel, iRow);
				}
			}
			// The steps run in this order: clear the manual destruction, find matching groups, let
			// the subclass see them, find the wilds, build the destruction array, then price the
			// pass with the bet per line.
			pExplodingPaysCalculator.ResetManualDestructionArray();
			pExplodingPaysCalculator.InitializeSearch(pSymbols_End);
			CalculatePostMatchingGroupCollection(pExplodingPaysCalculator.GetBoolArrayOfMatchingSymbols(), pSymbols_End);
			pExplodingPaysCalculator.InitializeWildSearch(pSymbols_End);
			pExplodingPaysCalculator.CalculateManualDestructionArray();
			pExplodingPaysCalculator.CalculateWinningsForThisPass(m_iBetPerLine);
			ActivateWatermarkIfNecessary(pSymbols_End);
		}

		/// <summary>
		/// Called with the match array after the group search and before the wild search; empty by
		/// default.
		/// </summary>
		protected virtual void CalculatePostMatchingGroupCollection(bool[][] bArray_Matches, HydraSymbol[][] pSymbols_End) { }

		protected virtual void ActivateWatermarkIfNecessary(HydraSymbol[][] pSymbolArray_End) { }

		/// <summary>
		/// The pass pays what its destroyed symbols are worth, as one line of those symbols.
		/// </summary>
		protected override void DoPaylinePayouts()
		{
			HydraReelSet pSet = pListReelSets.At(GetAppropriateReelSet());
			// Old lines are cleared first so only this pass's line is shown.
			pSet.ClearWinningLines();
			if (pExplodingPaysCalculator.GetWinningsForThisPass() > 0)
			{
				WinningLineInfo pLine = new WinningLineInfo();
				pLine.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
				pLine.creditsWon = pExplodingPaysCalculator.GetWinningsForThisPass();
				PhantomArrayList<HydraSymbol> pSymbols = new PhantomArrayList<HydraSymbol>();
				bool[][] bDestroyed = pExplodingPaysCalculator.GetDestroyedArray();
				for (int iReel = 0; iReel < iNumberOfReels; iReel++)
				{
					for (int iRow = 1; iRow < iNumberOfRows + 1; iRow++)
					{
						if (bDestroyed[iReel][iRow])
						{
							// Every destroyed place from row 1 onward becomes a symbol of
							// interest, and the line's count is the number of them.
							pLine.AddSymbolOfInterest(iReel, iRow);
							pSymbols.Add(pSet.GetHydraSymbolImage(iReel, iRow));
						}
					}
				}
				pLine.winningSymbolCount = pSymbols.Size();
				pLine.SetSymbolsInPayline(pSymbols);
				pSet.AddWinningLine(pLine);
			}
			// Adds nothing when the pass has no win.
			lSpinWinAmount += pExplodingPaysCalculator.GetWinningsForThisPass();
		}

		protected override bool NeedsToCascade()
		{
			// A pass cascades exactly when it destroys something, the same test that queues the
			// explosion.
			return pExplodingPaysCalculator.NeedsToAddExplodingPaysBonus();
		}

		/// <summary>
		/// The explosion already marked the destroyed symbols to vanish.
		/// </summary>
		protected override void SetSymbolsToVanish()
		{
		}

		protected override int GetNumberOfFreeSpinSymbols()
		{
			return iNumberOfFreeSpinSymbolsDestroyed;
		}

		protected override bool ShouldFireFreeSpinBonus(int iNumberOfCascades)
		{
			// The free spin bonus fires whenever the base class's award for this reel set and
			// cascade count is above zero.
			return GetNumberOfFreeSpinsAwarded(GetAppropriateReelSet(), iNumberOfCascades) > 0;
		}

		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);
			if (pExplodingPaysCalculator.NeedsToAddExplodingPaysBonus())
			{
				AddBonusToQueue(CreateBonusInformation(BONUS_EXPLOSION, false, false), theQueue);
			}
		}

		protected override void AddPostCascadeRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostCascadeRoundsToQueue(theQueue);
			if (pExplodingPaysCalculator.NeedsToAddExplodingPaysBonus())
			{
				// Pushed to the front so the new picture's explosion plays before anything else
				// already queued after a cascade.
				theQueue.PushFront(CreateBonusInformation(BONUS_EXPLOSION, false, false));
			}
		}

		protected override float GetTimeToShowTriggeredForBonus(int iBonusID)
		{
			// No triggered banner and no transition, so passes follow each other directly.
			return iBonusID == BONUS_EXPLOSION ? 0 : base.GetTimeToShowTriggeredForBonus(iBonusID);
		}

		protected override float GetTimeToTransitionOutOfForBonus(int iBonusID)
		{
			return iBonusID == BONUS_EXPLOSION ? 0 : base.GetTimeToTransitionOutOfForBonus(iBonusID);
		}

		protected override bool IsBonusPlayedOnTheReels(int iBonusID)
		{
			// The explosion is played on the reels themselves.
			return iBonusID == BONUS_EXPLOSION || base.IsBonusPlayedOnTheReels(iBonusID);
		}

		public override void InitBonus()
		{
			base.InitBonus();
			if (GetCurrentBonusID() == BONUS_EXPLOSION)
			{
				InitExplodingPaysBonus();
			}
		}

		public override void UpdateBonus()
		{
			base.UpdateBonus();
			if (GetCurrentBonusID() == BONUS_EXPLOSION)
			{
				UpdateExplodingPaysBonus();
			}
		}

		/// <summary>
		/// The pass's destroyed symbols raise the meters; the wilds that explode are told to the
		/// game, each symbol's count to the achievements; then the explosion plays.
		/// </summary>
		protected virtual void InitExplodingPaysBonus()
		{
			// The explosion starts after the bonus start delay, and the wild hooks get that same
			// time.
			float fTime = PhantomUtil.PhantomGetTimeMS() + GetBonusStartDelay();
			bool[][] bDestroyed = pExplodingPaysCalculator.GetDestroyedArray();
			int[][] iWildIDs = pExplodingPaysCalculator.GetArrayWithWildIDAndLocation();
			HydraReelSet pSet = pListReelSets.At(GetAppropriateReelSet());
			int[] iCountForSymbol = new int[GetNumberOfSymbolIDs()];
			for (int iReel = 0; iReel < iNumberOfReels; iReel++)
			{
				for (int iRow = 1; iRow < iNumberOfRows + 1; iRow++)
				{
					// The wild hook fires for every place that holds a wild id, whether or not
					// that place was destroyed.
					if (iWildIDs[iReel][iRow] >= 0)
					{
						ActivateGameBasedFunctionalityForWildDestruction(iReel, iRow, fTime);
					}
					int iID = pSet.GetHydraSymbolImage(iReel, iRow).GetIndex();
					// Ids outside the counting array are skipped rather than counted.
					if (bDestroyed[iReel][iRow] && iID >= 0 && iID < iCountForSymbol.Length)
					{
						iCountForSymbol[iID]++;
					}
				}
			}
			for (int iID = 0; iID < iCountForSymbol.Length; iID++)
			{
				if (iCountForSymbol[iID] > 0)
				{
					BroadcastWinningPayAchievements(iID, iCountForSymbol[iID]);
				}
			}
			// The meters take this pass's counts before the explosion plays.
			IncreasePayPerSymbolMeter(pExplodingPaysCalculator.GetNumberDestroyedThisPass());
			IncreaseFreeSpinCounter(pExplodingPaysCalculator.GetNumberOfBonusSymbolsDestroyed());
			pExplodingPaysExplosionBonus.InitBonusRound(fTime, pSet, bDestroyed, iWildIDs, bInstaSpinsEnabled);
		}

		/// <summary>
		/// One more than the highest symbol id on the reels.
		/// </summary>
		protected virtual int GetNumberOfSymbolIDs()
		{
			// Scans only the visible picture: if the highest id shown is 7, the result is 8; ids
			// not on screen need no slot, since only shown symbols are counted.
			int iMax = 0;
			HydraReelSet pSet = pListReelSets.At(GetAppropriateReelSet());
			for (int iReel = 0; iReel < iNumberOfReels; iReel++)
				for (int iRow = 1; iRow < iNumberOfRows + 1; iRow++)
					iMax = UnityEngine.Mathf.Max(iMax, pSet.GetHydraSymbolImage(iReel, iRow).GetIndex() + 1);
			return iMax;
		}

		protected virtual void UpdateExplodingPaysBonus()
		{
			pExplodingPaysExplosionBonus.UpdateBonusRound();
			if (pExplodingPaysExplosionBonus.ShouldBonusEnd())
			{
				// Lines count as all shown before the payout status is checked.
				m_bShownAllWinningPaylines = true;
				CheckPayoutStatus();
			}
		}

		public override void RenderBonusRound()
		{
			base.RenderBonusRound();
			if (GetCurrentBonusID() == BONUS_EXPLOSION)
			{
				pExplodingPaysExplosionBonus.RenderBonusRound();
			}
		}

		/// <summary>
		/// The spin's destroyed symbols fill the pay per symbol meter, a slice a tier.
		/// </summary>
		protected virtual void IncreasePayPerSymbolMeter(int iNumberOfSymbolsDestroyed)
		{
			// The total grows by the count, but the bar grows by one slice per pass that destroys
			// anything: a pass of 6 adds 6 to the total and 1 slice.
			iTotalNumberOfDestroyedSymbols += iNumberOfSymbolsDestroyed;
			if (iNumberOfSymbolsDestroyed > 0)
			{
				pProgressBar_PayPerSymbol.IncrementBarBySlices(1, true);
			}
		}

		protected virtual void IncreaseFreeSpinCounter(int iNumberOfBonusSymbolsDestroyed)
		{
			iNumberOfFreeSpinSymbolsDestroyed += iNumberOfBonusSymbolsDestroyed;
			if (iNumberOfBonusSymbolsDestroyed > 0)
			{
				// This bar takes one slice per bonus symbol, so 2 destroyed add 2 slices.
				pProgressBar_FreeSpinCounter.IncrementBarBySlices(iNumberOfBonusSymbolsDestroyed, true);
			}
		}

		public override void RenderPreSymbolLayer()
		{
			base.RenderPreSymbolLayer();
			// Both bars update and draw every frame, beneath the symbols.
			pProgressBar_PayPerSymbol.UpdateProgressBarGraphics();
			pProgressBar_PayPerSymbol.DrawProgressBarGraphics();
			pProgressBar_FreeSpinCounter.UpdateProgressBarGraphics();
			pProgressBar_FreeSpinCounter.DrawProgressBarGraphics();
		}

		protected override void ResetSpinBasedVariables()
		{
			base.ResetSpinBasedVariables();
			// Only the free spin symbol count is reset per spin here.
			iNumberOfFreeSpinSymbolsDestroyed = 0;
		}

		/// <summary>
		/// The hooks do nothing by default.
		/// </summary>
		public virtual void BroadcastWinningPayAchievements(int iSymbolID, int iNumberDestroyed) { }
		protected virtual void ActivateGameBasedFunctionalityForWildDestruction(int iReel, int iRow, float fTime) { }
		/// <summary>
		/// With no end positions the free spin bar gets 0 slices.
		/// </summary>
		protected virtual PhantomRect[] GetBonusSymbolEndPositions() { return new PhantomRect[0]; }
		/// <summary>
		/// -1 means the game has no such wild, and GetWildTypeForID ignores negative special ids.
		/// </summary>
		protected virtual int GetCrossWildSymbolID() { return -1; }
		protected virtual int GetXWildSymbolID() { return -1; }
		protected virtual int GetSquareWildSymbolID() { return -1; }
		protected virtual int GetSymbolWithMultiplier() { return -1; }
		protected virtual AnimatingTileMap GetBlastingWildAnimation() { return null; }
		protected virtual AnimatingTileMap GetExplodingWildAnimation() { return null; }
		protected virtual AnimatingTileMap GetShockingWildAnimation() { return null; }
		protected virtual AnimatingTileMap GetBonusSymbolFlyingAnimation() { return null; }
		protected virtual AnimatingTileMap GetExplodingWildActivationAnimation() { return null; }
		protected virtual AnimatingTileMap GetBlastingWildActivationAnimation() { return null; }
		protected virtual AnimatingTileMap GetShockingWildActivationAnimation() { return null; }
		/// <summary>
		/// Unit rects and null textures are the defaults that a subclass overrides to show the
		/// bars.
		/// </summary>
		protected virtual PhantomRect GetPayPerSymbolClipRect() { return new PhantomRect(0, 0, 1, 1); }
		protected virtual PhantomRect GetFreeSpinCounterClipRect() { return new PhantomRect(0, 0, 1, 1); }
		protected virtual PhantomTexture GetPayPerSymbolBackgroundTexture() { return null; }
		protected virtual PhantomRect GetPayPerSymbolBackgroundRect() { return new PhantomRect(0, 0, 1, 1); }
		protected virtual PhantomTexture GetPayPerSymbolFillTexture() { return null; }
		protected virtual PhantomRect GetPayPerSymbolFillRect() { return new PhantomRect(0, 0, 1, 1); }
		protected virtual PhantomTexture GetPayPerSymbolOverlayTexture() { return null; }
		protected virtual PhantomRect GetPayPerSymbolOverlayRect() { return new PhantomRect(0, 0, 1, 1); }
		protected virtual PhantomTexture GetFreeSpinCounterBackgroundTexture() { return null; }
		protected virtual PhantomRect GetFreeSpinCounterBackgroundRect() { return new PhantomRect(0, 0, 1, 1); }
		protected virtual PhantomTexture GetFreeSpinCounterFillTexture() { return null; }
		protected virtual PhantomRect GetFreeSpinCounterFillRect() { return new PhantomRect(0, 0, 1, 1); }
		protected virtual PhantomTexture GetFreeSpinCounterOverlayTexture() { return null; }
		protected virtual PhantomRect GetFreeSpinCounterOverlayRect() { return new PhantomRect(0, 0, 1, 1); }
	}
}
