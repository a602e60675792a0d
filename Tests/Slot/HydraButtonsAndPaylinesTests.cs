using System.Collections.Generic;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using UnityEngine;
using Xunit;

public class HydraButtonsAndPaylinesTests
{
	private const int W = 1280;
	private const int H = 720;

	// Presses and releases the mouse over the screen point p (0..1 of the screen), running the
	// palette as a screen does each frame.
	private static void Click(HydraPhantomButtonPalette palette, PhantomPoint p)
	{
		EngineHost.SetMousePosition(new Vector3(p.x * W, (1f - p.y) * H, 0f));
		EngineHost.QueueMouseButton(0, true);
		EngineHost.RunFrame();
		palette.Update();
		EngineHost.QueueMouseButton(0, false);
		EngineHost.RunFrame();
		palette.Update();
	}

	private static void Reset()
	{
		EngineHost.Reset();
		EngineHost.SetScreenSize(W, H);
		new GameObject("ParentObject");
		GameRenderer renderer = new GameObject("GameRenderer").AddComponent<GameRenderer>();
		renderer.DefaultScreenSize = new Vector2(W, H);
		renderer.TargetScreenSize = new Vector2(W, H);
		DrawUtils.SetGameRenderer(renderer);
		DrawUtils.SetStretchMode(StretchMode.FILL_SCREEN);
		EngineHost.RunFrame();
		SlotEventDispatcher.DeInit();
	}

	[Fact]
	public void ARowOfPickButtonsReportsThePressedOneAndDisabledOnesStaySilent()
	{
		Reset();
		// As a pick bonus builds its boxes: one palette, each box numbered by its event ID.
		HydraPhantomButtonPalette palette = new HydraPhantomButtonPalette();
		for (int i = 0; i < 3; i++)
		{
			PhantomRect rect = new PhantomRect(0.1f + 0.3f * i, 0.4f, 0.2f, 0.2f);
			HydraPhantomButton box = new HydraPhantomButton(rect, rect.Center(), null, null, null, null);
			box.SetEventID(i);
			palette.AddButton(box);
		}
		List<int> picked = new List<int>();
		for (int i = 0; i < palette.GetNumberOfChildren(); i++)
		{
			palette.SetChildButtonEventHandler(i, e => picked.Add(e.eventID));
		}
		palette.SetActive(true);
		palette.SetVisible(true);

		Click(palette, new PhantomPoint(0.8f, 0.5f));
		Assert.Equal(new[] { 2 }, picked);

		palette.SetAllChildrenActive(false);
		Assert.False(palette.GetChildActive(1));
		Click(palette, new PhantomPoint(0.5f, 0.5f));
		Assert.Equal(new[] { 2 }, picked);
		SlotEventDispatcher.DeInit();
	}

	[Fact]
	public void DashboardSpinButtonAsksForASpinOnlyWhileTheGameTakesInput()
	{
		Reset();
		HydraDashboard dashboard = new HydraDashboard();
		PhantomRect rect = new PhantomRect(0.8f, 0.85f, 0.15f, 0.1f);
		dashboard.ActivateButton(HydraDashboardEnums.MODE_Normal, HydraDashboardEnums.BUTTON_Spin, null, rect, rect.Center());
		int spinRequests = 0;
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.REQUEST_REPEAT_BET_EXTERNAL, e => spinRequests++);

		// The reels are spinning: the game sends that it takes no input.
		SlotEventDispatcher.Broadcast(new SlotEventDashInfo(20, 1, 20, 1000, 0, 0, false, true, false, "", true, false, true));
		EngineHost.SetMousePosition(new Vector3(rect.Center().x * W, (1f - rect.Center().y) * H, 0f));
		EngineHost.QueueMouseButton(0, true);
		EngineHost.RunFrame();
		dashboard.Update();
		EngineHost.QueueMouseButton(0, false);
		EngineHost.RunFrame();
		dashboard.Update();
		Assert.Equal(0, spinRequests);

