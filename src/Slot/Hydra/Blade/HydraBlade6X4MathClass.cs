/*
 * Fixes the reel count at six and allocates a two-entry outer reel-probability array for derived
 * math classes.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Blade
{
    public abstract class HydraBlade6X4MathClass : HydraBladeMathClass
    {

        public const int NUM_REELS = 6;

        public HydraBlade6X4MathClass()
        {
            m_iNumberOfReels = NUM_REELS;

            iReelProbs = new int[2][][];
        }
    }
}
