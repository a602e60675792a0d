using System.Reflection;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.ThreeAlarmFire;
using UnityEngine;
using Xunit;

public class PartHHydraGameTests
{
	static WinningLineInfo CentreLine(HydraReelSet set, long totalBet)
	{
		PhantomArrayList<WinningLineInfo> lines = set.GetDummyPaylines(totalBet, 1, false);
		for (int i = 0; i < lines.Size(); i++)
			if (lines.At(i).paylineIndex == 0 && lines.At(i).winningLineType == WinningLineTypes.NORMAL_PAYLINE)
				return lines.At(i);
		return null;
	}

	[Fact]
	public void ThreeAlarmFirePaysThreeWildsOnItsCentreLineByItsSpecialJackpotPay()
	{
		SGSlotGameInterface slot;
		ThreeAlarmFireSlotGame game = PartDFamilyTests.LoadGame<HDSlotThreeAlarmFireGameController, ThreeAlarmFireSlotGame>(out slot, "HydraBase", "3AlarmFire");
		slot.Spin();
		EngineHost.RunFrames(3);
		Assert.True(slot.IsSpinning);
		Assert.True(EngineHost.RunUntil(() => !slot.IsSpinning, 3000));

		// Three wilds across the centre line (row 3), blanks above and below them.
		for (int iReel = 0; iReel < 3; iReel++)
			for (int iRow = 2; iRow <= 4; iRow++)
				game.SetSymbolType(0, iReel, iRow, iRow == 3 ? ThreeAlarmFireSlotEnums.SYMBOL_WILD3X : ThreeAlarmFireSlotEnums.SYMBOL_BLANK);
		HydraReelSet set = PartDFamilyTests.ReelSet(game, 0);
		long totalBet = game.GetTotalBetAmount(true);
		long plain = CentreLine(set, totalBet).creditsWon;
		Assert.True(plain > 0);

		// The game's modifier gives the line its special pay (2000 against the wild's own 1000 in
		// the math made for this build) once the stops fill it, and the wild's own pay back after.
		PaylinePayModifier modifier = (PaylinePayModifier)typeof(ThreeAlarmFireSlotGame).GetField("_PayModifier", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
		modifier.CheckPayLines(totalBet, 1, false);
		Assert.Equal(2 * plain, CentreLine(set, totalBet).creditsWon);
		modifier.ResetPay();
		Assert.Equal(plain, CentreLine(set, totalBet).creditsWon);
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}
}
