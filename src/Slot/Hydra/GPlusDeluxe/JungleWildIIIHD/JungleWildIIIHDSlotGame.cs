/*
 * Sets up a 5-reel, 3-row, 50-line slot game on the GPlusDeluxe base class. It registers its asset
 * maps, math model, pay pages, two symbol lists and two reel sets (0 for base spins, 1 for free
 * spins), and it draws a background sprite under the reel plate. HandleReelLandedEvent runs each
 * time a reel lands. It starts the next reel's stop, checks for bonus symbols, decides whether the
 * following reel gets anticipation, flags an index-1 symbol on the reel, and then calls
 * PlayReelStop to choose one sound. The counters and flags it uses are instance fields shared by
 * these handlers. ResetSpinBasedVariables clears some of them for each spin, and
 * SetupPostSpinVariables sets the flag that says whether an index-1 symbol pays.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlusDeluxe.JungleWildIIIHD
{
    public class JungleWildIIIHDSlotGame : HydraGPlusDeluxeFinalSlotGame
    {
        /// <summary>
        /// Game-specific asset map. InitializeAssetMaps also stores it in
        /// pGPlusDeluxeSlotGameSprites, so both fields refer to the same object.
        /// </summary>
        private JungleWildIIIHDAssetMap assetMap_JungleWildIIIHD;
        /// <summary>
        /// Also exposed as pGPlusDeluxeUncommonSprites, whose StopReelAnticipation is called
        /// whenever a reel lands during anticipation.
        /// </summary>
        private HydraGPlusDeluxeBrandedAssetMap assetMap_BrandedAssetMap;

        /// <summary>
        /// Created in InitPhantomSprites and drawn on every RenderReelPlateLayer call, so it must
        /// exist before the first render.
        /// </summary>
        private PhantomSprite pSprites_BG_Background;

        /// <summary>
        /// Counts reels, not symbols: it is incremented once for each landed reel whose visible
        /// rows held at least two wild or index-2 symbols. It is reset to 0 for each spin.
        /// </summary>
        private int iNumberOfWildOrArtifactSymbolsLanded;
        /// <summary>
        /// Set by DoReelAnticipationV2 and cleared when the qualifying streak breaks.
        /// ResetSpinBasedVariables does not reset it.
        /// </summary>
        private bool bDoingAnticipationV2;

        /// <summary>
        /// One-shot flag that PlayReelStop plays and then clears.
        /// </summary>
        private bool bWildOrArtifactLandingSound;

        /// <summary>
        /// Only ever set true in SetupPostSpinVariables and back to false in
        /// ResetSpinBasedVariables.
        /// </summary>
        private bool bWildX2IsPayingSymbol;
        /// <summary>
        /// Recomputed on every reel landing for the reel that just landed.
        /// </summary>
        private bool bWildX2LandingSound;

        public JungleWildIIIHDSlotGame()
            : base()
        {
        }

        public override string GetSlotName()
        {
            return "Jungle Wild III";
        }

        protected override void InitializeAssetMaps()
        {
            // Base maps are registered first, then this game's maps are added and published
            // through the shared base-class sprite fields.
            base.InitializeAssetMaps();

            assetMap_JungleWildIIIHD = new JungleWildIIIHDAssetMap(atlas);
            assetMapManager.Add(assetMap_JungleWildIIIHD);

            assetMap_BrandedAssetMap = new HydraGPlusDeluxeBrandedAssetMap(atlas);
            assetMapManager.Add(assetMap_BrandedAssetMap);

            pGPlusDeluxeSlotGameSprites = assetMap_JungleWildIIIHD;
            pGPlusDeluxeUncommonSprites = assetMap_BrandedAssetMap;
        }

        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            // 5-3-50
            iNumberOfReels = 5;
            iNumberOfRows = 3;

            m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;

            m_iNumberOfPaylines = 50;
            // All 50 lines are bet, so the bet count equals the line count.
            m_iPaylinesBetCount = m_iNumberOfPaylines;
        }

        public override void InitMathModel()
        {
            base.InitMathModel();

            mathModel = new JungleWildIIIHDMathModel();
            // The loader comes from the game asset map, so InitializeAssetMaps must run before
            // this. InitMathVars is called only after the loader is set.
            mathModel.SetMathLoader(assetMap_JungleWildIIIHD.ml_JungleWildIII);
            mathModel.InitMathVars();
        }

        public override void InitPaycharts()
        {
            base.InitPaycharts();

            // Base game pay page sprites.
            for (int i = 0; i < assetMap_JungleWildIIIHD.pAEComp_PayPages.Length; i++)
            {
                // Each pay page composition becomes its own sprite, and pages are added in array
                // order.
                PhantomSprite pSpt_PayPage = new PhantomSprite();
                pSpt_PayPage.CreateFromAnimatingTileMap(assetMap_JungleWildIIIHD.pAEComp_PayPages[i]);
                m_pPaychartObject.AddPaychartPageSprite(pSpt_PayPage);
            }
        }

        public override void InitCelebrations()
        {
            base.InitCelebrations();

            // Only the bonus music is supplied; the other two free-spin samples are passed as
            // null.
            pSlotCelebrationManager.InitFreeSpinSamples(assetMap_JungleWildIIIHD.pSample_BONUS_MUSIC, null, null);
        }

        public override void InitPaylineRenderer()
        {
            base.InitPaylineRenderer();

            // InitReelSets reads payline shapes and colours from this configuration, so it must be
            // set before the reel sets are built.
            pPaylineConfiguration = new PaylineConfiguration_50_Lines_GPlusDeluxe_5x3();
        }

        protected override void InitSymbolLists()
        {
            int i = 0;

            // Initialize these two before the symbols, as the clips need them.
            PhantomRect pSymbolArea = assetMap_GPlusDeluxeHD.pCoords.GetRect(15);
            // Rect 15 of the shared coordinate table is the symbol cell, and its width and height
            // size every symbol below.
            assetMap_JungleWildIIIHD.pAEComp_WildAnimation.CreateRelativeClipRect(pSymbolArea);
            assetMap_JungleWildIIIHD.pAEComp_Wild2XAnimation.CreateRelativeClipRect(pSymbolArea);

            // Each list holds 12 symbols. The array index is also the symbol id and the pay lookup
            // key, and indices 0, 1 and 11 get special behaviour below.
            pSymbols_Main = new HydraSymbol[12];
            pSymbols_Free = new HydraSymbol[12];

            // Create base symbols.
            for (i = 0; i < 12; i++)
            {
                HydraSymbol pSymbol = new HydraSymbol(i,
                    assetMap_JungleWildIIIHD.pAnims_BaseSymbols[i], pSymbolArea.w, pSymbolArea.h);

                // Pays are looked up by index, so main and free symbols with the same index share
                // one pay table.
                pSymbol.SetSymbolPay(((JungleWildIIIHDMathModel)mathModel).GetHydraSymbolPays(i));

                pSymbols_Main[i] = pSymbol;
            }

            // Create free symbols.
            for (i = 0; i < 12; i++)
            {
                HydraSymbol pSymbol = new HydraSymbol(i,
                    assetMap_JungleWildIIIHD.pAnims_FreeSymbols[i], pSymbolArea.w, pSymbolArea.h);

                pSymbol.SetSymbolPay(((JungleWildIIIHDMathModel)mathModel).GetHydraSymbolPays(i));

                pSymbols_Free[i] = pSymbol;
            }

            // Set up the special symbols' behavior.
            // Wilds
            pSymbols_Main[0].SetWildBehavior(true, true);
            // Only the main-game wilds get the composition animations; free-game wilds keep the
            // frames from pAnims_FreeSymbols.
            pSymbols_Main[0].SetAECompAsSymbolAnimation(assetMap_JungleWildIIIHD.pAEComp_WildAnimation);
            pSymbols_Main[0].SetAnimationDuration(assetMap_JungleWildIIIHD.pAEComp_WildAnimation.GetAnimationDuration());
            pSymbols_Main[1].SetWildBehavior(true, true);
            // Index 1 is a second wild, given a factor of 2 for both the payline and the wild-only
            // multiplier, with the max-pay option turned off.
            pSymbols_Main[1].SetPaylineMultiplierBehavior(2, true);
            pSymbols_Main[1].SetWildOnlyMultiplierBehavior(2, true);
            pSymbols_Main[1].SetUsesMultiplierWithMaxPay(false);
            pSymbols_Main[1].SetAECompAsSymbolAnimation(assetMap_JungleWildIIIHD.pAEComp_Wild2XAnimation);
            pSymbols_Main[1].SetAnimationDuration(assetMap_JungleWildIIIHD.pAEComp_Wild2XAnimation.GetAnimationDuration());

            // Scatter/Bonus
            pSymbols_Main[11].SetWildBehavior(false, false);
            // Index 11 is the same index GetBonusSymbolIndex returns, so bonus detection and this
            // setup must stay in step.
            pSymbols_Main[11].SetIsBonusSymbol(true);
            pSymbols_Main[11].SetIsScatterSymbol(true);
            // Note that this is ugly but necessary for bonus symbol animations to proceed.
            pSymbols_Main[11].SetRenderBehavior(true, true);
            pSymbols_Main[11].SetAECompAsSymbolAnimation(assetMap_JungleWildIIIHD.pAEComp_BonusAnimation);
            pSymbols_Main[11].SetAnimationDuration(assetMap_JungleWildIIIHD.pAEComp_BonusAnimation.GetAnimationDuration());


            pSymbols_Free[0].SetWildBehavior(true, true);
            pSymbols_Free[1].SetWildBehavior(true, true);
            pSymbols_Free[1].SetPaylineMultiplierBehavior(2, true);
            pSymbols_Free[1].SetWildOnlyMultiplierBehavior(2, true);
            pSymbols_Free[1].SetUsesMultiplierWithMaxPay(false);

            // Scatter/Bonus
            pSymbols_Free[11].SetWildBehavior(false, false);
            pSymbols_Free[11].SetIsBonusSymbol(true);
            pSymbols_Free[11].SetIsScatterSymbol(true);
            // Note that this is ugly but necessary for bonus symbol animations to proceed.
            pSymbols_Free[11].SetRenderBehavior(true, true);
            pSymbols_Free[11].SetAECompAsSymbolAnimation(assetMap_JungleWildIIIHD.pAEComp_BonusAnimation);
            pSymbols_Free[11].SetAnimationDuration(assetMap_JungleWildIIIHD.pAEComp_BonusAnimation.GetAnimationDuration());
        }

        protected override void InitReelSets()
        {
            for (int i = 0; i < 2; i++)
            {
                // 0: Base
                // 1: Free
                HydraSymbol[] pSymbolList;

                if (i == 0)
                {
                    pSymbolList = pSymbols_Main;
                }
                else
                {
                    pSymbolList = pSymbols_Free;
                }

                // Reel strips come from the math model by set index. Set 1 is also rebuilt before
                // each free spin by UpdateFSReelProbs.
                InitReelSet(i, m_iBetPerLine, pSymbolList, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), ((JungleWildIIIHDMathModel)mathModel).GetReelProbsForSet(i));
            }
        }

        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();

            reelPlateDrawable = assetMap_JungleWildIIIHD.pTexture_Reelplate;
        }

        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            pSprites_BG_Background = new PhantomSprite();
            pSprites_BG_Background.CreateFromAnimatingTileMap(assetMap_JungleWildIIIHD.pAEComp_BG_Background);
            // Midpoint at 0.5, 0.5 with fade level 1.
            pSprites_BG_Background.SetMidPosition(new PhantomPoint(0.5f, 0.5f));
            pSprites_BG_Background.SetFadeLevel(1f);
        }

        public override void RenderReelPlateLayer()
        {
            // Reposition and render the background sprite.
            pSprites_BG_Background.Update();
            pSprites_BG_Background.Draw();

            // The base reel plate is drawn after the background, so it sits on top of it.
            base.RenderReelPlateLayer();
        }

        public override PhantomSample GetIntroMusic()
        {
            return assetMap_JungleWildIIIHD.pSample_JW_Game_Intro;
        }

        protected override int[] GetBigWinReelStops()
        {
            // One stop index per reel, five entries to match iNumberOfReels.
            return new int[] { 12, 28, 12, 27, 36 };
        }

        protected override int[] GetSuperBigWinReelStops()
        {
            // Differs from the big-win stops only on the fourth reel.
            return new int[] { 12, 28, 12, 12, 36 };
        }

        protected override int[] GetMegaBigWinReelStops()
        {
            // Every reel is sent to stop 5.
            return new int[] { 5, 5, 5, 5, 5 };
        }

        protected override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();

            // Clearing the counter starts the anticipation streak fresh. bDoingAnticipationV2 and
            // the landing-sound flags are not cleared here.
            iNumberOfWildOrArtifactSymbolsLanded = 0;

            bWildX2IsPayingSymbol = false;
            if (m_bDoingFreeSpins)
            {
                // During free spins, the free reel strips are reloaded from the math model before
                // every spin.
                UpdateFSReelProbs();
            }
        }

        private void UpdateFSReelProbs()
        {
            int i = 0;
            int[] iImageIndices;

            HydraReelSet pHydraReelSet = GetReelSet(1);

            // The loop covers five reels, matching iNumberOfReels.
            for (i = 0; i < 5; i++)
            {
                iImageIndices = ((JungleWildIIIHDMathModel)mathModel).GetReelProbsForSet(1)[i];

                // The whole array is used as the strip, so its length sets the strip length.
                pHydraReelSet.GetReel(i).InitReelStrip(iImageIndices, iImageIndices.Length);
            }
        }

        protected override void PostSpinCleanup()
        {
            base.PostSpinCleanup();
        }

        protected override int GetBonusSymbolIndex()
        {
            // Must match the symbol given bonus and scatter behaviour at index 11 of both lists.
            return 11;
        }

        protected override PhantomSample GetFSIntroSample()
        {
            return assetMap_JungleWildIIIHD.pSample_BONUS_INTRO;
        }

        protected override PhantomSample GetFSOutroSample()
        {
            return assetMap_JungleWildIIIHD.pSample_BONUS_END;
        }

        public override void UpdateSymbolOverlayLayer()
        {
            base.UpdateSymbolOverlayLayer();
        }

        protected override float GetTimeToShowTriggeredForBonus(int iBonusID)
        {
            switch (iBonusID)
            {
                case 92:
                    return 10.0f;
                case 93:
                    // Bonus 93 waits for the full bonus animation unless insta spins are on, in
                    // which case it uses the short value.
                    return bInstaSpinsEnabled ? 10.0f : assetMap_JungleWildIIIHD.pAEComp_BonusAnimation.GetAnimationDuration();
                case 94:
                    return 10.0f;
                case 95:
                    return 10.0f;
                case 96:
                    return 10.0f;
                case 97:
                    return 10.0f;
            }

            // Any ID not listed falls through to 3000, or to 10 under insta spins.
            return bInstaSpinsEnabled ? 10.0f : 3000.0f;
        }

        protected override void InitFSTransOut()
        {
            base.InitFSTransOut();

            // The tally sound starts right after the base free-spin exit transition is set up.
            assetMap_JungleWildIIIHD.pSample_TallySound.Play();
        }

        protected override void DoClickToStartClicked()
        {
            base.DoClickToStartClicked();
        }

        public override void SetupPostSpinVariables()
        {
            base.SetupPostSpinVariables();

            PhantomArrayList<WinningLineInfo> pPaylines = null;

            if (m_bDoingFreeSpins == false)
            {
                // The reel set is chosen by game mode: set 0 for base spins, set 1 for free spins.
                pPaylines = pListReelSets[0].GetDummyPaylines(GetTotalBetAmount(false), m_iBetPerLine, false);
            }
            else
            {
                pPaylines = pListReelSets[1].GetDummyPaylines(GetTotalBetAmount(false), m_iBetPerLine, false);
            }

            foreach (WinningLineInfo line in pPaylines)
            {
                PhantomArrayList<HydraSymbol> pSymbolList = line.GetSymbolsInPayline();

                // Only the first winningSymbolCount symbols of a line are checked. For a line of
                // 3,1,3,5,7 with a count of 3, index 1 is at position 1 and sets the flag; at
                // position 3 it would not.
                for (int i = 0; i < line.winningSymbolCount; i++)
                {
                    if (pSymbolList[i].GetIndex() == 1)
                    {
                        bWildX2IsPayingSymbol = true;
                    }
                }
            }
        }

        public override void HandleReelLandedEvent(int iReelSetID, int iReelID)
        {
            // One timestamp is shared by both StopReelAnticipation calls.
            float fCurrTimeMS = PhantomUtil.PhantomGetTimeMS();

            if (m_bDoingAnticipation == true)
            {
                pGPlusDeluxeCommonSprites.StopReelAnticipation(iReelID, fCurrTimeMS);
                pGPlusDeluxeUncommonSprites.StopReelAnticipation(iReelID, fCurrTimeMS);
                // Stop the anticipation sample.
                assetMap_GPlusDeluxeHD.pSample_AnticipationTwo.Stop();
            }

            // Get the current reel set.
            HydraReelSet pReelSet = pListReelSets.At(iReelSetID);

            // Stop the next reel, if it is before the last one.
            if (IsLastReel(iReelID) == false)
            {
                // Each landing requests the next reel's stop, so reels stop in order and the last
                // reel requests nothing. The wild handler below may call StopReel on the same reel
                // again with the anticipation delay.
                pReelSet.StopReel(iReelID + 1, fBaseReelStopTime);
            }

            // Detect bonus symbols.
            if (IsBonusPossible(iReelSetID, iReelID) == true)
            {
                HandlePossibilityOfBonusSymbolLanding(iReelSetID, iReelID);
            }

            // Detect wild/artifact symbols.
            HandlePossibilityOfWildOrArtifactSymbolLanding(iReelSetID, iReelID);
            // Both handlers only set flags, and PlayReelStop reads them straight after, so they
            // must run before it.
            HandlePossibilityOfWildX2SymbolLanding(iReelSetID, iReelID);
            PlayReelStop();
        }

        override protected void PlayReelStop()
        {
            // Only one sound plays per reel. The wild-or-artifact landing sound takes priority,
            // then the x2 sound, then the plain reel stop.
            if (bWildOrArtifactLandingSound == true)
            {
                bWildOrArtifactLandingSound = false;
                assetMap_GPlusDeluxeHD.pSample_AnticipationLanding.Play();
            }
            // Only play the sound when a WILD_X2 landed on this reel and it is part of a win.
            else if (bWildX2LandingSound == true && bWildX2IsPayingSymbol == true)
            {
                bWildX2LandingSound = false;

                // If the first x2 sample is still playing from an earlier reel, the second one is
                // used so the two sounds overlap.
                if (!assetMap_JungleWildIIIHD.pSample_TwoX_MULT_1.IsPlaying())
                {
                    assetMap_JungleWildIIIHD.pSample_TwoX_MULT_1.Play();
                }
                else
                {
                    assetMap_JungleWildIIIHD.pSample_TwoX_MULT_2.Play();
                }
            }
            else
            {
                assetMap_JungleWildIIIHD.pSample_reelstop.Play();
            }
        }

        private int GetNumberOfWildOrArtifactSymbolsNeededOnPreviousReels()
        {
            // Despite the name, this is compared against the symbol count on a single reel, so at
            // least 2 of its 3 rows must qualify.
            return 2;
        }

        #region Wild X Landing Setup

        private void HandlePossibilityOfWildX2SymbolLanding(int iSetID, int iReelID)
        {
            // Despite its name, the helper returns a bool: true if any visible row shows symbol
            // index 1.
            if (GetNumberOfWildX2SymbolsOnReel(iSetID, iReelID))
            {
                bWildX2LandingSound = true;
            }
            else
            {
                bWildX2LandingSound = false;
            }
        }

        private bool GetNumberOfWildX2SymbolsOnReel(int iSetID, int iReelID)
        {
            int j = 0;

            HydraReelSet pReelSet = GetReelSet(iSetID);

            // Rows are read with 1-based indices, from 1 to iNumberOfRows.
            for (j = 1; j <= iNumberOfRows; j++)
            {
                HydraSymbol pHydraSymbol = pReelSet.GetHydraSymbolImage(iReelID, j);

                if (pHydraSymbol.GetIndex() == 1)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region Anticipation and Reelstop Sound Setup

        private void HandlePossibilityOfWildOrArtifactSymbolLanding(int iSetID, int iReelID)
        {
            if (GetNumberOfWildOrArtifactSymbolsOnReel(iSetID, iReelID) >= GetNumberOfWildOrArtifactSymbolsNeededOnPreviousReels())
            {
                // The landing sound is requested only when this reel was itself slowed by
                // DoReelAnticipationV2.
                if (m_bDoingAnticipation == true && bDoingAnticipationV2 == true)
                {
                    bWildOrArtifactLandingSound = true;
                }
                else
                {
                    bWildOrArtifactLandingSound = false;
                }

                iNumberOfWildOrArtifactSymbolsLanded++;
            }

            // Do the anticipation animation if needed. 
            if (iNumberOfWildOrArtifactSymbolsLanded >= GetNumberOfReelsWithWildOrArtifactSymbolsNecessaryToShowAnticipation())
            {
                // Anticipation continues only while every reel so far has qualified. If reels 0
                // and 1 both qualify, the count is 2 at reel 1, 1+1 equals 2, and reel 2 is
                // anticipated. If reel 0 failed and reels 1 and 2 qualified, the count is 2 at
                // reel 2, 3 does not equal 2, and nothing is anticipated.
                if (iReelID + 1 == iNumberOfWildOrArtifactSymbolsLanded)
                {
                    DoReelAnticipationV2(iSetID, iReelID + 1);
                }
                else
                {
                    // Clearing this keeps the landing sound from playing on later reels.
                    bDoingAnticipationV2 = false;
                }
            }
        }

        private int GetNumberOfWildOrArtifactSymbolsOnReel(int iSetID, int iReelID)
        {
            int iWildReelCount = 0;
            int j = 0;

            HydraReelSet pReelSet = GetReelSet(iSetID);

            for (j = 1; j <= iNumberOfRows; j++)
            {
                HydraSymbol pHydraSymbol = pReelSet.GetHydraSymbolImage(iReelID, j);

                // The wild flag or index 2 counts here, and each matching row adds one.
                if (pHydraSymbol.SymbolIsWild() || pHydraSymbol.GetIndex() == 2)
                {
                    iWildReelCount++;
                }
            }

            return iWildReelCount;
        }

        private int GetNumberOfReelsWithWildOrArtifactSymbolsNecessaryToShowAnticipation()
        {
            return 2;
        }

        protected void DoReelAnticipationV2(int iSetID, int iReelID)
        {
            // Nothing happens under insta spins or skill stop, or past the last reel. With 5
            // reels, a request for reel index 5 after reel 4 returns at once.
            if (bInstaSpinsEnabled == true
                || m_bDoingSkillStop == true
                || iReelID > iNumberOfReels - 1)
            {
                return;
            }

            float fCurrTimeMS = PhantomUtil.PhantomGetTimeMS();

            m_bDoingAnticipation = true;
            bDoingAnticipationV2 = true;

            // The slow-down is queued at three quarters of the anticipation stop delay; a delay of
            // 2000 gives 1500.
            pListReelSets.At(iSetID).GetReel(iReelID).QueueSlowDown(fCurrTimeMS, 3f * GetAnticipationStopDelay() / 4f);
            pListReelSets.At(iSetID).StopReel(iReelID, GetAnticipationStopDelay());

            // Only the common sprites start anticipation here, while landing stops it on both the
            // common and the uncommon sprites.
            pGPlusDeluxeCommonSprites.StartReelAnticipation(iReelID, fCurrTimeMS);

            assetMap_GPlusDeluxeHD.pSample_AnticipationTwo.Play();
        }

        #endregion

        protected override bool NeedsToShowTallyScreen()
        {
            // Returns true unconditionally, so the tally screen is always requested.
            return true;
        }
    }
}
