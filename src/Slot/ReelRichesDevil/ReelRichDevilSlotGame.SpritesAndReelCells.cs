/*
 * Builds the screen objects of the devil-themed five-column slot and holds its reel data and
 * timing rules. The game runs fifteen single-cell reels laid out as a 5×3 grid, so reel n sits in
 * column n % 5 and in band row n / 5. InitPhantomSprites, InitButtons and InitAllOtherAssets each
 * run the base step first and then place or replace this game's own objects.
 * GetReelRichDevilSymbolMidPosition, SymbolFlash and the lock flags all use that same reel-to-cell
 * mapping. InitReelProbs, GetSymbolWeight and GetNorvaTixDuration supply the strip contents, the
 * weights per column and the stop times.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.ReelRichesDevil
{
    // Reel Rich Devil Normal Slot Game Init & Data
    public partial class ReelRichDevilSlotGame : TORVOVANFiveReelSlotGame
    {
        #region Specialized Object Initialization

        /// <summary>
        /// Every position here is a fraction of the stage, so 0.5 is its middle. Sprites that start
        /// at fade 0 stay hidden until other code fades them in.
        /// </summary>
        public override void InitPhantomSprites()
        {
            // The base objects are set up before the game's own sprites are added.
            base.InitPhantomSprites();

            // Rows 1 to 3 are the rows that SlotUtilityFunctions.GetSymbolMidPosition takes for
            // the visible cells. The WhiteBox loop below shifts its 0-based index by one to reach
            // the same rows.
            for (int reel = 0; reel < 5; reel++) {
                for (int row = 1; row <= 3; row++) {
                    // The slot is chosen by GetRRDReel from the column and the row. The overlay
                    // uses the animated symbol tilemap and starts fully faded out.
                    SpecialOverlay[GetRRDReel(reel, row)] = new PhantomSprite(m_pSymbolAnimTilemap);
                    SpecialOverlay[GetRRDReel(reel, row)].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType));
                    SpecialOverlay[GetRRDReel(reel, row)].SetFadeLevel(0.0f);
                }
            }

            {   // PayTable Button
                // All three button sprites share one rect and size below. Whichever one is drawn
                // covers the same hit area.
                payTableRRDButtonSprite[0] = new PhantomSprite(payTableRRDButtonTexture[0]);
                payTableRRDButtonSprite[1] = new PhantomSprite(payTableRRDButtonTexture[1]);
                payTableRRDButtonSprite[2] = new PhantomSprite(payTableRRDButtonTexture[2]);

                float payTableButtonWidth = 0.065f;
                float payTableButtonHeight = 0.08f;
                float payTableButtonMidX = 0.383f;
                float payTableButtonMidY = 0.79f;

                // The rect corner is the middle minus half the size: x 0.383 − 0.0325 = 0.3505 and
                // y 0.79 − 0.04 = 0.75, giving a rect of (0.3505, 0.75, 0.065, 0.08).
                payTableRRDButtonRect = new PhantomRect(payTableButtonMidX - payTableButtonWidth / 2f, payTableButtonMidY - payTableButtonHeight / 2f, payTableButtonWidth, payTableButtonHeight);

                // The sprite scale is set to the button's width and height so the art fills
                // exactly the clickable rect.
                for (int i = 0; i < 3; i++)
                {
                    payTableRRDButtonSprite[i].SetXScale(payTableButtonWidth);
                    payTableRRDButtonSprite[i].SetYScale(payTableButtonHeight);
                    payTableRRDButtonSprite[i].SetMidPosition(payTableButtonMidX, payTableButtonMidY);
                }
            }

            {    // MaxBet Button
                float maxBetButtonWidth = 0.065f;
                float maxBetButtonHeight = 0.08f;
                float maxBetButtonMidX = 0.613f;
                float maxBetButtonMidY = 0.79f;

                // The same centring as the pay table button: 0.613 − 0.0325 gives a left edge of
                // 0.5805 at the same height. Both buttons mirror each other around the reels.
                maxBetRRDButtonRect = new PhantomRect(maxBetButtonMidX - maxBetButtonWidth / 2.0f, maxBetButtonMidY - maxBetButtonHeight / 2.0f, maxBetButtonWidth, maxBetButtonHeight);

                maxBetRRDButtonSprite[0] = new PhantomSprite(maxBetRRDButtonTexture[0]);
                maxBetRRDButtonSprite[1] = new PhantomSprite(maxBetRRDButtonTexture[1]);
                maxBetRRDButtonSprite[2] = new PhantomSprite(maxBetRRDButtonTexture[2]);

                for (int i = 0; i < 3; i++)
                {
                    maxBetRRDButtonSprite[i].SetXScale(maxBetButtonWidth);
                    maxBetRRDButtonSprite[i].SetYScale(maxBetButtonHeight);
                    maxBetRRDButtonSprite[i].SetMidPosition(maxBetButtonMidX, maxBetButtonMidY);
                }
            }

            // There is one locked-symbol sprite per physical reel, drawn from the static tilemap.
            // It is placed with row 1, which keeps the reel's band-row height and so centres it on
            // that reel's own cell.
            for (int i = 0; i < ACTUAL_PHYSICAL_REELS; i++)
            {
                m_pLockedSymbolSprite[i] = new PhantomSprite(m_pSymbolStaticTilemap);
                m_pLockedSymbolSprite[i].SetMidPosition(GetReelRichDevilSymbolMidPosition(i, 1));
                m_pLockedSymbolSprite[i].SetFadeLevel(0.0f);
            }

            // x is the column and y the row, 0-based. WhiteBox must already hold a sprite in all
            // fifteen cells, because this loop only positions and hides them.
            for (int x = 0; x < 5; x++)
            {
                for (int y = 0; y < 3; y++)
                {
                    // y + 1 turns the 0-based row into the 1-based row the helper takes here,
                    // matching the overlay loop above.
                    WhiteBox[x, y].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(x, y + 1, m_eSlotType));
                    WhiteBox[x, y].SetFadeLevel(0.0f);
                }
            }

            {
                float scaleX = 0.9f;
                float scaleY = 1.2f;
                // The five denomination sprites all sit on the centre of newDenomRect with the
                // same 0.9 × 1.2 scale, so whichever one is shown lands on the denomination
                // button.
                pCent01_Sprite = new PhantomSprite(pCent01_Texture);
                pCent01_Sprite.SetFadeLevel(1.0f);
                pCent01_Sprite.SetMidPosition(newDenomRect.Center());
                pCent01_Sprite.SetXScale(scaleX);
                pCent01_Sprite.SetYScale(scaleY);

                pCent02_Sprite = new PhantomSprite(pCent02_Texture);
                pCent02_Sprite.SetFadeLevel(1.0f);
                pCent02_Sprite.SetMidPosition(newDenomRect.Center());
                pCent02_Sprite.SetXScale(scaleX);
                pCent02_Sprite.SetYScale(scaleY);

                pCent05_Sprite = new PhantomSprite(pCent05_Texture);
                pCent05_Sprite.SetFadeLevel(1.0f);
                pCent05_Sprite.SetMidPosition(newDenomRect.Center());
                pCent05_Sprite.SetXScale(scaleX);
                pCent05_Sprite.SetYScale(scaleY);

                pCent10_Sprite = new PhantomSprite(pCent10_Texture);
                pCent10_Sprite.SetFadeLevel(1.0f);
                pCent10_Sprite.SetMidPosition(newDenomRect.Center());
                pCent10_Sprite.SetXScale(scaleX);
                pCent10_Sprite.SetYScale(scaleY);

                pCent25_Sprite = new PhantomSprite(pCent25_Texture);
                pCent25_Sprite.SetFadeLevel(1.0f);
                pCent25_Sprite.SetMidPosition(newDenomRect.Center());
                pCent25_Sprite.SetXScale(scaleX);
                pCent25_Sprite.SetYScale(scaleY);
            }

            {
                // The two big-win sprites are stacked at y 0.17 and about 0.118 on the centre
                // line. The two info text sprites share one spot at y 0.075.
                pBigWin1_Sprite = new PhantomSprite(pBigWin1_Texture);
                pBigWin1_Sprite.SetMidPosition(new PhantomPoint(0.5f, 0.17f));

                pBigWin2_Sprite = new PhantomSprite(pBigWin2_Texture);
                pBigWin2_Sprite.SetMidPosition(new PhantomPoint(0.5f, 0.11805555f));

                pInfoText2_Sprite = new PhantomSprite(pInfoText2_Texture);
                pInfotext1_Sprite = new PhantomSprite(pInfotext1_Texture);

                pInfoText2_Sprite.SetMidPosition(new PhantomPoint(0.5f, 0.075f));
                pInfotext1_Sprite.SetMidPosition(new PhantomPoint(0.5f, 0.075f));

                // Only the height is stretched by 1.4 and the width keeps its scale.
                pInfoText2_Sprite.SetYScale(1.4f);
                pInfotext1_Sprite.SetYScale(1.4f);
            }

            // The text is built once, from the bonus win, the current denomination and the bet per
            // line. CONFIG_usingCredits picks the credit or the cash form.
            bonusWinSprite = new PhantomSprite(PhantomSlotUtil.GetCreditsString(
                     m_i64BonusWinAmount, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine),
                    m_pMeterSlimFont);

            // It stays hidden until the bonus win is shown.
            bonusWinSprite.SetFadeLevel(0.0f);

            {
                m_pYellowLineOverlaySprite = new PhantomSprite(m_pYellowLineOverlayTexture);
                // The overlay is centred across the stage and just above the middle cell (column
                // 2, row 2), stretched 5% both ways.
                m_pYellowLineOverlaySprite.SetMidPosition(0.5f, SlotUtilityFunctions.GetSymbolMidPosition(2, 2, m_eSlotType).y - 0.001f);
                m_pYellowLineOverlaySprite.SetXScale(1.05f);
                m_pYellowLineOverlaySprite.SetYScale(1.05f);

                m_pTransitionCurtainSprite = new PhantomSprite(m_pTransitionCurtainTilemap);
                m_pTransitionCurtainSprite.SetMidPosition(0.5f, 0.4f);
                m_pTransitionCurtainSprite.SetCurrentTile(0);
                m_pTransitionCurtainSprite.SetFadeLevel(1.0f);

                m_pBonusBackgroundSprite = new PhantomSprite(m_pBonusBackgroundTexture);
                m_pBonusBackgroundSprite.SetMidPosition(0.5f, 0.4318182f);
                m_pBonusBackgroundSprite.SetFadeLevel(0.0f);

                // Four pick sprites come from one tilemap, all starting on tile 0 at full fade and
                // natural scale.
                for (int i = 0; i < 4; i++)
                {
                    m_pFireballPickSprite[i] = new PhantomSprite(m_pFireballPickTilemap);
                    m_pFireballPickSprite[i].SetCurrentTile(0);
                    m_pFireballPickSprite[i].SetFadeLevel(1f);
                    m_pFireballPickSprite[i].SetXScale(1);
                    m_pFireballPickSprite[i].SetYScale(1);
                }

                // The picks step right by 0.115: x = 0.245, 0.36, 0.475 and 0.59, all on y 0.77.
                m_pFireballPickSprite[0].SetMidPosition(0.245f, 0.77f);
                m_pFireballPickSprite[1].SetMidPosition(0.245f + 0.115f, 0.77f);
                m_pFireballPickSprite[2].SetMidPosition(0.245f + 0.115f * 2.0f, 0.77f);
                m_pFireballPickSprite[3].SetMidPosition(0.245f + 0.115f * 3.0f, 0.77f);

                m_pSelectFireballSprite = new PhantomSprite(m_pSelectFireballTexture);
                m_pSelectFireballSprite.SetMidPosition(0.36973685f, 0.669697f);
                // This later call sets the position the sprite keeps.
                m_pSelectFireballSprite.SetMidPosition(0.4185f, 0.6555f);
                m_pSelectFireballSprite.SetFadeLevel(1);
            }

            {
                // The colour and gray icon of each prize tier sit on the same spot as fireball
                // pick i (x = 0.245 + 0.115 × i, y 0.77). Both start at full fade, so which is
                // seen depends on what is drawn.
                for (int i = 0; i < 4; i++)
                {
                    m_pPrizeTierIconSprite[i] = new PhantomSprite(m_pPrizeTierIconTexture[i]);
                    m_pPrizeTierIconSprite[i].SetFadeLevel(1.0f);
                    m_pPrizeTierIconSprite[i].SetMidPosition(0.245f + 0.115f * i, 0.77f);

                    // The gray variant is drawn from its own texture array, indexed in the same
                    // order as the colour icons.
                    m_pPrizeTierIconGraySprite[i] = new PhantomSprite(m_pPrizeTierIconGrayTexture[i]);
                    m_pPrizeTierIconGraySprite[i].SetFadeLevel(1.0f);
                    m_pPrizeTierIconGraySprite[i].SetMidPosition(0.245f + 0.115f * i, 0.77f);
                }
            }

            {
                for (int i = 0; i < 4; i++)
                {
                    m_pPrizeTierLabelSprite[i] = new PhantomSprite(m_pPrizeTierLabelTexture[i]);
                    m_pPrizeTierLabelSprite[i].SetFadeLevel(0.0f);
                    m_pPrizeTierLabelGlowSprite[i] = new PhantomSprite(m_pPrizeTierLabelGlowTexture[i]);
                    m_pPrizeTierLabelGlowSprite[i].SetFadeLevel(0.0f);
                }

                // The four labels run down the screen from tier 0 at y 0.585 to tier 3 at y 0.095,
                // each at a hand-set x.
                m_pPrizeTierLabelSprite[0].SetMidPosition(0.424f, 0.585f);
                m_pPrizeTierLabelSprite[1].SetMidPosition(0.422f, 0.428f);
                m_pPrizeTierLabelSprite[2].SetMidPosition(0.4225f, 0.276f);
                m_pPrizeTierLabelSprite[3].SetMidPosition(0.419f, 0.095f);

                // Each glow sits slightly above its label, by 0.01 for tier 0 down to 0.002 for
                // tier 3, so the offsets shrink tier by tier.
                m_pPrizeTierLabelGlowSprite[0].SetMidPosition(new PhantomPoint(0.424f, 0.585f + 0.01f));
                m_pPrizeTierLabelGlowSprite[1].SetMidPosition(new PhantomPoint(0.422f, 0.428f + 0.007f));
                m_pPrizeTierLabelGlowSprite[2].SetMidPosition(new PhantomPoint(0.422f, 0.276f + 0.0055f));
                m_pPrizeTierLabelGlowSprite[3].SetMidPosition(new PhantomPoint(0.42f, 0.095f + 0.002f));
            }

            {
                m_pBonusMeterTotalBetSprite = new PhantomSprite(m_pBonusMeterTotalBetTexture);
                m_pBonusMeterTotalBetSprite.SetMidPosition(0.753f, 0.21f);
                m_pBonusMeterTotalBetSprite.SetFadeLevel(0.0f);

                m_pBonusMeterCreditsSprite = new PhantomSprite(m_pBonusMeterCreditsTexture);
                m_pBonusMeterCreditsSprite.SetMidPosition(0.746f, 0.39f);
                m_pBonusMeterCreditsSprite.SetFadeLevel(0.0f);

                m_pBonusMeterCreditsWonSprite = new PhantomSprite(m_pBonusMeterCreditsWonTexture);
                m_pBonusMeterCreditsWonSprite.SetMidPosition(0.728f, 0.570f);
                m_pBonusMeterCreditsWonSprite.SetFadeLevel(0.0f);
            }

            {
                for (int i = 0; i < 4; i++)
                {
                    m_pPrizeTierSelectGemSprite[i] = new PhantomSprite(m_pPrizeTierSelectGemTexture[i]);
                    m_pPrizeTierSelectGemSprite[i].SetFadeLevel(0.0f);
                    m_pPrizeTierSelectGemGlowSprite[i] = new PhantomSprite(m_pPrizeTierSelectGemGlowTexture[i]);
                    m_pPrizeTierSelectGemGlowSprite[i].SetFadeLevel(0.0f);
                }

                // The box and box glow sprites are placed and hidden here but not created in this
                // method, so both arrays must hold four sprites before InitPhantomSprites runs.
                m_pPrizeTierBoxSprite[0].SetMidPosition(0.421f, 0.662f);
                m_pPrizeTierBoxSprite[1].SetMidPosition(0.421f, 0.508f);
                m_pPrizeTierBoxSprite[2].SetMidPosition(0.423f, 0.3445f);
                m_pPrizeTierBoxSprite[3].SetMidPosition(0.421f, 0.177f);

                m_pPrizeTierBoxGlowSprite[0].SetMidPosition(0.421f, 0.662f);
                m_pPrizeTierBoxGlowSprite[1].SetMidPosition(0.421f, 0.508f);
                m_pPrizeTierBoxGlowSprite[2].SetMidPosition(0.423f, 0.3445f);
                m_pPrizeTierBoxGlowSprite[3].SetMidPosition(0.421f, 0.177f);

                for (int i = 0; i < 4; i++)
                {
                    m_pPrizeTierBoxSprite[i].SetFadeLevel(0.0f);
                    m_pPrizeTierBoxGlowSprite[i].SetFadeLevel(0.0f);
                }

                // Gem i sits under box i: for example tier 0 is at y 0.5 below its box at 0.662.
                // Each glow below takes its own small offset.
                m_pPrizeTierSelectGemSprite[0].SetMidPosition(0.420f, 0.5f);
                m_pPrizeTierSelectGemSprite[1].SetMidPosition(0.420f, 0.35f);
                m_pPrizeTierSelectGemSprite[2].SetMidPosition(0.420f, 0.18f);
                m_pPrizeTierSelectGemSprite[3].SetMidPosition(0.420f, 0.053f);

                m_pPrizeTierSelectGemGlowSprite[0].SetMidPosition(new PhantomPoint(0.420f, 0.5f + 0.005f));
                m_pPrizeTierSelectGemGlowSprite[1].SetMidPosition(new PhantomPoint(0.421f, 0.35f));
                m_pPrizeTierSelectGemGlowSprite[2].SetMidPosition(new PhantomPoint(0.421f, 0.195f));
                m_pPrizeTierSelectGemGlowSprite[3].SetMidPosition(new PhantomPoint(0.421f, 0.05f));
            }

            {
                m_pSpinStreakSprite = new PhantomSprite(m_pSpinStreakTilemap);
                // The streak is centred on the reel plate's x for this slot type, low on the
                // screen at y 0.1, and starts hidden.
                m_pSpinStreakSprite.SetMidPosition(new PhantomPoint(SlotUtilityFunctions.GetReelPlateMidCoord(m_eSlotType).x, 0.1f));
                m_pSpinStreakSprite.SetFadeLevel(0.0f);
            }

            {
                // Four rows of six gems share one tilemap. Each row starts on its own tile (0, 60,
                // 40, 20) and uses its own spacing. For example, diamond 5 sits at x 0.253 + 0.067
                // × 5 = 0.588.
                for (int i = 0; i < 6; i++)
                {
                    m_pBonusGemDiamondSprite[i] = new PhantomSprite(m_pBonusGemsTilemap);
                    m_pBonusGemDiamondSprite[i].SetCurrentTile(0);
                    m_pBonusGemDiamondSprite[i].SetMidPosition(0.253f + 0.067f * i, 0.178f);

                    m_pBonusGemSapphireSprite[i] = new PhantomSprite(m_pBonusGemsTilemap);
                    // The start tiles and the x steps differ per row, and the rows are placed at y
                    // 0.178, 0.348, 0.509 and 0.658.
                    m_pBonusGemSapphireSprite[i].SetCurrentTile(60);
                    m_pBonusGemSapphireSprite[i].SetMidPosition(0.260f + 0.065f * i, 0.34848484f);

                    m_pBonusGemRubySprite[i] = new PhantomSprite(m_pBonusGemsTilemap);
                    m_pBonusGemRubySprite[i].SetCurrentTile(40);
                    m_pBonusGemRubySprite[i].SetMidPosition(0.264f + 0.063f * i, 0.5090909f);

                    m_pBonusGemEmeraldSprite[i] = new PhantomSprite(m_pBonusGemsTilemap);
                    m_pBonusGemEmeraldSprite[i].SetCurrentTile(20);
                    m_pBonusGemEmeraldSprite[i].SetMidPosition(0.268f + 0.061f * i, 0.6575758f);
                }
            }

            {
                // The popup is drawn at 1.5× over the middle of the bonus background (the same y,
                // 0.4318182, as m_pBonusBackgroundSprite), slightly right of centre.
                m_pTransitionPopupSprite = new PhantomSprite(m_pTransitionPopupTexture);
                m_pTransitionPopupSprite.SetScale(1.5f);
                m_pTransitionPopupSprite.SetMidPosition(0.52f, 0.4318182f);
                m_pTransitionPopupSprite.SetFadeLevel(0.0f);
            }

            {
                // This starts with an empty string in the slim meter font, so it draws nothing
                // until text is set.
                m_pBonusWinTextSprite = new PhantomSprite(String.Empty, m_pMeterSlimFont);
            }

            {
                // The award popup uses the same middle as the bonus background, drawn at twice its
                // size, and starts hidden.
                m_pBonusAwardPopupSprite = new PhantomSprite(m_pBonusAwardPopupTexture);
                m_pBonusAwardPopupSprite.SetScale(2.0f);
                m_pBonusAwardPopupSprite.SetMidPosition(0.5f, 0.4318182f);
                m_pBonusAwardPopupSprite.SetFadeLevel(0.0f);
            }

            // The bet and bet per line texts start empty and sit side by side at y 0.82, at 80%
            // scale, just below the dashboard buttons at 0.79.
            betTextSprite = new PhantomSprite(String.Empty, m_pMeterSlimFont);
            betTextSprite.SetMidPosition(0.546f, 0.82f);
            betTextSprite.SetScale(0.8f);

            betPerLineSprite = new PhantomSprite(String.Empty, m_pMeterSlimFont);
            betPerLineSprite.SetMidPosition(0.4852f, 0.82f);
            betPerLineSprite.SetScale(0.8f);

            text = new PhantomSprite("Hello World!!", m_pRRDMessageFont);

            // Built from the current credits with the same denomination and bet inputs as the
            // bonus win text, but in the bonus prize font.
            cT = new PhantomSprite(
                    PhantomSlotUtil.GetCreditsString(
                                            m_iCredits, m_eCurrentDenomination, !CONFIG_usingCredits, false, CONFIG_usingCredits, m_iBetPerLine),
                    m_pBonusPrizeFont);
            cT.SetMidPosition(0.744f, 0.369f);
        }

        /// <summary>
        /// The base buttons are made first. The denomination button is then built fresh, so this
        /// game's version is the one kept in denomButton.
        /// </summary>
        public override void InitButtons()
        {
            base.InitButtons();

            // The hit rect is a copy of newDenomRect, and the last rect is a region inside
            // torvovanAtlas.
            denomButton = new TORVOVANBigDashboardButton(
                    torvovanAtlas,
                    new PhantomPoint(0.33046874f, 0.77708334f),
                    new PhantomRect(newDenomRect.x, newDenomRect.y, newDenomRect.w, newDenomRect.h),
                    new PhantomRect(0.2783203f, 0.30371094f, 0.05859375f, 0.03515625f)
                );
            denomButton.buttonEventHandler = new TORVOVANBigDashboardButton.HandleButtonEvent(HandleDenomButton);
            denomButton.SetLabelOffset(new PhantomRect(0.0f, 0.025f, 0.0f, 0.0f));
            denomButton.SetEventSounds(mousePressSample, mouseReleaseSample, mouseOverSample);
            denomButton.SetKeybind(KeyCode.I);
            // The middle and size are set again from newDenomRect after construction, so the
            // button lines up with the denomination sprites centred on the same rect.
            denomButton.SetMidPosition(newDenomRect.Center());
            denomButton.SetButtonSize(newDenomRect.w, newDenomRect.h);
        }

        /// <summary>
        /// The base assets load first, then the bonus prizes are set up on top of them.
        /// </summary>
        public override void InitAllOtherAssets()
        {
            base.InitAllOtherAssets();
            SetupBonusPrizes();
        }

        /// <summary>
        /// Gives the centre of physical reel 0–14 in the 5×3 grid, with x from column reel % 5 and
        /// y from band row reel / 5 + 1. Row 0 is one symbol up, 1 is the band row and 2 is one
        /// down. For example, reel 7 with row 1 gives column 2 at the height of row 2. A reel
        /// outside 0–14 keeps x at 0, and a row above 2 keeps y at 0.
        /// </summary>
        public PhantomPoint GetReelRichDevilSymbolMidPosition(int reel, int row)
        {
            PhantomPoint pThePoint = new PhantomPoint(0.0f, 0.0f);
            // Reels 0, 5 and 10 all take column 0's x, and so on every fifth reel. The x always
            // comes from the TORVOVAN_5X3 layout, whatever this game's slot type is.
            switch (reel) {
                case 0:
                    pThePoint.x = SlotUtilityFunctions.GetSymbolMidPosition(0, 0, SlotTypes.TORVOVAN_5X3).x;
                    break;
                case 1:
                    pThePoint.x = SlotUtilityFunctions.GetSymbolMidPosition(1, 0, SlotTypes.TORVOVAN_5X3).x;
                    break;
                case 2:
                    pThePoint.x = SlotUtilityFunctions.GetSymbolMidPosition(2, 0, SlotTypes.TORVOVAN_5X3).x;
                    break;
                case 3:
                    pThePoint.x = SlotUtilityFunctions.GetSymbolMidPosition(3, 0, SlotTypes.TORVOVAN_5X3).x;
                    break;
                case 4:
                    pThePoint.x = SlotUtilityFunctions.GetSymbolMidPosition(4, 0, SlotTypes.TORVOVAN_5X3).x;
                    break;
                case 5:
                    pThePoint.x = SlotUtilityFunctions.GetSymbolMidPosition(0, 0, SlotTypes.TORVOVAN_5X3).x;
                    break;
                case 6:
                    pThePoint.x = SlotUtilityFunctions.GetSymbolMidPosition(1, 0, SlotTypes.TORVOVAN_5X3).x;
                    break;
                case 7:
                    pThePoint.x = SlotUtilityFunctions.GetSymbolMidPosition(2, 0, SlotTypes.TORVOVAN_5X3).x;
                    break;
                case 8:
                    pThePoint.x = SlotUtilityFunctions.GetSymbolMidPosition(3, 0, SlotTypes.TORVOVAN_5X3).x;
                    break;
                case 9:
                    pThePoint.x = SlotUtilityFunctions.GetSymbolMidPosition(4, 0, SlotTypes.TORVOVAN_5X3).x;
                    break;
                case 10:
                    pThePoint.x = SlotUtilityFunctions.GetSymbolMidPosition(0, 0, SlotTypes.TORVOVAN_5X3).x;
                    break;
                case 11:
                    pThePoint.x = SlotUtilityFunctions.GetSymbolMidPosition(1, 0, SlotTypes.TORVOVAN_5X3).x;
                    break;
                case 12:
                    pThePoint.x = SlotUtilityFunctions.GetSymbolMidPosition(2, 0, SlotTypes.TORVOVAN_5X3).x;
                    break;
                case 13:
                    pThePoint.x = SlotUtilityFunctions.GetSymbolMidPosition(3, 0, SlotTypes.TORVOVAN_5X3).x;
                    break;
                case 14:
                    pThePoint.x = SlotUtilityFunctions.GetSymbolMidPosition(4, 0, SlotTypes.TORVOVAN_5X3).x;
                    break;
            }

            // A row below 0 also enters here and matches no case in the row switch, so it gets the
            // band-row height.
            if (row <= 2)
            {
                float fTempY = 0.0f;

                // Reels 0–4 take row 1's height, 5–9 row 2 and 10–14 row 3, always read at column
                // 0 since every cell in a row shares its y.
                switch (reel)
                {
                    case 0:
                        fTempY = SlotUtilityFunctions.GetSymbolMidPosition(0, 1, SlotTypes.TORVOVAN_5X3).y;
                        break;
                    case 1:
                        fTempY = SlotUtilityFunctions.GetSymbolMidPosition(0, 1, SlotTypes.TORVOVAN_5X3).y;
                        break;
                    case 2:
                        fTempY = SlotUtilityFunctions.GetSymbolMidPosition(0, 1, SlotTypes.TORVOVAN_5X3).y;
                        break;
                    case 3:
                        fTempY = SlotUtilityFunctions.GetSymbolMidPosition(0, 1, SlotTypes.TORVOVAN_5X3).y;
                        break;
                    case 4:
                        fTempY = SlotUtilityFunctions.GetSymbolMidPosition(0, 1, SlotTypes.TORVOVAN_5X3).y;
                        break;
                    case 5:
                        fTempY = SlotUtilityFunctions.GetSymbolMidPosition(0, 2, SlotTypes.TORVOVAN_5X3).y;
                        break;
                    case 6:
                        fTempY = SlotUtilityFunctions.GetSymbolMidPosition(0, 2, SlotTypes.TORVOVAN_5X3).y;
                        break;
                    case 7:
                        fTempY = SlotUtilityFunctions.GetSymbolMidPosition(0, 2, SlotTypes.TORVOVAN_5X3).y;
                        break;
                    case 8:
                        fTempY = SlotUtilityFunctions.GetSymbolMidPosition(0, 2, SlotTypes.TORVOVAN_5X3).y;
                        break;
                    case 9:
                        fTempY = SlotUtilityFunctions.GetSymbolMidPosition(0, 2, SlotTypes.TORVOVAN_5X3).y;
                        break;
                    case 10:
                        fTempY = SlotUtilityFunctions.GetSymbolMidPosition(0, 3, SlotTypes.TORVOVAN_5X3).y;
                        break;
                    case 11:
                        fTempY = SlotUtilityFunctions.GetSymbolMidPosition(0, 3, SlotTypes.TORVOVAN_5X3).y;
                        break;
                    case 12:
                        fTempY = SlotUtilityFunctions.GetSymbolMidPosition(0, 3, SlotTypes.TORVOVAN_5X3).y;
                        break;
                    case 13:
                        fTempY = SlotUtilityFunctions.GetSymbolMidPosition(0, 3, SlotTypes.TORVOVAN_5X3).y;
                        break;
                    case 14:
                        fTempY = SlotUtilityFunctions.GetSymbolMidPosition(0, 3, SlotTypes.TORVOVAN_5X3).y;
                        break;
                }

                // Row 0 moves up one symbol height from the band row, row 1 keeps it, and row 2
                // moves down one. The step comes from m_eSlotType, while the base uses
                // TORVOVAN_5X3.
                switch (row)
                {
                    case 0:
                        fTempY -= SlotUtilityFunctions.GetSymbolHeight(m_eSlotType);
                        break;
                    case 1:
                        fTempY = fTempY;
                        break;
                    case 2:
                        fTempY += SlotUtilityFunctions.GetSymbolHeight(m_eSlotType);
                        break;
                }

                // If the reel is outside 0–14, fTempY starts at 0 and only the row offset is
                // applied.
                pThePoint.y = fTempY;
            }

            return pThePoint;
        }
        #endregion
        /// <summary>
        /// Fills every physical reel's strip from one shared ordering of symbol ids and starts each
        /// reel at a random position.
        /// </summary>
        public override void InitReelProbs()
        {
            base.InitReelProbs();
            // Slot 0 holds REEL_RICH_DEVIL_SYMBOL_WILD and slots 1–9 hold the other ids in a set
            // order. The case order inside each reel of GetSymbolWeight lists the ids in the same
            // sequence, so the two must be changed together.
            int[] symbolDistribution = new int[REEL_RICH_DEVIL_SYMBOL_MAX_SYMBOL_ENUM]; // note the order is reorganized for GetSymbolWeight
                                                                                         // if swapping reels always follow this order at reel probs
            symbolDistribution[0] = REEL_RICH_DEVIL_SYMBOL_WILD;
            symbolDistribution[1] = 2;
            symbolDistribution[2] = 3;
            symbolDistribution[3] = 9;
            symbolDistribution[4] = 4;
            symbolDistribution[5] = 7;
            symbolDistribution[6] = 8;
            symbolDistribution[7] = 5;
            symbolDistribution[8] = 6;
            symbolDistribution[9] = 1;

            // The slot whose index equals the wild's id is then set to 0. If that index falls in
            // 1–9, this overwrites the id written there above.
            symbolDistribution[REEL_RICH_DEVIL_SYMBOL_WILD] = 0;

            // All ACTUAL_PHYSICAL_REELS reels get the same ordering and count. Any difference
            // between the reels comes from the per-column weights, not from this array.
            for (int i = 0; i < ACTUAL_PHYSICAL_REELS; i++)
            {
                slotRRDReels[i].InitReelStrip(symbolDistribution, REEL_RICH_DEVIL_SYMBOL_MAX_SYMBOL_ENUM);
                // Unity's integer Random.Range leaves out its upper bound, so the start is 0 to
                // REEL_RICH_DEVIL_SYMBOL_MAX_SYMBOL_ENUM − 1. Mathf.Abs leaves that non-negative
                // value unchanged.
                int randomStart = Mathf.Abs(UnityEngine.Random.Range(0, REEL_RICH_DEVIL_SYMBOL_MAX_SYMBOL_ENUM));
                slotRRDReels[i].SetReelPosition(randomStart);
            }
        }
        /// <summary>
        /// Returns the weight of a symbol id on a reel, looked up by column, so all three reels of
        /// a column share one table. An id with no case, or a negative reel, gives 0. For example,
        /// reel 12 becomes column 2, and symbol 7 there weighs 250.
        /// </summary>
        public int GetSymbolWeight(int reel, int symbol)
        {
            // Repeated subtraction gives reel % 5 for a non-negative reel: 12 → 7 → 2.
            while (reel >= 5)
                reel -= 5;

            // Columns 1 and 3 give symbol 10 a weight of 0. Columns 2 and 4 carry much larger
            // totals than 0, 1 and 3, so weights only compare within one column.
            switch (reel)
            {
                case 0:
                    switch (symbol)
                    {
                        case 10: return 3;
                        case 2: return 10;
                        case 3: return 15;
                        case 9: return 8;
                        case 4: return 30;
                        case 7: return 31;
                        case 8: return 21;
                        case 5: return 25;
                        case 6: return 30;
                        case 1: return 30;
                        case 0: return 8;
                    }
                    break;
                case 1:
                    switch (symbol)
                    {
                        case 10: return 0;
                        case 2: return 8;
                        case 3: return 12;
                        case 9: return 15;
                        case 4: return 5;
                        case 7: return 5;
                        case 8: return 35;
                        case 5: return 40;
                        case 6: return 31;
                        case 1: return 35;
                        case 0: return 7;
                    }
                    break;
                case 2:
                    switch (symbol)
                    {
                        case 10: return 22;
                        case 2: return 100;
                        case 3: return 90;
                        case 9: return 100;
                        case 4: return 170;
                        case 7: return 250;
                        case 8: return 60;
                        case 5: return 60;
                        case 6: return 160;
                        case 1: return 150;
                        case 0: return 80;
                    }
                    break;
                case 3:
                    switch (symbol)
                    {
                        case 10: return 0;
                        case 2: return 10;
                        case 3: return 11;
                        case 9: return 44;
                        case 4: return 17;
                        case 7: return 13;
                        case 8: return 36;
                        case 5: return 37;
                        case 6: return 15;
                        case 1: return 15;
                        case 0: return 8;
                    }
                    break;
                case 4:
                    switch (symbol)
                    {
                        case 10: return 10;
                        case 2: return 90;
                        case 3: return 80;
                        case 9: return 130;
                        case 4: return 170;
                        case 7: return 250;
                        case 8: return 250;
                        case 5: return 250;
                        case 6: return 160;
                        case 1: return 170;
                        case 0: return 83;
                    }
                    break;
            }

            // This is reached for a negative reel or for any symbol id not listed in its column's
            // switch.
            return 0;
        }

        /// <summary>
        /// Picks a random base time and adds fixed extras for slowdown and for the first column.
        /// The total is then halved, plus 200 while a bonus is running. For example, a base of 150
        /// on reel 5 with no slowdown gives (150 + 1000) / 2 = 575, or 775 in a bonus.
        /// </summary>
        public override float GetNorvaTixDuration(int reel)
        {
            float time = 0.0f;
            // The chance runs from 0 to 99, so the three branches below are taken 60%, 30% and 10%
            // of the time.
            int chance = Mathf.Abs(UnityEngine.Random.Range(0, 100));

            // Chance 0–59 gives 125, 60–89 a value from 125 to 200 (Range's upper 201 is left
            // out), and 90–99 gives exactly 200.
            if (chance < 60)
            {
                time = 125.0f;
            }
            else if (chance < 90)
            {
                time = Mathf.Abs(UnityEngine.Random.Range(125, 201));
            }
            else
            {
                time = Mathf.Abs(200);
            }

            // A reel doing its slowdown stops 1500 later before halving, which is 750 after
            // halving.
            if (slotRRDReels[reel].bDoingReelSlowDown)
                time += 1500.0f;

            // Reels 0, 5 and 10 make up the first column and get an extra 1000 before halving.
            if (reel == 0 || reel == 5 || reel == 10)
                time += 1000.0f;

            // A bonus id of 0 takes the plain halved time. Any other id adds 200 after halving.
            if (GetCurrentBonusID() == 0)
                return time / 2.0f;

            return (time / 2.0f) + 200.0f;
        }

        /// <summary>
        /// A reel outside 0 to ACTUAL_PHYSICAL_REELS − 1 reads as unlocked instead of indexing past
        /// the array.
        /// </summary>
        public bool GetSymbolLocked(int reel)
        {
            if (reel < ACTUAL_PHYSICAL_REELS && reel >= 0)
            {
                return m_bSymbolIsLocked[reel];
            }

            return false;
        }

        /// <summary>
        /// An out-of-range reel leaves the flags untouched but still reaches SymbolFlash.
        /// </summary>
        public void SetSymbolLocked(int reel, bool locked)
        {
            if (reel < ACTUAL_PHYSICAL_REELS && reel >= 0)
            {
                m_bSymbolIsLocked[reel] = locked;
            }

            // The flash runs for both locking and unlocking.
            SymbolFlash(reel);
        }

        /// <summary>
        /// Blinks the white box over one reel's cell, at WhiteBox[reel % 5, reel / 5]. For example,
        /// reel 8 flashes WhiteBox[3, 1]. A reel outside 0–14 matches no branch and nothing fades.
        /// </summary>
        public void SymbolFlash(int reel)
        {
            // The box fades up to 0.5 over 125 and back to 0 over another 125, so one blink lasts
            // 250 from the time it is queued.
            float blink_duration = 125.0f;
            float flash_max_amount = 0.5f;

            if (reel == 0)
            {
                // The second fade is queued to start when the first ends, at now + blink_duration,
                // running from 0.5 down to 0.0.
                WhiteBox[0, 0].QueueFade(PhantomUtil.PhantomGetTimeMS(), flash_max_amount, blink_duration);
                WhiteBox[0, 0].QueueFade(PhantomUtil.PhantomGetTimeMS() + blink_duration, flash_max_amount, 0.0f, blink_duration);
            }
            else if (reel == 1)
            {
                WhiteBox[1, 0].QueueFade(PhantomUtil.PhantomGetTimeMS(), flash_max_amount, blink_duration);
                WhiteBox[1, 0].QueueFade(PhantomUtil.PhantomGetTimeMS() + blink_duration, flash_max_amount, 0.0f, blink_duration);
            }
            else if (reel == 2)
            {
                WhiteBox[2, 0].QueueFade(PhantomUtil.PhantomGetTimeMS(), flash_max_amount, blink_duration);
                WhiteBox[2, 0].QueueFade(PhantomUtil.PhantomGetTimeMS() + blink_duration, flash_max_amount, 0.0f, blink_duration);
            }
            else if (reel == 3)
            {
                WhiteBox[3, 0].QueueFade(PhantomUtil.PhantomGetTimeMS(), flash_max_amount, blink_duration);
                WhiteBox[3, 0].QueueFade(PhantomUtil.PhantomGetTimeMS() + blink_duration, flash_max_amount, 0.0f, blink_duration);
            }
            else if (reel == 4)
            {
                WhiteBox[4, 0].QueueFade(PhantomUtil.PhantomGetTimeMS(), flash_max_amount, blink_duration);
                WhiteBox[4, 0].QueueFade(PhantomUtil.PhantomGetTimeMS() + blink_duration, flash_max_amount, 0.0f, blink_duration);
            }
            else if (reel == 5)
            {
                WhiteBox[0, 1].QueueFade(PhantomUtil.PhantomGetTimeMS(), flash_max_amount, blink_duration);
                WhiteBox[0, 1].QueueFade(PhantomUtil.PhantomGetTimeMS() + blink_duration, flash_max_amount, 0.0f, blink_duration);
            }
            else if (reel == 6)
            {
                WhiteBox[1, 1].QueueFade(PhantomUtil.PhantomGetTimeMS(), flash_max_amount, blink_duration);
                WhiteBox[1, 1].QueueFade(PhantomUtil.PhantomGetTimeMS() + blink_duration, flash_max_amount, 0.0f, blink_duration);
            }
            else if (reel == 7)
            {
                WhiteBox[2, 1].QueueFade(PhantomUtil.PhantomGetTimeMS(), flash_max_amount, blink_duration);
                WhiteBox[2, 1].QueueFade(PhantomUtil.PhantomGetTimeMS() + blink_duration, flash_max_amount, 0.0f, blink_duration);
            }
            else if (reel == 8)
            {
                WhiteBox[3, 1].QueueFade(PhantomUtil.PhantomGetTimeMS(), flash_max_amount, blink_duration);
                WhiteBox[3, 1].QueueFade(PhantomUtil.PhantomGetTimeMS() + blink_duration, flash_max_amount, 0.0f, blink_duration);
            }
            else if (reel == 9)
            {
                WhiteBox[4, 1].QueueFade(PhantomUtil.PhantomGetTimeMS(), flash_max_amount, blink_duration);
                WhiteBox[4, 1].QueueFade(PhantomUtil.PhantomGetTimeMS() + blink_duration, flash_max_amount, 0.0f, blink_duration);
            }
            else if (reel == 10)
            {
                WhiteBox[0, 2].QueueFade(PhantomUtil.PhantomGetTimeMS(), flash_max_amount, blink_duration);
                WhiteBox[0, 2].QueueFade(PhantomUtil.PhantomGetTimeMS() + blink_duration, flash_max_amount, 0.0f, blink_duration);
            }
            else if (reel == 11)
            {
                WhiteBox[1, 2].QueueFade(PhantomUtil.PhantomGetTimeMS(), flash_max_amount, blink_duration);
                WhiteBox[1, 2].QueueFade(PhantomUtil.PhantomGetTimeMS() + blink_duration, flash_max_amount, 0.0f, blink_duration);
            }
            else if (reel == 12)
            {
                WhiteBox[2, 2].QueueFade(PhantomUtil.PhantomGetTimeMS(), flash_max_amount, blink_duration);
                WhiteBox[2, 2].QueueFade(PhantomUtil.PhantomGetTimeMS() + blink_duration, flash_max_amount, 0.0f, blink_duration);
            }
            else if (reel == 13)
            {
                WhiteBox[3, 2].QueueFade(PhantomUtil.PhantomGetTimeMS(), flash_max_amount, blink_duration);
                WhiteBox[3, 2].QueueFade(PhantomUtil.PhantomGetTimeMS() + blink_duration, flash_max_amount, 0.0f, blink_duration);
            }
            else if (reel == 14)
            {
                WhiteBox[4, 2].QueueFade(PhantomUtil.PhantomGetTimeMS(), flash_max_amount, blink_duration);
                WhiteBox[4, 2].QueueFade(PhantomUtil.PhantomGetTimeMS() + blink_duration, flash_max_amount, 0.0f, blink_duration);
            }
        }
    }
}
