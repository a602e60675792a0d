/*
 * Drives the cascade, mirror pickem and free-spin flow by deciding after each spin which bonus
 * tasks go on the task queue, and by running the Init/Update pairs those tasks call.
 * NeedToDoPostSpinEvent sets one need flag in priority order: cascade, free-spin exit, base-game
 * pickem, free-spin entry. FirePostSpinEvent then turns that flag into tasks pushed onto the front
 * of the queue. Each transition and retrigger Update method waits on pSpriteTimer and then calls
 * CheckPayoutStatus. Free spins move play from reel set 0 to reel set 1. ResetMirrors,
 * ResetSpinBasedVariables and the Need/Did flags carry state from one spin to the next.
 */
using System.Linq;

using UnityEngine;
using UnityEngine.UI;

using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra.Alice.EnchantedMirror
{
    public partial class AliceEnchantedMirrorSlotGame : HydraReelSlotGame
    {
        /// <summary>
        /// Symbol index counted across all reel sets for both the free-spin trigger and the
        /// retrigger; three or more starts or extends free spins.
        /// </summary>
        private const int SCATTER_SYMBOL_INDEX = 12;

        /////////////////////////////////////////////////////////////////////////// METHODS
        protected void InitTransInABonus()
        {
            // Queues the curtain drop and its sound at the current time, plus a one-second dummy
            // action so UpdateTransInABonus has something to wait on. Under insta spins nothing is
            // queued.
            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
            
            if (!bInstaSpinsEnabled)
            {
                pSprite_CurtainTransitionIn.QueueStartAnimation(fCurrentTime);
                pSprite_CurtainTransitionIn.QueuePlaySound(fCurrentTime, assetMap_Common.pSample_CurtainComesDown);

                //this way it will always move on to the next thing
                pSpriteTimer.QueueDummyAction(fCurrentTime, 1000.0f); //wait 1 second
            }
        }

        protected void UpdateTransInABonus()
        {
            // Moves on to CheckPayoutStatus only once pSpriteTimer reports that all its queued
            // actions are complete.
            if (pSpriteTimer.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }

        public override void CalibrateFreeSpins()
        {
            base.CalibrateFreeSpins();
            pSlotCelebrationManager.StartFreeSpinMusic();

            // Reel set 0 is the base-game set and set 1 the free-spin set; only one of them is
            // active, visible and broadcasting line info at a time.
            pListReelSets.At(0).SetIsActive(false);
            pListReelSets.At(0).SetIsVisible(false);
            pListReelSets.At(0).SetDoBroadcastLineInfo(false);

            HydraReelSet rs1 = pListReelSets.At(1);
            rs1.SetIsActive(true);
            rs1.SetIsVisible(true);
            rs1.SetDoBroadcastLineInfo(true);
            // Every free-spin reel restarts at strip position 0 before the Alice falling sequence
            // begins.
            for (int i = 0; i < rs1.GetNumberOfReels(); i++)
            {
                rs1.GetReel(i).SetReelPosition(0);
            }
            BeginAliceFalling();
        }

        public override void CalibrateNormalSpins()
        {
            base.CalibrateNormalSpins();

            int i;

            HydraReelSet rs1 = pListReelSets.At(1);
            // Reset(false) empties every mirror overlay on the free-spin reels without animation,
            // so set 1 starts with empty mirrors the next time it is shown.
            for (i = 0; i < rs1.GetNumberOfReels(); i++)
            {
                (rs1.GetReel(i) as AliceEnchantedMirrorSlotReel).Reset(false);
            }

            pListReelSets.At(0).SetIsActive(true);
            pListReelSets.At(0).SetIsVisible(true);
            pListReelSets.At(0).SetDoBroadcastLineInfo(true);

            pListReelSets.At(1).SetIsActive(false);
            pListReelSets.At(1).SetIsVisible(false);
            pListReelSets.At(1).SetDoBroadcastLineInfo(false);
        }

        protected void InitTransInBBonus()
        {
            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

            // Tell the pickem to set up for some mirror popping.
            pMirrorPickem.Reset();

            // The pickem reset and welcome sound happen even under insta spins; only the curtain
            // animation is skipped.
            assetMap_Mirror.GetNextWelcomeChooseAMirrorSound().Play();

            if (!bInstaSpinsEnabled)
            {
                // Flipping playback makes the curtain used by InitTransInABonus run the other way
                // (going up); UpdateTransInBBonus flips it again.
                pSprite_CurtainTransitionIn.FlipAnimationPlayback();
                pSprite_CurtainTransitionIn.QueueStartAnimation(fCurrentTime);
                pSprite_CurtainTransitionIn.QueuePlaySound(fCurrentTime, assetMap_Common.pSample_CurtainGoesUp);

                //this way it will always move on to the next thing
                pSpriteTimer.QueueDummyAction(fCurrentTime, 1000.0f); //wait 1 second
            }
        }

        protected void UpdateTransInBBonus()
        {
            if (pSpriteTimer.ActionsComplete())
            {
                // Undoes the flip made in InitTransInBBonus before moving on.
                pSprite_CurtainTransitionIn.FlipAnimationPlayback();
                CheckPayoutStatus();
            }
        }

        protected void InitTransOutABonus()
        {
            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

            if (!bInstaSpinsEnabled)
            {
                pSlotCelebrationManager.StopFreeSpinMusic(250);

                assetMap_Mirror.pSample_LookingGlassMusicEnding.Play();

                //set up amount
                pSprite_TallyText.SetText(HydraUtil.GetMoneyStringFromPennies(m_i64FreeSpinWinAmount, false, false, true, 1));

                pSprite_CurtainTally.QueueStartAnimation(fCurrentTime);
                pSprite_CurtainTally.QueuePlaySound(fCurrentTime, assetMap_Common.pSample_CurtainComesDown);

                // reveal the tally
                fCurrentTime += 1000.0f;
                pSprite_TallyText.QueueFade(fCurrentTime, 0.0f, 1.0f, 500.0f);

                //this way it will always move on to the next thing
                pSpriteTimer.QueueDummyAction(fCurrentTime, 1000.0f); //wait 1 second
            }
        }

        protected void UpdateTransOutABonus()
        {
            if (pSpriteTimer.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }

        protected void InitTransOutBBonus()
        {
            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

            // The pickem is reset whether or not insta spins are on.
            pMirrorPickem.Reset();

            if (!bInstaSpinsEnabled)
            {
                // hide the tally
                pSprite_TallyText.QueueFade(fCurrentTime, 1.0f, 0.0f, 500.0f);
                // Timeline from t: the tally fades out over the first 500 ms, the curtain runs in
                // reverse from t+500, and the timer holds until t+2500.
                fCurrentTime += 500.0f;

                //bring the curtain back up
                pSprite_CurtainTally.FlipAnimationPlayback();
                pSprite_CurtainTally.QueueStartAnimation(fCurrentTime);
                pSprite_CurtainTally.QueuePlaySound(fCurrentTime, assetMap_Common.pSample_CurtainGoesUp);

                //this way it will always move on to the next thing
                pSpriteTimer.QueueDummyAction(fCurrentTime, 2000.0f); //wait 2 second
            }
        }

        protected void UpdateTransOutBBonus()
        {
            // The curtain's direction is only restored after every queued action has finished.
            if (pSpriteTimer.ActionsComplete())
            {
                //set the curtain back to look at the reels
                pSprite_CurtainTally.FlipAnimationPlayback();
                CheckPayoutStatus();
            }
        }

        protected void InitRetriggerBonus()
        {
            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

            //check if there are any reelsets left to spin - 3 Mirror scatters
            int iMirrorScatters = GetTotalNumberOfSymbolsOnAllReelSets(SCATTER_SYMBOL_INDEX, false);

            //if retrigger
            if (iMirrorScatters < 3)
            {
                // Fewer than three scatters means no retrigger. bRetriggered is cleared here
                // because NeedToDoPostSpinEvent reads it when deciding whether to cascade or to
                // leave free spins.
                bRetriggered = false;
                CheckPayoutStatus();
            }
            else
            {
                // The number of spins added comes from the math model for the exact scatter count
                // found.
                bRetriggered = true;

                //see how many to add based on the amount
                AdjustNumberOfFreeSpins(mathModel.GetNumberOfRetriggerFreeSpins(iMirrorScatters), true);

                //display the retrigger message
                if (!bInstaSpinsEnabled)
                {
                    // Timeline from t: the message fades in from t to t+500, the sound plays at
                    // t+500, the fade-out runs from t+2000 to t+2500, and a final 10 ms timer
                    // action lets UpdateRetriggerBonus finish at about t+2510.
                    pSprite_RetriggerMessage.QueueFade(fCurrentTime, 0.0f, 1.0f, 500.0f);
                    fCurrentTime += 500.0f;

                    pSprite_RetriggerMessage.QueuePlaySound(fCurrentTime, assetMap_Mirror.pSample_en_US_A_OhHooray);
                    fCurrentTime += 1500.0f;

                    pSprite_RetriggerMessage.QueueFade(fCurrentTime, 1.0f, 0.0f, 500.0f);
                    fCurrentTime += 500.0f;

                    //this way it will always move on to the next thing
                    pSpriteTimer.QueueDummyAction(fCurrentTime, 10.0f);
                }
            }
        }

        protected void UpdateRetriggerBonus()
        {
            if (pSpriteTimer.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }

        /////////////////////// BASE GAME
        protected string GetMoneyStringForMirrorPickem(int iValue)
        {
            // Pickem values are in bet-per-line units: a value of 5 at 20 pennies per line formats
            // 100 pennies. The third argument is true only when the bet per line is 100 pennies or
            // more.
            return HydraUtil.GetMoneyStringFromPennies(iValue * m_iBetPerLine, true, (m_iBetPerLine >= 100), true, 1);
        }

        protected void ResetMirrors()
        {
            int i;

            // Works on the reel set in play: set 1 during free spins, set 0 otherwise. Restarting
            // the cascade counter at 0 lets NeedToDoPostSpinEvent allow up to four cascades again.
            HydraReelSet pReels = pListReelSets.At((m_bDoingFreeSpins) ? 1 : 0);

            iNumberOfCascades = 0;
            for (i = 0; i < pReels.GetNumberOfReels(); i++)
            {
                (pReels.GetReel(i) as AliceEnchantedMirrorSlotReel).Reset(m_bDoingFreeSpins);
            }

            if (!m_bDoingFreeSpins)
            {
                // The pickem is possible only when the math model allows it and no random bonus is
                // current (ID 0). The free-spin and pickem flags are reset only in the base game,
                // so they are left untouched during free spins.
                bMathModelSaysPickemIsPossible = (mathModel as AliceEnchantedMirrorMathModel).ShouldWeDoBaseGameCasadePickem() && iCurrentRandomBonusID == 0;

                bNeedToDoFreeSpins = false;
                bDidFreeSpins = false;

                bNeedToMirrorPickem = false;
                bDidMirrorPickem = false;
            }

            bNeedToCascade = false;

            pMirrorPickem.Reset();
        }

        protected override bool NeedToDoPostSpinEvent()
        {
            // Checks run in priority order and return at the first match. bNeedToCascade is
            // cleared first so a value left from an earlier call cannot fire another cascade.
            bNeedToCascade = false;

            if (iNumberOfCascades < 4) //make sure it doesn't cascade more than 4 times, also it doesn't need to cascade if there are no character mirrors
            {
                //would rather just check if a win on paline exists, instead of a check per mirror, but the reels don't know about paylines at this point so this is the next best thing for now
                if (WinningMirrorsPresent() || bRetriggered)
                {
                    //cascade the symbols
                    bNeedToCascade = true;
                    return true;
                }
            }

            // Leave free spins once no spins remain, the exit has not already been queued this
            // spin, and no retrigger has just added spins.
            if (m_bDoingFreeSpins && !bDidTransOut && m_iNumberOfFreeSpins == 0 && !bRetriggered)
            {
                bNeedToTransOut = true;
                return true;
            }

            // The base-game pickem needs at least one cascade in this spin; it is also blocked
            // once bDidTransOut is set.
            if (!m_bDoingFreeSpins && !bDidMirrorPickem && iNumberOfCascades > 0 && bMathModelSaysPickemIsPossible && !bDidTransOut)
            {
                bNeedToMirrorPickem = true;
                return true;
            }

            // Free spins start on three or more scatters unless bTestBaseGameOnly is set;
            // bDidFreeSpins stops the same spin from triggering them twice.
            if (!m_bDoingFreeSpins && !bDidFreeSpins && GetTotalNumberOfSymbolsOnAllReelSets(SCATTER_SYMBOL_INDEX, false) >= 3 && !bTestBaseGameOnly)
            {
                bNeedToDoFreeSpins = true;
                return true;
            }
            return false;
        }

        protected bool WinningMirrorsPresent()
        {
            // Returns true at the first mirror spot on the active set that a winning payline
            // passes through. Reels flagged in bAliceFullReelWildLocations are skipped. Only
            // visible rows 1 through the visible count are checked, not the extra rows above and
            // below.
            HydraReelSet pReels = pListReelSets.At((m_bDoingFreeSpins) ? 1 : 0);
            for (int iReel = 0; iReel < pReels.GetNumberOfReels(); iReel++)
            {
                if (bAliceFullReelWildLocations[iReel]) //Alice wilds should not change
                {
                    continue;
                }

                for (int iRow = 1; iRow < pReels.GetReel(iReel).GetNumberOfVisibleRows() + 1; iRow++)
                {
                    // BaseSymbolIsMirror reads the strip symbol under any overlay, so a mirror row
                    // still counts as a mirror after it has been filled.
                    if ((pReels.GetReel(iReel) as AliceEnchantedMirrorSlotReel).BaseSymbolIsMirror(iRow) &&
                        pReels.DoesAWinningPaylineTouchSymbolSpot(iReel, iRow, true, GetTotalBetAmount(true)))
                    {
                        return true;
                    }
                }

            }

            return false;
        }

        protected override void FirePostSpinEvent()
        {
            //Base will handle the default
            base.FirePostSpinEvent();

            // PushFront puts each task ahead of the one before it, so the pushes are made in
            // reverse. After a cascade the front of the queue reads Vanish, Cascade, Retrigger
            // (free spins only), then Payout.
            if (bNeedToCascade)
            {
                iNumberOfCascades++;

                GetRelevantTaskQueue().PushFront(GetPayoutEvent(false));

                //add retrigger task if doing free spins
                if (m_bDoingFreeSpins)
                {
                    GetRelevantTaskQueue().PushFront(GetRetriggerBonus());
                }

                //add the cascade task
                GetRelevantTaskQueue().PushFront(GetCascadeBonus());

                //add the vanish task to the queue
                GetRelevantTaskQueue().PushFront(GetVanishBonus());

                CheckPayoutStatus();
            }
            else if (bNeedToTransOut && !bDidTransOut)
            {
                // The Did flag is set before queueing, so the exit is queued at most once per
                // spin; the pickem branch below works the same way.
                bDidTransOut = true;
                GetRelevantTaskQueue().PushFront(GetTransOutABonus());
                CheckPayoutStatus();
            }
            else if (bNeedToMirrorPickem && !bDidMirrorPickem) //do pickems in base game
            {
                bDidMirrorPickem = true;
                GetRelevantTaskQueue().PushFront(GetMirrorPickemBonus());
                CheckPayoutStatus();
            }
            else if (bNeedToDoFreeSpins)
            {
                bDidFreeSpins = true;
                // The resulting order at the front of the queue is TransInA, FreeSpin, TransOutB,
                // then this base-game Payout.
                GetRelevantTaskQueue().PushFront(GetPayoutEvent(false));

                GetRelevantTaskQueue().PushFront(GetTransOutBBonus());
                GetRelevantTaskQueue().PushFront(GetFreeSpinBonus());
                GetRelevantTaskQueue().PushFront(GetTransInABonus());

                CheckPayoutStatus();
            }
        }

        /////////////////////////// Reels
        public override void SetAllReelsToSpin()
        {
            //this needs to come before any subsequent vanish/fall effects, it will sort out the reset and set the 'Mirrored' symbols to let base game tiles show through
            if (m_bDoingFreeSpins)
            {
                // During free spins the base SetAllReelsToSpin is not called. Instead this
                // broadcasts the spin-started event itself and starts storyboard music.
                // ResetMirrors then animates the old overlays away through Reset(true), and only
                // after that are the post-spin variables set up.
                SlotEventDispatcher.Broadcast(new SlotEventSpinStarted(m_iPaylinesBetCount, m_iNumberOfPaylines, m_iBetPerLine, m_iMaxBetPerLine, GetTotalBetAmount(true), GetMaxTotalBetAmount(true), m_bDoingFreeSpins || !PaidForSpin(), GetTotalFeatureBet(), m_iLinesPerBet, true, m_strEncouragementText));
                StartStoryboardMusic(800.0f);

                ResetMirrors();
                SetupPostSpinVariables();
            }
            else
            {
                base.SetAllReelsToSpin();
            }

        }

        public override void UpdateSpinningReelsState()
        {
            //this needs to take into account wins that occurred during free spin that wouldn't have been noticed because the reels were all 'spinning'
            if (m_bDoingFreeSpins)
            {
                // Holds in this state until the reels report that their vanish sprites have
                // finished.
                if (ReelsAreDoneVanishing())
                {
                    // Last comes from System.Linq; it marks the newest bonus-stack entry as having
                    // its payout tasks set. PushBack appends in call order, so MirrorPickem,
                    // Cascade, Retrigger and Payout run after anything already queued.
                    m_CurrentBonusStack.Last().m_bSetPayoutTasks = true;

                    //need to update the post spin tasks before proceeding, by pushing it on the end
                    GetRelevantTaskQueue().PushBack(GetMirrorPickemBonus());
                    GetRelevantTaskQueue().PushBack(GetCascadeBonus());
                    GetRelevantTaskQueue().PushBack(GetRetriggerBonus());
                    GetRelevantTaskQueue().PushBack(GetPayoutEvent(false));

                    base.UpdateSpinningReelsState();
                }
            }
            else
            {
                base.UpdateSpinningReelsState();
            }
        }

        public override void StartCountup(long winAmount)
        {
            // Ambient music fades out over 150 ms while the win counts up; UpdatePayingOutState
            // and HandleFinishedPayout fade it back in.
            FadeOutAmbientMusic(150.0f);

            base.StartCountup(winAmount);
        }

        public override void UpdatePayingOutState()
        {
            // Fades ambient music back in once the celebration amount stops adjusting, or at once
            // under insta spins, but only while the finished-payout flag is still unset.
            if (!pSlotCelebrationManager.IsWinAmountAdjusting() || bInstaSpinsEnabled)
            {
                if (!m_bBroadcastedFinishedPayout)
                {
                    FadeInAmbientMusic(150.0f);
                }
            }

            base.UpdatePayingOutState();
        }

        protected override bool NeedToFinishPayoutState(float fDelay)
        {
            // && binds tighter than ||. The state finishes when the bonus queue is empty or its
            // next task is a payout, and all winning paylines have been shown. It also finishes
            // whenever more than fDelay ms have passed since m_fStateUpdateTimer.
            return (m_BonusQueue.Size() == 0 || m_BonusQueue.First().eTaskType == BonusRoundTasks.PAYOUT) && m_bShownAllWinningPaylines || PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > fDelay;
        }

        private void HandleFinishedPayout(SlotEvent se)
        {
           FadeInAmbientMusic(150.0f);
        }

        /////////////////////////////////////////////////////////////////////////// MEMORY MANAGEMENT
        public override void AddSlotEventListeners()
        {
            base.AddSlotEventListeners();
            // The same handler is removed in RemoveSlotEventListeners, so these two calls must
            // stay paired.
            SlotEventDispatcher.AddSlotEventListener((SlotEventTypes.FINISHED_PAYOUT), HandleFinishedPayout);
        }

        public override void RemoveSlotEventListeners()
        {
            base.RemoveSlotEventListeners();
            SlotEventDispatcher.RemoveSlotEventListener((SlotEventTypes.FINISHED_PAYOUT), HandleFinishedPayout);
        }

        protected override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();

            // Per-spin flags go back to their defaults, and the free-spin mirror multiplier
            // restarts at 1.
            bDoingRandomBonus = false;
            iNumberOfBonusSymbols = 0;
            iFSMirrorMultiplier = 1;
            bNeedToTransOut = false;
            bDidTransOut = false;

            // Clears the wild locations, multipliers and graphics of whichever random bonus ID is
            // current, before SetBonusToTrigger runs further down.
            switch (iCurrentRandomBonusID)
            {
                case 3:
                    ClearCheshireCatWildLocations();
                    ClearCheshireCatWildGraphics();
                    break;
                case 1:
                    ClearAliceWildLocations();
                    ClearAliceWildGraphics();
                    break;
                case 5:
                    ClearCaterpillarMultipliers();
                    ClearCaterpillarGraphics();
                    break;
                case 4:
                    ClearQueenWildsGraphics();
                    break;
                default:
                    break;
            }

            //this needs to be broadcast so that the engine doesn't mark the current random round as unplayed
            if (bInstaSpinsEnabled && 0 < lTotalCascadeWinAmmount)
            {
                // The event ID is iBonusTracker plus a fixed offset, and the amount is the cascade
                // total scaled by the caterpillar multiplier; both values are reset right after.
                SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent((iBonusTracker + 16), (int)lTotalCascadeWinAmmount * iCaterpillarMultiplierValue));
            }
            lTotalCascadeWinAmmount = 0;

            iBonusTracker = 0;

            if (!m_bDoingFreeSpins)
            {
                pIdleAnims.StartIdleAnimations();
            }
            // SetBonusToTrigger must run before ResetMirrors, which reads iCurrentRandomBonusID to
            // decide whether the pickem is possible.
            SetBonusToTrigger();
            ResetMirrors();
        }

        public int[][] GetMirrorSymbols()
        {
            // Returns the field's array itself, so callers share and can change the same jagged
            // array.
            return iMirrorSymbols;
        }

        public override void OnDestroy()
        {
            // Storyboard music is stopped before the base teardown runs.
            GetStoryboardMusicSample().Stop();
            base.OnDestroy();
        }
    }
}
