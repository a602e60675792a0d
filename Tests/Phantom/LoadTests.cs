/*
 * Each test drives the asset loading and layer drawing of the engine one frame at a time through
 * EngineHost. StartLoader resets the engine, sets the renderer and registers the demo bundle, so
 * it must run before any DemoMap is built. DemoMap then names what to load, and the Atlas it is
 * given fetches those files. The tests cover a complete load, a text asset the bundle does not
 * hold, a tilemap named with its extension, and how a composition layer turns and places the
 * sprite it draws in its place.
 */
using System.Collections.Generic;
using System.IO;
using RENNOTIA.Foundation;
using UnityEngine;
using Xunit;

public class LoadTests
{
	/// <summary>
	/// Has no members of its own; it only gives the Atlas a component to be built on.
	/// </summary>
	public class Host : MonoBehaviour
	{
	}

	// A screen's asset map as a game writes one: its configs name the files of one bundle.
	private class DemoMap : AssetMap
	{
		/// <summary>
		/// Names of the bundle's text assets; each is loaded as AssetType.Text, in the order given.
		/// </summary>
		private readonly string[] m_texts;

		public DemoMap(ILoader loader, params string[] texts) : base(loader, 1024, 768)
		{
			m_texts = texts;
		}

		/// <summary>
		/// The config's bundle name must be the one StartLoader registers, or none of its files can
		/// be found.
		/// </summary>
		protected override void InitAssetConfigs()
		{
			AssetConfig config = new AssetConfig("phantom_demo.unity3d");
			config.AddFileToLoad(new JsonAssetData("sheet"));
			// The first test passes coords, math, coin_fly_layers and symbols here, so each loader
			// it asks for below has its file.
			foreach (string text in m_texts)
				config.AddFileToLoad(new AssetData(text, AssetType.Text));
			config.AddAECompositionToAssetConfig(new[] { "coin_fly" }, 1024, 768);
			assetConfigs.Add(config);
		}

		protected override void InitializeAssets()
		{
			// The composition's layer 0 is drawn with an asset of the map, as its instructions say.
			aeCompSpecialInstructions.Add("coin_fly", "coin_fly_layers");
			// The key nostate is the name the test passes to GetSymbolLoader; the text is read
			// from the map's own asset named symbols.
			symbolLoaders.Add("nostate", new SymbolLoader(GetTextAssetData("symbols")));
		}
	}

	/// <summary>
	/// Sets only the default screen size and, unlike DrawTests.StartRenderer, runs no frame.
	/// </summary>
	private static Atlas StartLoader()
	{
		EngineHost.Reset();
		new GameObject("ParentObject");
		GameRenderer renderer = new GameObject("GameRenderer").AddComponent<GameRenderer>();
		renderer.DefaultScreenSize = new Vector2(1024, 768);
		DrawUtils.SetGameRenderer(renderer);
		// As the download manager does: the bundle is registered under its file name.
		PhantomAssetBundle.AddPreloadedAssetBundle("phantom_demo.unity3d", AssetBundle.LoadFromFile(Path.Combine(EngineHost.BundlesRoot, "phantom_demo")));
		return new Atlas(new GameObject("Loader").AddComponent<Host>());
	}

