namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.FrozenInfernoHD {
    /// <summary>
    /// Only the credit counter loop ending is customised; everything else comes from the 2015HD
    /// base.
    /// </summary>
    public class FrozenInfernoHDCelebrations : OriginalIPSlotCelebrations2015HD {
        public FrozenInfernoHDCelebrations (bool showingCash, int iGraphicsMode) : base (showingCash, iGraphicsMode) {
            // any extra things needed
        }

        /*
         * Override the cred counter loop so that we can manually do the ending bangup in time 
         * with the counter loop ending, BEFORE the stinger is done
         */
        public override void StopCreditCounterLoop () {
            // One timestamp taken up front so the fade, the stinger and the dummy action all line
            // up on the same moment.
            float fCurrentMS = PhantomUtil.PhantomGetTimeMS ();

            //- Stop the master loop sample
            if (m_pSlotCounterLoop != null) {
                m_pSlotCounterLoop.Stop ();
            }

            if (m_bDoingFreeSpins) {
                if (pSprite_FreeSpinMusicController != null && pSprite_FreeSpinCounterController != null) {

                    // Music and stinger both use 250 ms: the stinger is queued 250 ms in the past
                    // so it overlaps the fade instead of waiting behind it.
                    FadeOutFreeSpinMusicCounter (250f);

                    //- Play the ending celebration from the helper queue (NOT the regular one)
                    if (pSample_FreeSpinsStinger != null && pSprite_FreeSpinStingerController != null && pSprite_FreeSpinStingerController.ActionsComplete ()) {
                        // the second param (false) is saying don't suppress the following sounds.  the audio this plays is not "last" and we
                        // don't want to kill the reel stop sounds that follow it.
                        pSprite_FreeSpinStingerController.QueuePlaySound (fCurrentMS - 250f, pSample_FreeSpinsStinger, false); // play the FS stinger
                    }
                }
            } else {
                if (pSprite_BaseCountersController != null) {
                    //- base game

                    //- Free up this reference
                    PhantomSample pRunUpBangup = GetCelebrationSample (iCurrentCelebrationLevel);
                    PhantomSample pStinger = GetCelebrationStinger (iCurrentCelebrationLevel);

                    //- Start the ending early if possible
                    if (pRunUpBangup != null) {
                        // Without trailing bangup audio, or while the win accumulator is still
                        // counting, the build-up is faded now rather than left to ring out.
                        if (playTrailingAudioForBangups == false || m_Accumulator_winAmount.IsAdjusting ()) {
                            qc.QueueFadeOutSound (fCurrentMS, fBangupFadeOutDuration, pRunUpBangup, false);
                        }
                    }

                    //- Play the ending stinger
                    if (pSprite_BaseStingersController != null && pSprite_BaseCountersController.ActionsComplete () == false) { // not sure if this check is needed, but will just keep it here for now
                        // The stinger only queues once earlier stinger actions have finished,
                        // which keeps two stingers from stacking.
                        if (pSprite_BaseStingersController.ActionsComplete () && pStinger != null) {
                            qc.QueuePlaySound (fCurrentMS, pStinger);
                            // The dummy action keeps the stinger controller busy for the sample's
                            // length, so a repeat call inside that window skips the stinger.
                            pSprite_BaseStingersController.QueueDummyAction (fCurrentMS, pStinger.GetSampleLength ());
                        }
                    }
                }
            }
        }
    }
}
