/*
 * Four wheel object states, numbered 0 to 3, from waiting for a click through to deactivated.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.VegasHits
{
    public static class HydraWheelBonusObjectEnums
    {
        public const int STATE_WAITING_FOR_CLICK = 0;
        public const int STATE_SPINNING = 1;
        public const int STATE_LANDING_CELEBRATION = 2;
        public const int STATE_DEACTIVATED = 3;
    }
}
