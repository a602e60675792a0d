/*
 * Runs a slot game built from five reel sets. Set 1 is active only during free spins; sets 0, 2, 3
 * and 4 are active otherwise, and 2–4 are the small sets. After a base-game spin, cells of set 0
 * holding transferrable symbols are flagged and copied into the small sets' final grids. When set
 * 0's last reel lands, those symbols animate across, and the small sets either stop together or
 * one after another with glow, darkening and music. Each landed reel stops the next reel or starts
 * an anticipation. Free spins are summed over every set with three or more bonus symbols.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.SuperMultiPayHD
{
    /// <summary>
    /// A slot game model for Hydra SuperMultiPayHD game engines.
    /// </summary>
    public abstract class HydraSuperMultiPayHDSlotGame : HydraGPlusFiveByThreeSlotGameHD
    {
        /// <summary>
        /// Created in InitializeAssetMaps. Nearly every sprite, font, sample and clip-layout lookup
        /// below reads from it, so InitPhantomSprites and InitReelSet depend on it already
        /// existing.
        /// </summary>
        protected HydraSuperMultiPayHDAssetMap assetMap_SMP;

        /// <summary>
        /// Indexed [reel][row] with rows starting at 1; index 0 of each reel is allocated but never
        /// used. FindTransferSymbols fills it from set 0 only. Because the set is not part of the
        /// index, the same flags gate the transfer overlays on every set.
        /// </summary>
        protected bool[][] bIsTransferrableSymbol;
        
        /// <summary>
        /// Indexed [set][reel][row]. These sprites show set 0's transferrable symbols moving onto a
        /// small set. Row 0 stays null, which is why RenderAnticipationLayer null-checks each
        /// entry.
        /// </summary>
        protected PhantomSprite[][][] pSprites_TransferSymbols = new PhantomSprite[5][][];

        /// <summary>
        /// One particle sprite per reel of each set. PlayBonusLanding moves it onto the landed
        /// bonus symbol.
        /// </summary>
        protected PhantomSprite[][] pSprites_SymbolAnticipation = new PhantomSprite[5][];

        /// <summary>
        /// Frame, glow and black box share one midpoint per set. DoSetAnticipation lights the glow
        /// of the next set to stop and half-darkens the box on each set after it.
        /// </summary>
        protected PhantomSprite[] pSprites_ReelFrame = new PhantomSprite[5];

        protected PhantomSprite[] pSprites_ReelFrameGlow = new PhantomSprite[5];

        protected PhantomSprite[] pSprites_ReelFrameBlackBox = new PhantomSprite[5];

        /// <summary>
        /// One sprite per set. ShowBonusAwardedText plays it only for sets flagged in
        /// bHasTriggeredBonus.
        /// </summary>
        protected PhantomSprite[] pSprites_BonusAwarded = new PhantomSprite[5];
        
        /// <summary>
        /// Base-game-to-free-spin popup: a particle banner plus a text sprite showing the spin
        /// count. Both start invisible.
        /// </summary>
        protected PhantomSprite pSprite_FreeSpinsAwarded = new PhantomSprite();

        protected PhantomSprite pSprite_FreeSpinsAwardedFont = new PhantomSprite();
        
        /// <summary>
        /// Popup shown during the free-spin tally with the total win. UpdateFSTransOut hides it
        /// again.
        /// </summary>
        protected PhantomSprite pSprite_CreditsWon = new PhantomSprite();

        protected PhantomSprite pSprite_CreditsWonFont = new PhantomSprite();

        /// <summary>
        /// Plays at the click-to-continue prompt's position when it is clicked, then fades out 500
        /// ms later.
        /// </summary>
        protected PhantomSprite pSprite_ClickToContinueExit = new PhantomSprite();

        /// <summary>
        /// Indexed [reel][n-1], where n is the number of transferrable symbols on that reel of set
        /// 0 (1, 2 or 3). Each count has its own highlight shape, chosen in
        /// TurnOnTransferHighlights.
        /// </summary>
        protected PhantomSprite[][] pSprites_TransferHighlights;

        #region fields
        protected const float CONST_FLOAT_ZERO = 0.0f;
        protected const float CONST_FLOAT_ONE = 1.0f;
        /// <summary>
        /// Time in milliseconds, like every delay here, since all are added to PhantomGetTimeMS.
        /// Highlights start 325 ms after a set 0 reel lands; transfers start half of this, 162.5
        /// ms, after the last reel lands.
        /// </summary>
        protected const float CONST_FLOAT_REEL_BOUNCE = 325.0f;
        protected const float CONST_FLOAT_16 = 16.0f;
        protected const float CONST_FLOAT_ONE_SECOND = 1000.0f;
        /// <summary>
        /// StopReel delay for a small set's first reel when transfers or set anticipation are under
        /// way, in place of the 170 ms base delay.
        /// </summary>
        protected const float CONST_FLOAT_SMALL_SET_STOP_DELAY = 600.0f;
        /// <summary>
        /// Fade time for group music changes, the free-spin music stop and the click prompt
        /// fade-in. It is also the wait used by InitAfterTransitionBonus.
        /// </summary>
        protected const float CONST_FLOAT_STORYBOARD_FADE_DURATION = 250.0f;
        protected const float CONST_FLOAT_FADE_SOUND_DURATION = 150.0f;
        /// <summary>
        /// Becomes fBaseReelStopTime, the delay for every ordinary next-reel stop in the landing
        /// handlers.
        /// </summary>
        protected const float CONST_FLOAT_REEL_STOP_DELAY = 170.0f;

        /// <summary>
        /// Counts the reels (not symbols) of each set that landed with at least one bonus symbol
        /// this spin. ResetSpinBasedVariables zeroes it.
        /// </summary>
        protected int[] iNumberOfBonusSymbolsLandedOnSet = new int[5];

        /// <summary>
        /// IsBonusPossible reads both thresholds only in games with adjacent bonus triggers. The
        /// public setters below change them.
        /// </summary>
        protected int iMinimumAnticipatingReel = 1;
        protected int iMinimumBonusSymbolsToAnticipate = 1;

        /// <summary>
        /// True while a set is anticipating a reel. IsAPreviousReelSetAnticipating scans small sets
        /// below the current one to hold back later sets' stops.
        /// </summary>
        protected bool[] bDoingAnticipationOnSet = new bool[5];
        /// <summary>
        /// Reset each spin to true only for set 2, because set 2's first reel is stopped straight
        /// from set 0's final landing. Sets 3 and 4 become true only when the previous small set
        /// hands off.
        /// </summary>
        protected bool[] bHasStartedStopping = new bool[5];
        /// <summary>
        /// Written for every set except 1 by SetupTriggeredSets.
        /// </summary>
        protected bool[] bHasTriggeredBonus = new bool[5];
        /// <summary>
        /// True while small sets stop one after another. It is set when set 0's last reel lands
        /// with ShouldDoSetAnticipation true, and cleared when set 4's last reel lands.
        /// </summary>
        protected bool bDoingSetAnticipation = false;


        /// <summary>
        /// Three per-spin snapshots indexed [set][reel][row]. Resulting holds what landed. Final
        /// starts equal to it, but on sets 2–4 transferred cells take set 0's symbol. Transferred
        /// is null except at those cells. SetupPostSpinVariables rebuilds them only outside free
        /// spins.
        /// </summary>
        protected HydraSymbol[][][] iResultingSpinSymbols = new HydraSymbol[5][][];
        protected HydraSymbol[][][] iFinalSpinSymbols = new HydraSymbol[5][][];
        protected HydraSymbol[][][] iTransferredSymbols = new HydraSymbol[5][][];

        #endregion

        /// <summary>
        /// All three points start at (0.5, 0.5). The two coin-spray points are handed to the
        /// celebration manager through GetCoinSprayMidPosition.
        /// </summary>
        protected PhantomPoint pPoint_CoinSprayMain = new PhantomPoint(0.5f, 0.5f);
        protected PhantomPoint pPoint_CoinSprayFree = new PhantomPoint(0.5f, 0.5f);
        protected PhantomPoint pPoint_WorldMid = new PhantomPoint(0.5f, 0.5f);

        /// <summary>
        /// When false, AddPrePayBonusRoundsToQueue queues nothing, so no pre-pay bonus rounds are
        /// added.
        /// </summary>
        protected bool bCheatFreeSpinsEnabled = true;
        /// <summary>
        /// Button index of the toggle in the cheat window. It stays -1 until InitCheatWindow runs.
        /// </summary>
        protected int iCheatToggleFreeSpinsEnabledID = -1;
        protected abstract void TriggerCheatBonusSymbols(ButtonEvent e);
        protected abstract void TriggerCheatTransferSymbols(ButtonEvent e);
        protected abstract void TriggerCheatTransferAndBonusSymbols(ButtonEvent e);
        /// <summary>
        /// Decides from a symbol index whether the symbol transfers to the small sets. Every
        /// transfer count, flag and final-grid copy goes through this test.
        /// </summary>
        protected abstract bool IsTransferrableSymbol(int iSymbolType);

        /// <summary>
        /// Init the asset maps.
        /// </summary>
        protected override void InitializeAssetMaps()
        {
            // assign the asset map using the bases parameterized version
            base.InitializeAssetMaps();
            // Built only after base.InitializeAssetMaps, so assetMap_HydraBase and the other base
            // maps used later are already set up.
            assetMap_SMP = new HydraSuperMultiPayHDAssetMap(atlas);
            assetMapManager.Add(assetMap_SMP);
        }

        /// <summary>
        /// Assigns some variables before the assets are initialized.
        /// </summary>
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            // The payline count is the number of shapes in this configuration times four. If it
            // yields 20 shapes, that gives 80 lines, and all of them are bet because line changing
            // is turned off in InitPostAssetVariables.
            pPaylineConfiguration = new PaylineConfiguration_20_Lines();
            m_iNumberOfPaylines = pPaylineConfiguration.GetPaylineShapes().Length * 4;
            m_iPaylinesBetCount = m_iNumberOfPaylines;

            fBaseReelStopTime = CONST_FLOAT_REEL_STOP_DELAY;
        }

        protected override void InitCheatWindow()
        {
            base.InitCheatWindow();

            // GetLastCustomButtonIndex is read right after this add so that the stored ID refers
            // to this toggle. The button is then coloured to show the current flag value.
            pCheatWindow.AddCustomCheat("Free Spins Enabled", new HydraPhantomButton.HandleButtonEvent(this.TriggerCheatToggleFSEnabled), false);
            iCheatToggleFreeSpinsEnabledID = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.SetCheatTextColor(iCheatToggleFreeSpinsEnabledID, bCheatFreeSpinsEnabled);

            // Handlers for these three cheats are abstract, so each subclass decides which symbols
            // are forced.
            pCheatWindow.AddCustomCheat("Bonus Symbols", new HydraPhantomButton.HandleButtonEvent(this.TriggerCheatBonusSymbols), true);
            pCheatWindow.AddCustomCheat("Transfer Symbols", new HydraPhantomButton.HandleButtonEvent(this.TriggerCheatTransferSymbols), true);
            pCheatWindow.AddCustomCheat("Bonus + Transfer", new HydraPhantomButton.HandleButtonEvent(this.TriggerCheatTransferAndBonusSymbols), true);
            pCheatWindow.AddCustomCheat("Kill FreeSpins", new HydraPhantomButton.HandleButtonEvent(this.TriggerCheatKillFreeSpins), true);
        }

        protected virtual void TriggerCheatToggleFSEnabled(ButtonEvent e)
        {
            // Flips the flag and recolours the button so its text keeps matching the state.
            bCheatFreeSpinsEnabled = !bCheatFreeSpinsEnabled;
            pCheatWindow.SetCheatTextColor(iCheatToggleFreeSpinsEnabledID, bCheatFreeSpinsEnabled);
        }

        protected virtual void TriggerCheatKillFreeSpins(ButtonEvent e)
        {
            // Leaves exactly one free spin remaining rather than clearing the count.
            m_iNumberOfFreeSpins = 1;
        }

        /// <summary>
        /// Initializes the coordinates.
        /// </summary>
        protected override void InitCoords()
        {
            base.InitCoords();

            // Swaps the first base coordinate rectangle for the unit rectangle (0,0) to (1,1).
            pList_HydraBaseCoords.ReplaceAt(0, new PhantomRect(0,0,1,1));
        }

        /// <summary>
        /// Initializes the post asset variables.
        /// </summary>
        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();

            // Only set 0's shape is read here. bIsTransferrableSymbol is sized from set 0 and
            // later indexed while looping over every set, so no set may have more reels or rows
            // than set 0.
            HydraReelSet curSet = pListReelSets.At(0);

            int iSetID = 0;
            int iReelID = 0;
            int iLineID = 1;

            bAllowLineChanging = false;

            // The per-set arrays here and elsewhere have length 5, so the game assumes exactly
            // five reel sets.
            for (iSetID = 0; iSetID < 5; iSetID++)
            {
                bDoingAnticipationOnSet[iSetID] = false;
                bHasTriggeredBonus[iSetID] = false;
                iNumberOfBonusSymbolsLandedOnSet[iSetID] = 0;
            }
            
            bIsTransferrableSymbol = new bool[curSet.GetNumberOfReels()][];
            for (iReelID = 0; iReelID < curSet.GetNumberOfReels(); iReelID++)
            {
                // Each reel gets rows+1 entries so that rows can be addressed from 1. Index 0
                // keeps its default false.
                bIsTransferrableSymbol[iReelID] = new bool[curSet.GetNumberOfVisibleRowsForReel(iReelID)+1];
                for (iLineID = 1; iLineID < curSet.GetNumberOfVisibleRowsForReel(iReelID)+1; iLineID++)
                {
                    bIsTransferrableSymbol[iReelID][iLineID] = false;
                }
            }
        }

        /// <summary>
        /// Initializes the phantom sprites to their initial values.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            HydraReelSet curSet;

            int iSetID = 0;
            int iReelID = 0;
            int iLineID = 1;
            int iClipSetID = -1;
            bool bIsLarge = false;
            
            // One full-reel anticipation sprite per set, replacing whatever the base created.
            pSprites_FullReelAnticipation = new PhantomSprite[5];
            
            for (iSetID = 0; iSetID < 5; iSetID++)
            {
                curSet = pListReelSets.At(iSetID);

                // Sets 0 and 1 take the large frame texture; set 1 is then switched to the
                // free-spin frame.
                bIsLarge = (iSetID == 0 || iSetID == 1) ? true : false;
                PhantomTexture curTexture = (bIsLarge) ? assetMap_SMP.pTexture_LargeReelFrame : assetMap_SMP.pTexture_SmallReelFrame;
                if (iSetID == 1)
                {
                    curTexture = assetMap_SMP.pTexture_LargeFSReelFrame;
                }

                // The clip ID chooses the layout point for this set. The frame, glow and black box
                // are all centred on it.
                switch (iSetID)
                {
                    case 0:
                        iClipSetID = 32;
                        break;
                    case 1:
                        iClipSetID = 0;
                        break;
                    case 2:
                        iClipSetID = 26;
                        break;
                    case 3:
                        iClipSetID = 20;
                        break;
                    case 4:
                        iClipSetID = 14;
                        break;
                }
 
                pSprites_ReelFrame[iSetID] = new PhantomSprite();
                pSprites_ReelFrame[iSetID].CreateFromPhantomTexture(curTexture);
                pSprites_ReelFrame[iSetID].SetMidPosition(assetMap_SMP.cl_SuperMultiPayHD.GetMidPoint(iClipSetID));

                pSprites_ReelFrameGlow[iSetID] = new PhantomSprite();
                pSprites_ReelFrameGlow[iSetID].CreateFromPhantomTexture(assetMap_SMP.pTexture_SmallReelGlow);
                pSprites_ReelFrameGlow[iSetID].SetMidPosition(assetMap_SMP.cl_SuperMultiPayHD.GetMidPoint(iClipSetID));
                pSprites_ReelFrameGlow[iSetID].SetFadeLevel(0.0f);

                pSprites_ReelFrameBlackBox[iSetID] = new PhantomSprite();
                pSprites_ReelFrameBlackBox[iSetID].CreateFromPhantomTexture(assetMap_HydraBase.pTexture_coloredBox);
                pSprites_ReelFrameBlackBox[iSetID].SetMidPosition(assetMap_SMP.cl_SuperMultiPayHD.GetMidPoint(iClipSetID));
                // The black box is scaled well past the set's size. RenderAnticipationLayer clips
                // it to the set's reel area, so it darkens exactly that area.
                pSprites_ReelFrameBlackBox[iSetID].SetScale(10.0f);
                pSprites_ReelFrameBlackBox[iSetID].SetFadeLevel(0.0f);

                // Set 1's frame starts invisible because set 1 is shown only in free spins.
                // FadeToFreeSpinReelPlate brings it in.
                if (iSetID == 1)
                {
                    pSprites_ReelFrame[iSetID].SetFadeLevel(0.0f);
                }

                pSprites_FullReelAnticipation[iSetID] = new PhantomSprite();
                pSprites_FullReelAnticipation[iSetID].CreateFromParticleSystem(assetMap_SMP.pPart_WildStackAnticipation.Clone());
                pSprites_FullReelAnticipation[iSetID].SetFadeLevel(0.0f);
                // Anticipation effects take a per-set scale so they match that set's symbol size;
                // see GetAnticipationScale.
                pSprites_FullReelAnticipation[iSetID].SetScale(GetAnticipationScale(iSetID));
                
                pSprites_SymbolAnticipation[iSetID] = new PhantomSprite[curSet.GetNumberOfReels()];
                pSprites_TransferSymbols[iSetID] = new PhantomSprite[curSet.GetNumberOfReels()][];
                for (iReelID = 0; iReelID < curSet.GetNumberOfReels(); iReelID++)
                {
                    pSprites_SymbolAnticipation[iSetID][iReelID] = new PhantomSprite();
                    pSprites_SymbolAnticipation[iSetID][iReelID].CreateFromParticleSystem(assetMap_SMP.pPart_WildAnticipation.Clone());
                    pSprites_SymbolAnticipation[iSetID][iReelID].SetFadeLevel(0.0f);
                    pSprites_SymbolAnticipation[iSetID][iReelID].SetScale(GetAnticipationScale(iSetID));

                    // Rows+1 slots per reel with row 0 left null, matching the 1-based rows used
                    // by the transfer code.
                    pSprites_TransferSymbols[iSetID][iReelID] = new PhantomSprite[curSet.GetNumberOfVisibleRowsForReel(iReelID) + 1];

                    for (iLineID = 1; iLineID < curSet.GetNumberOfVisibleRowsForReel(iReelID) + 1; iLineID++)
                    {
                        pSprites_TransferSymbols[iSetID][iReelID][iLineID] = new PhantomSprite();
                    }
                }

                pSprites_BonusAwarded[iSetID] = new PhantomSprite();
                // The particle system is taken directly from pParts_BonusAwarded by set index, so
                // that asset array needs at least five entries.
                pSprites_BonusAwarded[iSetID].CreateFromParticleSystem(assetMap_SMP.pParts_BonusAwarded[iSetID]);
                pSprites_BonusAwarded[iSetID].SetFadeLevel(0.0f);
                pSprites_BonusAwarded[iSetID].SetMidPosition(this.pPoint_WorldMid);
            }

            // Free Spins Awarded Text
            pSprite_FreeSpinsAwarded.CreateFromParticleSystem(assetMap_SMP.pParts_FSAwarded[0]);
            pSprite_FreeSpinsAwarded.SetFadeLevel(0.0f);
            pSprite_FreeSpinsAwarded.SetMidPosition(pPoint_WorldMid);

            pSprite_FreeSpinsAwardedFont.CreateFromText(string.Empty, assetMap_SMP.pFont_Rollup);
            pSprite_FreeSpinsAwardedFont.SetFadeLevel(0.0f);
            pSprite_FreeSpinsAwardedFont.SetMidPosition(assetMap_SMP.cl_SuperMultiPayHD.GetMidPoint(46));

            // Credits Won Popup
            pSprite_CreditsWon.CreateFromPhantomTexture(assetMap_SMP.pTexture_CreditsWon);
            pSprite_CreditsWon.SetFadeLevel(0.0f);
            pSprite_CreditsWon.SetMidPosition(assetMap_SMP.cl_SuperMultiPayHD.GetMidPoint(7));

            pSprite_CreditsWonFont.CreateFromText(string.Empty, assetMap_SMP.pFont_Rollup);
            pSprite_CreditsWonFont.SetFadeLevel(0.0f);
            pSprite_CreditsWonFont.SetMidPosition(assetMap_SMP.cl_SuperMultiPayHD.GetMidPoint(10));
            // The win text is kept within the width of the same clip rectangle that centres it.
            pSprite_CreditsWonFont.SetDrawWithinWidth(assetMap_SMP.cl_SuperMultiPayHD.GetRect(10).w);

            // Click To Continue Exit
            pSprite_ClickToContinueExit.CreateFromAnimatingTileMap(assetMap_SMP.ae_TransInClickToContinueExit);
            pSprite_ClickToContinueExit.SetFadeLevel(0.0f);

            // Sized by iNumberOfReels, the reel count of set 0. Each reel gets three highlights,
            // one for each possible number of transfer symbols, all scaled 1.15.
            pSprites_TransferHighlights = new PhantomSprite[iNumberOfReels][];
            for (iReelID = 0; iReelID < iNumberOfReels; iReelID++)
            {
                pSprites_TransferHighlights[iReelID] = new PhantomSprite[3];

                pSprites_TransferHighlights[iReelID][0] = new PhantomSprite();
                pSprites_TransferHighlights[iReelID][0].CreateFromParticleSystem(assetMap_SMP.pPart_TransferHighlight1Tall.Clone());
                pSprites_TransferHighlights[iReelID][0].SetFadeLevel(0.0f);
                pSprites_TransferHighlights[iReelID][0].SetScale(1.15f);

                pSprites_TransferHighlights[iReelID][1] = new PhantomSprite();
                pSprites_TransferHighlights[iReelID][1].CreateFromParticleSystem(assetMap_SMP.pPart_TransferHighlight2Tall.Clone());
                pSprites_TransferHighlights[iReelID][1].SetFadeLevel(0.0f);
                pSprites_TransferHighlights[iReelID][1].SetScale(1.15f);

                pSprites_TransferHighlights[iReelID][2] = new PhantomSprite();
                pSprites_TransferHighlights[iReelID][2].CreateFromParticleSystem(assetMap_SMP.pPart_TransferHighlight3Tall.Clone());
                pSprites_TransferHighlights[iReelID][2].SetFadeLevel(0.0f);
                pSprites_TransferHighlights[iReelID][2].SetScale(1.15f);
            }

            pSprite_FiveOfAKind.SetMidPosition(pPoint_WorldMid);

            pSprite_ClickToContinue.CreateFromAnimatingTileMap(assetMap_SMP.ae_TransInClickToContinue);
            pSprite_ClickToContinue.SetFadeLevel(0.0f);

            pSprite_Retrigger = new PhantomSprite();
            pSprite_Retrigger.CreateFromParticleSystem(assetMap_SMP.pPart_Retrigger);
            pSprite_Retrigger.SetMidPosition(pPoint_WorldMid);

            pSprite_BlackBox.SetDesiredDimensions(1.0f, 1.0f);
        }

        /// <summary>
        /// Returns 0.6366 for set 0, 1.0 for set 1 and 0.35 for sets 2–4. Any other ID falls back
        /// to 1.0.
        /// </summary>
        protected virtual float GetAnticipationScale(int iSetID)
        {
            float fScale = 1.0f;

            switch (iSetID)
            {
                case 0:
                    fScale = 0.6366f;
                    break;
                case 1:
                    fScale = 1.0f;
                    break;
                case 2:
                case 3:
                case 4:
                    fScale = 0.35f;
                    break;
            }

            return fScale;
        }
        
        /// <summary>
        /// Clears queued frame actions so a fade still running from the opposite transition cannot
        /// override this one. Set 1's frame then fades out and the others fade in, from their
        /// current level. With insta-spins the fade lasts 5 ms instead of fDuration.
        /// </summary>
        public override void FadeBackToBaseReelPlate(float fDuration)
        {
            base.FadeBackToBaseReelPlate(fDuration);

            float fTime = PhantomUtil.PhantomGetTimeMS();

            int iSetID = 0;

            for (iSetID = 0; iSetID < 5; iSetID++)
            {
                pSprites_ReelFrame[iSetID].ClearActionsQueue();
                if (iSetID == 1)
                {
                    pSprites_ReelFrame[iSetID].QueueFade(fTime, pSprites_ReelFrame[iSetID].GetFadeLevel(), 0.0f, (bInstaSpinsEnabled) ? 5.0f : fDuration);
                }
                else
                {
                    pSprites_ReelFrame[iSetID].QueueFade(fTime, pSprites_ReelFrame[iSetID].GetFadeLevel(), 1.0f, (bInstaSpinsEnabled) ? 5.0f : fDuration);
                }
            }
        }

        /// <summary>
        /// Mirror of FadeBackToBaseReelPlate: set 1's frame fades in and every other frame fades
        /// out.
        /// </summary>
        public override void FadeToFreeSpinReelPlate(float fDuration)
        {
            base.FadeToFreeSpinReelPlate(fDuration);

            float fTime = PhantomUtil.PhantomGetTimeMS();

            int iSetID = 0;

            for (iSetID = 0; iSetID < 5; iSetID++)
            {
                pSprites_ReelFrame[iSetID].ClearActionsQueue();
                if (iSetID == 1)
                {
                    pSprites_ReelFrame[iSetID].QueueFade(fTime, pSprites_ReelFrame[iSetID].GetFadeLevel(), 1.0f, (bInstaSpinsEnabled) ? 5.0f : fDuration);
                }
                else
                {
                    pSprites_ReelFrame[iSetID].QueueFade(fTime, pSprites_ReelFrame[iSetID].GetFadeLevel(), 0.0f, (bInstaSpinsEnabled) ? 5.0f : fDuration);
                }
            }
        }

        /// <summary>
        /// Maps a set and reel to the clip rectangle of that reel. For example, set 3 reel 2 gives
        /// clip 23. Any other pair leaves the ID at -1, which is passed to GetRect unchanged.
        /// </summary>
        protected override PhantomRect GetRectForReel(int iSetID, int iReelID)
        {
            int iClipSetID = -1;

            switch (iSetID)
            {
                case 0:
                    switch (iReelID)
                    {
                        case 0:
                            iClipSetID = 33;
                            break;
                        case 1:
                            iClipSetID = 34;
                            break;
                        case 2:
                            iClipSetID = 35;
                            break;
                        case 3:
                            iClipSetID = 36;
                            break;
                        case 4:
                            iClipSetID = 37;
                            break;
                    }
                    break;
                case 2:
                    switch (iReelID)
                    {
                        case 0:
                            iClipSetID = 27;
                            break;
                        case 1:
                            iClipSetID = 28;
                            break;
                        case 2:
                            iClipSetID = 29;
                            break;
                        case 3:
                            iClipSetID = 30;
                            break;
                        case 4:
                            iClipSetID = 31;
                            break;
                    }
                    break;
                case 3:
                    switch (iReelID)
                    {
                        case 0:
                            iClipSetID = 21;
                            break;
                        case 1:
                            iClipSetID = 22;
                            break;
                        case 2:
                            iClipSetID = 23;
                            break;
                        case 3:
                            iClipSetID = 24;
                            break;
                        case 4:
                            iClipSetID = 25;
                            break;
                    }
                    break;
                case 4:
                    switch (iReelID)
                    {
                        case 0:
                            iClipSetID = 15;
                            break;
                        case 1:
                            iClipSetID = 16;
                            break;
                        case 2:
                            iClipSetID = 17;
                            break;
                        case 3:
                            iClipSetID = 18;
                            break;
                        case 4:
                            iClipSetID = 19;
                            break;
                    }
                    break;
                case 1:
                    switch (iReelID)
                    {
                        case 0:
                            iClipSetID = 1;
                            break;
                        case 1:
                            iClipSetID = 2;
                            break;
                        case 2:
                            iClipSetID = 3;
                            break;
                        case 3:
                            iClipSetID = 4;
                            break;
                        case 4:
                            iClipSetID = 5;
                            break;
                    }
                    break;
            }

            return assetMap_SMP.cl_SuperMultiPayHD.GetRect(iClipSetID);
        }

        /// <summary>
        /// Stops only the first reel of each small set. Later reels are stopped one at a time by
        /// HandleReelLandedEventForSmallSet.
        /// </summary>
        protected virtual void StopSmallSets()
        {
            int iSetID = 0;

            for (iSetID = 2; iSetID <= 4; iSetID++)
            {
                StopSmallSet(iSetID);
            }
        }

        public void SetMinimumReelToAnticipate(int iNumReel)
        {
            iMinimumAnticipatingReel = iNumReel;
        }

        public void SetMinimumBonusSymbolsToAnticipate(int iNumSymbols)
        {
            iMinimumBonusSymbolsToAnticipate = iNumSymbols;
        }

        protected virtual void StopSmallSet(int iSetID)
        {
            HydraReelSet curSet = pListReelSets.At(iSetID);
            // The delay depends on set 0, not on iSetID. It is 600 ms when set 0 shows any
            // transferrable symbol and 170 ms otherwise. The transfer move starts 162.5 ms after
            // set 0's last landing and runs 300 ms, finishing at about 462.5 ms.
            curSet.StopReel(0, (GetNumberOfTransferSymbolsOnSet(0) > 0) ? CONST_FLOAT_SMALL_SET_STOP_DELAY : fBaseReelStopTime);
        }

        /// <summary>
        /// Marking all three small sets lets IsAPreviousReelSetAnticipating hold set 3 until set 2
        /// finishes, and set 4 until set 3 finishes.
        /// </summary>
        protected virtual void SetSmallSetsToAnticipate()
        {
            int iSetID = 0;

            for (iSetID = 2; iSetID <= 4; iSetID++)
            {
                bDoingAnticipationOnSet[iSetID] = true;
            }
        }

        /// <summary>
        /// Event that is called when the reel lands.
        /// </summary>
        /// <param name="iSetID">The reel set ID of the reel landed</param>
        /// <param name="iReelID">The reel ID of the reel landed.</param>
        public override void HandleReelLandedEvent(int iSetID, int iReelID)
        {
            // Handles sets 0 and 1 only, because GetHandlerFunctionForReelSet routes sets 2–4 to
            // HandleReelLandedEventForSmallSet. bDoingFinalReel compares with iNumberOfReels, so
            // each set is assumed to have that many reels.
            base.HandleReelLandedEvent(iSetID, iReelID);

            float fTime = PhantomUtil.PhantomGetTimeMS();
            bool bDoingFinalReel = (iReelID == iNumberOfReels - 1);

            if (iSetID == 0 || iSetID == 1)
            {
                if (iSetID == 0 && !bDoingFinalReel)
                {
                    // On set 0, every reel except the last lights its transfer highlight once the
                    // reel's bounce has had 325 ms to play.
                    TurnOnTransferHighlights(fTime + CONST_FLOAT_REEL_BOUNCE, iSetID, iReelID);
                }

                if (bDoingFinalReel)
                {
                    if (iSetID == 0)
                    {

                        if (GetNumberOfTransferSymbolsOnSet(iSetID) > 0)
                        {
                            // Transfers and their sound start 162.5 ms after the final landing.
                            // The highlights are killed reel by reel inside TransferReelTo.
                            TransferReelsToSmallSets(fTime + (CONST_FLOAT_REEL_BOUNCE / 2.0f));
                            PlayTransferSound(fTime + (CONST_FLOAT_REEL_BOUNCE / 2.0f));
                        }

                        // Set anticipation runs when set 0 had six or more transfer symbols, was
                        // anticipating a reel, or shows more than one bonus symbol.
                        if (ShouldDoSetAnticipation())
                        {
                            bDoingSetAnticipation = true;
                            DoSetAnticipation(2);
                            StartGroupStoryboardMusic(2, CONST_FLOAT_STORYBOARD_FADE_DURATION);
                            // Only set 2 is started here, with the 600 ms delay. Sets 3 and 4
                            // begin when the previous small set's last reel lands and calls
                            // StopFirstSpinningReelOnSet.
                            pListReelSets.At(2).StopReel(0, CONST_FLOAT_SMALL_SET_STOP_DELAY);
                            SetSmallSetsToAnticipate();
                        }
                        else
                        {
                            bDoingSetAnticipation = false;
                            // Without set anticipation, all three small sets start stopping
                            // together.
                            StopSmallSets();
                        }
                    }

                    // Runs for the last reel of both set 0 and set 1, clearing that set's symbol
                    // and full-reel anticipation effects.
                    DoFinalReelAnticipationCleanup(iSetID, iReelID);
                }
            }
        }

        /// <summary>
        /// Marks this set and every later one as anticipating. Later small sets then wait and are
        /// started one by one as each earlier set's last reel lands.
        /// </summary>
        protected virtual void SetDoingAnticipationsOnCurrentAndFurtherSets(int iCurSetID)
        {
            int iSetID = 0;

            for (iSetID = iCurSetID; iSetID < 5; iSetID++)
            {
                bDoingAnticipationOnSet[iSetID] = true;
            }
        }

        /// <summary>
        /// Counts this reel when it shows a bonus symbol and plays the landing effect. The
        /// anticipation sound is stopped whether or not a bonus landed.
        /// </summary>
        protected virtual void HandlePossibilityOfBonusSymbolLandingForSmallSets(int iSetID, int iReelID)
        {
            if (GetNumberOfBonusSymbolsOnReel(iSetID, iReelID) > 0)
            {
                PlayBonusLanding(iSetID, iReelID);
                iNumberOfBonusSymbolsLandedOnSet[iSetID]++;
            }

            GetAnticipationSound().Stop();
        }

        protected virtual void PlaySmallReelStop()
        {
            assetMap_SMP.pSample_REELSTOP_GRP_REELS.Play();
        }

        /// <summary>
        /// Landing handler for sets 2–4. It reveals transferred symbols, plays bonus and stop
        /// effects, then either anticipates the next reel, stops it, or hands the stopping over to
        /// the next small set.
        /// </summary>
        protected virtual void HandleReelLandedEventForSmallSet(int iSetID, int iReelID)
        {
            HydraReelSet curSet = pListReelSets.At(iSetID);
            bool bDoingFinalReel = (iReelID == iNumberOfReels - 1);
            
            // Runs before any bonus check, so the reel's cells already hold their final symbols,
            // transferred ones included, when they are read.
            ClearTransferOverlaysAndSetSymbolTypes(iSetID, iReelID);
            
            // Reels left including this one, plus reels that already landed a bonus, must exceed 2
            // for three bonus reels to still be reachable. With 5 reels, landing reel 3 with none
            // so far gives 2 and the effect is skipped; with one so far it gives 3 and it plays.
            if (curSet.GetNumberOfReels() - iReelID + iNumberOfBonusSymbolsLandedOnSet[iSetID] > 2)
            {
                HandlePossibilityOfBonusSymbolLandingForSmallSets(iSetID, iReelID);
            }

            if (ShouldPlaySmallReelStopSound(iSetID, iReelID))
            {
                PlaySmallReelStop();
            }

            if (IsBonusPossible(iSetID, iReelID))
            {
                SetDoingAnticipationsOnCurrentAndFurtherSets(iSetID);
                DoReelAnticipation(iSetID, iReelID + 1);
            }
            else
            {
                // The next reel stops at once unless an earlier small set is still anticipating.
                // It always stops when it is the set's final reel.
                if (!bDoingFinalReel && (!IsAPreviousReelSetAnticipating(iSetID) || iReelID + 1 == iNumberOfReels - 1))
                {
                    pListReelSets.At(iSetID).StopReel(iReelID + 1, fBaseReelStopTime);
                }
                else if (bDoingFinalReel)
                {
                    // Set 4 is the end of the chain, so its last landing ends set anticipation and
                    // clears every glow, box and anticipation effect.
                    if (iSetID == 4 && bDoingSetAnticipation)
                    {
                        bDoingSetAnticipation = false;
                        StopAllAnticipations();
                    }

                    // Otherwise the glow and group music move on to the next set while the chain
                    // continues.
                    if (bDoingSetAnticipation)
                    {
                        DoSetAnticipation(iSetID + 1);
                        StartGroupStoryboardMusic(iSetID + 1, CONST_FLOAT_STORYBOARD_FADE_DURATION);
                    }

                    DoFinalReelAnticipationCleanup(iSetID, iReelID);

                    // If the next set is waiting on this one, its first still-spinning reel is
                    // stopped. Its flag is marked so DoReelAnticipation lets it stop reels during
                    // its own anticipations.
                    if (iSetID < 4 && bDoingAnticipationOnSet[iSetID + 1])
                    {
                        StopFirstSpinningReelOnSet(iSetID + 1);
                        bHasStartedStopping[iSetID + 1] = true;
                    }

                    // Clearing this set's flag lets later sets' IsAPreviousReelSetAnticipating
                    // checks pass.
                    bDoingAnticipationOnSet[iSetID] = false;
                }
            }
        }

        /// <summary>
        /// Decides whether the reel after iReelID should be anticipated. It returns false for the
        /// last reel or a negative index.
        /// </summary>
        protected virtual bool IsBonusPossible(int iSetID, int iReelID)
        {
            int iNumberOfBonusSymbolsOnReels = 0;

            HydraReelSet curSet = pListReelSets.At(iSetID);

            if (iReelID >= curSet.GetNumberOfReels() - 1 || iReelID < 0)
            {
                return false;
            }

            if (iSetID == 0 || iSetID == 1)
            {
                // Sets 0 and 1 count bonus symbols through the next reel using the base helper.
                // Small sets use GetNumberOfVisibleBonusSymbols, which also counts transferred
                // bonuses on later reels.
                iNumberOfBonusSymbolsOnReels = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonusThroughReel(iSetID, iReelID + 1);
            }
            else
            {
                iNumberOfBonusSymbolsOnReels = GetNumberOfVisibleBonusSymbols(iSetID, iReelID);
            }

            if (!GameDoesAdjacentBonusTriggers())
            {
                // For iReelID up to 3, 5 - iReelID is at least 2, so this test passes whenever the
                // count is at least 1. In practice the result is simply whether two or more bonus
                // symbols are counted.
                if (5 - iReelID + iNumberOfBonusSymbolsOnReels > 2)
                {
                    return (iNumberOfBonusSymbolsOnReels > 1);
                }
            }
            else if (iNumberOfBonusSymbolsOnReels >= iReelID + 1)
            {
                // Only reached when every reel so far holds a bonus. With the defaults of 1 and 1,
                // landing reel 1 with 2 bonuses gives true, and landing reel 0 with 1 bonus gives
                // false.
                return (iNumberOfBonusSymbolsOnReels > iMinimumBonusSymbolsToAnticipate && iReelID >= iMinimumAnticipatingReel);
            }

            return false;
        }

        /// <summary>
        /// Counts reels 0 to iReelID of the final grid that show a bonus in rows 1–3, at most one
        /// per reel. In adjacent-trigger games counting stops at the first reel without one.
        /// </summary>
        protected virtual int GetNumberOfVisibleBonusSymbols(int iSetID, int iReelID)
        {
            int iNumberOfBonusSymbolsOnReels = 0;

            int iCurReelID = 0;
            int iCurRowID = 0;
            bool bFoundBonusSymbol = false;

            HydraSymbol curSymbol;
            HydraReelSet curSet = pListReelSets.At(iSetID);
            
            for (iCurReelID = 0; iCurReelID <= iReelID; iCurReelID++)
            {
                bFoundBonusSymbol = false;
                for (iCurRowID = 1; !bFoundBonusSymbol && iCurRowID < 4; iCurRowID++)
                {
                    if (iFinalSpinSymbols[iSetID][iCurReelID][iCurRowID].IsBonusSymbol())
                    {
                        bFoundBonusSymbol = true;
                        iNumberOfBonusSymbolsOnReels++;
                        if (OneTriggerSymbolPerReelMax())
                        {
                            break;
                        }
                    }
                }

                if (GameDoesAdjacentBonusTriggers() && !bFoundBonusSymbol)
                {
                    break;
                }
            }

            if (iSetID != 0 && iSetID != 1)
            {
                // bFoundBonusSymbol still refers to the last reel scanned above. After an
                // adjacent-mode break it is false and transferred symbols are not added.
                if (!GameDoesAdjacentBonusTriggers() || bFoundBonusSymbol)
                {
                    // Starts at iReelID + 2, skipping the next reel. For example, on a small set
                    // with iReelID 1, a bonus on reel 0 and transferred bonuses on reels 3 and 4
                    // give 3.
                    for (iCurReelID = iReelID + 2; iCurReelID < curSet.GetNumberOfReels(); iCurReelID++)
                    {
                        bFoundBonusSymbol = false;
                        for (iCurRowID = 1; iCurRowID < 4; iCurRowID++)
                        {
                            curSymbol = iTransferredSymbols[iSetID][iCurReelID][iCurRowID];

                            if (curSymbol != null && curSymbol.IsBonusSymbol())
                            {
                                iNumberOfBonusSymbolsOnReels++;
                                bFoundBonusSymbol = true;
                                if (OneTriggerSymbolPerReelMax())
                                {
                                    break;
                                }
                            }
                        }

                        if (!bFoundBonusSymbol)
                        {
                            if (GameDoesAdjacentBonusTriggers())
                            {
                                return (iNumberOfBonusSymbolsOnReels);
                            }
                        }
                    }
                }
            }

            return iNumberOfBonusSymbolsOnReels;
        }

        /// <summary>
        /// Counterpart of the small-set handler for sets 0 and 1. It also bumps the base
        /// iNumberOfBonusSymbolsLanded counter. Any final landing on set 4 ends set anticipation,
        /// and the set-anticipation step is skipped during free spins.
        /// </summary>
        protected override void HandlePossibilityOfBonusSymbolLanding(int iSetID, int iReelID)
        {
            HydraReelSet curSet = pListReelSets.At(iSetID);
            bool bDoingFinalReel = (iReelID == iNumberOfReels - 1);

            if (GetNumberOfBonusSymbolsOnReel(iSetID, iReelID) > 0)
            {
                PlayBonusLanding(iSetID, iReelID);
                iNumberOfBonusSymbolsLanded++;
                iNumberOfBonusSymbolsLandedOnSet[iSetID]++;
            }
            
            if (IsBonusPossible(iSetID, iReelID))
            {
                SetDoingAnticipationsOnCurrentAndFurtherSets(iSetID);
                DoReelAnticipation(iSetID, iReelID + 1);
            }
            else
            {
                // Same rule as the small-set handler. The next reel stops at once unless an
                // earlier small set is anticipating, except when the next reel is reel 4.
                if (!bDoingFinalReel && (!IsAPreviousReelSetAnticipating(iSetID) || iReelID + 1 == 4))
                {
                    curSet.StopReel(iReelID + 1, fBaseReelStopTime);
                }
                else if (bDoingFinalReel)
                {
                    if (iSetID == 4)
                    {
                        bDoingSetAnticipation = false;
                        StopAllAnticipations();
                    }

                    if (bDoingSetAnticipation && !m_bDoingFreeSpins)
                    {
                        DoSetAnticipation(iSetID + 1);
                        StartGroupStoryboardMusic(iSetID + 1, CONST_FLOAT_STORYBOARD_FADE_DURATION);
                    }

                    DoFinalReelAnticipationCleanup(iSetID, iReelID);

                    if (iSetID < 4 && bDoingAnticipationOnSet[iSetID + 1])
                    {
                        StopFirstSpinningReelOnSet(iSetID + 1);
                        bHasStartedStopping[iSetID + 1] = true;
                    }

                    bDoingAnticipationOnSet[iSetID] = false;
                }
            }
        }

        /// <summary>
        /// Puts this reel's symbol anticipation effect on the first row whose current image or
        /// final-grid symbol is a bonus. Checking the final grid catches transferred bonuses on
        /// small sets.
        /// </summary>
        protected override void PlayBonusLanding(int iSetID, int iReelID)
        {
            base.PlayBonusLanding(iSetID, iReelID);

            float fTime = PhantomUtil.PhantomGetTimeMS();

            HydraReelSet curSet = pListReelSets.At(iSetID);
            HydraSymbol curSymbol;
            int iLineID = 0;

            for (iLineID = 1; iLineID < curSet.GetNumberOfVisibleRowsForReel(iReelID); iLineID++)
            {
                curSymbol = curSet.GetHydraSymbolImage(iReelID, iLineID).Clone(false);

                if (curSymbol.IsBonusSymbol() ||
                    iFinalSpinSymbols[iSetID][iReelID][iLineID].IsBonusSymbol())
                {
                    pSprites_SymbolAnticipation[iSetID][iReelID].ClearActionsQueue();
                    pSprites_SymbolAnticipation[iSetID][iReelID].SetMidPosition(curSet.GetSymbolMidPosition(iReelID, iLineID));
                    if (!bInstaSpinsEnabled)
                    {
                        pSprites_SymbolAnticipation[iSetID][iReelID].QueueStartAnimation(fTime);
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Stops the lowest-numbered reel still spinning, using the base delay. If every reel is
        /// done it does nothing.
        /// </summary>
        protected virtual void StopFirstSpinningReelOnSet(int iSetID)
        {
            HydraReelSet curSet = pListReelSets.At(iSetID);
            int iReelID = 0;

            for (iReelID = 0; iReelID < curSet.GetNumberOfReels(); iReelID++)
            {
                if (!curSet.IsReelDoneSpinning(iReelID))
                {
                    curSet.StopReel(iReelID, fBaseReelStopTime);
                    break;
                }
            }
        }

        /// <summary>
        /// Only sets 2–4 get the small-set handler; sets 0 and 1 keep the base handler.
        /// </summary>
        public override HydraReelSet.DelegateHandleReelLandedEvent GetHandlerFunctionForReelSet(int iSetID)
        {
            switch (iSetID)
            {
                /// These are the set IDs for the small sets.
                case 2:
                    return this.HandleReelLandedEventForSmallSet;
                case 3:
                    return this.HandleReelLandedEventForSmallSet;
                case 4:
                    return this.HandleReelLandedEventForSmallSet;
            }

            return base.GetHandlerFunctionForReelSet(iSetID);
        }

        /// <summary>
        /// Initializes a reel set.
        /// </summary>
        /// <param name="iSetID">The set ID to init.</param>
        /// <param name="betPerLine">The bet per line to use for this set.</param>
        /// <param name="symbols">The array of symbols for the reel.</param>
        /// <param name="paylines">The paylines for this set.</param>
        /// <param name="paylineColors">The payline colors.</param>
        /// <param name="reelProbs">The 2D array probabilities of a symbol appearing on a certain reel.</param>
        protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
        {
            base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

            HydraReelSet curSet = pListReelSets.At(iSetID);
            HydraSlotReel curReel;
            PhantomRect curRect;

            // True for every set except 1, so only set 1 has its message text disabled.
            bool bIsMainSet = (iSetID != 1);
            int iClipSetID = -1;

            // Small sets do not broadcast line info and draw paylines at thickness 4, against 8
            // from GetPaylineRenderer.
            if (iSetID != 0 && iSetID != 1)
            {
                curSet.SetDoBroadcastLineInfo(false);
                HydraPaylineRenderer pRender = curSet.GetPaylineRenderer();
                pRender.SetPaylineThickness(4.0f);
            }

            switch (iSetID)
            {
                case 0:
                    iClipSetID = 41;
                    break;
                case 2:
                    iClipSetID = 42;
                    break;
                case 3:
                    iClipSetID = 43;
                    break;
                case 4:
                    iClipSetID = 44;
                    break;
                case 1:
                    iClipSetID = 40;
                    break;
            }

            // Each set's dashboard message is placed and width-limited by its own clip rectangle.
            curRect = assetMap_SMP.cl_SuperMultiPayHD.GetRect(iClipSetID);

            curSet.SetMessageFont(assetMap_GPlus.pFont_MessageFont);
            curSet.SetDashboardMessageRect(curRect);
            curSet.SetMessageDrawWithinWidth(curRect.w);

            for (int iCurReelID = 0; iCurReelID < curSet.GetNumberOfReels(); iCurReelID++)
            {
                curReel = curSet.GetReel(iCurReelID);
                // Reels start spinning with no wind-up on every set.
                curReel.SetDoesReelWindUpBeforeSpinning(false);
            }

            if (!bIsMainSet)
            {
                curSet.DisableMessageText();
            }
        }

        /// <summary>
        /// Refreshes bHasTriggeredBonus for every set but 1, using the three-symbol rule.
        /// AddPrePayBonusRoundsToQueue calls it outside free spins.
        /// </summary>
        protected virtual void SetupTriggeredSets()
        {
            int iSetID;

            for (iSetID = 0; iSetID < 5; iSetID++)
            {
                if (iSetID != 1)
                {
                    if (HasTriggeredBonusOnSet(iSetID))
                    {
                        bHasTriggeredBonus[iSetID] = true;
                    }
                    else
                    {
                        bHasTriggeredBonus[iSetID] = false;
                    }
                }
            }
        }

        public override void InitBonusTriggered()
        {
            base.InitBonusTriggered();

            float fTime = PhantomUtil.PhantomGetTimeMS();
            
            // Only the bonus whose ID is 93 shows the per-set awarded text.
            if (GetCurrentBonusID() == 93)
            {
                ShowBonusAwardedText(fTime);
            }
        }

        /// <summary>
        /// Shows the awarded effect on each flagged set. The animation is skipped under
        /// insta-spins. fTime is returned unchanged.
        /// </summary>
        protected virtual float ShowBonusAwardedText(float fTime)
        {
            int iSetID = 0;

            for (iSetID = 0; iSetID < 5; iSetID++)
            {
                if (bHasTriggeredBonus[iSetID])
                {
                    pSprites_BonusAwarded[iSetID].ClearActionsQueue();
                    pSprites_BonusAwarded[iSetID].SetFadeLevel(1.0f);
                    if (!bInstaSpinsEnabled)
                    {
                        pSprites_BonusAwarded[iSetID].QueueStartAnimation(fTime);
                    }
                }
            }

            return fTime;
        }

        /// <summary>
        /// Hides the awarded effect on all five sets, triggered or not.
        /// </summary>
        protected virtual float FadeBonusAwardedText(float fTime)
        {
            int iSetID = 0;

            for (iSetID = 0; iSetID < 5; iSetID++)
            {
                pSprites_BonusAwarded[iSetID].ClearActionsQueue();
                pSprites_BonusAwarded[iSetID].SetFadeLevel(0.0f);
            }

            return fTime;
        }

        protected override int GetAppropriateReelSet()
        {
            return base.GetAppropriateReelSet();
        }

        /// <summary>
        /// Calibrates the main reel set for transition into Free Spins.
        /// </summary>
        public override void CalibrateFreeSpins()
        {
            // During free spins only set 1 is active, visible and broadcasting line info. The main
            // coin spray is swapped for the alternate one at the free-spin point.
            base.CalibrateFreeSpins();

            HydraReelSet curReelSet;
            int iSetID = 0;

            for (iSetID = 0; iSetID < 5; iSetID++)
            {
                curReelSet = pListReelSets.At(iSetID);

                curReelSet.SetIsActive(iSetID == 1);
                curReelSet.SetIsVisible(iSetID == 1);

                curReelSet.SetDoBroadcastLineInfo(iSetID == 1);
            }

            pSlotCelebrationManager.AddMainParticleSystem(assetMap_SMP.pPart_CoinSprayAlt, 1);
            pSlotCelebrationManager.SetMainAreaParticleSystemMidPosition(GetCoinSprayMidPosition(1), 1);
        }

        /// <summary>
        /// Calibrates the main reel set for transition into Normal Spins.
        /// </summary>
        public override void CalibrateNormalSpins()
        {
            // Reverses CalibrateFreeSpins: every set except 1 becomes active and visible, and the
            // regular coin spray returns at the main point.
            base.CalibrateNormalSpins();

            HydraReelSet curReelSet;
            int iSetID = 0;

            for (iSetID = 0; iSetID < 5; iSetID++)
            {
                curReelSet = pListReelSets.At(iSetID);

                curReelSet.SetIsActive(iSetID != 1);
                curReelSet.SetIsVisible(iSetID != 1);

                curReelSet.SetDoBroadcastLineInfo(iSetID != 1);
            }

            pSlotCelebrationManager.AddMainParticleSystem(assetMap_SMP.pPart_CoinSpray, 1);            
            pSlotCelebrationManager.SetMainAreaParticleSystemMidPosition(GetCoinSprayMidPosition(0), 1);
        }

        /// <summary>
        /// True as soon as any active set has three or more trigger symbols. In free spins only set
        /// 1 is active, so only set 1 can trigger then.
        /// </summary>
        protected override bool FreeSpinTriggerConditionsMet()
        {
            HydraReelSet curReelSet;

            int iSetID = 0;

            for (iSetID = 0; iSetID < 5; iSetID++)
            {
                curReelSet = pListReelSets.At(iSetID);
                if (curReelSet.GetIsActive() && HasTriggeredBonusOnSet(iSetID))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Determines if a set triggered the bonus.
        /// </summary>
        protected virtual bool HasTriggeredBonusOnSet(int iSetID)
        {
            // Three is the trigger threshold used throughout: for awarded text, the free-spin
            // count and winning-line building.
            return (GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(iSetID) >= 3);
        }

        /// <summary>
        /// State whether or not there is one bonus symbol per reel maximum. Super Multipay games have
        /// five different sets, so they have to have only one trigger symbol per reel.
        /// </summary>
        protected override bool OneTriggerSymbolPerReelMax()
        {
            return true;
        }

        protected virtual int GetTotalNumberOfBonusSymbolsThatTriggeredBonus()
        {
            HydraReelSet curReelSet;

            int iSetID = 0;
            int iNumberOfBonusSymbols = 0;

            for (iSetID = 0; iSetID < 5; iSetID++)
            {
                curReelSet = pListReelSets.At(iSetID);
                if (curReelSet.GetIsActive() && HasTriggeredBonusOnSet(iSetID))
                {
                    iNumberOfBonusSymbols = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(iSetID);
                }
            }

            return iNumberOfBonusSymbols;
        }

        /// <summary>
        /// Counts sets 0, 2, 3 and 4 with three or more trigger symbols, giving a value from 0 to
        /// 4. ShowFreeSpinsAwardedText uses it minus one as an array index, so it relies on at
        /// least one set having triggered.
        /// </summary>
        protected virtual int GetNumberOfSetsThatTriggeredBonus()
        {
            int iSetID = 0;
            int[] iNumOfBonusSymbolsPerSet = new int[5];
            int iNumberOfSetsThatTriggeredBonus = 0;

            for (iSetID = 0; iSetID < 5; iSetID++)
            {
                if (iSetID != 1)
                {
                    iNumOfBonusSymbolsPerSet[iSetID] = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(iSetID);

                    if (iNumOfBonusSymbolsPerSet[iSetID] >= 3)
                    {
                        iNumberOfSetsThatTriggeredBonus++;
                    }
                }
            }

            return iNumberOfSetsThatTriggeredBonus;
        }

        /// <summary>
        /// Gets the appropriate slot collebration class for the game.
        /// </summary>
        public override HydraSlotCelebrations GetNewSlotCelebrationsInstance()
        {
            return new HydraSuperMultiPayHDSlotCelebrations(m_bShowAsCash, assetMap_SMP);
        }

        public override void InitCelebrations()
        {
            // The celebration object is cast to HydraGPlusFiveByThreeSlotCelebrations in the
            // following lines, so GetNewSlotCelebrationsInstance must return that type or a
            // subclass.
            pSlotCelebrationManager = GetNewSlotCelebrationsInstance();

            ((HydraGPlusFiveByThreeSlotCelebrations)pSlotCelebrationManager).InitCelebrationCountupFont(assetMap_SMP.pFont_BigWinRollup, pRects_GPlusFiveByThreeCoords[10]);
            ((HydraGPlusFiveByThreeSlotCelebrations)pSlotCelebrationManager).AddMainAreaCelebrationCountup(1, pRects_GPlusFiveByThreeCoords[28]);
            pSlotCelebrationManager.AddMainParticleSystem(assetMap_SMP.pPart_CoinSpray, 1);
            ((HydraGPlusFiveByThreeSlotCelebrations)pSlotCelebrationManager).SetBigWinSounds(assetMap_GPlusSounds.pSample_GPLUSBigWin);
            ((HydraGPlusFiveByThreeSlotCelebrations)pSlotCelebrationManager).SetBangups(assetMap_GPlusSounds.pSample_BangUps);
            ((HydraGPlusFiveByThreeSlotCelebrations)pSlotCelebrationManager).SetStingers(assetMap_GPlusSounds.pSample_Stingers);
            pSlotCelebrationManager.SetMainAreaParticleSystemMidPosition(GetCoinSprayMidPosition(0), 1);
        }

        /// <summary>
        /// Set 1 uses the free-spin coin-spray point; any other ID uses the main one.
        /// </summary>
        protected virtual PhantomPoint GetCoinSprayMidPosition(int iSetID)
        {
            if (iSetID == 1)
            {
                return pPoint_CoinSprayFree;
            }
            else
            {
                return pPoint_CoinSprayMain;
            }
        }

        protected override void AddFiveOfAKindBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Five-of-a-kind bonuses are queued only during free spins.
            if (m_bDoingFreeSpins)
            {
                base.AddFiveOfAKindBonusToQueue(theQueue);
            }
        }

        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Turning off the cheat toggle blocks the whole pre-pay queue. Outside free spins the
            // triggering sets are recorded right after queuing, ready for the awarded text.
            if (bCheatFreeSpinsEnabled)
            {
                base.AddPrePayBonusRoundsToQueue(theQueue);

                if (!m_bDoingFreeSpins)
                {
                    SetupTriggeredSets();
                }
            }
        }

        /// <summary>
        /// iCurSetID is ignored. The initial free spins from the math model are summed over sets 0,
        /// 2, 3 and 4, using each set's trigger count. Sets below three symbols are passed in too,
        /// so whatever the model returns for small counts is included.
        /// </summary>
        protected override int GetNumberOfFreeSpinsAwarded(int iCurSetID)
        {
            int iSetID = 0;
            int iNumberOfFreeSpinsAwarded = 0;
            
            for (iSetID = 0; iSetID < 5; iSetID++)
            {
                if (iSetID != 1)
                {
                    iNumberOfFreeSpinsAwarded += mathModel.GetNumberOfInitialFreeSpins(GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(iSetID));
                }
            }

            return iNumberOfFreeSpinsAwarded;
        }

        /// <summary>
        /// Only set 1's trigger count is used, since set 1 is the set that plays during free spins.
        /// </summary>
        protected override int GetNumberOfRetriggerSpinsAwarded()
        {
            int iSetID = 0;
            int iNumberOfFreeSpinsAwarded = 0;
            
            for (iSetID = 0; iSetID < 5; iSetID++)
            {
                if (iSetID == 1)
                {
                    iNumberOfFreeSpinsAwarded += mathModel.GetNumberOfRetriggerFreeSpins(GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonus(iSetID));
                }
            }

            return iNumberOfFreeSpinsAwarded;
        }

        protected override void InitFSRetrigger()
        {
            // Adds the retrigger spins to the remaining count, then shows the retrigger effect
            // unless insta-spins are on.
            AdjustNumberOfFreeSpins(GetNumberOfRetriggerSpinsAwarded(), true);

            float fTime = PhantomUtil.PhantomGetTimeMS();
            if (!bInstaSpinsEnabled)
            {
                pSprite_Retrigger.SetFadeLevel(1.0f);
                pSprite_Retrigger.QueueStartAnimation(fTime);
            }
        }

        /// <summary>
        /// Defines the winning paylines in the game.
        /// </summary>
        protected override void SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetIDToQuery)
        {
            // iSetIDToQuery is ignored; the winning line always covers every triggering set.
            SetWinningLinesForBonusOnAllSets(pBonusInfo);
        }

        /// <summary>
        /// Builds one SPECIFIC_SYMBOLS line from the first bonus symbol on each reel of every
        /// triggering set. Positions are stored by reel and row only, and the line is attached to
        /// set 0, so positions on different sets can share a reel and row.
        /// </summary>
        protected virtual void SetWinningLinesForBonusOnAllSets(BonusInformation pBonusInfo)
        {
            PhantomArrayList<HydraSymbol> symbolsOnLine = new PhantomArrayList<HydraSymbol>();
            HydraSymbol symbol = null;
            HydraReelSet curSet;

            int iSetID = 0;
            int iReelID;
            int iReelIDWhereBonusTriggers;
            int lineY;

            // Create the winning line information
            WinningLineInfo line = new WinningLineInfo();
            line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

            for (iSetID = 0; iSetID < 5; iSetID++)
            {
                curSet = pListReelSets.At(iSetID);

                if (HasTriggeredBonusOnSet(iSetID))
                {

                    for (iReelID = 0; iReelID < curSet.GetNumberOfReels(); iReelID++)
                    {
                        iReelIDWhereBonusTriggers = GetNumberOfBonusSymbolsOnReelsThatWillTriggerBonusThroughReel(iSetID, iReelID);
                        for (lineY = 1; lineY < curSet.GetNumberOfVisibleRowsForReel(iReelID) + 1; lineY++)
                        {
                            symbol = curSet.GetHydraSymbolImage(iReelID, lineY);

                            if (symbol.IsBonusSymbol())
                            {
                                // In adjacent-trigger games a reel's bonus is added only when the
                                // trigger count through that reel equals the reel index. The break
                                // stops at the first bonus row either way.
                                if (!GameDoesAdjacentBonusTriggers() || iReelIDWhereBonusTriggers == iReelID)
                                {
                                    line.AddSymbolOfInterest(iReelID, lineY);
                                    // Overwritten for every added symbol, so the last bonus symbol
                                    // found is the one kept.
                                    line.SetWinningHydraSymbol( symbol );
                                    symbolsOnLine.Add(symbol);
                                }
                                break;
                            }
                        }
                    }
                }
            }

            line.winningSymbolCount = symbolsOnLine.Size();
            line.SetSymbolsInPayline(symbolsOnLine);
            line.payboxColor = new PhantomColor(0.99215686f, 0.54901963f, 0.0f, 1.0f);
            // The line is drawn only when the bonus asks for payline info, but it is always stored
            // on pBonusInfo.
            if (pBonusInfo.bNeedsToShowPaylineInfo)
            {
                pListReelSets.At(0).AddWinningLine(line);
            }

            // Set the bonus information value
            pBonusInfo.line = line;
        }

        protected override void ShowFreeSpinsAwardedText(float fTime)
        {
            base.ShowFreeSpinsAwardedText(fTime);

            PlayIntroLoop();

            pSprite_FreeSpinsAwarded.ClearActionsQueue();
            // Picks the banner for 1 to 4 triggering sets from entries 0 to 3 of pParts_FSAwarded.
            pSprite_FreeSpinsAwarded.CreateFromParticleSystem(assetMap_SMP.pParts_FSAwarded[GetNumberOfSetsThatTriggeredBonus() - 1]);
            if (!bInstaSpinsEnabled)
            {
                pSprite_FreeSpinsAwarded.QueueStartAnimation(fTime);
            }

            pSprite_FreeSpinsAwardedFont.ClearActionsQueue();
            pSprite_FreeSpinsAwardedFont.SetText(m_iNumberOfFreeSpins.ToString());
            if (!bInstaSpinsEnabled)
            {
                // A fade with zero duration makes the count text appear at fTime, in step with the
                // banner.
                pSprite_FreeSpinsAwardedFont.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
            }
            else
            {
                pSprite_FreeSpinsAwardedFont.SetFadeLevel(1.0f);
            }
        }

        protected override void FadeFreeSpinsAwardedText(float fTime)
        {
            base.FadeFreeSpinsAwardedText(fTime);

            StopIntroLoop();

            pSprite_FreeSpinsAwarded.ClearActionsQueue();
            // The banner's particles are killed rather than faded. The count text is hidden at
            // fTime, or at once under insta-spins.
            pSprite_FreeSpinsAwarded.QueueKillParticles(fTime);

            pSprite_FreeSpinsAwardedFont.ClearActionsQueue();
            if (!bInstaSpinsEnabled)
            {
                pSprite_FreeSpinsAwardedFont.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
            }
            else
            {
                pSprite_FreeSpinsAwardedFont.SetFadeLevel(0.0f);
            }
        }

        public override void RenderPreSymbolLayer()
        {
            base.RenderPreSymbolLayer();

            int iSetID = 0;

            for (iSetID = 0; iSetID < 5; iSetID++)
            {
                // Glows are drawn before frames so each frame sits over its glow.
                pSprites_ReelFrameGlow[iSetID].Update();
                pSprites_ReelFrameGlow[iSetID].Draw();

                pSprites_ReelFrame[iSetID].Update();
                pSprites_ReelFrame[iSetID].Draw();
            }
        }

        protected override void RenderAnticipationLayer()
        {
            base.RenderAnticipationLayer();

            HydraReelSet curReelSet;
            int iSetID = 0;
            int iReelID = 0;
            int iLineID = 1;

            for (iSetID = 0; iSetID < 5; iSetID++)
            {
                curReelSet = pListReelSets.At(iSetID);
                for (iReelID = 0; iReelID < curReelSet.GetNumberOfReels(); iReelID++)
                {
                    for (iLineID = 1; iLineID < curReelSet.GetNumberOfVisibleRowsForReel(iReelID) + 1; iLineID++)
                    {
                        // Overlays are drawn only where the shared set 0 flags are true, so each
                        // small set shows transfers only at set 0's transferrable cells.
                        if (bIsTransferrableSymbol[iReelID][iLineID] && pSprites_TransferSymbols[iSetID][iReelID][iLineID] != null)
                        {
                            pSprites_TransferSymbols[iSetID][iReelID][iLineID].Update();
                            pSprites_TransferSymbols[iSetID][iReelID][iLineID].Draw();
                        }
                    }

                    pSprites_SymbolAnticipation[iSetID][iReelID].Update();
                    pSprites_SymbolAnticipation[iSetID][iReelID].Draw();
                }

                // Every set except 1 draws its black box clipped to its reel area, so a darkened
                // box covers only its own set.
                if (iSetID != 1)
                {
                    DrawUtils.SetClipRect(GetRectForAllReels(iSetID));
                    pSprites_ReelFrameBlackBox[iSetID].Update();
                    pSprites_ReelFrameBlackBox[iSetID].Draw();
                    DrawUtils.UnSetClipRect();
                }
            }
        }

        public override void RenderSymbolOverlayLayer()
        {
            base.RenderSymbolOverlayLayer();

            int iLiteralID = 0;
            int iReelID = 0;

            // Highlights are drawn in the symbol overlay layer, above the symbols, for each reel
            // of set 0.
            for (iReelID = 0; iReelID < iNumberOfReels; iReelID++)
            {
                for (iLiteralID = 0; iLiteralID < pSprites_TransferHighlights[iReelID].Length; iLiteralID++)
                {
                    pSprites_TransferHighlights[iReelID][iLiteralID].Update();
                    pSprites_TransferHighlights[iReelID][iLiteralID].Draw();
                }
            }
        }

        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();

            int iSetID;

            for (iSetID = 0; iSetID < 5; iSetID++)
            {
                pSprites_BonusAwarded[iSetID].Update();
                pSprites_BonusAwarded[iSetID].Draw();
            }

            // The count text is drawn before its particle banner, so the banner renders on top.
            pSprite_FreeSpinsAwardedFont.Update();
            pSprite_FreeSpinsAwardedFont.Draw();

            pSprite_FreeSpinsAwarded.Update();
            pSprite_FreeSpinsAwarded.Draw();

            pSprite_CreditsWon.Update();
            pSprite_CreditsWon.Draw();

            pSprite_CreditsWonFont.Update();
            pSprite_CreditsWonFont.Draw();

            pSprite_ClickToContinueExit.Update();
            pSprite_ClickToContinueExit.Draw();
        }
        
        /// <summary>
        /// Moves the glow to iNextSetID and half-darkens each later set. It is skipped under
        /// insta-spins and skill stop, and for small sets during free spins.
        /// </summary>
        protected virtual void DoSetAnticipation(int iNextSetID)
        {
            if (bInstaSpinsEnabled || m_bDoingSkillStop || (m_bDoingFreeSpins && iNextSetID >= 2 && iNextSetID <= 4))
            {
                return;
            }

            int iSetID = 0;
            float fTime = PhantomUtil.PhantomGetTimeMS();

            float fDarknessingFade = 0.0f;
            // The change waits 600 ms when entering set 2, matching set 2's first reel stop, and
            // 170 ms otherwise.
            float fTransitionStopDelay = (iNextSetID == 2) ? CONST_FLOAT_SMALL_SET_STOP_DELAY : fBaseReelStopTime;

            for (iSetID = 0; iSetID < 5; iSetID++)
            {
                fDarknessingFade = (iNextSetID == iSetID) ? CONST_FLOAT_ONE : CONST_FLOAT_ZERO;
                pSprites_ReelFrameGlow[iSetID].ClearActionsQueue();
                if (!bInstaSpinsEnabled)
                {
                    pSprites_ReelFrameGlow[iSetID].QueueFadeFromCurrent(fTime + fTransitionStopDelay, fDarknessingFade, 0.0f);
                }
                else
                {
                    pSprites_ReelFrameGlow[iSetID].SetFadeLevel(fDarknessingFade);
                }
                
                // For example, with iNextSetID 3 only set 4 is darkened to 0.5. Sets 0–2 are
                // cleared, and set 3 is the one glowing.
                fDarknessingFade = (iSetID > iNextSetID) ? 0.5f : CONST_FLOAT_ZERO;
                pSprites_ReelFrameBlackBox[iSetID].ClearActionsQueue();
                if (!bInstaSpinsEnabled)
                {
                    pSprites_ReelFrameBlackBox[iSetID].QueueFadeFromCurrent(fTime + fTransitionStopDelay, fDarknessingFade, 0.0f);
                }
                else
                {
                    pSprites_ReelFrameBlackBox[iSetID].SetFadeLevel(fDarknessingFade);
                }
            }

            // Clearing this flag stops a later ShouldDoSetAnticipation check from seeing a reel
            // anticipation that has already been handed off.
            m_bDoingAnticipation = false;
        }

        protected override float GetAnticipationStopDelay()
        {
            // Anticipated reels stop with a 1000 ms delay instead of the 170 ms base delay.
            return CONST_FLOAT_ONE_SECOND;
        }

        /// <summary>
        /// True when every visible row of the reel in the final grid is transferrable. A reel with
        /// no rows also returns true.
        /// </summary>
        protected virtual bool IsFullReelTransferred(int iSetID, int iReelID)
        {
            bool bIsFullReelTransferred = true;

            for (int iLineID = 1; iLineID < pListReelSets.At(iSetID).GetNumberOfVisibleRowsForReel(iReelID) + 1 && bIsFullReelTransferred == true; iLineID++)
            {
                if (!IsTransferrableSymbol(iFinalSpinSymbols[iSetID][iReelID][iLineID].GetIndex()))
                {
                    bIsFullReelTransferred = false;
                }
            }

            return bIsFullReelTransferred;
        }

        /// <summary>
        /// True when any row of the reel received a transferred bonus symbol.
        /// </summary>
        protected virtual bool IsTransferredBonusSymbolOnReel(int iSetID, int iReelID)
        {
            HydraReelSet curReelSet = pListReelSets.At(iSetID);
            HydraSymbol curSymbol;

            bool bIsTransferredBonusSymbolOnReel = false;
            int iRowID;

            for (iRowID = 1; iRowID < curReelSet.GetNumberOfVisibleRowsForReel(iReelID) + 1 && !bIsTransferredBonusSymbolOnReel; iRowID++)
            {
                curSymbol = iTransferredSymbols[iSetID][iReelID][iRowID];
                if (curSymbol != null && curSymbol.IsBonusSymbol())
                {
                    bIsTransferredBonusSymbolOnReel = true;
                }
            }

            return bIsTransferredBonusSymbolOnReel;
        }

        /// <summary>
        /// Method that does the anticipation. This is overrided because for this game, we have small sets that need to do anticipation.
        /// </summary>
        /// <param name="iNextReelID">The reel ID to anticipate for.</param>
        protected override void DoReelAnticipation(int iSetID, int iNextReelID)
        {
            // Reels past the last one are ignored, as are calls under insta-spins or skill stop.
            if (bInstaSpinsEnabled || m_bDoingSkillStop || iNextReelID > iNumberOfReels - 1)
            {
                return;
            }

            HydraReelSet curReelSet = pListReelSets.At(iSetID);
            float fTime = PhantomUtil.PhantomGetTimeMS();

            bool bShouldDoAnticipation = true;

            bool bDoingFinalReel = (iNextReelID == iNumberOfReels - 1);
            
            bDoingAnticipationOnSet[iSetID] = true;

            if (!m_bDoingFreeSpins)
            {
                // In the base game the effect is skipped when the next reel is fully transferred
                // or already holds a transferred bonus, because those cells already show their
                // final symbols.
                if (IsFullReelTransferred(iSetID, iNextReelID) || IsTransferredBonusSymbolOnReel(iSetID, iNextReelID))
                {
                    bShouldDoAnticipation = false;
                }
            }

            if (bShouldDoAnticipation)
            {
                PlayAnticipationSound();

                pSprites_FullReelAnticipation[iSetID].SetMidPosition(curReelSet.GetSymbolMidPosition(iNextReelID, 2));
                if (!bInstaSpinsEnabled)
                {
                    pSprites_FullReelAnticipation[iSetID].QueueStartAnimation(fTime);
                    pSprites_FullReelAnticipation[iSetID].QueueFade(fTime, 0.0f, 1.0f, 0.0f);
                }
                else
                {
                    pSprites_FullReelAnticipation[iSetID].SetFadeLevel(1.0f);
                }

                if (iSetID != 0 && iSetID != 1)
                {
                    // A small set stops the anticipated reel only when it has already been
                    // started, or when this is its last reel and no earlier small set is
                    // anticipating. Otherwise it waits for the handoff.
                    if (bHasStartedStopping[iSetID] || (iNextReelID == iNumberOfReels - 1 && !IsAPreviousReelSetAnticipating(iSetID)))
                    {
                        curReelSet.StopReel(iNextReelID, GetAnticipationStopDelay());
                    }
                }
                else
                {
                    // Sets 0 and 1 always stop the anticipated reel after the 1000 ms delay.
                    curReelSet.StopReel(iNextReelID, GetAnticipationStopDelay());
                }
            }
            else if (iSetID > 0)
            {
                // Without the effect, sets other than 0 follow the same wait rule but with the
                // base delay.
                if (bHasStartedStopping[iSetID] || (bDoingFinalReel && !IsAPreviousReelSetAnticipating(iSetID)))
                {
                    curReelSet.StopReel(iNextReelID, fBaseReelStopTime);
                }
            }
            else
            {

                // Set 0 always stops its next reel right away with the base delay.
                curReelSet.StopReel(iNextReelID, fBaseReelStopTime);
            }

            // Records whether the effect actually played. ShouldDoSetAnticipation reads this flag
            // when set 0's last reel lands.
            m_bDoingAnticipation = bShouldDoAnticipation;
        }

        /// <summary>
        /// Only sets 2 up to iCurSetID - 1 are checked, so sets 0, 1 and 2 always get false.
        /// </summary>
        protected virtual bool IsAPreviousReelSetAnticipating(int iCurSetID)
        {
            int iSetID;

            for (iSetID = 2; iSetID < iCurSetID; iSetID++)
            {
                if (bDoingAnticipationOnSet[iSetID])
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The cleanup function called on the last reel for all anticipations.
        /// </summary>
        /// <param name="iSetID">The reel set ID being cleaned up.</param>
        /// <param name="iReelID">The reel ID being cleaned up.</param>
        protected virtual void DoFinalReelAnticipationCleanup(int iSetID, int iReelID)
        {
            // Clears only this set's symbol and full-reel effects; glows and black boxes stay
            // until StopAllAnticipations.
            ClearSymbolAnticipationsOnReelset(iSetID);
            pSprites_FullReelAnticipation[iSetID].QueueKillParticles(PhantomUtil.PhantomGetTimeMS());
            pSprites_FullReelAnticipation[iSetID].SetFadeLevel(0.0f);
        }

        protected override void StopAllAnticipations()
        {
            base.StopAllAnticipations();

            int iSetID = 0;

            // Resets every set's glow, black box and anticipation effects at once. It is used when
            // set 4 ends the chain and when overlays are cleared.
            for (iSetID = 0; iSetID < 5; iSetID++)
            {
                pSprites_ReelFrameBlackBox[iSetID].ClearActionsQueue();
                pSprites_ReelFrameBlackBox[iSetID].SetFadeLevel(0.0f);

                pSprites_ReelFrameGlow[iSetID].ClearActionsQueue();
                pSprites_ReelFrameGlow[iSetID].SetFadeLevel(0.0f);

                ClearSymbolAnticipationsOnReelset(iSetID);
                pSprites_FullReelAnticipation[iSetID].QueueKillParticles(PhantomUtil.PhantomGetTimeMS());
                pSprites_FullReelAnticipation[iSetID].SetFadeLevel(0.0f);
            }
        }

        protected virtual void ClearSymbolAnticipationsOnReelset(int iSetID)
        {
            int iReelID = 0;

            for (iReelID = 0; iReelID < iNumberOfReels; iReelID++)
            {
                pSprites_SymbolAnticipation[iSetID][iReelID].QueueKillParticles(PhantomUtil.PhantomGetTimeMS());
                pSprites_SymbolAnticipation[iSetID][iReelID].SetFadeLevel(0.0f);
            }
        }

        /// <summary>
        /// For each flagged row, hides the overlay and writes the final-grid symbol into the reel.
        /// On sets 2–4 this makes a transferred symbol part of the reel. On set 0 the final grid
        /// equals what landed.
        /// </summary>
        protected virtual void ClearTransferOverlaysAndSetSymbolTypes(int iSetID, int iReelID)
        {
            HydraReelSet curSet = pListReelSets.At(iSetID);

            int iLineID = 1;

            for (iLineID = 1; iLineID < curSet.GetNumberOfVisibleRowsForReel(iReelID) + 1; iLineID++)
            {
                if (bIsTransferrableSymbol[iReelID][iLineID])
                {
                    pSprites_TransferSymbols[iSetID][iReelID][iLineID].ClearActionsQueue();
                    pSprites_TransferSymbols[iSetID][iReelID][iLineID].SetFadeLevel(0.0f);

                    SetSymbolType(iSetID, iReelID, iLineID, iFinalSpinSymbols[iSetID][iReelID][iLineID].GetIndex());
                }
            }
        }

        /// <summary>
        /// Applies the reveal to every reel of every set, clears all anticipation flags and
        /// effects, and kills the transfer highlights.
        /// </summary>
        public override void ClearOverlaysAndSetSymbolTypes()
        {
            base.ClearOverlaysAndSetSymbolTypes();

            int iSetID;
            int iReelID;

            for (iSetID = 0; iSetID < 5; iSetID++)
            {
                HydraReelSet curSet = pListReelSets.At(iSetID);
                bDoingAnticipationOnSet[iSetID] = false;

                for (iReelID = 0; iReelID < curSet.GetNumberOfReels(); iReelID++)
                {
                    ClearTransferOverlaysAndSetSymbolTypes(iSetID, iReelID);
                }
            }

            StopAllAnticipations();
            ResetTransferHighlights();
        }

        protected override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();

            int iSetID = 0;
            int iReelID = 0;
            int iLineID = 1;
            
            for (iSetID = 0; iSetID < 5; iSetID++)
            {
                HydraReelSet curSet = pListReelSets.At(iSetID);

                // Set 2 starts as already stopping because set 0's final landing stops its first
                // reel directly. Sets 3 and 4 wait for the handoff.
                bHasStartedStopping[iSetID] = (iSetID == 2);

                iNumberOfBonusSymbolsLandedOnSet[iSetID] = 0;

                for (iReelID = 0; iReelID < curSet.GetNumberOfReels(); iReelID++)
                {
                    for (iLineID = 1; iLineID < curSet.GetNumberOfVisibleRowsForReel(iReelID) + 1; iLineID++)
                    {
                        // The transfer flags are shared across sets, so each set's pass clears the
                        // same reel and row cells.
                        ResetTransfers(iSetID, iReelID, iLineID);
                    }
                }
            }

            ResetTransferHighlights();
        }

        protected virtual void ResetTransferHighlights()
        {
            int iSetID = 0;
            int iReelID = 0;
            int iLineID = 0;

            for (iSetID = 0; iSetID < 5; iSetID++)
            {
                HydraReelSet curSet = pListReelSets.At(iSetID);
                
                for (iReelID = 0; iReelID < curSet.GetNumberOfReels(); iReelID++)
                {
                    for (iLineID = 0; iLineID < pSprites_TransferHighlights[iReelID].Length; iLineID++)
                    {
                        pSprites_TransferHighlights[iReelID][iLineID].QueueKillParticles(PhantomUtil.PhantomGetTimeMS());
                        pSprites_TransferHighlights[iReelID][iLineID].SetFadeLevel(0.0f);
                    }
                }
            }
        }

        /// <summary>
        /// Only the reel and row pick the flag; iSetID does not affect what is cleared.
        /// </summary>
        protected virtual void ResetTransfers(int iSetID, int iReelID, int iRowID)
        {
            bIsTransferrableSymbol[iReelID][iRowID] = false;
        }

        protected virtual int GetNumberOfTransferSymbolsOnSet(int iSetID)
        {
            HydraReelSet curSet = pListReelSets.At(iSetID);
            int iReelID = 0;
            
            int iNumberOfTransferSymbols = 0;

            for (iReelID = 0; iReelID < curSet.GetNumberOfReels(); iReelID++)
            {
                iNumberOfTransferSymbols += GetNumberOfTransferSymbolsOnReel(iSetID, iReelID);
            }

            return iNumberOfTransferSymbols;
        }

        /// <summary>
        /// Counts rows 1 to n of the reel's current images that pass IsTransferrableSymbol. This
        /// reads what the reel shows now, not the snapshot.
        /// </summary>
        protected virtual int GetNumberOfTransferSymbolsOnReel(int iSetID, int iReelID)
        {
            HydraReelSet curSet = pListReelSets.At(iSetID);
            HydraSymbol curSymbol;

            int iLineID = 1;
            int iNumberOfTransferSymbols = 0;

            for (iLineID = 1; iLineID < curSet.GetNumberOfVisibleRowsForReel(iReelID) + 1; iLineID++)
            {
                curSymbol = curSet.GetHydraSymbolImage(iReelID, iLineID);

                if (IsTransferrableSymbol(curSymbol.GetIndex()))
                {
                    iNumberOfTransferSymbols++;
                }
            }

            return iNumberOfTransferSymbols;
        }
        
        protected virtual bool ShouldDoTransferAnticipation()
        {
            int iSetID = 0;
            int iNumberOfTransferSymbols = GetNumberOfTransferSymbolsOnSet(iSetID);

            // Six or more transferrable symbols on set 0 is enough to start set anticipation.
            return (iNumberOfTransferSymbols >= 6);
        }

        protected virtual bool ShouldDoSetAnticipation()
        {
            if (ShouldDoTransferAnticipation() || m_bDoingAnticipation || GetTotalNumberOfBonusSymbolsOnReels(0) > 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Defines the status of the game.
        /// </summary>
        public override void SetupPostSpinVariables()
        {
            // Only base-game spins rebuild the snapshots, flags and transferred cells. Free spins
            // keep whatever the last base-game spin left.
            base.SetupPostSpinVariables();

            if (!m_bDoingFreeSpins)
            {
                FindTransferSymbols();

                HydraReelSet curSet;
                int iSetID;
                int iReelID;
                int iLineID;

                // Sized by pListReelSets.Size() but stored in arrays of length 5, so there must be
                // no more than five sets.
                for (iSetID = 0; iSetID < pListReelSets.Size(); iSetID++)
                {
                    curSet = pListReelSets.At(iSetID);

                    iResultingSpinSymbols[iSetID] = new HydraSymbol[curSet.GetNumberOfReels()][];
                    iFinalSpinSymbols[iSetID] = new HydraSymbol[curSet.GetNumberOfReels()][];
                    iTransferredSymbols[iSetID] = new HydraSymbol[curSet.GetNumberOfReels()][];

                    for (iReelID = 0; iReelID < curSet.GetNumberOfReels(); iReelID++)
                    {
                        iResultingSpinSymbols[iSetID][iReelID] = new HydraSymbol[curSet.GetNumberOfVisibleRowsForReel(iReelID)+1];
                        iFinalSpinSymbols[iSetID][iReelID] = new HydraSymbol[curSet.GetNumberOfVisibleRowsForReel(iReelID) + 1];
                        iTransferredSymbols[iSetID][iReelID] = new HydraSymbol[curSet.GetNumberOfVisibleRowsForReel(iReelID) + 1];

                        // Loops from row 0 up to the row count inclusive. The resulting and final
                        // grids start identical, and every transferred cell starts null.
                        for (iLineID = 0; iLineID < curSet.GetNumberOfVisibleRowsForReel(iReelID)+1; iLineID++)
                        {
                            iResultingSpinSymbols[iSetID][iReelID][iLineID] = curSet.GetHydraSymbolImage(iReelID, iLineID);
                            iFinalSpinSymbols[iSetID][iReelID][iLineID] = curSet.GetHydraSymbolImage(iReelID, iLineID);
                            iTransferredSymbols[iSetID][iReelID][iLineID] = null;
                        }
                    }
                }
                
                // Must come after the copies above, since it overwrites final-grid cells on sets
                // 2–4.
                CalculateEndResultsForSpin();
            }
        }

        protected virtual void CalculateEndResultsForSpin()
        {
            int iSetID;
            int iReelID;
            int iLineID;
            HydraReelSet curSet;

            // For each small-set cell whose position on set 0 holds a transferrable symbol, set
            // 0's symbol is copied into the final and transferred grids. If set 0's reel 2 row 3
            // transfers, cell [2][3] changes on sets 2, 3 and 4. Small sets must not exceed set
            // 0's size.
            for (iSetID = 2; iSetID <= 4; iSetID++)
            {
                curSet = pListReelSets.At(iSetID);
                for (iReelID = 0; iReelID < curSet.GetNumberOfReels(); iReelID++)
                {
                    for (iLineID = 1; iLineID < curSet.GetNumberOfVisibleRowsForReel(iReelID) + 1; iLineID++)
                    {
                        if (IsTransferrableSymbol(iResultingSpinSymbols[0][iReelID][iLineID].GetIndex()) ||
                            IsTransferrableSymbol(iFinalSpinSymbols[0][iReelID][iLineID].GetIndex()))
                        {
                            iFinalSpinSymbols[iSetID][iReelID][iLineID] = iFinalSpinSymbols[0][iReelID][iLineID];
                            iTransferredSymbols[iSetID][iReelID][iLineID] = iFinalSpinSymbols[0][iReelID][iLineID];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The tally, bonus-end and intro-loop hooks are empty here. They are called around the
        /// free-spin tally, the transition out and the awarded text, for subclasses to fill in.
        /// </summary>
        protected virtual void PlayTallySample()
        {
        }

        protected virtual void StopTallySample()
        {
        }

        protected virtual void PlayBonusEndSample()
        {
        }

        protected virtual void StopBonusEndSample()
        {
        }

        protected virtual void PlayIntroLoop()
        {
        }

        protected virtual void StopIntroLoop()
        {
        }

        protected override void InitFSTransIn()
        {
            base.InitFSTransIn();

            float fTime = PhantomUtil.PhantomGetTimeMS();
            // The win offset is set on entry to free spins and later added to the win shown on the
            // credits popup.
            SetFreeSpinWinOffset();

            FadeBonusAwardedText(fTime);
        }

        protected override void InitFSTallyBonus()
        {
            base.InitFSTallyBonus();

            float fTime = PhantomUtil.PhantomGetTimeMS();

            // Free-spin music fades over 250 ms and set 1's payline cycle ends before the credits
            // popup appears.
            pSlotCelebrationManager.StopFreeSpinMusic(CONST_FLOAT_STORYBOARD_FADE_DURATION);
            PlayBonusEndSample();
            PlayTallySample();
            pListReelSets.At(1).EndPaylineCycle(true);

            pSprite_CreditsWon.SetFadeLevel(1.0f);
            pSprite_CreditsWonFont.SetFadeLevel(1.0f);
            // The popup shows the free-spin win plus the offset, abbreviated. The second argument
            // is true when the bet per line is 100 or more.
            pSprite_CreditsWonFont.SetText(PhantomUtil.GetAbbreviatedMoneyStringFromPennies(m_i64FreeSpinWinAmount + iFreeSpinWinOffset, (m_iBetPerLine >= 100), true, 1));

            // The tally stays on screen about three seconds. UpdateFSTallyBonus waits for this
            // timer before CheckPayoutStatus. Under insta-spins nothing is queued.
            fTime += 3000.0f;
            if (!bInstaSpinsEnabled)
            {
                pSprite_DummyTimer.QueueDummyAction(fTime, 1.0f);
            }
        }

        protected override void UpdateFSTallyBonus()
        {
            base.UpdateFSTallyBonus();
            if (pSprite_DummyTimer.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }

        protected override void InitFSTransOut()
        {
            base.InitFSTransOut();

            StopTallySample();
            StopBonusEndSample();
        }

        protected override void UpdateFSTransOut()
        {
            base.UpdateFSTransOut();
            // The credits popup is hidden once the dummy timer has finished.
            if (pSprite_DummyTimer.ActionsComplete())
            {
                pSprite_CreditsWon.SetFadeLevel(0.0f);
                pSprite_CreditsWonFont.SetFadeLevel(0.0f);
            }
        }

        protected override void InitAfterTransitionBonus()
        {
            base.InitAfterTransitionBonus();

            float fTime = PhantomUtil.PhantomGetTimeMS();
            if (!bInstaSpinsEnabled)
            {
                // Waits 250 ms after the transition before UpdateAfterTransitionBonus checks the
                // payout.
                pSprite_DummyTimer.QueueDummyAction(fTime, CONST_FLOAT_STORYBOARD_FADE_DURATION);
            }
        }

        protected override void UpdateAfterTransitionBonus()
        {
            base.UpdateAfterTransitionBonus();
            if (pSprite_DummyTimer.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Flags every visible cell of set 0 by whether its current symbol transfers. Every flagged
        /// cell is rewritten, so no stale values remain from earlier spins.
        /// </summary>
        protected virtual void FindTransferSymbols()
        {
            int iSetID = 0;
            int iReelID = 0;
            int iLineID = 1;
            HydraReelSet curSet = pListReelSets.At(iSetID);
            HydraSymbol curSymbol;

            for (iReelID = 0; iReelID < curSet.GetNumberOfReels(); iReelID++)
            {
                for (iLineID = 1; iLineID < curSet.GetNumberOfVisibleRowsForReel(iReelID) + 1; iLineID++)
                {
                    curSymbol = curSet.GetHydraSymbolImage(iReelID, iLineID);
                    if (IsTransferrableSymbol(curSymbol.GetIndex()))
                    {
                        bIsTransferrableSymbol[iReelID][iLineID] = true;
                    }
                    else
                    {
                        bIsTransferrableSymbol[iReelID][iLineID] = false;
                    }
                }
            }
        }

        /// <summary>
        /// Animates each transferrable symbol on one reel of set 0 onto the same reel and row of
        /// iSetID, and kills that reel's highlight. Nothing happens during a skill stop.
        /// </summary>
        protected virtual void TransferReelTo(float fTime, int iSetID, int iReelID)
        {
            if (m_bDoingSkillStop)
            {
                return;
            }

            HydraReelSet mainSet = pListReelSets.At(0);
            HydraReelSet curSet = pListReelSets.At(iSetID);
            HydraSymbol curSymbol;
            float fScale;

            int iLineID = 1;
            int iNumberOfTransfers = GetNumberOfTransferSymbolsOnReel(0, iReelID);

            if (iNumberOfTransfers > 0 && !bInstaSpinsEnabled)
            {
                pSprites_TransferHighlights[iReelID][iNumberOfTransfers - 1].QueueKillParticles(fTime);
            }

            for (iLineID = 1; iLineID < mainSet.GetNumberOfVisibleRowsForReel(iReelID) + 1; iLineID++)
            {
                curSymbol = mainSet.GetHydraSymbolImage(iReelID, iLineID);
                // Scales by the target cell's symbol height over the source's, times 1.01. A
                // 60-high target and a 120-high source give 0.505.
                fScale = (curSet.GetHydraSymbolImage(iReelID, iLineID).GetSymbolHeight() / curSymbol.GetSymbolHeight()) * 1.01f;

                if (IsTransferrableSymbol(curSymbol.GetIndex()))
                {
                    pSprites_TransferSymbols[iSetID][iReelID][iLineID].CreateFromAnimatingTileMap(curSymbol.GetAnimatingTileMap().Clone());

                    if (!bInstaSpinsEnabled)
                    {
                        // Each sprite appears at fTime, then moves from the set 0 cell to the
                        // target cell while scaling from 1 to fScale over 300 ms.
                        pSprites_TransferSymbols[iSetID][iReelID][iLineID].QueueFade(fTime, pSprites_TransferSymbols[iSetID][iReelID][iLineID].GetFadeLevel(), 1.0f, 0.0f);
                        pSprites_TransferSymbols[iSetID][iReelID][iLineID].QueueMove(fTime, curSymbol.GetMidPosition(), GetSymbolMidPosition(iSetID, iReelID, iLineID), 300.0f);
                        pSprites_TransferSymbols[iSetID][iReelID][iLineID].QueueScale(fTime, 1.0f, fScale, 300.0f);
                    }
                    else
                    {
                        pSprites_TransferSymbols[iSetID][iReelID][iLineID].SetFadeLevel(1.0f);
                        pSprites_TransferSymbols[iSetID][iReelID][iLineID].SetMidPosition(GetSymbolMidPosition(iSetID, iReelID, iLineID));
                        pSprites_TransferSymbols[iSetID][iReelID][iLineID].SetScale(fScale);
                    }
                }
            }
        }
        
        /// <summary>
        /// Covers iNumberOfReels reels, the reel count of set 0.
        /// </summary>
        protected virtual void TransferReelsTo(float fTime, int iSetID)
        {
            int iReelID = 0;

            for (iReelID = 0; iReelID < iNumberOfReels; iReelID++)
            {
                TransferReelTo(fTime, iSetID, iReelID);
            }
        }

        protected virtual void TransferReelsToSmallSets(float fTime)
        {
            int iSetID = 0;

            for (iSetID = 2; iSetID <= 4; iSetID++)
            {
                TransferReelsTo(fTime, iSetID);
            }
        }

        protected virtual void PlayTransferSound(float fTime)
        {
            if (!bInstaSpinsEnabled && !m_bDoingSkillStop)
            {
                // The sound is queued on the dummy timer so it starts with the transfer animation
                // at fTime.
                pSprite_DummyTimer.QueuePlaySound(fTime, assetMap_SMP.pSample_SUPER_SYMBOL_TRANSFER);
            }
        }

        /// <summary>
        /// Places one highlight on a reel of set 0 according to how many transferrable symbols it
        /// holds. During a skill stop it kills all highlights instead.
        /// </summary>
        protected virtual void TurnOnTransferHighlights(float fTime, int iSetID, int iReelID)
        {
            if (m_bDoingSkillStop)
            {
                ResetTransferHighlights();
                return;
            }

            HydraReelSet curSet = pListReelSets.At(iSetID);
            HydraSymbol curSymbol;
            PhantomPoint pointToTarget;
            pointToTarget = new PhantomPoint();

            int iLineID = 1;
            int iNextAvailableHighlight = -1;
            int iNumberOfTransfers = GetNumberOfTransferSymbolsOnReel(0, iReelID);

            for (iLineID = 1; iLineID < curSet.GetNumberOfVisibleRowsForReel(iReelID) + 1; iLineID++)
            {
                curSymbol = curSet.GetHydraSymbolImage(iReelID, iLineID);
                if (IsTransferrableSymbol(curSymbol.GetIndex()))
                {
                    // Keeps the last transferrable row. With two transfers row 2 is skipped, so
                    // the remaining row is the one other than row 2.
                    if (!(iNumberOfTransfers == 2 && iLineID == 2))
                    {
                        iNextAvailableHighlight = iLineID;
                    }
                }
            }
            
            switch (iNumberOfTransfers)
            {
                case 1:
                    pointToTarget = curSet.GetSymbolMidPosition(iReelID, iNextAvailableHighlight);
                    break;
                case 2:
                    // Two transfers centre the highlight between row 2 and the other row. For rows
                    // 1 and 2 that is halfway between them.
                    pointToTarget = PhantomUtil.InterpolatePointsGlobally(curSet.GetSymbolMidPosition(iReelID, 2), curSet.GetSymbolMidPosition(iReelID, iNextAvailableHighlight), 0.5f);
                    break;
                case 3:
                    // Three transfers fill the reel, so the highlight is centred on row 2.
                    pointToTarget = curSet.GetSymbolMidPosition(iReelID, 2);
                    break;
            }

            if (iNumberOfTransfers > 0)
            {
                pSprites_TransferHighlights[iReelID][iNumberOfTransfers - 1].SetMidPosition(pointToTarget);
                if (!bInstaSpinsEnabled)
                {
                    pSprites_TransferHighlights[iReelID][iNumberOfTransfers - 1].QueueFade(fTime, 0.0f, 1.0f, 0.0f);
                    pSprites_TransferHighlights[iReelID][iNumberOfTransfers - 1].QueueStartAnimation(fTime);
                }
            }
        }

        public override void StopStoryboardMusic(float fFadeOutTime)
        {
            base.StopStoryboardMusic(fFadeOutTime);
            // Also fades out both group music tracks, so every stop of storyboard music silences
            // them too.
            StopGroupStoryboardMusic(fFadeOutTime);
        }

        protected virtual void StartGroupStoryboardMusic(int iSetID, float fFadeInTime)
        {
            PhantomSample newSample = null;

            // Sets 2 and 3 stop the current music and fade in their own group track. Set 4 stops
            // nothing and adds nothing, so set 3's track keeps playing.
            if (iSetID != 4)
            {
                StopStoryboardMusic(fFadeInTime);
            }

            if (iSetID == 2)
            {
                newSample = assetMap_SMP.pSample_grp2_norvatix[iCurrentNorvaTixTrack];
            }
            else if (iSetID == 3)
            {
                newSample = assetMap_SMP.pSample_grp3_norvatix[iCurrentNorvaTixTrack];
            }

            if (newSample != null)
            {
                newSample.SetFadeIn(fFadeInTime);
            }
        }

        protected virtual void StopGroupStoryboardMusic(float fFadeOutTime)
        {
            assetMap_SMP.pSample_grp2_norvatix[iCurrentNorvaTixTrack].SetFadeOut(fFadeOutTime);
            assetMap_SMP.pSample_grp3_norvatix[iCurrentNorvaTixTrack].SetFadeOut(fFadeOutTime);
        }

        /// <summary>
        /// Optionally broadcasts the spin start, then spins, builds the post-spin snapshots, and
        /// fires every active set's landed events in reel order. The snapshots are built first
        /// because the landing handlers read them.
        /// </summary>
        public override void InstaSpinReels(bool bBroadcastSpinStarted)
        {
            if (bBroadcastSpinStarted)
            {
                SlotEventDispatcher.Broadcast(new SlotEventSpinStarted(m_iPaylinesBetCount, m_iNumberOfPaylines, m_iBetPerLine, m_iMaxBetPerLine, GetTotalBetAmount(true), GetMaxTotalBetAmount(true), m_bDoingFreeSpins || !PaidForSpin(), GetTotalFeatureBet(), m_iLinesPerBet));
            }
            StartStoryboardMusic(5.0f);

            SpinActiveReels();
            SetupPostSpinVariables();

            
            for (int iSetID = 0; iSetID < pListReelSets.Size(); iSetID++)
            {
                if (pListReelSets.At(iSetID).GetIsActive())
                {
                    for (int iReelID = 0; iReelID < pListReelSets.At(iSetID).GetNumberOfReels(); iReelID++)
                    {
                        pListReelSets.At(iSetID).HandleReelLandedEvent(iReelID);
                    }
                }
            }
        }

        protected override void InitFSClickToContinue()
        {
            base.InitFSClickToContinue();
            // Fades the prompt in over 250 ms.
            pSprite_ClickToContinue.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0.0f, 1.0f, CONST_FLOAT_STORYBOARD_FADE_DURATION);
        }

        /// <summary>
        /// Outside insta-spins, hides the prompt, plays the exit animation at the prompt's
        /// position, fades it out 500 ms later and queues a 1 ms dummy action. Free-spin music
        /// starts in every case.
        /// </summary>
        protected override void DoClickToStartClicked()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            if (!bInstaSpinsEnabled)
            {
                pSprite_BlackBox.ClearActionsQueue();
                pSprite_BlackBox.SetFadeLevel(0.0f);

                bPlayingTouchToStart = false;
                pSprite_ClickToContinue.SetFadeLevel(0.0f);

                pSprite_ClickToContinueExit.SetFadeLevel(1.0f);
                pSprite_ClickToContinueExit.SetCurrentTile(0);
                pSprite_ClickToContinueExit.QueueStartAnimation(fTime);
                pSprite_ClickToContinueExit.SetMidPosition(pSprite_ClickToContinue.GetMidPosition());
                
                fTime += 500.0f;
                pSprite_ClickToContinueExit.QueueFade(fTime, 1.0f, 0.0f, 0.0f);

                pSprite_ClickToContinueDummy.QueueDummyAction(fTime, CONST_FLOAT_ONE);
            }

            pSlotCelebrationManager.StartFreeSpinMusic();
        }

        protected override HydraPaylineRenderer GetPaylineRenderer()
        {
            HydraPaylineRendererHD pRender = new HydraPaylineRendererHD(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable);
            // All sets get thickness 8 from this renderer, and InitReelSet then thins sets 2–4 to
            // 4.
            pRender.SetPaylineThickness(8.0f);
            return pRender;
        }

        /// <summary>
        /// Small-set stop sound plays during any anticipation state, when a bonus is still
        /// possible, or always on set 4.
        /// </summary>
        protected virtual bool ShouldPlaySmallReelStopSound(int iSetID, int iReelID)
        {
            bool bShouldPlaySmallReelStopSound = false;
            if (bDoingAnticipationOnSet[iSetID] || bDoingSetAnticipation || m_bDoingAnticipation || IsBonusPossible(iSetID, iReelID) || iSetID == 4)
            {
                bShouldPlaySmallReelStopSound = true;
            }

            return bShouldPlaySmallReelStopSound;
        }

    }
}
