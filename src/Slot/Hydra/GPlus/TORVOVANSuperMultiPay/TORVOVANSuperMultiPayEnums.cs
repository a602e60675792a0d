/*
 * Fixed indices for the rollup sparkle, rollup font and offscreen big-win positions, each in a
 * base and a free-spins (FS) variant.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.TORVOVANSuperMultiPay
{
    public class TORVOVANSuperMultiPayEnums
    {
        public TORVOVANSuperMultiPayEnums()
        {

        }

        public const int POSITION_ROLLUP_SPARKLE = 0;
        public const int POSITION_ROLLUP_FONT = 1;

        public const int POSITION_ROLLUP_FS_SPARKLE = 2;
        public const int POSITION_ROLLUP_FS_FONT = 3;

        public const int POSITION_BIGWIN_OFFSCREEN = 4;
        public const int POSITION_BIGWIN_FS_OFFSCREEN = 5;

        /// <summary>
        /// One past the last index, so it can serve as an array size.
        /// </summary>
        public const int POSITION_COUNT = 6;
    }
}
