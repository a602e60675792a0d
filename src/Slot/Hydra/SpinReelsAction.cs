using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra
{
/// <summary>
/// spins all reels in a reel set (should be a continouing spin to match the state machine)
/// </summary>
    public class SpinReelsAction : IReelsetMoveAction
    {
        private HydraReelSet    pSet;
        private float           fSpinDuration;
        
        private PhantomMathModel mathModel;

        public SpinReelsAction(HydraReelSet _pSetToSpin, float _firstNorvaTixDuration, PhantomMathModel _mathModel, bool bInstaspinsEnabled)
        {
            pSet = _pSetToSpin;
            fSpinDuration = _firstNorvaTixDuration;
            mathModel = _mathModel;
            // Set on the reel set when the action is built, not when it runs, so it affects the
            // set even if PerformAction is never called.
            pSet.m_bInstaSpinsEnabled = bInstaspinsEnabled;
        }

        public void PerformAction()
        {
            // The same duration is passed for all reels; how later reels differ is left to the
            // reel set.
            pSet.SpinAllReels(fSpinDuration, mathModel);
        }
    }
}
