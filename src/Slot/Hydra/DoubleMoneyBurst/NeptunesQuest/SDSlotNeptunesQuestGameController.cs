/*
 * Unity controller bound to a NeptunesQuestSlotGame on the same GameObject; after the base Awake,
 * it switches off three static display flags on HydraDoubleMoneyBurstSlotGame, affecting every
 * reader of those statics.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.NeptunesQuest {
    [RequireComponent(typeof(NeptunesQuestSlotGame))]
    public class SDSlotNeptunesQuestGameController : SGSlotGameController<NeptunesQuestSlotGame> {
        protected override void Awake() {
            base.Awake();

            HydraDoubleMoneyBurstSlotGame.CONFIG_bDisplayMeters                 = false;
            HydraDoubleMoneyBurstSlotGame.CONFIG_bDisplayMenuButton             = false;
            HydraDoubleMoneyBurstSlotGame.CONFIG_bDisplayButtonMouseOvers       = false;
        }
    }
}
