/*
 * Sets up and runs a single-payline, three-reel mechanical slot game. The Init overrides depend on
 * each other. InitializeAssetMaps creates assetMap, which most of the others read. InitReelSets
 * needs pSymbols, pRects_Reel and the custom math model, and InitPhantomSprites reads the base
 * reel set's clip rect and reel count. During play, each landed reel briefly shows a dimmer
 * underlay behind landed SYMBOL_A symbols and then stops the next reel, so the reels stop one
 * after another. The update and render overrides tick and draw those underlays and the reel
 * overlay sprite.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.QuickHitsBlackWhite
{
    public class QuickHitsBlackWhiteSlotGame : HydraReelSlotGame
    {
        #region Local Member Variables
        /// <summary>
        /// Indexed by symbol ID, built in InitSymbolLists and given to every reel in InitReelSet.
        /// </summary>
        private HydraSymbol[] pSymbols;
        /// <summary>
        /// One sprite per base-set reel, so the reelID passed to HandleReelLandedEvent indexes it
        /// directly. Several SYMBOL_A landings on one reel reuse the same sprite.
        /// </summary>
        private PhantomSprite[] pSprites_QuickHitSymbolLandingUnderlay;

        private QuickHitsBlackWhiteAssetMap assetMap;
        #endregion

        #region Constructors
        public QuickHitsBlackWhiteSlotGame()
        {
        }
        #endregion

        #region Configurables
        /// <summary>
        /// Gap between the two fades queued for each landed SYMBOL_A.
        /// </summary>
        private float fLandingSymbolLightDimDuration = 500f;
        private float fLandingSymbolLightDimMaxAlpha = 0.5f;
        /// <summary>
        /// Delay before the next reel stops; InitPreAssetVariables sets it to 150.
        /// </summary>
        private float fDefaultReelStopDelay;
        #endregion

        #region Coordinates
        private PhantomRect[] pRects_Reel;
        #endregion

        #region Animation Rates
        /// <summary>
        /// Set in InitReelSet from the renderer settings: 100 × 3 reels × 4 highlights = 1200.
        /// </summary>
        private float fPaylineCycleRate;
        #endregion

        /// <summary>
        /// Chooses an index into pSample_norvatixs. It is created in InitPostAssetVariables over
        /// the range 0 to that array's length.
        /// </summary>
        private HydraRandomWithoutRepeat rwr_storyboard;

        private PhantomSprite pSpriteReelSetOverlay;

        public override string  GetSlotName()
        {
            return "Quick Hit Black & White";
        }

        public override PhantomSample GetIntroMusic()
        {
            return assetMap.pSample_QHBW_GameIntro;
        }

        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            m_iNumberOfPaylines = 1;
            m_iPaylinesBetCount = m_iNumberOfPaylines;
            m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;
            fDefaultReelStopDelay = 150;
            m_iFeatureBet = 1;
        }

        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();

            // Needs assetMap to be loaded already, because it reads the storyboard sample count.
            rwr_storyboard = new HydraRandomWithoutRepeat(0, assetMap.pSample_norvatixs.Length);
        }

        public override void InitMathModel()
        {
            base.InitMathModel();

            // Replaces the base model with this game's model. InitReelSets and InitReelSet later
            // cast mathModel to QuickHitsBlackWhiteMathModel, so it must stay that type.
            mathModel = new QuickHitsBlackWhiteMathModel();
            mathModel.SetMathLoader(assetMap.pMaths);
            mathModel.InitMathVars();

            (mathModel as HydraPhantomMathModel).AddPaylineConfig(assetMap.pPaylineConfigs);

            bEvaluatePayoutsInMathModel = true;
        }
        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();
            // The other overrides that read assetMap depend on this having run first.
            assetMap = new QuickHitsBlackWhiteAssetMap(atlas);
            assetMapManager.Add(assetMap);
        }

        public override void InitCelebrations()
        {
            pSlotCelebrationManager = new QuickHitsBlackWhiteCelebrations(m_bShowAsCash, assetMap);
        }

        protected override void InitBaseGameCoords()
        {
            base.InitBaseGameCoords();
            // Replaces base coordinate 0 with this game's center-screen rect.
            pList_HydraBaseCoords.ReplaceAt(0, assetMap.pCoords.GetRect((int)QuickHitsBlackWhiteSlotEnums.COORDS_CenterScreenRect));
        }

        protected override void InitCoords()
        {
            base.InitCoords();

            // Reels 0 to 2 get ReelRect01 to ReelRect03, whose IDs are 3, 2 and 1. InitReelSet
            // indexes this array by reel number.
            pRects_Reel = new PhantomRect[3];

            pRects_Reel[0] = assetMap.pCoords.GetRect((int)QuickHitsBlackWhiteSlotEnums.COORDS_ReelRect01);
            pRects_Reel[1] = assetMap.pCoords.GetRect((int)QuickHitsBlackWhiteSlotEnums.COORDS_ReelRect02);
            pRects_Reel[2] = assetMap.pCoords.GetRect((int)QuickHitsBlackWhiteSlotEnums.COORDS_ReelRect03);
        }

        protected override void InitSymbolLists()
        {
            base.InitSymbolLists();

            pSymbols = new HydraSymbol[(int)QuickHitsBlackWhiteSlotEnums.SYMBOL_Count];

            PhantomRect pSymbolRect = assetMap.pCoords.GetRect((int)QuickHitsBlackWhiteSlotEnums.COORDS_BlankSymbolRect);
            // Every symbol uses the blank-symbol rect's width and height. All symbols except
            // SYMBOL_Blank get SetRenderBehavior(true, true).
            for (int i = 0; i < pSymbols.Length; i++)
            {
                pSymbols[i] = new HydraSymbol(i, assetMap.pAnim_Symbols[i], pSymbolRect.w, pSymbolRect.h);

                if (i != (int)QuickHitsBlackWhiteSlotEnums.SYMBOL_Blank)
                {
                    pSymbols[i].SetRenderBehavior(true, true);
                }
            }
        }

        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();
            spriteReelPlate.CreateFromAnimatingTileMap(assetMap.pAEComp_BaseGame_Background_AECompData);
            spriteReelPlate.SetMidPosition(GetReelPlateDrawRect().Center());

            // Reads reel set 0 from pListReelSets, so InitReelSets must already have added it.
            PhantomRect rectClip = pListReelSets.At((int)QuickHitsBlackWhiteSlotEnums.REELSET_Base).GetClipRect();
            pSpriteReelSetOverlay = PhantomSpriteFactory.CreateTextureSprite(assetMap.pTexture_ReelOverlay, rectClip.Center(), 1.0f);

            // Sized from the base set's reel count so it matches the reelIDs reported on landing.
            pSprites_QuickHitSymbolLandingUnderlay = new PhantomSprite[pListReelSets.At((int)QuickHitsBlackWhiteSlotEnums.REELSET_Base).GetNumberOfReels()];
            for (int i = 0; i < pSprites_QuickHitSymbolLandingUnderlay.Length; i++)
            {
                pSprites_QuickHitSymbolLandingUnderlay[i] = PhantomSpriteFactory.CreateTextureSprite(assetMap.pTexture_SymbolDimmer, new PhantomPoint(), 0);
                pSprites_QuickHitSymbolLandingUnderlay[i].SetScale(4f);
            }
        }

        protected override void InitReelSets()
        {
            base.InitReelSets();

            // Passes the math model's strips for the base set. InitReelSet leaves every new set
            // inactive, hidden and not broadcasting line info, so the base set is switched on here
            // after it is built.
            InitReelSet(QuickHitsBlackWhiteSlotEnums.REELSET_Base, m_iBetPerLine, pSymbols, assetMap.pPaylineConfigs.GetPaylineShapes(), assetMap.pPaylineConfigs.GetPaylineColors(), (mathModel as QuickHitsBlackWhiteMathModel).GetReelProbsForSet(QuickHitsBlackWhiteSlotEnums.REELSET_Base));

            HydraReelSet baseReelSet = pListReelSets.At(QuickHitsBlackWhiteSlotEnums.REELSET_Base);
            baseReelSet.SetIsActive(true);
            baseReelSet.SetIsVisible(true);
            baseReelSet.SetDoBroadcastLineInfo(true);
        }

        /// <summary>
        /// Builds a reel set with the landed and multiplier delegates, payline data, bet and math
        /// model, a mechanical payline renderer and one mechanical reel per REEL_Count, then inits
        /// it and appends it to pListReelSets. Later lookups use At(reelSetID), so reelSetID should
        /// equal the set's position in that list.
        /// </summary>
        protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
        {
            HydraReelSet reelSet;
            HydraSlotReelMechanical reel;

            // Gives per-reel random Y offsets and altered strip overlays, based on the
            // blank-symbol height, the reel overlay comps and the seam data.
            InitMechSlotGameAdvancedSettings advancedSettings = new InitMechSlotGameAdvancedSettings(assetMap.pCoords.GetRect((int)QuickHitsBlackWhiteSlotEnums.COORDS_BlankSymbolRect).h,
                                                                                                      assetMap.pAEComps_ReelOverlays,
                                                                                                      assetMap.pSeamArray,
                                                                                                      true);
            int bufferRows = 5;

            reelSet = new HydraReelSet();
            reelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
            reelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);

            reelSet.SetReelSetID(reelSetID);
            reelSet.AttachPaylineShapes(paylines);
            reelSet.AttachPaylineColors(paylineColors);
            reelSet.SetBetPerLine(betPerLine);
            reelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
            reelSet.SetMathModel(mathModel as QuickHitsBlackWhiteMathModel);
            reelSet.SetNumberOfReels(QuickHitsBlackWhiteSlotEnums.REEL_Count);

            PhantomSprite[] pSpritesChaseEffect;

            // The chase-effect sprites reuse the symbol dimmer texture, one per reel.
            pSpritesChaseEffect = new PhantomSprite[QuickHitsBlackWhiteSlotEnums.REEL_Count];
            for(int i=0; i < pSpritesChaseEffect.Length; i++)
            {
                pSpritesChaseEffect[i] = PhantomSpriteFactory.CreateTextureSprite(assetMap.pTexture_SymbolDimmer, new PhantomPoint(), 1.0f);
            }

            HydraPaylineRendererMechanical pPaylineRenderer = new HydraPaylineRendererMechanical(pSpritesChaseEffect, null, null, null, new PhantomRect());

            pPaylineRenderer.FadeDuration = 100f;
            pPaylineRenderer.FadeLevelOfSprite = 0.5f;
            pPaylineRenderer.TimesToHighlightLine = 4;
            // The chained assignment also stores the interval in fPaylineCycleRate for
            // GetPaylineCycleInterval: 100 × 3 × 4 = 1200.
            pPaylineRenderer.PaylineCycleInterval = fPaylineCycleRate = pPaylineRenderer.FadeDuration * QuickHitsBlackWhiteSlotEnums.REEL_Count * pPaylineRenderer.TimesToHighlightLine;
            pPaylineRenderer.ScaleOfPaylineOverlay = 4.0f;
            reelSet.AttachPaylineRenderer(pPaylineRenderer);

            for (int i = 0; i < QuickHitsBlackWhiteSlotEnums.REEL_Count; i++)
            {
                // Reel i takes reelProbs[i] and pRects_Reel[i], so both need REEL_Count entries.
                reel = new HydraSlotReelMechanical(i, pSymbols, reelProbs[i], bufferRows, pRects_Reel[i]);

                reel.SetUseDirectSymbolSizeOption(true);
                reel.SetReelStopSound(assetMap.pSample_ReelStop2);
                reel.RandYOffsetForReel = advancedSettings.GetReelOffsetAmount(i);

                reel.SetStandardNorvaTixSpeed(0.0052f);

                reel.SetBounceHeight(0.034722224f, -0.011111111f, 0.009722223f);
                reel.fBouncePixelsPerSecond = 0.0002f;
                reelSet.Add(reel);

                // Temporarily disable bouncing each reel (until bounce backgrounds are created)
                reel.bBounceDisabled = true;

                // Each reel takes the overlay entry at its own index from the altered overlay set.
                reel.SetReelStripOverlays(advancedSettings.ReturnAlteredMechanicalOverlays()[i], -1);
            }

            reelSet.SetIsActive(false);
            reelSet.SetIsVisible(false);
            reelSet.SetDoBroadcastLineInfo(false);
            reelSet.EvaluatePayoutsInMathModel = true;
            reelSet.AttachWindowInformation(assetMap.pPaylineConfigs);
            reelSet.Init();
            pListReelSets.Add(reelSet);
        }

        public override float GetPaylineCycleInterval()
        {
            // Instant spins cycle paylines with an interval of 5 instead of the computed 1200.
            return (bInstaSpinsEnabled) ? 5f : fPaylineCycleRate;
        }

        public override void InitPaycharts()
        {
            m_pPaychartObject = new HydraPaychart();

            PhantomRect pRect = assetMap.pCoords.GetRect((int)QuickHitsBlackWhiteSlotEnums.COORDS_CenterScreenRect);
            m_pPaychartObject.SetPayglassDrawRect(pRect);

            PhantomSprite pSprite;
            pSprite = PhantomSpriteFactory.CreateAnimatingAECompSprite(assetMap.pAEComp_HelpPages_HelpPageOne_AECompData, pRect.Center(), 1.0f);
            m_pPaychartObject.AddPaychartPageSprite(pSprite);
        }

        public override void StartStoryboardMusic(float fFadeInTime)
        {
            // Reads the current storyboard index without advancing it. The track is stored even
            // during free spins but only fades in outside them, and the intro fades out in every
            // case.
            m_pSampleStoryBoardMusic = assetMap.pSample_norvatixs[rwr_storyboard.GetCurrentIndex()];

            if (!m_bDoingFreeSpins && m_pSampleStoryBoardMusic != null)
            {
                m_pSampleStoryBoardMusic.SetFadeIn(fFadeInTime, 100, (int)HydraSoundsEnums.Playback.LOOP_INFINITE);
            }

            FadeOutIntro(fFadeInTime);
        }
        public override void StopStoryboardMusic(float fFadeOutTime)
        {
            // The fade-out is requested only while the track is playing.
            if (m_pSampleStoryBoardMusic != null && m_pSampleStoryBoardMusic.IsPlaying((int)HydraSoundsEnums.Playback.SFX))
            {
                m_pSampleStoryBoardMusic.SetFadeOut(fFadeOutTime, -1, (int)HydraSoundsEnums.Playback.STOP);
            }
        }

        public override void HandleReelLandedEvent(int reelSetID, int reelID)
        {
            HydraReelSet reelSet;
            float fReelStopDelay = fDefaultReelStopDelay;
            float tweenStartTimeMS = PhantomUtil.PhantomGetTimeMS();

            reelSet = pListReelSets.At(reelSetID);

            // Starts at row 2, so rows 0 and 1 are never checked. Each landed SYMBOL_A plays a hit
            // sound and queues a fade up to 0.5 and then back down. tweenStartTimeMS advances 500
            // per match, so a second match on the same reel starts its fades 500 later.
            for (int i = 2; i < reelSet.GetNumberOfVisibleRowsForReel(reelID); i++)
            {
                // Only show the highlights on LAND symbols
                if (reelSet.GetSymbolImageIndex(reelID,i) == QuickHitsBlackWhiteSlotEnums.SYMBOL_A)
                {
                    assetMap.pSample_hit8.Play();

                    pSprites_QuickHitSymbolLandingUnderlay[reelID].SetMidPosition(reelSet.GetSymbolMidPosition(reelID, i));
                    pSprites_QuickHitSymbolLandingUnderlay[reelID].QueueFade(tweenStartTimeMS, 0, fLandingSymbolLightDimMaxAlpha, 0);
                    tweenStartTimeMS += fLandingSymbolLightDimDuration;
                    pSprites_QuickHitSymbolLandingUnderlay[reelID].QueueFade(tweenStartTimeMS, fLandingSymbolLightDimMaxAlpha, 0, 0);
                }
            }

            // Every reel except the last stops its neighbour after fDefaultReelStopDelay, which
            // chains the stops from left to right.
            bool isLastReel = (reelID == (reelSet.GetNumberOfReels()- 1));
            if(!isLastReel)
            {
                reelSet.StopReel(reelID + 1, fReelStopDelay);
            }
        }

        public override void UpdateGameObjects()
        {
            base.UpdateGameObjects();

            pSpriteReelSetOverlay.Update();

            for (int i = 0; i < pSprites_QuickHitSymbolLandingUnderlay.Length; i++)
            {
                pSprites_QuickHitSymbolLandingUnderlay[i].Update();
            }
        }

        public override void RenderSymbolsLayer()
        {
            base.RenderSymbolsLayer();

            // The underlays are drawn after the base symbols layer.
            for (int i = 0; i < pSprites_QuickHitSymbolLandingUnderlay.Length; i++)
            {
                pSprites_QuickHitSymbolLandingUnderlay[i].Draw();
            }
        }

        public override void RenderPaylineOverlayLayer()
        {
            // Does not call the base method, so this layer draws only the reel overlay sprite.
            pSpriteReelSetOverlay.Draw();
        }

        public override void HandleShowPaycharts(SlotEvent e)
        {
            base.HandleShowPaycharts(e);

            // The same start sound also plays on returning to the game from the paychart.
            assetMap.pSample_start.Play();
        }

        public override void HandleReturnToGamePaychart(SlotEvent e)
        {
            base.HandleReturnToGamePaychart(e);

            assetMap.pSample_start.Play();
        }

        protected override void HandleWinningSpin(long lWinAmount)
        {
            base.HandleWinningSpin(lWinAmount);

            // On a skill stop, drops any queued underlay fades and sets every underlay's fade
            // level to 0.
            if(m_bDoingSkillStop)
            {
                for(int i=0; i < pSprites_QuickHitSymbolLandingUnderlay.Length; i++)
	{
                    pSprites_QuickHitSymbolLandingUnderlay[i].ClearActionsQueue();
                    pSprites_QuickHitSymbolLandingUnderlay[i].SetFadeLevel(0f);
                }
            }
        }

    }
}
