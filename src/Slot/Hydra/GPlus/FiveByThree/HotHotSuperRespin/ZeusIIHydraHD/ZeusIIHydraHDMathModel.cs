/*
 * Free-spin math model built on HydraHHSRMathClassHD; its constructor adds "NumFreeSpins" to the
 * inherited sFSKeys collection twice.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.GPlus;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.HotHotSuperRespin.ZeusIIHydraHD
{
    public class ZeusIIHydraHDMathModel : HydraHHSRMathClassHD
    {
        public ZeusIIHydraHDMathModel()
        {
            sFSKeys.Add("NumFreeSpins");
            sFSKeys.Add("NumFreeSpins");
        }
    }
}
