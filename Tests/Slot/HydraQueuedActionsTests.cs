/*
 * Plays a nested intro built from a ConsecutiveAction of waits, a SimultaneousAction and fades
 * through PhantomSpriteSequence, with the engine stepping 50 ms per frame. SlotClock hands the
 * sequence the Phantom clock. RunUntil calls Update on each sprite after every frame, so the fade
 * levels can be read at chosen times.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Modules;
using UnityEngine;
using Xunit;

public class HydraQueuedActionsTests
{
	private class SlotClock : ITimeAccessor
	{
		public float GetTime() { return PhantomUtil.PhantomGetTimeMS(); }
	}

	/// <summary>
	/// Steps frames until the Phantom clock reaches fTimeMS, updating the given sprites after each
	/// frame.
	/// </summary>
	private static void RunUntil(float fTimeMS, params PhantomSprite[] sprites)
	{
		while (PhantomUtil.PhantomGetTimeMS() < fTimeMS)
		{
			EngineHost.RunFrame();
			foreach (PhantomSprite sprite in sprites)
			{
				sprite.Update();
			}
		}
	}

	[Fact]
	public void ARedEnvelopeStyleSequencePlaysItsStepsInTurnAndLastsTheSumOfItsDelays()
	{
		EngineHost.Reset();
		// 0.05 s per frame gives 50 ms of Phantom time per frame.
		EngineHost.SetFrameStep(0.05f);
		EngineHost.RunFrame();

		// As the Velranex asset maps build a bonus intro: a wait, then the envelope shown while
		// its animation runs (the animation sets the step's length), then the tally faded in.
		PhantomSprite envelope = new PhantomSprite();
		envelope.SetFadeLevel(0f);
		PhantomSprite tally = new PhantomSprite();
		tally.SetFadeLevel(0f);

		SimultaneousAction showEnvelope = new SimultaneousAction();
		showEnvelope.AddAction(new FadeSpriteQueuedAction(envelope, 0f, 1f, 0f));
		// The true flag lets this action's 1500 ms set the group's length; the 200 ms wait runs
		// inside that time and does not change it.
		showEnvelope.AddAction(new StartAnimationAction(envelope, 1500f), true);
		showEnvelope.AddAction(new WaitAction(200f));

		ConsecutiveAction intro = new ConsecutiveAction();
		intro.Enqueue(new WaitAction(500f), 500f);
		intro.Enqueue(showEnvelope, showEnvelope.TimeInfo.Duration);
		intro.Enqueue(new FadeSpriteQueuedAction(tally, 0f, 1f, 500f), 500f);

		Assert.Equal(1500f, showEnvelope.TimeInfo.Duration);
		// The intro lasts 500 + 1500 + 500 = 2500 ms.
		Assert.Equal(2500f, intro.TimeInfo.Duration);

		PhantomSpriteSequence sequence = new PhantomSpriteSequence(intro, new SlotClock());
		float fStart = PhantomUtil.PhantomGetTimeMS();
		sequence.Play();

		RunUntil(fStart + 400f, envelope, tally);
		// At 400 ms the opening 500 ms wait is still running, so the envelope has not faded in.
		Assert.Equal(0f, envelope.GetFadeLevel());

		RunUntil(fStart + 700f, envelope, tally);
		// By 700 ms the envelope's zero-length fade has run, and the tally's fade does not start
		// until 2000 ms.
		Assert.Equal(1f, envelope.GetFadeLevel());
		Assert.Equal(0f, tally.GetFadeLevel());
		Assert.False(sequence.IsFinished());

		RunUntil(fStart + 2250f, envelope, tally);
		// At 2250 ms the tally is about halfway through its 500 ms fade (250 / 500 = 0.5); the
		// range allows for the frame steps.
		Assert.InRange(tally.GetFadeLevel(), 0.3f, 0.7f);

		RunUntil(fStart + 2600f, envelope, tally);
		Assert.Equal(1f, tally.GetFadeLevel());
		Assert.True(sequence.IsFinished());
	}
}
