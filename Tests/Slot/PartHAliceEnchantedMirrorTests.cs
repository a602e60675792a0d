using System.Reflection;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.Alice.EnchantedMirror;
using UnityEngine;
using Xunit;

public class PartHAliceEnchantedMirrorTests
{
	/// <summary>
	/// A mirror that lands on the base reels fills with the math model's cascade symbols before
	/// the spin pays: after the spin every row of the mirror shows a cascade symbol, which the
	/// reel gives in place of the mirror's own.
	/// </summary>
	[Fact]
	public void AliceEnchantedMirrorFillsALandedMirrorWithCascadeSymbols()
	{
		SGSlotGameInterface slot;
		AliceEnchantedMirrorSlotGame game = PartDFamilyTests.LoadGame<SDSlotAliceEnchantedMirrorGameController, AliceEnchantedMirrorSlotGame>(out slot, "HydraBase", "AliceCommon", "AliceEnchantedMirror");
		slot.Visible = true;
		int iReady = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => iReady++);
		HydraReelSet reels = PartDFamilyTests.ReelSet(game, 0);
		AliceEnchantedMirrorSlotReel reel = (AliceEnchantedMirrorSlotReel)reels.GetReel(0);

		// The mirror's top on the first reel's top row: its middle and bottom fill the window.
		int[][] stops = new int[reels.GetNumberOfReels()][];
		for (int i = 0; i < stops.Length; i++)
			stops[i] = new[] { i == 0 ? reel.GetRandomReelStopForDesiredLandingSymbolInPosition((int)EBaseReelSymbol.GOOD_MIRROR, 1) : 0 };
		reels.CheatAllReels(stops);
		reels.SetReelsToCheat();
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() => iReady > 0, 20000));

		for (int iRow = 1; iRow <= 3; iRow++)
		{
			Assert.True(reel.BaseSymbolIsMirror(iRow));
			Assert.InRange(reel.GetReelSymbol(iRow).GetIndex(), 0, 12);
		}
		Assert.NotNull(game.GetMirrorSymbols());
	}
}