		SlotEventDispatcher.Broadcast(new SlotEventDashInfo(20, 1, 20, 1000, 0, 0, true, true, false, "", true, false, false));
		EngineHost.QueueMouseButton(0, true);
		EngineHost.RunFrame();
		dashboard.Update();
		EngineHost.QueueMouseButton(0, false);
		EngineHost.RunFrame();
		dashboard.Update();
		Assert.Equal(1, spinRequests);
		dashboard.Deinit();
		SlotEventDispatcher.DeInit();
	}

	[Fact]
	public void PayboxesFrameOnlyTheWinningSymbolsAndFadeWithTheQueuedFade()
	{
		Reset();
		PhantomTexture paybox = new PhantomTexture(new Texture2D(64, 64));
		HydraPaylineRenderer renderer = new ProbeRenderer(paybox);
		WinningLineInfo line = new WinningLineInfo(WinningLineTypes.SCATTER, 0, 3, 40, 2, "", new PhantomColor(1f, 0f, 0f, 1f));
		PhantomArrayList<HydraSymbol> symbols = new PhantomArrayList<HydraSymbol>();
		for (int reel = 0; reel < 5; reel++)
		{
			HydraSymbol symbol = new HydraSymbol(2, null, 0.1f, 0.15f);
			symbol.SetMidPosition(new PhantomPoint(0.2f + 0.15f * reel, 0.5f));
			symbols.Add(symbol);
		}
		line.SetSymbolsInPayline(symbols);

		// As the reel set shows a line: reset, then build it.
		renderer.Reset();
		renderer.CreatePayline(line);
		List<PhantomSprite> boxes = ((ProbeRenderer)renderer).Boxes();
		Assert.Equal(3, boxes.Count);
		Assert.Equal(0.35f, boxes[1].GetMidPosition().x, 3);

		// The end of the line's showing fades the boxes out with the controller.
		renderer.AddHydraActionToQueue(new HydraPaylineRendererActionFade(PhantomUtil.PhantomGetTimeMS(), 0f, 1f, 0f, 100f));
		for (int i = 0; i < 20; i++)
		{
			EngineHost.RunFrame();
			renderer.Update();
			renderer.Draw();
		}
		Assert.All(boxes, b => Assert.Equal(0f, b.GetFadeLevel(), 3));

		renderer.Reset();
		Assert.Empty(((ProbeRenderer)renderer).Boxes());
	}

	// Reads the boxes the renderer built, as a game's renderer does through its lists.
	// Fault mended: an any-way reel set whose scatters are not lines stopped at a scatter listed
	// among its paying symbols, so the symbols listed after it were never paid. The scatter is
	// symbol 0; symbol 1 fills all five reels of three rows.
	[Fact]
	public void AnyWayPaysPayTheSymbolsListedAfterAScatter()
	{
		Reset();
		HydraSymbol[] symbols = { new HydraSymbol(0, null, 0.1f, 0.1f), new HydraSymbol(1, null, 0.1f, 0.1f) };
		symbols[0].SetIsScatterSymbol(true);
		symbols[0].SetSymbolPay(new[] { 0, 0, 2, 5, 10 });
		symbols[1].SetSymbolPay(new[] { 0, 0, 3, 4, 5 });
		HydraReelSet pSet = new HydraReelSet();
		for (int i = 0; i < 5; i++)
		{
			pSet.Add(new HydraSlotReel(i, symbols, new[] { 1, 1, 1, 1 }, 3, new PhantomRect(0.1f * i, 0.1f, 0.1f, 0.3f), true));
			pSet.GetReel(i).SetReelPosition(0);
		}
		pSet.Init();
		pSet.SetIsAnywayPayGame(true, false, false);
		pSet.AttachGetMultiplierForPayoutDelegate(() => 1);
		pSet.SetBetPerLine(2);

		pSet.DoAnywayPayPayouts();

		// Five of symbol 1 pay 5, times 3 * 3 * 3 * 3 * 3 ways, times the bet of 2.
		Assert.Equal(1, pSet.GetCurrentWinningLines().Size());
		Assert.Equal(5 * 243 * 2, pSet.GetCurrentWinningLines()[0].creditsWon);
	}

	private class ProbeRenderer : HydraPaylineRenderer
	{
		public ProbeRenderer(PhantomTexture paybox) : base(null, paybox) { }

		public List<PhantomSprite> Boxes()
		{
			List<PhantomSprite> boxes = new List<PhantomSprite>();
			for (int i = 0; i < pSpriteList_Payboxes.Size(); i++)
			{
				boxes.Add(pSpriteList_Payboxes[i]);
			}
			return boxes;
		}
	}
}
