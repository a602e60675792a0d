/*
 * Builds the Titanic game's sprites from its asset map and steers each spin through the bonus
 * queue. The NewSprite helpers return sprites at fade level 0, so every piece of art starts hidden
 * until a bonus fades it in. On a base spin the mystery feature index is reset and prepared, and
 * each landed reel stops the next one. Before pay, free spins add either the HOTO expanding-symbol
 * bonus or the MIC clock landings. Base spins instead add any mystery-feature bonus and, if the
 * wheel triggers, a wheel spin followed by the bonus the wheel chose. After pay, base spins clear
 * the mystery features, and the last free spin queues the MIC or HOTO tally.
 */
using UnityEngine;
using PS = RENNOTIA.Foundation.PhantomSprite;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.Titanic
{
	/// <summary>
	/// The game's sprites, made from its asset map, and its spin's flow: the mystery feature
	/// drawn as the reels spin, the reels stopping one after another, three bonus symbols on the
	/// base reels starting the wheel and the bonus its last stop names, and the tallies that end
	/// the free spins.
	/// </summary>
	public partial class TitanicSlotGame
	{
		const int nHotoSpins = 10;	// made for this build: the HOTO free spins' count

		/// <summary>
		/// A null texture still yields a sprite, left empty and at fade 0, so the fields built from
		/// it are never null even when the art is absent.
		/// </summary>
		private PS NewSprite(PhantomTexture pTexture)
		{
			PS pSprite = new PS();
			if (pTexture != null) pSprite.CreateFromPhantomTexture(pTexture);
			pSprite.SetFadeLevel(0.0f);
			return pSprite;
		}

		/// <summary>
		/// Same rule as the texture overload: a null tile map gives an empty, hidden sprite rather
		/// than null.
		/// </summary>
		private PS NewSprite(AnimatingTileMap pAnim)
		{
			PS pSprite = new PS();
			if (pAnim != null) pSprite.CreateFromAnimatingTileMap(pAnim);
			pSprite.SetFadeLevel(0.0f);
			return pSprite;
		}

		/// <summary>
		/// The text starts empty, so the sprite draws nothing until a caller or a CreditAccumulator
		/// bound to it sets a value.
		/// </summary>
		private PS NewTextSprite(PhantomFont pFont)
		{
			PS pSprite = new PS();
			pSprite.CreateFromText(string.Empty, pFont);
			pSprite.SetFadeLevel(0.0f);
			return pSprite;
		}

		/// <summary>
		/// Each slot gets its own sprite sharing the one texture, so fades on one never move the
		/// others. A count of 0 gives an empty array.
		/// </summary>
		private PS[] NewSprites(int nCount, PhantomTexture pTexture)
		{
			PS[] pSprites = new PS[nCount];
			for (int i = 0; i < nCount; i++) pSprites[i] = NewSprite(pTexture);
			return pSprites;
		}

		/// <summary>
		/// A jagged 5 by 4 grid indexed [i][j], the same shape as isALockedWild below.
		/// </summary>
		private PS[][] NewSpriteGrid(PhantomTexture pTexture)
		{
			PS[][] pSprites = new PS[5][];
			for (int i = 0; i < pSprites.Length; i++) pSprites[i] = NewSprites(4, pTexture);
			return pSprites;
		}

		public override void InitCelebrations()
		{
			base.InitCelebrations();

			// The celebration manager takes the big-win intro and loop samples and is centred on
			// the centre of rect 0 in the Titanic coords.
			pSlotCelebrationManager = new TitanicSlotCelebrations(m_bShowAsCash, pAssetMap_Sounds.pSample_TI_BigWin_Intro, pAssetMap_Sounds.pSample_TI_BigWin_Loop, pAssetMap_Titanic.pCoords.GetRect(0).Center());
			pSlotCelebrationManager.InitBaseSamples(new PhantomSample[] { pAssetMap_Sounds.pSample_TI_BigWin_CreditRack_Loop }, null);
		}

		/// <summary>The pay table: the asset map's sixteen help pages, paged in order over the reel plate.</summary>
		public override void InitPaycharts()
		{
			base.InitPaycharts();
			foreach (PhantomTexture pPage in pAssetMap_Titanic.pTextures_HelpPages)
			{
				m_pPaychartObject.AddPaychartPage(pPage);
			}
		}

		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();

			TitanicAssetMap map = pAssetMap_Titanic;
			specialMusicController = new TitanicSpecialMusicController();
			pInfoText = new SpecialEventInfotext(0, 1, -9998);
			// One infotext for each frame of the infotext tile map, switched in at once.
			for (int i = 0; i < 2; i++)
			{
				PS pSprite_Info = new PS();
				pSprite_Info.CreateFromTileMap(map.pTileMap_InfoText);
				// Both sprites share one tile map, and SetCurrentTile pins each to a different
				// frame, so the two infotexts differ only by tile.
				pSprite_Info.SetCurrentTile(i);
				pInfoText.AddInfotextSpriteAndTransitionDelegates(pSprite_Info, SwitchInfotext, DoNothing);
			}
			pSprite_SecondTimer = new PS();

			pSprite_OverlayMovie = new PS();
			pSprite_TransitionParticles = NewSprite(map.pAnim_TransIn);
			pSprite_ScatteredWildsOverlay = NewSprite(map.pAnim_ScatterWildsOverlay);
			pSprite_MaxiJackpotValueText = NewTextSprite(map.pFont_MJPAward);
			pSprite_MiniJackpotValueText = NewTextSprite(map.pFont_MJPAward);
			// Tile-map sprites are built by hand because NewSprite has no tile-map overload. The
			// null check and fade 0 keep the same rules as the helpers.
			pSprite_M_MysteryFeatureBanner = new PS();
			if (map.pTileMap_MysteryFeatureText != null) pSprite_M_MysteryFeatureBanner.CreateFromTileMap(map.pTileMap_MysteryFeatureText);
			pSprite_M_MysteryFeatureBanner.SetFadeLevel(0.0f);
			pSprite_M_ScatteredWildsOverlay = NewSprite(map.pAnim_ScatterWildsOverlay);
			pSprite_M_BlackOverlay = NewSprite(map.pTexture_BlackCoverUp);
			pVector_OverlayScaleToReels = new PhantomPoint(1.0f, 1.0f);
			pVector_OverlayScaleToScreen = new PhantomPoint(1.0f, 1.0f);

			pSprite_M_FullReelWildsReelplate = NewSprite(map.pTexture_DRFReelPlate);
			// These three five-long arrays are filled in one loop, so index i in each holds the
			// passing, landing and resting animation that belong together.
			pSprites_M_FullReelWildsOverlaysPassing = new PS[5];
			pSprites_M_FullReelWildsOverlaysLanding = new PS[5];
			pSprites_M_FullReelWildsOverlays = new PS[5];
			for (int i = 0; i < 5; i++)
			{
				pSprites_M_FullReelWildsOverlaysPassing[i] = NewSprite(map.pAnim_DRWildPass);
				pSprites_M_FullReelWildsOverlaysLanding[i] = NewSprite(map.pAnim_DRWildLand);
				pSprites_M_FullReelWildsOverlays[i] = NewSprite(map.pAnim_DRWild);
			}

			pSprites_CoverUps = NewSprites(3, map.pTexture_BlackCoverUp);
			pSprite_M_JackpotPickemPickOne = NewSprite(map.pTexture_MJPPickOneText);
			pSprite_M_JackpotPickemYouWon = NewSprite(map.pTexture_MJPYouWonText);
			pSprite_M_JackpotPickemExitPic = new PS();
			if (map.pTileMap_JackpotAwardScreen != null) pSprite_M_JackpotPickemExitPic.CreateFromTileMap(map.pTileMap_JackpotAwardScreen);
			pSprite_M_JackpotPickemExitPic.SetFadeLevel(0.0f);

			pSprite_DrawingBackground = NewSprite(map.pTexture_DrawingFeatureReelPlate);
			pSprite_DrawingTally = NewSprite(map.pTexture_JDFTallyBackground);
			pSprite_DrawingTallyText = NewTextSprite(map.pFont_JDFTally);
			pSprite_ScratchTillYouMatch = NewSprite(map.pTexture_ScratchTillYouMatchText);
			pSprites_DrawingPictures = new PS[] { NewSprite(map.pTexture_PrizeDrawingHands), NewSprite(map.pTexture_PrizeDrawingLadies), NewSprite(map.pTexture_PrizeDrawingRose) };
			pSprites_DrawingPictureUnwon = new PS[] { NewSprite(map.pTexture_PrizeDrawingHandsDark), NewSprite(map.pTexture_PrizeDrawingLadiesDark), NewSprite(map.pTexture_PrizeDrawingRoseDark) };
			pSprites_DrawingFrames = NewSprites(3, map.pTexture_PrizeFrame);
			// The pickem underlays get no art here (null texture), only nDrawingPickemCount empty
			// hidden sprites.
			pSprites_DrawingPickemUnderlays = NewSprites(nDrawingPickemCount, null);
			pSprites_DrawingPrizeText = new PS[3];
			for (int i = 0; i < pSprites_DrawingPrizeText.Length; i++) pSprites_DrawingPrizeText[i] = NewTextSprite(map.pFont_JDFPrize);
			pSprites_Checkmarks = new PS[3][];
			for (int i = 0; i < pSprites_Checkmarks.Length; i++) pSprites_Checkmarks[i] = NewSprites(3, map.pTexture_CheckMark);

			pSprite_WheelBonusBackground = NewSprite(map.pTexture_WheelReelPlate);
			// The cast picks the PhantomTexture overload, since a bare null would match both
			// NewSprite overloads and fail to compile.
			pSprite_WheelTouchToSpin = NewSprite((PhantomTexture)null);
			pSprite_WheelBonusStick = NewSprite(map.pTexture_WheelSpinner);
			pSprite_WheelSpinAgain = NewSprite(map.pTexture_SpinAgain);
			pSprite_WheelTallyBackground = NewSprite(map.pTexture_WheelTallyScreen);
			pSprite_WheelTallyText = NewTextSprite(map.pFont_WheelTally);

			pSprite_SafeBackground = NewSprite(map.pTexture_SafeFeatureReelPlate);
			pSprite_SafeMultiplierBackground = NewSprite(map.pTexture_SafePickItemReelPlate);
			// This uses the same texture as the multiplier background but is a separate sprite, so
			// its fades run apart from that one.
			pSprite_HackyButtonFadeUsingMultiplierBackground = NewSprite(map.pTexture_SafePickItemReelPlate);
			// The credit texts, cheat texts and blobs are all eight long, so one index addresses a
			// matching text, cheat text and blob.
			pSprites_SafeCreditText = new PS[8];
			pSprites_CheatSafeCreditText = new PS[8];
			for (int i = 0; i < 8; i++)
			{
				pSprites_SafeCreditText[i] = NewTextSprite(map.pFont_PickUpTally);
				pSprites_CheatSafeCreditText[i] = NewTextSprite(map.pFont_PickUpTally);
			}
			pSprites_SafeCreditBlobs = NewSprites(8, map.pTexture_CreditBlur);
			pSprite_WinningSafeCreditText = NewTextSprite(map.pFont_PickUpTally);
			pSprite_WinningSafeCreditBlob = NewSprite(map.pTexture_CreditBlur);
			pSprite_SafeDarkOverlay = NewSprite(map.pTexture_SafeDarkBackground);
			pSprite_SafePickOne = NewSprite(map.pTexture_PickOneText);
			pSprite_SafePickAnItem = NewSprite(map.pTexture_PickAnItemText);
			pSprite_SafeTallyBackground = NewSprite(map.pTexture_SafeTallyScreen);
			pSprite_SafeTally = NewSprite(map.pTexture_SafeTallyScreen);
			pSprite_SafeTallyText = NewTextSprite(map.pFont_PickUpTally);
			pSprite_SafeTallySubText = NewTextSprite(map.pFont_PickUpTally);

			pSprite_PickupBackground = NewSprite(map.pTexture_PickUpFeatureReelPlate);
			pSprite_PickupTallyBackground = NewSprite(map.pTexture_PickUpTallyScreen);
			pSprite_PickupTallyText = NewTextSprite(map.pFont_PickUpTally);
			pSprites_PickupCashPrizes = NewSprites(nPickupPickemCount, map.pTexture_PickupPickUnpickedMoney);
			pSprites_PickupMultipliers = new PS[nPickupPickemCount];
			for (int i = 0; i < nPickupPickemCount; i++) pSprites_PickupMultipliers[i] = NewSprite(map.pAnim_PickUpCharMultiplier);
			pSprite_PickUpSelectionFrame = NewSprite(map.pTexture_PickupTile);
			pSprite_PickupMeter = NewSprite(map.pTexture_PickUpMeter);
			pSprite_PickupMeterText = NewTextSprite(map.pFont_PickUpTally);
			// The accumulator writes into pSprite_PickupTallyText, so that sprite must exist
			// before this line. The same holds for the two accumulators at the end.
			pPickupAccumulator = new CreditAccumulator(pSprite_PickupTallyText);

			pSprite_HotoPickBackground = NewSprite(map.pTexture_HOTOIntroScreen);
			pSprite_HotoReelplateDupe = NewSprite(map.pTexture_HOTOReelPlate);
			pSprite_HotoTallyBackground = NewSprite(map.pTexture_HOTOTallyGraphic);
			pSprite_HotoTallyText = NewTextSprite(map.pFont_HOTOTally);
			pSprite_HotoBannerBonusReels = NewSprite(map.pTexture_HotoBonusReelsBanner);
			pSprite_HotoBannerMultiplier = new PS();
			if (map.pTileMap_HotoMultiplierBanner != null) pSprite_HotoBannerMultiplier.CreateFromTileMap(map.pTileMap_HotoMultiplierBanner);
			pSprite_HotoBannerMultiplier.SetFadeLevel(0.0f);

			pSprite_MicStartBackground = NewSprite(map.pTexture_MICStartFGBackground);
			pSprite_MicTouchToStart = NewSprite(map.pTexture_MICStartText);
			pSprite_MicTallyBackground = NewSprite(map.pTexture_MICTallyGraphic);
			pSprite_MicTallyText = NewTextSprite(map.pFont_MICTally);
			pSprite_MicFreeSpin = NewSprite(map.pTexture_PlusOneFreeGame);
			pSprite_MicCreditsBackground = NewSprite(map.pTexture_MicCreditsSymbolBack);
			pSprite_MicCreditsText = NewTextSprite(map.pFont_MICClockCredits);
			pSprites_MicCheats = new PS[0];
			pSprite_FoaK = NewSprite(map.pTexture_FOKind);
			pSprites_GreyCircles = NewSpriteGrid(map.pTexture_GreyCircle);
			pSprites_LockWildsOnPaylines = NewSpriteGrid(null);
			pSprites_LockWildAppearances = NewSpriteGrid(null);
			// Every slot starts false, in the same 5 by 4 shape as the grids above.
			isALockedWild = new bool[5][];
			for (int i = 0; i < isALockedWild.Length; i++) isALockedWild[i] = new bool[4];
			iMicPrizes = new int[5];

			bonusAccumulator = new CreditAccumulator(pSprite_WheelTallyText);
			micClockAccumulator = new CreditAccumulator(pSprite_MicCreditsText);
			iCheatDrawIndex = iInvalidCheatIndex;
		}

		#region Spin flow
		public override void SpinActiveReels()
		{
			// The feature index is cleared on every spin after the base spin starts. Prep runs
			// only in base play, so during free spins iCurrentMysteryFeature stays 0.
			base.SpinActiveReels();

			iCurrentMysteryFeature = 0;
			if (!m_bDoingFreeSpins)
			{
				DoMysteryFeaturePrepWork();
			}
		}

		/// <summary>
		/// Landings chain: when reel n lands, reel n+1 is told to stop after fNormalReelStopTime.
		/// For example, with five reels, reel 3 landing stops reel 4, and reel 4 landing ends the
		/// chain.
		/// </summary>
		public override void HandleReelLandedEvent(int reelSetID, int reelID)
		{
			HydraReelSet pSet = pListReelSets.At(reelSetID);
			if (reelID < pSet.GetNumberOfReels() - 1)
			{
				pSet.StopReel(reelID + 1, fNormalReelStopTime);
			}
		}

		/// <summary>
		/// Builds a plain BONUS task with no triggered or transition time. bPays chooses whether
		/// payline info is shown with it.
		/// </summary>
		private BonusInformation NewBonus(int iID, bool bPays)
		{
			BonusInformation pBonus = new BonusInformation();
			pBonus.eTaskType = BonusRoundTasks.BONUS;
			pBonus.iUniqueID = iID;
			pBonus.bNeedsToShowPaylineInfo = bPays;
			pBonus.fTimeToShowTriggered = 0.0f;
			pBonus.fTimeToTransitionOutOf = 0.0f;
			return pBonus;
		}

		/// <summary>
		/// The HOTO pick runs inside the HOTO free spins, as the MIC start does in its own.
		/// </summary>
		private void AddHotoBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			// The free-spin bonus carries its own task queue (m_bUsePayoutTaskQueue), which is
			// where the pick is placed below.
			BonusInformation freeSpinsBonus = new BonusInformation();
			freeSpinsBonus.bNeedsToShowPaylineInfo = true;
			freeSpinsBonus.bNeedToShowTriggeredText = true;
			freeSpinsBonus.eTaskType = BonusRoundTasks.FREE_SPINS;
			freeSpinsBonus.iUniqueID = TitanicConstants.nHotoFreeSpinsBonusIndex;
			freeSpinsBonus.fTimeToShowTriggered = 0.0f;
			freeSpinsBonus.fTimeToTransitionOutOf = 0.0f;
			freeSpinsBonus.m_bUsePayoutTaskQueue = true;
			freeSpinsBonus.iFreeSpinCount = nHotoSpins;
			freeSpinsBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
			AddBonusSymbolsToBonusInfoWinningLine(freeSpinsBonus, 0);

			// The pick goes into the free spins' own queue before the free spins join theQueue, so
			// the pick is owned by and runs within that bonus.
			AddBonusToQueue(NewBonus(TitanicConstants.nHotoPickBonusIndex, false), freeSpinsBonus.m_TaskQueue);
			AddBonusToQueue(freeSpinsBonus, theQueue);
			// The reel plate, sounds and the spin count of nHotoSpins are set here while the bonus
			// is queued, not when it starts.
			SetupHotoFreeSpinsReelplateAndSounds();
			SetNumberOfFreeSpins(nHotoSpins);
		}

		protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPrePayBonusRoundsToQueue(theQueue);

			// Free spins return early, so the mystery feature and wheel checks below run only in
			// base play. Free spins other than HOTO or MIC add nothing here.
			if (m_bDoingFreeSpins)
			{
				if (iCurrentReelSet == (int)ReelSetIDs.HOTO_DOUBLE_COLUMN_PROBS_ID)
				{
					AddBonusToQueue(NewBonus(TitanicConstants.nHotoExpandingSymbolBonusIndex, false), theQueue);
				}
				else if (DoingMicSpins())
				{
					AddClockLandingsToQueue(theQueue);
				}
				return;
			}

			// This runs on every base spin, whether or not a feature was drawn.
			DoMysteryFeatureClearOverlaysAndSetSymbolTypes();
			if (DoesCurrentMysteryFeatureTriggerAPrePayBonus(iCurrentMysteryFeature))
			{
				AddBonusToQueue(NewBonus(GetBonusIdFromMysteryFeature(iCurrentMysteryFeature), true), theQueue);
			}

			// The count is stored in the field for use outside this method, and it is refreshed on
			// every base spin.
			nBonusSymbolsLanded = CountBaseBonusSymbols();
			if (DidBaseReelSetTriggerWheelBonus())
			{
				// The wheel's prep returns the bonus id its stop names. A wheel-spin bonus is
				// queued first, then that bonus. For example, nSafeBonusIndex queues the wheel
				// spin and then the safe bonus, and any id not listed falls to the wheel cash-out.
				int iWheelBonusID = DoWheelBonusPrepWork();
				AddBonusToQueue(NewBonus(TitanicConstants.nMysteryFeatureNoWheelBonusSpinIndex, false), theQueue);
				switch (iWheelBonusID)
				{
					case TitanicConstants.nSafeBonusIndex:			AddSafeBonusToQueue(theQueue);			break;
					case TitanicConstants.nPickupBonusIndex:		AddPickupBonusToQueue(theQueue);		break;
					case TitanicConstants.nMicFreeSpinsBonusIndex:	AddMicBonusToQueue(theQueue);			break;
					case TitanicConstants.nHotoPickBonusIndex:		AddHotoBonusToQueue(theQueue);			break;
					default:										AddWheelCashoutBonusToQueue(theQueue);	break;
				}
			}
		}

		protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
		{
			base.AddPostPayBonusRoundsToQueue(theQueue);

			// In free spins nothing is added until the count has reached 0. That spin then queues
			// the MIC tally if MIC spins are running, otherwise the HOTO tally and exit.
			if (!m_bDoingFreeSpins)
			{
				CleanUpMysteryFeatures();
			}
			else if (m_iNumberOfFreeSpins == 0)
			{
				if (DoingMicSpins()) AddMicTallyAndTransOutBonusToQueue(theQueue);
				else AddHotoTallyAndTransOutBonusesToQueue(theQueue);
			}
		}
		#endregion
	}
}
