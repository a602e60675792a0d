/*
 * Binds the generic slot controller to RomeAndEgyptSlotGame and adds no behavior of its own.
 */
namespace RENNOTIA.Foundation.Slot.RomeAndEgypt
{
    [UnityEngine.RequireComponent(typeof(RomeAndEgyptSlotGame))]
    public class SDSlotRomeAndEgyptGameController : SGSlotGameController<RomeAndEgyptSlotGame>
    {
    }
}
