/*
 * Builds and runs the screen objects for a five-reel cascading slot game. The three Init overrides
 * create the sprites, texts and buttons once, and the update, state and render methods later reuse
 * those same fields. Layout uses fractions of the screen, and many positions and scales switch on
 * usingJPSCFormat. Leaving free spins takes two steps: TransitionOutOfFreeSpins starts the fades
 * and the credits-won display, then UpdateTransitionOutOfFreeSpinMode waits for its delay and for
 * that sprite's actions before it restores the base game. SetCaseButtonsEnabled picks which of the
 * max-bet, play and repeat-bet buttons is shown, and UpdateGame ties the orb pulse to the bonus
 * backdrop's fade level.
 */
namespace RENNOTIA.Foundation.Slot.CrystalForest
{
	public partial class CrystalForestSlotGame : TORVOVANFiveReelSlotGame
	{

		/// <summary>
		/// The base call comes first, so inherited sprites exist before this method positions or
		/// overrides anything. Every sprite is created at a fixed fraction-of-screen position, and
		/// most start hidden with a fade level of 0 until game states fade them in.
		/// </summary>
		public override void InitPhantomSprites()
		{
			base.InitPhantomSprites();

			// Fills two 5x3 grids. Cascade sprites start visible and saved sprites start hidden.
			// Grid row r maps to symbol row r + 1, so symbol row 0 has no cascade or saved sprite.
			for (int reel = 0; reel < 5; reel++)
			{
				for (int row = 0; row < 3; row++)
				{
					PhantomSprite cascadeSprite = new PhantomSprite(m_pStaticSymbolTilemap);
					cascadeSprite.SetFadeLevel(1f);
					cascadeSprite.SetCurrentTile(0);
					m_pCascadeSymbolSprite[reel, row] = cascadeSprite;

					PhantomSprite savedSprite = new PhantomSprite(m_pStaticSymbolTilemap);
					savedSprite.SetFadeLevel(0f);
					savedSprite.SetCurrentTile(0);
					savedSprite.SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, row + 1, m_eSlotType));
					m_pSavedCascadeSymbolSprite[reel, row] = savedSprite;
				}
			}

			// This pass replaces the cascade positions set above. Each reel's three sprites get
			// that reel's column x and y values of -0.65, -0.4 and -0.15, spaced 0.25 apart and
			// all below zero. UpdateTransitionOutOfFreeSpinMode later moves them back onto symbol
			// rows 1-3.
			for (int reel = 0; reel < 5; reel++)
			{
				// Only x is taken from the row 0 position, because every row of a reel shares the
				// same column.
				float reelX = SlotUtilityFunctions.GetSymbolMidPosition(reel, 0, m_eSlotType).x;
				m_pCascadeSymbolSprite[reel, 0].SetMidPosition(reelX, -0.65f);
				m_pCascadeSymbolSprite[reel, 1].SetMidPosition(reelX, -0.4f);
				m_pCascadeSymbolSprite[reel, 2].SetMidPosition(reelX, -0.15f);
				m_pCascadeSymbolSprite[reel, 0].SetCurrentTile(GetCascadeSymbolTile(reel, 1));
				m_pCascadeSymbolSprite[reel, 1].SetCurrentTile(GetCascadeSymbolTile(reel, 2));
				m_pCascadeSymbolSprite[reel, 2].SetCurrentTile(GetCascadeSymbolTile(reel, 3));
			}

			// Eight meter tiles, each on its own tilemap. Indices 0-2 are the crystal stages and
			// 3-7 are the free-play counts. Code that fills the meter picks a tile by this index.
			m_pBonusMeterTilesSprite[0] = new PhantomSprite(m_pBonusMeterCrystal1Tilemap);
			m_pBonusMeterTilesSprite[1] = new PhantomSprite(m_pBonusMeterCrystal2Tilemap);
			m_pBonusMeterTilesSprite[2] = new PhantomSprite(m_pBonusMeterCrystal3Tilemap);
			m_pBonusMeterTilesSprite[3] = new PhantomSprite(m_pBonusMeter7FreeplaysTilemap);
			m_pBonusMeterTilesSprite[4] = new PhantomSprite(m_pBonusMeter10FreeplaysTilemap);
			m_pBonusMeterTilesSprite[5] = new PhantomSprite(m_pBonusMeter15FreeplaysTilemap);
			m_pBonusMeterTilesSprite[6] = new PhantomSprite(m_pBonusMeter25FreeplaysTilemap);
			m_pBonusMeterTilesSprite[7] = new PhantomSprite(m_pBonusMeter50FreeplaysTilemap);

