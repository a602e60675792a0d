/*
 * Supplies the Goldfish slot's audio choices, reel-spin start, winning-line cycling and
 * bonus-start handling, and declares the state enums for its bonuses. The sound getters are
 * overrides that choose a sample from game state, such as the free-spin flags, the current bonus
 * ID or the win-to-bet ratio, and return null when nothing should play. SetAllReelsToSpin
 * broadcasts the spin, starts the music and then either lands every reel at once or starts timed
 * spins. Insta-spin mode skips the pick sounds and lands reels without timing.
 * UpdateBonusTriggeredState shares m_fStateUpdateTimer with the bonus flow and restarts it when
 * the bonus begins.
 */
namespace RENNOTIA.Foundation.Slot.Goldfish
{
    using System;
    using UnityEngine;

    public partial class GoldfishSlotGame : TORVOVANFiveReelSlotGame
    {
        protected static int GoldfishPPlusSlotGameBundleVersion = 1;

        /// <summary>
        /// numberPicked counts from 1, because it indexes the tally arrays at numberPicked - 1.
        /// Characters 3 and 5 use one tally sample whatever the count. A character outside 0–5
        /// still plays the pick sound but queues no tally.
        /// </summary>
        public void PlayPickSound(int character, int numberPicked, float startTime)
        {
            // Insta spins play neither the immediate pick sound nor the queued tally.
            if (bInstaSpinsEnabled)
                return;

            if (character != 5)
                this.pSampleFishFoodPick.Play();
            else
                this.pSampleTurtlePooper.Play();
            // The tally is queued on the sound dummy so that it plays 489 units after startTime,
            // following the immediate pick sound.
            switch (character)
            {
                case 0:
                    this.pSprFFSoundDummy.QueuePlaySound(startTime + 489f, this.pSampleFFGoldFishTally[numberPicked - 1]);
                    break;

                case 1:
                    this.pSprFFSoundDummy.QueuePlaySound(startTime + 489f, this.pSampleFFRedFishTally[numberPicked - 1]);
                    break;

                case 2:
                    this.pSprFFSoundDummy.QueuePlaySound(startTime + 489f, this.pSampleFFPurpleFishTally[numberPicked - 1]);
                    break;

                case 3:
                    this.pSprFFSoundDummy.QueuePlaySound(startTime + 489f, this.pSampleffBlueFishTally);
                    break;

                case 4:
                    this.pSprFFSoundDummy.QueuePlaySound(startTime + 489f, this.pSampleFFGreenFishTally[numberPicked - 1]);
                    break;

                case 5:
                    this.pSprFFSoundDummy.QueuePlaySound(startTime + 489f, this.pSampleTurtleTally);
                    break;
                default:
                    break;
            }
        }

        public override string GetBonusPaidText(long credits)
        {
            // During gold free spins the text carries the current multiplier, for example "Bonus
            // Pays at 3x " followed by the formatted credits.
            if (this.bGoldFreeSpins)
            {
                return "Bonus Pays at " + this.iGoldCurrentMultiplier + "x " + PhantomSlotUtil.GetCreditsString(credits, this.m_eCurrentDenomination, this.m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, this.m_iBetPerLine);
            }
            return base.GetBonusPaidText(credits);
        }

        public override PhantomSample GetCounterLoopSFXFilename(CreditCounterLoopTypes eType)
        {
            if (!this.m_bDoingFreeSpins)
            {
                // Integer division truncates, so winning 149 on a bet of 25 gives 5 and picks the
                // first bang-up. Winning 300 on a bet of 25 gives 12, which fails the < 12 test
                // and picks pSampleBangup4.
                long iRatio = this.GetTotalWinAmount() / this.GetTotalBetAmount();
                if (iRatio < 6L)
                {
                    return this.pSampleBangup1;
                }
                if (iRatio < 12L)
                {
                    return this.pSampleBangup3;
                }
                if (iRatio < 18L)
                {
                    return this.pSampleBangup4;
                }
                if (iRatio < 25L)
                {
                    return this.pSampleBangup5;
                }
                return this.pSampleBangup6;
            }

            // Bonus ID 12 is checked first, so it uses its own bang-up even during gold free
            // spins. Any other free-spin case returns null.
            if (this.GetCurrentBonusID() == 12)
            {
                return this.pSampleBlueBangup;
            }
            else if (this.m_bDoingFreeSpins && this.bGoldFreeSpins)
            {
                return this.pSampleGoldfishBangup;
            }

            return null;
        }

