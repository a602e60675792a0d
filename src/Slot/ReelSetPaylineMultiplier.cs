/*
 * Supplies a reel set's payout multiplier. The constructor registers GetMultiplier with the set,
 * which returns the external provider's value when one is set and otherwise the stored multiplier,
 * 1 by default. The payline-uses-multiplier delegate is passed straight through to the set.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// Supplies the payline payout multiplier for a reelset
    /// </summary>
    public class ReelSetPaylineMultiplier
    {
        private HydraReelSet reelSet_OwnedSet;

        private int iCurrentMultiplier = 1;

        private HydraReelSet.DelegateGetMultiplierForPayout getMultiplierForPayout_ExternalCall;

        public ReelSetPaylineMultiplier(HydraReelSet pSet)
        {
            reelSet_OwnedSet = pSet;
            reelSet_OwnedSet.AttachGetMultiplierForPayoutDelegate(GetMultiplier);
        }    

        public HydraReelSet.DelegatePaylineUsesMultiplierForPayout PaylineUsesMultiplier
        {
            set
            {
                reelSet_OwnedSet.AttachPaylineUsesMultiplierForPayoutDelegate(value);
            }
        }

        public HydraReelSet.DelegateGetMultiplierForPayout ExternalMultiplierProvider
        {
            set
            {
                getMultiplierForPayout_ExternalCall = value;
            }
        }

        public int PaylineMultiplier
        {
            get
            {
                return iCurrentMultiplier;
            }
            set
            {
                iCurrentMultiplier = value;
            }
        }    

        /// <summary>
        /// An external provider takes precedence, so changes to PaylineMultiplier have no effect
        /// while one is attached.
        /// </summary>
        private int GetMultiplier()
        {
            if (getMultiplierForPayout_ExternalCall != null)
            {
                return getMultiplierForPayout_ExternalCall();
            }

            return iCurrentMultiplier;
        }
    }
}