			// All eight start hidden. The JPSC layout also enlarges them by 1.3.
			for (int i = 0; i < 8; i++)
			{
				m_pBonusMeterTilesSprite[i].SetFadeLevel(0f);
				if (usingJPSCFormat)
				{
					m_pBonusMeterTilesSprite[i].SetScale(1.3f);
				}
			}

			// Worked example: 219.5 / 720 ≈ 0.305 in the JPSC layout and 550.5 / 720 ≈ 0.765
			// otherwise. All eight tiles share x 0.521875, so they overlap exactly and only the
			// faded-in one is seen.
			float meterY = usingJPSCFormat ? 219.5f : 550.5f;
			for (int i = 0; i < 8; i++)
			{
				m_pBonusMeterTilesSprite[i].SetMidPosition(0.521875f, meterY / 720f);
			}

			// Both text sprites start with empty text and get their strings later. In both layouts
			// the plays-left text sits 0.040625 to the right of the plays-remaining banner, for
			// example 0.5601562 - 0.51953125.
			m_pPlaysLeftTextSprite = new PhantomSprite(string.Empty, m_pPlaysLeftFontSCALED);
			m_pFreeSpinPlaysRemainSprite = new PhantomSprite(m_pFreeSpinPlaysRemainingTilemap);
			m_pFreeSpinPlaysRemainSprite.SetMidPosition(0.51953125f, 0.73333335f);
			m_pFreeSpinPlaysRemainSprite.SetFadeLevel(0f);
			m_pPlaysLeftTextSprite.SetMidPosition(0.5601562f, 0.73333335f);
			// Non-JPSC positions overwrite the defaults set just above, so changing a JPSC
			// position means editing the earlier lines.
			if (!usingJPSCFormat)
			{
				m_pFreeSpinPlaysRemainSprite.SetMidPosition(0.72265625f, 0.775f);
				m_pPlaysLeftTextSprite.SetMidPosition(0.7632812f, 0.775f);
			}

			m_pBonusTriggerFontSprite = new PhantomSprite(string.Empty, m_pBonusTriggerFont);
			m_pBonusTriggerFontSprite.SetFadeLevel(0f);
			m_pBonusTriggerFontSprite.SetMidPosition(0.5f, 0.26944444f);

			// Scale 2 holds only until TransitionOutOfFreeSpins, which sets 0.5 before it shows
			// the win amount.
			m_pBonusCreditsWonFontSprite = new PhantomSprite(string.Empty, m_pBonusCreditsWonFont);
			m_pBonusCreditsWonFontSprite.SetFadeLevel(0f);
			m_pBonusCreditsWonFontSprite.SetScale(2f);
			m_pBonusCreditsWonFontSprite.SetMidPosition(0.5f, 0.375f);
			if (!usingJPSCFormat)
			{
				m_pBonusCreditsWonFontSprite.SetMidPosition(0.5f, 0.33888888f);
			}

			// UpdateGame reads this sprite's fade level: the orb pulses only while it is exactly
			// 1. The sprite starts at 0.
			m_pTransitionBackgroundSprite = new PhantomSprite(m_pTransitionButtonTilemap);
			if (usingJPSCFormat)
			{
				m_pTransitionBackgroundSprite.SetMidPosition(0.5f, 0.3888889f);
				m_pTransitionBackgroundSprite.SetXScale(0.9f);
				m_pTransitionBackgroundSprite.SetYScale(0.8333333f);
			}
			else
			{
				m_pTransitionBackgroundSprite.SetMidPosition(0.5f, 0.43333334f);
				m_pTransitionBackgroundSprite.SetXScale(1.4f);
				m_pTransitionBackgroundSprite.SetYScale(1.8f);
			}
			m_pTransitionBackgroundSprite.SetFadeLevel(0f);

			// The three particle-system sprites share one centre and start invisible.
			// TransitionOutOfFreeSpins reveals the credits-won one.
			m_pTransitionButtonSprite = new PhantomSprite(m_pStartBonusParticleSystem);
			m_pTransitionButtonSprite.SetMidPosition(0.5f, 0.39583334f);
			m_pTransitionButtonSprite.SetVisible(false);

