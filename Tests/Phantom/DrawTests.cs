using System;
using RENNOTIA.Foundation;
using UnityEngine;
using Xunit;

public class DrawTests
{
	public class Drawer : MonoBehaviour
	{
		public Action draw;
		public bool late;

		void Update()
		{
			if (draw != null && !late) draw();
		}

		// Stamps the strip makes while drawing come after the game in the frame's order, so this
		// game draws once their Update has run.
		void LateUpdate()
		{
			if (draw != null && late) draw();
		}
	}

	internal static void StartRenderer()
	{
		EngineHost.Reset();
		new GameObject("ParentObject");
		GameRenderer renderer = new GameObject("GameRenderer").AddComponent<GameRenderer>();
		renderer.DefaultScreenSize = new Vector2(1024, 768);
		renderer.TargetScreenSize = new Vector2(1024, 768);
		DrawUtils.SetGameRenderer(renderer);
		EngineHost.RunFrame();
	}

	/// <summary>As the download manager does: the bundle is registered under its file name.</summary>
	internal static PhantomAssetBundle DemoBundle()
	{
		PhantomAssetBundle.AddPreloadedAssetBundle("phantom_demo.unity3d", AssetBundle.LoadFromFile(System.IO.Path.Combine(EngineHost.BundlesRoot, "phantom_demo")));
		PhantomAssetBundle bundle = new PhantomAssetBundle();
		bundle.Init("phantom_demo.unity3d");
		return bundle;
	}

	[Fact]
	public void SpriteAndWrappedTextAreLaidOutIntoMeshes()
	{
		StartRenderer();
		Texture2D atlas = new Texture2D(256, 256);
		PhantomAssetBundle bundle = DemoBundle();

		PhantomSprite coin = new PhantomSprite(new PhantomTexture(bundle, "sheet", string.Empty, atlas, "coin", 1024, 768));
		coin.SetMidPosition(0.5f, 0.5f);

		PhantomFont font = new PhantomFont(bundle, "sheet", string.Empty, "f_", atlas, 1024, 768);
		PhantomText text = new PhantomText(font);
		text.SetTextWrapped("ABC DEF GH", 150, 3);
		PhantomText price = new PhantomText(font);
		price.SetText("ABCDEFGH");

		// The game draws in its Update, after the renderables have started their frame.
		new GameObject("Game").AddComponent<Drawer>().draw = () => { coin.Update(); coin.Draw(); text.Draw(null); price.DrawWithinWidth(0.1f); };
		EngineHost.RunFrames(2);

		Mesh coinMesh = GameObject.Find("coin").GetComponentInChildren<MeshFilter>().sharedMesh;
		Assert.Equal(4, coinMesh.vertices.Length);
		Assert.Equal(64f, coinMesh.bounds.size.x, 1);
		Assert.Equal(32f, coinMesh.bounds.size.y, 1);

		Mesh textMesh = text.Renderable.Mesh;
		// Eight letters make eight quads; at 20 a letter, 150 holds two words a line: "ABC DEF" / "GH".
		Assert.Equal(8 * 4, textMesh.vertices.Length);
		Assert.Equal(2 * 30f, text.Renderable.ContentSize.y, 1);
		Assert.Equal(0f / 256f, textMesh.uv[0].x, 3);
		// Drawn within a tenth of the screen (102.4), the 160 wide line is shrunk to fit on one line.
		Assert.Equal(102.4f, price.Renderable.ContentSize.x, 1);
		Assert.Equal(8 * 4, price.Renderable.Mesh.vertices.Length);
	}

	[Fact]
	public void TileMapAnimatesItsFramesOnTheClock()
	{
		StartRenderer();
		EngineHost.SetFrameStep(0.025f);
		Texture2D atlas = new Texture2D(256, 256);
		PhantomJSONData data = new PhantomJSONData();
		data.Load(System.IO.File.ReadAllText(System.IO.Path.Combine(EngineHost.BundlesRoot, "phantom_demo", "sheet.json")), atlas);
		string[] frames = { "spin01", "spin02", "spin03", "spin04" };
		PhantomTileMap tiles = new PhantomTileMap(data, frames, 1024, 768, 1f, 1f);
		AnimatingTileMap spin = new AnimatingTileMap(tiles, tiles, 0, 0, 3, 10f);
		spin.StartAnimating();
		Drawer game = new GameObject("Game").AddComponent<Drawer>();
		game.late = true;
		game.draw = () => { spin.Update(); spin.DrawMid(0.5f, 0.5f, null); };

		EngineHost.RunFrames(10);
		Assert.Equal(2, spin.GetCurrentFrame());
		// Each frame of the strip is drawn from its own place in the sheet: frame 2 starts 64 texels in.
		PhantomSpriteMeshRenderable drawn = null;
		foreach (PhantomSpriteMeshRenderable r in UnityEngine.Object.FindObjectsOfType(typeof(PhantomSpriteMeshRenderable)))
			if (r.Visible) drawn = r;
		Assert.Equal(64f / 256f, drawn.Mesh.uv[0].x, 3);
		EngineHost.RunFrames(4);
		Assert.Equal(3, spin.GetCurrentFrame());
	}

