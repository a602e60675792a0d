/*
 * Carries two values given at construction: a reel set number stored as gigReelSetToCheat, and
 * whether free spins are in progress.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.TwinFireHD
{
    public class TwinFireInteruptData : InterruptData
    {
        public int gigReelSetToCheat;
        public bool bDoingFreeSpins;

        public TwinFireInteruptData(int gigReelSetToSpinIn, bool bDoingFreeSpinsIn)
        {
            gigReelSetToCheat = gigReelSetToSpinIn;
            bDoingFreeSpins = bDoingFreeSpinsIn;
        }
    }
}