			m_pCreditsWonButtonSprite = new PhantomSprite(m_pCreditsWonParticleSystem);
			m_pCreditsWonButtonSprite.SetMidPosition(0.5f, 0.39583334f);
			m_pCreditsWonButtonSprite.SetVisible(false);

			m_pMoreCreditsWonButtonSprite = new PhantomSprite(m_pMoreFreePlaysParticleSystem);
			m_pMoreCreditsWonButtonSprite.SetMidPosition(0.5f, 0.39583334f);
			m_pMoreCreditsWonButtonSprite.SetVisible(false);

			// Five crystal animations sit in a row near the screen bottom with hand-tuned x and
			// slightly different y values. All five start fully visible.
			for (int i = 0; i < 5; i++)
			{
				pSprite_CrystalAnimations[i] = new PhantomSprite(m_pCrystalsAnimTilemap[i]);
			}
			pSprite_CrystalAnimations[0].SetMidPosition(0.265625f, 0.10694444f);
			pSprite_CrystalAnimations[1].SetMidPosition(0.38828126f, 0.103472225f);
			pSprite_CrystalAnimations[2].SetMidPosition(0.5011718f, 0.1027778f);
			pSprite_CrystalAnimations[3].SetMidPosition(0.62578124f, 0.10972222f);
			pSprite_CrystalAnimations[4].SetMidPosition(0.7390625f, 0.10902778f);
			for (int i = 0; i < 5; i++)
			{
				pSprite_CrystalAnimations[i].SetFadeLevel(1f);
			}

			m_pCrystalFxSprite = new PhantomSprite(m_pCrystalFxTilemap);
			// The effect is placed relative to the middle crystal: x - 0.00390625 and y +
			// 0.09861111, giving about (0.4972656, 0.2013889). The offset is computed once here,
			// so moving crystal 2 later does not move the effect.
			m_pCrystalFxSprite.SetMidPosition(pSprite_CrystalAnimations[2].GetMidPosition().x - 0.00390625f, pSprite_CrystalAnimations[2].GetMidPosition().y + 0.09861111f);
			m_pCrystalFxSprite.SetScale(0.75f);
			m_pCrystalFxSprite.SetFadeLevel(0f);

			pSprite_CF_LOGO = new PhantomSprite(m_pGameLogoTexture);
			pSprite_CF_LOGO.SetMidPosition(0.3203125f, 0.7708333f);
			pSprite_CF_LOGO.SetFadeLevel(1f);

			// These four frame sprites are not created in this method. They must already be
			// assigned when it runs, or these calls fail on null.
			pSprite_BonusFrame.SetMidPosition(0.72578126f, 0.69722223f);
			pSprite_BonusFrame.SetFadeLevel(1f);
			pSprite_TotalBetFrame.SetMidPosition(0.3984375f, 0.69722223f);
			pSprite_TotalBetFrame.SetFadeLevel(1f);
			pSprite_WinFrame.SetMidPosition(0.71484375f, 0.69722223f);
			pSprite_WinFrame.SetFadeLevel(1f);
			pSprite_CreditsFrame.SetMidPosition(0.265625f, 0.69722223f);
			pSprite_CreditsFrame.SetFadeLevel(1f);

			pSprite_WhiteBox = new PhantomSprite(pTexture_WhiteBox);
			pSprite_WhiteBox.SetFadeLevel(0f);
			pSprite_WhiteBox.SetMidPosition(0.5f, 0.44f);
			pSprite_WhiteBox.SetXScale(0.66f);
			pSprite_WhiteBox.SetYScale(0.89f);

			pSprite_skittlesL = new PhantomSprite(pTexture_skittlesL);
			pSprite_skittlesL.SetFadeLevel(1f);
			pSprite_skittlesL.SetMidPosition(0.20703125f, 0.4027778f);

			pSprite_skittlesR = new PhantomSprite(pTexture_skittlesR);
			pSprite_skittlesR.SetFadeLevel(1f);
			pSprite_skittlesR.SetMidPosition(0.79296875f, 0.4027778f);

			pSprite_StartBonus_PartSys = new PhantomSprite(partSys_StartBonus);
			pSprite_StartBonus_PartSys.SetFadeLevel(1f);
			pSprite_StartBonus_PartSys.SetMidPosition(0.5f, 0.5f);

