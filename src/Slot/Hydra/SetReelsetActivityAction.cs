/*
 * Reel set move action that, when performed, applies the active, visible and line-info broadcast
 * flags given at construction to a reel set.
 */
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra
{
/// <summary>
/// Sets the reelset active or inactive.
/// </summary>
    public class SetReelsetActivityAction : IReelsetMoveAction
    {
        private HydraReelSet    pSet;
        private bool            bIsActive;
        private bool            bIsVisible;
        private bool            bDoBroadcast;

        public SetReelsetActivityAction(HydraReelSet _pSet, bool _bIsActive, bool _bIsVisible, bool _bDoBroadcast)
        {
            pSet            = _pSet;
            bIsVisible      = _bIsVisible;
            bIsActive       = _bIsActive;
            bDoBroadcast    = _bDoBroadcast;
        }

        public void PerformAction()
        {
            // The three setters run in a fixed order: activity first, then visibility, then
            // whether line info is broadcast.
            pSet.SetIsActive(bIsActive);
            pSet.SetIsVisible(bIsVisible);
            pSet.SetDoBroadcastLineInfo(bDoBroadcast);
        }
    }
}
