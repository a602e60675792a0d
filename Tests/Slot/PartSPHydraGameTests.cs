using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.Colossal.AmazonQueen2;
using RENNOTIA.Foundation.Slot.Hydra.JackpotBlockParty;
using Xunit;

public class PartSPHydraGameTests
{
	/// <summary>
	/// The colossal math base keeps the untouched strips its games reveal their mystery clumps
	/// from (Amazon Queen 2 stopped on the missing copy as it loaded): the four clump stops of a
	/// normal reel show the vine, and reveal one drawn symbol (the woman's or gorilla's four
	/// frames, or the tiger) or, on a bonus reel, the bonus.
	/// </summary>
	[Fact]
	public void AmazonQueen2LoadsSpinsAndRevealsItsVineClumpsAsOneSymbol()
	{
		SGSlotGameInterface slot;
		AmazonQueen2SlotGame game = PartDFamilyTests.LoadGame<SDSlotAmazonQueen2GameController, AmazonQueen2SlotGame>(out slot, "HydraBase", "HydraColossal", "AmazonQueen2", "AmazonQueen2Sounds");
		slot.Spin();
		Assert.True(UnityEngine.EngineHost.RunUntil(() => !slot.IsSpinning, 3000));
		AmazonQueen2MathClass math = (AmazonQueen2MathClass)game.mathModel;
		for (int reel = 0; reel < 2; reel++)
		{
			int[] strip = math.GetReelProbsForSet(0)[reel];
			int first = System.Array.IndexOf(strip, 22);
			Assert.True(first >= 0);
			int[] revealed = new int[4];
			for (int row = 0; row < 4; row++)
			{
				Assert.Equal(22, strip[first + row]);
				revealed[row] = math.GetSymbolToReveal(0, first, reel, row);
			}
			if (revealed[0] == 1 || revealed[0] == 5)
				Assert.Equal(new[] { revealed[0], revealed[0] + 1, revealed[0] + 2, revealed[0] + 3 }, revealed);
			else
				Assert.Equal(new[] { revealed[0], revealed[0], revealed[0], revealed[0] }, revealed);
			Assert.Contains(revealed[0], reel == 0 ? new[] { 1, 5, 9, 17 } : new[] { 1, 5, 9 });
		}
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// Amazon Queen 2's free spins end: its free spins by bonus symbols (made for this build)
	/// cover every count the reels show (a revealed bonus clump threw past the table's end), and
	/// its free strips and clumps retrigger rarely enough (once about one free spin in three).
	/// </summary>
	[Fact]
	public void AmazonQueen2FreeSpinsEnd()
	{
		SGSlotGameInterface slot;
		AmazonQueen2SlotGame game = PartDFamilyTests.LoadGame<SDSlotAmazonQueen2GameController, AmazonQueen2SlotGame>(out slot, "HydraBase", "HydraColossal", "AmazonQueen2", "AmazonQueen2Sounds");
		PartFFamilyTests.PlayTheFreeSpinsToTheirEnd(game, slot, 17, 0, 2, 4);
	}

	/// <summary>
	/// A big win's particles given as a level's main particle system are also its award sprite,
	/// which Jackpot Block Party's celebrations place as it loads (it stopped there on the sprite
	/// the base never made).
	/// </summary>
	[Fact]
	public void JackpotBlockPartyLoadsWithItsBigWinParticlesAsTheirLevelsAwardSprites()
	{
		SGSlotGameInterface slot;
		JackpotBlockPartySlotGame game = PartDFamilyTests.LoadGame<SDSlotJackpotBlockPartyGameController, JackpotBlockPartySlotGame>(out slot, "HydraBase", "JackpotBlockParty");
		PhantomSprite[] awards = (PhantomSprite[])typeof(HydraSlotCelebrations).GetField("pMainAreaAward_Sprite", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(game.pSlotCelebrationManager);
		Assert.NotNull(awards[(int)CelebrationTypes.BIG]);
		Assert.NotNull(awards[(int)CelebrationTypes.SUPER_BIG]);
		slot.Spin();
		Assert.True(UnityEngine.EngineHost.RunUntil(() => !slot.IsSpinning, 3000));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}
}
