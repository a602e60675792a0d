/*
 * Adds free-spin speech and CBStatic sound cues after the credit counter stops, on top of the base
 * celebration. Each sample is picked through a HydraRandomWithoutRepeat sized by the matching
 * count in HighSpeedTurboSlotEnums. SetCopLanded and ResetCopLaneded toggle a flag that suppresses
 * these cues.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.HighSpeedTurbo
{
    public class HighSpeedTurboSlotCelebrations : HydraSlotCelebrations 
    {
        private HighSpeedTurboAssetMap pAssetMap;

        //random sample helpers
        private HydraRandomWithoutRepeat rwor_BonusMisc;
        private HydraRandomWithoutRepeat rwor_BonusWinMedium;

        /// <summary>
        /// True after SetCopLanded; while set, StopCreditCounterLoop queues no free-spin sounds.
        /// </summary>
        private bool bLastSpin;
        private HydraRandomWithoutRepeat rwor_CBStatic;
        
        public HighSpeedTurboSlotCelebrations(bool showingCash, HighSpeedTurboAssetMap assetMap_HST)
                : base(showingCash)
        {
            pAssetMap = assetMap_HST;
            rwor_BonusMisc = new HydraRandomWithoutRepeat(0, HighSpeedTurboSlotEnums.NUM_OF_BONUS_MISC);
            rwor_BonusWinMedium = new HydraRandomWithoutRepeat(0, HighSpeedTurboSlotEnums.NUM_OF_WIN_MEDIUM);
            rwor_CBStatic = new HydraRandomWithoutRepeat(0, HighSpeedTurboSlotEnums.NUM_OF_CB_STATIC);
            bLastSpin = false;

        }

        public override void StopCreditCounterLoop()
        {
            float fCurTime = PhantomUtil.PhantomGetTimeMS();

            //Call the base class version.
            base.StopCreditCounterLoop();

            ///Are we in bonus game? Queue up some sounds.
            if (m_bDoingFreeSpins && !bLastSpin)
            {
                // Level 1 or higher picks from the WinMedium speech set, lower levels from
                // BonusMisc; both clear the stinger queue first so cues do not stack.
                if(iCurrentCelebrationLevel >= 1)
                {
                    pSprite_FreeSpinStingerController.ClearActionsQueue();

                    /// BONUS SOUNDS: Play a sound
                    //Random through the bonus sounds.
                    pSprite_FreeSpinStingerController.QueuePlaySound(fCurTime + 250, pAssetMap.pSamples_en_US_Speech_WinMedium[rwor_BonusWinMedium.GetNextIndex()], false);
                    // GetCurrentIndex returns the index just drawn by GetNextIndex, so the length
                    // read belongs to the queued speech sample.
                    float fBonusWinSound = pAssetMap.pSamples_en_US_Speech_WinMedium[rwor_BonusWinMedium.GetCurrentIndex()].GetSampleLength();
                    
                    // The static fade is scheduled at the current time plus that speech length,
                    // measured from fCurTime rather than from the 250 ms speech start.
                    pSprite_FreeSpinStingerController.QueueFadeInSound(fCurTime + fBonusWinSound, 10, pAssetMap.pSamples_CBStatic[rwor_CBStatic.GetNextIndex()], false, 100); 
                }
                else
                {
                    pSprite_FreeSpinStingerController.ClearActionsQueue();

                    /// BONUS SOUNDS: Play a sound
                    //Random through the bonus sounds.
                    pSprite_FreeSpinStingerController.QueuePlaySound(fCurTime + 250, pAssetMap.pSamples_en_US_Speech_BonusMisc[rwor_BonusMisc.GetNextIndex()], false);
                    float fBonusWinSound = pAssetMap.pSamples_en_US_Speech_BonusMisc[rwor_BonusMisc.GetCurrentIndex()].GetSampleLength();

                    pSprite_FreeSpinStingerController.QueueFadeInSound(fCurTime + fBonusWinSound, 10, pAssetMap.pSamples_CBStatic[rwor_CBStatic.GetNextIndex()], false, 100);
                }
                

            }
        }



        public void SetCopLanded()
        {
            bLastSpin = true;
        }

        public void ResetCopLaneded()
        {
            bLastSpin = false;
        }

  

    }
}
