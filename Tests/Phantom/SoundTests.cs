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
}
