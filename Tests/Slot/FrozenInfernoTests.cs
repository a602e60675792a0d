using System.Reflection;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.FrozenInfernoHD;
using UnityEngine;
using Xunit;

public class FrozenInfernoTests
{
	/// <summary>
	/// A 2015 HD game loads through its controller and spins: after each base spin the math's
	/// frozen and inferno wilds stand on the paying reels; the bonus symbol the overlay lands
	/// once four wilds stand starts the math's five free spins, each turning one more reel, and
	/// the base reels come back.
	/// </summary>
	[Fact]
	public void FrozenInfernoHDWildsStandWhereTheMathPutsThemAndItsBonusStartsFiveFreeSpins()
	{
		SGSlotGameInterface slot;
		FrozenInfernoHDSlotGame game = HydraFamilyTests.LoadGame<FrozenInfernoHDGameController, FrozenInfernoHDSlotGame>(out slot, "HydraBase", "OriginalIPBaseHD", "FrozenInfernoHD");
		FrozenInfernoHDMathModel math = (FrozenInfernoHDMathModel)game.mathModel;
		PropertyInfo freeSpins = typeof(HydraReelSlotGame).GetProperty("m_iNumberOfFreeSpins", BindingFlags.Instance | BindingFlags.NonPublic);
		int iReady = 0, iFreeSpinsEnded = 0, iFreeSpinsAtStart = -1, iWildsSeen = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => iReady++);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, e => iFreeSpinsEnded++);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, e => iFreeSpinsAtStart = (int)freeSpins.GetValue(game));

		for (int iSpin = 0; iSpin < 300 && iFreeSpinsAtStart < 0; iSpin++)
		{
			slot.Spin();
			Assert.True(EngineHost.RunUntil(() => iReady > iSpin || iFreeSpinsAtStart >= 0, 3000));
			if (iFreeSpinsAtStart >= 0)
				break;
			int iSet = HydraFamilyTests.ReelSet(game, 0).GetIsActive() ? 0 : 1;
			Assert.True(HydraFamilyTests.ReelSet(game, iSet).GetIsActive());
			foreach (SlotSymbolPosition pos in math.GetListOfFrozenWildLocations())
			{
				Assert.Equal(0, game.GetSymbolImageIndex(iSet, pos.reel, pos.row));
				iWildsSeen++;
			}
			foreach (SlotSymbolPosition pos in math.GetListOfCurrentInfernoWildLocations())
			{
				if (pos.reel >= 0)
				{
					Assert.Equal(1, game.GetSymbolImageIndex(iSet, pos.reel, pos.row));
					iWildsSeen++;
				}
			}
		}
		Assert.True(iWildsSeen > 0);
		Assert.Equal(5, iFreeSpinsAtStart);
		Assert.True(HydraFamilyTests.ReelSet(game, 2).GetIsActive());

		Assert.True(EngineHost.RunUntil(() => iFreeSpinsEnded > 0, 60000));
		Assert.Equal(0, math.GetNumberOfRemainingWinningSpins());
		Assert.True(EngineHost.RunUntil(() => !HydraFamilyTests.ReelSet(game, 2).GetIsActive(), 3000));
		Assert.True(HydraFamilyTests.ReelSet(game, 0).GetIsActive() || HydraFamilyTests.ReelSet(game, 1).GetIsActive());
	}
}
