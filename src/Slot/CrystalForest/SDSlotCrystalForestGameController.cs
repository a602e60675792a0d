/*
 * Unity component whose Awake runs the base setup, then switches the Crystal Forest game to the
 * JPSC format, turns off the box title meters and installs CrystalForestMathTorvovan96Percent.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.CrystalForest
{
    [RequireComponent(typeof(CrystalForestSlotGame))]
    public class SDSlotCrystalForestGameController : SGSlotGameController<CrystalForestSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();

            // Static flags, so they affect every CrystalForestSlotGame instance.
            CrystalForestSlotGame.usingJPSCFormat = true;
            CrystalForestSlotGame.Config_BoxTitleMeters = false;
            this.Slot.mathModel = new CrystalForestMathTorvovan96Percent();
        }
    }
}
