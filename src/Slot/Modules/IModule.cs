
/*
 * Lifecycle contract for a module: init, update, completion check, end, reset and interrupt.
 */
namespace RENNOTIA.Foundation.Slot.Modules
{
    public interface IModule
    {
        void Init();
        void Update();

        bool IsFinished();
        void End();
        void Reset();
        void Interrupt();
    }
}
