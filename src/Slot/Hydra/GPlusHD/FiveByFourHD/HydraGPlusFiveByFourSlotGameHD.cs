using RENNOTIA.Foundation.Slot.Hydra.GPlus;
using RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD
{
	/// <summary>
	/// Base for the five-reel, four-row G+ HD games. It loads the shared five-by-four HD art and
	/// sounds, lays out the reels, draws the reel frame, and plays the free-spin presentations:
	/// the touch to start with the free spins awarded text, the retrigger, five of a kind and the
	/// tally panel. The games add their own art and hook into the virtuals these call.
	/// </summary>
	public abstract class HydraGPlusFiveByFourSlotGameHD : HydraGPlusSlotGame
	{
		protected HydraGPlusFiveByFourAssetMapHD			pAssetMap_HydraGPlusFiveByFour;
		protected HydraGPlusFiveByFourSoundAssetMapHD		pAssetMap_HydraGPlusFiveByFourSounds;

		/// <summary>
		/// Normalised screen rects: 0 to 4 reels 1 to 5, 5 the dashboard message strip, 6 the touch
		/// to start, 7 the free spins words, 8 the awarded word and spin count, 9 the retrigger,
		/// 10 five of a kind, 11 the tally panel and 12 the big win count-up.
		/// </summary>
		protected PhantomRect[]		pRects_GPlusFiveByFourCoords		= new PhantomRect[13];

		protected PhantomSprite		pSprite_ReelFrame;
		protected PhantomSprite		pSprite_ClickToContinue;
		protected PhantomSprite		pSprite_ClickToContinueDummy		= new PhantomSprite();
		protected PhantomSprite		pSprite_FreeSpinsWords;
		protected PhantomSprite		pSprite_AwardedWord;
		protected PhantomSprite		pSprite_FreeSpinNumber;
		protected PhantomSprite		pSprite_Retrigger;
		protected PhantomSprite		pSprite_FiveOfAKind;
		protected PhantomSprite		pSprite_FiveOfAKindDummy			= new PhantomSprite();
		protected PhantomSprite		pSprite_TallyPanel;
		protected PhantomSprite		pSprite_TallyText;

		/// <summary>
		/// Touch to start sub-state: 0 show the award, 1 wait for the release, 2 play the exit, 3
		/// hand back to the payout checks.
		/// </summary>
		protected int				m_eHydraGPlusFiveByFourSubGameState	= 0;

		protected HydraGPlusFiveByFourSlotGameHD() : base()
		{
		}

		#region Init

		public override void InitPreAssetVariables()
		{
			base.InitPreAssetVariables();

			// Set before assets load, because the base setup sizes its grids from them.
			iNumberOfReels = 5;
			iNumberOfRows = 4;
		}

		protected override void InitializeAssetMaps()
		{
			base.InitializeAssetMaps();

			pAssetMap_HydraGPlusFiveByFour = new HydraGPlusFiveByFourAssetMapHD(atlas);
			pAssetMap_HydraGPlusFiveByFourSounds = new HydraGPlusFiveByFourSoundAssetMapHD(atlas, CONFIG_UsingSlimmedAssets);

			assetMapManager.Add(pAssetMap_HydraGPlusFiveByFour);
			assetMapManager.Add(pAssetMap_HydraGPlusFiveByFourSounds);
		}

		protected override void InitCoords()
		{
			base.InitCoords();

			// Reels 1 to 5, left to right.
			pRects_GPlusFiveByFourCoords[0]	= new PhantomRect(0.21953125f, 0.033333335f, 0.1109375f, 0.64444447f);
			pRects_GPlusFiveByFourCoords[1]	= new PhantomRect(0.33203125f, 0.033333335f, 0.1109375f, 0.64444447f);
			pRects_GPlusFiveByFourCoords[2]	= new PhantomRect(0.44453126f, 0.033333335f, 0.1109375f, 0.64444447f);
			pRects_GPlusFiveByFourCoords[3]	= new PhantomRect(0.5570313f, 0.033333335f, 0.1109375f, 0.64444447f);
			pRects_GPlusFiveByFourCoords[4]	= new PhantomRect(0.6695312f, 0.033333335f, 0.1109375f, 0.64444447f);

			pRects_GPlusFiveByFourCoords[5]	= new PhantomRect(0.365625f, 0.7236111f, 0.24765626f, 0.036111113f);		// Dashboard message
			pRects_GPlusFiveByFourCoords[6]	= new PhantomRect(0.24296875f, 0.3888889f, 0.51484376f, 0.15138888f);	// Touch to start
			pRects_GPlusFiveByFourCoords[7]	= new PhantomRect(0.16953126f, 0.059722222f, 0.66015625f, 0.15277778f);	// Free spins words
			pRects_GPlusFiveByFourCoords[8]	= new PhantomRect(0.2765625f, 0.2125f, 0.44765624f, 0.15277778f);		// Awarded word and count
			pRects_GPlusFiveByFourCoords[9]	= new PhantomRect(0.19921875f, 0.044444446f, 0.61328125f, 0.14305556f);	// Retrigger
			pRects_GPlusFiveByFourCoords[10]	= new PhantomRect(0.2640625f, 0.05f, 0.46875f, 0.1388889f);				// Five of a kind
			pRects_GPlusFiveByFourCoords[11]	= new PhantomRect(0.34218750f, 0.14583333f, 0.31406250f, 0.13888890f);	// Tally panel
			pRects_GPlusFiveByFourCoords[12]	= new PhantomRect(0.3796875f, 0.083333336f, 0.303125f, 0.2f);			// Big win count-up
		}

		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			pListReelSets[iSetID].SetDashboardMessageRect(pRects_GPlusFiveByFourCoords[5]);
			pListReelSets[iSetID].SetMessageDrawWithinWidth(pRects_GPlusFiveByFourCoords[5].w);
		}

		/// <summary>
		/// The reel frame covers all the reels until a game sizes it; every overlay starts hidden
		/// and is faded in when its presentation plays.
		/// </summary>
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			PhantomRect pRect_AllReels = GetRectForAllReels(HydraGPlusSlotEnums.REEL_SET_MAIN);
			pSprite_ReelFrame = new PhantomSprite(pAssetMap_HydraGPlusFiveByFour.pTexture_ReelFrame);
			pSprite_ReelFrame.SetMidPosition(pRect_AllReels.Center());

			pSprite_ClickToContinue = new PhantomSprite();
			pSprite_ClickToContinue.CreateFromAnimatingTileMap(pAssetMap_HydraGPlusFiveByFour.pAEComp_TouchToStartG5x4AECompData);
			pSprite_ClickToContinue.SetFadeLevel(0.0f);
			pSprite_ClickToContinue.SetMidPosition(pRects_GPlusFiveByFourCoords[6].Center());

			pSprite_FreeSpinsWords = new PhantomSprite(pAssetMap_HydraGPlusFiveByFour.pTexture_FreeSpins);
			pSprite_FreeSpinsWords.SetFadeLevel(0.0f);
			pSprite_FreeSpinsWords.SetMidPosition(pRects_GPlusFiveByFourCoords[7].Center());

			pSprite_AwardedWord = new PhantomSprite(pAssetMap_HydraGPlusFiveByFour.pTexture_Awarded);
			pSprite_AwardedWord.SetFadeLevel(0.0f);
			pSprite_AwardedWord.SetMidPosition(pRects_GPlusFiveByFourCoords[8].Center());

			pSprite_FreeSpinNumber = new PhantomSprite("", pAssetMap_HydraGPlusFiveByFour.pFont_GPlus5x4FSAwarded);
			pSprite_FreeSpinNumber.SetFadeLevel(0.0f);
			// Shares rect 7 with the free spins words, so the count is drawn over them.
			pSprite_FreeSpinNumber.SetMidPosition(pRects_GPlusFiveByFourCoords[7].Center());

			pSprite_Retrigger = new PhantomSprite(pAssetMap_HydraGPlusFiveByFour.pTexture_Retrigger);
			pSprite_Retrigger.SetFadeLevel(0.0f);
			pSprite_Retrigger.SetMidPosition(pRects_GPlusFiveByFourCoords[9].Center());

			pSprite_FiveOfAKind = new PhantomSprite(pAssetMap_HydraGPlusFiveByFour.pParticleSystem_5ofaKindAnim);
			pSprite_FiveOfAKind.SetFadeLevel(0.0f);
			pSprite_FiveOfAKind.SetMidPosition(pRects_GPlusFiveByFourCoords[10].Center());

			pSprite_TallyPanel = new PhantomSprite(pAssetMap_HydraGPlusFiveByFour.pParticleSystem_CreditsWonBar);
			pSprite_TallyPanel.SetFadeLevel(0.0f);
			pSprite_TallyPanel.SetMidPosition(pRects_GPlusFiveByFourCoords[11].Center());

			pSprite_TallyText = new PhantomSprite("", pAssetMap_HydraGPlusFiveByFour.pFont_GPlus5x4BigWinPanelFont);
			pSprite_TallyText.SetFadeLevel(0.0f);
			pSprite_TallyText.SetMidPosition(pRects_GPlusFiveByFourCoords[11].Center());
			pSprite_TallyText.SetDrawWithinWidth(pRects_GPlusFiveByFourCoords[11].w);
		}

		public virtual HydraSlotCelebrations GetNewSlotCelebrationsInstance()
		{
			return new HydraGPlusFiveByFourSlotCelebrationsHD(m_bShowAsCash);
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();

			// Every cast below relies on GetNewSlotCelebrationsInstance returning a
			// HydraGPlusFiveByFourSlotCelebrationsHD.
			pSlotCelebrationManager = GetNewSlotCelebrationsInstance();
			HydraGPlusFiveByFourSlotCelebrationsHD pCelebrations = (HydraGPlusFiveByFourSlotCelebrationsHD)pSlotCelebrationManager;
			pCelebrations.InitCelebrationCountupFont(pAssetMap_HydraGPlusFiveByFour.pFont_GPlus5x4BigWinPanelFont, pRects_GPlusFiveByFourCoords[12]);
			pCelebrations.SetBigWinSounds(assetMap_GPlusSounds.pSample_GPLUSBigWin, pAssetMap_HydraGPlusFiveByFourSounds.pSample_SuperBigWin, pAssetMap_HydraGPlusFiveByFourSounds.pSample_MegaBigWin);
			pCelebrations.SetBangups(assetMap_GPlusSounds.pSample_BangUps);
			pCelebrations.SetStingers(assetMap_GPlusSounds.pSample_Stingers);
			pSlotCelebrationManager.AddMainParticleSystem(pAssetMap_HydraGPlusFiveByFour.pParticleSystem_CoinSpray_GPlus, 1);
		}

		#endregion

		#region Reels

		protected override PhantomRect GetRectForReel(int iSetID, int iReelID)
		{
			if (iReelID >= 0 && iReelID < 5)
			{
				return pRects_GPlusFiveByFourCoords[iReelID];
			}
			return new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
		}

		/// <summary>
		/// Each reel has its own trigger sound, the first bonus on reel 1 and the last on reel 5.
		/// </summary>
		protected override void PlayBonusLanding(int iSetID, int iReelID)
		{
			if (pAssetMap_HydraGPlusFiveByFourSounds.pSample_Trigs[iReelID] != null)
			{
				pAssetMap_HydraGPlusFiveByFourSounds.pSample_Trigs[iReelID].Play();
			}
		}

		#endregion

		#region Click To Continue

		protected override void InitFSClickToContinue()
		{
			// Read before the base call, so the black box fades from the moment the sequence began.
			float fTime = PhantomUtil.PhantomGetTimeMS();
			base.InitFSClickToContinue();

			m_eHydraGPlusFiveByFourSubGameState = 0;
			if (!bInstaSpinsEnabled)
			{
				pSprite_BlackBox.QueueFade(fTime, 0.0f, 0.4f, 0.0f);
			}
		}

		/// <summary>
		/// Moves at most one sub-state per frame, and only once the dummy timer's actions are done.
		/// </summary>
		protected override void UpdateFSClickToContinue()
		{
			if (pSprite_ClickToContinueDummy.ActionsComplete())
			{
				if (m_eHydraGPlusFiveByFourSubGameState == 0)
				{
					DoClickToStartInitial();
					m_eHydraGPlusFiveByFourSubGameState = 1;
				}
				else if (m_eHydraGPlusFiveByFourSubGameState == 1)
				{
					// With insta spins no click is awaited.
					if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
					{
						DoClickToStartMouseButtonUp();
						m_eHydraGPlusFiveByFourSubGameState = 2;
					}
				}
				else if (m_eHydraGPlusFiveByFourSubGameState == 2)
				{
					DoClickToStartClicked();
					m_eHydraGPlusFiveByFourSubGameState = 3;
				}
				else if (m_eHydraGPlusFiveByFourSubGameState == 3)
				{
					m_eHydraGPlusFiveByFourSubGameState = 0;
					CheckPayoutStatus();
				}
			}
		}

		protected virtual void DoClickToStartInitial()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();

			ShowFreeSpinsAwardedText(fTime);

			pSprite_ClickToContinue.ClearActionsQueue();
			if (!bInstaSpinsEnabled)
			{
				pSprite_ClickToContinue.QueueFadeFromCurrent(fTime, 1.0f, 250);
				pSprite_ClickToContinue.QueueStartAnimation(fTime);
				// The player can answer once the 500 ms dummy action is done.
				fTime += 500;
				pSprite_ClickToContinueDummy.QueueDummyAction(fTime, 1.0f);
			}
		}

		/// <summary>
		/// Shows "free spins", the number awarded and "awarded" together.
		/// </summary>
		protected virtual void ShowFreeSpinsAwardedText(float fTime)
		{
			pSprite_FreeSpinNumber.SetText(m_iNumberOfFreeSpins.ToString());
			if (!bInstaSpinsEnabled)
			{
				pSprite_FreeSpinsWords.QueueFade(fTime, 0.0f, 1.0f, 250);
				pSprite_FreeSpinNumber.QueueFade(fTime, 0.0f, 1.0f, 250);
				pSprite_AwardedWord.QueueFade(fTime, 0.0f, 1.0f, 250);
			}
		}

		protected virtual void FadeFreeSpinsAwardedText(float fTime)
		{
			if (!bInstaSpinsEnabled)
			{
				pSprite_FreeSpinsWords.QueueFade(fTime, 1.0f, 0.0f, 250);
				pSprite_FreeSpinNumber.QueueFade(fTime, 1.0f, 0.0f, 250);
				pSprite_AwardedWord.QueueFade(fTime, 1.0f, 0.0f, 250);
			}
		}

		protected virtual void DoClickToStartMouseButtonUp()
		{
			FadeFreeSpinsAwardedText(PhantomUtil.PhantomGetTimeMS());
		}

		protected virtual void DoClickToStartClicked()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if (!bInstaSpinsEnabled)
			{
				// The black box goes at once, dropping the fade InitFSClickToContinue queued.
				pSprite_BlackBox.ClearActionsQueue();
				pSprite_BlackBox.SetFadeLevel(0.0f);

				pSprite_ClickToContinue.ClearActionsQueue();
				pSprite_ClickToContinue.QueueFade(fTime, 1.0f, 0.0f, 250);
				fTime += 250;
				pSprite_ClickToContinue.QueueStopAnimation(fTime);
				pSprite_ClickToContinueDummy.QueueDummyAction(fTime, 1.0f);
			}
		}

		#endregion

		#region Retrigger, Five Of A Kind, Tally

		protected override void InitFSRetrigger()
		{
			base.InitFSRetrigger();
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if (!bInstaSpinsEnabled)
			{
				pSprite_Retrigger.QueueFade(fTime, 0.0f, 1.0f, 150.0f);
				fTime += 2500.0f;
				pSprite_Retrigger.QueueFade(fTime, 1.0f, 0.0f, 150.0f);
			}
		}

		protected override void UpdateFSRetrigger()
		{
			if (pSprite_Retrigger.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}

		protected override void InitFiveOfAKind()
		{
			base.InitFiveOfAKind();
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if (!bInstaSpinsEnabled)
			{
				pSprite_FiveOfAKind.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
				pSprite_FiveOfAKind.QueueStartAnimation(fTime);
				assetMap_GPlusSounds.pSample_GPLUSSymbolTransition.Play();
				fTime += 2166.6667f;
				pSprite_FiveOfAKindDummy.QueueDummyAction(fTime, 1.0f);
			}
		}

		protected override void UpdateFiveOfAKind()
		{
			base.UpdateFiveOfAKind();
			if (pSprite_FiveOfAKindDummy.ActionsComplete())
			{
				pSprite_FiveOfAKind.ClearActionsQueue();
				pSprite_FiveOfAKind.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1.0f, 0.0f, 0.0f);
				CheckPayoutStatus();
			}
		}

		protected override void DoFiveOfKindClickThrough()
		{
			base.DoFiveOfKindClickThrough();
			pSprite_FiveOfAKindDummy.ClearActionsQueue();
			pSprite_FiveOfAKind.ClearActionsQueue();
			pSprite_FiveOfAKind.SetFadeLevel(0.0f);
			assetMap_GPlusSounds.pSample_GPLUSSymbolTransition.SetFadeOut(150.0f);
		}

		/// <summary>
		/// The panel shows the free spins win for 2500 ms, then fades; UpdateFSTallyBonus waits for
		/// the text's actions.
		/// </summary>
		protected override void InitFSTallyBonus()
		{
			base.InitFSTallyBonus();
			float fTime = PhantomUtil.PhantomGetTimeMS();
			if (!bInstaSpinsEnabled)
			{
				pSprite_TallyPanel.QueueFade(fTime, 0.0f, 1.0f, 250);
				pSprite_TallyPanel.QueueStartAnimation(fTime);
				pSprite_TallyText.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
				pSprite_TallyText.QueueChangeText(fTime, PhantomSlotUtil.GetCreditsString(pSlotCelebrationManager.GetCurrentValue(),
																						(SlotMachineDenominations)m_eCurrentDenomination,
																						m_bShowAsCash,
																						false,
																						(m_iBetPerLine < 100),
																						m_iBetPerLine));
				fTime += 2500;
				pSprite_TallyText.QueueChangeText(fTime, string.Empty);
				pSprite_TallyPanel.QueueFade(fTime, 1.0f, 0.0f, 250);
				pSprite_TallyPanel.QueueStopAnimation(fTime + 250);
				pSprite_TallyText.QueueFade(fTime, 1.0f, 0.0f, 250);
			}
		}

		protected override void UpdateFSTallyBonus()
		{
			base.UpdateFSTallyBonus();
			if (pSprite_TallyText.ActionsComplete())
			{
				CheckPayoutStatus();
			}
		}

		#endregion

		#region Render

		public override void RenderReelPlateLayer()
		{
			base.RenderReelPlateLayer();
			pSprite_ReelFrame.Update();
			pSprite_ReelFrame.Draw();
		}

		public override void RenderGameOverlay()
		{
			base.RenderGameOverlay();

			// The black box is clipped to the reels, so it darkens them and leaves the dashboard.
			DrawUtils.SetClipRect(GetRectForAllReels(GetAppropriateReelSet()));
			pSprite_BlackBox.Update();
			pSprite_BlackBox.Draw();
			DrawUtils.UnSetClipRect();

			// The dummies are never drawn but must update every frame, or the states waiting on
			// them never move on.
			pSprite_ClickToContinueDummy.Update();
			pSprite_FiveOfAKindDummy.Update();

			pSprite_FiveOfAKind.Update();
			pSprite_FiveOfAKind.Draw();
			pSprite_Retrigger.Update();
			pSprite_Retrigger.Draw();
			pSprite_FreeSpinsWords.Update();
			pSprite_FreeSpinsWords.Draw();
			pSprite_AwardedWord.Update();
			pSprite_AwardedWord.Draw();
			pSprite_FreeSpinNumber.Update();
			pSprite_FreeSpinNumber.Draw();
			pSprite_ClickToContinue.Update();
			pSprite_ClickToContinue.Draw();
			pSprite_TallyPanel.Update();
			pSprite_TallyPanel.Draw();
			pSprite_TallyText.Update();
			pSprite_TallyText.Draw();
		}

		#endregion
	}
}
