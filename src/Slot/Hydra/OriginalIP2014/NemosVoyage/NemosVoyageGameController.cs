/*
 * Wires the game's math model and free-spin screen layout into the shared slot controller. Awake
 * installs a NemosVoyageMathClass, switches off the in-game dashboard setting and subscribes to
 * the free-spin start and end events. Those handlers swap SubregionRect between the free-spin rect
 * and the aspect rect, and OnDestroy removes both subscriptions.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2014.NemosVoyage
{
    using UnityEngine;

    [RequireComponent(typeof(NemosVoyageSlotGame))]
    public class NemosVoyageGameController : SGSlotGameController<NemosVoyageSlotGame>
    {
        /// <summary>
        /// Must be assigned in the Inspector, because OnFreeSpinStarted reads its Current.
        /// </summary>
        [SerializeField] SGSlotGameSubregionRect m_freeSpinSubregionRect;

        protected SGSlotGameSubregionRect FreeSpinSubregionRect { get { return m_freeSpinSubregionRect; } }

        protected override void Awake()
        {
            base.Awake();
            Slot.mathModel = new NemosVoyageMathClass();
            HydraReelSlotGame.CONFIG_UsingInGameDashboard = false;

            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, OnFreeSpinStarted);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, OnFreeSpinEnded);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            // Mirrors the two subscriptions made in Awake, so the dispatcher keeps no handler
            // pointing at a destroyed controller.
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, OnFreeSpinStarted);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, OnFreeSpinEnded);
        }

        public void OnFreeSpinStarted(SlotEvent se)
        {
            SubregionRect = FreeSpinSubregionRect.Current;
        }

        protected void OnFreeSpinEnded(SlotEvent se)
        {
            SubregionRect = AspectSubregionRect.Current;
        }
    }
}
