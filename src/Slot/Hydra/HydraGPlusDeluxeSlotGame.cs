namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe
{
	/// <summary>
	/// Base of the G+ Deluxe games in standard definition (the SD twin of HydraGPlusDeluxeHDSlotGame,
	/// drawing from the Deluxe asset maps itself instead of through a media controller). The reels
	/// hang on pControlSprite_ReelScaling: for the free spins they shrink, fold flat along X, the
	/// base and free reel sets swap while they are folded, and they unfold and grow back; the
	/// transition out does the same the other way. The click-to-continue steps through
	/// EHydraGPlusDeluxeSubGameState, each step waiting on pSprite_ClickToContinueDummy and
	/// pSprite_GPlusDeluxeDummyTimer; the tally is shown inside the transition out.
	/// </summary>
	public abstract class HydraGPlusDeluxeSlotGame : HydraGPlusSlotGame
	{
		/// <summary>
		/// Whether the brand asset map loads the branded graphics; reset on destroy.
		/// </summary>
		public static bool CONFIG_UsingBrandedGraphics = true;

		/// <summary>
		/// Scale the reels shrink to, and the time (ms) of each scaling step.
		/// </summary>
		protected const float REEL_MIN_SCALE			= 0.54f;
		protected const float REEL_SCALE_DURATION		= 350.0f;
		protected const float REEL_FOLD_DURATION		= 500.0f;

		protected HydraGPlusDeluxeAssetMap			assetMap_GPlusDeluxe;
		protected HydraGPlusDeluxeBrandAssetMap		assetMap_GPlusDeluxeBrand;
		protected HydraGPlusDeluxeSoundAssetMap		assetMap_GPlusDeluxeSounds;

		protected int m_eHydraGPlusDeluxeSubGameState;

		protected PhantomSprite pSprite_ClickToContinueDummy	= new PhantomSprite();
		protected PhantomSprite pControlSprite_ReelScaling		= new PhantomSprite();
		protected PhantomSprite pSprite_GPlusDeluxeDummyTimer	= new PhantomSprite();
		/// <summary>
		/// The frame drawn around the reels on the reel plate layer, scaled with them; the game sets
		/// it (and may swap it for the free spins).
		/// </summary>
		protected PhantomSprite pSprite_ReelFrame;

		protected HydraGPlusDeluxeSlotGame() : base()
		{
		}

		#region Init

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			iNumberOfReels = 5;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			assetMap_GPlusDeluxe = new HydraGPlusDeluxeAssetMap(atlas);
			assetMap_GPlusDeluxeBrand = new HydraGPlusDeluxeBrandAssetMap(atlas);
			assetMap_GPlusDeluxeSounds = new HydraGPlusDeluxeSoundAssetMap(atlas, "HydraGPlusDeluxe.unity3d");

			assetMapManager.Add(assetMap_GPlusDeluxe);
			assetMapManager.Add(assetMap_GPlusDeluxeBrand);
			assetMapManager.Add(assetMap_GPlusDeluxeSounds);
		}

		/// <summary>
		/// The reel scaling sprite starts on the middle of the reels; ScaleUpReels brings it back
		/// there.
		/// </summary>
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			pControlSprite_ReelScaling.SetMidPosition(GetRectForAllReels(HydraGPlusSlotEnums.REEL_SET_MAIN).Center());
		}

		protected override HydraPaylineRenderer GetPaylineRenderer()
		{
			return new HydraPaylineRenderer(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable, pControlSprite_ReelScaling);
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();

			HydraGPlusDeluxeSlotCelebrations pCelebrations = new HydraGPlusDeluxeSlotCelebrations(m_bShowAsCash);
			pCelebrations.InitCelebrationCountupFont(assetMap_GPlusDeluxe.pFont_GPlusDeluxeTallyFont, GetRectForAllReels(HydraGPlusSlotEnums.REEL_SET_MAIN));
			pCelebrations.SetupAssets(assetMap_GPlusDeluxe, pControlSprite_ReelScaling);
			pCelebrations.SetBigWinSounds(assetMap_GPlusDeluxe.pSample_BigWin, assetMap_GPlusDeluxe.pSample_SuperWin, assetMap_GPlusDeluxe.pSample_MegaWin);
			pCelebrations.SetBigWinStingers(assetMap_GPlusDeluxe.pSample_BigWinStinger, assetMap_GPlusDeluxe.pSample_SuperWinStinger, assetMap_GPlusDeluxe.pSample_MegaWinStinger);

			pSlotCelebrationManager = pCelebrations;
		}

		/// <summary>
		/// The shrunk reels collapse toward the bottom middle of the reel area.
		/// </summary>
		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();

			SetMinimumScalePosition(1.0f);
		}

		#endregion

		#region Click To Continue

		public override void InitFreeSpinsTriggered()
		{
			base.InitFreeSpinsTriggered();

			SetFreeSpinWinOffset();
		}

		protected override void UpdateFSTransIn()
		{
			if (pControlSprite_ReelScaling.ActionsComplete())
				CheckPayoutStatus();
		}

		protected override void InitFSClickToContinue()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();

			// Shrunk reels collapse toward a point three quarters of the way down the reel area;
			// FS_FINISH2 puts it back at the bottom.
			SetMinimumScalePosition(0.75f);

			base.InitFSClickToContinue();

			PlayFSIntroLoop(fTime);

			m_eHydraGPlusDeluxeSubGameState = (int)EHydraGPlusDeluxeSubGameState.FS_CLICKTOCONTINUE_INITIAL;
		}

		/// <summary>
		/// INITIAL, WAITFORMOUSE, CLICKED, FINISH, FINISH2; every step waits for the dummy sprite's
		/// queue, and insta-spins count as a click.
		/// </summary>
		protected override void UpdateFSClickToContinue()
		{
			if (!pSprite_ClickToContinueDummy.ActionsComplete())
				return;

			switch ((EHydraGPlusDeluxeSubGameState)m_eHydraGPlusDeluxeSubGameState)
			{
			case EHydraGPlusDeluxeSubGameState.FS_CLICKTOCONTINUE_INITIAL:
				DoClickToStartInitial();
				m_eHydraGPlusDeluxeSubGameState = (int)EHydraGPlusDeluxeSubGameState.FS_CLICKTOCONTINUE_WAITFORMOUSE;
				break;

			case EHydraGPlusDeluxeSubGameState.FS_CLICKTOCONTINUE_WAITFORMOUSE:
				if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
				{
					DoClickToStartMouseButtonUp();
					m_eHydraGPlusDeluxeSubGameState = (int)EHydraGPlusDeluxeSubGameState.FS_CLICKTOCONTINUE_CLICKED;
				}
				break;

			case EHydraGPlusDeluxeSubGameState.FS_CLICKTOCONTINUE_CLICKED:
				// Waits on the fold timer inside, so this may run several frames.
				DoClickToStartClicked();
				break;

			case EHydraGPlusDeluxeSubGameState.FS_FINISH:
				SwitchSymbolsAndFinish();
				break;

			case EHydraGPlusDeluxeSubGameState.FS_FINISH2:
				SetMinimumScalePosition(1.0f);
				m_eHydraGPlusDeluxeSubGameState = (int)EHydraGPlusDeluxeSubGameState.FS_CLICKTOCONTINUE_INITIAL;
				CheckPayoutStatus();
				break;
			}
		}

		/// <summary>
		/// The reels shrink; clicks are taken once they have.
		/// </summary>
		protected virtual void DoClickToStartInitial()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();

			if (!bInstaSpinsEnabled)
			{
				ScaleDownReels(fTime, REEL_SCALE_DURATION);
				fTime += REEL_SCALE_DURATION;
				pSprite_ClickToContinueDummy.QueueDummyAction(fTime, 1.0f);
			}
		}

		/// <summary>
		/// The shrunk reels fold flat along X; the fold timer ends when they are hidden.
		/// </summary>
		protected virtual void DoClickToStartMouseButtonUp()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();

			if (!bInstaSpinsEnabled)
			{
				assetMap_GPlusDeluxe.pSample_StartButton.Play();
				StopFSIntroLoop(fTime);

				pControlSprite_ReelScaling.QueueXScale(fTime, 1.0f, 0.0f, REEL_FOLD_DURATION);
				fTime += REEL_FOLD_DURATION;
				pSprite_GPlusDeluxeDummyTimer.QueueDummyAction(fTime, 1.0f);
			}
		}

		/// <summary>
		/// Once folded, the free-spin reels replace the base ones, unfold and grow back.
		/// </summary>
		protected virtual void DoClickToStartClicked()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();

			if (!pSprite_GPlusDeluxeDummyTimer.ActionsComplete())
				return;

			if (pSlotCelebrationManager != null && !bInstaSpinsEnabled)
				pSlotCelebrationManager.StartFreeSpinMusic();

			pListReelSets.At(HydraGPlusSlotEnums.REEL_SET_MAIN).SetIsVisible(false);
			pListReelSets.At(HydraGPlusSlotEnums.REEL_SET_FREE).SetIsVisible(true);

			if (!bInstaSpinsEnabled)
			{
				pControlSprite_ReelScaling.QueueXScale(fTime, 0.0f, 1.0f, REEL_SCALE_DURATION);
				fTime += REEL_SCALE_DURATION;
				ScaleUpReels(fTime, REEL_SCALE_DURATION);
				fTime += REEL_SCALE_DURATION;
				pSprite_GPlusDeluxeDummyTimer.QueueDummyAction(fTime, 1.0f);
			}

			m_eHydraGPlusDeluxeSubGameState = (int)EHydraGPlusDeluxeSubGameState.FS_FINISH;
		}

		protected virtual void SwitchSymbolsAndFinish()
		{
			if (pSprite_GPlusDeluxeDummyTimer.ActionsComplete())
				m_eHydraGPlusDeluxeSubGameState = (int)EHydraGPlusDeluxeSubGameState.FS_FINISH2;
		}

		protected virtual void PlayFSIntroLoop(float fTime)		{ }
		protected virtual void StopFSIntroLoop(float fTime)		{ }
		protected virtual void PlayFSOutroLoop(float fTime)		{ }
		protected virtual void StopFSOutroLoop(float fTime)		{ }

		#endregion

		#region Retrigger

		protected override void InitFSRetrigger()
		{
			base.InitFSRetrigger();

			float fTime = PhantomUtil.PhantomGetTimeMS();
			if (!bInstaSpinsEnabled)
				fTime += GetTimeToShowTriggeredForBonus(HydraGPlusSlotEnums.BONUS_RETRIGGER);
			pSprite_DummyTimer.QueueDummyAction(fTime, 1.0f);
		}

		protected override void UpdateFSRetrigger()
		{
			if (pSprite_DummyTimer.ActionsComplete())
				CheckPayoutStatus();
		}

		#endregion

		#region Transition Out

		/// <summary>
		/// The tally is part of the transition out, and nothing follows it.
		/// </summary>
		protected override void AddTallyBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
		}

		protected override void AddAfterTransitionBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
		}

		protected virtual float GetFreeSpinMusicFadeOutDuration()
		{
			return 150.0f;
		}

		/// <summary>
		/// The free-spin total (with the triggering win) counts on the celebrations, then the reels
		/// shrink and fold; UpdateFSTransOut swaps the sets back while they are folded.
		/// </summary>
		protected override void InitFSTransOut()
		{
			base.InitFSTransOut();

			float fTime = PhantomUtil.PhantomGetTimeMS();

			SetMinimumScalePosition(0.75f);

			if (pSlotCelebrationManager != null)
				pSlotCelebrationManager.StopFreeSpinMusic(GetFreeSpinMusicFadeOutDuration());

			PlayFSOutroLoop(fTime);

			if (!bInstaSpinsEnabled)
			{
				fTime += REEL_SCALE_DURATION * 2.0f;
				ScaleDownReels(fTime, REEL_SCALE_DURATION);
				fTime += REEL_SCALE_DURATION;
				pControlSprite_ReelScaling.QueueXScale(fTime, 1.0f, 0.0f, REEL_SCALE_DURATION);
				fTime += REEL_SCALE_DURATION;
			}

			// Queued with insta-spins too, so UpdateFSTransOut has a timer to wait on.
			pSprite_GPlusDeluxeDummyTimer.QueueDummyAction(fTime, 1.0f);

			m_eHydraGPlusDeluxeSubGameState = (int)EHydraGPlusDeluxeSubGameState.FS_FINISH;
		}

		/// <summary>
		/// FS_FINISH: the folded reels swap back and unfold; FS_CLICKTOCONTINUE_INITIAL: once
		/// unfolded, the outro ends and the bonus with it.
		/// </summary>
		protected override void UpdateFSTransOut()
		{
			base.UpdateFSTransOut();

			float fTime = PhantomUtil.PhantomGetTimeMS();

			if (!pSprite_GPlusDeluxeDummyTimer.ActionsComplete())
				return;

			if (m_eHydraGPlusDeluxeSubGameState == (int)EHydraGPlusDeluxeSubGameState.FS_FINISH)
			{
				pListReelSets.At(HydraGPlusSlotEnums.REEL_SET_MAIN).SetIsVisible(true);
				pListReelSets.At(HydraGPlusSlotEnums.REEL_SET_FREE).SetIsVisible(false);

				if (!bInstaSpinsEnabled)
				{
					ClearFreeSpinWinOffset();
					pControlSprite_ReelScaling.QueueXScale(fTime, 0.0f, 1.0f, REEL_SCALE_DURATION);
					fTime += REEL_SCALE_DURATION;
					ScaleUpReels(fTime, REEL_SCALE_DURATION);
					fTime += REEL_SCALE_DURATION;
					pSprite_GPlusDeluxeDummyTimer.QueueDummyAction(fTime, 1.0f);
				}

				m_eHydraGPlusDeluxeSubGameState = (int)EHydraGPlusDeluxeSubGameState.FS_CLICKTOCONTINUE_INITIAL;
			}
			else if (m_eHydraGPlusDeluxeSubGameState == (int)EHydraGPlusDeluxeSubGameState.FS_CLICKTOCONTINUE_INITIAL)
			{
				SetMinimumScalePosition(1.0f);
				StopFSOutroLoop(fTime);
				CheckPayoutStatus();
			}
		}

		#endregion

		#region Reel Scaling

		/// <summary>
		/// Shrinks the reels to REEL_MIN_SCALE around the middle of the reel area.
		/// </summary>
		protected virtual void ScaleDownReels(float fTime, float fScaleDuration)
		{
			pControlSprite_ReelScaling.QueueScale(fTime, 1.0f, REEL_MIN_SCALE, fScaleDuration);
		}

		/// <summary>
		/// Grows the reels from wherever the scale stands back to full size on the reel area.
		/// </summary>
		protected virtual void ScaleUpReels(float fTime, float fScaleDuration)
		{
			pControlSprite_ReelScaling.QueueScale(fTime, pControlSprite_ReelScaling.GetScale(), 1.0f, fScaleDuration);
			pControlSprite_ReelScaling.QueueMove(fTime, pControlSprite_ReelScaling.GetMidPosition(), GetRectForAllReels(HydraGPlusSlotEnums.REEL_SET_MAIN).Center(), fScaleDuration);
		}

		/// <summary>
		/// The point the reels shrink toward: the middle of the reel area, fHeightFraction of the
		/// way down it.
		/// </summary>
		protected void SetMinimumScalePosition(float fHeightFraction)
		{
			PhantomRect pAllReels = GetRectForAllReels(GetAppropriateReelSet());
			for (int i = 0; i < pListReelSets.Size(); i++)
				pListReelSets.At(i).SetMinimumScalePositionForAllReels(new PhantomPoint(pAllReels.x + pAllReels.w / 2.0f, pAllReels.y + pAllReels.h * fHeightFraction));
		}

		/// <summary>
		/// Hands the scaling sprite's scales to the reels' render transform each frame.
		/// </summary>
		public virtual void UpdateControlSprite()
		{
			pControlSprite_ReelScaling.Update();
			rt_ControlSprite.xScale = pControlSprite_ReelScaling.GetXScale();
			rt_ControlSprite.yScale = pControlSprite_ReelScaling.GetYScale();
			rt_ControlSprite.globalScale = pControlSprite_ReelScaling.GetScale();

			if (pSprite_ReelFrame != null)
			{
				pSprite_ReelFrame.SetXScale(pControlSprite_ReelScaling.GetXScale() * pControlSprite_ReelScaling.GetScale());
				pSprite_ReelFrame.SetYScale(pControlSprite_ReelScaling.GetYScale() * pControlSprite_ReelScaling.GetScale());
			}
		}

		#endregion

		protected override PhantomSample GetAnticipationSound()
		{
			return assetMap_GPlusDeluxe.pSample_AnticipationTwo;
		}

		protected override void StopAllAnticipationSounds()
		{
			base.StopAllAnticipationSounds();
			assetMap_GPlusDeluxe.pSample_AnticipationTwo.Stop();
		}

		public override void UpdateGame()
		{
			base.UpdateGame();

			UpdateControlSprite();
		}

		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();

			if (pSprite_ReelFrame != null)
			{
				pSprite_ReelFrame.Update();
				pSprite_ReelFrame.Draw();
			}
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			// The timers are never drawn, only updated so their queued actions run.
			pSprite_GPlusDeluxeDummyTimer.Update();
			pSprite_ClickToContinueDummy.Update();
		}

		/// <summary>
		/// The Deluxe transitions are carried by the reel scaling, so the engine's fades are near
		/// instant.
		/// </summary>
		protected override float GetTransitionOutOfBonusRoundDuration()
		{
			return 10.0f;
		}

		public override float GetTransitionIntoFreeSpinsFadeDuration()
		{
			return 10.0f;
		}

		protected override float GetTransitionOutOfFreeSpinModeDuration()
		{
			return 10.0f;
		}

		protected override float GetTransitionOutOfFreeSpinsFadeDuration()
		{
			return 10.0f;
		}

		public override void OnDestroy()
		{
			// The static flag goes back to its default for the next game.
			CONFIG_UsingBrandedGraphics = true;

			base.OnDestroy();
		}
	}
}
