using System.Reflection;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.YahtzeeShakeIt;
using UnityEngine;
using Xunit;

public class YahtzeeShakeItTests
{
	private static object Field(object game, string name)
	{
		return typeof(YahtzeeShakeItSlotGame).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(game);
	}

	/// <summary>
	/// Three bonus symbols start the dice bonus, which waits for the cup's touches; the dice kept
	/// and the rolls taken give the math's free spins on the free reels, which play out and hand
	/// back to the base reels.
	/// </summary>
	[Fact]
	public void YahtzeeShakeItBonusSymbolsRollTheDiceForTheMathsFreeSpins()
	{
		SGSlotGameInterface slot;
		YahtzeeShakeItSlotGame game = HydraFamilyTests.LoadGame<YahtzeeShakeItGameController, YahtzeeShakeItSlotGame>(out slot, "HydraBase", "YahtzeeShakeIt");
		PropertyInfo doingFreeSpins = typeof(HydraReelSlotGame).GetProperty("m_bDoingFreeSpins", BindingFlags.Instance | BindingFlags.NonPublic);
		PropertyInfo freeSpins = typeof(HydraReelSlotGame).GetProperty("m_iNumberOfFreeSpins", BindingFlags.Instance | BindingFlags.NonPublic);
		int iReady = 0, iFreeSpinsEnded = 0, iFreeSpinsAtStart = -1;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => iReady++);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, e => iFreeSpinsEnded++);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, e => iFreeSpinsAtStart = (int)freeSpins.GetValue(game));
		HydraReelSet reels = HydraFamilyTests.ReelSet(game, HydraReelSlotConstants.REEL_SET_INDEX_MAIN);

		// A bonus symbol in the middle row of every reel.
		int[][] stops = new int[reels.GetNumberOfReels()][];
		for (int i = 0; i < stops.Length; i++)
			stops[i] = new[] { reels.GetReel(i).GetRandomReelStopForDesiredLandingSymbolInPosition((int)YahtzeeShakeItSlotEnums.SYMBOLS.SYM_BONUS, 2) };
		reels.CheatAllReels(stops);
		reels.SetReelsToCheat();
		slot.Spin();
		EngineHost.RunFrames(600);
		Assert.Equal(0, iReady);
		Assert.Equal(0, (int)Field(game, "iRollCount"));

		// One touch of the cup a roll, until the dice are all kept or three rolls are taken.
		slot.Enabled = true;
		for (int iTouch = 0; iTouch < 3 && !(bool)doingFreeSpins.GetValue(game); iTouch++)
		{
			EngineHost.QueueMouseButton(0, true);
			EngineHost.RunFrame();
			EngineHost.QueueMouseButton(0, false);
			EngineHost.RunFrames(300);
		}
		int iRolls = (int)Field(game, "iRollCount");
		int iKept = 0;
		foreach (bool bKept in (bool[])Field(game, "bDiceKept"))
			iKept += bKept ? 1 : 0;
		int iAwarded = ((YahtzeeShakeItMathModel)game.mathModel).GetFreeSpinCount(iKept, iRolls);
		Assert.True(iRolls == 3 || iKept == 5);
		if (iAwarded == 0)
		{
			// no match: the chance award is paid and the base game goes on
			Assert.True(EngineHost.RunUntil(() => iReady > 0, 3000));
			return;
		}
		Assert.True(EngineHost.RunUntil(() => (bool)doingFreeSpins.GetValue(game), 3000));
		Assert.Equal(iAwarded, iFreeSpinsAtStart);
		Assert.True(HydraFamilyTests.ReelSet(game, HydraReelSlotConstants.REEL_SET_INDEX_FREE).GetIsActive());
		Assert.False(reels.GetIsActive());

		// a dice bonus the free spins land waits for the cup's touch as well
		int iFrame = 0;
		Assert.True(EngineHost.RunUntil(() =>
		{
			EngineHost.QueueMouseButton(0, iFrame++ % 2 == 0);
			return iFreeSpinsEnded > 0;
		}, 60000));
		EngineHost.QueueMouseButton(0, false);
		Assert.True(EngineHost.RunUntil(() => iReady > 0, 3000));
		Assert.True(reels.GetIsActive());
		Assert.False((bool)doingFreeSpins.GetValue(game));
	}
}
