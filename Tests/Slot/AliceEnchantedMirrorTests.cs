using System.Reflection;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.Alice.EnchantedMirror;
using UnityEngine;
using Xunit;

public class AliceEnchantedMirrorTests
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
		AliceEnchantedMirrorSlotGame game = HydraFamilyTests.LoadGame<SDSlotAliceEnchantedMirrorGameController, AliceEnchantedMirrorSlotGame>(out slot, "HydraBase", "AliceCommon", "AliceEnchantedMirror");
		slot.Visible = true;
		int iReady = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => iReady++);
		HydraReelSet reels = HydraFamilyTests.ReelSet(game, 0);
		AliceEnchantedMirrorSlotReel reel = (AliceEnchantedMirrorSlotReel)reels.GetReel(0);

		// The mirror's top on the first reel's top row: its middle and bottom fill the window.
		int[][] stops = new int[reels.GetNumberOfReels()][];
		for (int i = 0; i < stops.Length; i++)
			stops[i] = new[] { i == 0 ? reel.GetRandomReelStopForDesiredLandingSymbolInPosition((int)EBaseReelSymbol.GOOD_MIRROR, 1) : 0 };
		reels.CheatAllReels(stops);
		reels.SetReelsToCheat();
		// no random bonus this spin; a mirror pick'em the cascades bring is picked at the first mirror
		BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
		typeof(AliceEnchantedMirrorSlotGame).GetField("bCheatForceRandomBonus", flags).SetValue(game, true);
		typeof(AliceEnchantedMirrorSlotGame).GetField("iCheatForcedBonus", flags).SetValue(game, 0);
		object pickem = typeof(AliceEnchantedMirrorSlotGame).GetField("pMirrorPickem", flags).GetValue(game);
		MethodInfo pick = pickem.GetType().GetMethod("HandlePickem", flags);
		slot.Spin();
		Assert.True(EngineHost.RunUntil(() =>
		{
			ButtonEvent be = new ButtonEvent();
			be.eventID = 0;
			pick.Invoke(pickem, new object[] { be });
			return iReady > 0;
		}, 20000));

		for (int iRow = 1; iRow <= 3; iRow++)
		{
			Assert.True(reel.BaseSymbolIsMirror(iRow));
			Assert.InRange(reel.GetReelSymbol(iRow).GetIndex(), 0, 12);
		}
		Assert.NotNull(game.GetMirrorSymbols());
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// The Mad Hatter's prize line is paid by the bonus's own payout and not again by the spin's
	/// payout of its lines (the reel set kept the bonus line among the lines it paid next).
	/// </summary>
	[Fact]
	public void AliceEnchantedMirrorPaysTheMadHattersPrizeOnce()
	{
		SGSlotGameInterface slot;
		AliceEnchantedMirrorSlotGame game = HydraFamilyTests.LoadGame<SDSlotAliceEnchantedMirrorGameController, AliceEnchantedMirrorSlotGame>(out slot, "HydraBase", "AliceCommon", "AliceEnchantedMirror");
		slot.Visible = true;
		BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
		typeof(AliceEnchantedMirrorSlotGame).GetField("bCheatForceRandomBonus", flags).SetValue(game, true);
		typeof(AliceEnchantedMirrorSlotGame).GetField("iCheatForcedBonus", flags).SetValue(game, 2);
		MethodInfo pick = typeof(AliceEnchantedMirrorSlotGame).GetMethod("HandleMadHatterTeacupPicked", flags);
		HydraPhantomButton[] cups = (HydraPhantomButton[])typeof(AliceEnchantedMirrorSlotGame).GetField("pButtons_MadHatterTeacups", flags).GetValue(game);
		HydraReelSet reels = HydraFamilyTests.ReelSet(game, 0);
		int iReady = 0;
		long lPrize = 0, lBonusLinesPaid = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => iReady++);
		WinningLineInfo prizeLine = null;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_ENDED, e =>
		{
			if (((SlotEventBonusEnded)e).bonusID != 2)
				return;
			lPrize = ((SlotEventBonusEnded)e).creditsPaid;
			prizeLine = ((PhantomArrayList<BonusInformation>)typeof(HydraReelSlotGame).GetField("m_CurrentBonusStack", flags).GetValue(game)).Last().line;
		});
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.PAYOUT, e =>
		{
			foreach (WinningLineInfo line in reels.GetCurrentWinningLines())
				if (line == prizeLine)
					lBonusLinesPaid += line.creditsWon;
		});

		slot.Spin();
		Assert.True(EngineHost.RunUntil(() =>
		{
			// the player picks the first cup still on the table
			ButtonEvent be = new ButtonEvent();
			be.eventID = System.Array.FindIndex(cups, cup => cup.GetEnabled());
			if (be.eventID >= 0)
				pick.Invoke(game, new object[] { be });
			return iReady > 0;
		}, 20000));
		Assert.True(lPrize > 0);
		Assert.Equal(lPrize, lBonusLinesPaid);
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}

	/// <summary>
	/// A base game mirror pick after a free spin pick: a touch where the free spins' fourth mirror
	/// stood picks nothing (its button stayed on and the pick read the missing fourth mirror).
	/// </summary>
	[Fact]
	public void AliceEnchantedMirrorsBasePickIgnoresATouchWhereAFreeSpinMirrorStood()
	{
		SGSlotGameInterface slot;
		AliceEnchantedMirrorSlotGame game = HydraFamilyTests.LoadGame<SDSlotAliceEnchantedMirrorGameController, AliceEnchantedMirrorSlotGame>(out slot, "HydraBase", "AliceCommon", "AliceEnchantedMirror");
		slot.Visible = true;
		BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
		AliceEnchantedMirrorPickem pickem = (AliceEnchantedMirrorPickem)typeof(AliceEnchantedMirrorSlotGame).GetField("pMirrorPickem", flags).GetValue(game);
		FieldInfo state = typeof(AliceEnchantedMirrorPickem).GetField("iState", flags);
		// a free spin's pick (five mirrors), then the base game's (three), each after a reset
		pickem.Reset();
		pickem.InitMirrorPickemBonus(true);
		pickem.Reset();
		pickem.InitMirrorPickemBonus(false);
		Assert.True(EngineHost.RunUntil(() => { pickem.UpdateMirrorPickemBonus(); return (int)state.GetValue(pickem) == 1; }, 5000));

		// the fourth free mirror's place (left of the third base mirror)
		PhantomRect rect = ((AliceEnchantedMirrorAssetMap)typeof(AliceEnchantedMirrorSlotGame).GetField("assetMap_Mirror", flags).GetValue(game)).cl_AliceEnchantedMirror.GetRect(21);
		OohAahDraculaTests.Tap(new PhantomPoint(rect.x + rect.w * 0.25f, rect.Center().y));
		Assert.Equal(1, (int)state.GetValue(pickem));
		Assert.Equal(-1, pickem.GetAwardedPrize()[0]);
		SlotEventDispatcher.DeInit();
		PhantomAssetBundle.ClearPreloadedAssetBundles();
	}
}