        public override void StartStoryboardMusic(float fFadeInTime)
        {
            if (!this.m_bDoingFreeSpins)
            {
                // Advances to the next spin track, so consecutive base-game spins can start
                // different music. Nothing starts during free spins.
                this.pSampleSpinMusic[this.rworSpinMusic.GetNextIndex()].SetFadeIn(fFadeInTime);
            }
        }

        public override void StopStoryboardMusic(float fFadeOutTime)
        {
            // Uses GetCurrentIndex rather than GetNextIndex so that it fades the same track
            // StartStoryboardMusic chose.
            if (this.pSampleSpinMusic[this.rworSpinMusic.GetCurrentIndex()].IsPlaying())
            {
                this.pSampleSpinMusic[this.rworSpinMusic.GetCurrentIndex()].SetFadeOut(fFadeOutTime);
            }
        }

        public override float GetNorvaTixDuration(int reel)
        {
            // Skill stop is checked first and returns 0 even during anticipation. Otherwise the
            // duration is 250, or 1750 with anticipation.
            float fDuration = 250f;
            if (this.m_bDoingSkillStop)
            {
                return 0f;
            }
            if (this.bDoingAnticipation)
            {
                fDuration += 1500f;
            }
            return fDuration;
        }

        public override void SetAllReelsToSpin()
        {
            // The spin is counted as free when free spins are running or the spin was not paid
            // for.
            SlotEventDispatcher.Broadcast(new SlotEventSpinStarted(this.m_iPaylinesBetCount, this.m_iNumberOfPaylines, this.m_iBetPerLine, this.m_iMaxBetPerLine, this.GetTotalBetAmount(true), this.GetMaxBet(), this.m_bDoingFreeSpins || !this.PaidForSpin(), this.GetTotalFeatureBet(), this.m_iLinesPerBet));
            this.StartStoryboardMusic();
            if (this.bInstaSpinsEnabled)
            {
                // Each reel gets a random position in [0, iMaxReelStop), because Unity's int
                // Random.Range excludes the upper bound. The landed event is raised for every
                // reel, including locked ones, so the normal landing flow runs without animation.
                for (int i = 0; i < this.m_iNumberOfReels; i++)
                {
                    if (!this.IsReelLocked(i))
                    {
                        this.slotReels[i].SetReelPosition(UnityEngine.Random.Range(0, this.slotReels[i].iMaxReelStop));
                    }
                    this.HandleReelLandedEvent(i, 0);
                }
            }
            else
            {
                for (int i = 0; i < this.m_iNumberOfReels; i++)
                {
                    if (!this.IsReelLocked(i))
                    {
                        if (this.bShouldNextSpinBeCheat)
                        {
                            // Reels start 150 apart, so reel 4 starts 600 after reel 0. A cheat
                            // spin lands each unlocked reel on its entry in iCheatSymbols.
                            this.slotReels[i].SpinReel(PhantomUtil.PhantomGetTimeMS() + (150f * (float)i), this.GetNorvaTixDuration(i), this.iCheatSymbols[i], NorvaTixDirections.FORWARDS);
                        }
                        else
                        {
                            this.slotReels[i].SpinReel(PhantomUtil.PhantomGetTimeMS() + (150f * (float)i), this.GetNorvaTixDuration(i), UnityEngine.Random.Range(0, this.slotReels[i].GetNumberOfStops()), NorvaTixDirections.FORWARDS);
                        }
                    }
                }
            }
            // The cheat flag is cleared after every spin, so a cheat applies to one spin only.
            this.bShouldNextSpinBeCheat = false;
            this.PlaySlotSoundEffect(SoundTypes.LEVER_PULL);
            // Only the first five reels are flagged, however many m_iNumberOfReels reports.
            for (int i = 0; i < 5; i++)
            {
                this.slotReels[i].bAlwaysAdjustWhenStopping = true;
            }
            this.RecordSlotAnalyticsThisSpin();
        }

        public override PhantomSample GetStingerSFXFilename(CreditCounterLoopTypes eType)
        {
            // Uses the same truncated win-to-bet bands as GetCounterLoopSFXFilename, so the
            // closing stinger follows the loop band that played.
            if (!this.m_bDoingFreeSpins)
            {
                long iRatio = this.GetTotalWinAmount() / this.GetTotalBetAmount();
                if (iRatio < 6L)
                {
                    return this.pSampleBangup1End;
                }
                if (iRatio < 12L)
                {
                    return this.pSampleBangup2End;
                }
                if (iRatio < 18L)
                {
                    return this.pSampleBangup2End;
                }
                if (iRatio < 25L)
                {
                    return this.pSampleBangup5End;
                }
                return this.pSampleBangup6End;
            }

            if (this.GetCurrentBonusID() == 12)
            {
                return this.pSampleBlueBangupEnd;
            }
            else if (this.m_bDoingFreeSpins && this.bGoldFreeSpins)
            {
                return this.pSampleGoldFishBangupEnd;
            }

            return null;
        }

