using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe
{
	/// <summary>
	/// Media of the G+ Deluxe HD games: the reel frame, the click-to-start button, the free spins
	/// awarded and retrigger panels, the free spin tally and the reel anticipation, all following the
	/// reels' scaling sprite. The art and the layout come from the variant's asset map (GPDAssetMap),
	/// the shared sounds from GPDSoundAssetMap; a variant places its pieces in
	/// InitializeMediaController and times them in the Do... steps the slot game calls.
	/// </summary>
	public abstract class HydraGPlusDeluxeMediaController : HydraMediaController
	{
		protected HydraGPlusDeluxeSoundAssetMap pAssetMap_GPDSounds;

		protected PhantomSprite pSprite_ReelFrame = new PhantomSprite();
		protected PhantomSprite pSprite_Retrigger = new PhantomSprite();
		protected PhantomSprite pSprite_RetriggerGlow = new PhantomSprite();
		protected PhantomSprite pSprite_FreeSpinsRetriggerFont = new PhantomSprite();
		protected PhantomSprite pSprite_FreeSpinsAwardedFont = new PhantomSprite();
		protected PhantomSprite pSprite_FreeSpinsAwarded = new PhantomSprite();
		protected PhantomSprite pSprite_ClickToContinue = new PhantomSprite();
		protected PhantomSprite pSprite_TallyFont = new PhantomSprite();
		protected PhantomSprite pSprite_TallyPanel = new PhantomSprite();
		protected PhantomSprite pSprite_ReelAnticipation = new PhantomSprite();
		/// <summary>
		/// One hit sprite a reel, shown where a bonus symbol lands during an anticipation.
		/// </summary>
		protected PhantomSprite[] pSprites_AnticipationHit;

		private PhantomRect[] pRects_Reels;

		protected HydraGPlusDeluxeMediaController(int _nReels)
		{
			NumReels = _nReels;
			pSprites_AnticipationHit = new PhantomSprite[_nReels];
			pRects_Reels = new PhantomRect[_nReels];
			AnticipationXScale = 1.0f;
			AnticipationYScale = 1.0f;
		}

		public int NumReels { get; private set; }
		public float AnticipationXScale { get; set; }
		public float AnticipationYScale { get; set; }
		public PhantomSample AnticipationSound { get; set; }
		public PhantomRect HelpScreensRect { get; set; }
		public PhantomRect ReelFrameRect { get; set; }
		public PhantomRect ReelPlateRect { get; set; }
		public PhantomTexture ReelFrameTexture { get; private set; }

		/// <summary>
		/// The variant's art and layout map; it must be set before InitializeMediaController.
		/// </summary>
		public abstract AssetMap GPDAssetMap { set; }

		public HydraGPlusDeluxeSoundAssetMap GPDSoundAssetMap
		{
			set { pAssetMap_GPDSounds = value; }
		}

		/// <summary>
		/// The bell rung when the free spins are triggered.
		/// </summary>
		public abstract PhantomSample TriggeredBell { get; }

		public void SetRectForReel(int _iReelId, PhantomRect _rect)
		{
			pRects_Reels[_iReelId] = _rect;
		}

		public PhantomRect GetRectForReel(int _iReelId)
		{
			return pRects_Reels[_iReelId];
		}

		protected void SetReelframeTexture(PhantomTexture _texture)
		{
			ReelFrameTexture = _texture;
			pSprite_ReelFrame.CreateFromPhantomTexture(_texture);
		}

		public virtual void ResetAnticipationSoundToDefault()
		{
			AnticipationSound = pAssetMap_GPDSounds.pSample_AnticipationTwo;
		}

		public abstract PhantomRect GetCoordRect(int iCoordIndex);
		public abstract PhantomRect GetBrandCoordRect(int iCoordIndex);
		public abstract PhantomRect GetSymbolSize();
		public abstract HydraSlotCelebrations InitCelebrations(bool _bUsingInGameDashboard, PhantomSprite _scalingSprite, bool _bShowAsCash);

		/// <summary>
		/// The click-to-start panel shows the spins awarded; returns when it is up.
		/// </summary>
		public abstract float DoClickToStartInitial(float _fStartTime, int _nFreeSpins);
		/// <summary>
		/// The panel goes once clicked; returns how long that takes.
		/// </summary>
		public abstract float DoClickToStartMouseButtonUp(float _fStartTime);
		/// <summary>
		/// The tally of the free spins (with the triggering win) shows; returns how long it stays.
		/// </summary>
		public abstract float DoFSTransOut(float _fStartTime, float _fTotalScaleDuration, string _sFSWinnings);
		/// <summary>
		/// The tally goes once the reels are back; returns how long that takes.
		/// </summary>
		public abstract float DoEndFSTransOut(float _fStartTime);
		/// <summary>
		/// The more-spins panel shows the spins won again; returns how long it shows.
		/// </summary>
		public abstract float DoRetrigger(float _fStartTime, int _nRespins);
		public abstract void PlayBonusTrigger(int _nTriggerSymbolsLanded);

		public virtual HydraPaylineRenderer CreatePaylineRenderer(PhantomSprite _scalingSprite)
		{
			return new HydraPaylineRenderer(pAssetMap_HydraBase.paylineDrawable, pAssetMap_HydraBase.payboxDrawable, _scalingSprite);
		}

		/// <summary>
		/// The help pages are drawn over the reel frame.
		/// </summary>
		public virtual void InitPaycharts(HydraPaychart _paychart)
		{
			_paychart.SetPayglassDrawRect(HelpScreensRect);
		}

		/// <summary>
		/// The G+ Deluxe games keep the Hydra dashboard as the game sets it up; a variant may add to it.
		/// </summary>
		public virtual void InitDashboard(HydraDashboard _dashboard)
		{
		}

		/// <summary>
		/// The reel set's message is written across the bottom of the reel frame.
		/// </summary>
		public virtual void InitDashboardMessage(HydraReelSet _reelSet)
		{
			_reelSet.SetDashboardMessageRect(new PhantomRect(ReelFrameRect.x, ReelFrameRect.y + ReelFrameRect.h, ReelFrameRect.w, 0.0f));
			_reelSet.SetMessageDrawWithinWidth(ReelFrameRect.w);
		}

		public virtual void DoReelAnticipation(int _iSetId, int _iReelId)
		{
			DoReelAnticipationVisuals(_iReelId);

			AnticipationSound.Play();
		}

		public virtual void DoReelAnticipationVisuals(int _iReelId)
		{
			pSprite_ReelAnticipation.SetMidPosition(GetRectForReel(_iReelId).Center());
			pSprite_ReelAnticipation.SetFadeLevel(1.0f);
			pSprite_ReelAnticipation.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
		}

		/// <summary>
		/// The landed reel's hit flashes over it and the landing sound plays.
		/// </summary>
		public virtual void DoAnticipationHit(float _fStartTime, int _iSetId, int _iReelId)
		{
			PhantomSprite pHit = pSprites_AnticipationHit[_iReelId];

			pHit.ClearActionsQueue();
			pHit.SetMidPosition(GetRectForReel(_iReelId).Center());
			pHit.QueueFade(_fStartTime, 0.0f, 1.0f, 100.0f);
			pHit.QueueStartAnimation(_fStartTime);
			pHit.QueueFade(_fStartTime + 100.0f, 1.0f, 0.0f, 400.0f);

			if (pAssetMap_GPDSounds.pSample_AnticipationLanding != null)
			{
				pHit.QueuePlaySound(_fStartTime, pAssetMap_GPDSounds.pSample_AnticipationLanding);
			}
		}

		public virtual void StopReelAnticipation()
		{
			pSprite_ReelAnticipation.SetFadeLevel(0.0f);
		}

		public virtual void StopAllAnticipations()
		{
			for (int i = 0; i < NumReels; i++)
			{
				if (pSprites_AnticipationHit[i] != null)
				{
					pSprites_AnticipationHit[i].ClearActionsQueue();
					pSprites_AnticipationHit[i].SetFadeLevel(0.0f);
				}
			}
		}

		public virtual void StopAllAnticipationSounds()
		{
			if (AnticipationSound != null)
			{
				AnticipationSound.Stop();
			}
		}

		/// <summary>
		/// The reel frame takes the reels' scale and stands on their middle; the tally font follows
		/// them, _offsetY below their middle.
		/// </summary>
		public virtual void DoControlSpriteDependentUpdates(float _xScale, float _yScale, float _globalScale, PhantomPoint _controlSpriteMidPosition, float _offsetY)
		{
			pSprite_ReelFrame.SetXScale(_xScale);
			pSprite_ReelFrame.SetYScale(_yScale);
			pSprite_ReelFrame.SetScale(_globalScale);
			pSprite_ReelFrame.SetMidPosition(_controlSpriteMidPosition.x, _controlSpriteMidPosition.y);

			pSprite_TallyPanel.SetXScale(_xScale);
			pSprite_TallyPanel.SetYScale(_yScale);
			pSprite_TallyPanel.SetScale(_globalScale);

			pSprite_TallyFont.SetXScale(_xScale);
			pSprite_TallyFont.SetYScale(_yScale);
			pSprite_TallyFont.SetScale(_globalScale);
			pSprite_TallyFont.SetMidPosition(_controlSpriteMidPosition.x, _controlSpriteMidPosition.y + _offsetY);
		}

		public override void UpdateAllSprites()
		{
			base.UpdateAllSprites();

			pSprite_ReelFrame.Update();
			pSprite_Retrigger.Update();
			pSprite_RetriggerGlow.Update();
			pSprite_FreeSpinsRetriggerFont.Update();
			pSprite_FreeSpinsAwardedFont.Update();
			pSprite_FreeSpinsAwarded.Update();
			pSprite_ClickToContinue.Update();
			pSprite_TallyFont.Update();
			pSprite_TallyPanel.Update();
			pSprite_ReelAnticipation.Update();
			for (int i = 0; i < NumReels; i++)
			{
				if (pSprites_AnticipationHit[i] != null)
				{
					pSprites_AnticipationHit[i].Update();
				}
			}
		}

		public virtual void RenderReelplateLayer()
		{
			pSprite_ReelFrame.Draw();
		}

		public virtual void RenderAnticipationLayer()
		{
			pSprite_ReelAnticipation.Draw();
			for (int i = 0; i < NumReels; i++)
			{
				if (pSprites_AnticipationHit[i] != null)
				{
					pSprites_AnticipationHit[i].Draw();
				}
			}
		}

		public virtual void RenderGameOverlay()
		{
			pSprite_FreeSpinsAwarded.Draw();
			pSprite_FreeSpinsAwardedFont.Draw();
			pSprite_ClickToContinue.Draw();
			pSprite_RetriggerGlow.Draw();
			pSprite_Retrigger.Draw();
			pSprite_FreeSpinsRetriggerFont.Draw();
			pSprite_TallyPanel.Draw();
			pSprite_TallyFont.Draw();
		}
	}
}
