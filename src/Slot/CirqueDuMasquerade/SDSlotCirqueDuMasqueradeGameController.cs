/*
 * On Awake, runs the base controller setup, then turns on touch-to-start and assigns Slot a new
 * CirqueDuMasquerade96Percent math model.
 */
using UnityEngine;
using UnityEngine.Events;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.CirqueDuMasquerade
{
    [RequireComponent(typeof(CirqueDuMasqueradeSlotGame))]
    public class SDSlotCirqueDuMasqueradeGameController : SGSlotGameController<CirqueDuMasqueradeSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();
            // The flag is set through the type name, so it is static and shared by every
            // WMSGPlusDeluxeSlotGame user, not only this controller.
            WMSGPlusDeluxeSlotGame.CONFIG_UseTouchToStart = true;
            Slot.mathModel = new CirqueDuMasquerade96Percent();
        }
    }
}
