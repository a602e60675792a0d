using System;
using System.IO;
using MMT;
using RENNOTIA.Foundation;
using UnityEngine;
using Xunit;

public class MovieTests
{
	// An Ogg stream holding a Theora identification header (64x48, 10 fps) and a last page
	// whose granule position says 30 frames: what the movie plug-in reads of a file.
	private static byte[] TinyMovie()
	{
		byte[] id = new byte[42];
		id[0] = 0x80;
		for (int i = 0; i < 6; i++) id[1 + i] = (byte)"theora"[i];
		id[7] = 3; id[8] = 2; id[9] = 1;
		id[16] = 64; id[19] = 48;          // picture width and height, 24 bits each
		id[25] = 10; id[29] = 1;           // 10/1 frames a second
		id[40] = 0x00; id[41] = 6 << 5;    // keyframe granule shift 6
		MemoryStream ogg = new MemoryStream();
		WritePage(ogg, 0x02, 0, id);
		WritePage(ogg, 0x04, 30L << 6, new byte[1]);
		return ogg.ToArray();
	}

	private static void WritePage(Stream s, byte type, long granule, byte[] body)
	{
		BinaryWriter w = new BinaryWriter(s);
		w.Write("OggS".ToCharArray()); w.Write((byte)0); w.Write(type); w.Write(granule);
		w.Write(7); w.Write(0); w.Write(0); w.Write((byte)1); w.Write((byte)body.Length); w.Write(body);
	}

	[Fact]
	public void MovieTexturePlaysItsFramesOnTheEngineClock()
	{
		EngineHost.Reset();
		EngineHost.SetFrameStep(0.1f);
		string folder = Path.Combine(Path.GetTempPath(), "phantom-movie-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		EngineHost.PersistentDataPath = folder;
		File.WriteAllBytes(Path.Combine(folder, "intro.ogv"), TinyMovie());
		Assert.NotNull(MobileMovieManager.Instance);

		PhantomMovieTexture movie = new PhantomMovieTexture();
		movie.Init("intro.ogv", 10f, 1024, 768);
		movie.Play();
		MobileMovieTexture texture = GameObject.Find("Movie: intro.ogv").GetComponent<PhantomMovieTextureMeshRenderable>().MobileMovieTexture;

		Assert.True(texture.IsLoaded);
		Assert.Equal(64, texture.Width);
		Assert.Equal(3.0, texture.Duration, 3);
		EngineHost.RunFrames(20);
		Assert.True(texture.IsPlaying);
		Assert.InRange(texture.PlayPosition, 1.9, 2.1);
		EngineHost.RunFrames(15);
		Assert.False(texture.IsPlaying);

		// Unloading takes the movie's object away with it, so each movie loaded leaves none behind.
		movie.Unload();
		EngineHost.RunFrame();
		Assert.Null(GameObject.Find("Movie: intro.ogv"));
	}
}