	[Fact]
	public void AssetMapLoadsItsNamedAssetsFromABundle()
	{
		Atlas atlas = StartLoader();
		// Each frame moves the engine clock 0.05 s, which sets how far the composition steps
		// below.
		EngineHost.SetFrameStep(0.05f);
		DemoMap map = new DemoMap(atlas, "coords", "math", "coin_fly_layers", "symbols");
		bool loaded = false;
		map.doneLoadingAssetMapCallBack = () => loaded = true;
		map.Load();
		// Fails the test if the done callback has not fired within the bound given to RunUntil.
		Assert.True(EngineHost.RunUntil(() => loaded, 100));
		Assert.Equal(LoadingState.Loaded, map.loadingState);

		PhantomRect reel = map.GetCoordLoader("coords").GetRect("reel1");
		// Coords come back scaled to the screen: 100 px over 1024 is about 0.0977, and 300 px over
		// 768 is about 0.3906.
		Assert.Equal(100f / 1024f, reel.x, 4);
		Assert.Equal(300f / 768f, reel.h, 4);
		// The value table is copied to a list so it can be compared with a plain array.
		Assert.Equal(new[] { 1, 2, 3, 5 }, new List<int>(map.GetMathLoader("math").GetValueTable("Multipliers")).ToArray());
		Assert.Equal(16, map.GetMathLoader("math").GetWeightTable("FreeSpinCount").GetTotalWeight());
		SymbolData wild = map.GetSymbolLoader("nostate").GetDataForSymbolIndex(1);
		Assert.Equal("Wild", wild.sSymbolName);
		Assert.True(wild.bUseAECompAsSymbol);
		Assert.Equal(new[] { true, false }, wild.bWildBehaviors);
		PhantomTexture coin = (PhantomTexture)map.GetIAsset("coin");
		// The 64 px coin over a 1024 screen gives 0.0625.
		Assert.Equal(64f / 1024f, coin.GetWidth(), 4);

		// The After Effects composition steps through its four frames at 10 a second.
		AnimatingAEComposition fly = (AnimatingAEComposition)map.GetIAsset("coin_fly");
		Assert.IsType<PhantomTexture>(fly.GetLayer(0).GetReplacementHydraSprite().Asset);
		fly.StartAnimating();
		EngineHost.RunFrames(5);
		fly.Update();
		// Five frames of 0.05 s make 0.25 s; at 10 frames a second that is 2.5, read as frame 2.
		Assert.Equal(2, fly.GetCurrentFrame());
		// A new start hands the layer's texture back to its pool and takes it again, not a new copy.
		IAsset drawn = fly.GetLayer(0).GetReplacementHydraSprite().Asset;
		fly.StartAnimating();
		Assert.Same(drawn, fly.GetLayer(0).GetReplacementHydraSprite().Asset);

		// Assert.Throws matches the exact type, so GetIAsset must throw a plain System.Exception
		// for an unknown name.
		Assert.Equal("Asset named: jackpot does not exist in asset map.", Assert.Throws<System.Exception>(() => map.GetIAsset("jackpot")).Message);
	}

	[Fact]
	public void AMissingBundleAssetReachesTheLoadersErrorPath()
	{
		Atlas atlas = StartLoader();
		List<string> errors = new List<string>();
		// Keeps warnings, errors and exceptions, and drops plain log lines.
		Application.LogCallback listen = (message, stack, type) => { if (type != LogType.Log) errors.Add(message); };
		Application.logMessageReceived += listen;
		try
		{
			DemoMap map = new DemoMap(atlas, "paytable");
			map.Load();
			EngineHost.RunFrames(10);
			Assert.NotEqual(LoadingState.Loaded, map.loadingState);
		}
		finally
		{
			// Unhooked in finally so that later tests do not collect this test's messages.
			Application.logMessageReceived -= listen;
		}
		Assert.Contains(errors, e => e.StartsWith("Error Loading Bundle Asset: paytable"));
	}

