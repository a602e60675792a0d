using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra.Blade;
using UnityEngine;
using Xunit;

public class HydraBladeSlotGameTests
{
	private class BladeGame : HydraBladeSlotGame
	{
		public float Scale { get { return GetGlobalReelframeScale(); } }
		public void SpinEnded() { HandleBeginGlobalScaledown(new SlotEventSpinEnded()); }
		public void SpinStarted() { HandleBeginGlobalScaleup(null); }
		public void Triggered() { ClearGlobalScaleCountdown(); }
		public void Tick() { pSprite_GlobalScaleController.Update(); }
	}

	private static void RunFor(BladeGame game, float fMilliseconds)
	{
		for (float t = 0; t < fMilliseconds; t += EngineHost.FrameStep * 1000f)
		{
			EngineHost.RunFrame();
			game.Tick();
		}
	}

	[Fact]
	public void TheReelFrameShrinksAfterItsCountdownUnlessATriggerClearsItAndGrowsBackWhenTheReelsSpin()
	{
		EngineHost.Reset();
		EngineHost.SetFrameStep(0.1f);
		EngineHost.RunFrame();
		// Kept inactive: the frame's scaling is all this test runs, not the game's asset loading.
		GameObject parent = new GameObject("BladeGame");
		parent.SetActive(false);
		BladeGame game = parent.AddComponent<BladeGame>();

		// A trigger during the 6 second countdown keeps the frame at full size.
		game.SpinEnded();
		RunFor(game, 3000f);
		Assert.Equal(1f, game.Scale, 3);
		game.Triggered();
		RunFor(game, 5000f);
		Assert.Equal(1f, game.Scale, 3);

		// Without one it shrinks to the minimum scale once the countdown is over.
		game.SpinEnded();
		RunFor(game, 5000f);
		Assert.Equal(1f, game.Scale, 3);
		RunFor(game, 2000f);
		Assert.Equal(0.8f, game.Scale, 3);

		game.SpinStarted();
		RunFor(game, 1000f);
		Assert.Equal(1f, game.Scale, 3);
	}
}
