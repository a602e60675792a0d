using System.IO;
using RENNOTIA.Foundation;
using UnityEngine;
using Xunit;

public class SoundTests
{
	[Fact]
	public void AudioFadeRampsTheSourceOverFrames()
	{
		EngineHost.Reset();
		EngineHost.SetFrameStep(0.05f);
		GameObject music = new GameObject("Music");
		AudioSource source = music.AddComponent<AudioSource>();
		AudioFade fade = music.AddComponent<AudioFade>();

		fade.StartCoroutine(fade.FadeIn(0.8f));
		EngineHost.RunFrames(8);
		Assert.InRange(source.volume, 0.3f, 0.5f);
		EngineHost.RunFrames(20);
		Assert.Equal(0.8f, source.volume, 2);

		fade.StartCoroutine(fade.FadeOut(true));
		EngineHost.RunFrames(30);
		Assert.Equal(0f, source.volume);
	}

	private static AudioClip BundledClip(string name)
	{
		AssetBundle bundle = AssetBundle.LoadFromFile(Path.Combine(EngineHost.BundlesRoot, "phantom_demo"));
		return System.Array.Find(bundle.LoadAllAssets<AudioClip>(), c => c.name == name);
	}

	[Fact]
	public void AudioStingerCutsTheMusicOnTheNextBeatAndPlaysItsStinger()
	{
		EngineHost.Reset();
		EngineHost.SetFrameStep(0.05f);
		GameObject music = new GameObject("Music");
		AudioSource source = music.AddComponent<AudioSource>();
		source.clip = BundledClip("music_loop");
		source.loop = true;
		source.Play();
		AudioStinger stinger = music.AddComponent<AudioStinger>();
		stinger.stingerClip = BundledClip("stinger");
		// A beat every half second.
		stinger.bpm = 120f;

		EngineHost.RunFrames(4);
		stinger.StartCoroutine(stinger.DoStinger());
		EngineHost.RunFrames(4);
		// Still in the first beat: the music plays on.
		Assert.InRange(source.time, 0.35f, 0.45f);

		EngineHost.RunFrames(6);
		// Past the beat the music is cut and the stinger (1.5 s long) sounds over the stopped source.
		Assert.Equal(0f, source.time);
		Assert.True(source.isPlaying);
		EngineHost.RunFrames(20);
		Assert.True(source.isPlaying);
		EngineHost.RunFrames(20);
		Assert.False(source.isPlaying);
	}

	// Fault mended: a credit meter settled at once (a touch that skips its count-up) left its
	// looping bangup playing for good, as its update no longer reached the stop.
	[Fact]
	public void ACreditMeterSettledAtOnceStopsItsBangup()
	{
		EngineHost.Reset();
		EngineHost.SetFrameStep(0.05f);
		new GameObject("ParentObject");
		PhantomSample bangup = new PhantomSample(BundledClip("music_loop"), "bangup");
		RENNOTIA.Foundation.Slot.CreditAccumulator meter = new RENNOTIA.Foundation.Slot.CreditAccumulator(null);
		meter.AttachBangupAndStinger(bangup, null);
		meter.Add(100, 3000f, PhantomUtil.PhantomGetTimeMS());
		for (int i = 0; i < 5; i++)
		{
			EngineHost.RunFrame();
			meter.Update();
		}
		Assert.True(bangup.IsPlaying());

		meter.AwardRemainingCredits();
		EngineHost.RunFrame();
		meter.Update();

		Assert.Equal(100, meter.GetCurrentValue());
		Assert.False(bangup.IsPlaying());
	}
}
