/*
 * Extends the blade celebrations with one call that runs the spoofed free-spin offset count-up,
 * then the main-area and then the win-meter celebrations, in that order.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.CheshireCatHD {
	public class CheshireCatHDSlotCelebrations : HydraBladeSlotCelebrationsHD {
		public CheshireCatHDSlotCelebrations(bool showingCash, bool countupFreeSpinsInstantly) : base(showingCash, countupFreeSpinsInstantly) { }
		public void DoSpoofFreeSpinOffsetCountupWithBigWinAnimations(long i64Offset, long totalBet, float fWhen) {
			DoSpoofFreeSpinOffsetCountup(i64Offset, totalBet, fWhen);
			HandleMainAreaCelebrations();
			HandleWinMeterCelebrations();
		}
	}
}
