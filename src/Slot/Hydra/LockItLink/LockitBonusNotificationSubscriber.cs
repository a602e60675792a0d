/*
 * Ties one chosen slot event type to the bonus: while subscribed, each dispatch of that event
 * calls CheckForAndAddNewLockitCells.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.LockItLink
{
  public class LockitBonusNotificationSubscriber : INotificationSubscriber
  {
    private AddToLockitBonus lockitBonus;
    private SlotEventTypes eventToListenTo;

    public LockitBonusNotificationSubscriber( AddToLockitBonus bonus, SlotEventTypes sEvent )
    {
      lockitBonus = bonus;
      eventToListenTo = sEvent;
    }

    public void Subscribe()
    {
      SlotEventDispatcher.AddSlotEventListener( eventToListenTo, HandleSpinEnded );
    }

    public void Unsubscribe()
    {
      // Passes the same handler method as Subscribe, so the dispatcher can match and remove that
      // listener.
      SlotEventDispatcher.RemoveSlotEventListener( eventToListenTo, HandleSpinEnded );
    }

    private void HandleSpinEnded( SlotEvent e )
    {
      lockitBonus.CheckForAndAddNewLockitCells( );
    }
  }
}
