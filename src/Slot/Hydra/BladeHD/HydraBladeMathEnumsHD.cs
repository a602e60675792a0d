/*
 * Fixed indices for the main and free-spins reel sets, two in total.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD
{
  public class HydraBladeMathEnumsHD
  {
    public const int MAIN_REEL_SET = 0;
    public const int FREE_SPINS_REEL_SET = 1;
    public const int REEL_SET_COUNT = 2;
  }
}
