/*
 * Runs the timed bonus sequences as state machines: the per-clock reveal, credit count-up and end
 * steps, the mic bonus start screen that waits for a touch, the mic tally screen and the
 * five-of-a-kind banner. Enter methods queue fades, moves, sounds and animations at absolute
 * times, and then a dummy action on pSprite_BonusTimer for when the step ends. Most Update methods
 * poll that timer and switch once it is done. The switch methods run Exit on the current
 * iBonusSubstate, then Enter on the new one with the same timestamp. Insta-spin mode skips most
 * visuals and timer actions but keeps the prize bookkeeping.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.Titanic
{
    public partial class TitanicSlotGame
    {
        /// <summary>
        /// Picks the reveal from the prize of the reel under the first queued clock position: 4
        /// shows an extra spin, 5 a locked wild, and any other value a credit award. Each reveal
        /// returns how long it runs, so the timer's dummy action lands when the reveal ends. For
        /// example, a locked wild started at 5000 returns 1750, and the timer is set for 6750.
        /// </summary>
        private void EnterClockLandingRevealPrizeSubstate(int iPreviousState, float fStartTime)
        {
            float fAbsoluteStartTime = fStartTime;
            SlotSymbolPosition atPosition = pList_ClockPositionsThisSpin.First();
            long iPrize = GetClockPrizeForReel(atPosition.reel);
            switch (iPrize)
            {
                case 4:
                    fAbsoluteStartTime += RevealExtraSpin(fAbsoluteStartTime, atPosition);
                    break;

                case 5:
                    fAbsoluteStartTime += RevealLockedWild(fAbsoluteStartTime, atPosition);
                    break;

                default:
                    fAbsoluteStartTime += RevealCreditAward(fAbsoluteStartTime, atPosition);
                    break;
            }
            // Only outside insta-spin mode does the bonus timer get an action to wait on for this
            // reveal.
            if (!bInstaSpinsEnabled) pSprite_BonusTimer.QueueDummyAction(fAbsoluteStartTime, 1.0f);
        }

        private void UpdateClockLandingRevealPrizeSubstate()
        {
            if (pSprite_BonusTimer.ActionsComplete())
            {
                // Moves on once the dummy action queued on entry has finished.
                int iNextState = GetNextSubstateAfterReveal();
                SwitchToClockLandingSubstate(iNextState);
            }
        }

        private int GetNextSubstateAfterReveal()
        {
            // Reads iMicPrizes directly for the head position's reel. A 4 or 5 goes to substate
            // 0x05, the same target the credit count-up switches to when it is done. Every other
            // prize goes to 0x0F.
            SlotSymbolPosition atPosition = pList_ClockPositionsThisSpin.First();
            if (iMicPrizes[atPosition.reel] == 5 || iMicPrizes[atPosition.reel] == 4) return 0x05;
            return 0x0F;
        }

        private void ExitClockLandingRevealPrizeSubstate(int iNextSubstate, float fStartTime)
        {
            float fAbsoluteStartTime = fStartTime;
            SlotSymbolPosition atPosition = pList_ClockPositionsThisSpin.First();
            float fFadeOutDuration = 250.0f;
            // The free spin graphic is cut at once. Only a move to 0x0F leaves the credit text,
            // its background and the grey circle showing, and
            // UpdateClockLandingCreditCountupSubstate writes into that same text.
            pSprite_MicFreeSpin.SetFadeLevel(0.0f);
            if (iNextSubstate != 0x0F)
            {
                pSprite_MicCreditsBackground.SetFadeLevel(0.0f);
                pSprite_MicCreditsText.SetFadeLevel(0.0f);
                // Fades the grey circle from whatever level it has reached down to zero over 250
                // ms, so a fade-in that was cut short does not jump.
                if (!bInstaSpinsEnabled) pSprites_GreyCircles[atPosition.reel][atPosition.row].QueueFade(fAbsoluteStartTime, pSprites_GreyCircles[atPosition.reel][atPosition.row].GetFadeLevel(), 0.0f, fFadeOutDuration);
            }
        }

        /// <summary>
        /// Plays the locking sound. After 1000 ms it shows and animates the wild appearance at the
        /// clock's cell. After another 750 ms it fades the payline locked wild in and hides the
        /// appearance 200 ms later. The returned length counts only to the payline fade, 1750 ms,
        /// so the bonus timer does not cover the 200 ms hide. In insta-spin mode nothing is queued
        /// and 0 is returned.
        /// </summary>
        private float RevealLockedWild(float fStartTime, SlotSymbolPosition atPosition)
        {
            float fTotalLength = fStartTime;
            if (!bInstaSpinsEnabled)
            {
                pSprite_Sounds.QueuePlaySound(fTotalLength, pAssetMap_Sounds.pSample_TI_MIC_LockingWild);
                fTotalLength += 1000.0f;
                pSprites_LockWildAppearances[atPosition.reel][atPosition.row].QueueFade(fTotalLength, 0.0f, 1.0f, 0.0f);
                pSprites_LockWildAppearances[atPosition.reel][atPosition.row].QueueStartAnimation(fTotalLength);
                fTotalLength += 750.0f;
                pSprites_LockWildsOnPaylines[atPosition.reel][atPosition.row].QueueFade(fTotalLength, 0.0f, 1.0f, 1.0f);
                pSprites_LockWildAppearances[atPosition.reel][atPosition.row].QueueFade(fTotalLength + 200.0f, 1.0f, 0.0f, 0.0f);
            }
            return fTotalLength - fStartTime;
        }

        /// <summary>
        /// Centres the free spin graphic on the clock's symbol even in insta-spin mode, then fades
        /// it in, animates it and plays the +1 sound. The returned length is the sound sample's
        /// length in every mode, so the reveal lasts exactly as long as that sound.
        /// </summary>
        private float RevealExtraSpin(float fStartTime, SlotSymbolPosition atPosition)
        {
            float fTotalLength = fStartTime;
            HydraReelSet reelSet = pListReelSets.At(iCurrentReelSet);
            pSprite_MicFreeSpin.SetMidPosition(reelSet.GetSymbolMidPosition(atPosition.reel, atPosition.row));
            if (!bInstaSpinsEnabled)
            {
                pSprite_MicFreeSpin.QueueFade(fTotalLength, 0.0f, 1.0f, 0.0f);
                pSprite_MicFreeSpin.QueueStartAnimation(fTotalLength);
                pSprite_Sounds.QueuePlaySound(fTotalLength, pAssetMap_Sounds.pSample_TI_MIC_Plus1FG);
            }
            fTotalLength += pAssetMap_Sounds.pSample_TI_MIC_Plus1FG.GetSampleLength();
            return fTotalLength - fStartTime;
        }

        /// <summary>
        /// Plays the credit win sound and fades the grey circle in over 250 ms. It shows the credit
        /// text and its animated background centred on the clock's symbol. The return is the 250 ms
        /// flash time in every mode, so the timer waits only for the circle, not for the sound.
        /// </summary>
        private float RevealCreditAward(float fStartTime, SlotSymbolPosition atPosition)
        {
            float fTotalLength = fStartTime;
            float fFlashTime = 250.0f;
            float fGreyGraphicsDelay = fFlashTime;
            HydraReelSet reelSet = pListReelSets.At(iCurrentReelSet);
            if (!bInstaSpinsEnabled)
            {
                pSprite_Sounds.QueuePlaySound(fTotalLength, pAssetMap_Sounds.pSample_TI_MIC_CreditWin);
                pSprites_GreyCircles[atPosition.reel][atPosition.row].QueueFade(fTotalLength, 0.0f, 1.0f, fFlashTime);
                // Starts the text at a zero amount with the same formatting arguments the count-up
                // update uses, so the style does not change once counting begins.
                pSprite_MicCreditsText.SetText(HydraUtil.GetMoneyStringFromPennies(0L, true, m_iBetPerLine >= 100, true, 1));
                pSprite_MicCreditsBackground.SetMidPosition(reelSet.GetSymbolMidPosition(atPosition.reel, atPosition.row));
                pSprite_MicCreditsText.SetMidPosition(reelSet.GetSymbolMidPosition(atPosition.reel, atPosition.row));
                pSprite_MicCreditsBackground.QueueFade(fTotalLength, 0.0f, 1.0f, 0.0f);
                pSprite_MicCreditsBackground.QueueStartAnimation(fTotalLength);
                pSprite_MicCreditsText.QueueFade(fTotalLength, 0.0f, 1.0f, 0.0f);
            }
            fTotalLength += fGreyGraphicsDelay;
            return fTotalLength - fStartTime;
        }

        // clock landing credit countup /
        private void EnterClockLandingCreditCountupSubstate(int iPreviousSubstate, float fStartTime)
        {
            // Counts the prize up over the credit win sound's length minus 1000 ms, then idles for
            // 1000 ms. For example, a 4000 ms sample gives a 3000 ms count and a timer set at
            // start + 4000.
            SlotSymbolPosition atPosition = pList_ClockPositionsThisSpin.First();
            float fRotationTime = pAssetMap_Sounds.pSample_TI_MIC_CreditWin.GetSampleLength() - 1000.0f;
            float fIdleTime = 1000.0f;
            long iPrize = GetClockPrizeForReel(atPosition.reel);
            float fAbsoluteStartTime = fStartTime;
            // The clock prize is scaled by the bet per line before it joins the running
            // i64BonusAward. For example, prize 3 at 50 per line adds 150 pennies. This happens in
            // insta-spin mode too.
            iPrize *= m_iBetPerLine;
            i64BonusAward += iPrize;
            // The accumulator is reset for each clock, so the text shows only this clock's award,
            // not the running total.
            micClockAccumulator.Reset();
            micClockAccumulator.Add(iPrize, fRotationTime, fAbsoluteStartTime);
            fAbsoluteStartTime += fRotationTime + fIdleTime;
            if (!bInstaSpinsEnabled) pSprite_BonusTimer.QueueDummyAction(fAbsoluteStartTime, 1.0f);
        }

        private void UpdateClockLandingCreditCountupSubstate()
        {
            // Advanced every frame so the shown amount follows the count. The switch to 0x05 waits
            // for the 1000 ms idle as well.
            micClockAccumulator.Update();
            pSprite_MicCreditsText.SetText(HydraUtil.GetMoneyStringFromPennies(micClockAccumulator.GetCurrentValue(), true, m_iBetPerLine >= 100, true, 1));
            if (pSprite_BonusTimer.ActionsComplete()) SwitchToClockLandingSubstate(0x05);
        }

        private void ExitClockLandingCreditCountupSubstate(int iNextState, float fStartTime)
        {
            float fAbsoluteStartTime = fStartTime;
            SlotSymbolPosition atPosition = pList_ClockPositionsThisSpin.First();
            float fFadeOutDuration = 250.0f;
            // Hides the credit graphics at once and fades the grey circle from its current level
            // over 250 ms.
            pSprite_MicCreditsBackground.SetFadeLevel(0.0f);
            pSprite_MicCreditsText.SetFadeLevel(0.0f);
            if (!bInstaSpinsEnabled) pSprites_GreyCircles[atPosition.reel][atPosition.row].QueueFade(fAbsoluteStartTime, pSprites_GreyCircles[atPosition.reel][atPosition.row].GetFadeLevel(), 0.0f, fFadeOutDuration);
        }

        // clock landing end /
        private void EnterClockLandingEndState(int iPreviousState, float fStartTime)
        {
            SlotSymbolPosition atPosition;
            int iPrize;
            // Only this step removes the head position. The reveal and count-up steps looked at
            // the same entry through First().
            atPosition = pList_ClockPositionsThisSpin.PopFront();
            // The prize is read before SetNewClockPrizeForReel replaces it below. Wild prizes lock
            // the cell and prize 4 grants one free spin; other prizes change nothing here.
            iPrize = GetClockPrizeForReel(atPosition.reel);
            if (IsPrizeAWild(iPrize)) isALockedWild[atPosition.reel][atPosition.row] = true;
            else if (iPrize == 4) AdjustNumberOfFreeSpins(1, true);
            // Re-applies the wild symbol type on every locked cell, including the one just marked.
            SetSymbolTypesForLockedWilds();// cosmetic /
            // The reel gets its next prize only after this one was applied, so a later clock on
            // the same reel reads the new value.
            SetNewClockPrizeForReel(atPosition.reel);
        }

        private void UpdateClockLandingEndState()
        {
            // Entry queues no timer action, so this advances as soon as the bonus timer has
            // nothing left from the earlier steps.
            if (pSprite_BonusTimer.ActionsComplete())
            {
                int iNextState = GetNextClockLandingState();
                SwitchToClockLandingSubstate(iNextState);
            }
        }

        private int GetNextClockLandingState()
        {
            // -1 ends the clock sequence once no queued positions remain; otherwise the substate
            // goes to 0x00.
            return pList_ClockPositionsThisSpin.Size() == 0 ? -1 : 0x00;
        }

        private void ExitClockLandingEndState(int iNextSubstate, float fStartTime)
        {
            // Only when the whole sequence ends is the accumulated i64BonusAward copied into the
            // bonus win amount.
            if (iNextSubstate == -1) m_i64BonusWinAmount = i64BonusAward;
        }

        /// <summary>
        /// Sets locked cells to symbol type 40 and never resets other cells. Row index 0 of each
        /// reel is skipped because the inner loop starts at 1.
        /// </summary>
        private void SetSymbolTypesForLockedWilds()
        {
            int iLockedWildReel;
            int iLockedWildRow;
            HydraReelSet reelSet = pListReelSets.At(iCurrentReelSet);
            for (iLockedWildReel = 0; iLockedWildReel < isALockedWild.Length; iLockedWildReel++)
            {
                for (iLockedWildRow = 1; iLockedWildRow < isALockedWild[iLockedWildReel].Length; iLockedWildRow++)
                {
                    if (isALockedWild[iLockedWildReel][iLockedWildRow]) reelSet.SetSymbolType(iLockedWildReel, iLockedWildRow, 40);
                }
            }
        }

        /// <summary>
        /// Fades the banner in over 500 ms with its sound, holds it for 1800 ms and fades it out
        /// over 500 ms, so it is gone 2800 ms after start. This is queued in every mode. The timer
        /// ends right after the fade-in, so payout checking resumes while the banner still shows.
        /// InitMicTallyBonus cuts it off with FadeOutFiveOfAKindNow.
        /// </summary>
        private void InitFiveOfAKindBonus()
        {
            float fFadeTime = 500.0f;
            float fAbsoluteStartTime = PhantomUtil.PhantomGetTimeMS();
            float fFlashTime = 1800.0f;
            pSprite_FoaK.QueueFade(fAbsoluteStartTime, 0.0f, 1.0f, fFadeTime);
            pSprite_Sounds.QueuePlaySound(fAbsoluteStartTime, pAssetMap_Sounds.pSample_TI_BG_5aK);
            fAbsoluteStartTime += fFadeTime;
            pSprite_FoaK.QueueFade(fAbsoluteStartTime + fFlashTime, 1.0f, 0.0f, fFadeTime);
            pSprite_BonusTimer.QueueDummyAction(fAbsoluteStartTime, 1.0f);
        }

        private void UpdateFiveOfAKindBonus()
        {
            if (pSprite_BonusTimer.ActionsComplete()) CheckPayoutStatus();
        }

        // Mic bonus //
        private void InitMicWaitToStartBonus()
        {
            // Clears earlier locked wilds and deals the starting clock prizes before the intro
            // begins.
            ResetLockedWildStatuses();
            SetupInitialClockPrizes();
            // Exit is dispatched on whatever iBonusSubstate held before. If that value matches one
            // of this machine's substates, that substate's exit method runs.
            SwitchToMicWaitToStartState(0x07);
        }

        private void UpdateMicWaitToStartBonus()
        {
            switch (iBonusSubstate)
            {
                case 0x07:
                    UpdateMicWaitToStartIntroSubstate();
                    break;

                case 0x00:
                    UpdateMicWaitToStartMoveDownSubstate();
                    break;

                case 0x01:
                    UpdateMicWaitToStartWaitSubstate();
                    break;

                case 0x05:
                    UpdateMicWaitToStartMoveUpSubstate();
                    break;

                case 0x06:
                    UpdateMicWaitToStartExitSubstate();
                    break;
            }
        }

        private void SwitchToMicWaitToStartState(int iNewState)
        {
            // Enter receives the old substate as its previous state because iBonusSubstate is
            // updated last. Switching to -1 runs only the exit, since no Enter case matches.
            float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
            ExitMicWaitToStartState(iNewState, iBonusSubstate, fCurrentTime);
            EnterMicWaitToStartState(iNewState, iBonusSubstate, fCurrentTime);
            iBonusSubstate = iNewState;
        }

        private void EnterMicWaitToStartState(int iNextState, int iPreviousState, float fStartTime)
        {
            switch (iNextState)
            {
                case 0x07:
                    EnterMicWaitToStartIntroSubstate(iPreviousState, fStartTime);
                    break;

                case 0x00:
                    EnterMicWaitToStartMoveDownSubstate(iPreviousState, fStartTime);
                    break;

                case 0x01:
                    EnterMicWaitToStartWaitSubstate(iPreviousState, fStartTime);
                    break;

                case 0x05:
                    EnterMicWaitToStartMoveUpSubstate(iPreviousState, fStartTime);
                    break;

                case 0x06:
                    EnterMicWaitToStartExitSubstate(iPreviousState, fStartTime);
                    break;
            }
        }

        private void ExitMicWaitToStartState(int iNextState, int iCurrentSubstate, float fStartTime)
        {
            switch (iCurrentSubstate)
            {
                case 0x07:
                    ExitMicWaitToStartIntroSubstate(iNextState, fStartTime);
                    break;

                case 0x00:
                    ExitMicWaitToStartMoveDownSubstate(iNextState, fStartTime);
                    break;

                case 0x01:
                    ExitMicWaitToStartWaitSubstate(iNextState, fStartTime);
                    break;

                case 0x05:
                    ExitMicWaitToStartMoveUpSubstate(iNextState, fStartTime);
                    break;

                case 0x06:
                    ExitMicWaitToStartExitSubstate(iNextState, fStartTime);
                    break;
            }
        }

        // mic intro //
        private void EnterMicWaitToStartIntroSubstate(int iPreviousState, float fStartTime)
        {
            // Outside insta-spin mode, everything below starts 1200 ms after entry: the transition
            // movie, its voice-over, the black backdrop, and the hiding of the info and jackpot
            // texts.
            float fAbsoluteStartTime = fStartTime;
            float fIntroLength = 1200.0f;
            pSprite_OverlayMovie.nullPointers();
            pPalette_MicCheats.SetVisible(PhantomGame.CONFIG_IsCheatingEnabled);
            pPalette_MicCheats.SetActive(PhantomGame.CONFIG_IsCheatingEnabled);
            if (!bInstaSpinsEnabled)
            {
                pPalette_MicCheats.SetVisible(PhantomGame.CONFIG_IsCheatingEnabled);
                pPalette_MicCheats.SetActive(PhantomGame.CONFIG_IsCheatingEnabled);
                fAbsoluteStartTime += fIntroLength;
            }
            UpdateReelPlateLayer();
            // These two run in both modes; in insta-spin mode they take effect at the entry time.
            QueueSetBaseInfotextEnabled(fAbsoluteStartTime, false);
            QueueFadeForJackpotValueTextsFromCurrentFade(fAbsoluteStartTime, 0.0f, 0.0f);
            if (!bInstaSpinsEnabled)
            {
                pSprite_OverlayMovie.SetScale(1.0f);
                pSprite_OverlayMovie.CreateFromMovieClip("MicTransVid.ogv", 1, 16.0f, 1280, 720);
                pSprite_OverlayMovie.QueueStartAnimation(fAbsoluteStartTime);
                pSprite_Sounds.QueuePlaySound(fAbsoluteStartTime, pAssetMap_Sounds.pSample_TI_MIC_Music_VO_TransIn);
                ScaleMysteryFeatureOverlayTo(pVector_OverlayScaleToReels);
                // Snaps the black backdrop to fBackdropOverlayFadeMax with a zero-length fade. The
                // move-up substate fades it back out.
                pSprite_M_BlackOverlay.QueueFade(fAbsoluteStartTime, 0.0f, fBackdropOverlayFadeMax, 0.0f);
            }
        }

        private void UpdateMicWaitToStartIntroSubstate()
        {
            // No timer action is queued on entry, so the intro ends as soon as the timer is idle.
            // The 1200 ms offset only delays the queued sprites and sounds.
            if (pSprite_BonusTimer.ActionsComplete())
            {
                SwitchToMicWaitToStartState(0x00);
            }
        }

        private void ExitMicWaitToStartIntroSubstate(int iPreviousState, float fStartTime)
        {
        }

        // move down //
        private void EnterMicWaitToStartMoveDownSubstate(int iPreviousState, float fStartTime)
        {
            // With the multiplier at 1, the slide-in waits for the whole transition voice-over
            // sample, measured from this substate's own start. For example, a 6000 ms sample
            // entered at T shows the start screen at T+6000 and sets the timer for T+6500.
            float fVoFirstPortionLengthMultiplier = 1f;
            float fVoSampleLength = pAssetMap_Sounds.pSample_TI_MIC_Music_VO_TransIn.GetSampleLength();
            float fMoveLength = 500.0f;
            float fAbsoluteStartTime = fStartTime;
            // Start and end points are looked up by index in the coordinate map. Move-up uses the
            // same four points in reverse.
            PhantomPoint beginBackgroundPosition = pAssetMap_Titanic.pCoords.GetMidPoint(125);
            PhantomPoint endBackgroundPosition = pAssetMap_Titanic.pCoords.GetMidPoint(128);
            PhantomPoint beginTouchToStartPosition = pAssetMap_Titanic.pCoords.GetMidPoint(126);
            PhantomPoint endTouchToStartPosition = pAssetMap_Titanic.pCoords.GetMidPoint(127);
            fAbsoluteStartTime += fVoSampleLength * fVoFirstPortionLengthMultiplier;
            if (!bInstaSpinsEnabled)
            {
                pSprite_MicStartBackground.QueueFade(fAbsoluteStartTime, 0.0f, 1.0f, 0.0f);
                pSprite_MicTouchToStart.QueueFade(fAbsoluteStartTime, 0.0f, 1.0f, 0.0f);
                pSprite_MicStartBackground.QueueMove(fAbsoluteStartTime, beginBackgroundPosition, endBackgroundPosition, fMoveLength);
                pSprite_MicTouchToStart.QueueMove(fAbsoluteStartTime, beginTouchToStartPosition, endTouchToStartPosition, fMoveLength);
                // With the multiplier at 1 this equals fAbsoluteStartTime, so the wait loop starts
                // together with the slide.
                float fVOStartDelay = fAbsoluteStartTime + fVoSampleLength * (1f - fVoFirstPortionLengthMultiplier);
                // Queued as looping; it keeps playing until the wait substate's exit fades it out.
                pSprite_Sounds.QueuePlaySound(fVOStartDelay, pAssetMap_Sounds.pSample_TI_MIC_WaitLoop, true);
                fAbsoluteStartTime += fMoveLength;
                pSprite_BonusTimer.QueueDummyAction(fAbsoluteStartTime, 1.0f);
            }
        }

        private void UpdateMicWaitToStartMoveDownSubstate()
        {
            if (pSprite_BonusTimer.ActionsComplete())
            {
                SwitchToMicWaitToStartState(0x01);
            }
        }

        private void ExitMicWaitToStartMoveDownSubstate(int iPreviousState, float fStartTime)
        {
        }

        // wait //
        private void EnterMicWaitToStartWaitSubstate(int iPreviousState, float fStartTime)
        {
        }

        private void UpdateMicWaitToStartWaitSubstate()
        {
            // Insta-spin mode skips the touch; otherwise a mouse button release starts the bonus.
            if (bInstaSpinsEnabled || PhantomUtil.IsMouseButtonUp())
            {
                SwitchToMicWaitToStartState(0x05);
            }
            // Runs on every frame of the wait, after any switch made above.
            PulseTouchToStart();
        }

        private void PulseTouchToStart()
        {
            // A new beat is queued only when the previous one has finished: scale 1 to 1.2 over
            // 500 ms and back over 500 ms, so the prompt pulses once per second.
            if (pSprite_MicTouchToStart.ActionsComplete())
            {
                float fBeatTime = PhantomUtil.PhantomGetTimeMS();
                float fScaleDown = 1f;
                float fScaleUp = 1.2f;
                float fBeatLength = 500.0f;
                if (!bInstaSpinsEnabled)
                {
                    pSprite_MicTouchToStart.QueueScale(fBeatTime, fScaleDown, fScaleUp, fBeatLength);
                    fBeatTime += fBeatLength;
                    pSprite_MicTouchToStart.QueueScale(fBeatTime, fScaleUp, fScaleDown, fBeatLength);
                }
            }
        }

        private void ExitMicWaitToStartWaitSubstate(int iPreviousState, float fStartTime)
        {
            if (!bInstaSpinsEnabled)
            {
                // Stops the pulse mid-beat and restores scale 1 so move-up slides the prompt at
                // normal size. It then plays the touch sound and fades the wait loop out over 250
                // ms.
                pSprite_MicTouchToStart.ClearActionsQueue();
                pSprite_MicTouchToStart.SetScale(1.0f);
                pSprite_Sounds.QueuePlaySound(fStartTime, pAssetMap_Sounds.pSample_TI_MIC_Touch);
                pSprite_Sounds.QueueFadeOutSound(fStartTime, 250f, pAssetMap_Sounds.pSample_TI_MIC_WaitLoop, false);
            }
        }

        // move up //
        private void EnterMicWaitToStartMoveUpSubstate(int iPreviousState, float fStartTime)
        {
            // Reverses the move-down slide over 500 ms while the black backdrop fades out, then
            // hides both pieces instantly. The timer ends with the slide.
            PhantomPoint beginBackgroundPosition = pAssetMap_Titanic.pCoords.GetMidPoint(125);
            PhantomPoint endBackgroundPosition = pAssetMap_Titanic.pCoords.GetMidPoint(128);
            PhantomPoint beginTouchToStartPosition = pAssetMap_Titanic.pCoords.GetMidPoint(126);
            PhantomPoint endTouchToStartPosition = pAssetMap_Titanic.pCoords.GetMidPoint(127);
            float fMoveLength = 500.0f;
            float fAbsoluteStartTime = fStartTime;
            if (!bInstaSpinsEnabled)
            {
                pSprite_MicStartBackground.QueueMove(fAbsoluteStartTime, endBackgroundPosition, beginBackgroundPosition, fMoveLength);
                pSprite_MicTouchToStart.QueueMove(fAbsoluteStartTime, endTouchToStartPosition, beginTouchToStartPosition, fMoveLength);
                pSprite_M_BlackOverlay.QueueFade(fAbsoluteStartTime, fBackdropOverlayFadeMax, 0.0f, fMoveLength);

                fAbsoluteStartTime += fMoveLength;
                pSprite_MicStartBackground.QueueFade(fAbsoluteStartTime, 1.0f, 0.0f, 0.0f);
                pSprite_MicTouchToStart.QueueFade(fAbsoluteStartTime, 1.0f, 0.0f, 0.0f);
                pSprite_BonusTimer.QueueDummyAction(fAbsoluteStartTime, 1.0f);
            }
        }

        private void UpdateMicWaitToStartMoveUpSubstate()
        {
            if (pSprite_BonusTimer.ActionsComplete())
            {
                SwitchToMicWaitToStartState(0x06);
            }
        }

        private void ExitMicWaitToStartMoveUpSubstate(int iPreviousState, float fStartTime)
        {
        }

        private void EnterMicWaitToStartExitSubstate(int iPreviousState, float fStartTime)
        {
        }

        private void UpdateMicWaitToStartExitSubstate()
        {
            // The exit substate queues nothing, so it ends as soon as the move-up timer action is
            // done.
            if (pSprite_BonusTimer.ActionsComplete()) SwitchToMicWaitToStartState(-1);
        }

        private void ExitMicWaitToStartExitSubstate(int iPreviousState, float fStartTime)
        {
            // Runs once, on the switch to -1, so free spin music and payout checking start only
            // after the start screen has left.
            ResetMicWaitToStartGraphics();
            pSlotCelebrationManager.StartFreeSpinMusic();
            CheckPayoutStatus();
        }

        private void ResetMicWaitToStartGraphics()
        {
        }

        private void InitMicTallyBonus()
        {
            // Removes any five-of-a-kind banner still showing before the tally slides in.
            FadeOutFiveOfAKindNow();
            SwitchToMicTallySubstate(0x07);
        }

        private void UpdateMicTallyBonus()
        {
            switch (iBonusSubstate)
            {
                case 0x07:
                    UpdateMicTallyMoveInSubstate();
                    break;

                case 0x01:
                    UpdateMicTallyWaitSubstate();
                    break;

                case 0x05:
                    UpdateMicTallyMoveOutSubstate();
                    break;

                case 0x06:
                    UpdateMicTallyEndSubstate();
                    break;
            }
        }

        private void SwitchToMicTallySubstate(int iSubstate)
        {
            // Uses the same exit-then-enter order and shared timestamp as the wait-to-start
            // switch. -1 matches no Enter case and ends the tally.
            float fCurrentGameTime = PhantomUtil.PhantomGetTimeMS();
            ExitCurrentMicTallySubstate(iSubstate, iBonusSubstate, fCurrentGameTime);
            EnterNewMicTallySubstate(iSubstate, iBonusSubstate, fCurrentGameTime);
            iBonusSubstate = iSubstate;
        }

        private void ExitCurrentMicTallySubstate(int iNewSubstate, int iCurrentSubstate, float fTime)
        {
            switch (iCurrentSubstate)
            {
                case 0x07:
                    ExitMicTallyMoveInSubstate(iNewSubstate, fTime);
                    break;

                case 0x01:
                    ExitMicTallyWaitSubstate(iNewSubstate, fTime);
                    break;

                case 0x05:
                    ExitMicTallyMoveOutSubstate(iNewSubstate, fTime);
                    break;

                case 0x06:
                    ExitMicTallyEndSubstate(iNewSubstate, fTime);
                    break;
            }
        }

        private void EnterNewMicTallySubstate(int iNewState, int iCurrentSubstate, float fTime)
        {
            switch (iNewState)
            {
                case 0x07:
                    EnterMicTallyMoveInSubstate(iCurrentSubstate, fTime);
                    break;

                case 0x01:
                    EnterMicTallyWaitSubstate(iCurrentSubstate, fTime);
                    break;

                case 0x05:
                    EnterMicTallyMoveOutSubstate(iCurrentSubstate, fTime);
                    break;

                case 0x06:
                    EnterMicTallyEndSubstate(iCurrentSubstate, fTime);
                    break;
            }
        }

        private void EnterMicTallyMoveInSubstate(int iPreviousState, float fStartTime)
        {
            float fAbsoluteStartTime = fStartTime;
            // Music stop, payline end and wild overlay reset happen in every mode, before the
            // tally screen appears.
            pSlotCelebrationManager.StopFreeSpinMusic(0.0f);
            float fMoveTime = 1000.0f;
            pListReelSets.At(iCurrentReelSet).EndPaylineCycle(true); // killbigwins //
            ResetWildOverlayAnimations();
            if (!bInstaSpinsEnabled)
            {
                pSprite_Sounds.QueuePlaySound(fAbsoluteStartTime, pAssetMap_Sounds.pSample_TI_MIC_TransOut);
                // The text is cleared before it slides in; the amount appears only in the wait
                // substate.
                pSprite_MicTallyText.SetText(string.Empty);
                ScaleMysteryFeatureOverlayTo(pVector_OverlayScaleToReels);
                pSprite_M_BlackOverlay.QueueFade(fAbsoluteStartTime, 0.0f, fBackdropOverlayFadeMax, fMoveTime);
                // Background and text slide from off-screen to on-screen over 1000 ms while the
                // backdrop fades in. Their zero-length fades make them visible when the slide
                // starts.
                pSprite_MicTallyBackground.QueueMove(fAbsoluteStartTime, pPoint_MicTallyOffScreen, pPoint_MicTallyOnScreen, fMoveTime);
                pSprite_MicTallyBackground.QueueFade(fAbsoluteStartTime, 0.0f, 1.0f, 0.0f);
                pSprite_MicTallyText.QueueMove(fAbsoluteStartTime, pPoint_MicTallyTextOffScreen, pPoint_MicTallyTextOnScreen, fMoveTime);
                pSprite_MicTallyText.QueueFade(fAbsoluteStartTime, 0.0f, 1.0f, 0.0f);
                fAbsoluteStartTime += fMoveTime;
                pSprite_BonusTimer.QueueDummyAction(fAbsoluteStartTime,
                  1.0f);
            }
        }

        private void UpdateMicTallyMoveInSubstate()
        {
            if (pSprite_BonusTimer.ActionsComplete())
            {
                SwitchToMicTallySubstate(0x01);
            }
        }

        private void ExitMicTallyMoveInSubstate(int iNewSubstate, float fStartTime)
        {
        }

        private void EnterMicTallyWaitSubstate(int iPreviousState, float fStartTime)
        {
            float fAbsoluteStartTime = fStartTime;
            float fDelayBeforeExitTime = 3000.0f;
            // The shown total adds iFreeSpinWinOffset to the free spin win. For example, 500 plus
            // 1250 shows 1750 pennies as money. The string is built in every mode but is only
            // queued outside insta-spin mode.
            long iFreeSpinFullAmount = iFreeSpinWinOffset + m_i64FreeSpinWinAmount;
            string sTallyAmount = HydraUtil.GetMoneyStringFromPennies(iFreeSpinFullAmount, true, m_iBetPerLine >= 100, true, 1);
            if (!bInstaSpinsEnabled)
            {
                pSprite_MicTallyText.QueueChangeText(fAbsoluteStartTime, sTallyAmount);
                // Holds the amount on screen for 3000 ms before the slide-out.
                fAbsoluteStartTime += fDelayBeforeExitTime;
                pSprite_BonusTimer.QueueDummyAction(fAbsoluteStartTime,
                  1.0f);
            }
        }

        private void UpdateMicTallyWaitSubstate()
        {
            if (pSprite_BonusTimer.ActionsComplete())
            {
                SwitchToMicTallySubstate(0x05);
            }
        }

        private void ExitMicTallyWaitSubstate(int iNewSubstate, float fStartTime)
        {
        }

        private void EnterMicTallyMoveOutSubstate(int iPreviousState, float fStartTime)
        {
            float fAbsoluteStartTime = fStartTime;
            float fMoveTime = 1000.0f;
            if (!bInstaSpinsEnabled)
            {
                // Clears the amount as the slide-out starts. Both pieces then slide off over 1000
                // ms while the backdrop fades out, and they are hidden at the end.
                pSprite_MicTallyText.QueueChangeText(fAbsoluteStartTime, string.Empty);
                pSprite_M_BlackOverlay.QueueFade(fAbsoluteStartTime, fBackdropOverlayFadeMax, 0.0f, fMoveTime);
                pSprite_MicTallyBackground.QueueMove(fAbsoluteStartTime, pPoint_MicTallyOnScreen, pPoint_MicTallyOffScreen, fMoveTime);
                pSprite_MicTallyText.QueueMove(fAbsoluteStartTime, pPoint_MicTallyTextOnScreen, pPoint_MicTallyTextOffScreen, fMoveTime);
                fAbsoluteStartTime += fMoveTime;
                pSprite_MicTallyBackground.QueueFade(fAbsoluteStartTime, 1.0f, 0.0f, 0.0f);
                pSprite_MicTallyText.QueueFade(fAbsoluteStartTime, 1.0f, 0.0f, 0.0f);
                pSprite_BonusTimer.QueueDummyAction(fAbsoluteStartTime, 1.0f);
            }
        }

        private void UpdateMicTallyMoveOutSubstate()
        {
            if (pSprite_BonusTimer.ActionsComplete())
            {
                SwitchToMicTallySubstate(0x06);
            }
        }

        private void ExitMicTallyMoveOutSubstate(int iNewSubstate, float fStartTime)
        {
        }

        private void EnterMicTallyEndSubstate(int iPreviousState, float fStartTime)
        {
            float fAbsoluteStartTime = fStartTime;
            if (!bInstaSpinsEnabled)
            {
                pSprite_Sounds.QueuePlaySound(fAbsoluteStartTime, pAssetMap_Sounds.pSample_TI_GenericTransFX);
                // ActivateTransitionParticles returns its own length, so the timer ends when the
                // particles do.
                fAbsoluteStartTime += ActivateTransitionParticles(fAbsoluteStartTime, pRect_TransitionParticleReelPlateClip);
                pSprite_BonusTimer.QueueDummyAction(fAbsoluteStartTime, 1.0f);
            }
        }

        private void UpdateMicTallyEndSubstate()
        {
            if (pSprite_BonusTimer.ActionsComplete())
            {
                SwitchToMicTallySubstate(-1);
            }
        }

        private void ExitMicTallyEndSubstate(int iNewSubstate, float fStartTime)
        {
            // Jackpot texts fade back to full and the info text returns only outside insta-spin
            // mode.
            if (!bInstaSpinsEnabled)
            {
                QueueFadeForJackpotValueTextsFromCurrentFade(fStartTime, 1.0f, 0.0f);
                pInfoText.SetEnabled(true);
            }
            // Locked wilds from the bonus are cleared before CheckPayoutStatus, and the mic cheat
            // palette shown at the intro is hidden again.
            ResetLockedWildStatuses();
            CheckPayoutStatus();
            pPalette_MicCheats.SetVisible(false);
            pPalette_MicCheats.SetActive(false);
        }
    }
}