        public override PhantomSample GetWinningSymbolSoundFilename()
        {
            if (this.m_bDoingFreeSpins)
            {
                return null;
            }
            // Starts below any real win, so a winning line with 0 credits is never chosen.
            int iSymbolType = -1;
            long iHighestCreditsWon = -1;
            for (int i = 0; i < this.currentWinningLines.Size(); i++)
            {
                if (this.currentWinningLines[i].winningLineType == WinningLineTypes.PAYLINE)
                {
                    // For each payline win, the lowest symbol type from 0 to 10 that the line
                    // reports as winning is taken, and the break ignores higher types. The strict
                    // > keeps the earlier line on a tie in credits.
                    for (int j = 0; j < 11; j++)
                    {
                        if (this.currentWinningLines[i].IsWinningSymbolType(j))
                        {
                            if (this.currentWinningLines[i].creditsWon > iHighestCreditsWon)
                            {
                                iHighestCreditsWon = this.currentWinningLines[i].creditsWon;
                                iSymbolType = j;
                            }
                            break;
                        }
                    }
                }
            }

            if (iHighestCreditsWon > 0)
            {
                // Only symbol types 1 to 4 have a sound. Every other type, including 0, falls
                // through to null.
                switch (iSymbolType)
                {
                    case 1:
                        return this.pSampleRsClown;

                    case 2:
                        return this.pSampleRsDiscus;

                    case 3:
                        return this.pSampleRsChiclide;

                    case 4:
                        return this.pSampleRsAngelFish;
                }
            }

            return null;
        }

        public override void AdvanceWinningLines()
        {
            int iPreviousLineIndex = this.m_iCurrentWinningLineIndex;
            // Wraps to the first line and marks all lines as shown once the end is passed. With
            // one winning line the index goes 0 → 1 → 0, so m_bChangedPaylines is not set.
            if (++this.m_iCurrentWinningLineIndex >= this.currentWinningLines.Size())
            {
                this.m_iCurrentWinningLineIndex = 0;
                this.m_bShownAllWinningPaylines = true;
            }
            if (this.m_iCurrentWinningLineIndex != iPreviousLineIndex)
            {
                this.m_bChangedPaylines = true;
            }
            this.paylineRenderer.SetLastPaylineChangedTime();
            this.SetAllWinningSymbolsToAnimate();
            this.RestartSymbolAnimations();
            if (this.NeedsToStopWinningSymbolSoundsWhenPaylinesAdvance())
            {
                this.m_pSampleWinningSymbol.Stop();
                this.m_pSampleWinningWild.Stop();
            }
            if (!this.m_bShownAllWinningPaylines && this.NeedsToPlayWinningSymbolSoundEveryPayline())
            {
                this.PlayWinningSymbolSound();
            }
        }

        /// <summary>
        /// Returns false in this class, so winning-symbol and wild sounds keep playing when the
        /// payline advances.
        /// </summary>
        public bool NeedsToStopWinningSymbolSoundsWhenPaylinesAdvance()
        {
            return false;
        }

        /// <summary>
        /// Returns false in this class, so AdvanceWinningLines does not replay the winning-symbol
        /// sound for each payline.
        /// </summary>
        public bool NeedsToPlayWinningSymbolSoundEveryPayline()
        {
            return false;
        }

        public override PhantomSample GetWinningWildSoundFilename()
        {
            if (this.m_bDoingFreeSpins)
            {
                return null;
            }

            // Cycles the wild sound through rworWinningWild. An index above 2 gives null.
            switch (this.rworWinningWild.GetNextIndex())
            {
                case 0:
                    return this.pSampleWild1;

                case 1:
                    return this.pSampleWild2;

                case 2:
                    return this.pSampleWild3;
                default:
                    return null;
            }
        }

