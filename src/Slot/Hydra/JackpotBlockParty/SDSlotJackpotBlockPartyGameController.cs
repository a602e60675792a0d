/*
 * Unity controller for the JackpotBlockPartySlotGame component that, after base Awake, assigns a
 * new JackpotBlockParty96Percent instance to Slot.mathModel.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.JackpotBlockParty;

namespace RENNOTIA.Foundation.Slot.Hydra.JackpotBlockParty
{
    [RequireComponent(typeof(JackpotBlockPartySlotGame))]
    public class SDSlotJackpotBlockPartyGameController : SGSlotGameController<JackpotBlockPartySlotGame>
    {
        protected override void Awake()
        {
            base.Awake();
            Slot.mathModel = new JackpotBlockParty96Percent( );
        }
    }
}
