namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD
{
	/// <summary>
	/// The spinning bar of WinningFortunesAssetMap: a horizontal reel over the base reels whose
	/// symbols the asset map gives (a plain symbol on even places, a wild on odd), seven in line
	/// with the indicator over the middle one. As the bar bonus begins it spins leftward to the
	/// final stop, slowing down at the end; the indicator flashes for each wild the bar places, and
	/// the outro takes the bar's plate and indicator away at the next spin.
	/// </summary>
	public class WinningFortunesSpinningBarBonus
	{
		private const float SPIN_DURATION = 3000f;
		private const float FADE_DURATION = 250f;
		// The strip place under the indicator, the fourth of the seven in line.
		private const int MIDDLE_OF_INDICATOR = 3;

		private WinningFortunesAssetMap pAssetMap;
		private bool bInstaSpinsEnabled;
		private SpinnableBar pBar;

		/// <summary>The bar slows down fast at first and gently at its stop.</summary>
		private class EaseOut : IEasingFunction
		{
			public float Interpolate(float t)
			{
				t = t < 0f ? 0f : t > 1f ? 1f : t;
				return t * (2f - t);
			}
		}

		public WinningFortunesSpinningBarBonus(WinningFortunesAssetMap assetMap, bool bInstaSpins)
		{
			pAssetMap = assetMap;
			bInstaSpinsEnabled = bInstaSpins;
		}

		/// <summary>
		/// The bar over the strip's places: its seven symbols spaced a symbol apart around the bar's
		/// middle, each new one coming in at the right as the leftmost leaves.
		/// </summary>
		public void SetUpSpinningBar(int[] iStops)
		{
			PhantomRect bar = pAssetMap.DrawableRect;
			PhantomRect item = pAssetMap.TransformableRect;
			PhantomPoint mid = bar.Center();
			float fHalfLine = item.w * (pAssetMap.TotalNumberOfVisible - 1) / 2f;
			PhantomPoint spawn = new PhantomPoint(mid.x + fHalfLine, mid.y);
			PhantomPoint end = new PhantomPoint(mid.x - fHalfLine, mid.y);
			PhantomRect zone = new PhantomRect(end.x - item.w, bar.y - item.h, 2f * fHalfLine + 2f * item.w, bar.h + 2f * item.h);
			TwoPointPositionController positioner = new TwoPointPositionController(spawn, end, zone, item);
			PreDeterminedIndexProvider indices = new PreDeterminedIndexProvider(iStops, pAssetMap.TotalNumberOfVisible, MIDDLE_OF_INDICATOR);
			pBar = new SpinnableBar(positioner, indices, pAssetMap, new EaseOut());
			pBar.Init(0);
		}

		/// <summary>The bar's plate and indicator come in and the bar spins to the final stop.</summary>
		public void BeginHorizontalBarBonus(float fStartTime, int iFinalStop)
		{
			PhantomSprite[] show = new PhantomSprite[] { pAssetMap.pSprite_SpinnableBarReelPlate, pAssetMap.pSprite_SpinningBarIndicatorIntro, pAssetMap.pSprite_GoodLuck };
			foreach (PhantomSprite sprite in show)
			{
				sprite.QueueFade(fStartTime, sprite.GetFadeLevel(), 1f, bInstaSpinsEnabled ? 1f : FADE_DURATION);
			}
			pAssetMap.pSprite_SpinningBarIndicatorIntro.QueueStartAnimation(fStartTime);
			pAssetMap.pSprite_GoodLuck.QueueFade(fStartTime + SPIN_DURATION, 1f, 0f, FADE_DURATION);
			if (!bInstaSpinsEnabled)
			{
				pAssetMap.pSample_HorizontalWheelSpinMusicalFXRev.Play();
			}
			pBar.Start(bInstaSpinsEnabled ? 10f : SPIN_DURATION, iFinalStop);
		}

		/// <summary>The indicator flashes and the wild under it plays, for each wild the bar places.</summary>
		public void FlashIndicator()
		{
			float fTime = HydraTime.Time;
			PhantomSprite highlight = pAssetMap.pSprite_SpinningBarIndicatorHighlight;
			highlight.QueueFade(fTime, highlight.GetFadeLevel(), 1f, 100f);
			highlight.QueueStartAnimation(fTime);
			highlight.QueueFade(fTime + 400f, 1f, 0f, 100f);
			pAssetMap.PlayWildAnimation();
			if (!bInstaSpinsEnabled)
			{
				pAssetMap.pSample_WildFlies.Play();
			}
		}

		public bool IsFinished()
		{
			return pBar.IsFinished();
		}

		/// <summary>The bar's plate and indicator go; the bar waits for its next bonus.</summary>
		public void PlayOutro(float fTime)
		{
			PhantomSprite[] hide = new PhantomSprite[] { pAssetMap.pSprite_SpinnableBarReelPlate, pAssetMap.pSprite_SpinningBarIndicatorIntro, pAssetMap.pSprite_SpinningBarIndicatorHighlight, pAssetMap.pSprite_GoodLuck };
			foreach (PhantomSprite sprite in hide)
			{
				sprite.ClearActionsQueue();
				sprite.QueueFade(fTime, sprite.GetFadeLevel(), 0f, FADE_DURATION);
			}
			pBar.Reset();
		}

		/// <summary>The bar moves and its symbols are drawn in it, the overlay and indicator over them.</summary>
		public void DrawSpinningBarLayer()
		{
			pBar.Update();
			pAssetMap.RenderTransformablePool();
			PhantomSprite[] over = new PhantomSprite[] { pAssetMap.pSprite_HorizontalReelOverlay, pAssetMap.pSprite_SpinningBarIndicatorIntro, pAssetMap.pSprite_SpinningBarIndicatorHighlight, pAssetMap.pSprite_GoodLuck };
			foreach (PhantomSprite sprite in over)
			{
				sprite.Update();
				sprite.Draw();
			}
		}

		public void DrawReelPlate()
		{
			pAssetMap.pSprite_SpinnableBarReelPlate.Update();
			pAssetMap.pSprite_SpinnableBarReelPlate.Draw();
		}
	}
}
