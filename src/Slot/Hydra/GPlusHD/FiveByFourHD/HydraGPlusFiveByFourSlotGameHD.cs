using RENNOTIA.Foundation.Slot.Hydra.GPlus;
using RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByFour;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD
{
	/// <summary>
	/// Base for the five-reel, four-row G+ HD games. The five-by-four game it extends lays out the
	/// reels and plays the free-spin presentations; this loads the HD art in place of the
	/// five-by-four art, makes the overlay sprites and celebrations from it, and draws the reel
	/// frame. The games add their own art and hook into the virtuals these call.
	/// </summary>
	public abstract class HydraGPlusFiveByFourSlotGameHD : HydraGPlusFiveByFourSlotGame
	{
		protected HydraGPlusFiveByFourAssetMapHD			pAssetMap_HydraGPlusFiveByFour;

		protected PhantomSprite		pSprite_ReelFrame;

		protected HydraGPlusFiveByFourSlotGameHD() : base()
		{
		}

		#region Init

		protected override void InitFiveByFourArtAssetMap()
		{
			pAssetMap_HydraGPlusFiveByFour = new HydraGPlusFiveByFourAssetMapHD(atlas);
			assetMapManager.Add(pAssetMap_HydraGPlusFiveByFour);
		}

		protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
		{
			base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

			pListReelSets[iSetID].SetMessageDrawWithinWidth(pRects_GPlusFiveByFourCoords[8].w);
		}

		/// <summary>
		/// The reel frame covers all the reels until a game sizes it; every overlay starts hidden
		/// and is faded in when its presentation plays.
		/// </summary>
		protected override void InitFiveByFourSprites()
		{
			PhantomRect pRect_AllReels = GetRectForAllReels(HydraGPlusSlotEnums.REEL_SET_MAIN);
			pSprite_ReelFrame = new PhantomSprite(pAssetMap_HydraGPlusFiveByFour.pTexture_ReelFrame);
			pSprite_ReelFrame.SetMidPosition(pRect_AllReels.Center());

			pSprite_ClickToContinue = new PhantomSprite();
			pSprite_ClickToContinue.CreateFromAnimatingTileMap(pAssetMap_HydraGPlusFiveByFour.pAEComp_TouchToStartG5x4AECompData);
			InitOverlaySprite(pSprite_ClickToContinue, 30);

			pSprite_FreeSpinsWords = InitOverlaySprite(new PhantomSprite(pAssetMap_HydraGPlusFiveByFour.pTexture_FreeSpins), 31);
			pSprite_AwardedWord = InitOverlaySprite(new PhantomSprite(pAssetMap_HydraGPlusFiveByFour.pTexture_Awarded), 32);
			// Shares rect 31 with the free spins words, so the count is drawn over them.
			pSprite_FreeSpinNumber = InitOverlaySprite(new PhantomSprite("", pAssetMap_HydraGPlusFiveByFour.pFont_GPlus5x4FSAwarded), 31);
			pSprite_Retrigger = InitOverlaySprite(new PhantomSprite(pAssetMap_HydraGPlusFiveByFour.pTexture_Retrigger), 29);

			pSprite_FiveOfAKindSingular = InitOverlaySprite(new PhantomSprite(pAssetMap_HydraGPlusFiveByFour.pParticleSystem_5ofaKindAnim), 26);
			pSprite_FiveOfAKindPlural = InitOverlaySprite(new PhantomSprite(pAssetMap_HydraGPlusFiveByFour.pParticleSystem_5ofAKindsAnim), 27);
			pSprite_FiveOfAKindNumber = InitOverlaySprite(new PhantomSprite(pAssetMap_HydraGPlusFiveByFour.pTileMap_FiveOfAKindNumbers), 28);

			pSprite_TallyPanel = InitOverlaySprite(new PhantomSprite(pAssetMap_HydraGPlusFiveByFour.pParticleSystem_CreditsWonBar), 25);
			pSprite_TallyText = InitOverlaySprite(new PhantomSprite("", pAssetMap_HydraGPlusFiveByFour.pFont_GPlus5x4BigWinPanelFont), 25);
			pSprite_TallyText.SetDrawWithinWidth(pRects_GPlusFiveByFourCoords[25].w);
		}

		/// <summary>
		/// Hides the sprite and centres it on the given rect of pRects_GPlusFiveByFourCoords.
		/// </summary>
		private PhantomSprite InitOverlaySprite(PhantomSprite pSprite, int iRect)
		{
			pSprite.SetFadeLevel(0.0f);
			pSprite.SetMidPosition(pRects_GPlusFiveByFourCoords[iRect].Center());
			return pSprite;
		}

		public virtual HydraSlotCelebrations GetNewSlotCelebrationsInstance()
		{
			return new HydraGPlusFiveByFourSlotCelebrationsHD(m_bShowAsCash);
		}

		protected override void InitFiveByFourCelebrations()
		{
			// Every cast below relies on GetNewSlotCelebrationsInstance returning a
			// HydraGPlusFiveByFourSlotCelebrationsHD.
			pSlotCelebrationManager = GetNewSlotCelebrationsInstance();
			HydraGPlusFiveByFourSlotCelebrationsHD pCelebrations = (HydraGPlusFiveByFourSlotCelebrationsHD)pSlotCelebrationManager;
			// Rect 36 is the big win count-up.
			pCelebrations.InitCelebrationCountupFont(pAssetMap_HydraGPlusFiveByFour.pFont_GPlus5x4BigWinPanelFont, pRects_GPlusFiveByFourCoords[36]);
			pCelebrations.SetBigWinSounds(assetMap_GPlusSounds.pSample_GPLUSBigWin, assetMap_GPlusFiveByFourSounds.pSample_SuperBigWin, assetMap_GPlusFiveByFourSounds.pSample_MegaBigWin);
			pCelebrations.SetBangups(assetMap_GPlusSounds.pSample_BangUps);
			pCelebrations.SetStingers(assetMap_GPlusSounds.pSample_Stingers);
			pSlotCelebrationManager.AddMainParticleSystem(pAssetMap_HydraGPlusFiveByFour.pParticleSystem_CoinSpray_GPlus, 1);
		}

		#endregion

		#region Reels

		/// <summary>
		/// Each reel has its own trigger sound, the first bonus on reel 1 and the last on reel 5.
		/// </summary>
		protected override void PlayBonusLanding(int iSetID, int iReelID)
		{
			if (assetMap_GPlusFiveByFourSounds.pSample_Trigs[iReelID] != null)
			{
				assetMap_GPlusFiveByFourSounds.pSample_Trigs[iReelID].Play();
			}
		}

		#endregion

		#region Free Spins

		/// <summary>
		/// Shows "free spins", the number awarded (as text) and "awarded" together.
		/// </summary>
		protected override void ShowFreeSpinsAwardedText(float fTime)
		{
			pSprite_FreeSpinNumber.SetText(m_iNumberOfFreeSpins.ToString());
			if (!bInstaSpinsEnabled)
			{
				pSprite_FreeSpinsWords.QueueFade(fTime, 0.0f, 1.0f, 250);
				pSprite_FreeSpinNumber.QueueFade(fTime, 0.0f, 1.0f, 250);
				pSprite_AwardedWord.QueueFade(fTime, 0.0f, 1.0f, 250);
			}
		}

		/// <summary>
		/// The HD tally panel is a particle system: it runs while the panel shows.
		/// </summary>
		protected override void InitFSTallyBonus()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			base.InitFSTallyBonus();
			if (!bInstaSpinsEnabled)
			{
				pSprite_TallyPanel.QueueStartAnimation(fTime);
				pSprite_TallyPanel.QueueStopAnimation(fTime + 2750);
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

		#endregion
	}
}
