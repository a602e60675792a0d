/*
 * Checks that HydraSlotCelebrations counts an accumulated win onto the base-game win meter and
 * moves it to the free-spin rect when free spins start. WinMeter exposes the protected win sprite,
 * the accumulator and the event handler. The font comes from the phantom_demo bundle, which is
 * preloaded before the bundle's Init.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using UnityEngine;
using Xunit;

public class HydraSlotCelebrationsTests
{
	private class WinMeter : HydraSlotCelebrations
	{
		public WinMeter() : base(false) {}
		public PhantomSprite Amount { get { return pSprite_WinAmount; } }
		public void Win(long credits) { AddToAccumulator(credits, 0f, PhantomUtil.PhantomGetTimeMS()); }
		public void Event(SlotEvent e) { HandleSlotEvent(e); }
	}

	[Fact]
	public void TheWinIsCountedUpOnTheWinMeterAndMovesToTheFreeSpinMeterDuringFreeSpins()
	{
		EngineHost.Reset();
		EngineHost.RunFrame();
		Texture2D atlas = new Texture2D(256, 256);
		PhantomAssetBundle.AddPreloadedAssetBundle("phantom_demo.unity3d", AssetBundle.LoadFromFile(System.IO.Path.Combine(EngineHost.BundlesRoot, "phantom_demo")));
		PhantomAssetBundle bundle = new PhantomAssetBundle();
		bundle.Init("phantom_demo.unity3d");
		PhantomFont font = new PhantomFont(bundle, "sheet", string.Empty, "f_", atlas, 1024, 768);

		// As the Blade asset map sets them up: one font, a base-game and a free-spin rect.
		WinMeter celebrations = new WinMeter();
		celebrations.InitWinFonts(font, font, new PhantomRect(0.1f, 0.8f, 0.2f, 0.1f), new PhantomRect(0.5f, 0.1f, 0.2f, 0.1f));
		// The amount is centred in the base rect: 0.1 + 0.2 / 2 = 0.2.
		Assert.Equal(0.2f, celebrations.Amount.GetMidPosition().x, 3);

		celebrations.Win(250);
		EngineHost.RunFrame();
		celebrations.UpdateAccumulator();
		// After one frame and UpdateAccumulator, the meter shows the full 250.
		Assert.Equal("250", celebrations.Amount.GetText());

		celebrations.Event(new SlotEventFreeSpinsStarted());
		// The free-spin rect's centre is x = 0.5 + 0.2 / 2 = 0.6 and y = 0.1 + 0.1 / 2 = 0.15.
		Assert.Equal(0.6f, celebrations.Amount.GetMidPosition().x, 3);
		Assert.Equal(0.15f, celebrations.Amount.GetMidPosition().y, 3);
	}
}
