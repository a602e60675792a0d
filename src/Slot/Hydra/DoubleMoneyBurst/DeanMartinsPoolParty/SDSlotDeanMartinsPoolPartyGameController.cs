using System;
using UnityEngine;
using UnityEngine.UI;


namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.DeanMartinsPoolParty {
    /// <summary>
    /// Double Money Burst♦ Dean Martins Pool Party♦ 老虎機遊戲 《 Dean Martins Pool Party 》
    /// </summary>
    [RequireComponent(typeof(DeanMartinsPoolPartySlotGame))]
    public class SDSlotDeanMartinsPoolPartyGameController : SGSlotGameController<DeanMartinsPoolPartySlotGame> {
        /// <summary>
        /// Explicit parameterless constructor only chains to the base; Unity creates MonoBehaviours
        /// itself, so setup belongs in Awake or Start. The RequireComponent attribute makes Unity
        /// add DeanMartinsPoolPartySlotGame whenever this controller is added.
        /// </summary>
        public SDSlotDeanMartinsPoolPartyGameController() : base() { }

    } // Class_SDSlotDeanMartinsPoolPartyGameController

} // namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.DeanMartinsPoolParty
