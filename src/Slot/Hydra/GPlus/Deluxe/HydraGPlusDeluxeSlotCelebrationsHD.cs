namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe
{
	/// <summary>
	/// Celebrations of the G+ Deluxe HD games: those of the Deluxe games, and for a big, super or
	/// mega win the reels (through their scaling sprite) shrink to that level's scale and move down
	/// to its height, with the big win background behind the reel frame, until the win ends; a mega
	/// win also sets off the fireworks while they are enabled.
	/// </summary>
	public class HydraGPlusDeluxeSlotCelebrationsHD : HydraGPlusDeluxeSlotCelebrations
	{
		private const float REEL_FRAME_SCALE_DURATION = 350.0f;

		/// <summary>
		/// Scale and height (fraction of the screen) of the reels for the big, super and mega win,
		/// indexed by celebration level.
		/// </summary>
		protected float[] fBigWinScales = new float[] { 1.0f, 1.0f, 1.0f, 1.0f };
		protected float[] fBigWinReelFrameYPositions = new float[] { -1.0f, -1.0f, -1.0f, -1.0f };

		protected PhantomSprite pSprite_BigWinBackground;
		protected PhantomSprite pSprite_Fireworks;
		protected PhantomSample pSample_FireworksSound;
		protected bool bFireworksEnabled = true;

		private bool bReelFrameScaledDown;
		private PhantomPoint pPoint_ReelsMidPosition;

		public HydraGPlusDeluxeSlotCelebrationsHD(bool showingCash) : base(showingCash)
		{
		}

		public void SetupAssets(HydraGPlusDeluxeHDAssetMap pAssetMap, HydraGPlusDeluxeSoundAssetMap pSoundAssetMap, PhantomSprite pReelScalingSprite)
		{
			pControlSprite_ReelScaling = pReelScalingSprite;

			pSprite_BigWinBackground = new PhantomSprite();
			pSprite_BigWinBackground.CreateFromPhantomTexture(pAssetMap.pTexture_BigWinBackground);
			pSprite_BigWinBackground.SetMidPosition(0.5f, 0.5f);
			pSprite_BigWinBackground.SetFadeLevel(0.0f);

			pSprite_Fireworks = new PhantomSprite();
			pSprite_Fireworks.CreateFromParticleSystem(pAssetMap.pParticleSys_Fireworks);
			pSprite_Fireworks.SetMidPosition(0.5f, 0.5f);
			pSprite_Fireworks.SetFadeLevel(0.0f);

			pSample_FireworksSound = pSoundAssetMap.pSample_Fireworks;
		}

		public void SetBigWinScales(float fBigWinScale, float fSuperBigWinScale, float fMegaBigWinScale)
		{
			fBigWinScales[WIN_LEVEL1] = fBigWinScale;
			fBigWinScales[WIN_LEVEL2] = fSuperBigWinScale;
			fBigWinScales[WIN_LEVEL3] = fMegaBigWinScale;
		}

		public void SetBigWinReelFrameScaleDownYPosition(float fPosInPixels, float fScreenHeight)
		{
			fBigWinReelFrameYPositions[WIN_LEVEL1] = fPosInPixels / fScreenHeight;
		}

		public void SetSuperBigWinReelFrameScaleDownYPosition(float fPosInPixels, float fScreenHeight)
		{
			fBigWinReelFrameYPositions[WIN_LEVEL2] = fPosInPixels / fScreenHeight;
		}

		public void SetMegaBigWinReelFrameScaleDownYPosition(float fPosInPixels, float fScreenHeight)
		{
			fBigWinReelFrameYPositions[WIN_LEVEL3] = fPosInPixels / fScreenHeight;
		}

		public void EnableFireworks(bool bEnable)
		{
			bFireworksEnabled = bEnable;
		}

		/// <summary>
		/// The reels shrink and move down for the level, and the background fades in behind them.
		/// </summary>
		protected override void HandleMainAreaTextures()
		{
			base.HandleMainAreaTextures();

			if (iCurrentCelebrationLevel < WIN_LEVEL1 || iCurrentCelebrationLevel > WIN_LEVEL3 || pControlSprite_ReelScaling == null)
			{
				return;
			}

			float fTime = PhantomUtil.PhantomGetTimeMS();
			PhantomPoint pFrom = pControlSprite_ReelScaling.GetMidPosition();

			if (!bReelFrameScaledDown)
			{
				pPoint_ReelsMidPosition = new PhantomPoint(pFrom.x, pFrom.y);
				bReelFrameScaledDown = true;
			}

			float fY = (fBigWinReelFrameYPositions[iCurrentCelebrationLevel] >= 0.0f) ? fBigWinReelFrameYPositions[iCurrentCelebrationLevel] : pFrom.y;
			pControlSprite_ReelScaling.QueueScale(fTime, pControlSprite_ReelScaling.GetScale(), fBigWinScales[iCurrentCelebrationLevel], REEL_FRAME_SCALE_DURATION);
			pControlSprite_ReelScaling.QueueMove(fTime, new PhantomPoint(pFrom.x, pFrom.y), new PhantomPoint(pFrom.x, fY), REEL_FRAME_SCALE_DURATION);

			if (pSprite_BigWinBackground != null)
			{
				pSprite_BigWinBackground.QueueFade(fTime, pSprite_BigWinBackground.GetFadeLevel(), 1.0f, REEL_FRAME_SCALE_DURATION);
			}

			if (iCurrentCelebrationLevel == WIN_LEVEL3 && bFireworksEnabled && pSprite_Fireworks != null)
			{
				pSprite_Fireworks.SetFadeLevel(1.0f);
				pSprite_Fireworks.QueueStartAnimation(fTime);
				if (pSample_FireworksSound != null)
				{
					pSprite_Fireworks.QueuePlaySound(fTime, pSample_FireworksSound);
				}
			}
		}

		/// <summary>
		/// The reels grow back to where they stood, and the background and fireworks go.
		/// </summary>
		protected override void StopMainAreaCelebrations()
		{
			base.StopMainAreaCelebrations();

			float fTime = PhantomUtil.PhantomGetTimeMS();

			if (bReelFrameScaledDown && pControlSprite_ReelScaling != null)
			{
				PhantomPoint pFrom = pControlSprite_ReelScaling.GetMidPosition();
				pControlSprite_ReelScaling.QueueScale(fTime, pControlSprite_ReelScaling.GetScale(), 1.0f, REEL_FRAME_SCALE_DURATION);
				pControlSprite_ReelScaling.QueueMove(fTime, new PhantomPoint(pFrom.x, pFrom.y), pPoint_ReelsMidPosition, REEL_FRAME_SCALE_DURATION);
				bReelFrameScaledDown = false;
			}

			if (pSprite_BigWinBackground != null)
			{
				pSprite_BigWinBackground.QueueFade(fTime, pSprite_BigWinBackground.GetFadeLevel(), 0.0f, REEL_FRAME_SCALE_DURATION);
			}

			if (pSprite_Fireworks != null)
			{
				pSprite_Fireworks.QueueStopAnimation(fTime);
				pSprite_Fireworks.QueueFade(fTime, 1.0f, 0.0f, REEL_FRAME_SCALE_DURATION);
			}
		}

		public override void Update()
		{
			base.Update();

			if (pSprite_BigWinBackground != null)
			{
				pSprite_BigWinBackground.Update();
			}
			if (pSprite_Fireworks != null)
			{
				pSprite_Fireworks.Update();
			}
		}

		/// <summary>
		/// Drawn on the reel plate layer, before the reel frame, so the shrunk reels stand on them.
		/// </summary>
		public void DrawBigWinPreReelFrameLayerObjects()
		{
			if (pSprite_BigWinBackground != null)
			{
				pSprite_BigWinBackground.Draw();
			}
			if (pSprite_Fireworks != null)
			{
				pSprite_Fireworks.Draw();
			}
		}
	}
}