	[Fact]
	public void AnAfterEffectsTilemapLoadsTheSheetsOfItsFileName()
	{
		// Used only to reset the engine and renderer; the map loader it returns is not needed
		// here.
		StartLoader();
		// A composition whose tilemap names its file with the extension, beside its one sheet.
		string folder = Path.Combine(Path.GetTempPath(), "phantom_tiles_" + System.Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		// The sheet file is named after the tilemap's spin.png, so the load has to reach it from
		// that name.
		File.Copy(Path.Combine(EngineHost.BundlesRoot, "phantom_demo", "sheet.png"), Path.Combine(folder, "spin.000.png"));
		// One layer whose tilemap cuts the 256 texture into four tiles of 64x32 in one row, frames
		// 0 to 3.
		File.WriteAllText(Path.Combine(folder, "spin_comp.xml"), "<Composition width=\"1024\" height=\"768\" fps=\"10\" numLayers=\"1\" frameCount=\"1\">"
			+ "<Tilemap name=\"spin.png\" tileWidth=\"64\" tileHeight=\"32\" drawWidth=\"64\" drawHeight=\"32\" textureWidth=\"256\" textureHeight=\"256\" imageCount=\"1\""
			+ " columns=\"4\" rows=\"1\" border=\"0\" startFrame=\"0\" endFrame=\"3\" loops=\"true\" hold=\"false\"/></Composition>");
		List<string> errors = new List<string>();
		Application.LogCallback listen = (message, stack, type) => { if (type != LogType.Log) errors.Add(message); };
		Application.logMessageReceived += listen;
		try
		{
			// The folder is opened as a bundle and registered under the name that Init then asks
			// for.
			PhantomAssetBundle.AddPreloadedAssetBundle("phantom_tiles.unity3d", AssetBundle.LoadFromFile(folder));
			PhantomAssetBundle bundle = new PhantomAssetBundle();
			bundle.Init("phantom_tiles.unity3d");
			new AnimatingAEComposition().LoadFromFile(bundle, "spin_comp");
		}
		finally
		{
			Application.logMessageReceived -= listen;
			Directory.Delete(folder, true);
		}
		// Success is simply that nothing above a plain log line was reported during the load.
		Assert.Empty(errors);
	}

	// A layer of one frame, turned 30 degrees at (0.3, 0.5), that draws the sprite in its place.
	private static PhantomAfterEffectsLayer TurnedLayer(PhantomSprite sprite)
	{
		// Resets the engine and renderer, so each test that builds a layer starts on a clean
		// frame.
		DrawTests.StartRenderer();
		PhantomAfterEffectsLayer layer = new PhantomAfterEffectsLayer();
		layer.SetAfterEffectsDataManually(new[] { new PhantomAfterEffectsFrameInfo(0.3f, 0.5f, 1f, 1f, 30f, 1f) }, 0.1f, 0.1f, null, null, null, null, false, false, new RenderTransform(), new PhantomPoint());
		layer.SetReplacementSprite(sprite);
		return layer;
	}

	/// <summary>
	/// Builds a parent transform with only its rotation set.
	/// </summary>
	private static RenderTransform Turned(float degrees)
	{
		RenderTransform transform = new RenderTransform();
		transform.rotate = degrees;
		return transform;
	}

	[Fact]
	public void ALayerIgnoringItsParentsRotationKeepsItsOwnAndLeavesTheParents()
	{
		PhantomSprite sprite = new PhantomSprite();
		PhantomAfterEffectsLayer layer = TurnedLayer(sprite);
		layer.SetIgnoreRotation(false, true);
		RenderTransform parent = Turned(90f);
		layer.Draw(0f, 0f, 0, new PhantomPoint(0.5f, 0.5f), parent);
		// The sprite gets the layer's 30 degrees alone, not 30 plus the parent's 90.
		Assert.Equal(30f, sprite.GetModifierRenderTransformCopy().rotate);
		// The composition draws its next layers with the same parent transform.
		Assert.Equal(90f, parent.rotate);
	}

	[Fact]
	public void AClonedLayerDrawsItsSpriteWhereAndAsTheOriginalDoes()
	{
		PhantomSprite sprite = new PhantomSprite();
		PhantomAfterEffectsLayer layer = TurnedLayer(sprite);
		// With the layer's position off, the sprite stays at the mid position it was given.
		layer.UseLayerPosition = false;
		// With rotation ignored, the sprite is drawn unturned: 0 degrees, neither the layer's 30
		// nor the parent's 90.
		layer.SetIgnoreRotation(true);
		sprite.SetMidPosition(0.2f, 0.2f);
		layer.Draw(0f, 0f, 0, new PhantomPoint(0.5f, 0.5f), Turned(90f));
		Assert.Equal(new PhantomPoint(0.2f, 0.2f), sprite.GetMidPosition());
		Assert.Equal(0f, sprite.GetModifierRenderTransformCopy().rotate);

		// The clone shares the sprite, as the layer's replacement is passed by reference.
		layer.Clone().Draw(0f, 0f, 0, new PhantomPoint(0.5f, 0.5f), Turned(90f));
		// The clone's draw leaves the same sprite with the same place and turn as the first draw
		// did.
		Assert.Equal(new PhantomPoint(0.2f, 0.2f), sprite.GetMidPosition());
		Assert.Equal(0f, sprite.GetModifierRenderTransformCopy().rotate);
	}
}
