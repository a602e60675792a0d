/*
 * Contract for objects that subscribe to and unsubscribe from notifications on demand.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.LockItLink
{
    public interface INotificationSubscriber
    {

        void Subscribe();

        void Unsubscribe();
    }
}
