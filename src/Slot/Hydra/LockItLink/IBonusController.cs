

namespace RENNOTIA.Foundation.Slot.Hydra.LockItLink
{
    // A controller of sorts that deals with the logic and running of the bonus round itself,
    // makes use of all the other interfaces as needed
    public interface IBonusController
    {
        // Ends this bonus after it has completed, preparing for the next to run, or nothing of note to happen and game to continue
        void EndBonus();
    }
}
