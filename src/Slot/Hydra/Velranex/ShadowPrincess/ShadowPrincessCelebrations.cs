/*
 * Runs the free-games tally count-up with its own timing and outro sound, and leaves every other
 * payout to HydraSlotCelebrations. PlayTallyScreenBangup chooses the sound and the time window
 * from the payout level and sets a flag. While that flag is set, HandleSlotPaidOut spreads payouts
 * over that window. StopCelebrations clears the flag. assetMap must be assigned before
 * PlayTallyScreenBangup runs.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ShadowPrincess
{
    public class ShadowPrincessCelebrations : HydraSlotCelebrations
    {
        private const float _BANGUP_START_TIME = 8177f;

        private const float _BANGUP_END_TIME_LOW = 12528f;

        private const float _BANGUP_END_TIME_MED = 20272f;

        private const float _BANGUP_END_TIME_HIGH = 51247f;

        private float fTimeBangupStart;

        private float fTimeBangupEnd;

        private bool doSpecialFreeSpinsBangup;

        private PhantomSample tallySound;

        public ShadowPrincessAssetMap assetMap;

        public ShadowPrincessCelebrations(bool showingCash)
            : base(showingCash)
        {
        }

        /// <summary>
        /// The start is now + 8177. The end is now + 12528, 20272 or 51247, for a level below 2,
        /// exactly 2 or above 2. For example, level 1 starts the count-up 8177 after the call and
        /// runs it for 12528 - 8177 = 4351.
        /// </summary>
        public void PlayTallyScreenBangup(long credits, long betAmount)
        {
            var num = PhantomUtil.PhantomGetTimeMS();
            fTimeBangupEnd = num;
            fTimeBangupStart = num + 8177f;
            doSpecialFreeSpinsBangup = true;
            iCurrentCelebrationLevel = GetPayoutThreshold(betAmount, credits);
            if (iCurrentCelebrationLevel < 2)
            {
                tallySound = assetMap.pSample_SPF_FG_OutroLow;
                fTimeBangupEnd += 12528f;
            }
            else if (iCurrentCelebrationLevel == 2)
            {
                tallySound = assetMap.pSample_SPF_FG_OutroMed;
                fTimeBangupEnd += 20272f;
            }
            else
            {
                tallySound = assetMap.pSample_SPF_FG_OutroHigh;
                fTimeBangupEnd += 51247f;
            }

            tallySound.Play();
        }

        protected override void HandleSlotPaidOut(int gameType, long credits, long betAmount,
            SlotMachineDenominations denom, bool bDreamWorld, bool bDoingFreeSpins, bool bPaidForSpin)
        {
            if (doSpecialFreeSpinsBangup)
            {
                iCurrentCelebrationLevel = GetPayoutThreshold(betAmount, credits);
                // lPrePayOffset is subtracted once and then zeroed, so the same offset is not
                // taken off a later payout.
                AddToAccumulator(credits - lPrePayOffset, fTimeBangupEnd - fTimeBangupStart, fTimeBangupStart);
                lPrePayOffset = 0L;
                if (GetShowCelebrations())
                {
                    HandleMainAreaCelebrations();
                    HandleWinMeterCelebrations();
                }
            }
            else
            {
                base.HandleSlotPaidOut(gameType, credits, betAmount, denom, bDreamWorld, bDoingFreeSpins, bPaidForSpin);
            }
        }

        /// <summary>
        /// Clearing the flag sends later payouts back to the base handling. The outro fades over
        /// 500 only if the displayed amount is still changing.
        /// </summary>
        public override void StopCelebrations()
        {
            base.StopCelebrations();
            if (doSpecialFreeSpinsBangup)
            {
                doSpecialFreeSpinsBangup = false;
                if (IsWinAmountAdjusting())
                {
                    tallySound.SetFadeOut(500f);
                }
            }
        }
    }
}
