/*
 * Spins a five-reel set for this game, with an optional offset added to the reel set id when it
 * asks the math model for stops. Stops come either from precomputed reel stops or from the math
 * model, and a pending cheat replaces them for one spin. Each reel is then either placed at its
 * stop immediately or set spinning toward it. The offset is set through WildsAdded.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitWildRedSuperWheel
{
    public class QuickHitWildRedSuperWheelReelSet : HydraReelSet
    {
        private int _iWildsAdded = 0;

        /// <summary>
        /// The setter is write-only and defaults to 0, so the reel set's own id is used until it is
        /// set. For example, with an id of 2 and WildsAdded of 10, stops are drawn for reel set 12,
        /// which is REEL_SET_WILD_FREE_10.
        /// </summary>
        public int WildsAdded
        {
            set { _iWildsAdded = value; }
        }

        /**
	 *	@brief Force each reel to spin, regardless of states..
	 */
        public override void SpinAllReels(float firstNorvaTixDuration, PhantomMathModel mathModel)
        {
            if (bIsActive)
            {
                bOKToStopSpinning = false;
                for (int i = 0; i < pListReels.Size(); i++)
                {
                    // The offset applies only when stops come from the math model; precomputed
                    // iReelStops ignore it.
                    int iStop = bEvaluatePayoutsInMathModel ? iReelStops[i] : mathModel.GetNextReelStop(iReelSetID + _iWildsAdded, i);

                    // Only the first cheat entry of each reel is used.
                    if (bCheatNextSpin)
                        iStop = iCheatReelStops[i][0];

                    if (m_bInstaSpinsEnabled)
                    {
                        if (!pListReels[i].GetIsReelLocked())
                        {
                            pListReels[i].SetReelPosition(iStop);
                        }
                    }
                    else
                    {
                        pListReels[i].SpinReel(PhantomUtil.PhantomGetTimeMS(), GetNorvaTixDuration(i), iStop, iSpinDirection);
                    }
                }
                // The cheat is cleared only after every reel has taken its stop, so it lasts
                // exactly one spin.
                ResetCheatVariables();

                // Only the first unlocked reel is given this stop duration; the loop breaks after
                // it, and locked reels are skipped.
                if (firstNorvaTixDuration > 0)
                {
                    for (int i = 0; i < pListReels.Size(); i++)
                    {
                        if (!pListReels.At(i).GetIsReelLocked())
                        {
                            pListReels.At(i).Stop(firstNorvaTixDuration);
                            break;
                        }
                    }
                }
            }
        }
    }
}