        public override void UpdateBonusTriggeredState()
        {
            // Waits until the time since m_fStateUpdateTimer exceeds the top bonus's
            // fTimeToShowTriggered and bOkToStartBonus allows it. Until then the method does
            // nothing and is polled again.
            if ((PhantomUtil.PhantomGetTimeMS() - this.m_fStateUpdateTimer) > this.m_CurrentBonusStack.Last().fTimeToShowTriggered)
            {
                if (this.bOkToStartBonus())
                {
                    this.m_eGameState = GameStates.DOING_BONUS;
                    this.m_eRenderState = RenderStates.SHOWING_BONUS;
                    int currentBonusID = this.GetCurrentBonusID();
                    bool supportsPostFreeSpins = true;
                    // Bonus IDs 3, 7, 10 and 13 are announced as not supporting post-free-spins.
                    // All others support them.
                    if (currentBonusID == 3 || currentBonusID == 7 || currentBonusID == 10 || currentBonusID == 13)
                    {
                        supportsPostFreeSpins = false;
                    }
                    // The event is broadcast before the winning lines are cleared and InitBonus
                    // runs, so listeners such as the controller react first.
                    SlotEventDispatcher.Broadcast(new SlotEventBonusStarted(this.m_CurrentBonusStack[this.m_CurrentBonusStack.Size() - 1].bHideHUDItems, this.GetCurrentBonusID(), supportsPostFreeSpins));
                    this.ClearWinningLines();
                    this.SetAllSymbolsState(SymbolStates.IDLE);
                    this.InitBonus();
                    // Restarts the timer so that the bonus's own timing counts from its start.
                    this.m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                }
            }
        }

        /// <summary>
        /// Public and explicitly numbered from 0 to 5, unlike the private per-bonus state enums
        /// below.
        /// </summary>
        public enum FishFoodStates
        {
            FF_Initial = 0,
            FF_Wait_For_FF_Pick = 1,
            FF_Reveal_UnPicked = 2,
            FF_Trans_To_Turtle = 3,
            FF_Wait_For_Turtle_Pick = 4,
            FF_Trans_Out = 5
        }

        private enum GoldFishBonusStates
        {
            Initial,
            PickEmInit,
            PickEmWaitForPick,
            PickEmExit
        }

        private enum GreenFishBonusStates
        {
            Initial,
            BowlSlidingIn,
            WaitingForSnareDrum,
            DropInFish,
            SwimToHangoutSpot,
            StaggerBubblePicks,
            WaitingForPlayerToPick,
            ShowingPlayerPrize,
            ShowingPlayerNonPickedPrizes,
            ShowingPlayerTotalWinAmount,
            BowlSlidingOut
        }

        private enum PurpleFishBonusStates
        {
            Initial,
            BowlSlidingIn,
            WaitingForSnareDrum,
            DropInFish,
            BlurpNumberOne,
            BlurpNumberTwo,
            BlurpNumberThree,
            DisplayingWinNum,
            BowlSlidingOut
        }

        private enum RedFishBonusStates
        {
            Initial,
            DropInFish,
            WaitingForPlayerToPick,
            PlayFishActions,
            PauseBetweenFish,
            TransitionToTallyScreen,
            ShowTotalWon,
            TransitionToBaseGame
        }

        private enum SharedBonusCoordsTypes
        {
            BlueBubblesCoord,
            GoldBubblesCoord,
            GreenBubblesCoord,
            PurpleBubblesCoord,
            RedBubblesCoord,
            GreenFishPickABubble,
            GreenFishBonus_Credits_Anim,
            GreenFishBonusCreditsAwardedFontRect,
            GreenFishBubbleArrayPosition1,
            GreenFishBubbleArrayPosition2,
            GreenFishBubbleArrayPosition3,
            GreenFishBubbleArrayPosition4,
            GreenFishBubbleArrayPosition5,
            GreenFishBubbleArrayPosition6,
            GreenFishBubbleArrayPosition7,
            GreenFishBubbleArrayPosition8,
            GreenFishBubbleArrayPosition9,
            GoldFishBonus_Credits_Anim,
            GoldFishBonusCreditsAwardedFontRect,
            GoldFishPickABubble,
            GoldFishBubbleArrayPosition1,
            GoldFishBubbleArrayPosition2,
            GoldFishBubbleArrayPosition3,
            GoldFishBubbleArrayPosition4,
            GoldFishBubbleArrayPosition5,
            PurpleFishDigit1End,
            PurpleFishDigit2End,
            PurpleFishDigit3End,
            PurpleFishDigitStart,
            PurpleFishTimesLineBetDraw,
            PurpleFishBonus_Credits_Anim,
            PurpleFishBonusCreditsAwardedFontRect,
            RedFishBonus_Credits_Anim,
            RedFishBonusCreditsAwardedFontRect,
            RedFishBubbleArrayPosition1,
            RedFishBubbleArrayPosition2,
            RedFishBubbleArrayPosition3,
            RedFishPickABubble,
            RedFish2ndScreenAwardRect,
            TallyScreenTotalWinFontRect
        }

        private enum TransitionBowlDirections
        {
            LEFT,
            RIGHT,
            CENTER
        }

        private enum TransitionTableDirections
        {
            UP,
            DOWN,
            CENTER
        }
    }
}
