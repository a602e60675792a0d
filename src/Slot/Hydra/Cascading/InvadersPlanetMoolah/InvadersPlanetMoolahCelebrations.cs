namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.InvadersPlanetMoolah
{
	/// <summary>
	/// The game's celebrations: the base win celebrations, the big win art, meter and sounds the
	/// game hands over, and the free-spin winnings it adds up to decide on the closing big win.
	/// </summary>
	public class InvadersPlanetMoolahCelebrations : HydraSlotCelebrations
	{
		protected PhantomFont pFont_BigWinMeter;
		protected PhantomRect pRect_BigWinMeterFont;
		protected PhantomSample pSample_Bangup;
		protected PhantomSample pSample_Stinger;
		protected AnimatingTileMap pAnimTileMap_BigWin;
		protected PhantomRect pRect_BigWin;
		protected AnimatingTileMap pAnimTileMap_BigWinMeter;
		protected PhantomRect pRect_BigWinMeter;
		protected PhantomTexture pTexture_ScreenDarkener;
		protected PhantomSample pSample_BigWinBangup;
		protected PhantomSample pSample_BigWinBangupEnd;
		protected PhantomSample pSample_BigWin;

		// The winnings added through AddWinningsToAccumulator since the last big win check.
		protected long lAccumulatedWinnings;

		public InvadersPlanetMoolahCelebrations(bool showingCash) : base(showingCash)
		{
		}

		public void SetWinMeterFont(PhantomFont pFont, PhantomRect pRect)
		{
			pFont_BigWinMeter = pFont;
			pRect_BigWinMeterFont = pRect;
		}

		public void SetBangup(PhantomSample pSample)
		{
			pSample_Bangup = pSample;
		}

		public void SetStinger(PhantomSample pSample)
		{
			pSample_Stinger = pSample;
		}

		public void AddBigWinGraphic(AnimatingTileMap pAnimTileMap, PhantomRect pRect)
		{
			pAnimTileMap_BigWin = pAnimTileMap;
			pRect_BigWin = pRect;
		}

		public void AddBigWinMeter(AnimatingTileMap pAnimTileMap, PhantomRect pRect)
		{
			pAnimTileMap_BigWinMeter = pAnimTileMap;
			pRect_BigWinMeter = pRect;
		}

		public void AddScreenDarkener(PhantomTexture pTexture)
		{
			pTexture_ScreenDarkener = pTexture;
		}

		public void AddBigWinSamples(PhantomSample pBangup, PhantomSample pBangupEnd, PhantomSample pBigWin)
		{
			pSample_BigWinBangup = pBangup;
			pSample_BigWinBangupEnd = pBangupEnd;
			pSample_BigWin = pBigWin;
		}

		// Counts the winnings up on the win meter and keeps them for the big win check.
		public void AddWinningsToAccumulator(long credits, float fDuration)
		{
			lAccumulatedWinnings += credits;
			AddToAccumulator(credits, fDuration, PhantomUtil.PhantomGetTimeMS());
		}

		// A big win when the kept winnings reach a celebration level above the base one for the
		// last total bet; the kept winnings start again from 0.
		public bool CheckIfShouldFireBigWin()
		{
			bool bBigWin = GetPayoutThreshold(m_iTotalBetAmount, lAccumulatedWinnings) > WIN_LEVEL0;
			lAccumulatedWinnings = 0;
			return bBigWin;
		}
	}
}
