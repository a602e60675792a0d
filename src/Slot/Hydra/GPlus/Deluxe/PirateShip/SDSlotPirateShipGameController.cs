/*
 * Unity controller for PirateShipSlotGame. RequireComponent adds that game to the same GameObject,
 * and Awake only calls the base.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.PirateShip
{
    [RequireComponent(typeof(PirateShipSlotGame))]
    public class SDSlotPirateShipGameController : SGSlotGameController<PirateShipSlotGame> 
    {
        protected override void Awake() 
        {
            base.Awake();
        }
    }
}
