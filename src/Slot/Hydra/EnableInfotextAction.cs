/*
 * Reel set move action that, when performed, turns an infotext on or off using the flag fixed at
 * construction.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra
{
    public class EnableInfotextAction : IReelsetMoveAction
    {
        private HydraInfotext       infotext;
        private bool                enabled;

        public EnableInfotextAction(HydraInfotext _infotext, bool _bEnable)
        {
            infotext            = _infotext;
            enabled             = _bEnable;
        }

        public void PerformAction()
        {
            // SetEnabled receives the same value every time the action runs.
            infotext.SetEnabled(enabled);
        }
    }
}
