namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.TropicalFish
{
	/// <summary>
	/// The Blade HD celebrations with a setter through which the game gives them its free-spin music.
	/// </summary>
	public class TropicalFishCelebrations : HydraBladeSlotCelebrationsHD
	{
		public TropicalFishCelebrations(bool bShowingCash, bool countupFreeSpinsInstantly) : base(bShowingCash, countupFreeSpinsInstantly)
		{
		}

		public PhantomSample FreeSpinMusic
		{
			set { pSample_FreeSpinsMusic = value; }
		}
	}
}
