using System;
using UnityEngine;
using UnityEngine.UI;

using RENNOTIA.Network.Master.TrustNetwork;
using RENNOTIA.Global.Audio;
using RENNOTIA.Core;
using RENNOTIA.Network.Master;
using RENNOTIA.Global.Language;
using RENNOTIA.Extensions;
using RENNOTIA.Foundation.DTO;
using RENNOTIA.Extensions.Net;
using RENNOTIA.Global.Platform;
using RENNOTIA.Foundation.Slot.Hydra.Controller;
using RENNOTIA.Foundation.Slot.Hydra.Common;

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
