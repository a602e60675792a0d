/*
 * Unity component that needs a GlitzSlotGame on the same object. On Awake it runs the base setup,
 * installs a new GlitzMathClass as Slot.mathModel and clears two static display flags.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurst.Glitz
{
    [RequireComponent(typeof(GlitzSlotGame))]
    public class GlitzGameController : SGSlotGameController<GlitzSlotGame>
    {
        public GlitzGameController() : base()
        {
        }

        override protected void Awake()
        {
            base.Awake();

            Slot.mathModel = new GlitzMathClass();

            HydraReelSlotGame.CONFIG_UsingInGameDashboard = false;
            HydraMoneyBurstSlotGame.CONFIG_bDisplayButtonMouseOvers = false;
        }
    }
}