	[Fact]
	public void ParticleSystemEmitsOverFrames()
	{
		StartRenderer();
		EngineHost.SetFrameStep(0.05f);
		PhantomAssetBundle bundle = DemoBundle();
		NewPhantomParticleSystem sparks = new NewPhantomParticleSystem();
		sparks.LoadFromEFXFile(bundle, "sparks");
		sparks.StartAnimating();
		new GameObject("Game").AddComponent<Drawer>().draw = () => { sparks.Update(); sparks.Draw(); };

		EngineHost.RunFrames(6);
		Mesh early = UnityEngine.Object.FindObjectOfType<NewPhantomParticleMeshRenderable>().Mesh;
		int earlyQuads = early.vertices.Length / 4;
		EngineHost.RunFrames(8);
		int laterQuads = early.vertices.Length / 4;
		// One particle every 50 ms: each frame of 50 ms adds about one quad to the emitter's mesh.
		Assert.InRange(earlyQuads, 5, 8);
		Assert.InRange(laterQuads - earlyQuads, 6, 9);
		Assert.True(sparks.IsAnimating());
	}

	[Fact]
	public void FramesAddedToAScaledTileMapLeaveTheFirstFramesAtTheirScale()
	{
		StartRenderer();
		Texture2D atlas = new Texture2D(256, 256);
		PhantomAssetBundle bundle = DemoBundle();
		// Frames 1 to 4 of the 32 texel strip at half size, then the same strip again as frames 5 to 8.
		PhantomTileMap tiles = new PhantomTileMap(bundle, new[] { "sheet" }, string.Empty, new[] { atlas }, "spin", 1024, 768, 0.5f, 0.5f);
		tiles.AddToTileMap(bundle, new[] { "sheet" }, string.Empty, new[] { atlas }, "spin", 1024, 768, 0.5f, 0.5f, 4);
		Drawer game = new GameObject("Game").AddComponent<Drawer>();
		game.late = true;
		game.draw = () => tiles.DrawMid(0, 0.5f, 0.5f);
		EngineHost.RunFrames(2);

		Assert.Equal(8, tiles.GetNumFrames());
		Assert.Equal(16f / 1024f, tiles.GetDrawWidth(), 5);
		PhantomSpriteMeshRenderable drawn = null;
		foreach (PhantomSpriteMeshRenderable r in UnityEngine.Object.FindObjectsOfType(typeof(PhantomSpriteMeshRenderable)))
			if (r.Visible) drawn = r;
		Assert.Equal(16f, drawn.Size.x, 2);
	}

	[Fact]
	public void QueuedParticlePlaybackAndLayerColourChangesAreApplied()
	{
		StartRenderer();
		EngineHost.SetFrameStep(0.05f);
		Texture2D atlas = new Texture2D(256, 256);
		PhantomAssetBundle bundle = DemoBundle();
		float now = PhantomUtil.PhantomGetTimeMS();

		// A queued particle system takes the place of the sprite's texture.
		NewPhantomParticleSystem sparks = new NewPhantomParticleSystem();
		sparks.LoadFromEFXFile(bundle, "sparks");
		PhantomSprite burst = new PhantomSprite(new PhantomTexture(bundle, "sheet", string.Empty, atlas, "coin", 1024, 768));
		burst.QueueChangeParticleSystem(now, sparks);
		burst.Update();
		Assert.Same(sparks, burst.GetParticleSystem());

		// New playback info for frames 2 to 3: the strip then starts on frame 2.
		PhantomTileMap tiles = new PhantomTileMap(bundle, new[] { "sheet" }, string.Empty, new[] { atlas }, "spin", 1024, 768, 1f, 1f);
		AnimatingTileMap spin = new AnimatingTileMap(tiles, tiles, 0, 0, 3, 10f);
		PhantomSprite spinner = new PhantomSprite(spin);
		spinner.QueueSetPlaybackInfo(now, 2, 3, 10f, true, 0, 0, -1);
		spinner.Update();
		spin.StartAnimating();
		Assert.Equal(2, spin.GetCurrentFrame());

		// A white to red shift on the composition's layer colours the sprite drawn on that layer.
		PhantomSprite coin = new PhantomSprite(new PhantomTexture(bundle, "sheet", string.Empty, atlas, "coin", 1024, 768));
		AnimatingAEComposition fly = new AnimatingAEComposition();
		fly.LoadFromFile(bundle, "coin_fly");
		fly.ReplaceLayerWithPhantomSprite(0, coin);
		PhantomSprite flight = new PhantomSprite(fly);
		flight.QueueColorShiftOnAECompLayer(now, new PhantomColor(1f, 1f, 1f), new PhantomColor(1f, 0f, 0f), 100f, 0);
		new GameObject("Game").AddComponent<Drawer>().draw = () => { flight.Update(); flight.Draw(); };
		EngineHost.RunFrames(4);
		Assert.Equal(0f, coin.GetRenderTransform().color.g, 3);
	}

	[Fact]
	public void HiddenWrappedTextStaysHiddenWhenItsTextChanges()
	{
		StartRenderer();
		Texture2D atlas = new Texture2D(256, 256);
		PhantomAssetBundle bundle = DemoBundle();
		PhantomFont font = new PhantomFont(bundle, "sheet", string.Empty, "f_", atlas, 1024, 768);
		PhantomWordWrapText text = new PhantomWordWrapText(font, new PhantomRect(0.1f, 0.1f, 0.5f, 0.5f));
		text.SetText("ABC");
		text.SetVisible(false);
		text.SetText("ABC DEF GH");
		new GameObject("Game").AddComponent<Drawer>().draw = () => { text.Update(); text.Draw(); };
		EngineHost.RunFrames(2);

		foreach (PhantomTextMeshRenderable r in UnityEngine.Object.FindObjectsOfType(typeof(PhantomTextMeshRenderable)))
			Assert.False(r.Visible);
	}
}
