/*
 * Performs the game's per-frame upkeep. Cheat palettes are processed only when cheating is
 * enabled. UpdateGame updates the base game, then each timer sprite, display sprite and sprite
 * collection listed here. The timers updated here, such as pSprite_BonusTimer and
 * pSprite_InfotextTimer, are the ones the bonus state machines and the info text logic poll
 * through ActionsComplete. It also broadcasts a special slot event about once a second and applies
 * a deferred info text change once its timer runs out.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.Titanic
{
    public partial class TitanicSlotGame
    {
        public override void HandleCheatInput()
        {
            // Returns before the base handler, so no cheat input, whether base or palette, is
            // processed while cheating is disabled.
            if (!PhantomGame.CONFIG_IsCheatingEnabled) return;
            base.HandleCheatInput();
            buttonPalette_DrawingCheats.Update();
            pPalette_MicCheats.Update();
        }

        public override void UpdateGame()
        {
            // The base game is updated before any of this game's own timers and sprites.
            base.UpdateGame();
            pSprite_SecondTimer.Update();
            pSprite_MultiplierHighlightBlinkTimer.Update();
            pSprite_SpinDelay.Update();
            pSprite_InfotextTimer.Update();
            pSprite_BonusTimer.Update();
            pSprite_Sounds.Update();
            pSprite_StoryboardMusicTimer.Update();
            // The special music controller is not updated in insta-spin mode.
            if (!bInstaSpinsEnabled) specialMusicController.Update();
            pInfoText.Update();
            pSprite_OverlayMovie.Update();
            pSprite_ScatteredWildsOverlay.Update();
            pSprite_MaxiJackpotValueText.Update();
            pSprite_MiniJackpotValueText.Update();
            pSprite_M_ScatteredWildsOverlay.Update();
            pSprite_M_FullReelWildsReelplate.Update();
            pSprite_M_BlackOverlay.Update();
            pSprite_DrawingBackground.Update();
            pSprite_DrawingTally.Update();
            pSprite_DrawingTallyText.Update();
            pSprite_SafeBackground.Update();
            pSprite_MicFreeSpin.Update();
            pSprite_MicCreditsBackground.Update();
            pSprite_MicCreditsText.Update();
            // Each time the second timer runs out, outside insta-spin mode and paychart display, a
            // dummy action is queued 1000 ms ahead and a special event is broadcast. The event
            // therefore repeats about once a second while those conditions hold.
            if (pSprite_SecondTimer.ActionsComplete() && !bInstaSpinsEnabled && m_eRenderState != RenderStates.SHOWING_PAYCHARTS)
            {
                pSprite_SecondTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + 1000.0f, 1.0f);
                SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(-9998, -1));
            }
            for (int i = 0; i < pSprites_M_FullReelWildsOverlaysPassing.Length; i++) pSprites_M_FullReelWildsOverlaysPassing[i].Update();
            for (int i = 0; i < pList_ScatteredWildOverlays.Size(); i++) pList_ScatteredWildOverlays.At(i).Update();
            for (int i = 0; i < pSprites_M_FullReelWildsOverlaysLanding.Length; i++) pSprites_M_FullReelWildsOverlaysLanding[i].Update();
            for (int i = 0; i < pSprites_M_FullReelWildsOverlays.Length; i++) pSprites_M_FullReelWildsOverlays[i].Update();
            // The three drawing arrays share one index, so the unwon picture and frame arrays need
            // at least as many entries as pSprites_DrawingPictures.
            for (int i = 0; i < pSprites_DrawingPictures.Length; i++)
            {
                pSprites_DrawingPictures[i].Update();
                pSprites_DrawingPictureUnwon[i].Update();
                pSprites_DrawingFrames[i].Update();
            }
            for (int i = 0; i < pList_DarkenedButtonOverlays.Size(); i++) pList_DarkenedButtonOverlays.At(i).Update();
            for (int i = 0; i < pSprites_DrawingPickemUnderlays.Length; i++) pSprites_DrawingPickemUnderlays[i].Update();
            for (int i = 0; i < pSprites_DrawingPrizeText.Length; i++) pSprites_DrawingPrizeText[i].Update();
            pSprite_ScratchTillYouMatch.Update();
            // A queued info text change is applied once its timer has finished. Clearing the flag
            // keeps it from being applied again on later frames.
            if (bIsInfotextActionQueued && pSprite_InfotextTimer.ActionsComplete())
            {
                bIsInfotextActionQueued = false;
                pInfoText.SetEnabled(bIsInfotextToBeEnabled);
            }
            // Jagged arrays are walked row by row, using each inner array's own length.
            for (int i = 0; i < pSprites_Checkmarks.Length; i++) for (int j = 0; j < pSprites_Checkmarks[i].Length; j++) pSprites_Checkmarks[i][j].Update();
            for (int i = 0; i < pList_SafeMultiplierGraphics.Size(); i++) pList_SafeMultiplierGraphics.At(i).Update();
            // microfeature // 
            pSprite_M_MysteryFeatureBanner.Update();
            pSprite_M_JackpotPickemPickOne.Update();
            pSprite_M_JackpotPickemYouWon.Update();
            pSprite_M_JackpotPickemExitPic.Update();
            pSprite_WheelBonusBackground.Update();
            pSprite_WheelTouchToSpin.Update();
            pSprite_WheelBonusStick.Update();
            pSprite_WheelSpinAgain.Update();
            pSprite_WheelTallyBackground.Update();
            pSprite_WheelTallyText.Update();
            pSprite_SafeMultiplierBackground.Update();
            pSprite_HackyButtonFadeUsingMultiplierBackground.Update();
            pSprite_SafeDarkOverlay.Update();
            pSprite_SafePickOne.Update();
            pSprite_SafePickAnItem.Update();
            pSprite_SafeTallyText.Update();
            pSprite_SafeTallySubText.Update();
            pSprite_SafeTally.Update();
            pSprite_WinningSafeCreditBlob.Update();
            pSprite_WinningSafeCreditText.Update();
            pSprite_SafeTallyBackground.Update();
            pSprite_TransitionParticles.Update();
            pSprite_PickupBackground.Update();
            pSprite_PickUpSelectionFrame.Update();
            pSprite_PickupTallyBackground.Update();
            pSprite_PickupTallyText.Update();
            pSprite_HotoPickBackground.Update();
            pSprite_HotoReelplateDupe.Update();
            pSprite_HotoTallyBackground.Update();
            pSprite_HotoTallyText.Update();
            for (int i = 0; i < pSprites_SafeCreditBlobs.Length; i++) pSprites_SafeCreditBlobs[i].Update();
            for (int i = 0; i < pSprites_SafeCreditText.Length; i++) pSprites_SafeCreditText[i].Update();
            for (int i = 0; i < pSprites_CheatSafeCreditText.Length; i++) pSprites_CheatSafeCreditText[i].Update();
            for (int i = 0; i < pSprites_GreyCircles.Length; i++) for (int j = 0; j < pSprites_GreyCircles[i].Length; j++) pSprites_GreyCircles[i][j].Update();
            for (int i = 0; i < pSprites_LockWildsOnPaylines.Length; i++) for (int j = 0; j < pSprites_LockWildsOnPaylines[i].Length; j++) pSprites_LockWildsOnPaylines[i][j].Update();
            for (int i = 0; i < pSprites_LockWildAppearances.Length; i++) for (int j = 0; j < pSprites_LockWildAppearances[i].Length; j++) pSprites_LockWildAppearances[i][j].Update();
            // Cash prizes and multipliers share one index, so pSprites_PickupMultipliers needs at
            // least as many entries as pSprites_PickupCashPrizes.
            for (int i = 0; i < pSprites_PickupCashPrizes.Length; i++)
            {
                pSprites_PickupCashPrizes[i].Update();
                pSprites_PickupMultipliers[i].Update();
            }
            for (int i = 0; i < pList_HotoSymbolExpansionExtraSprites.Size(); i++) pList_HotoSymbolExpansionExtraSprites.At(i).Update();
            for (int i = 0; i < pList_HotoSymbolExpansionOriginalSprites.Size(); i++) pList_HotoSymbolExpansionOriginalSprites.At(i).Update();
            for (int i = 0; i < pSprites_CoverUps.Length; i++) pSprites_CoverUps[i].Update();
            for (int i = 0; i < pSprites_MicCheats.Length; i++) pSprites_MicCheats[i].Update();
            pSprite_HotoBannerBonusReels.Update();
            pSprite_HotoBannerMultiplier.Update();
            pSprite_PickupMeter.Update();
            pSprite_PickupMeterText.Update();
            // The mic start screen and tally sprites moved by the bonus state machines are updated
            // here with the rest.
            pSprite_MicStartBackground.Update();
            pSprite_MicTouchToStart.Update();
            pSprite_MicTallyBackground.Update();
            pSprite_MicTallyText.Update();
            pSprite_FoaK.Update();
        }
    }
}
