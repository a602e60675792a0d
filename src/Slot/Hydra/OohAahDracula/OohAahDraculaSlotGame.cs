/*
 * Runs a five-reel slot game with four reel sets, a paid extra-spins mode, several bonus rounds
 * and a win cap. Reel set 0 is the base game, set 1 the free-spin reels, set 2 the heart-attack
 * bonus reels and set 3 the reels for the paid spins mode. Bonus rounds are BonusInformation
 * records with numeric ids that InitBonus and UpdateBonus switch on. A spin's scatter count
 * decides which rounds go into the bonus queue. Each round's bonus object is started in InitBonus
 * and polled every frame in UpdateBonus until it reports completion, which then calls
 * CheckPayoutStatus. A shared ValueCapper accumulates wins; once it reaches its threshold,
 * GetTotalWinAmount clamps the payout and ends any active free spins.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.OohAahDracula
{
    using System;
    using System.Runtime.CompilerServices;
    using UnityEngine;

    public class OohAahDraculaSlotGame : HydraReelSlotGame
    {
        private OohAahDraculaAssetMap _pAssetMap_OAD;
        /// <summary>
        /// Number of scatter (symbol 11) landings counted while reels stop in order;
        /// HandleReelLandedEvent uses it to slow the next reel and clears it when reel 4 lands.
        /// </summary>
        private int iBonusSymbolsLanded;
        /// <summary>
        /// Symbol sets for reel sets 0 and 3 (base), 1 (free spins) and 2 (heart attack); they are
        /// built in InitSymbolLists and must exist before InitReelSets uses them.
        /// </summary>
        private HydraSymbol[] _pSymbolArray_Base;
        private HydraSymbol[] _pSymbolArray_Free;
        private HydraSymbol[] _pSymbolArray_HeartAttack;
        /// <summary>
        /// One sprite per payline position (0 to 4), shown behind a symbol-1 win in
        /// HandleShowWinningLine.
        /// </summary>
        private PhantomSprite[] _pSprite_SymbolBackGround = new PhantomSprite[5];
        private PhantomSprite[] _pSprite_LogoOverlay = new PhantomSprite[5];
        /// <summary>
        /// Win animations indexed as [symbol index][payline position]; 0x17 rows match the 23
        /// free-spin symbols, so any symbol index from any set has a row.
        /// </summary>
        private PhantomSprite[][] _pSprite_SymbolAnimation = new PhantomSprite[0x17][];
        private PhantomSprite _pSprite_ReelDividers = new PhantomSprite();
        private PhantomSprite _pSprite_Timer = new PhantomSprite();
        private HydraPhantomButton _pButton_DeadlySpins;
        /// <summary>
        /// Starts true, so the paid-spins button is never updated, drawn, shown or enabled, and
        /// HandleDeadlySpinsButtonEvent does nothing unless this is cleared.
        /// </summary>
        private bool bDisableDeadlySpins = true;
        /// <summary>
        /// Count of payline win sounds played in the current payout; capped at 9 in
        /// HandleShowWinningLine.
        /// </summary>
        private int iPaylinesDisplayed;
        /// <summary>
        /// Index into the four storyboard tracks; starts at 0, so the first StartStoryboardMusic
        /// call plays track 1.
        /// </summary>
        private int iCurrentNorvaTixTrack;
        /// <summary>
        /// Free-spin rounds won, either 3 for five scatters or the heart-attack result; passed to
        /// the wild-selection and stake bonuses.
        /// </summary>
        private int iTotalRoundsAwarded;
        /// <summary>
        /// Which free-spin round is running; indexes the loop and end music samples and rises each
        /// time the player stakes.
        /// </summary>
        private int iFSCurrentRound;
        /// <summary>
        /// Free-spin win amount the tally shows after the stake bonus; replaced by the live
        /// free-spin win when the cap ended the spins.
        /// </summary>
        private long lStoredWinnings;
        /// <summary>
        /// Set when the tally starts, so GetTotalWinAmount stops adding to the cap accumulator for
        /// the final total.
        /// </summary>
        private bool bFinalWin;
        /// <summary>
        /// True once the cap has forced free spins to end, so ExitAllActiveFreeSpins runs once per
        /// cap hit; cleared when the free-spins intro starts.
        /// </summary>
        private bool bCappedDat;
        /// <summary>
        /// Guards the cap accumulator: GetTotalWinAmount can be called many times per spin, but the
        /// spin's win is added only once.
        /// </summary>
        private bool bHaveIncrementedAccumulatorThisSpin;
        /// <summary>
        /// Win cap shared with the paid-spins and stake bonuses; its threshold is reset to 500
        /// times the total bet on every GetTotalWinAmount call and raised to 5000 times when a paid
        /// spin reaches the bonus check.
        /// </summary>
        private ValueCapper pValueCapper_WinCap = new ValueCapper(500L, true);
        /// <summary>
        /// Set after the pre-pay count-up of the win offset has run for free spins, so it runs at
        /// most once until cleared.
        /// </summary>
        private bool bPrePaidForFreeSpins;
        /// <summary>
        /// True after ordinary free spins end outside the paid-spins mode; GetTotalWinAmount then
        /// reports the free-spin win instead of the base total.
        /// </summary>
        private bool bFinishedNormalFreeSpins;
        /// <summary>
        /// Limits the bank-win sound to one play per payout display.
        /// </summary>
        private bool bPlayedBankWinSample;
        public bool bTestDeadlySpins;
        private BonusInformation _pBonusInfo_DeadlySpins;
        private BonusInformation _pBonusInfo_Graveyard;
        private BonusInformation _pBonusInfo_HeartAttack;
        private BonusInformation _pBonusInfo_FreeSpinsIntro;
        private BonusInformation _pBonusInfo_FreeSpins;
        private BonusInformation _pBonusInfo_StakeItOrLeaveIt;
        private BonusInformation _pBonusInfo_Tally;
        private OohAahDraculaDeadlySpins _pBonus_DeadlySpins;
        private OohAahDraculaWildSelection _pBonus_WildSelction;
        private OohAahDraculaHeartAttackBonus _pBonus_HeartAttack;
        private OohAahDraculaStakeItOrLeaveItBonus _pBonus_StakeItOrLeaveIt;
        private OohAahDraculaTallyBonus _pBonus_Tally;
        private OohAahDraculaGraveyardBonus _pBonus_Graveyard;
        /// <summary>
        /// Counts actions taken under insta-spins; FireAction uses its parity to enter the
        /// paid-spins mode on every second repeat bet.
        /// </summary>
        private int iActionCounter;
        public bool bOkayToSpinReels;
        public bool bPayIsDeadly;
        /// <summary>
        /// Credits charged for the last automated paid spin: cost multiplier times total bet.
        /// </summary>
        private long iCreditsChargedForSpin;

        /// <summary>
        /// Re-queues the paid-spins bonus for another round at the last chosen option. Option 1
        /// costs 20 times the total bet and option 2 costs 30 times; any other option leaves the
        /// cost at zero, so the credit check passes. With a total bet of 50, option 2 needs at
        /// least 1500 credits. This method only checks credits and deducts nothing; when credits
        /// are short, nothing is queued.
        /// </summary>
        private void AddDeadlySpinsBonusToCurrent()
        {
            int iOption = this._pBonus_DeadlySpins.GetLastDeadlySpins();
            long lCost = 0L;
            if (iOption == 1)
            {
                lCost = 20L * base.GetTotalBetAmount(false);
            }
            else if (iOption == 2)
            {
                lCost = 30L * base.GetTotalBetAmount(false);
            }
            if (this.m_iCredits >= lCost)
            {
                // The cap accumulator and celebration totals start fresh for the new paid round,
                // so earlier wins do not count toward this round's cap.
                this.pValueCapper_WinCap.ResetAccumulatedValue();
                this.pSlotCelebrationManager.ResetWinAmount();
                this.pSlotCelebrationManager.ResetWinOffset();
                // A fresh line record keeps only the line type, so stale symbols or credits from
                // the previous round are not shown again.
                WinningLineInfo info = new WinningLineInfo
                {
                    winningLineType = this._pBonusInfo_DeadlySpins.line.winningLineType,
                    bUsePayboxes = false
                };
                this._pBonusInfo_DeadlySpins.line = info;
                this.m_CurrentBonusStack.PushBack(this._pBonusInfo_DeadlySpins);
                this.pSlotCelebrationManager.SetBetPerLine(this.m_iBetPerLine);
                this.m_bShownAllWinningPaylines = false;
                this.TriggerBonus();
            }
        }

        /// <summary>
        /// Spreads a deduction evenly over the winning lines of reel set 1 that still have credits.
        /// A line that cannot cover its share drops to zero, and the unpaid remainder is spread
        /// again by recursion over the lines still paying. Example: deducting 90 from lines of 50,
        /// 20 and 40 gives a share of 30, leaving 20, 0 and 10 with a shortfall of 10. That 10 then
        /// splits 5 and 5 over the two lines left, ending at 15, 0 and 5.
        /// </summary>
        private void AdjustCurrentLinesToAccountForCap(long lWinAmountToDistributeDeduction)
        {
            PhantomArrayList<WinningLineInfo> currentWinningLines = this.pListReelSets.At(1).GetCurrentWinningLines();
            // Integer division: a remainder smaller than the line count is not deducted.
            long lShare = lWinAmountToDistributeDeduction / this.GetNumberOfNonZeroCreditLines(currentWinningLines);
            long lShortfall = 0L;
            for (int i = 0; i < currentWinningLines.Size(); i++)
            {
                WinningLineInfo info = currentWinningLines.At(i);
                if (info.creditsWon >= lShare)
                {
                    info.creditsWon -= lShare;
                }
                else if (info.creditsWon > 0L)
                {
                    lShortfall += lShare - info.creditsWon;
                    info.creditsWon = 0L;
                }
            }
            if (lShortfall > 0L)
            {
                this.AdjustCurrentLinesToAccountForCap(lShortfall);
            }
        }

        public override void AwardRemainingCredits()
        {
            base.AwardRemainingCredits();
            // After leftover credits are paid during free spins, the free-spin music fades back
            // in.
            if (this.m_bDoingFreeSpins)
            {
                this.pSlotCelebrationManager.FadeInFreeSpinMusic(150f);
            }
        }

        /// <summary>
        /// Chooses the visible and active reel sets for free spins. In test mode, sets 1 and 3 are
        /// just toggled. Otherwise the base set and, inside the paid mode, set 3 are switched off
        /// and the free-spin set is randomized and takes over line broadcasting.
        /// </summary>
        public override void CalibrateFreeSpins()
        {
            if (this.bTestDeadlySpins)
            {
                this.pListReelSets.At(1).SetIsVisible(true);
                this.pListReelSets.At(1).SetIsActive(true);
                this.pListReelSets.At(3).SetIsVisible(false);
                this.pListReelSets.At(3).SetIsActive(false);
            }
            else
            {
                base.CalibrateFreeSpins();
                if (this._pBonus_DeadlySpins.InFreeSpins())
                {
                    this.pListReelSets.At(3).SetIsActive(false);
                    this.pListReelSets.At(3).SetIsVisible(false);
                    this.pListReelSets.At(3).SetDoBroadcastLineInfo(false);
                }
                this.pListReelSets.At(0).SetIsActive(false);
                this.pListReelSets.At(0).SetIsVisible(false);
                this.pListReelSets.At(0).SetDoBroadcastLineInfo(false);
                this.pListReelSets.At(1).RandomizeReels();
                this.pListReelSets.At(1).SetIsActive(true);
                this.pListReelSets.At(1).SetIsVisible(true);
                this.pListReelSets.At(1).SetDoBroadcastLineInfo(true);
            }
        }

        /// <summary>
        /// Hands the reels back from free spins to the base game (set 0) or, inside the paid mode,
        /// to set 3. The visible rows 1 to 3 are copied across so the display does not jump.
        /// Free-spin symbols 13 and above are wild versions and map back by subtracting 12, so 13
        /// becomes 1 and 22 becomes 10. These match the 13-entry base symbol set.
        /// </summary>
        public override void CalibrateNormalSpins()
        {
            base.CalibrateNormalSpins();
            if (this.bTestDeadlySpins)
            {
                this.pListReelSets.At(1).SetIsVisible(false);
                this.pListReelSets.At(1).SetIsActive(false);
                this.pListReelSets.At(3).SetIsVisible(true);
                this.pListReelSets.At(3).SetIsActive(true);
            }
            else
            {
                int iReel;
                int iRow;
                int iSymbol;
                HydraReelSet freeSpinSet = this.pListReelSets.At(1);
                HydraReelSet targetSet = this.pListReelSets.At(0);
                freeSpinSet.SetIsActive(false);
                freeSpinSet.SetIsVisible(false);
                freeSpinSet.SetDoBroadcastLineInfo(false);
                // Line cycling on the free-spin set is ended before it is hidden, and again on the
                // target set after it is shown, so no old line keeps cycling.
                freeSpinSet.EndPaylineCycle();
                if (this._pBonus_DeadlySpins.InFreeSpins())
                {
                    targetSet = this.pListReelSets.At(3);
                }
                for (iReel = 0; iReel < 5; iReel++)
                {
                    for (iRow = 1; iRow < 4; iRow++)
                    {
                        iSymbol = freeSpinSet.GetSymbolImageIndex(iReel, iRow);
                        if (iSymbol >= 13)
                        {
                            iSymbol -= 12;
                        }
                        targetSet.SetSymbolType(iReel, iRow, iSymbol);
                    }
                }
                targetSet.SetIsActive(true);
                targetSet.SetIsVisible(true);
                targetSet.SetDoBroadcastLineInfo(true);
                targetSet.EndPaylineCycle();
            }
        }

        /// <summary>
        /// Called when the cap is hit. Free spins are cut to zero and a tally is queued into the
        /// running bonus's task queue so the capped amount is still shown. If the paid-spins panel
        /// is up, its spins end and the last queued bonus is dropped from the main queue. Free-spin
        /// music fades out either way.
        /// </summary>
        private void ExitAllActiveFreeSpins()
        {
            if (this._pBonus_DeadlySpins.GetDeadlySpinsVisible())
            {
                if (this.m_bDoingFreeSpins)
                {
                    this.m_iNumberOfFreeSpins = 0;
                    this.bCappedDat = true;
                    this.AddBonusToQueue(this._pBonusInfo_Tally, this.m_CurrentBonusStack.Last().m_TaskQueue);
                }
                this._pBonus_DeadlySpins.EndSpins();
                if (this.m_BonusQueue.Size() > 0)
                {
                    this.m_BonusQueue.PopBack();
                }
            }
            else if (this.m_bDoingFreeSpins)
            {
                this.m_iNumberOfFreeSpins = 0;
                this.bCappedDat = true;
                this.AddBonusToQueue(this._pBonusInfo_Tally, this.m_CurrentBonusStack.Last().m_TaskQueue);
            }
            this.pSlotCelebrationManager.StopFreeSpinMusic(500f);
        }

        public override PhantomSample GetIntroMusic()
        {
            return this._pAssetMap_OAD.GetSlotIntroSample();
        }

        /// <summary>
        /// Counts lines paying more than zero; AdjustCurrentLinesToAccountForCap uses it as the
        /// divisor.
        /// </summary>
        private long GetNumberOfNonZeroCreditLines(PhantomArrayList<WinningLineInfo> pWinningLines)
        {
            int iNonZeroLines = 0;
            for (int i = 0; i < pWinningLines.Size(); i++)
            {
                if (pWinningLines.At(i).creditsWon > 0L)
                {
                    iNonZeroLines++;
                }
            }
            return (long) iNonZeroLines;
        }

        public override float GetPaylineCycleInterval()
        {
            // Insta-spins cycle lines every 5 ms instead of every second.
            return (this.bInstaSpinsEnabled ? 5f : 1000f);
        }

        /// <summary>
        /// Picks the reel set that wins are read from, in priority order: set 3 while bonus 0 (paid
        /// spins) runs, set 2 during bonus 2 (heart attack), set 1 during free spins, set 3 in test
        /// mode, else set 0. Scatter counts and landing checks use this set.
        /// </summary>
        private HydraReelSet GetAppropriateReelSet()
        {
            if (this.GetCurrentBonusID() == 0)
            {
                return this.GetReelSet(3);
            }
            if (this.GetCurrentBonusID() == 2)
            {
                return this.GetReelSet(2);
            }
            if (this.m_bDoingFreeSpins)
            {
                return this.GetReelSet(1);
            }
            if (this.bTestDeadlySpins)
            {
                return this.GetReelSet(3);
            }
            return this.GetReelSet(0);
        }

        public long GetCreditsChargedForDeadlySpin()
        {
            return this.iCreditsChargedForSpin;
        }

        public override string GetSlotName()
        {
            return "Ooh Aah Dracula";
        }

        /// <summary>
        /// Inside the paid mode, leaving free spins skips the transition delay, so control returns
        /// to the paid spins at once.
        /// </summary>
        protected override float GetTransitionOutOfFreeSpinModeDuration()
        {
            if (this._pBonus_DeadlySpins.InFreeSpins())
            {
                return 0f;
            }
            return base.GetTransitionOutOfFreeSpinModeDuration();
        }

        /// <summary>
        /// Returns the win to pay, feeding the cap. The win is added to the accumulator once per
        /// spin, and not during the final tally. The threshold is 500 times the total bet, so with
        /// a total bet of 100 it is 50000. At or over the cap, free spins end once. During free
        /// spins, the threshold less the capper's previous value is returned. Otherwise the full
        /// threshold is returned. Example: with a threshold of 50000 and a previous value of 48000,
        /// a free spin pays 2000.
        /// </summary>
        public override long GetTotalWinAmount()
        {
            long lWinAmount = base.GetTotalWinAmount();
            if (this.bFinishedNormalFreeSpins)
            {
                // After ordinary free spins end, the total for cap purposes is the whole free-spin
                // win.
                lWinAmount = this.m_i64FreeSpinWinAmount;
            }
            // Reset on every call, which also overrides the 5000-times threshold
            // HandleDeadlySpinsBonus sets.
            this.pValueCapper_WinCap.Threshold = this.GetTotalBetAmount(false) * 500L;
            if (!this.bFinalWin && !this.bHaveIncrementedAccumulatorThisSpin)
            {
                this.pValueCapper_WinCap.IncrementAcumulatedValue(lWinAmount);
                Debug.Log(this.pValueCapper_WinCap.AccumulatedValue);
                this.bHaveIncrementedAccumulatorThisSpin = true;
            }
            if (this.pValueCapper_WinCap.IsAtOrOverCap())
            {
                Debug.Log(this.pValueCapper_WinCap.Threshold + ", " + lWinAmount.ToString());
                if (!this.bCappedDat)
                {
                    this.ExitAllActiveFreeSpins();
                }
                if (this.m_bDoingFreeSpins)
                {
                    return (this.pValueCapper_WinCap.Threshold - this.pValueCapper_WinCap.GetValueCapperData().PreviousValue);
                }
                return this.pValueCapper_WinCap.Threshold;
            }
            return lWinAmount;
        }

        public override void HandleCheatInput()
        {
            base.HandleCheatInput();
            if (this.bIsCheatingReels)
            {
                // Cheat input may rearrange reels, so any win animations still showing are
                // cleared.
                this.ResetAllSymbolAnimation();
            }
        }

        /// <summary>
        /// Called back by the paid-spins bonus after a paid spin, with its accumulated win. It
        /// counts scatters (symbol 11) on the active set and resets the paid reels to base. Three
        /// or four scatters queue heart attack, then free spins with their intro, then graveyard.
        /// Five scatters skip heart attack and award 3 rounds. Nothing is queued if free spins
        /// already ran during this paid spin.
        /// </summary>
        public void HandleDeadlySpinsBonus(long lCurrentAccumulatedWin)
        {
            HydraReelSet appropriateReelSet = this.GetAppropriateReelSet();
            int iSymbolIndex = appropriateReelSet.GetTotalNumberOfSymbolsOnReels(11, true);
            this._pBonus_DeadlySpins.SetReelsBackToBase();
            // The cap inside paid spins is 5000 times the total bet.
            this.pValueCapper_WinCap.Threshold = this.GetTotalBetAmount(false) * 5000L;
            if (!this._pBonus_DeadlySpins.bFreeSpinsHaveOccuredThisSpin)
            {
                if ((iSymbolIndex == 3) || (iSymbolIndex == 4))
                {
                    this.iFSCurrentRound = 0;
                    this.pSlotCelebrationManager.InitFreeSpinSamples(this._pAssetMap_OAD._pSamples_FSLoop[0], null, null);
                    this._pBonus_HeartAttack.SetTriggeringReelSet(appropriateReelSet);
                    this.AddBonusToQueue(this._pBonusInfo_HeartAttack, this.GetRelevantTaskQueue());
                    // The intro goes into the free-spins round's own task queue, so it runs as
                    // part of free spins rather than before them.
                    this.AddBonusToQueue(this._pBonusInfo_FreeSpinsIntro, this._pBonusInfo_FreeSpins.GetTaskQueue());
                    this.AddBonusToQueue(this._pBonusInfo_FreeSpins, this.GetRelevantTaskQueue());
                    this.AddBonusToQueue(this._pBonusInfo_Graveyard, this.GetRelevantTaskQueue());
                    this.CheckPayoutStatus();
                }
                else if (iSymbolIndex == 5)
                {
                    this.iFSCurrentRound = 0;
                    this.pSlotCelebrationManager.InitFreeSpinSamples(this._pAssetMap_OAD._pSamples_FSLoop[0], null, null);
                    this.iTotalRoundsAwarded = 3;
                    this.AddBonusToQueue(this._pBonusInfo_FreeSpinsIntro, this._pBonusInfo_FreeSpins.GetTaskQueue());
                    this.AddBonusToQueue(this._pBonusInfo_FreeSpins, this.GetRelevantTaskQueue());
                    this.AddBonusToQueue(this._pBonusInfo_Graveyard, this.GetRelevantTaskQueue());
                    this.CheckPayoutStatus();
                }
            }
        }

        /// <summary>
        /// Turns wild free-spin symbols (index 13 and above) on reel set 1 back into their plain
        /// versions by subtracting 12, over rows 0 to 4. Reel probabilities are reset first.
        /// Setting each reel to its own current position keeps its stop unchanged. The stake bonus
        /// receives this method as its symbol-swap action, and it also runs when the wild selection
        /// starts and ends.
        /// </summary>
        private void SetSymbolsOnReels()
        {
            int iReel;
            int iRow;
            int iSymbol;
            HydraReelSet set = this.GetReelSet(1);
            this.mathModel.ResetReelProbs(true);
            for (iReel = 0; iReel < 5; iReel++)
            {
                for (iRow = 0; iRow < 5; iRow++)
                {
                    iSymbol = set.GetSymbolImageIndex(iReel, iRow);
                    if (iSymbol >= 13)
                    {
                        set.SetSymbolType(iReel, iRow, iSymbol - 12);
                    }
                }
            }
            for (iReel = 0; iReel < 5; iReel++)
            {
                this.GetReelSet(1).GetReel(iReel).SetReelPosition(this.GetReelSet(1).GetReel(iReel).GetReelPosition());
            }
        }

        /// <summary>
        /// Builds a bonus's line record from the symbols flagged as bonus symbols in the visible
        /// rows (1 to the visible row count) of the given set. It adds the record to that set's
        /// winning lines only when the bonus shows payline info, and always stores it on the bonus.
        /// </summary>
        protected virtual void SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetIDToQuery)
        {
            PhantomArrayList<HydraSymbol> symbolsInPayline = new PhantomArrayList<HydraSymbol>();
            HydraSymbol hydraSymbolImage = null;
            int iSetID = iSetIDToQuery;
            WinningLineInfo info = new WinningLineInfo {
                winningLineType = pBonusInfo.line.winningLineType
            };
            for (int i = 0; i < this.pListReelSets[iSetID].GetNumberOfReels(); i++)
            {
                for (int j = 1; j < (this.pListReelSets[iSetID].GetNumberOfVisibleRowsForReel(i) + 1); j++)
                {
                    hydraSymbolImage = this.pListReelSets[iSetID].GetHydraSymbolImage(i, j);
                    if (hydraSymbolImage.IsBonusSymbol())
                    {
                        info.SetWinningHydraSymbol(hydraSymbolImage);
                    }
                }
            }
            info.winningSymbolCount = symbolsInPayline.Size();
            info.SetSymbolsInPayline(symbolsInPayline);
            info.bUsePayboxes = false;
            if (pBonusInfo.bNeedsToShowPaylineInfo)
            {
                this.pListReelSets[iSetID].AddWinningLine(info);
            }
            pBonusInfo.line = info;
        }

        /// <summary>
        /// Outside free spins, each call moves to the next of four tracks and plays it: 0 to 1, 1
        /// to 2, 2 to 3, 3 back to 0.
        /// </summary>
        public override void StartStoryboardMusic(float fFadeInTime)
        {
            if (!this.m_bDoingFreeSpins)
            {
                this.iCurrentNorvaTixTrack++;
                if (this.iCurrentNorvaTixTrack > 3)
                {
                    this.iCurrentNorvaTixTrack = 0;
                }
                this._pAssetMap_OAD._pSamples_NorvaTix[this.iCurrentNorvaTixTrack].Play();
            }
        }

        public override void StopStoryboardMusic(float fFadeOutTime)
        {
            // Fades out only the current track, and only if it exists and is playing.
            if ((this._pAssetMap_OAD._pSamples_NorvaTix[this.iCurrentNorvaTixTrack] != null) && this._pAssetMap_OAD._pSamples_NorvaTix[this.iCurrentNorvaTixTrack].IsPlaying(0))
            {
                this._pAssetMap_OAD._pSamples_NorvaTix[this.iCurrentNorvaTixTrack].SetFadeOut(fFadeOutTime, -1, 8);
            }
        }

        /// <summary>
        /// Runs every bonus frame. When the paid-spins buttons have finished fading and a spin is
        /// allowed, it fires one repeat bet. Both flags are cleared first so the bet fires once. An
        /// exit request from the paid-spins bonus is handled here, which re-arms the next spin.
        /// </summary>
        protected override void UpdateGameLayers()
        {
            base.UpdateGameLayers();
            if (this.bOkayToSpinReels && this._pBonus_DeadlySpins.bButtonsFaded)
            {
                this.bOkayToSpinReels = false;
                this._pBonus_DeadlySpins.bButtonsFaded = false;
                this.FireAction(SlotActions.PLAY_REPEAT_BET);
            }
            if (this._pBonus_DeadlySpins.bExit)
            {
                ButtonEvent e = new ButtonEvent();
                this._pBonus_DeadlySpins.HandleExitBonusButtonEvent(e);
                this._pBonus_DeadlySpins.bExit = false;
                this.bOkayToSpinReels = true;
            }
        }

        /// <summary>
        /// Entry point for player and automated actions. In test mode, reel set 3 gets fresh
        /// paid-spin strips first. Under insta-spins the counter rises on each action outside free
        /// spins until the paid mode has triggered. Every even count on a repeat bet enters the
        /// paid mode: 30 times the bet when the count is a multiple of 4, else 20. So counts 2, 4
        /// and 6 give 20, 30 and 20. During bonus 0, repeat and max bet only skill-stop the paid
        /// reels.
        /// </summary>
        public override void FireAction(SlotActions action)
        {
            if (this.bTestDeadlySpins)
            {
                // The argument 1 is passed as given to the math model; each of the five reel
                // strips is loaded with its full length.
                int[][] reelStrips = (this.mathModel as OohAahDraculaMathModel).SetUpDeadlySpinReelProbs(1);
                for (int i = 0; i < 5; i++)
                {
                    this.pListReelSets[3].GetReel(i).InitReelStrip(reelStrips[i], reelStrips[i].Length);
                }
            }
            if ((this.bInstaSpinsEnabled && !this.m_bDoingFreeSpins) && !this._pBonus_DeadlySpins.bHaveTriggered)
            {
                this.iActionCounter++;
            }
            if (((action == SlotActions.PLAY_REPEAT_BET) && this.bInstaSpinsEnabled) && ((this.iActionCounter % 2) == 0) && !this.m_bDoingFreeSpins)
            {
                ButtonEvent e = new ButtonEvent();
                this.HandleDeadlySpinsButtonEvent(e);
                this._pBonus_DeadlySpins.bHaveTriggered = true;
                this._pBonus_DeadlySpins.iCost = ((this.iActionCounter % 4) == 0) ? 30 : 20;
                this.iCreditsChargedForSpin = this._pBonus_DeadlySpins.iCost * this.GetTotalBetAmount(false);
            }
            if ((this.GetCurrentBonusID() == 0) && ((action == SlotActions.PLAY_REPEAT_BET) || (action == SlotActions.MAX_BET)))
            {
                this._pBonus_DeadlySpins.DoSkillStop();
            }
            else
            {
                base.FireAction(action);
            }
        }

        /// <summary>
        /// Paid-spins reels can always be skill-stopped.
        /// </summary>
        public override bool OkayToDoSkillStop()
        {
            if (this.GetCurrentBonusID() == 0)
            {
                return true;
            }
            return base.OkayToDoSkillStop();
        }

        /// <summary>
        /// Starts the bonus whose id is current. 0 starts or continues the paid spins and disables
        /// their button. 2 starts heart attack. 4 is the free-spins intro: it clears the cap flag,
        /// resets stake values and starts wild selection with the rounds awarded. 5 plays the
        /// round-end sound, then starts the stake offer after it. 6 starts the tally unless the
        /// player staked. 1 starts graveyard with the chosen paid-spins option.
        /// </summary>
        public override void InitBonus()
        {
            base.InitBonus();
            float time = PhantomUtil.PhantomGetTimeMS();
            if (this.GetCurrentBonusID() == 0)
            {
                this._pBonus_DeadlySpins.m_iBetPerLine = this.m_iBetPerLine;
                if (!this.bDisableDeadlySpins)
                {
                    this._pButton_DeadlySpins.SetEnabled(false);
                }
                this.m_bNeedToCheckPayoutStatus = true;
                if (!this._pBonus_DeadlySpins.InFreeSpins())
                {
                    this._pBonus_DeadlySpins.StartBonus(time);
                }
                else
                {
                    // Returning to an active paid session resumes it with the free-spin win
                    // carried in.
                    this._pBonus_DeadlySpins.ContinueSpins(this.m_i64FreeSpinWinAmount);
                }
            }
            else if (this.GetCurrentBonusID() == 2)
            {
                this._pBonus_DeadlySpins.FadeOutMusic();
                this._pBonus_HeartAttack.StartBonus(time);
            }
            else if (this.GetCurrentBonusID() == 4)
            {
                this._pBonus_DeadlySpins.FadeOutMusic();
                this.bCappedDat = false;
                this._pBonus_StakeItOrLeaveIt.ResetFreeSpinValues();
                this._pBonus_WildSelction.StartBonus(time, this.iTotalRoundsAwarded);
                // Swaps wild symbols back before the first round and clears base-set lines so they
                // do not show during free spins.
                this.SetSymbolsOnReels();
                (this.mathModel as OohAahDraculaMathModel).FirstFSRound();
                this.pListReelSets.At(0).ClearWinningLines();
            }
            else if (this.GetCurrentBonusID() == 5)
            {
                this.ResetAllSymbolAnimation();
                // Advances the math model to the next free-spin round only while one remains.
                if ((this.mathModel as OohAahDraculaMathModel).AnotherFreeSpinsRoundRemains())
                {
                    (this.mathModel as OohAahDraculaMathModel).NextFSRound();
                }
                this.GetAppropriateReelSet().EndPaylineCycle(true);
                this.pSlotCelebrationManager.StopFreeSpinMusic(1f);
                this._pSprite_Timer.QueuePlaySound(time, this._pAssetMap_OAD._pSamples_FSEnd[this.iFSCurrentRound]);
                // The stake bonus starts after the end sound plus 500 ms, so the two do not
                // overlap.
                time += this._pAssetMap_OAD._pSamples_FSEnd[this.iFSCurrentRound].GetSampleLength() + 500f;
                this._pBonus_StakeItOrLeaveIt.StartBonus(time, this.iTotalRoundsAwarded, HydraUtil.GetMoneyStringFromPennies(this.m_i64FreeSpinWinAmount, true, this.m_iBetPerLine >= 100L, false, 1));
                this._pBonus_StakeItOrLeaveIt.StoreWinAmount(this.m_i64FreeSpinWinAmount);
                this.lStoredWinnings = this.m_i64FreeSpinWinAmount;
                // Under insta-spins, the math model decides whether to collect the stored win
                // instead of waiting for the player.
                if (this.bInstaSpinsEnabled)
                {
                    this._pBonus_StakeItOrLeaveIt.bCollectPrize = (this.mathModel as OohAahDraculaMathModel).CollectPrize(this.lStoredWinnings);
                }
            }
            else if (this.GetCurrentBonusID() == 6)
            {
                // The tally runs when the player collected, or when the cap ended free spins even
                // after a stake; then the live free-spin win replaces the stored one.
                if (!this._pBonus_StakeItOrLeaveIt.GetWasFreeSpinsStaked() || this.bCappedDat)
                {
                    if (this.bCappedDat)
                    {
                        this.lStoredWinnings = this.m_i64FreeSpinWinAmount;
                    }
                    this._pBonus_Tally.StartBonus(time, HydraUtil.GetMoneyStringFromPennies(this.lStoredWinnings, true, this.m_iBetPerLine >= 100L, false, 1));
                    this.iPaylinesDisplayed = 0;
                    this.m_bShownAllWinningPaylines = false;
                    // Marks the final win so GetTotalWinAmount does not add the tallied amount to
                    // the cap again.
                    this.bFinalWin = true;
                }
            }
            else if (this.GetCurrentBonusID() == 1)
            {
                if (this._pBonus_DeadlySpins.InFreeSpins())
                {
                    this._pBonus_DeadlySpins.FadeInDeadlySpinsBackGround();
                }
                this._pBonus_Graveyard.m_iBetPerLine = this.m_iBetPerLine;
                this._pBonus_Graveyard.m_iTotalBet = this.GetTotalBetAmount(false);
                this._pBonus_Graveyard.StartBonus(time, this._pBonus_DeadlySpins.GetSelectedDeadlySpins());
            }
        }

        public override void HandleNextPaychart(SlotEvent e)
        {
            base.HandleNextPaychart(e);
            this.assetMap_HydraBase.pSample_helpNext[1].Play();
        }

        public override void HandlePreviousPaychart(SlotEvent e)
        {
            base.HandlePreviousPaychart(e);
            this.assetMap_HydraBase.pSample_helpPrevious[1].Play();
        }

        /// <summary>
        /// Called as each reel of a set lands. Each landing stops the next reel 100 ms later, so
        /// reels stop in order. A scatter counts on reels 0 to 2 always, on reel 3 only after one
        /// earlier scatter, and on reel 4 only after two. Once two have counted, the next reel
        /// stops after 2000 ms instead. The count clears when reel 4 lands. Example: scatters on
        /// reels 0 and 2 make reel 3 stop after 2000 ms.
        /// </summary>
        public override void HandleReelLandedEvent(int reelSetID, int reelID)
        {
            if (reelID < 4)
            {
                this.pListReelSets.At(reelSetID).StopReel(reelID + 1, 100f);
            }
            if (this.GetAppropriateReelSet().GetNumberOfSymbolsOnReel(reelID, 11) > 0)
            {
                if (((reelID < 3) || ((reelID == 3) && (this.iBonusSymbolsLanded >= 1))) || ((reelID == 4) && (this.iBonusSymbolsLanded >= 2)))
                {
                    this.iBonusSymbolsLanded++;
                    this._pAssetMap_OAD._pSample_BonusLanded.Play();
                }
            }
            // The slow stop is skipped during heart attack and during a skill stop.
            if (((this.iBonusSymbolsLanded >= 2) && (reelID < 4)) && ((this.GetCurrentBonusID() != 2) && !this.m_bDoingSkillStop))
            {
                this.pListReelSets.At(reelSetID).StopReel(reelID + 1, 2000f);
                this._pAssetMap_OAD._pSample_PanelFSEffectA.Play();
            }
            if (reelID == 4)
            {
                this.iBonusSymbolsLanded = 0;
            }
        }

        public override void HandleReturnToGamePaychart(SlotEvent e)
        {
            base.HandleReturnToGamePaychart(e);
            this.assetMap_HydraBase.pSample_helpReturnToGame[1].Play();
        }

        /// <summary>
        /// Enters the paid-spins mode when the button is pressed or FireAction calls it. This needs
        /// the feature enabled, the count-up finished, no free spins and reels not spinning. It
        /// clears win animations, adds a fresh bonus-0 line to the active set, pushes bonus 0 onto
        /// the current stack with bet values for the bonus, and triggers it. Sounds are skipped
        /// under insta-spins.
        /// </summary>
        public void HandleDeadlySpinsButtonEvent(ButtonEvent e)
        {
            if (!this.bDisableDeadlySpins && ((this.IsCountupAndSpinCompleted() && !this.m_bDoingFreeSpins) && (this.m_eGameState != GameStates.SPINNING_REELS)))
            {
                this.ResetAllSymbolAnimation();
                WinningLineInfo info = new WinningLineInfo {
                    winningLineType = this._pBonusInfo_DeadlySpins.line.winningLineType,
                    bUsePayboxes = false
                };
                this._pBonusInfo_DeadlySpins.line = info;
                this.GetAppropriateReelSet().AddWinningLine(this._pBonusInfo_DeadlySpins.line);
                this.m_CurrentBonusStack.PushBack(this._pBonusInfo_DeadlySpins);
                this._pBonus_DeadlySpins.m_iTotalBet = base.GetTotalBetAmount(false);
                this._pBonus_DeadlySpins.m_iMaxTotalBetAmount = base.GetMaxTotalBetAmount(true);
                this.pSlotCelebrationManager.SetBetPerLine(this.m_iBetPerLine);
                if (!this.bInstaSpinsEnabled)
                {
                    this._pAssetMap_OAD._pSample_LightningSmoke.Play();
                    this._pAssetMap_OAD._pSample_Button.Play();
                }
                this.TriggerBonus();
            }
        }

        /// <summary>
        /// Delegate for repeat bet inside the paid mode: queues another paid round, but only when
        /// input is enabled, the panel is up and no free spins are running inside it.
        /// </summary>
        public void HandleDeadlySpinsRepeatBet()
        {
            if (!this.bInputDisabled && (this._pBonus_DeadlySpins.GetDeadlySpinsVisible() && !this._pBonus_DeadlySpins.InFreeSpins()))
            {
                this.AddDeadlySpinsBonusToCurrent();
                this.bFinishedNormalFreeSpins = false;
            }
        }

        /// <summary>
        /// Delegate called when a paid spin starts; clears the same per-spin state as
        /// ResetSpinBasedVariables, plus the pre-pay and free-spins-finished flags.
        /// </summary>
        public void HandleDeadlySpinsSpinStarted()
        {
            this.m_bShownAllWinningPaylines = false;
            this.iBonusSymbolsLanded = 0;
            this.iPaylinesDisplayed = 0;
            this.ResetAllSymbolAnimation();
            ((OohAahDraculaCelebrations) this.pSlotCelebrationManager).ResetCurrentCelebrationLevel();
            this.bFinishedNormalFreeSpins = false;
            this.bHaveIncrementedAccumulatorThisSpin = false;
            this.bFinalWin = false;
            this.bPlayedBankWinSample = false;
            this.bPrePaidForFreeSpins = false;
        }

        /// <summary>
        /// Delegate called when the paid mode closes. It shows and enables the button if the
        /// feature is on, settles the payout when still in bonus 0, and hands display and line
        /// broadcasting back from set 3 to set 0.
        /// </summary>
        public void HandleDeadlySpinsExited()
        {
            if (!this.bDisableDeadlySpins)
            {
                this._pButton_DeadlySpins.SetVisible(true);
                this._pButton_DeadlySpins.SetEnabled(true);
            }
            if (this.GetCurrentBonusID() == 0)
            {
                this.CheckPayoutStatus();
            }
            base.GetReelSet(3).SetIsActive(false);
            base.GetReelSet(3).SetIsVisible(false);
            base.GetReelSet(3).SetDoBroadcastLineInfo(false);
            base.GetReelSet(0).SetIsActive(true);
            base.GetReelSet(0).SetIsVisible(true);
            base.GetReelSet(0).SetDoBroadcastLineInfo(true);
        }

        /// <summary>
        /// Credit check for the paid option: credits must strictly exceed multiplier times total
        /// bet, so with a multiplier of 20 and a total bet of 50, exactly 1000 credits fail.
        /// </summary>
        public bool HandleDeadlySpinsCostCheck(int lDeadlySpinsCost)
        {
            return (this.m_iCredits > (lDeadlySpinsCost * this.GetTotalBetAmount(false)));
        }

        /// <summary>
        /// Charges the paid option from credits and broadcasts a spin start with that charge as the
        /// bet, so listeners see the paid spin as a normal spin.
        /// </summary>
        public void HandleDeadlySpinsCost(long lDeadlySpinsCost)
        {
            this.m_iCredits -= lDeadlySpinsCost * this.GetTotalBetAmount(false);
            this.iPaylinesDisplayed = 0;
            SlotEventDispatcher.Broadcast(new SlotEventSpinStarted(this.m_iPaylinesBetCount, this.m_iNumberOfPaylines, this.m_iBetPerLine, this.m_iMaxBetPerLine, lDeadlySpinsCost * this.GetTotalBetAmount(false), this.GetMaxTotalBetAmount(true), this.m_bDoingFreeSpins || !this.PaidForSpin(), this.GetTotalFeatureBet(), this.m_iLinesPerBet));
        }

        /// <summary>
        /// Replaces the base celebration manager with this game's own and sets up particle effects
        /// for celebration levels 3 to 5. Level 5 plays the jackpot sound; the others play the
        /// second bank-win sound.
        /// </summary>
        public override void InitCelebrations()
        {
            base.InitCelebrations();
            this.pSlotCelebrationManager = new OohAahDraculaCelebrations(true, this._pAssetMap_OAD._pSample_CoinWin);
            this.pSlotCelebrationManager.AddMainParticleSystem(this._pAssetMap_OAD._pPart_Celebrations[0], 3);
            this.pSlotCelebrationManager.AddMainParticleSystem(this._pAssetMap_OAD._pPart_Celebrations[1], 4);
            this.pSlotCelebrationManager.AddMainParticleSystem(this._pAssetMap_OAD._pPart_Celebrations[2], 5);
            this.pSlotCelebrationManager.SetMainAreaParticleSystemToLoopWithDelay(3, false, 0f, this._pAssetMap_OAD._pSample_BankWin2);
            this.pSlotCelebrationManager.SetMainAreaParticleSystemToLoopWithDelay(4, false, 0f, this._pAssetMap_OAD._pSample_BankWin2);
            this.pSlotCelebrationManager.SetMainAreaParticleSystemToLoopWithDelay(5, false, 0f, this._pAssetMap_OAD._pSample_Jackpot);
            this.pSlotCelebrationManager.SetThreshold(1, 0f);
            this.pSlotCelebrationManager.SetThreshold(2, 1.6f);
            this.pSlotCelebrationManager.SetThreshold(3, 8f);
            this.pSlotCelebrationManager.SetThreshold(4, 20f);
            this.pSlotCelebrationManager.SetThreshold(5, 200f);
            this.pSlotCelebrationManager.SetFreeSpinMusicFadeInDuration(125f);
            // Both arrays hold 15 entries, matched by position.
            int[] winAmounts = new int[] { 
                0, 2, 3, 5, 10, 20, 0x37, 100, 150, 0xc7, 0xc7, 0x1387,
                0x1387, 0x1387, 10000000
             };
            float[] countupDurations = new float[] {
                0f, 500f, 500f, 700f, 1000f, 1500f, 2000f, 2500f, 3000f, 3300f, 3300f, 3300f,
                12650f, 12650f, 12650f
             };
            this.pSlotCelebrationManager.SetWinAmountsAndCountupDurations(winAmounts, countupDurations);
        }

        /// <summary>
        /// Builds the paychart with seven full-screen pages centred on the screen.
        /// </summary>
        public override void InitPaycharts()
        {
            base.m_pPaychartObject = new HydraPaychart();
            base.m_pPaychartObject.SetPayglassDrawRect(new PhantomRect(0f, 0f, 1f, 1f));
            base.m_pPaychartObject.SetPaychartOpenSound(this.assetMap_HydraBase.pSample_help);
            for (int i = 0; i < 7; i++)
            {
                PhantomSprite sprite = new PhantomSprite();
                sprite.CreateFromAnimatingTileMap(this._pAssetMap_OAD._aeComp_Paycharts[i]);
                sprite.SetMidPosition(new PhantomPoint(0.5f, 0.5f));
                base.m_pPaychartObject.AddPaychartPageSprite(sprite);
            }
        }

        /// <summary>
        /// Clears celebration totals when free spins trigger. Inside the paid mode, the offset
        /// starts from the paid-spins win so far.
        /// </summary>
        public override void InitFreeSpinsTriggered()
        {
            this.pSlotCelebrationManager.ResetWinAmount();
            this.pSlotCelebrationManager.ResetWinOffset();
            if (this._pBonus_DeadlySpins.InFreeSpins())
            {
                this.iFreeSpinWinOffset = this._pBonus_DeadlySpins.lDeadlySpinsAmountWon;
            }
            else
            {
                Debug.Log("Calculating Normal Free Spins Win Offset");
            }
        }

        public override void InitMathModel()
        {
            base.InitMathModel();
            this.mathModel = new OohAahDraculaMathModel();
            this.mathModel.SetMathLoader(this._pAssetMap_OAD._mathLoader_Game);
            this.mathModel.InitMathVars();
        }

        /// <summary>
        /// Loads payline shapes from a text asset; the number of shapes sets both the payline count
        /// and the lines bet.
        /// </summary>
        public override void InitPaylineRenderer()
        {
            base.InitPaylineRenderer();
            base.pPaylineConfigData = new PaylineConfigData(this._pAssetMap_OAD.GetTextAssetData("OohAahDraculaPaylineConfig"));
            base.m_iNumberOfPaylines = base.pPaylineConfigData.GetPaylineShapes().Length;
            base.m_iPaylinesBetCount = base.m_iNumberOfPaylines;
        }

        /// <summary>
        /// Creates the base and free-spin reel plates at the game area centre, with the free-spin
        /// plate invisible. It also creates the paid-spins button, wired to
        /// HandleDeadlySpinsButtonEvent, and the 23 by 5 win animation grid. Row 0 uses particle
        /// overlays for wilds and the other rows use tile-map animations. Every animation starts
        /// hidden.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();
            base.spriteReelPlate = new PhantomSprite();
            base.spriteReelPlate.CreateFromAnimatingTileMap(this._pAssetMap_OAD._aeComp_BaseBackground);
            base.spriteReelPlate.SetMidPosition(base.pList_HydraBaseCoords[0].Center());
            base.spriteFreeSpinReelPlate = new PhantomSprite();
            base.spriteFreeSpinReelPlate.CreateFromAnimatingTileMap(this._pAssetMap_OAD._aeComp_FreespinBackground);
            base.spriteFreeSpinReelPlate.SetMidPosition(base.pList_HydraBaseCoords[0].Center());
            base.spriteFreeSpinReelPlate.SetFadeLevel(0f);
            this._pSprite_ReelDividers.CreateFromAnimatingTileMap(this._pAssetMap_OAD._aeComp_Chains);
            this._pSprite_ReelDividers.SetMidPosition(0.5f, 0.5f);
            PhantomRect rect = this._pAssetMap_OAD._coordLoader_Game.GetRect(110);
            this._pButton_DeadlySpins = new HydraPhantomButton(rect, rect.Center(), this._pAssetMap_OAD._pTexture_DeadlySpinsButton, this._pAssetMap_OAD._pTexture_DeadlySpinsButtonGlow, null, null);
            this._pButton_DeadlySpins.buttonEventHandler = new HydraPhantomButton.HandleButtonEvent(this.HandleDeadlySpinsButtonEvent);
            for (int i = 0; i < 0x17; i++)
            {
                this._pSprite_SymbolAnimation[i] = new PhantomSprite[5];
                for (int j = 0; j < 5; j++)
                {
                    this._pSprite_SymbolAnimation[i][j] = new PhantomSprite();
                    if (i == 0)
                    {
                        this._pSprite_SymbolAnimation[i][j].CreateFromParticleSystem(this._pAssetMap_OAD._pPart_WildOverlay[j]);
                    }
                    else
                    {
                        this._pSprite_SymbolAnimation[i][j].CreateFromAnimatingTileMap(this._pAssetMap_OAD._aeComp_SymbolAnims[i][j]);
                    }
                    this._pSprite_SymbolAnimation[i][j].SetFadeLevel(0f);
                }
            }
            for (int k = 0; k < 5; k++)
            {
                this._pSprite_SymbolBackGround[k] = new PhantomSprite();
                // Backgrounds use static symbol tile map 12 for all five positions.
                this._pSprite_SymbolBackGround[k].CreateFromAnimatingTileMap(this._pAssetMap_OAD._pAnimTileMap_MainStaticSymbols[12]);
                this._pSprite_SymbolBackGround[k].SetFadeLevel(0f);
                this._pSprite_LogoOverlay[k] = new PhantomSprite();
                this._pSprite_LogoOverlay[k].CreateFromParticleSystem(this._pAssetMap_OAD._pPart_LogoOverlay[k]);
                this._pSprite_LogoOverlay[k].SetFadeLevel(0f);
            }
        }

        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();
            this._pAssetMap_OAD = new OohAahDraculaAssetMap(this.atlas);
            this.assetMapManager.Add(this._pAssetMap_OAD);
        }

        /// <summary>
        /// Creates the bonuses after assets load, then sets the default bet per line and a feature
        /// bet of 2. It marks the spin as paid out so the first spin starts clean.
        /// </summary>
        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();
            this.InitBonuses();
            base.m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
            base.m_iFeatureBet = 2L;
            base.m_bPaidOutThisSpin = true;
        }

        /// <summary>
        /// After a base payout, queues bonuses from the scatter count on the active set. Three or
        /// four scatters queue heart attack, then free spins with the intro in its task queue. Five
        /// scatters queue free spins with 3 rounds and no heart attack. These are skipped inside
        /// the paid mode or in base-only test mode. When free spins are running with none left, the
        /// stake offer and tally are queued.
        /// </summary>
        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPostPayBonusRoundsToQueue(theQueue);
            HydraReelSet appropriateReelSet = this.GetAppropriateReelSet();
            int iSymbolIndex = appropriateReelSet.GetTotalNumberOfSymbolsOnReels(11, true);
            if (!this._pBonus_DeadlySpins.InFreeSpins() && !this.bTestBaseGameOnly)
            {
                if ((iSymbolIndex == 3) || (iSymbolIndex == 4))
                {
                    // The win offset is fixed before free spins begin, and the paid-spins button
                    // is hidden so it cannot be pressed during them.
                    this.SetFreeSpinWinOffset();
                    this.iFSCurrentRound = 0;
                    this.pSlotCelebrationManager.InitFreeSpinSamples(this._pAssetMap_OAD._pSamples_FSLoop[0], null, null);
                    if (!this.bDisableDeadlySpins)
                    {
                        this._pButton_DeadlySpins.SetVisible(false);
                        this._pButton_DeadlySpins.SetEnabled(false);
                    }
                    this._pBonus_HeartAttack.SetTriggeringReelSet(appropriateReelSet);
                    this.AddBonusToQueue(this._pBonusInfo_HeartAttack, theQueue);
                    this.AddBonusToQueue(this._pBonusInfo_FreeSpinsIntro, this._pBonusInfo_FreeSpins.GetTaskQueue());
                    this.AddBonusToQueue(this._pBonusInfo_FreeSpins, theQueue);
                }
                else if (iSymbolIndex == 5)
                {
                    this.SetFreeSpinWinOffset();
                    this.iFSCurrentRound = 0;
                    this.pSlotCelebrationManager.InitFreeSpinSamples(this._pAssetMap_OAD._pSamples_FSLoop[0], null, null);
                    if (!this.bDisableDeadlySpins)
                    {
                        this._pButton_DeadlySpins.SetVisible(false);
                        this._pButton_DeadlySpins.SetEnabled(false);
                    }
                    this.iTotalRoundsAwarded = 3;
                    this.AddBonusToQueue(this._pBonusInfo_FreeSpinsIntro, this._pBonusInfo_FreeSpins.GetTaskQueue());
                    this.AddBonusToQueue(this._pBonusInfo_FreeSpins, theQueue);
                }
            }
            if (this.m_bDoingFreeSpins && (this.m_iNumberOfFreeSpins == 0))
            {
                this.AddBonusToQueue(this._pBonusInfo_StakeItOrLeaveIt, theQueue);
                this.AddBonusToQueue(this._pBonusInfo_Tally, theQueue);
            }
        }

        protected override void EndPaylineCycling()
        {
            base.EndPaylineCycling();
            this.ResetAllSymbolAnimation();
        }

        /// <summary>
        /// Animates the symbols of the line being shown. Each position uses its own sprite from the
        /// symbol's row, so five-symbol lines do not share sprites. Symbol 1 also gets a background
        /// and a logo overlay. Animations are skipped under insta-spins. Up to nine line sounds
        /// play per payout, samples 1 to 9 in turn. Once all lines are shown, one bank-win sound
        /// plays for celebration level 1 or 2 outside free spins.
        /// </summary>
        protected override void HandleShowWinningLine(SlotEvent e)
        {
            int iPosition;
            float time = PhantomUtil.PhantomGetTimeMS();
            SlotEventShowWinningLine line = (SlotEventShowWinningLine) e;
            WinningLineInfo info = line.winningLines.At(line.currentShowingIndex);
            PhantomArrayList<HydraSymbol> symbolsInPayline = info.GetSymbolsInPayline();
            this.ResetAllSymbolAnimation();
            for (iPosition = 0; iPosition < info.winningSymbolCount; iPosition++)
            {
                HydraSymbol symbol = symbolsInPayline.At(iPosition);
                int index = symbol.GetIndex();
                if ((this._pSprite_SymbolAnimation[index] != null) && !this.bInstaSpinsEnabled)
                {
                    this._pSprite_SymbolAnimation[index][iPosition].SetMidPosition(symbol.GetMidPosition());
                    this._pSprite_SymbolAnimation[index][iPosition].SetFadeLevel(1f);
                    this._pSprite_SymbolAnimation[index][iPosition].StartAnimation();
                    if (index == 1)
                    {
                        this._pSprite_SymbolBackGround[iPosition].SetMidPosition(symbol.GetMidPosition());
                        this._pSprite_SymbolBackGround[iPosition].SetFadeLevel(1f);
                        this._pSprite_LogoOverlay[iPosition].SetMidPosition(symbol.GetMidPosition());
                        this._pSprite_LogoOverlay[iPosition].QueueStartAnimation(time);
                        this._pSprite_LogoOverlay[iPosition].SetFadeLevel(1f);
                    }
                }
            }
            // Line sounds play only in the paid mode, or at celebration level 2 or below, so they
            // do not clash with larger celebrations.
            if (((line.currentShowingIndex != -1) && !this.m_bShownAllWinningPaylines) && ((this.GetCurrentBonusID() == 0) || (this.pSlotCelebrationManager.GetCurrentCelebrationLevel() <= 2)))
            {
                if (this.iPaylinesDisplayed < 9)
                {
                    this.iPaylinesDisplayed++;
                    this._pAssetMap_OAD._pSamples_PaylineWin[this.iPaylinesDisplayed].Play();
                }
            }
            if (!this.bInstaSpinsEnabled && (this.m_bShownAllWinningPaylines && !this.bPlayedBankWinSample))
            {
                this.bPlayedBankWinSample = true;
                if ((this.pSlotCelebrationManager.GetCurrentCelebrationLevel() == 1) && !this.m_bDoingFreeSpins)
                {
                    this._pAssetMap_OAD._pSample_BankWin0.Play();
                }
                else if ((this.pSlotCelebrationManager.GetCurrentCelebrationLevel() == 2) && !this.m_bDoingFreeSpins)
                {
                    this._pAssetMap_OAD._pSample_BankWin1.Play();
                }
            }
        }

        protected override void InitBaseGameCoords()
        {
            base.InitBaseGameCoords();
            base.pList_HydraBaseCoords[0] = new PhantomRect(0f, 0f, 1f, 1f);
        }

        /// <summary>
        /// Gives the cheat window a table of free-spin reel stops: four entries of five reels with
        /// one stop each. Only entries 0 and 3 are set here.
        /// </summary>
        protected override void InitCheatWindow()
        {
            base.InitCheatWindow();
            int[][][] insertFreeSpins = new int[4][][];
            for (int k = 0; k < 4; k++)
            {
                insertFreeSpins[k] = new int[5][];
                for (int j = 0; j < 5; j++)
                {
                    insertFreeSpins[k][j] = new int[1];
                }
            }
            insertFreeSpins[0][0][0] = 9;
            insertFreeSpins[0][1][0] = 0x1a;
            insertFreeSpins[0][2][0] = 5;
            insertFreeSpins[0][3][0] = 3;
            insertFreeSpins[0][4][0] = 0x1f;
            insertFreeSpins[3][0][0] = 10;
            insertFreeSpins[3][1][0] = 0x12;
            insertFreeSpins[3][2][0] = 5;
            insertFreeSpins[3][3][0] = 0x1c;
            insertFreeSpins[3][4][0] = 30;
            this.pCheatWindow.ActivateFreeSpinCheat(insertFreeSpins);
        }

        /// <summary>
        /// Creates the bonus records and their handlers. Ids: 0 paid spins, 1 graveyard, 2 heart
        /// attack, 3 free spins, 4 free-spins intro, 5 stake, 6 tally. It requires reel sets, the
        /// math model, the celebration manager, the paid-spins button and the symbol arrays to
        /// exist already, since all are handed to the bonus objects here. Paid-spins callbacks are
        /// bound to the Handle methods above.
        /// </summary>
        private void InitBonuses()
        {
            this._pBonusInfo_DeadlySpins = new BonusInformation();
            this._pBonusInfo_DeadlySpins.bNeedsToShowPaylineInfo = true;
            this._pBonusInfo_DeadlySpins.fTimeToShowTriggered = 0f;
            this._pBonusInfo_DeadlySpins.fTimeToTransitionOutOf = 0f;
            this._pBonusInfo_DeadlySpins.iUniqueID = 0;
            this._pBonusInfo_DeadlySpins.bAddPaylinePayoutsEvent = false;
            this._pBonusInfo_Graveyard = new BonusInformation();
            this._pBonusInfo_Graveyard.bNeedsToShowPaylineInfo = false;
            this._pBonusInfo_Graveyard.fTimeToShowTriggered = 0f;
            this._pBonusInfo_Graveyard.fTimeToTransitionOutOf = 0f;
            this._pBonusInfo_Graveyard.iUniqueID = 1;
            this._pBonusInfo_Graveyard.bAddPaylinePayoutsEvent = false;
            this._pBonusInfo_HeartAttack = new BonusInformation();
            this._pBonusInfo_HeartAttack.bNeedsToShowPaylineInfo = false;
            // Heart attack is the only bonus held 2000 ms on its trigger display.
            this._pBonusInfo_HeartAttack.fTimeToShowTriggered = 2000f;
            this._pBonusInfo_HeartAttack.fTimeToTransitionOutOf = 0f;
            this._pBonusInfo_HeartAttack.iUniqueID = 2;
            this._pBonusInfo_HeartAttack.bAddPaylinePayoutsEvent = false;
            this._pBonusInfo_FreeSpinsIntro = new BonusInformation();
            this._pBonusInfo_FreeSpinsIntro.bNeedsToShowPaylineInfo = false;
            this._pBonusInfo_FreeSpinsIntro.fTimeToShowTriggered = 0f;
            this._pBonusInfo_FreeSpinsIntro.fTimeToTransitionOutOf = 0f;
            this._pBonusInfo_FreeSpinsIntro.iUniqueID = 4;
            this._pBonusInfo_FreeSpins = new BonusInformation();
            this._pBonusInfo_FreeSpins.iUniqueID = 3;
            this._pBonusInfo_FreeSpins.eTaskType = BonusRoundTasks.FREE_SPINS;
            this._pBonusInfo_FreeSpins.bNeedsToShowPaylineInfo = true;
            this._pBonusInfo_FreeSpins.m_bUsePayoutTaskQueue = true;
            this._pBonusInfo_FreeSpins.fTimeToShowTriggered = 0f;
            this._pBonusInfo_FreeSpins.fTimeToTransitionOutOf = 0f;
            // Each free-spin round grants 15 spins and pays from its own payout task queue.
            this._pBonusInfo_FreeSpins.iFreeSpinCount = 15;
            this._pBonusInfo_FreeSpins.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            this._pBonusInfo_StakeItOrLeaveIt = new BonusInformation();
            this._pBonusInfo_StakeItOrLeaveIt.bNeedsToShowPaylineInfo = false;
            this._pBonusInfo_StakeItOrLeaveIt.fTimeToShowTriggered = 0f;
            this._pBonusInfo_StakeItOrLeaveIt.fTimeToTransitionOutOf = 0f;
            this._pBonusInfo_StakeItOrLeaveIt.iUniqueID = 5;
            this._pBonusInfo_StakeItOrLeaveIt.bAddPaylinePayoutsEvent = false;
            this._pBonusInfo_Tally = new BonusInformation();
            this._pBonusInfo_Tally.bNeedsToShowPaylineInfo = false;
            this._pBonusInfo_Tally.fTimeToShowTriggered = 0f;
            this._pBonusInfo_Tally.fTimeToTransitionOutOf = 0f;
            this._pBonusInfo_Tally.iUniqueID = 6;
            this._pBonusInfo_Tally.bAddPaylinePayoutsEvent = false;
            this._pBonus_DeadlySpins = new OohAahDraculaDeadlySpins(this.pValueCapper_WinCap, this.bInstaSpinsEnabled);
            this._pBonus_DeadlySpins.InitializeAssets(this._pAssetMap_OAD, this.GetReelSet(0), this.GetReelSet(3), this.mathModel, this.pSlotCelebrationManager, this._pButton_DeadlySpins);
            this._pBonus_DeadlySpins.AttachHandleDeadlySpinsCostEventDelegate(new OohAahDraculaDeadlySpins.DelegateHandleDeadlySpinsCostEvent(this.HandleDeadlySpinsCost));
            this._pBonus_DeadlySpins.AttachHandleDeadlySpinsBonusDelegate(new OohAahDraculaDeadlySpins.DelegateHandleBonusEvent(this.HandleDeadlySpinsBonus));
            this._pBonus_DeadlySpins.AttachHandleRepeatBetDelegate(new OohAahDraculaDeadlySpins.DelegateHandleRepeatBetEvent(this.HandleDeadlySpinsRepeatBet));
            this._pBonus_DeadlySpins.AttachHandleSpinStartedDelegate(new OohAahDraculaDeadlySpins.DelegateHandleSpinStarted(this.HandleDeadlySpinsSpinStarted));
            this._pBonus_DeadlySpins.AttachHandleDeadlySpinsExitedDelegate(new OohAahDraculaDeadlySpins.DelegateHandleDeadlySpinsExited(this.HandleDeadlySpinsExited));
            this._pBonus_DeadlySpins.AttachCheckDeadlySpinsCostDelegate(new OohAahDraculaDeadlySpins.DelegateHandleCheckDeadlySpinsCost(this.HandleDeadlySpinsCostCheck));
            this._pBonus_HeartAttack = new OohAahDraculaHeartAttackBonus(this.bInstaSpinsEnabled);
            this._pBonus_HeartAttack.InitializeAssets(this.assetMap_HydraBase, this._pAssetMap_OAD, this.GetReelSet(0), this.GetReelSet(2), this.mathModel, this._pAssetMap_OAD._pAnimTileMap_MainStaticSymbols);
            this._pBonus_HeartAttack.SetBonusPayAnimations(this._pSprite_SymbolAnimation[11]);
            this._pBonus_WildSelction = new OohAahDraculaWildSelection(this.bInstaSpinsEnabled);
            this._pBonus_WildSelction.InitializeAssets(this.assetMap_HydraBase, this._pAssetMap_OAD, this.mathModel as OohAahDraculaMathModel, this._pSymbolArray_Free);
            this._pBonus_StakeItOrLeaveIt = new OohAahDraculaStakeItOrLeaveItBonus(this.bInstaSpinsEnabled);
            this._pBonus_StakeItOrLeaveIt.InitializeAssets(this.assetMap_HydraBase, this._pAssetMap_OAD, this.mathModel as OohAahDraculaMathModel, this.GetReelSet(1));
            // The stake bonus shares the win cap and uses SetSymbolsOnReels to swap wilds back.
            this._pBonus_StakeItOrLeaveIt.SetCapper(this.pValueCapper_WinCap);
            this._pBonus_StakeItOrLeaveIt.AddSwapSymbols(new Action(this.SetSymbolsOnReels));
            this._pBonus_Tally = new OohAahDraculaTallyBonus(this.bInstaSpinsEnabled);
            this._pBonus_Tally.InitializeAssets(this.assetMap_HydraBase, this._pAssetMap_OAD);
            this._pBonus_Graveyard = new OohAahDraculaGraveyardBonus(this.bInstaSpinsEnabled);
            this._pBonus_Graveyard.InitializeAssets(this.assetMap_HydraBase, this._pAssetMap_OAD, this.mathModel as OohAahDraculaMathModel);
        }

        /// <summary>
        /// Builds a five-reel set with three rows per reel, each reel clipped to its own rect with
        /// the shared stop sound. Landing events go to HandleReelLandedEvent and payout multipliers
        /// to GetMultiplierForPayout. The set is appended to the reel set list, so the call order
        /// decides each set's list position.
        /// </summary>
        protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
        {
            int iReel;
            base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);
            HydraReelSet newElement = new HydraReelSet();
            newElement.SetReelSetID(reelSetID);
            for (iReel = 0; iReel < 5; iReel++)
            {
                HydraSlotReel reel = new HydraSlotReel(iReel, symbols, reelProbs[iReel], 3, this._pAssetMap_OAD.GetClipRectForReel(iReel), true);
                reel.SetReelStopSound(this._pAssetMap_OAD.GetReelStopSample());
                newElement.Add(reel);
            }
            newElement.SetBetPerLine(betPerLine);
            newElement.SetPaylinesBetCount(base.m_iPaylinesBetCount);
            newElement.AttachGetMultiplierForPayoutDelegate(new HydraReelSet.DelegateGetMultiplierForPayout(this.GetMultiplierForPayout));
            newElement.AttachPaylineShapes(paylines);
            newElement.AttachPaylineColors(paylineColors);
            newElement.AttachHandleReelLandedEventDelegate(new HydraReelSet.DelegateHandleReelLandedEvent(this.HandleReelLandedEvent));
            newElement.SetShouldAnimateAllWinningSymbolsAtOnce(true);
            HydraPaylineRendererHD element = new HydraPaylineRendererHD(this.assetMap_HydraBase.paylineDrawable, this.assetMap_HydraBase.payboxDrawable);
            element.SetPaylineThickness(9f);
            newElement.AttachPaylineRenderer(element);
            newElement.Init();
            base.pListReelSets.Add(newElement);
        }

        /// <summary>
        /// Creates sets in order 0 to 3, so list positions match the ids used elsewhere. Set 3
        /// reuses base symbols and base probabilities. Only set 0 starts visible and broadcasting,
        /// except in test mode, where set 3 replaces it.
        /// </summary>
        protected override void InitReelSets()
        {
            base.InitReelSets();
            this.InitReelSet(0, base.m_iBetPerLine, this._pSymbolArray_Base, base.pPaylineConfigData.GetPaylineShapes(), base.pPaylineConfigData.GetPaylineColors(), ((HydraPhantomMathModel) this.mathModel).GetReelProbsForSet(0));
            this.InitReelSet(1, base.m_iBetPerLine, this._pSymbolArray_Free, base.pPaylineConfigData.GetPaylineShapes(), base.pPaylineConfigData.GetPaylineColors(), ((HydraPhantomMathModel) this.mathModel).GetReelProbsForSet(1));
            this.InitReelSet(2, base.m_iBetPerLine, this._pSymbolArray_HeartAttack, base.pPaylineConfigData.GetPaylineShapes(), base.pPaylineConfigData.GetPaylineColors(), ((HydraPhantomMathModel) this.mathModel).GetReelProbsForSet(2));
            this.InitReelSet(3, base.m_iBetPerLine, this._pSymbolArray_Base, base.pPaylineConfigData.GetPaylineShapes(), base.pPaylineConfigData.GetPaylineColors(), ((HydraPhantomMathModel) this.mathModel).GetReelProbsForSet(0));
            base.pListReelSets.At(0).SetDoBroadcastLineInfo(true);
            base.pListReelSets.At(1).SetIsVisible(false);
            base.pListReelSets.At(1).SetIsActive(false);
            base.pListReelSets.At(3).SetIsVisible(false);
            base.pListReelSets.At(3).SetIsActive(false);
            base.pListReelSets.At(2).SetIsVisible(false);
            base.pListReelSets.At(2).SetIsActive(false);
            if (this.bTestDeadlySpins)
            {
                base.pListReelSets.At(0).SetIsVisible(false);
                base.pListReelSets.At(0).SetIsActive(false);
                base.pListReelSets.At(3).SetIsVisible(true);
                base.pListReelSets.At(3).SetIsActive(true);
            }
        }

        /// <summary>
        /// Builds the three symbol sets with pays from the math model. Base and heart-attack sets
        /// hold 13 symbols, while the free-spin set holds 23, where indexes 13 to 22 are wild.
        /// Symbol 0 is wild in base and free sets, and symbol 11 is the bonus (scatter) symbol in
        /// all three sets.
        /// </summary>
        protected override void InitSymbolLists()
        {
            int index;
            base.InitSymbolLists();
            this._pSymbolArray_Base = new HydraSymbol[13];
            this._pSymbolArray_Free = new HydraSymbol[0x17];
            this._pSymbolArray_HeartAttack = new HydraSymbol[13];
            PhantomRect rectForReel = this._pAssetMap_OAD.GetSymbolRect();
            for (index = 0; index < this._pSymbolArray_Base.Length; index++)
            {
                HydraSymbol symbol = new HydraSymbol(index, this._pAssetMap_OAD._pAnimTileMap_MainStaticSymbols[index], rectForReel.w, rectForReel.h);
                symbol.SetSymbolPay(this.mathModel.GetHydraSymbolPays(index));
                this._pSymbolArray_Base[index] = symbol;
            }
            for (index = 0; index < this._pSymbolArray_Free.Length; index++)
            {
                HydraSymbol symbol2 = new HydraSymbol(index, this._pAssetMap_OAD._pAnimTileMap_FreeStaticSymbols[index], rectForReel.w, rectForReel.h);
                symbol2.SetSymbolPay(this.mathModel.GetHydraSymbolPays(index));
                if (index >= 13)
                {
                    symbol2.SetWildBehavior(true, true);
                }
                this._pSymbolArray_Free[index] = symbol2;
            }
            for (index = 0; index < this._pSymbolArray_HeartAttack.Length; index++)
            {
                HydraSymbol symbol3 = new HydraSymbol(index, this._pAssetMap_OAD._pAnimTileMap_HeartAttackStaticSymbols[index], rectForReel.w, rectForReel.h);
                symbol3.SetSymbolPay(this.mathModel.GetHydraSymbolPays(index));
                this._pSymbolArray_HeartAttack[index] = symbol3;
            }
            this._pSymbolArray_Base[0].SetWildBehavior(true, true);
            this._pSymbolArray_Free[0].SetWildBehavior(true, true);
            this._pSymbolArray_Base[11].SetIsBonusSymbol(true);
            this._pSymbolArray_Free[11].SetIsBonusSymbol(true);
            this._pSymbolArray_HeartAttack[11].SetIsBonusSymbol(true);
        }

        public override void RenderBonusRound()
        {
            base.RenderBonusRound();
            this.RenderGameLayers();
        }

        /// <summary>
        /// Updates and draws the overlay each frame. Bonus objects are drawn in a fixed order, so
        /// later ones draw above earlier ones. The paid-spins remaining count is drawn last, on
        /// top.
        /// </summary>
        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();
            this._pSprite_Timer.Update();
            if (!this.bDisableDeadlySpins)
            {
                this._pButton_DeadlySpins.Update();
                this._pButton_DeadlySpins.Draw();
            }
            this._pBonus_DeadlySpins.UpdateBonus(this.m_bPauseBetweenFreeSpins);
            this._pBonus_DeadlySpins.DrawBonus();
            this._pBonus_HeartAttack.UpdateBonus();
            this._pBonus_HeartAttack.DrawBonus();
            this._pBonus_WildSelction.UpdateBonus();
            this._pBonus_WildSelction.DrawBonus();
            this._pBonus_StakeItOrLeaveIt.UpdateBonus();
            this._pBonus_StakeItOrLeaveIt.DrawBonus();
            this._pBonus_Graveyard.UpdateBonus();
            this._pBonus_Graveyard.DrawBonus();
            this._pBonus_Tally.UpdateBonus();
            this._pBonus_Tally.DrawBonus();
            this._pBonus_DeadlySpins.DrawSpinsReaminingLayer();
        }

        /// <summary>
        /// Draws win backgrounds under the symbol animations, then logo overlays and reel dividers
        /// above them, before the base paylines.
        /// </summary>
        public override void RenderPaylineLayer()
        {
            int iSymbol;
            for (int i = 0; i < 5; i++)
            {
                this._pSprite_SymbolBackGround[i].Update();
                this._pSprite_SymbolBackGround[i].Draw();
            }
            for (iSymbol = 0; iSymbol < 0x17; iSymbol++)
            {
                for (int j = 0; j < 5; j++)
                {
                    this._pSprite_SymbolAnimation[iSymbol][j].Update();
                    this._pSprite_SymbolAnimation[iSymbol][j].Draw();
                }
            }
            for (int k = 0; k < 5; k++)
            {
                this._pSprite_LogoOverlay[k].Update();
                this._pSprite_LogoOverlay[k].Draw();
            }
            this._pSprite_ReelDividers.Update();
            this._pSprite_ReelDividers.Draw();
            base.RenderPaylineLayer();
        }

        public override void RenderReelPlateLayer()
        {
            base.RenderReelPlateLayer();
            this._pBonus_DeadlySpins.DrawBonusBackground();
        }

        /// <summary>
        /// Hides and stops every win animation, background and overlay; used before showing a new
        /// line and at each spin start.
        /// </summary>
        private void ResetAllSymbolAnimation()
        {
            for (int i = 0; i < 0x17; i++)
            {
                for (int j = 0; j < 5; j++)
                {
                    this._pSprite_SymbolAnimation[i][j].SetFadeLevel(0f);
                    this._pSprite_SymbolAnimation[i][j].StopAnimation();
                    this._pSprite_SymbolBackGround[j].SetFadeLevel(0f);
                    this._pSprite_LogoOverlay[j].SetFadeLevel(0f);
                }
            }
        }

        /// <summary>
        /// Polls the current bonus each frame and advances when it completes. When paid spins
        /// finish, their win becomes the bonus win and both queue stages are marked filled. A
        /// payout task is pushed, and the line is added to the active set, which is enabled only
        /// while payout is checked. Analytics are recorded, and the game reports it is ready for a
        /// new spin.
        /// </summary>
        public override void UpdateBonus()
        {
            base.UpdateBonus();
            this.UpdateGameLayers();
            if (this.GetCurrentBonusID() == 0)
            {
                if (this._pBonus_DeadlySpins.GetBonusCompleted())
                {
                    this.m_i64BonusWinAmount = this._pBonus_DeadlySpins.lDeadlySpinsAmountWon;
                    this.m_bFilledPrepayoutBonusQueueThisSpin = true;
                    this.m_bFilledPostpayoutBonusQueueThisSpin = true;
                    this.m_bNeedToCheckPayoutStatus = false;
                    BonusInformation element = new BonusInformation {
                        eTaskType = BonusRoundTasks.PAYOUT,
                        bAddPaylinePayoutsEvent = false,
                        bAddScatterPayoutsEvent = false,
                        bAddBonusOnlyPayoutEvent = false
                    };
                    this.m_BonusQueue.PushBack(element);
                    this._pBonus_DeadlySpins.SetReelsBackToBase();
                    this.pListReelSets.At(0).ClearWinningLines();
                    this.GetAppropriateReelSet().AddWinningLine(this._pBonusInfo_DeadlySpins.line);
                    this.GetAppropriateReelSet().SetIsActive(true);
                    this.CheckPayoutStatus();
                    this.GetAppropriateReelSet().SetIsActive(false);
                    SlotEventDispatcher.Broadcast(new SlotEventRecordSlotAnalytics(this.slotAnalytics));
                    this.slotAnalytics.ClearRetainedData();
                    SlotEventDispatcher.Broadcast(new SlotEventReadyForNewSpin(this.m_iCredits, this.m_eCurrentDenomination));
                }
                else if (PhantomUtil.IsMouseButtonDown())
                {
                    // Clicks go to the paid-spins bonus only while it is still running.
                    this._pBonus_DeadlySpins.HandleMouseClick(this.m_bPauseBetweenFreeSpins);
                }
            }
            else if (this.GetCurrentBonusID() == 2)
            {
                if (this._pBonus_HeartAttack.GetBonusCompleted())
                {
                    // The heart-attack result sets the free-spin rounds before the payout check
                    // moves on.
                    this.iTotalRoundsAwarded = this._pBonus_HeartAttack.GetRoundsAwarded();
                    this.CheckPayoutStatus();
                }
            }
            else if (this.GetCurrentBonusID() == 5)
            {
                if (this._pBonus_StakeItOrLeaveIt.GetBonusCompleted())
                {
                    // A stake starts the next free-spin round: its loop music, more spins and a
                    // zeroed free-spin win. The offset count-up runs once if not already pre-paid.
                    if (this._pBonus_StakeItOrLeaveIt.GetWasFreeSpinsStaked())
                    {
                        this.iFSCurrentRound++;
                        this.pSlotCelebrationManager.InitFreeSpinSamples(this._pAssetMap_OAD._pSamples_FSLoop[this.iFSCurrentRound], null, null);
                        this.pSlotCelebrationManager.StartFreeSpinMusic();
                        this.AdjustNumberOfFreeSpins(this._pBonus_StakeItOrLeaveIt.GetFreeSpinsGiven(), true);
                        this.m_i64FreeSpinWinAmount = 0L;
                        if (!this.bPrePaidForFreeSpins)
                        {
                            if (this._pBonus_DeadlySpins.InFreeSpins())
                            {
                                this.iFreeSpinWinOffset = this._pBonus_DeadlySpins.lDeadlySpinsAmountWon;
                            }
                            else
                            {
                                Debug.Log("Calculating Normal Free Spins Win Offset");
                            }
                            this.pSlotCelebrationManager.ResetWinAmount();
                            this.pSlotCelebrationManager.ResetWinOffset();
                            this.pSlotCelebrationManager.DoPrePayCountup(this.iFreeSpinWinOffset, 250f, PhantomUtil.PhantomGetTimeMS());
                            this.pSlotCelebrationManager.ResetWinOffset();
                            this.bPrePaidForFreeSpins = true;
                            Debug.Log("Reset Again");
                        }
                    }
                    this.CheckPayoutStatus();
                }
            }
            else if (this.GetCurrentBonusID() == 4)
            {
                // When the wild selection ends, wilds are swapped back on reels, the music starts
                // and the win offset is counted up once before spins begin.
                if (this._pBonus_WildSelction.GetBonusCompleted())
                {
                    this.SetSymbolsOnReels();
                    this.pSlotCelebrationManager.StartFreeSpinMusic();
                    if (!this.bPrePaidForFreeSpins)
                    {
                        this.pSlotCelebrationManager.ResetWinAmount();
                        this.pSlotCelebrationManager.ResetWinOffset();
                        this.pSlotCelebrationManager.DoPrePayCountup(this.iFreeSpinWinOffset, 250f, PhantomUtil.PhantomGetTimeMS());
                        this.pSlotCelebrationManager.ResetWinOffset();
                        this.bPrePaidForFreeSpins = true;
                        Debug.Log("Reset Again");
                    }
                    this.CheckPayoutStatus();
                }
                else if (PhantomUtil.IsMouseButtonDown() || this.bInstaSpinsEnabled)
                {
                    this._pBonus_WildSelction.HandleMouseClick();
                }
            }
            else if (this.GetCurrentBonusID() == 6)
            {
                if (this._pBonus_Tally.GetBonusCompleted())
                {
                    this.m_bShownAllWinningPaylines = true;
                    this.CheckPayoutStatus();
                }
            }
            else if ((this.GetCurrentBonusID() == 1) && this._pBonus_Graveyard.GetBonusCompleted())
            {
                // The graveyard win is added to the paid-spins total before moving on.
                this._pBonus_DeadlySpins.AddGraveyardPay(this._pBonus_Graveyard.lGraveyardWin);
                this.CheckPayoutStatus();
            }
        }

        /// <summary>
        /// During free spins, the payout state ends only after every line has been shown, and the
        /// music fades back in then.
        /// </summary>
        protected override bool NeedToFinishPayoutState(float fDelay)
        {
            if (this.m_bDoingFreeSpins)
            {
                if (this.m_bShownAllWinningPaylines)
                {
                    this.pSlotCelebrationManager.FadeInFreeSpinMusic(150f);
                }
                return this.m_bShownAllWinningPaylines;
            }
            return base.NeedToFinishPayoutState(fDelay);
        }

        /// <summary>
        /// Clears per-spin display and cap-guard state. The cap accumulator is reset only outside
        /// free spins, so wins add up across the whole free-spin session. Inside free spins, the
        /// pre-pay flag is cleared instead.
        /// </summary>
        protected override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();
            this.iBonusSymbolsLanded = 0;
            this.ResetAllSymbolAnimation();
            ((OohAahDraculaCelebrations) this.pSlotCelebrationManager).ResetCurrentCelebrationLevel();
            if (!this.m_bDoingFreeSpins)
            {
                this.bFinishedNormalFreeSpins = false;
                this.pValueCapper_WinCap.ResetAccumulatedValue();
            }
            else
            {
                this.bPrePaidForFreeSpins = false;
            }
            this.bHaveIncrementedAccumulatorThisSpin = false;
            this.bFinalWin = false;
            this.bPlayedBankWinSample = false;
            this.iPaylinesDisplayed = 0;
        }

        /// <summary>
        /// While the paid-spins panel is up, a bet change returns the bonus to its choosing state,
        /// and any bet press queues another paid round. The base bet per line is left unchanged.
        /// Otherwise the base handles it. Input-disabled presses are ignored.
        /// </summary>
        public override void SetBetPerLine(long lNewBetPerLineAmount)
        {
            long lOldBetPerLine = this.m_iBetPerLine;
            if (!this.bInputDisabled)
            {
                if (this._pBonus_DeadlySpins.GetDeadlySpinsVisible())
                {
                    if (lOldBetPerLine != lNewBetPerLineAmount)
                    {
                        this._pBonus_DeadlySpins.SetBackToDecisionState();
                    }
                    this.AddDeadlySpinsBonusToCurrent();
                }
                else
                {
                    base.SetBetPerLine(lNewBetPerLineAmount);
                }
            }
        }

        /// <summary>
        /// Sets the maximum bet and spins. While the paid-spins panel is up, only the paid round is
        /// queued, with no charge or reel spin. Tournament mode spins without charging.
        /// </summary>
        public override void DoMaxBet()
        {
            this.m_eGameState = GameStates.SPINNING_REELS;
            this.m_iPaylinesBetCount = this.m_iNumberOfPaylines;
            this.SetBetPerLine(this.m_iMaxBetPerLine);
            if (!this._pBonus_DeadlySpins.GetDeadlySpinsVisible())
            {
                if (!this.m_bTournamentMode)
                {
                    this.ChargeForSpin();
                }
                this.PreSpinCleanUp();
                this.SetAllReelsToSpin();
            }
        }

        public override void DoPlayRepeatBet()
        {
            if (!this.bInputDisabled)
            {
                if (this._pBonus_DeadlySpins.GetDeadlySpinsVisible() && !this._pBonus_DeadlySpins.InFreeSpins())
                {
                    this.AddDeadlySpinsBonusToCurrent();
                }
                else
                {
                    base.DoPlayRepeatBet();
                }
            }
        }

        /// <summary>
        /// Once the transition time passes, 5 ms under insta-spins, ends free spins and returns the
        /// reels to normal. Inside the paid mode, bonus 0 is queued again so paid spins continue.
        /// Otherwise the paid-spins button returns and a payout task is queued. Celebration totals
        /// are cleared, and the payout is checked either way.
        /// </summary>
        public override void UpdateTransitionOutOfFreeSpinMode()
        {
            float transitionOutOfFreeSpinModeDuration = this.GetTransitionOutOfFreeSpinModeDuration();
            if (this.bInstaSpinsEnabled)
            {
                transitionOutOfFreeSpinModeDuration = 5f;
            }
            if ((PhantomUtil.PhantomGetTimeMS() - this.m_fStateUpdateTimer) > transitionOutOfFreeSpinModeDuration)
            {
                this.m_bDoingFreeSpins = false;
                this.AdjustFreeSpinStats();
                SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(this.m_i64FreeSpinWinAmount, this.m_eCurrentDenomination, this.bDreamWorld, this.m_iLastFreeSpinsID));
                this.ClearWinningLines();
                this.CalibrateNormalSpins();
                if (!this._pBonus_DeadlySpins.InFreeSpins())
                {
                    this.bFinishedNormalFreeSpins = true;
                }
                this.pSlotCelebrationManager.ResetWinAmount();
                this.pSlotCelebrationManager.ResetWinOffset();
                this.m_bPaidOutThisSpin = false;
                if (this._pBonus_DeadlySpins.InFreeSpins())
                {
                    this.AddBonusToQueue(this._pBonusInfo_DeadlySpins, this.m_BonusQueue);
                }
                else
                {
                    if (!this.bDisableDeadlySpins)
                    {
                        this._pButton_DeadlySpins.SetVisible(true);
                        this._pButton_DeadlySpins.SetEnabled(true);
                    }
                    BonusInformation element = new BonusInformation {
                        eTaskType = BonusRoundTasks.PAYOUT,
                        bAddPaylinePayoutsEvent = false,
                        bAddScatterPayoutsEvent = false,
                        bAddBonusOnlyPayoutEvent = false
                    };
                    this.m_BonusQueue.PushBack(element);
                }
                this.CheckPayoutStatus();
            }
        }
    }
}
