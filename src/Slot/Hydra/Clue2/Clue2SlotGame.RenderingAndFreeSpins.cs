/*
 * Updates each frame and draws this slot game in layers. It also runs the free-spin flow: queued
 * single-room spins, the slide-in of reelset 1 when bonus 108 starts, the return to normal spins,
 * and a two-choice pick bonus built from Enter/Update/Exit substates. Room spins wait as bonus IDs
 * in pList_TriggeredSingleSpinBonusIds. CalibrateFreeSpins pops them one at a time, and
 * CalibrateNormalSpins and InitFreeSpinsTriggered call their base versions only when the queue
 * state allows. The pick substates share nPickedChoice, prizes and pSprite_BonusTimer, and each
 * Update handler waits for that timer's queued actions before requesting the next substate. Cheat
 * handlers force reel positions on an active reelset.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
    public partial class Clue2SlotGame : HydraReelSlotGame
    {
#region IReelSlotGame methods

        public override void UpdateGameObjects()
        {
            // The base update runs first, so the game-specific sprites below advance after the
            // shared reel state for the same frame.
            base.UpdateGameObjects();

        // Ambient
            pSprite_Sounds.Update();
            pSprite_LandingTimer.Update();
            pSprite_AmbientController.Update();
            pSprite_BonusTimer.Update();
            pSprite_BaseReelsetDarkenedOverlay.Update();
            pSprite_ProgressivePayoutGlow.Update();
            pSprite_MeterMagGlassGlow.Update();
            pSprite_ProgressiveWonInfotext.Update();
            pSprite_FreeSpinsTransInMagGlass.Update();
            pSprite_TallyMagGlass.Update();
            pSprite_TallyText.Update();

            pSprite_FreeGamesWildPickemIntro.Update();

            pSprite_MusicSwitchTimer.Update();

            // Each frame the tally text moves to the current midpoint of pSprite_TallyReplacement
            // and is updated again there, so it follows that sprite while it moves.
            pSprite_TallyText.SetMidPosition(pSprite_TallyReplacement.GetMidPosition());
            pSprite_TallyText.Update();

            pSprite_JackpotBanner.Update();

        // Movers
            if(!bInstaSpinsEnabled)
            {
                // Reelset movers do not advance while insta-spins are on, and finished moves are
                // removed only in the same frames they are updated.
                reelsetMoverList.Update();
                reelsetMoverList.RemoveFinishedMoves();
            }

        // Buttons
            foreach(HydraPhantomButton button in pButtons_FSPickem)
            {
                button.Update();
            }

        // Rooms
            foreach(int iRoomSpriteKey in pDict_RoomBackgroundSprites.Keys)
            {
                // Room sprites are keyed by reelset ID, so rooms with no entry in the dictionary
                // are skipped without error.
                pDict_RoomBackgroundSprites[iRoomSpriteKey].Update();
            }

            foreach(int iInfotextKey in pDict_RoomInfotexts.Keys)
            {
                pDict_RoomInfotexts[iInfotextKey].Update();
            }

            foreach(PhantomSprite spriteLanding in pSprites_SingleSpinLandingAnim)
            {
                spriteLanding.Update();
            }

            foreach(PhantomSprite folder in pSprites_Folders)
            {
                folder.Update();
            }

            foreach(PhantomSprite card in pSprites_Cards)
            {
                card.Update();
            }

            foreach(PhantomSprite sprite in pSprites_FSPickemCashPrize)
            {
                sprite.Update();
            }

            foreach(PhantomSprite spriteLanding in pSprites_FreeSpinsLandingAnim)
            {
                spriteLanding.Update();
            }

            foreach(int iProgressiveTextKey in pDict_ProgressiveTextSprites.Keys)
            {
                pDict_ProgressiveTextSprites[iProgressiveTextKey].Update();
            }

            foreach(PhantomSprite detectiveSprite in pSprites_DetectiveLandingAnim)
            {
                detectiveSprite.Update();
            }

            foreach(PhantomSprite reelSprite in pSprites_ReelCheats)
            {
                reelSprite.Update();
            }

            // pSprites_SymbolCheats is jagged: each row may have its own length, and every symbol
            // in every row is updated.
            foreach(PhantomSprite[] row in pSprites_SymbolCheats)
            {
                foreach(PhantomSprite symbol in row)
                {
                    symbol.Update();
                }
            }

            pSprite_GoCheat.Update();

        // Bonus Game things
            UpdateDetectivePickemBonusSprites();
        }

        public override void SetBetPerLine(long lNewBetPerLineAmount)
        {
            base.SetBetPerLine(lNewBetPerLineAmount);

            // Room jackpot amounts are the math model's multiplier times the total bet (see
            // GetProgressiveAwardForRoom), so their text must be rebuilt whenever the bet per line
            // changes.
            SetTextForRoomJackpotAwards();
        }

#endregion IReelSlotGame methods

#region HydraSlotGame methods

        protected override void RenderGameLayers()
        {
            // Layers are issued in this fixed order, so each one draws after everything listed
            // above it; reordering the calls changes what overlaps what.
            RenderReelPlateLayer();
            RenderDashboard();
            RenderGameLogoAndInfoBanners();
            RenderPreSymbolLayer();
            RenderSymbolsLayer();
            RenderSymbolOverlayLayer();
            RenderPaylineLayer();
            RenderPaylineOverlayLayer();
            RenderFreeGamesReelsets();
            RenderFreeGamesSymbolOverlayLayer();
            RenderRoomEffects();
            RenderFreeGamesPaylineLayers();
            RenderCreditAndBetInformation();
            RenderDashboardInformationText();
            RenderSkittles();
            RenderGameOverlay();
            RenderCelebrations();
            RenderChangeBetWarningInterface();
            RenderBorderLayer();
            UpdateDetectivePickemBonusSprites();
        }

        void RenderRoomEffects()
        {
            // Room effects are optional; when no effect is current this layer draws nothing.
            if(_pRoomEffect_CurrentEffect != null)
            {
                _pRoomEffect_CurrentEffect.UpdateGraphics();
                _pRoomEffect_CurrentEffect.DrawGraphics();
            }
        }

        public override void RenderSymbolOverlayLayer()
        {
            base.RenderSymbolOverlayLayer();

            // Landing Particles
            foreach(PhantomSprite spriteLanding in pSprites_SingleSpinLandingAnim)
            {
                // All three groups of landing particles are drawn after the base symbol overlay,
                // so they sit above it.
                spriteLanding.Draw();
            }
            foreach(PhantomSprite spriteLanding in pSprites_FreeSpinsLandingAnim)
            {
                spriteLanding.Draw();
            }
            foreach(PhantomSprite spriteLanding in pSprites_DetectiveLandingAnim)
            {
                spriteLanding.Draw();
            }
        }

        public override void RenderBonusRound()
        {
            // The whole game is drawn first, and the pick bonus for bonus ID 107 is then drawn
            // over it.
            RenderGameLayers();

            if(GetCurrentBonusID() == 107)
                RenderDetectivePickemBonus();
        }
#endregion HydraSlotGame methods

#region Rendering

        void RenderFreeGamesReelsets()
        {
            // The darkened overlay is drawn before the room backgrounds and room reelsets, so it
            // dims only what was drawn earlier, such as the base symbols.
            pSprite_BaseReelsetDarkenedOverlay.Draw();

            foreach (int iKey in pDict_RoomBackgroundSprites.Keys)
            {
                pDict_RoomBackgroundSprites[iKey].Draw();
            }

            // Starts at index 1. Index 0 is the reelset the cheat handlers treat as the base, and
            // the base is drawn separately in RenderSymbolsLayer.
            for(int i = 1; i < pListReelSets.Size(); i++)
            {
                pListReelSets.At(i).Render();
            }

            foreach (int iKey in pDict_ProgressiveTextSprites.Keys)
            {
                pDict_ProgressiveTextSprites[iKey].Draw();
            }

            pSprite_ProgressivePayoutGlow.Draw();
            pSprite_MeterMagGlassGlow.Draw();
            pSprite_ProgressiveWonInfotext.Draw();
        }

        public override void RenderSymbolsLayer()
        {
            // Only the base reelset is drawn in the symbol layer; room reelsets are drawn later,
            // in RenderFreeGamesReelsets.
            pReelset_Base.Render();
        }

        public override void RenderPaylineLayer()
        {
            // With insta-spins on, base paylines are never drawn.
            if(bInstaSpinsEnabled)
            {
                return;
            }

            pReelset_Base.RenderPaylineLayer();
        }

        void RenderFreeGamesSymbolOverlayLayer()
        {
            foreach (int iKey in pDict_RoomInfotexts.Keys)
            {
                pDict_RoomInfotexts[iKey].Draw();
            }
        }

        void RenderFreeGamesPaylineLayers()
        {
            for(int i = 1; i < pListReelSets.Size(); i++)
            {
                HydraReelSet set = pListReelSets.At(i);

                // Unlike the reelset drawing loop, payline layers are drawn only for room reelsets
                // that are currently active.
                if(set.GetIsActive())
                {
                    set.RenderPaylineLayer();
                }
            }
        }

        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();

            pSprite_FreeSpinsTransInMagGlass.Draw();
            pSprite_TallyMagGlass.Draw();
            pSprite_TallyText.Draw();
            pSprite_FreeGamesWildPickemIntro.Draw();

            foreach(PhantomSprite folder in pSprites_Folders)
            {
                folder.Draw();
            }

            foreach(PhantomSprite sprite in pSprites_FSPickemCashPrize)
            {
                sprite.Draw();
            }

            foreach(HydraPhantomButton button in pButtons_FSPickem)
            {
                // Pick buttons are drawn only while enabled. The pick substates enable them on
                // entry to the wait state and disable them when a pick is made or the state exits.
                if(button.GetEnabled())
                    button.Draw();
            }

            foreach(PhantomSprite reelSprite in pSprites_ReelCheats)
            {
                reelSprite.Draw();
            }

            foreach(PhantomSprite[] row in pSprites_SymbolCheats)
            {
                foreach(PhantomSprite symbol in row)
                {
                    symbol.Draw();
                }
            }
            pSprite_JackpotBanner.Draw();
            pSprite_GoCheat.Draw();
        }

#endregion Rendering

#region Triggered Bonus

        protected override void SetTriggeredBonusSymbolsToAnimate(WinningLineInfo line)
        {
            //Detective bonus wants to animate all symbols, ignore this call
            if(GetCurrentBonusID() != 108)
            {
                // For bonus ID 108 the base call is skipped, so the triggering line does not pick
                // which symbols animate.
                base.SetTriggeredBonusSymbolsToAnimate(line);
            }
        }
#endregion Triggered Bonus

#region Free Games
        public override void CalibrateFreeSpins()
        {
            // The base calibration runs first. Only after it does the game choose between the next
            // queued single-room spin and the bonus 108 setup.
            base.CalibrateFreeSpins();
            if(DoAnyOtherSingleRoomSpinsRemain())
            {
                // Bonus IDs are consumed in queue order. The mapping must contain the popped ID,
                // or the dictionary lookup throws KeyNotFoundException.
                int iBonusID = pList_TriggeredSingleSpinBonusIds.PopFront();
                int iReelsetID = pDict_SingleSpinBonusIdsToReelSetIds[iBonusID];

                // The base reelset stays visible but becomes inactive and stops broadcasting line
                // info, so only the room set's results are reported during this spin.
                SetReelsetActivity(pReelset_Base, false, true, false);
                SetCurrentSingleSpinReelSet(iReelsetID);
                // Runs before nCurrentReelSet changes, so the offset includes every trigger pay
                // and room win recorded up to this spin.
                AccumulateFreeSpinWinOffset();
                nCurrentReelSet = iReelsetID;
            }
            else if(GetCurrentBonusID() == 108)
            {
                // Reelsets 1 to 5 are moved back to their left-hand layout and made inactive and
                // invisible, so none is left showing from an earlier room spin.
                for(int i = 1; i < 6; i++)
                {
                    ResetReelsetToLeftHandSide(i);
                    SetReelsetActivity(pListReelSets.At(i), false, false, false);
                }

                SetReelsetActivity(pReelset_Base, false, false, false);
                MoveInConservatoryFromOffscreen();
                // The current reelset stays 0 while reelset 1 slides in; nReelsetsToAdvance of 1
                // is the default step that the pick bonus later overwrites.
                nCurrentReelSet = 0;
                nReelsetsToAdvance = 1;
            }
        }

        private void MoveInConservatoryFromOffscreen()
        {
            // Timing uses milliseconds from PhantomGetTimeMS, which is the same clock the movers
            // and sprite queues are started with.
            float fStartTime = PhantomUtil.PhantomGetTimeMS();

            CoordLoader coordLoader = pAssetMap.pCoords;

            PhantomPoint ptReelsetMid       = coordLoader.GetMidPoint(56);
            PhantomPoint ptBackgroundSpot   = coordLoader.GetMidPoint(62);
            PhantomPoint ptTextSpot         = coordLoader.GetMidPoint(69);
            PhantomPoint ptOverlaySpot      = coordLoader.GetMidPoint(63);

            // Scales the slide so it covers only the part of the path the in-motion point lies on
            // (see GetPercTimeToMoveFromOffscreen).
            float fTimeScalar = GetPercTimeToMoveFromOffscreen();

            int iReelSetID = 1;
            HydraReelSet newReelSet = pListReelSets.At(iReelSetID);
            // The reels are randomized before the slide so the set does not arrive showing its
            // previous stops.
            newReelSet.RandomizeReels();
            // The mover carries reelset 1 from its off-screen rectangle to its left rectangle.
            ReelsetMover reelsetMover = new ReelsetMover(newReelSet, pDict_ReelRectsLeftOffScreen[iReelSetID], pDict_ReelRectsLeft[iReelSetID]);

            IReelsetMoveAction actionActivateAndMakeVisible             = new SetReelsetActivityAction(newReelSet, true, true, true);
            IReelsetMoveAction actionFadeBackgroundIn                   = new FadeSpriteAction( pDict_RoomBackgroundSprites[newReelSet.GetReelSetID()], 1f );
            IReelsetMoveAction actionTurnInfotextOnBeforeSlide          = new EnableInfotextAction( pDict_RoomInfotexts[newReelSet.GetReelSetID()], true );
            IReelsetMoveAction actionLandReelsInMove                    = new SpinReelsAction(newReelSet, -1f, mathModel, bInstaSpinsEnabled);
            IReelsetMoveAction actionDeactiveatePaylineDisplayDuringMove= new SetReelsetActivityAction(newReelSet, false, true, true);

            // Starting actions are added in order: activate and show the set, fade in its room
            // background, turn on its infotext, optionally land the reels, and finally switch the
            // set to inactive-but-visible, with line broadcasting left on, for the rest of the
            // move.
            reelsetMover.AddStartingAction( actionActivateAndMakeVisible );
            reelsetMover.AddStartingAction( actionFadeBackgroundIn );
            reelsetMover.AddStartingAction( actionTurnInfotextOnBeforeSlide );

            // When the game pauses between free spins, the reels are not spun during the slide.
            if(!m_bPauseBetweenFreeSpins)
            {
                reelsetMover.AddStartingAction( actionLandReelsInMove );
            }

            reelsetMover.AddStartingAction( actionDeactiveatePaylineDisplayDuringMove );

            // With insta-spins on, the slide lasts 5 ms instead of the configured duration. Either
            // value is then scaled, so for example 2000 ms × 0.4 gives 800 ms.
            float fAdjustedDuration = (bInstaSpinsEnabled) ? 5f : fReelSetMoveInDuration;
            reelsetMover.Start(fStartTime, fAdjustedDuration * fTimeScalar);
            reelsetMoverList.AddMover(reelsetMover);

            // The sprite elements move with the same start time and scaled duration as the reelset
            // mover, so the background, text and overlay stay in step with the reels.
            MoveReelsetSpriteElements(iReelSetID, fStartTime, ptOverlaySpot, ptReelsetMid, ptTextSpot, ptBackgroundSpot,
                                        fAdjustedDuration * fTimeScalar,
                                        0f, 1f,
                                        pVector_ScaleLeft, pVector_ScaleLeft,
                                        pVector_InfotextScaleLeft, pVector_InfotextScaleLeft);
        }
#endregion Free Games

#region Reel Set helpers
        void SetCurrentSingleSpinReelSet(int iReelsetToUse)
        {
            pSet_CurrentSingleSpin = pListReelSets.At(iReelsetToUse);
            // Randomizing here means every room spin starts from new stops, even when the same
            // room is chosen twice in a row.
            pSet_CurrentSingleSpin.RandomizeReels();
        }

        void SetReelsetActivity(HydraReelSet set, bool bIsActive, bool bIsVisible, bool bBroadcastLineInfo)
        {
            // All three flags are set together, so a caller must state visibility and line
            // broadcasting every time it changes activity.
            set.SetIsActive(bIsActive);
            set.SetIsVisible(bIsVisible);
            set.SetDoBroadcastLineInfo(bBroadcastLineInfo);
        }

        void AccumulateFreeSpinWinOffset()
        {
            long i64TotalWinOffset = i64TotalSingleSpinTriggerPays;
            i64TotalWinOffset += i64SingleRoomSpinWinsSoFar;

            // The offset is the sum of single-spin trigger pays and room spin wins so far; for
            // example, trigger pays of 400 plus wins of 250 give 650.
            iFreeSpinWinOffset = i64TotalWinOffset;
        }

        public override void CalibrateNormalSpins()
        {
            // While any room spins are still queued, this does nothing, including skipping the
            // base call, so the current room reelset stays in use.
            if(!DoAnyOtherSingleRoomSpinsRemain())
            {
                // Clears the room set so code that reads pSet_CurrentSingleSpin no longer sees the
                // last room once normal spins resume.
                pSet_CurrentSingleSpin = null;

                SetReelsetActivity(pReelset_Base, true, true, true);
                nCurrentReelSet = 0;
                base.CalibrateNormalSpins();
            }
        }

        public override void InitFreeSpinsTriggered()
        {
            // The base call runs only while the number of queued IDs equals the total triggered,
            // that is, before any has been popped. For example, with 3 triggered and 3 queued it
            // runs, but with 2 still queued it is skipped.
            if(nTotalSingleSpinsTriggered - pList_TriggeredSingleSpinBonusIds.Size() == 0)
            {
                base.InitFreeSpinsTriggered();
            }
        }
#endregion Reel Set helpers

#region Free Games End

        protected override float GetTransitionOutOfFreeSpinModeDuration()
        {
            return fTransOutFSTime;
        }

        protected override float GetTransitionOutOfFreeSpinsFadeDuration()
        {
            return fTransOutFSFade;
        }

        public override void UpdateTransitionOutOfFreeSpinMode()
        {
            float fTransitionOutDuration = GetTransitionOutOfFreeSpinModeDuration();

            if(bInstaSpinsEnabled)
            {
                // With insta-spins on, the wait after the last spin shrinks to 5 ms.
                fTransitionOutDuration = 5f;
            }

        // Wait for the transition-out amount of time to pass after the last spin before doing anything else.
            if((PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer) > fTransitionOutDuration)
            {
            //Set freespin state to FALSE
                m_bDoingFreeSpins = false;

            //Adjust free spins stats once we're out of free spins
                AdjustFreeSpinStats();

                SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));

                ClearWinningLines();

                // If room spins are still queued, this call returns without resetting, so the next
                // room spin keeps its reelset.
                CalibrateNormalSpins(); // Reset the reels currently being used.

                // The celebration win amount is reset only after every queued room spin has been
                // used, so room spin wins still show between spins.
                if(pList_TriggeredSingleSpinBonusIds.Size() == 0)
                {
                    pSlotCelebrationManager.ResetWinAmount();
                }

                //Pay out the slot value that we've accumulated whilst in freespins.
                m_bPaidOutThisSpin = false;
                // The paid-out flag is cleared first so that CheckPayoutStatus treats the value
                // gathered during free spins as not yet paid.
                CheckPayoutStatus();
            }
        }

        public override void FadeToFreeSpinReelPlate(float fDuration)
        {
            base.FadeToFreeSpinReelPlate(fDuration);

            // For bonus ID 108 the base reels also fade out over the same duration, as well as the
            // reel plate.
            if(GetCurrentBonusID() == 108)
            {
                for(int i = 0; i < pReelset_Base.GetNumberOfReels(); i++)
                {
                    pReelset_Base.GetReel(i).SetToFadeOut(fDuration);
                }
            }
        }

        public override void FadeBackToBaseReelPlate(float fDuration)
        {
            base.FadeBackToBaseReelPlate(fDuration);

            // When the free spins that are ending have type 133, the base reelset is made visible
            // but inactive with no line broadcasting, and each base reel fades back in over the
            // same duration.
            if(nFreeSpinsTypeEnding == 133)
            {
                SetReelsetActivity(pReelset_Base, false, true, false);

                for(int i = 0; i < pReelset_Base.GetNumberOfReels(); i++)
                {
                    pReelset_Base.GetReel(i).SetToFadeIn(fDuration);
                }
            }
        }
#endregion Free Games End

#region Reset
        public override void RemoveSlotEventListeners()
        {
            base.RemoveSlotEventListeners();
            winningLineResponderLibrary.RemoveSlotEventListeners();
            // Removes the same handler that reacts to special event 98752 in OnCelebrationToBegin,
            // so it stops firing once listeners are cleared.
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SLOT_SPECIAL_EVENT, OnCelebrationToBegin);
        }
        
        protected override void StopAllAmbientSounds()
        {
            base.StopAllAmbientSounds();

            // Clears queued ambient actions before stopping the samples, so no queued action can
            // restart ambience afterwards.
            pSprite_AmbientController.ClearActionsQueue();
            pAssetMap.pSample_CLUE_AMBIENCE.Stop();
            m_pSampleIntro.Stop();
        }
#endregion Reset

#region Miscellaneous

        long GetTriggerPayForSingleRoomSpin()
        {
            // The trigger pay is 40 times the bet per line; for example, a bet per line of 25
            // gives 1000.
            return 40 * m_iBetPerLine;
        }

        long GetProgressiveAwardForRoom( int iReelSetId)
        {
            // The room's jackpot multiplier from the math model is multiplied by the total bet;
            // mathModel must be a Clue2MathModel, or the cast throws InvalidCastException.
            return ((Clue2MathModel)mathModel).GetJackpotPrizeForRoom(iReelSetId) * GetTotalBetAmount(true);
        }

        void OnCelebrationToBegin(SlotEvent e)
        {
            SlotEventSlotSpecialEvent sse = e as SlotEventSlotSpecialEvent;

            // Ambience fades over 500 ms only for special event 98752 with positive event data,
            // and only outside free spins.
            if(sse.specialEventID == 98752 && sse.eventData > 0 && !m_bDoingFreeSpins)
            {
                FadeOutAmbience(500f);
            }
        }

        void SetTextForRoomJackpotAwards()
        {
            // Rooms are numbered 1 to 5, so pDict_ProgressiveTextSprites must hold exactly those
            // keys or the lookup throws.
            for(int i = 1; i <= 5; i++)
            {
                // The flag passed with m_iBetPerLine >= 100 changes the money string's format once
                // the bet per line reaches 100.
                string strJackpotAward = HydraUtil.GetMoneyStringFromPennies(GetProgressiveAwardForRoom(i), false, (m_iBetPerLine>=100),true, 1);
                pDict_ProgressiveTextSprites[ i ].SetText(strJackpotAward);
            }
        }

        float GetPercTimeToMoveFromOffscreen()
        {
            CoordLoader coordLoader = pAssetMap.pCoords;

            PhantomPoint ptCenterOfReelsetOnScreen  = coordLoader.GetMidPoint(56);
            PhantomPoint ptCenterOfReelsetOffScreen = coordLoader.GetMidPoint(49);
            PhantomPoint ptCenterOfReelsetInMotion  = coordLoader.GetMidPoint(63);

            // The on-screen distance runs from point 56 to point 49, and the in-motion distance
            // from point 63 to point 56.
            float fDistOnScreen = PhantomUtil.GetDistanceBetweenTwoPoints(ptCenterOfReelsetOnScreen, ptCenterOfReelsetOffScreen);
            float fDistInMotion = PhantomUtil.GetDistanceBetweenTwoPoints(ptCenterOfReelsetInMotion, ptCenterOfReelsetOnScreen);

            // The scalar is the in-motion distance divided by the full distance; for example, 400
            // / 1000 gives 0.4 of the full slide duration.
            float fTimeScalar = (fDistInMotion / fDistOnScreen);
            return fTimeScalar;
        }

#endregion Miscellaneous
#region Cheats
        void HandleTriggerIndividualRooms(ButtonEvent e)
        {
            HydraReelSet pReelSet = pListReelSets.At(0);
            // Each call changes one reel and re-applies the current positions of the others, so
            // after this sequence reels 0 to 4 all hold the listed strip stops.
            CheatIndividualReel( pReelSet, 58, 0 ); // full ballroom
            CheatIndividualReel( pReelSet, 85, 1 ); // full lounge
            CheatIndividualReel( pReelSet, 116, 2 ); // full observatory
            CheatIndividualReel( pReelSet, 63, 3 ); // full conservatory
            CheatIndividualReel( pReelSet, 1, 4 ); // full balcony
        }

        void HandleTriggerDetectivePickem(ButtonEvent e)
        {
            HydraReelSet pReelSet = pListReelSets.At(0);
            // Only reels 0 to 2 are forced; reels 3 and 4 keep their current positions.
            CheatIndividualReel( pReelSet, 233, 0 ); // A<A<A
            CheatIndividualReel( pReelSet, 208, 1 ); // A<F<F
            CheatIndividualReel( pReelSet, 92, 2 ); // F<F<F
        }
        void HandleRevealPrizes(ButtonEvent e)
        {
            // The toggle only works while cheats are enabled in config; otherwise the button press
            // is ignored.
            if(PhantomGame.CONFIG_IsCheatingEnabled)
                bIsDrawingPrizeCheats = !bIsDrawingPrizeCheats;
        }
        
        void HandleTriggerFreeSpins(ButtonEvent e) // 3 multiple
        {
            HydraReelSet pReelSet = pListReelSets.At(0);
            // Reels 0, 2 and 4 are forced, and reels 1 and 3 keep their current positions.
            CheatIndividualReel( pReelSet, 118, 0 ); // det symbol
            CheatIndividualReel( pReelSet, 99, 2 ); // det symbol
            CheatIndividualReel( pReelSet, 29, 4 ); // det symbol
        }

        void HandleTriggerLevelOneBigWin(ButtonEvent e) // 350 nonroom (550)
        {
            HydraReelSet pReelSet = pListReelSets.At(0);
            CheatIndividualReel( pReelSet, 132, 0 );
            CheatIndividualReel( pReelSet, 229, 1 );
            CheatIndividualReel( pReelSet, 339, 2 );
            CheatIndividualReel( pReelSet, 367, 3 );
            CheatIndividualReel( pReelSet, 440, 4 );
        }

        void HandleTriggerLevelTwoBigWin(ButtonEvent e) // 350 room (600)
        {
            HydraReelSet pReelSet = pListReelSets.At(0);
            CheatIndividualReel( pReelSet, 132, 0 );
            CheatIndividualReel( pReelSet, 229, 1 );
            CheatIndividualReel( pReelSet, 285, 2 );
            CheatIndividualReel( pReelSet, 367, 3 );
            CheatIndividualReel( pReelSet, 440, 4 );
        }

        void HandleTriggerRoomJackpot(ButtonEvent e) // 50 x jackpot
        {
            // Nothing happens on the base reelset, because the hanging stops are stored per room
            // reelset.
            if(IsCurrentReelsetBase())
                return;

            HydraReelSet pReelSet = pListReelSets.At(nCurrentReelSet);
            PhantomArrayList<int> pHangingCheats = pDict_ProgressiveCheatStops[nCurrentReelSet];
            // The room's stop list is used by index, so entry i goes to reel i and the list must
            // not be longer than the set's reel count.
            for(int i=0; i < pHangingCheats.Size(); i++)
            {
                CheatIndividualReel( pReelSet, pHangingCheats.At(i), i );
            }
        }

        void HandleCheatEffect(ButtonEvent e)
        {
            bIsCheatingEffect = !bIsCheatingEffect;
            // The cheat window's text colour follows the new toggle state for the entry
            // nCheatEffectId.
            pCheatWindow.SetCheatTextColor(nCheatEffectId, bIsCheatingEffect);
        }

        private void CheatIndividualReel( HydraReelSet pSet, int iReelStripIndex, int iReel )
        {
            // Inactive sets are left untouched, so a cheat pressed for a hidden or sliding room
            // has no effect.
            if(pSet.GetIsActive())
            {
                for(int i = 0; i < pSet.GetNumberOfReels(); i++)
                {
                    // Only reel iReel gets the new strip index; every other reel is written back
                    // with the position it already had, so earlier cheats on other reels survive.
                    int iReelPosition = iReel == i ? iReelStripIndex: pSet.GetReel(i).GetReelPosition();
                    pSet.GetReel(i).SetReelPosition(iReelPosition);
                    pSet.CheatReel(i, iReelPosition);
                }
                // Called once after all reels are set, marking the set to use the cheated stops.
                pSet.SetReelsToCheat();
            }
        }
#endregion Cheats

#region Detective Bonus Stuff - "Pickem" States
        /**
         @brief We shouldn't be here, move out immediately
         */
        private void EnterFSInvalidState(float fStartTime, int nStateJustExited)
        {
            // Entering this state goes straight to the payout check, and its update and exit do
            // nothing.
            CheckPayoutStatus();
        }

        private void UpdateFSInvalidState()
        {
        }

        private void ExitFSInvalidState(float fStartTime, int nStateThatWillBeEntered)
        {
        }

        ///////////////////////////////////////////////
        /// Start the Detective Bonus State Machine
        private void EnterFSPickemIntroState(float fStartTime, int nStateJustExited)
        {
            // This local cast hides the mathModel field inside this method; InitFSPickemBonus
            // builds the prize list for the current room reelset.
            Clue2MathModel mathModel = (Clue2MathModel) this.mathModel;
            prizes = mathModel.InitFSPickemBonus(this.nCurrentReelSet);
            // Resets the prize list before the GetNext loop, so card i gets prize i.
            prizes.Reset();

            for(int i=0; i<pSprites_Cards.Length; i++)
            {
                PhantomPickemPrize prize = prizes.GetNext();
                // The card tile is the prize value minus 2, capped at 4; for example, a value of 3
                // gives tile 1, and a value of 9 gives tile 4.
                int iCardNumber = (int)Mathf.Min(prize.iPrizeValue - 2,4);

                pSprites_Cards[i].SetCurrentTile(iCardNumber);
                // pSprites_UnpickedPrizes is indexed with the card index, so it must be at least
                // as long as pSprites_Cards.
                pSprites_UnpickedPrizes[i].SetCurrentTile(iCardNumber);
            }

            float fAnimStartTime = fStartTime;

            if(!bInstaSpinsEnabled)
            {
                pSprite_FreeGamesWildPickemIntro.QueueStartAnimation(fAnimStartTime);
                pSprite_Sounds.QueuePlaySound(fAnimStartTime, pAssetMap.pSample_PICK_MAG_IN);
                // The timer's dummy action starts when the intro animation ends, so the
                // wait-for-pick request waits for the whole intro.
                fAnimStartTime += pSprite_FreeGamesWildPickemIntro.GetAnimatingTileMap().GetAnimationDuration();

                pSprite_BonusTimer.QueueDummyAction(fAnimStartTime, 1f);
            }
        }

        private void UpdateFSPickemIntroState()
        {
            // When insta-spins are on, no dummy action is queued in Enter, so this only waits for
            // actions already in the timer's queue.
            if(pSprite_BonusTimer.ActionsComplete())
            {
                SwitchToFreeSpinsPickemSubstate(1);
            }
        }

        private void ExitFSPickemIntroState(float fStartTime, int nStateThatWillBeEntered)
        {
        }

        ///////////////////////////////////////////////
        /// Handle Folder button events
        ///
        private void HandlePickemPicked(ButtonEvent e)
        {
            float fButtonPushTime = PhantomUtil.PhantomGetTimeMS();

            if(!bInstaSpinsEnabled)
            {
                // The chosen folder's animation restarts from frame 0 so that its flip plays from
                // the start.
                pSprites_Folders[e.eventID].GetAnimatingTileMap().SetCurrentFrame(0);
                pSprites_Folders[e.eventID].QueueStartAnimation(fButtonPushTime);
                pSprite_Sounds.QueuePlaySound(fButtonPushTime, pAssetMap.pSample_FS_PICK_SHUFFLE);
            }

        //Disable the buttons
            foreach(HydraPhantomButton element in pButtons_FSPickem)
            {
                // Buttons are disabled at once so that a second press cannot start another pick
                // before the state changes.
                element.SetEnabled(false);
            }

        //Figure out which prize was picked
            nPickedChoice = e.eventID;
            // There are exactly two choices, 0 and 1, so the other choice is always the opposite
            // index.
            int nNotPickedChoice = nPickedChoice == 0 ? 1 : 0;

        //See if we need to increment the free spins counter
            long lNotPickedPrizePennyAward = 0;
            int nNumExtraReelSetsToAdvance = 1;
            // A cash award comes from whichever prize has a non-zero type, and the picked prize
            // wins if both do.
            if(prizes.prizes[nPickedChoice].iPrizeType != 0 ||
               prizes.prizes[nNotPickedChoice].iPrizeType != 0)
            {
                int nPrizeToAward = prizes.prizes[nPickedChoice].iPrizeType != 0 ?
                                    nPickedChoice : nNotPickedChoice;

                // The award is the prize value times the bet per line; for example, a value of 20
                // at 25 per line gives 500.
                lNotPickedPrizePennyAward = prizes.prizes[nPrizeToAward].iPrizeValue * m_iBetPerLine;

                string moneyText = HydraUtil.GetMoneyStringFromPennies(lNotPickedPrizePennyAward, true, (m_iBetPerLine >= 100), false, 1);
                if(nPrizeToAward == nPickedChoice)
                {
                    // A picked cash prize uses slot choice*2 and is shown at once. An unpicked one
                    // uses slot choice*2+1 and is faded in later by
                    // EnterFSPickemRevealUnpickedState.
                    pSprites_FSPickemCashPrize[nPickedChoice*2].SetText(moneyText);
                    pSprites_FSPickemCashPrize[nPickedChoice*2].SetFadeLevel(1f);
                }
                else
                {
                    pSprites_FSPickemCashPrize[nNotPickedChoice*2+1].SetText(moneyText);
                }
            }
            if(prizes.prizes[nPickedChoice].iPrizeType == 0)
            {
                // A type-0 prize's value is a target reelset ID, so the advance is the difference;
                // for example, a value of 4 with current reelset 2 gives 2.
                nNumExtraReelSetsToAdvance = (int)prizes.prizes[nPickedChoice].iPrizeValue - nCurrentReelSet;
            }
            else
            {
                // In this branch the picked prize is the one awarded, so the bonus win is the
                // picked prize's cash. Its line is added to the current room reelset, which must
                // be set.
                BonusInformation bi = m_CurrentBonusStack.Last();
                bi.bNeedsToShowPaylineInfo = true;
                pSet_CurrentSingleSpin.AddWinningLine(bi.line);
                m_i64BonusWinAmount = lNotPickedPrizePennyAward;
            }

            // Set before the substate switch so that later free-spin steps read the new advance
            // count.
            nReelsetsToAdvance = nNumExtraReelSetsToAdvance;

        //Switch to next state
            SwitchToFreeSpinsPickemSubstate(2);
        }

        private void EnterFSPickemWaitForPickState(float fStartTime, int nStateJustExited)
        {
        //Enable the buttons
            foreach(HydraPhantomButton element in pButtons_FSPickem)
            {
                element.SetEnabled(true);
            }
        }

        private void UpdateFSPickemWaitForPickState()
        {
            // This runs every frame while waiting. With cheats enabled, folders show their end
            // frame at half fade, and otherwise they are reset to frame 0 at full fade.
            foreach(var folder in pSprites_Folders)
            {
                if(PhantomGame.CONFIG_IsCheatingEnabled)
                {
                    folder.GetAnimatingTileMap().SetCurrentFrame(folder.GetAnimatingTileMap().GetEndFrame());
                    folder.SetFadeLevel(0.5f);
                }
                else
                {
                    folder.GetAnimatingTileMap().SetCurrentFrame(0);
                    folder.SetFadeLevel(1f);
                }
            }

            if(bInstaSpinsEnabled)
            {
                ButtonEvent btnFake = new ButtonEvent();
                // Unity's integer Random.Range excludes the upper bound, so the automatic pick is
                // 0 or 1.
                btnFake.eventID = UnityEngine.Random.Range(0, 2);
                HandlePickemPicked(btnFake);
            }

        }

        private void ExitFSPickemWaitForPickState(float fStartTime, int nStateThatWillBeEntered)
        {
        //Disable the buttons
            foreach(HydraPhantomButton element in pButtons_FSPickem)
            {
                element.SetEnabled(false);
            }
        }


        private void EnterFSPickemRevealPickState(float fStartTime, int nStateJustExited)
        {
            // Folder 0's flip duration is used as the wait for whichever folder was picked, so all
            // folders are expected to share one animation length.
            float fFlipAnimDuration = pSprites_Folders[0].GetAnimatingTileMap().GetAnimationDuration();

            if(!bInstaSpinsEnabled)
            {
                pSprite_BonusTimer.QueueDummyAction(fStartTime + fFlipAnimDuration, 1f);
            }
        }

        private void UpdateFSPickemRevealPickState()
        {
            if(pSprite_BonusTimer.ActionsComplete())
            {
                SwitchToFreeSpinsPickemSubstate(3);
            }
        }

        private void ExitFSPickemRevealPickState(float fStartTime, int nStateThatWillBeEntered)
        {
            // The free-spin count is adjusted as this substate exits, with the arrow sound queued
            // at the same start time.
            AdjustNumberOfFreeSpins(1,true);

            if(!bInstaSpinsEnabled)
            {
                pSprite_Sounds.QueuePlaySound(fStartTime, pAssetMap.pSample_FS_remaining_arrow);
            }
        }


        private void EnterFSPickemRevealUnpickedState(float fStartTime, int nStateJustExited)
        {
            // The unpicked folder is revealed after a fixed 1000 ms wait.
            float fWaitBeforeRevealUnpicked = 1000f;

            int nNotPickedChoice = nPickedChoice == 0 ? 1 : 0;

            PhantomPickemPrize prize = prizes.prizes[nNotPickedChoice];
            // Uses the same value-minus-2, capped-at-4 tile rule as the cards in the intro.
            int nCardToRevealWith = ((int)Mathf.Min(prize.iPrizeValue - 2,4));

            SetFolderAECompToBeUnpicked(nNotPickedChoice, nCardToRevealWith);

            if(!bInstaSpinsEnabled)
            {
                pSprite_BonusTimer.QueueDummyAction(fStartTime + fWaitBeforeRevealUnpicked, 1f);
                // Fades in the text slot that HandlePickemPicked filled for an unpicked cash
                // prize. Without insta-spins it becomes visible even if no text was set there.
                pSprites_FSPickemCashPrize[nNotPickedChoice*2+1].SetFadeLevel(1f);
            }
        }

        private void UpdateFSPickemRevealUnpickedState()
        {
            if(pSprite_BonusTimer.ActionsComplete())
            {
                SwitchToFreeSpinsPickemSubstate(4);
            }
        }

        private void ExitFSPickemRevealUnpickedState(float fStartTime, int nStateThatWillBeEntered)
        {
        }

        ///////////////////////////////////////////////
        /// End the Detective Bonus State Machine
        private void EnterFSPickemEndgameState(float fStartTime, int nStateJustExited)
        {
            if(!bInstaSpinsEnabled)
            {
                // The intro animation is played again with its playback flipped, with the exit
                // sound queued at the same start time.
                pSprite_FreeGamesWildPickemIntro.FlipAnimationPlayback();
                pSprite_FreeGamesWildPickemIntro.QueueStartAnimation(fStartTime);

                //Queue a sound for the anim of leaving
                pSprite_Sounds.QueuePlaySound(fStartTime, pAssetMap.pSample_PICK_MAG_OUT);

                // The timer waits for the full intro animation before the end request is made.
                pSprite_BonusTimer.QueueDummyAction(fStartTime + pSprite_FreeGamesWildPickemIntro.GetAnimatingTileMap().GetAnimationDuration(), 1f);
            }
        }

        private void UpdateFSPickemEndgameState()
        {
            if(pSprite_BonusTimer.ActionsComplete())
            {
                // Substate -1 is requested once the exit animation's wait is done, ending the pick
                // sequence.
                SwitchToFreeSpinsPickemSubstate(-1);
            }
        }

        private void ExitFSPickemEndgameState(float fStartTime, int nStateThatWillBeEntered)
        {
            // Reset on exit so the folders start from their default state the next time the pick
            // bonus runs.
            ResetFolderAEComp();
        }

#endregion Detective Bonus Stuff
    }
}
