/*
 * Chains reel stops in a reel set. It registers ReelLanded with the set on construction, and when
 * a reel lands it forwards the event to an optional callback and then asks the set to stop the
 * next reel, using a longer duration while anticipating. A landing of the last reel stops nothing
 * further, so the chain ends there.
 */
namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// Responds to a landed reel in the HydraReelSet
    /// and tells the next reel in the reelset to stop spinning.
    /// </summary>
    public class ReelLandingController
    {
        private HydraReelSet reelSet_OwnedSet;

        private System.Action<int, int> action_HandleReelLandedCallback;

        private bool bAnticipating;

        private float fReelStopDuration = 250f;
        /// <summary>
        /// Durations passed to StopReel: 250 normally and 1500 while anticipating, unless the
        /// setters replace them.
        /// </summary>
        private float fAnticipatingReelStopDuration = 1500f;

        public ReelLandingController(HydraReelSet reelSet_ToGovern)
        {
            reelSet_OwnedSet = reelSet_ToGovern;
            reelSet_OwnedSet.AttachHandleReelLandedEventDelegate(ReelLanded);
        }

        /// <summary>
        ///  Sets the callback to be invoked when a reel lands.
        /// </summary>
        public System.Action<int, int> HandleReelLandedCallback
        {
            set
            {
                action_HandleReelLandedCallback = value;
            }
        }

        public float ReelStopDuration
        {
            set
            {
                fReelStopDuration = value;
            }
        }

        public float AnticipationReelStopDuration
        {
            set
            {
                fAnticipatingReelStopDuration = value;
            }
        }

        public bool Anticipating
        {
            set
            {
                bAnticipating = value;
            }
        }

        private void ReelLanded(int iSetID, int iReelID)
        {
            if (action_HandleReelLandedCallback != null)
            {
                action_HandleReelLandedCallback(iSetID, iReelID);
            }

            // Only a reel with a successor triggers a stop; in a five-reel set, for example, reel
            // 4 landing stops nothing.
            if (iReelID + 1 < reelSet_OwnedSet.GetNumberOfReels())
            {
                reelSet_OwnedSet.StopReel(iReelID + 1, bAnticipating ? fAnticipatingReelStopDuration : fReelStopDuration);
            }
        }
    }
}
