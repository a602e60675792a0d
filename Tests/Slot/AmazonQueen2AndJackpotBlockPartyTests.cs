using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.Colossal.AmazonQueen2;
using RENNOTIA.Foundation.Slot.Hydra.JackpotBlockParty;
using Xunit;

public class AmazonQueen2AndJackpotBlockPartyTests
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
		AmazonQueen2SlotGame game = HydraFamilyTests.LoadGame<SDSlotAmazonQueen2GameController, AmazonQueen2SlotGame>(out slot, "HydraBase", "HydraColossal", "AmazonQueen2", "AmazonQueen2Sounds");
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
		AmazonQueen2SlotGame game = HydraFamilyTests.LoadGame<SDSlotAmazonQueen2GameController, AmazonQueen2SlotGame>(out slot, "HydraBase", "HydraColossal", "AmazonQueen2", "AmazonQueen2Sounds");
		ColossalAndRainbowRichesTests.PlayTheFreeSpinsToTheirEnd(game, slot, 17, 0, 2, 4);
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
		JackpotBlockPartySlotGame game = HydraFamilyTests.LoadGame<SDSlotJackpotBlockPartyGameController, JackpotBlockPartySlotGame>(out slot, "HydraBase", "JackpotBlockParty");
		PhantomSprite[] awards = (PhantomSprite[])typeof(HydraSlotCelebrations).GetField("pMainAreaAward_Sprite", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(game.pSlotCelebrationManager);
		Assert.NotNull(awards[(int)CelebrationTypes.BIG]);
		Assert.NotNull(awards[(int)CelebrationTypes.SUPER_BIG]);
		slot.Spin();
		Assert.True(UnityEngine.EngineHost.RunUntil(() => !slot.IsSpinning, 3000));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	// Jackpot Block Party with three presents on the reels: its pick waits, and the first present
	// that gives the block party (or, if not bBlockParty, credits) is picked; iReady[0] counts
	// the spins ended. The presents share one place (the rects made for this build), so the pick
	// goes to the present's own button.
	static JackpotBlockPartySlotGame PickAPresent(int[] iReady, bool bBlockParty)
	{
		SGSlotGameInterface slot;
		JackpotBlockPartySlotGame game = HydraFamilyTests.LoadGame<SDSlotJackpotBlockPartyGameController, JackpotBlockPartySlotGame>(out slot, "HydraBase", "JackpotBlockParty");
		slot.Visible = true;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => iReady[0]++);
		HydraReelSet reels = HydraFamilyTests.ReelSet(game, 0);
		int[][] stops = new int[5][];
		for (int i = 0; i < 5; i++)
			stops[i] = new[] { reels.GetReel(i).GetRandomReelStopForDesiredLandingSymbolInPosition(i < 3 ? 1 : 5, 2) };
		reels.CheatAllReels(stops);
		reels.SetReelsToCheat();
		slot.Spin();
		Assert.True(UnityEngine.EngineHost.RunUntil(() => game.GetCurrentBonusID() == 1 && ListedGameLoading.Field<int>(game, "iSubGameState") == 2, 3000));
		HydraPhantomButton[] presents = ListedGameLoading.Field<HydraPhantomButton[]>(game, "pButton_PickemButtons");
		Assert.Equal(3, presents.Length);
		PhantomArrayList<int> prizes = ListedGameLoading.Field<PhantomArrayList<int>>(game, "pList_OnReelFeature_Prizes");
		int iPresent = 0;
		while (prizes.At(iPresent) > 0 == bBlockParty)
			iPresent++;
		presents[iPresent].buttonEventHandler(new ButtonEvent { eventID = iPresent });
		Assert.Equal(3, ListedGameLoading.Field<int>(game, "iSubGameState"));
		return game;
	}

	/// <summary>
	/// Jackpot Block Party's pick a present: three presents on the reels get a prize each from its
	/// math (its tables, made for this build, held one); the game waits for a pick (the states
	/// after PLAYING were taken for its clean-ups, which ran at once with no present picked), a
	/// picked present is revealed and the spin ends.
	/// </summary>
	[Fact]
	public void JackpotBlockPartysPickAPresentRevealsThePickedPresentsPrizeAndTheSpinEnds()
	{
		int[] iReady = new int[1];
		PickAPresent(iReady, false);
		Assert.True(UnityEngine.EngineHost.RunUntil(() => iReady[0] == 1, 6000));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// A tap on another present while the picked one is revealed changes nothing: the spin pays the
	/// picked present's prize (the tap was taken in every state, and the other present's was paid).
	/// </summary>
	[Fact]
	public void JackpotBlockPartysPickAPresentPaysThePickedPresentWhenAnotherIsTappedDuringItsReveal()
	{
		int[] iReady = new int[1];
		JackpotBlockPartySlotGame game = PickAPresent(iReady, false);
		int iPicked = ListedGameLoading.Field<int>(game, "iButtonClicked_4_OnReelFeature");
		PhantomArrayList<int> prizes = ListedGameLoading.Field<PhantomArrayList<int>>(game, "pList_OnReelFeature_Prizes");
		HydraPhantomButton[] presents = ListedGameLoading.Field<HydraPhantomButton[]>(game, "pButton_PickemButtons");
		int iOther = 0;
		while (iOther == iPicked || prizes.At(iOther) <= 0)
			iOther++;
		Assert.True(UnityEngine.EngineHost.RunUntil(() => game.iSubGameState == (int)BonusStates.CLEANUP, 600));
		presents[iOther].buttonEventHandler(new ButtonEvent { eventID = iOther });
		Assert.True(UnityEngine.EngineHost.RunUntil(() => iReady[0] == 1, 6000));
		Assert.Equal(prizes.At(iPicked) * game.GetTotalBetAmount(false), ListedGameLoading.Field<long>(game, "m_i64BonusWinAmount"));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// The present that gives the block party opens party 1, which takes picks (the party states,
	/// written for this build, named its open state locked, so the bonus ended unpicked): two pops
	/// pay and it goes on, a pooper (its prize ids, written for this build, were not the values
	/// the parties hold) closes it and the spin ends. Its prize lists (made for this build) hold
	/// one for each of the 30 presents (they held four or five, and setting up the parties threw).
	/// </summary>
	[Fact]
	public void JackpotBlockPartysBlockPartyPaysItsPopsAndAPooperEndsIt()
	{
		int[] iReady = new int[1];
		JackpotBlockPartySlotGame game = PickAPresent(iReady, true);
		Assert.True(UnityEngine.EngineHost.RunUntil(() => game.GetCurrentBonusID() == 0, 6000));
		BlockParty blockParty = ListedGameLoading.Field<BlockParty>(game, "pBlockParty");
		Party party = ListedGameLoading.Field<Party[]>(blockParty, "pParties")[0];
		HydraPhantomButton[] picks = ListedGameLoading.Field<HydraPhantomButton[]>(party, "pButtons_PresentPicks");
		PhantomArrayList<int> prizes = ListedGameLoading.Field<PhantomArrayList<int>>(party, "iPrizeList");
		JackpotBlockPartyCelebrations win = ListedGameLoading.Field<JackpotBlockPartyCelebrations>(blockParty, "pSlotCelebrationManager");
		int[] iPicks = { prizes.IndexOf(1), prizes.IndexOf(2), prizes.IndexOf(-500) };
		for (int i = 0; i < 3; i++)
		{
			if (i == 2)
				Assert.True(UnityEngine.EngineHost.RunUntil(() => win.GetCurrentValue() == 3 * game.GetTotalBetAmount(false), 600));
			Assert.True(UnityEngine.EngineHost.RunUntil(() => picks[iPicks[i]].GetEnabled(), 600));
			Assert.True(UnityEngine.EngineHost.RunUntil(() => { picks[iPicks[i]].buttonEventHandler(new ButtonEvent { eventID = iPicks[i] }); return !picks[iPicks[i]].GetEnabled(); }, 3000));
		}
		Assert.True(UnityEngine.EngineHost.RunUntil(() => iReady[0] == 1, 6000));
		Assert.Equal(3, ListedGameLoading.Field<int>(blockParty, "iNumberOfPicks"));
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}
}