			// Unlike the other sprites, the orb builds its texture inline with a size of 0.2 by
			// 0.3556. Its fade stays at 0 until UpdateGame pulses it during the bonus.
			pSprite_alphaOrb = new PhantomSprite(new PhantomTexture(t2d_alphaOrb, 0.2f, 0.35555556f));
			pSprite_alphaOrb.SetFadeLevel(0f);
			pSprite_alphaOrb.SetXScale(1f);
			pSprite_alphaOrb.SetYScale(0.95f);
			pSprite_alphaOrb.SetMidPosition(0.5046875f, 0.51805556f);
			// The non-JPSC layout uses a larger scale (1.12 x 1.07) and a higher y value for the
			// orb.
			if (!usingJPSCFormat)
			{
				pSprite_alphaOrb.SetMidPosition(0.5023438f, 0.5902778f);
				pSprite_alphaOrb.SetXScale(1.12f);
				pSprite_alphaOrb.SetYScale(1.07f);
			}

			// Builds a 5x4 overlay grid over symbol rows 0-3, one row more than the cascade grids.
			// UpdateGame clears the fade of each overlay whose queued actions have finished.
			for (int reel = 0; reel < 5; reel++)
			{
				for (int row = 0; row < 4; row++)
				{
					PhantomSprite overlay = new PhantomSprite(m_pHiRegularPayTilemap);
					overlay.SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType));
					overlay.SetFadeLevel(0f);
					pSprite_RegExplosionOverlay[reel, row] = overlay;
				}
			}

			PhantomRect linesPlayedSourceRect = new PhantomRect(0.234375f, 0.203125f, 0.53125f, 0.59375f);
			pSprite_LinesPlayedNoArrows = new PhantomSprite(new PhantomTexture(t2d_LinesPlayedNoArrows, 0.2125f, 0.10555556f, linesPlayedSourceRect));
			pSprite_LinesPlayedNoArrows.SetMidPosition(0.39609376f, 0.9458333f);
			pSprite_LinesPlayedNoArrows.SetFadeLevel(1f);
		}

		/// <summary>
		/// The base call runs first. In the JPSC layout it then moves bigWinText, and it creates
		/// the message text and the three meter texts, each centred both ways. The meter texts get
		/// no position here.
		/// </summary>
		public override void InitPhantomTexts()
		{
			base.InitPhantomTexts();
			if (usingJPSCFormat)
			{
				bigWinText.SetAnchorPosition(0.50039065f, 0.13333334f);
			}

			// This assignment comes after the base call, so this font and anchor replace whatever
			// the base may have put in the same field.
			torvovanMessageCenterText = new PhantomText(m_pCrystalForestMessageFont);
			torvovanMessageCenterText.SetAnchorPosition(0.23828125f, 0.6888889f);
			torvovanMessageCenterText.SetMiddleAligned();
			torvovanMessageCenterText.SetCenterAligned();

			creditsText = new PhantomText(pFont_MeterFontsUpdated);
			creditsText.SetCenterAligned();
			creditsText.SetMiddleAligned();

			betText = new PhantomText(pFont_MeterFontsUpdated);
			betText.SetCenterAligned();
			betText.SetMiddleAligned();

			winText = new PhantomText(pFont_MeterFontsUpdated);
			winText.SetCenterAligned();
			winText.SetMiddleAligned();
		}

		/// <summary>
		/// Dashboard buttons take a label point, a screen rect and an atlas rect directly. Each
		/// PhantomButton gets its rects from a SlotUtilityFunctions helper keyed on m_eSlotType.
		/// Every helper call overwrites all the out variables it names, so values never carry over
		/// between buttons.
		/// </summary>
		public override void InitButtons()
		{
			denomButton = new TORVOVANBigDashboardButton(torvovanAtlas, new PhantomPoint(0.33046874f, 0.77708334f), new PhantomRect(0.305859f, 0.75069445f, 0.0515625f, 0.06388889f), new PhantomRect(0.2783203f, 0.30371094f, 0.05859375f, 0.03515625f));
			denomButton.buttonEventHandler = HandleDenomButton;
			denomButton.SetLabelOffset(new PhantomRect(0f, 0.025f, 0f, 0f));
			denomButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
			denomButton.SetKeybind(UnityEngine.KeyCode.I);

			PhantomRect screenRect;
			PhantomRect touchRect;
			PhantomRect firstAtlasRect;
			PhantomRect secondAtlasRect;
			PhantomRect thirdAtlasRect;

			// This overload takes only two atlas rects. firstAtlasRect is first filled by the
			// max-bet helper further down.
			SlotUtilityFunctions.GetTORVOVANCollectButtonRects(out screenRect, out touchRect, out secondAtlasRect, out thirdAtlasRect, m_eSlotType);
			collectButton = new PhantomButton(screenRect, touchRect, torvovanAtlas, secondAtlasRect, thirdAtlasRect);
			collectButton.buttonEventHandler = HandleCashOutButtonEvent;
			collectButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
			collectButton.SetKeybind(UnityEngine.KeyCode.C);

			SlotUtilityFunctions.GetTORVOVANCreditsPerLineMinusButtonRects(out screenRect, out touchRect, out secondAtlasRect, out thirdAtlasRect, m_eSlotType);
			creditsPerLineMinusButton = new PhantomButton(screenRect, touchRect, torvovanAtlas, secondAtlasRect, thirdAtlasRect);
			creditsPerLineMinusButton.buttonEventHandler = HandleBetPerLineMinusButtonEvent;
			creditsPerLineMinusButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);

			SlotUtilityFunctions.GetTORVOVANCreditsPerLinePlusButtonRects(out screenRect, out touchRect, out secondAtlasRect, out thirdAtlasRect, m_eSlotType);
			creditsPerLinePlusButton = new PhantomButton(screenRect, touchRect, torvovanAtlas, secondAtlasRect, thirdAtlasRect);
			creditsPerLinePlusButton.buttonEventHandler = HandleBetPerLineButtonEvent;
			creditsPerLinePlusButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
			creditsPerLinePlusButton.SetKeybind(UnityEngine.KeyCode.N);

			// The two small bet buttons get a handler only: no sounds and no keybind.
			decreaseBetButton = new TORVOVANSmallDashboardButton(torvovanAtlas, new PhantomPoint(0.5328125f, 0.8055556f), new PhantomRect(0.528125f, 0.7916667f, 0.01015625f, 0.027777778f), new PhantomRect(0.29492188f, 0.34765625f, 0.0126953125f, 0.01953125f));
			decreaseBetButton.buttonEventHandler = HandleDecreaseBetButton;

			increaseBetButton = new TORVOVANSmallDashboardButton(torvovanAtlas, new PhantomPoint(0.61640626f, 0.8055556f), new PhantomRect(0.6117188f, 0.7888889f, 0.01015625f, 0.027777778f), new PhantomRect(0.2783203f, 0.34765625f, 0.0126953125f, 0.01953125f));
			increaseBetButton.buttonEventHandler = HandleIncreaseBetButton;

			menuButton = new TORVOVANBigDashboardButton(torvovanAtlas, new PhantomPoint(0.25546876f, 0.77708334f), new PhantomRect(0.23085937f, 0.75069445f, 0.0515625f, 0.06388889f), new PhantomRect(0.27734375f, 0.25390625f, 0.064453125f, 0.044921875f));
			menuButton.buttonEventHandler = HandleMenuButton;
			menuButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
			menuButton.SetKeybind(UnityEngine.KeyCode.Period);

			// Max bet, play and repeat bet share the Space keybind and the same handler. For
			// states 0-2, SetCaseButtonsEnabled leaves just one of them enabled and visible.
			SlotUtilityFunctions.GetTORVOVANMaxBetButtonRects(out screenRect, out touchRect, out firstAtlasRect, out secondAtlasRect, out thirdAtlasRect, m_eSlotType);
			torvovanMaxBetButton = new PhantomButton(screenRect, touchRect, torvovanAtlas, firstAtlasRect, secondAtlasRect, thirdAtlasRect);
			torvovanMaxBetButton.buttonEventHandler = HandlePlayRepeatBetButtonEvent;
			torvovanMaxBetButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
			torvovanMaxBetButton.SetKeybind(UnityEngine.KeyCode.Space);

			SlotUtilityFunctions.GetTORVOVANPlayButtonRects(out screenRect, out touchRect, out firstAtlasRect, out secondAtlasRect, out thirdAtlasRect, m_eSlotType);
			torvovanPlayButton = new PhantomButton(screenRect, touchRect, torvovanAtlas, firstAtlasRect, secondAtlasRect, thirdAtlasRect);
			torvovanPlayButton.buttonEventHandler = HandlePlayRepeatBetButtonEvent;
			torvovanPlayButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
			torvovanPlayButton.SetKeybind(UnityEngine.KeyCode.Space);

			SlotUtilityFunctions.GetTORVOVANRepeatBetButtonRects(out screenRect, out touchRect, out firstAtlasRect, out secondAtlasRect, out thirdAtlasRect, m_eSlotType);
			torvovanRepeatBetButton = new PhantomButton(screenRect, touchRect, torvovanAtlas, firstAtlasRect, secondAtlasRect, thirdAtlasRect);
			torvovanRepeatBetButton.buttonEventHandler = HandlePlayRepeatBetButtonEvent;
			torvovanRepeatBetButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
			torvovanRepeatBetButton.SetKeybind(UnityEngine.KeyCode.Space);

			// A typed null variable lets the call bind to the overload with PhantomTexture
			// parameters. The toggle gets no images, and the same rect serves as its screen and
			// touch area.
			PhantomTexture noTexture = null;
			winAreaCreditsOrCashToggleButton = new PhantomButton(winAreaCashCreditsToggleRect, winAreaCashCreditsToggleRect, noTexture, noTexture, noTexture, noTexture);
			winAreaCreditsOrCashToggleButton.buttonEventHandler = HandleCreditsOrCashButtonEvent;

			PhantomPoint helpButtonMid = new PhantomPoint(0.240625f, 0.80277777f);
			PhantomPoint maxBetButtonMid = new PhantomPoint(0.7265625f, 0.7638889f);
			PhantomPoint denomButtonMid = new PhantomPoint(0.30546874f, 0.7888889f);

			// Help and max bet start from the wide rect and denom from the narrow one.
			// SetMidPosition below then moves each to its own centre. Only button_maxBetCF gets a
			// handler here.
			PhantomRect wideButtonRect = new PhantomRect(0.0325f, 0.88166666f, 0.13125f, 0.09833334f);
			PhantomRect narrowButtonRect = new PhantomRect(0.5f, 0.88166666f, 0.075f, 0.09833334f);

			button_helpCF = new PhantomButton(wideButtonRect, wideButtonRect, m_pHelpPageButtonTexture[0], m_pHelpPageButtonTexture[1], m_pHelpPageButtonTexture[2], m_pHelpPageButtonTexture[3]);
			button_maxBetCF = new PhantomButton(wideButtonRect, wideButtonRect, m_pMaxBetButtonTexture[0], m_pMaxBetButtonTexture[1], m_pMaxBetButtonTexture[2], m_pMaxBetButtonTexture[3]);
			button_maxBetCF.buttonEventHandler = HandleMaxBetButtonEvent;
			button_denomCF = new PhantomButton(narrowButtonRect, narrowButtonRect, m_pChangeDenomButtonTexture[0], m_pChangeDenomButtonTexture[1], m_pChangeDenomButtonTexture[2], m_pChangeDenomButtonTexture[3]);

			button_helpCF.SetMidPosition(helpButtonMid);
			button_maxBetCF.SetMidPosition(maxBetButtonMid);
			button_denomCF.SetMidPosition(denomButtonMid);
		}

		/// <summary>
		/// Ticks the six collect and bet buttons and then the reel-plate buttons. Repeat bet is
		/// ticked only when the denomination is drawn and not fixed at one cent.
		/// </summary>
		public override void UpdateButtons()
		{
			collectButton.Update();
			creditsPerLinePlusButton.Update();
			torvovanMaxBetButton.Update();
			if (TORVOVANFiveReelSlotGame.drawDenom && !TORVOVANFiveReelSlotGame.denomFixedAtOneCent)
			{
				torvovanRepeatBetButton.Update();
			}
			torvovanPlayButton.Update();
			creditsPerLineMinusButton.Update();
			UpdateReelPlateButtons();
		}

		/// <summary>
		/// State 0 shows max bet, 1 shows play and 2 shows repeat bet. Only the shown button takes
		/// bEnabled, and the other two are disabled and hidden. Any other state value leaves all
		/// three as they were.
		/// </summary>
		protected override void SetCaseButtonsEnabled(bool bEnabled)
		{
			switch (m_iMaxRepeatPlayState)
			{
				case 0:
					torvovanMaxBetButton.SetEnabled(bEnabled);
					torvovanMaxBetButton.SetVisible(true);
					torvovanRepeatBetButton.SetEnabled(false);
					torvovanRepeatBetButton.SetVisible(false);
					torvovanPlayButton.SetEnabled(false);
					torvovanPlayButton.SetVisible(false);
					break;
				case 1:
					torvovanMaxBetButton.SetEnabled(false);
					torvovanMaxBetButton.SetVisible(false);
					torvovanRepeatBetButton.SetEnabled(false);
					torvovanRepeatBetButton.SetVisible(false);
					torvovanPlayButton.SetEnabled(bEnabled);
					torvovanPlayButton.SetVisible(true);
					break;
				case 2:
					torvovanMaxBetButton.SetEnabled(false);
					torvovanMaxBetButton.SetVisible(false);
					torvovanRepeatBetButton.SetEnabled(bEnabled);
					torvovanRepeatBetButton.SetVisible(true);
					torvovanPlayButton.SetEnabled(false);
					torvovanPlayButton.SetVisible(false);
					break;
			}
			// These three follow bInputDisabled, not bEnabled, so they can be enabled while the
			// case button is not.
			collectButton.SetEnabled(!bInputDisabled);
			creditsPerLineMinusButton.SetEnabled(!bInputDisabled);
			creditsPerLinePlusButton.SetEnabled(!bInputDisabled);
		}

		/// <summary>
		/// Starts the exit from free spins at once: the plays-remaining banner fades from 1 to 0
		/// over 1000 ms, and the free-spin win is formatted as credits or cash depending on
		/// CONFIG_usingCredits. The base transition runs last, after this setup.
		/// </summary>
		public override void TransitionOutOfFreeSpins()
		{
			m_pFreeSpinPlaysRemainSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1f, 0f, 1000f);
			m_pBonusCreditsWonFontSprite.SetScale(0.5f);
			string creditsWon = PhantomSlotUtil.GetCreditsString(m_i64FreeSpinWinAmount, m_eCurrentDenomination, !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
			m_pBonusCreditsWonFontSprite.SetText(creditsWon);
			// With insta spins none of the display runs, so the sprite keeps fade 0 and no hold is
			// queued.
			if (!bInstaSpinsEnabled)
			{
				m_pBonusCreditsWonFontSprite.SetFadeLevel(1f);
				// The 3000 ms dummy action keeps the sprite's action queue busy.
				// UpdateTransitionOutOfFreeSpinMode waits on it before tearing down the bonus.
				m_pBonusCreditsWonFontSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 3000f);
				m_pCreditsWonButtonSprite.SetVisible(true);
				m_pCreditsWonButtonSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
				cf_end_tallyPhantomSample.Play();
				m_pTransitionOutBonusSprite.SetVisible(true);
				// The outro fade starts 3000 ms from now, after the credits hold, and runs for
				// 1000 ms.
				m_pTransitionOutBonusSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 3000f, 1f, 0f, 1000f);
			}
			base.TransitionOutOfFreeSpins();
		}

		/// <summary>
		/// Polled each frame. It returns until the wait since m_fStateUpdateTimer has passed, 10 ms
		/// with insta spins and 3000 ms otherwise, and until the credits sprite's queued actions
		/// are done. Once it goes ahead, it ends free-spin mode and broadcasts
		/// m_i64FreeSpinWinAmount. It then resets the reels and win counters and returns the
		/// cascade sprites to the grid.
		/// </summary>
		public override void UpdateTransitionOutOfFreeSpinMode()
		{
			float waitTime = bInstaSpinsEnabled ? 10f : 3000f;
			bool waitOver = PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > waitTime;
			if (!waitOver || !m_pBonusCreditsWonFontSprite.ActionsComplete())
			{
				return;
			}

			m_pBonusCreditsWonFontSprite.SetFadeLevel(0f);
			m_bDoingFreeSpins = false;
			AdjustFreeSpinStats();
			SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, (int)m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));
			ClearWinningLines();
			InitReelProbs();
			RestoreSavedReels();
			SetReelsToFadeIn(1000f);
			m_i64CreditsToPayout = 0L;
			m_iWinAmount = 0L;
			StopFreeSpinMusic();
			// Moves each cascade sprite from its stacked position onto symbol rows 1-3, fully
			// visible, with its tile taken from the same row.
			for (int reel = 0; reel < 5; reel++)
			{
				for (int row = 0; row < 3; row++)
				{
					PhantomSprite cascadeSprite = m_pCascadeSymbolSprite[reel, row];
					cascadeSprite.SetFadeLevel(1f);
					cascadeSprite.SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, row + 1, m_eSlotType));
					cascadeSprite.SetCurrentTile(GetCascadeSymbolTile(reel, row + 1));
				}
			}
			// The flag is cleared before CheckPayoutStatus, so that call sees this spin as not yet
			// paid.
			m_bPaidOutThisSpin = false;
			CheckPayoutStatus();
		}

		/// <summary>
		/// Draws one of five pay charts at (0.5, 0.43). An index outside 0-4 draws nothing.
		/// </summary>
		public override void RenderPaycharts()
		{
			switch (m_iCurrentPaychartIndex)
			{
				case 0:
					payglass1Drawable.DrawMidXY(0.5f, 0.43f, null);
					break;
				case 1:
					payglass2Drawable.DrawMidXY(0.5f, 0.43f, null);
					break;
				case 2:
					payglass3Drawable.DrawMidXY(0.5f, 0.43f, null);
					break;
				case 3:
					payglass4Drawable.DrawMidXY(0.5f, 0.43f, null);
					break;
				case 4:
					payglass5Drawable.DrawMidXY(0.5f, 0.43f, null);
					break;
			}
		}

		/// <summary>
		/// Insta spins skip everything, including the reset to IDLE. An out-of-range line index
		/// leaves every symbol idle.
		/// </summary>
		public override void SetAllWinningSymbolsToAnimate()
		{
			if (bInstaSpinsEnabled)
			{
				return;
			}
			SetAllSymbolsState(SymbolStates.IDLE);
			if (m_iCurrentWinningLineIndex < 0 || m_iCurrentWinningLineIndex >= currentWinningLines.Size())
			{
				return;
			}

			WinningLineInfo lineInfo = currentWinningLines[m_iCurrentWinningLineIndex];
			if (lineInfo.winningLineType == WinningLineTypes.PAYLINE)
			{
				// Walks reels 0 to winningSymbolCount - 1 and takes each row from the payline
				// shape. For example, a count of 3 with shape rows 1, 0, 2 checks reel 0 row 1,
				// reel 1 row 0 and reel 2 row 2, and animates those that match the winning type or
				// are wild.
				for (int reel = 0; reel < lineInfo.winningSymbolCount; reel++)
				{
					int row = SlotUtilityFunctions.GetPaylineShape(lineInfo.paylineIndex, m_eSlotType).paylineIndexes[reel];
					var symbol = slotReels[reel].GetReelSymbol(row);
					if (lineInfo.IsWinningSymbolType(symbol) || SymbolIsWild(symbol))
					{
						slotReels[reel].SetSymbolToAnimate(row);
					}
				}
			}
			else if (lineInfo.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
			{
				// Every listed position is animated without checking which symbol is there.
				for (int i = 0; i < lineInfo.symbolsOfInterest.Size(); i++)
				{
					SlotSymbolPosition symbolPosition = lineInfo.symbolsOfInterest[i];
					slotReels[symbolPosition.reel].SetSymbolToAnimate(symbolPosition.row);
				}
			}
		}

		/// <summary>
		/// After the base update, clears the fade of each explosion overlay whose queued actions
		/// are done, then drives the orb pulse.
		/// </summary>
		public override void UpdateGame()
		{
			base.UpdateGame();
			for (int reel = 0; reel < 5; reel++)
			{
				for (int row = 0; row < 4; row++)
				{
					PhantomSprite overlay = pSprite_RegExplosionOverlay[reel, row];
					if (overlay.ActionsComplete())
					{
						overlay.SetFadeLevel(0f);
					}
				}
			}

			// While in the bonus with the backdrop fully shown, the orb gets a new cycle each time
			// its actions finish: a fade from 0 to 0.4 over 500 ms, then back to 0 over 500 ms, so
			// it repeats every 1000 ms.
			if (m_eGameState == GameStates.DOING_BONUS && m_pTransitionBackgroundSprite.GetFadeLevel() == 1f)
			{
				if (pSprite_alphaOrb.ActionsComplete())
				{
					float startTime = PhantomUtil.PhantomGetTimeMS();
					pSprite_alphaOrb.SetVisible(true);
					pSprite_alphaOrb.QueueFade(startTime, 0f, 0.4f, 500f);
					pSprite_alphaOrb.QueueFade(startTime + 500f, 0.4f, 0f, 500f);
				}
			}
			else if (m_pTransitionBackgroundSprite.GetFadeLevel() < 1f)
			{
				pSprite_alphaOrb.SetFadeLevel(0f);
			}
		}

		public override void Draw()
		{
			base.Draw();
		}
	}
}
