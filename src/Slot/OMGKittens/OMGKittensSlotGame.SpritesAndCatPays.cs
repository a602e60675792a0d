/*
 * Builds and positions the OMG Kittens sprites, runs the per-frame update of two reel sets that
 * spin side by side (the regular reels and the cat reels), pays the cat scatter, and starts each
 * bonus presentation. Each frame the paired reels update together and are released to stop from
 * left to right, each pair waiting until the pair before it has finished. After the base scatter
 * payout, a cat pass counts a left-anchored run of qualifying reels and decides between a
 * matching-cat pay, a five-of-a-kind picture pay and a mixed pay. It then records one winning line
 * and broadcasts a line-pay event. InitBonus dispatches on the current bonus ID and queues timed
 * fade, colour, scale and dummy actions on sprites that InitPhantomSprites created, most of them
 * hidden at fade level 0.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.OMGKittens
{
	public partial class OMGKittensSlotGame  : TORVOVANFiveReelSlotGame
	{

        /// <summary>
        /// Positions are given as values between 0 and 1, with (0.5, 0.5) used for the full-screen
        /// white fade. Sprites created at fade level 0 stay invisible until InitBonus or other code
        /// queues a fade on them.
        /// </summary>
        public override void InitPhantomSprites()
        {
            // The base setup runs first, so anything it builds exists before the game-specific
            // sprites below are created.
            base.InitPhantomSprites();

            // The reel frame starts fully visible at its minimum position. InitPostAssetVariables
            // later queues a scale change on it from 1 to 0.8.
            pSprite_ReelFrame = new PhantomSprite(pTexture_ReelFrame);
            pSprite_ReelFrame.SetMidPosition(pPoint_ReelFrameMinPos);
            pSprite_ReelFrame.SetFadeLevel(1f);


            pSprite_WinstackPanel = new PhantomSprite(pTexture_WinstackPanel);
            pSprite_WinstackPanel.SetMidPosition(new PhantomPoint(0.50039065f, 0.24305555f));
            pSprite_WinstackPanel.SetFadeLevel(1f);

            // Both line panels share one texture and are placed symmetrically about x = 0.5:
            // 0.2171875 + 0.7828125 = 1.0.
            pSprite_LeftLinePanel = new PhantomSprite(pTexture_LinePanel);
            pSprite_LeftLinePanel.SetMidPosition(new PhantomPoint(0.2171875f, 0.45625f));
            pSprite_LeftLinePanel.SetFadeLevel(1f);


            pSprite_RightLinePanel = new PhantomSprite(pTexture_LinePanel);
            pSprite_RightLinePanel.SetMidPosition(new PhantomPoint(0.7828125f, 0.45625f));
            pSprite_RightLinePanel.SetFadeLevel(1f);

            // The two line-text sprites mirror each other the same way: 0.20195313 + 0.7980469 ≈
            // 1.0.
            pSprite_LeftLineText = new PhantomSprite(pTexture_FortyLines);
            pSprite_LeftLineText.SetMidPosition(new PhantomPoint(0.20195313f, 0.46041667f));
            pSprite_LeftLineText.SetFadeLevel(1f);

            pSprite_RightLineText = new PhantomSprite(pTexture_FortyLines);
            pSprite_RightLineText.SetMidPosition(new PhantomPoint(0.7980469f, 0.46041667f));
            pSprite_RightLineText.SetFadeLevel(1f);

            pSprite_Logo = new PhantomSprite(pTileMap_Logo);
            pSprite_Logo.SetMidPosition(new PhantomPoint(0.50078124f, 0.14027777f));
            pSprite_Logo.SetFadeLevel(1f);

            //FIVE OF A KIND
            pSprite_FiveOfACat_Border5PP = new PhantomSprite(pTexture_FiveOfACat_Border);
            // The 5-pay border and the 4-pay border are each drawn twice at the same centre: once
            // additively and once as a normal underlay built from the same texture. The 3-pay
            // border has no such pair. InitBonus fades in only the 5-pay pair.
            pSprite_FiveOfACat_Border5PP.SetMidPosition(pPoint_FiveOfACat_BorderCenter);
            pSprite_FiveOfACat_Border5PP.SetFadeLevel(0f);
            pSprite_FiveOfACat_Border5PP.SetAdditive(true);
            pSprite_FiveOfACat_Border5PP_Underlay = new PhantomSprite(pTexture_FiveOfACat_Border);
            pSprite_FiveOfACat_Border5PP_Underlay.SetMidPosition(pPoint_FiveOfACat_BorderCenter);
            pSprite_FiveOfACat_Border5PP_Underlay.SetFadeLevel(0f);
            pSprite_FiveOfACat_Border3PP = new PhantomSprite(pTexture_FiveOfACat_Border3PP);
            pSprite_FiveOfACat_Border3PP.SetMidPosition(pPoint_PicturePay3Center);
            pSprite_FiveOfACat_Border3PP.SetFadeLevel(0f);
            pSprite_FiveOfACat_Border4PP = new PhantomSprite(pTexture_FiveOfACat_Border4PP);
            pSprite_FiveOfACat_Border4PP.SetMidPosition(pPoint_PicturePay4Center);
            pSprite_FiveOfACat_Border4PP.SetFadeLevel(0f);
            pSprite_FiveOfACat_Border4PP.SetAdditive(true);
            pSprite_FiveOfACat_Border4PP_Underlay = new PhantomSprite(pTexture_FiveOfACat_Border4PP);
            pSprite_FiveOfACat_Border4PP_Underlay.SetMidPosition(pPoint_PicturePay4Center);
            pSprite_FiveOfACat_Border4PP_Underlay.SetFadeLevel(0f);


            // All three cat backgrounds and all three cats share pPoint_CatAndBGCenter. InitBonus
            // fades in only the set that matches the image in row 1 of cat reel 0.
            pSprite_FiveOfACat_TigerBG = new PhantomSprite(pTexture_FiveOfACat_TigerBG);
            pSprite_FiveOfACat_TigerBG.SetMidPosition(pPoint_CatAndBGCenter);
            pSprite_FiveOfACat_TigerBG.SetFadeLevel(0f);

            pSprite_FiveOfACat_BubblesBG = new PhantomSprite(pTexture_FiveOfACat_BubblesBG);
            pSprite_FiveOfACat_BubblesBG.SetMidPosition(pPoint_CatAndBGCenter);
            pSprite_FiveOfACat_BubblesBG.SetFadeLevel(0f);

            pSprite_FiveOfACat_WhiskersBG = new PhantomSprite(pTexture_FiveOfACat_WhiskersBG);
            pSprite_FiveOfACat_WhiskersBG.SetMidPosition(pPoint_CatAndBGCenter);
            pSprite_FiveOfACat_WhiskersBG.SetFadeLevel(0f);


            pSprite_FiveOfACat_Tiger = new PhantomSprite(pTexture_FiveOfACat_Tiger);
            pSprite_FiveOfACat_Tiger.SetMidPosition(pPoint_CatAndBGCenter);
            pSprite_FiveOfACat_Tiger.SetFadeLevel(0f);

            pSprite_FiveOfACat_Bubbles = new PhantomSprite(pTexture_FiveOfACat_Bubbles);
            pSprite_FiveOfACat_Bubbles.SetMidPosition(pPoint_CatAndBGCenter);
            pSprite_FiveOfACat_Bubbles.SetFadeLevel(0f);

            pSprite_FiveOfACat_Whiskers = new PhantomSprite(pTexture_FiveOfACat_Whiskers);
            pSprite_FiveOfACat_Whiskers.SetMidPosition(pPoint_CatAndBGCenter);
            pSprite_FiveOfACat_Whiskers.SetFadeLevel(0f);


            //Colorful Sparks
            pSprite_ColorSparks = new PhantomSprite(pAnimTileMap_FiveOfACat_ColorSparks);
            // Both spark layers start hidden. The five-of-a-cat bonus fades them in and starts
            // their animation at the same moment.
            pSprite_ColorSparks.SetMidPosition(pPoint_FiveOfACat_SparksCenter);
            pSprite_ColorSparks.SetFadeLevel(0f);

            //White Sparks
            pSprite_WhiteSparks = new PhantomSprite(pAnimTileMap_FiveOfACat_WhiteSparks);
            pSprite_WhiteSparks.SetMidPosition(pPoint_FiveOfACat_SparksCenter);
            pSprite_WhiteSparks.SetFadeLevel(0f);


            // The anticipation effect is created hidden here and is not shown by any code in this
            // file.
            pSprite_AnticipationEffect = new PhantomSprite(anticipationAnimatingTileMap);
            pSprite_AnticipationEffect.SetMidPosition(pPoint_AnticipationCenter);
            pSprite_AnticipationEffect.SetFadeLevel(0f);

            //MULTIPLIER SPRITES
            pSprite_FiveOfACat_MPBackground = new PhantomSprite(pTexture_FiveOfACat_MPBackground);
            // The multiplier background and the animated multiplier share a centre. They are faded
            // in only when iFifthCatMultiplier is greater than 1.
            pSprite_FiveOfACat_MPBackground.SetMidPosition(pPoint_FiveOfACat_MultiplierAndBGCenter);
            pSprite_FiveOfACat_MPBackground.SetFadeLevel(0f);
            pSprite_FiveOfACat_Multiplier = new PhantomSprite(pAnimTileMap_FiveOfACat_Multipliers);
            pSprite_FiveOfACat_Multiplier.SetMidPosition(pPoint_FiveOfACat_MultiplierAndBGCenter);
            pSprite_FiveOfACat_Multiplier.SetFadeLevel(0f);


            //SMALL CORNER PAWS
            for (int i=0;i<4;i++){
                // pSprite_FiveOfACat_SmallPawContainer, pSprite_FiveOfACat_SmallPaw and
                // pPoint_SmallPawCoords are not allocated here. Each must already hold at least
                // four entries, or this loop throws.
                pSprite_FiveOfACat_SmallPawContainer[i] = new PhantomSprite(pTexture_FiveOfACat_SmallPawContainer);
                pSprite_FiveOfACat_SmallPawContainer[i].SetMidPosition(pPoint_SmallPawCoords[i]);
                pSprite_FiveOfACat_SmallPawContainer[i].SetFadeLevel(0f);
                pSprite_FiveOfACat_SmallPaw[i] = new PhantomSprite(pTexture_FiveOfACat_SmallPaw);
                pSprite_FiveOfACat_SmallPaw[i].SetMidPosition(pPoint_SmallPawCoords[i]);
                pSprite_FiveOfACat_SmallPaw[i].SetFadeLevel(0f);

            }
            // Flips let one texture serve all four corners: index 0 is unflipped, 1 is flipped
            // horizontally, 2 is flipped both ways, and 3 is flipped vertically. Container and paw
            // get identical flips so each paw stays aligned with its container.
            pSprite_FiveOfACat_SmallPawContainer[1].SetHorizontalFlip(true);
            pSprite_FiveOfACat_SmallPawContainer[2].SetHorizontalFlip(true);
            pSprite_FiveOfACat_SmallPawContainer[2].SetVerticalFlip(true);
            pSprite_FiveOfACat_SmallPawContainer[3].SetVerticalFlip(true);
            pSprite_FiveOfACat_SmallPaw[1].SetHorizontalFlip(true);
            pSprite_FiveOfACat_SmallPaw[2].SetHorizontalFlip(true);
            pSprite_FiveOfACat_SmallPaw[2].SetVerticalFlip(true);
            pSprite_FiveOfACat_SmallPaw[3].SetVerticalFlip(true);

            // The bonus text sprite starts with empty text at half scale. It is not faded, so it
            // shows as soon as text is set.
            pSprite_BonusFont = new PhantomSprite(string.Empty, pFont_LetteredFont);
            pSprite_BonusFont.SetMidPosition(new PhantomPoint(0.50078124f, 0.125f));
            pSprite_BonusFont.SetScale(0.5f);

			//MIXED SYMBOLS
            pSprite_FeatureReelOverlays = new PhantomSprite[4];
            // Four reel overlays share the feature tile map at 0.8 scale.
            // pPoint_FeatureReelPosition must hold at least four points.
            for (int i = 0; i < 4; ++i)
            {
                pSprite_FeatureReelOverlays[i] = new PhantomSprite(pTileMap_FeatureOverlays);
                pSprite_FeatureReelOverlays[i].SetMidPosition(pPoint_FeatureReelPosition[i]);
                pSprite_FeatureReelOverlays[i].SetFadeLevel(0);
                pSprite_FeatureReelOverlays[i].SetScale(0.8f);
            }
            // Top overlay i is pinned to tile i, so the three overlays show tiles 0, 1 and 2.
            // pSprite_FeatureFont is not allocated here and needs at least three entries.
            pSprite_FeatureTopOverlays = new PhantomSprite[3];
            for (int i=0;i<3;++i){
                pSprite_FeatureTopOverlays[i] = new PhantomSprite(pTileMap_FeatureOverlays);
                pSprite_FeatureTopOverlays[i].SetFadeLevel(0);
                pSprite_FeatureTopOverlays[i].SetXScale(0.75f);
                pSprite_FeatureTopOverlays[i].SetYScale(0.54f);
                pSprite_FeatureTopOverlays[i].SetCurrentTile(i);
                pSprite_FeatureFont[i] = new PhantomSprite(string.Empty, pFont_LetteredFont);
                pSprite_FeatureFont[i].SetScale(0.3f);

            }
            // Each label is placed at its overlay point plus 0.2 in y, the same offset the
            // overlays receive below, so each label sits on its overlay.
            pSprite_FeatureFont[0].SetMidPosition(new PhantomPoint(pPoint_FeatureTopOverlays[0].x, pPoint_FeatureTopOverlays[0].y+0.2f));
            pSprite_FeatureFont[1].SetMidPosition(new PhantomPoint(pPoint_FeatureTopOverlays[1].x, pPoint_FeatureTopOverlays[1].y+0.2f));
            pSprite_FeatureFont[2].SetMidPosition(new PhantomPoint(pPoint_FeatureTopOverlays[2].x, pPoint_FeatureTopOverlays[2].y+0.2f));
			pSprite_FeatureFont[1].SetScale(0.3f);

            // Only the middle label is limited to a drawing width.
            pSprite_FeatureFont[1].SetDrawWithinWidth(0.1736111f);


			pSprite_FeatureTopOverlays[0].SetMidPosition(new PhantomPoint(pPoint_FeatureTopOverlays[0].x, pPoint_FeatureTopOverlays[0].y+.2f));
            pSprite_FeatureTopOverlays[1].SetMidPosition(new PhantomPoint(pPoint_FeatureTopOverlays[1].x, pPoint_FeatureTopOverlays[1].y + .2f));
            pSprite_FeatureTopOverlays[2].SetMidPosition(new PhantomPoint(pPoint_FeatureTopOverlays[2].x, pPoint_FeatureTopOverlays[2].y + .2f));
            

            // The flash uses the same 0.75 × 0.54 scale as the top overlays, so it matches one
            // overlay in size. It is placed at the first overlay point without the +0.2 offset.
            pSprite_FeatureTopFlash = new PhantomSprite(pTexture_FeatureTopOverlayFlash);
            pSprite_FeatureTopFlash.SetFadeLevel(0);
            pSprite_FeatureTopFlash.SetXScale(0.75f);
            pSprite_FeatureTopFlash.SetYScale(0.54f);
            pSprite_FeatureTopFlash.SetMidPosition(pPoint_FeatureTopOverlays[0]);

            //ICE AND FIRE
            for (int i = 0; i < 4; ++i)
            {
                // Fireballs and their underlays get no position here. pSprite_Fireball and
                // pSprite_Fireball_Underlay each need at least four entries.
                pSprite_Fireball[i] = new PhantomSprite(pTileMap_Fireball);
                pSprite_Fireball[i].SetFadeLevel(0f);
                pSprite_Fireball_Underlay[i] = new PhantomSprite(pTileMap_Fireball);
                pSprite_Fireball_Underlay[i].SetFadeLevel(0);
            }
			
            pSprite_TouchToStart = new PhantomSprite(pTexture_TouchToStart);
            pSprite_TouchToStart.SetMidPosition(new PhantomPoint(0.5f, 0.43333334f));
            pSprite_TouchToStart.SetFadeLevel(0f);
            // The small white texture is scaled 500 times about the centre. The mixed-symbols
            // bonus fades it in and out as a flash.
            pSprite_WhiteSquareFade = new PhantomSprite(pTexture_WhiteSquareFade);
            pSprite_WhiteSquareFade.SetMidPosition(new PhantomPoint(0.5f, 0.5f));
            pSprite_WhiteSquareFade.SetScale(500f);
            pSprite_WhiteSquareFade.SetFadeLevel(0f);

            // The same white texture, scaled 200 times and rotated 90 degrees at the frame's
            // maximum position, serves as a separate hider sprite.
            pSprite_MixedBackgroundHider = new PhantomSprite(pTexture_WhiteSquareFade);
            pSprite_MixedBackgroundHider.SetMidPosition(pPoint_ReelFrameMaxPos);
            pSprite_MixedBackgroundHider.SetScale(200f);
            pSprite_MixedBackgroundHider.SetFadeLevel(0f);
            pSprite_MixedBackgroundHider.SetRotation(90);

            for (int i = 0; i < 5; ++i)
            {
                // Five grid blocks are 0.255 wide by 0.17 high. Blocks 1 and 3 are then narrowed
                // to 0.25, just below.
                pSprite_GridBlocks[i] = new PhantomSprite(pTexture_WhiteSquareFade);
                pSprite_GridBlocks[i].SetFadeLevel(0f);
                pSprite_GridBlocks[i].SetXScale(0.255f);
                pSprite_GridBlocks[i].SetYScale(0.17f);
            }
            pSprite_GridBlocks[1].SetXScale(0.25f);
            pSprite_GridBlocks[3].SetXScale(0.25f);

            for (int i = 0; i < 5; ++i)
            {
                // Cat grid blocks are wider and much taller (0.26 × 0.74) than the regular grid
                // blocks. pSprite_CatGridBlocks needs at least five entries.
                pSprite_CatGridBlocks[i] = new PhantomSprite(pTexture_WhiteSquareFade);
                pSprite_CatGridBlocks[i].SetFadeLevel(0f);
                pSprite_CatGridBlocks[i].SetXScale(0.26f);
                pSprite_CatGridBlocks[i].SetYScale(0.74f);
            }

            pSprite_GridText = new PhantomSprite(pTileMap_GridText);
            pSprite_GridText.SetMidPosition(0.3328125f, 0.10208333f);
            pSprite_GridText.SetFadeLevel(0f);
            pSprite_Grid = new PhantomSprite(pTexture_Grid);
            pSprite_Grid.SetMidPosition(new PhantomPoint(0.33242187f, 0.14097223f));
            pSprite_Grid.SetFadeLevel(0f);

            pSprite_PaysText = new PhantomSprite(pTexture_PaysText);
            pSprite_PaysText.SetMidPosition(new PhantomPoint(0.65117186f, 0.10208333f));
            pSprite_PaysText.SetFadeLevel(0f);
            // The paid-amount text starts empty. Its width limit is applied at half scale.
            pSprite_AmountPaidText = new PhantomSprite(string.Empty, pFont_LetteredFont);
            pSprite_AmountPaidText.SetMidPosition(new PhantomPoint(0.64921874f, 0.13958333f));
            pSprite_AmountPaidText.SetDrawWithinWidth(0.25694445f);
            pSprite_AmountPaidText.SetScale(0.5f);

            pSprite_GridLineText = new PhantomSprite(string.Empty, pFont_LetteredFont);
            pSprite_GridLineText.SetMidPosition(new PhantomPoint(0.3515625f, 0.09791667f));
            pSprite_GridLineText.SetScale(0.2f);

            // pCoinSpray is not created here, so it must already exist when this runs.
            pCoinSpray.SetMidPosition(0.5f, 0.5208333f);

            // These sprites have no image. The scaler carries the scale used for winning symbols
            // in UpdateGameObjects, and the dummy timer receives the dummy actions queued in
            // InitBonus.
            pSprite_WinningSymbolScaler = new PhantomSprite();
            pSprite_DummyTimer = new PhantomSprite();

            pSpriteSounds = new PhantomSprite();
            pSprite_FifthReelChanger = new PhantomSprite();
        }

        public override void InitPhantomFonts()
        {
            base.InitPhantomFonts();
        }
        public override void InitPhantomTexts()
        {
            base.InitPhantomTexts();
        }

        /// <summary>
        /// Free-spin probabilities are set for both reel sets, with the cat reels given a true
        /// flag. Unlike most overrides here, this does not call the base version.
        /// </summary>
        public override void InitFreeSpinReelProbs()
        {
            mathModel.InitFreeSpinReelProbs(slotReels);
            mathModel.InitFreeSpinCatReelProbs(pSlotReels_Cats, true);

        }
        /// <summary>
        /// Left empty, so message-text requests are dropped for this game.
        /// </summary>
        public override void SetMessageText(string text, PhantomColor color)
        {
        }

        /// <summary>
        /// Cheat buttons and scaling variables are set up after the base post-asset setup. The reel
        /// frame then gets a queued scale from 1 to 0.8 that starts now and has a duration of 0.
        /// </summary>
        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();

            InitCheatButtons();
            InitScalingVariables();
            pSprite_ReelFrame.QueueScale(PhantomUtil.PhantomGetTimeMS(), 1f, 0.8f, 0f);

        }

        public override void UpdateGame()
        {
            base.UpdateGame();



        }

        public override void UpdateGameState()
        {
            base.UpdateGameState();
        }



        /// <summary>
        /// The base version is not called. A regular reel and its cat reel are updated only when
        /// both are non-null; the saved pairs follow the same rule.
        /// </summary>
        public override void UpdateGameObjects()
        {
            for (int i = 0; i < m_iNumberOfReels; ++i)
            {
                if (pSlotReels_Cats[i] != null && slotReels[i] != null)
                {
                    pSlotReels_Cats[i].Update();
                    slotReels[i].Update();
                }
                if (pSlotReels_SavedCats[i] != null && m_SavedReels[i] != null)
                {
                    pSlotReels_SavedCats[i].Update();
                    m_SavedReels[i].Update();
                }
            }


            //CATS SPIN STOP
            slotReels[0].SetOKToStopSpinning(true);
            // Reel pair 0 may stop as soon as it likes. This is set again on every frame.
            pSlotReels_Cats[0].SetOKToStopSpinning(true);


            // Pair i + 1 is released only after both reels of pair i report done. The bound
            // m_iNumberOfReels - 1 keeps i + 1 in range. With 5 reels, i runs from 0 to 3 and
            // releases pairs 1 to 4 in turn.
            for (int i = 0; i < m_iNumberOfReels - 1; ++i)
            {
                if (pSlotReels_Cats[i].IsDoneSpinning() && slotReels[i].IsDoneSpinning())
                {
                    pSlotReels_Cats[i + 1].SetOKToStopSpinning(true);
                    slotReels[i + 1].SetOKToStopSpinning(true);
                
                }
            }


            // Only the first animatingSymbolCount entries are updated. Entries past that count are
            // ignored.
            for (int i = 0; i < animatingSymbolCount; ++i)
            {
         
                    animatingSymbols[i].Update();
          
            }

            //*********************
            // FOR BIG WINS
            //*********************
            if (m_eGameState != GameStates.SHOWING_PAYOUTS)
            {
                // Outside the payout display, the scaler drops its queued actions and copies the
                // reel frame's current scale.
                pSprite_WinningSymbolScaler.ClearActionsQueue();
                pSprite_WinningSymbolScaler.SetScale(pSprite_ReelFrame.GetScale());
            }

            // While the frame scale is strictly between 0.8 and 1.0, the scaler copies it and
            // bScalingDown is set. Once the frame leaves that range, the scaler's actions have
            // finished and payouts are showing, the flag clears and the overlay symbols are
            // refreshed once. Example: at a frame scale of 0.9 the scaler copies 0.9; when the
            // frame reaches exactly 0.8, the else branch fires.
            if (pSprite_ReelFrame.GetScale() < 1.0f && pSprite_ReelFrame.GetScale() > 0.8f)
            {
                pSprite_WinningSymbolScaler.ClearActionsQueue();
                pSprite_WinningSymbolScaler.SetScale(pSprite_ReelFrame.GetScale());
                bScalingDown = true;
            }
            else if (bScalingDown && pSprite_WinningSymbolScaler.ActionsComplete() && m_eGameState == GameStates.SHOWING_PAYOUTS)
            {
                bScalingDown = false;
                UpdateOverlaySymbols();
            }
        }

        public override void Draw()
        {
            base.Draw();
        }


        public override void InitReelProbs()
        {
            base.InitReelProbs();
            // The base reel probabilities are set up first; the math model then sets probabilities
            // on the regular reels.
            mathModel.InitReelProbs(slotReels);

        }
        public void InitCatReelProbs(bool bRandomizeCats)
        {
            // The randomize flag passes straight through to the math model, for the cat reels
            // only.
            mathModel.InitCatReelProbs(pSlotReels_Cats, bRandomizeCats);
        }

        public override int GetWildSymbol()
        {
            return OMGK_SYMBOL_DUMMY_WILD; 
        }

        /// <summary>
        /// These fixed values are what the base class queries: first symbol 0, last symbol 19, 37
        /// symbols in all, scatter symbol 15.
        /// </summary>
        public override int GetFirstSymbol()
        {
            return 0;
        }
        public override int GetLastSymbol()
        {
            return 19;
        }
        public override int GetSymbolCount()
        {
            return 37;
        }
        public override int GetScatterSymbol()
        {
            return 15;
        }


        /// <summary>
        /// This reads row 1 of the cat reel, not the regular reel. It returns false for a blank or
        /// for 16, the value GetBonusSymbol returns, and true for anything else.
        /// </summary>
        private bool IsSymbolACat(int reel)
        {
            if (GetCatSymbolImageIndex(reel, 1) == OMGK_SYMBOL_BLANK || GetCatSymbolImageIndex(reel, 1) == 16) return false; return true;
        }

        /// <summary>
        /// Unlike IsSymbolACat, this compares row 1 of the regular reels.
        /// </summary>
        private bool AreCatsSame(int iCurReel, int iLastReel)
        {
            if (GetSymbolImageIndex(iCurReel, 1) == GetSymbolImageIndex(iLastReel, 1)) return true; return false;
        }

        private void DoCatScatterPayout()
        {
            // numScatters counts a run that starts at reel 0. A qualifying reel adds to it only if
            // every reel to its left was counted.
            int numScatters = 0;
            bool bAllMatch = true;
            bool bIsACat = false;
            bool bIsMixed = false;

            for (int i = 0; i < m_iNumberOfReels; ++i)
            {
                if (IsSymbolACatOrBonus(GetSymbolImageIndex(i, 1)))
                {
                    // Example: if reels 0, 1 and 3 qualify, the count is 2. Reel 2 breaks the run,
                    // and reel 3 would need a count of 3.
                    if (i == 0) { numScatters++; }
                    else if (i == 1 && numScatters == 1) { numScatters++; }
                    else if (i == 2 && numScatters == 2) { numScatters++; }
                    else if (i == 3 && numScatters == 3) { numScatters++; }
                    else if (i == 4 && numScatters == 4) { 
                        
                        // The fifth reel also needs a cat on the cat reel to count. If it
                        // qualifies on the regular reel but not on the cat reel, the result is
                        // flagged as mixed instead of counted.
                        if (IsSymbolACat(i))
                        {
                            numScatters++;
                            // bAddCatMultiplier is set when the fifth cat-reel image is 0, 4 or 8
                            // and iCatThatisMultiplier is 0, 1 or 2 respectively.
                            if (GetCatSymbolImageIndex(i, 1) == 0 && iCatThatisMultiplier == 0) { bAddCatMultiplier = true; }
                            else if (GetCatSymbolImageIndex(i, 1) == 4 && iCatThatisMultiplier == 1) { bAddCatMultiplier = true; }
                            else if (GetCatSymbolImageIndex(i, 1) == 8 && iCatThatisMultiplier == 2) { bAddCatMultiplier = true; }
                        }
                        else
                        {
                            bIsMixed = true;
                        }
                    }

                    // This runs for every qualifying reel, even after the counted run has broken.
                    // Once a comparison fails, bAllMatch stays false and bIsACat keeps false. A 16
                    // on regular reel 4 is treated as a match.
                    if (i > 0 && bAllMatch)
                    {
                        if (i == 4 && bAllMatch && GetSymbolImageIndex(4, 1) == 16)
                        {
                            bIsACat = true;
                        }
                        else
                        {
                            bAllMatch = AreCatsSame(i, i - 1);
                            bIsACat = bAllMatch;
                        }
                    }
                }
            }

            long creditsWon;
            // The first two branches compute the same payout, but a five-count cat match also sets
            // bShowingPicturePay. The scatter payout is scaled by the bet per line.
            if (bIsACat && numScatters == 5)
            {
                bShowingPicturePay = true;
                creditsWon = mathModel.GetCatScatterPayout(numScatters, true) * m_iBetPerLine;
            }
            else if(bIsACat)
            {
                creditsWon = mathModel.GetCatScatterPayout(numScatters, true) * m_iBetPerLine;
            }
            else
            {
                creditsWon = mathModel.GetCatScatterPayout(numScatters, false) * m_iBetPerLine;
            }

            WinningLineInfo winningInfo = new WinningLineInfo();

            // A zero payout adds no winning line and broadcasts no event.
            if (creditsWon > 0)
            {
                winningInfo.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                winningInfo.paylineIndex = -1;
                winningInfo.payboxColor = SlotUtilityFunctions.GetScatterPayboxColor(m_eSlotType);
                // Example: a scatter payout of 50 with a bet per line of 2 gives creditsWon = 100.
                // With a payout multiplier of 2 and a power multiplier of 1, the line records 200.
                winningInfo.creditsWon = creditsWon * GetMultiplierForPayout() * m_iPowerMultiplier;
                winningInfo.winningSymbolCount = numScatters;
                winningInfo.ClearWinningSymbols();
                winningInfo.AddWinningSymbol(GetScatterSymbol());
                // Non-blank cells of the cat reels are highlighted across the counted reels. A
                // mixed result widens the highlight to all five reels, even when the count is
                // smaller.
                int symbolRange = numScatters;
                if (bIsMixed) { symbolRange = 5; }

                for (int reel = 0; reel < symbolRange; ++reel)
                {
                    // Rows are walked from 1 to the row count inclusive.
                    for (int row = 1; row <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); ++row)
                    {
                        if (GetCatSymbolImageIndex(reel, row) != OMGK_SYMBOL_BLANK)
                        {
                            winningInfo.AddSymbolOfInterest(reel, row);
                        }
                    }
                }

                winningInfo.text = GetScatterPaidText(winningInfo.creditsWon);
                AddWinningLine(winningInfo);

                int animIndex;
                // For a cat match, the animation index comes from iSymbolRank at the regular image
                // in row 1 of reel 0: 0, 4 or 8. Any other image gives -1. A non-matching result
                // uses iSymbolRank[37]. Only counts of 4 and 5 are logged.
                if (bIsACat)
                {
                    if (GetSymbolImageIndex(0, 1) == 0)
                    {
                        animIndex = iSymbolRank[0];
                        if (numScatters == 4) { Debug.Log("Achievement Broadcast: #1 Tiger Four of a Kind."); }
                        else if (numScatters == 5) { Debug.Log("Achievement Broadcast: #9 Tiger Five of a Kind."); }
                    }
                    else if (GetSymbolImageIndex(0, 1) == 4)
                    {
                        animIndex = iSymbolRank[4];
                        if (numScatters == 4) { Debug.Log("Achievement Broadcast: #2 Bubbles Four of a Kind."); }
                        else if (numScatters == 5) { Debug.Log("Achievement Broadcast: #10 Bubbles Five of a Kind."); }
                    }
                    else if (GetSymbolImageIndex(0, 1) == 8)
                    {
                        animIndex = iSymbolRank[8];
                        if (numScatters == 4) { Debug.Log("Achievement Broadcast: #3 Whiskers Four of a Kind."); }
                        else if (numScatters == 5) { Debug.Log("Achievement Broadcast: #11 Whiskers Five of a Kind."); }
                    }
                    else
                    {
                        animIndex = -1;
                    }
                }
                else
                {
                    animIndex = iSymbolRank[37];
                    if (numScatters == 4) { Debug.Log("Achievement Broadcast: #4 Mixed Four of a Kind."); }
                    else if (numScatters == 5) { Debug.Log("Achievement Broadcast: #12 Mixed Five of a Kind."); }
                }

                // The event is broadcast even when animIndex is -1.
                SlotEventDispatcher.Broadcast(new SlotEventLinePay(animIndex, winningInfo.winningSymbolCount, m_bDoingFreeSpins));
            }
        }

        public override void SetScatterPayout()
        {
            // The base scatter payout runs before the cat pass, and each can add its own winning
            // line.
            base.SetScatterPayout();
            DoCatScatterPayout();
           
        }


        protected override long GetScatterSymbolPayout(int symbol, int count)
        {
            // This ignores the base lookup path and multiplies the symbol payout by the bet per
            // line.
            return GetSymbolPayout(symbol, count)*m_iBetPerLine;
        }

        public override int GetBonusSymbol()
        {
            // 16 is also the value IsSymbolACat rejects.
            return 16;
        }

        public override void InitBonusTriggered()
        {
            base.InitBonusTriggered();
        }
        public override void InitBonus()
        {
            base.InitBonus();

            // iCurrentTime keeps the original start time. iStartMS itself is advanced later, by
            // the border loop and by the mixed-symbols timeline.
            float iStartMS = PhantomUtil.PhantomGetTimeMS();
            float iCurrentTime = iStartMS;
            float iDefaultActionTime = 500f;


            if (GetCurrentBonusID() == (int)OMGKittensBonus.FIVE_OF_A_CAT)
            {
                // With insta-spins enabled, all animation is skipped and only the payout status is
                // checked.
                if (!bInstaSpinsEnabled)
                {
                    bUsesCustomBigWin = true;
                    // Each fade here goes from 0 to 1 over 250 ms, starting at the bonus start.
                    pSprite_FiveOfACat_Border5PP.QueueFade(iStartMS, 0f, 1.0f, 250f);
                    pSprite_FiveOfACat_Border5PP_Underlay.QueueFade(iStartMS, 0f, 1.0f, 250f);


                    pSprite_ColorSparks.QueueFade(iStartMS, 0f, 1.0f, 250f);
                    pSprite_WhiteSparks.QueueFade(iStartMS, 0f, 1.0f, 250f);
                    pSprite_ColorSparks.QueueStartAnimation(iStartMS);
                    pSprite_WhiteSparks.QueueStartAnimation(iStartMS);

                    //Multipliers
                    if (iFifthCatMultiplier > 1)
                    {
                        pSprite_FiveOfACat_MPBackground.QueueFade(iStartMS, 0f, 1.0f, 250f);
                        pSprite_FiveOfACat_Multiplier.QueueFade(iStartMS, 0f, 1.0f, 250f);

                        // Multiplier to frame: 2 → 0, 3 → 1, 5 → 2, 10 → 3, 100 → 4. Any other
                        // value leaves the index at -1. The index is passed for every frame
                        // argument, so a multiplier of 10 pins playback to frame 3.
                        int iFrameIndex = -1;
                        switch (iFifthCatMultiplier)
                        { 
                            case 2: iFrameIndex = 0; break;
                            case 3: iFrameIndex = 1; break;
                            case 5: iFrameIndex = 2; break;
                            case 10: iFrameIndex = 3; break;
                            case 100: iFrameIndex = 4; break;
                        }
                        pAnimTileMap_FiveOfACat_Multipliers.SetPlaybackInfo(iFrameIndex, iFrameIndex, 16, false, 0, iFrameIndex, iFrameIndex);
                        pSprite_FiveOfACat_Multiplier.QueueStartAnimation(iStartMS);
                    }

                    // Each paw cycles through six colours, 500 ms each, wrapping from colour 5
                    // back to 0, for 3000 ms in all. Every paw starts at iCurrentTime, so the four
                    // paws stay in step.
                    for (int i = 0; i < 4; ++i)
                    {
                        pSprite_FiveOfACat_SmallPawContainer[i].QueueFade(iStartMS, 0f, 1.0f, 250f);
                        pSprite_FiveOfACat_SmallPaw[i].QueueFade(iStartMS, 0f, 1.0f, 250f);
                        float iTempMS = iCurrentTime;
                        for (int j = 0; j < 6; ++j)
                        {

                            int iNextColor = j + 1 < 6 ? j + 1 : 0;
                            pSprite_FiveOfACat_SmallPaw[i].QueueColorShift(iTempMS, pColor_BorderColors[j], pColor_BorderColors[iNextColor], iDefaultActionTime);
                            iTempMS += iDefaultActionTime;
                        }
                    }

                    // Three independent checks on row 1 of cat reel 0 choose the background:
                    // images 0, 4 and 8 map to particle sets 0, 1 and 2.
                    if (GetCatSymbolImageIndex(0, 1) == 0)
                    {

                        pSprite_FiveOfACat_TigerBG.QueueFade(iStartMS, 0f, 1.0f, 250f);
                        pSprite_FiveOfACat_Tiger.QueueFade(iStartMS, 0f, 1.0f, 250f);
                        PopulateBackgroundParticles(0);
                    }

                    if (GetCatSymbolImageIndex(0, 1) == 4)
                    {
                        pSprite_FiveOfACat_BubblesBG.QueueFade(iStartMS, 0f, 1.0f, 250f);
                        pSprite_FiveOfACat_Bubbles.QueueFade(iStartMS, 0f, 1.0f, 250f);
                        PopulateBackgroundParticles(1);
                    }

                    if (GetCatSymbolImageIndex(0, 1) == 8)
                    {

                        pSprite_FiveOfACat_WhiskersBG.QueueFade(iStartMS, 0f, 1.0f, 250f);
                        pSprite_FiveOfACat_Whiskers.QueueFade(iStartMS, 0f, 1.0f, 250f);
                        PopulateBackgroundParticles(2);
                    }
  


                    // The border runs through the same six colours back to back, at start, +500, …
                    // +2500 ms. This loop comes last, so advancing iStartMS delays nothing else.
                    for (int i = 0; i < 6; ++i)
                    {

      
                        int iNextColor = i + 1 < 6 ? i + 1 : 0;

                        pSprite_FiveOfACat_Border5PP.QueueColorShift(iStartMS, pColor_BorderColors[i], pColor_BorderColors[iNextColor], iDefaultActionTime);
                        iStartMS += iDefaultActionTime;
                    }
 
                    CheckPayoutStatus();
                }
                else
                {
                    CheckPayoutStatus();
                }


                
            }
            else if (GetCurrentBonusID() == (int)OMGKittensBonus.FIVE_CATS)
            {
                if (!bInstaSpinsEnabled)
                {
                    // The transition starts, the sub-state becomes ready-to-spin, and every reel's
                    // cheat value is reset to -1.
                    SetupTransInA(iStartMS);
                    eSubGameState = (int)CatState.SPINNING_READY;
                    for (int i = 0; i < OMGK_NUM_REELS; ++i) { iReelCheat[i] = -1; }
                }
                else
                {
                    CheckPayoutStatus();
                }
            }
            else if (GetCurrentBonusID() == (int)OMGKittensBonus.WHISKERS_BONUS)
            {
                // The bonus win is the stored whiskers credit amount, with no animation in either
                // spin mode.
                m_i64BonusWinAmount = i64WhiskersBonusCredits;
                CheckPayoutStatus();

            }
            else if (GetCurrentBonusID() == (int)OMGKittensBonus.MIXED_SYMBOLS)
            {


                // The whiskers flag and the free-spin multiplier are reset before the insta-spin
                // check, so they are reset in both modes.
                bThereIsWhiskers = false;
                iFreeSpinMultiplier = 1;


                if (bInstaSpinsEnabled)
                {
                    CheckPayoutStatus();
                    return;
                }


    
                // Timeline: at t the flash fades in over 250 ms. At t + 250 the top overlays and
                // labels are hidden, their text is cleared, and the logo fades in over 50 ms. At t
                // + 500 the flash fades out.
                pSprite_WhiteSquareFade.QueueFade(iStartMS, 0f, 1.0f, 250f);
                iStartMS += 250;

                for (int i = 0; i < 3; ++i)
                {
                    pSprite_FeatureTopOverlays[i].QueueFade(iStartMS, 0f, 0f);
                    pSprite_FeatureFont[i].QueueFade(iStartMS, 0f, 0f);
                    pSprite_FeatureFont[i].SetText(string.Empty);
                }

                pSprite_Logo.QueueFade(iStartMS, 0f, 1.0f, 50f);

                iStartMS += 250;

                pSprite_WhiteSquareFade.QueueFade(iStartMS, 1.0f, 0.0f, 250f);




                // Clearing the frame's queue stops an earlier queued scale from competing with
                // this one. The shrink then runs from the current scale to 0.8 over 250 ms.
                pSprite_ReelFrame.ClearActionsQueue();
                pSprite_ReelFrame.QueueScale(iStartMS, pSprite_ReelFrame.GetScale(), 0.8f, 250f);

                pSprite_DummyTimer.QueueDummyAction(iStartMS, 0f);

                // The sub-state is set with a raw 2 rather than a CatState member.
                eSubGameState = 2;
                
            }
            else if (GetCurrentBonusID() == (int)OMGKittensBonus.CHOICE)
            {
                // Overlays and pay graphics are cleared before the insta-spin check, so they are
                // gone in both modes.
                pSprites_WinningSymbolOverlay.Clear();
                pSprites_WinningSymbolShadowOverlay.Clear();
                pSprites_WinningSymbolShadowOutlineOverlay.Clear();
                FadeOutPicturePay();
                FadeOutMixedPayGraphics();

                if (bInstaSpinsEnabled)
                {
                    CheckPayoutStatus();
                    return;
                }

                // The dummy timer receives a 5000 ms action starting at the bonus start.
                pSprite_DummyTimer.QueueDummyAction(iStartMS, 5000); //QUEUE FOR UPDATE


            }
        }


    }
}
