using System.Collections.Generic;
using System.IO;
using System.Reflection;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using UnityEngine;
using Xunit;
using static ListedGameLoading;

/// Classic games of the list, each loaded through its controller as the program joins it (on the
/// object named ParentObject, beside the game renderer) from the bundles the server gives.
public class ClassicFamilyBaseTests : System.IDisposable
{
	public void Dispose()
	{
		Unload();
	}

	/// Spins once at the game's bet, as the debug modal asks (repeat bet), and runs on a while
	/// after; true when the spin has ended (or the game is ready for the next).
	static bool SpinOnce()
	{
		bool ended = false;
		slot.SetBetPerLineAmounts(new long[] { 1, 2, 5 }, 1);
		EngineHost.RunFrames(3);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_ENDED, e => ended = true);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, e => ended = true);
		SlotEventDispatcher.Broadcast(new SlotEventRequestRepeatBetExternal());
		bool done = EngineHost.RunUntil(() => ended, 5000);
		EngineHost.RunFrames(30);
		return done;
	}

	// The Hot Hot Super Respin family: Merlin spins, drawing the family's flame and transition
	// sprites each frame; each of their tile maps holds the frames its animations play (with none
	// the first draw divided by zero).
	[Fact]
	public void MerlinSpinsDrawingTheHotHotFamilysFlameAndTransitionFrames()
	{
		List<string> exceptions = new List<string>();
		var game = Load<RENNOTIA.Foundation.Slot.Merlin.SDSlotMerlinGameController, RENNOTIA.Foundation.Slot.Merlin.MerlinSlotGame>(exceptions);
		Assert.True(SpinOnce());
		Assert.True(exceptions.Count == 0, string.Join("\n", exceptions));
		Assert.True(Field<PhantomTileMap>(game, "m_pHotHotModeTransitionTilemap").GetNumFrames() >= 14);
		Assert.True(Field<PhantomTileMap>(game, "m_pHotHotFlameEnterTilemap").GetNumFrames() >= 36);
		Assert.True(Field<PhantomTileMap>(game, "m_pHotHotFlameIdleTilemap").GetNumFrames() >= 34);
		Assert.True(Field<PhantomTileMap>(game, "m_pHotHotFrameFlameTilemap").GetNumFrames() >= 57);
	}

	// Merlin draws every symbol of its reels while they stand still (not fading): five reels of
	// four rows at the least.
	[Fact]
	public void MerlinDrawsTheSymbolsOfItsStillReels()
	{
		int iDrawn = StillSymbolsDrawn<RENNOTIA.Foundation.Slot.Merlin.SDSlotMerlinGameController, RENNOTIA.Foundation.Slot.Merlin.MerlinSlotGame>(g => g.RenderSymbolsLayer());
		Assert.True(iDrawn >= 20, iDrawn + " symbols drawn");
	}

	// So do Zeus II and Cirque du Masquerade, whose layers draw the reels that are not hidden.
	[Fact]
	public void ZeusIIAndCirqueDuMasqueradeDrawTheSymbolsOfTheirStillReels()
	{
		int iZeusDrawn = StillSymbolsDrawn<RENNOTIA.Foundation.Slot.ZeusII.SDSlotZeusIIGameController, RENNOTIA.Foundation.Slot.ZeusII.ZeusII>(g => g.RenderSymbolsLayer());
		int iCirqueDrawn = StillSymbolsDrawn<RENNOTIA.Foundation.Slot.CirqueDuMasquerade.SDSlotCirqueDuMasqueradeGameController, RENNOTIA.Foundation.Slot.CirqueDuMasquerade.CirqueDuMasqueradeSlotGame>(g => g.RenderSymbolsLayer(false));
		Assert.True(iZeusDrawn >= 20 && iCirqueDrawn >= 15, iZeusDrawn + " and " + iCirqueDrawn + " symbols drawn");
	}

	// Fault mended: with hot hot mode on, Merlin's max bet checked the mode's surcharge at the bet
	// per line played, not at the max bet it charges, so a max bet the credits could not pay went
	// through. At a bet of 1 of 5, credits short of the full max bet now refuse it.
	[Fact]
	public void MerlinRefusesAMaxBetItsCreditsCannotPay()
	{
		List<string> exceptions = new List<string>();
		var game = Load<RENNOTIA.Foundation.Slot.Merlin.SDSlotMerlinGameController, RENNOTIA.Foundation.Slot.Merlin.MerlinSlotGame>(exceptions);
		slot.SetBetPerLineAmounts(new long[] { 1, 2, 5 }, 1);
		EngineHost.RunFrames(3);
		FieldInfo credits = typeof(FiveReelSlotGame).GetField("m_iCredits", BindingFlags.Instance | BindingFlags.NonPublic);
		typeof(TORVOVANFiveByFourHhsrSlotGame).GetField("bHotHotModeActive", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(game, true);
		long maxBet = 5 * (Field<int>(game, "m_iNumberOfPaylines") / 2) + 5 * 15;
		credits.SetValue(game, maxBet - 1);
		Assert.False(game.OkToFireMaxBet());
		credits.SetValue(game, maxBet);
		Assert.True(game.OkToFireMaxBet());
	}

	// The Win It Again family: Jackpot Party WIA loads with no value banked in its boxes, so a
	// cash out goes through.
	[Fact]
	public void JackpotPartyWinItAgainStartsWithNothingBankedSoACashOutGoesThrough()
	{
		List<string> exceptions = new List<string>();
		var game = Load<RENNOTIA.Foundation.Slot.JackpotParty.SDSlotJackpotParty_WIAGameController, RENNOTIA.Foundation.Slot.JackpotParty.JackpotParty_WIASlotGame>(exceptions);
		Assert.Equal(0, game.GetWinItAgainTotal());
		Assert.Equal(VetoVote.ALLOW, game.WinItAgainVetoCashout(null));
		EngineHost.RunFrames(30);
		Assert.True(exceptions.Count == 0, string.Join("\n", exceptions));
	}

	// Jackpot Party WIA: closing the cash-out popup sends the cash out it held back once; a later
	// popup closes without a cash out (every later close cashed out).
	[Fact]
	public void JackpotPartyWinItAgainsPopupSendsItsHeldCashOutOnce()
	{
		List<string> exceptions = new List<string>();
		var game = Load<RENNOTIA.Foundation.Slot.JackpotParty.SDSlotJackpotParty_WIAGameController, RENNOTIA.Foundation.Slot.JackpotParty.JackpotParty_WIASlotGame>(exceptions);
		slot.Enabled = true;
		EngineHost.RunFrames(3);
		int cashouts = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.DO_CASHOUT, e => cashouts++);
		typeof(TORVOVANWinItAgainFiveReelSlotGame).GetField("winItAgainPopupDoCashout", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(game, true);
		for (int popup = 0; popup < 2; popup++)
		{
			game.ShowCashoutPopup();
			EngineHost.QueueMouseButton(0, true);
			EngineHost.QueueMouseButton(0, false);
			EngineHost.RunFrames(3);
		}
		Assert.Equal(1, cashouts);
		Assert.True(exceptions.Count == 0, string.Join("\n", exceptions));
	}

	// Jackpot Party WIA draws the symbols of its reels from the reels once they stand still (its
	// sprites only while they spin): the three rows of its five reels at the least.
	[Fact]
	public void JackpotPartyWinItAgainDrawsTheSymbolsOfItsStillReels()
	{
		int iDrawn = StillSymbolsDrawn<RENNOTIA.Foundation.Slot.JackpotParty.SDSlotJackpotParty_WIAGameController, RENNOTIA.Foundation.Slot.JackpotParty.JackpotParty_WIASlotGame>(g => g.RenderSymbolsLayer());
		Assert.True(iDrawn >= 15, iDrawn + " symbols drawn");
	}

	// Crystal Forest draws the symbols of its reels while they stand still (not fading), as its
	// family's layer does: the three rows of its five reels at the least.
	[Fact]
	public void CrystalForestDrawsTheSymbolsOfItsStillReels()
	{
		int iDrawn = StillSymbolsDrawn<RENNOTIA.Foundation.Slot.CrystalForest.SDSlotCrystalForestGameController, RENNOTIA.Foundation.Slot.CrystalForest.CrystalForestSlotGame>(g => g.RenderSymbolsLayer());
		Assert.True(iDrawn >= 15, iDrawn + " symbols drawn");
	}

	// TORVOVANFiveReelSlotGame builds the case buttons its games update and draw: Super Jackpot
	// Party's input and Kingdom of the Titans' case buttons read them every frame (they threw).
	[Fact]
	public void TheFiveReelFamilyBuildsTheCaseButtonsItsGamesUpdateAndDraw()
	{
		List<string> exceptions = new List<string>();
		var game = Load<RENNOTIA.Foundation.Slot.SuperJackpotParty.SDSlotSuperJackpotPartyGameController, RENNOTIA.Foundation.Slot.SuperJackpotParty.SuperJackpotPartySlotGame>(exceptions);
		foreach (string button in new[] { "collectButton", "linesPlayedMinusButton", "linesPlayedPlusButton", "creditsPerLineMinusButton", "creditsPerLinePlusButton", "torvovanMaxBetButton", "torvovanRepeatBetButton", "torvovanPlayButton" })
		{
			Assert.NotNull(Field<PhantomButton>(game, button));
		}
		Assert.True(SpinOnce());
		Assert.True(exceptions.Count == 0, string.Join("\n", exceptions));
	}

	// Fault mended: Super Jackpot Party's intro animation took frames 9 to 11 from a second sheet
	// its tile map never holds, so drawing them threw. Every frame of it draws.
	[Fact]
	public void SuperJackpotPartyDrawsEveryFrameOfItsIntro()
	{
		var game = Load<RENNOTIA.Foundation.Slot.SuperJackpotParty.SDSlotSuperJackpotPartyGameController, RENNOTIA.Foundation.Slot.SuperJackpotParty.SuperJackpotPartySlotGame>(new List<string>());
		PhantomTileMap intro = Field<PhantomTileMap>(game, "ptmIntroAnim");
		Assert.Equal(14, intro.GetNumFrames());
		for (int frame = 0; frame < intro.GetNumFrames(); frame++)
		{
			intro.DrawMid(frame, 0.5f, 0.5f);
		}
	}

	// The wrap-around family: Eye of the Dragon's own symbol layer calls its base, which reaches
	// the family's layer; that one draws through the five reel base instead of calling the game's
	// layer again (an endless recursion before).
	[Fact]
	public void EyeOfTheDragonDrawsItsSymbolLayerOnceThroughItsSpin()
	{
		List<string> exceptions = new List<string>();
		var game = Load<RENNOTIA.Foundation.Slot.EyeOfTheDragon.SDSlotEyeOfTheDragonGameController, RENNOTIA.Foundation.Slot.EyeOfTheDragon.EyeOfTheDragonSlotGame>(exceptions);
		game.RenderSymbolsLayer();
		Assert.True(SpinOnce());
		Assert.True(exceptions.Count == 0, string.Join("\n", exceptions));
	}

	// The five reel base draws every symbol of its reels while they stand still (not fading), and
	// none of its saved reels while they are hidden: Brazilian Beauty, five reels of three rows.
	[Fact]
	public void TheFiveReelBaseDrawsTheSymbolsOfItsStillReelsAndNotItsHiddenSavedReels()
	{
		var game = Load<RENNOTIA.Foundation.Slot.BrazilianBeauty.SDSlotBrazilianBeautyGameController, RENNOTIA.Foundation.Slot.BrazilianBeauty.BrazilianBeautySlotGame>(new List<string>());
		int iDrawn = Drawn(game.RenderSymbolsLayer);
		Assert.True(iDrawn >= 15, iDrawn + " symbols drawn");
		Assert.Equal(0, Drawn(game.RenderSavedSymbolsLayer));
	}

	// TORVOVANFiveReelSlotGame gives its games the count-up loop, small pay sound and spin music
	// they stop and fade (silent until a game sets its own): Brazilian Beauty fades its spin music
	// once the reels stop, and Invaders from Planet Moolah stops the loop and the small pay before
	// each spin (both threw on them).
	[Fact]
	public void TheFiveReelFamilyGivesItsGamesTheCountUpLoopSmallPayAndSpinMusicTheyFade()
	{
		List<string> exceptions = new List<string>();
		var game = Load<RENNOTIA.Foundation.Slot.BrazilianBeauty.SDSlotBrazilianBeautyGameController, RENNOTIA.Foundation.Slot.BrazilianBeauty.BrazilianBeautySlotGame>(exceptions);
		Assert.NotNull(Field<TORVOVANClassicSlotCounterLoop>(game, "m_pSlotCounterLoop"));
		Assert.NotNull(Field<PhantomSample>(game, "m_pSampleSmallPay"));
		Assert.NotNull(Field<PhantomSample>(game, "spinMusic"));
		Assert.True(SpinOnce());
		Assert.True(exceptions.Count == 0, string.Join("\n", exceptions));
	}
}
