using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.ShadowPrincess;
using Xunit;

public class ShadowPrincessTests
{
	/// <summary>
	/// The landing chain lights one of three hit sprites per bonus reel, so the bonus symbol may
	/// sit only on the second to fourth reels, never twice in a reel's four rows, in both sets.
	/// </summary>
	[Fact]
	public void ShadowPrincessBonusSymbolsLieOnlyOnTheMiddleThreeReelsOneInAWindow()
	{
		SGSlotGameInterface slot;
		ShadowPrincessSlotGame game = VelranexGamesKToWTests.LoadGame<ShadowPrincessGameController, ShadowPrincessSlotGame>(out slot, "HydraBase", "HydraVelranex", "ShadowPrincess");
		ShadowPrincessMathModel math = (ShadowPrincessMathModel)game.mathModel;
		for (int set = 0; set < ShadowPrincessSlotEnums.REEL_SET_COUNT; set++)
		{
			int[][] strips = math.GetReelProbsForSet(set);
			for (int reel = 0; reel < strips.Length; reel++)
			{
				int[] strip = strips[reel];
				bool bHasBonus = System.Array.IndexOf(strip, ShadowPrincessSlotEnums.SYMBOL_BONUS) >= 0;
				Assert.Equal(reel >= 1 && reel <= 3, bHasBonus);
				for (int stop = 0; stop < strip.Length; stop++)
				{
					int count = 0;
					for (int row = 0; row < 4; row++)
						if (strip[(stop + row) % strip.Length] == ShadowPrincessSlotEnums.SYMBOL_BONUS)
							count++;
					Assert.InRange(count, 0, 1);
				}
			}
		}
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}
}
