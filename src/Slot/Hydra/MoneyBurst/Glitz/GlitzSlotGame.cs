/*
 * Configures and runs the Glitz slot on the MoneyBurst base, registering the Glitz asset map, math
 * model, symbols and three reel sets (main, free and locked free). It adds a pick-em bonus that
 * can run before free spins. When bonus symbols trigger free spins and the four cells checked on
 * reels 0 and 1 of the main set are not all wild or SYMBOL_HI1, AddPickemToQueue sets
 * bPickemQueued, which InitFSTransInB consumes to play the closing transition first. The symbol
 * picked in the transition then feeds CalibrateFreeSpins and SetUpFSLockedSymbolOnSubReels, which
 * write it into locked cells on reels 0 and 1. Sounds, the retrigger effect, infotexts and cheats
 * are also wired here.
 */
using UnityEngine;

using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurst.Glitz
{
    /// <summary>
    /// A class that wraps the game of Glitz.
    /// </summary>    
	public class GlitzSlotGame : HydraMoneyBurstSlotGame 
    {
        /// <summary>
        /// Rotating infotext drawn on the reel plate; it is disabled for bonus ID 94 and enabled
        /// again for 95.
        /// </summary>
        protected HydraInfotext pInfotext_Main;

        /* Hack */
        private bool bForcePickem = false;
        /// <summary>
        /// Set when the pick-em is queued and cleared by InitFSTransInB, which uses it to decide
        /// whether the closing transition plays first.
        /// </summary>
        private bool bPickemQueued = false;

        protected GlitzAssetMap assetMap_Glitz;

        /// <summary>
        /// Sized to SYMBOL_COUNT and indexed by symbol ID; these three arrays are filled in
        /// InitSymbolLists and feed reel sets 0, 1 and 2 in that order.
        /// </summary>
        public HydraSymbol[] pSymbols_Main = new HydraSymbol[13];
        public HydraSymbol[] pSymbols_Free = new HydraSymbol[13];
        public HydraSymbol[] pSymbols_Free_Locked = new HydraSymbol[13];
        
        /// <summary>
        /// The instance created here is replaced in InitPhantomSprites.
        /// </summary>
        public PhantomSprite pSprite_RetriggerFX = new PhantomSprite();

		public GlitzSlotGame()
		{
            
		}

        public override string GetSlotName()
        {
            return "Glitz";
        }

        /// <summary>
        /// Only unique ID 0 has a name; any other ID falls through to the empty string.
        /// </summary>
        public static string GetBonusStatsName(int iUniqueID)
        {
            switch (iUniqueID)
            {
                case 0:
                    return "Free Spins";
            }

            return string.Empty;
        }

        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();

            // Most later initializers and the celebrations read assetMap_Glitz, so it has to be
            // created and registered before they run.
            assetMap_Glitz = new GlitzAssetMap(atlas);
            assetMapManager.Add(assetMap_Glitz);
        }

        protected override void InitTransitionObject()
        {
            // SET UP THE TRANSITION OBJECT & THE OBJECT COORDS
            pFSTransition = new GlitzTransition();
            // Passes the destination rects that InitTransitionCoords fills in.
            pFSTransition.InitAssets(assetMap_Glitz, pRects_TransitionCoordsSource, pRects_TransitionCoordsDestination);
        }

        protected override void InitTransitionCoords()
        {
            // SET UP THE EVENT COORDS: TIME TO FLY IN
            pRects_TransitionCoordsDestination = new PhantomRect[1];
            // A single destination, the first base coordinate, matching TRANSITION_COORDS_Count of
            // 1.
            pRects_TransitionCoordsDestination[0] = pList_HydraBaseCoords[0];
        }

        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            // Matches the five paychart textures, 0 to 4, added in InitPaycharts.
            m_iNumberOfPaycharts = 5;
        }

        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();

            AmbientMusicFadeIn(250.0f);
        }

        public override void InitPaycharts()
        {
   	        base.InitPaycharts();

            // ADD THE PAGES.
            m_pPaychartObject.AddPaychartPage(assetMap_Glitz.pTexture_PayCharts[0]);
	        m_pPaychartObject.AddPaychartPage(assetMap_Glitz.pTexture_PayCharts[1]);
	        m_pPaychartObject.AddPaychartPage(assetMap_Glitz.pTexture_PayCharts[2]);
	        m_pPaychartObject.AddPaychartPage(assetMap_Glitz.pTexture_PayCharts[3]);
	        m_pPaychartObject.AddPaychartPage(assetMap_Glitz.pTexture_PayCharts[4]);    
        }

        public override void InitMathModel()
        {
            base.InitMathModel();

            // InitSymbolLists and InitReelSets read this model and cast it to GlitzMathClass, so
            // it has to exist before they run.
            mathModel = new GlitzMathClass();
            mathModel.SetMathLoader(assetMap_Glitz.ml_Glitz);
            mathModel.InitMathVars();
        }

        protected override void InitSymbolRanks()
        {
            base.InitSymbolRanks();

            // Only ranks 0 to 7 are set here, but InitSymbolLists reads iSymbolRank for all 13
            // symbols, so entries 8 to 12 keep whatever the base left.
            iSymbolRank[0] = GlitzSlotEnums.SYMBOL_WILD;
            iSymbolRank[1] = GlitzSlotEnums.SYMBOL_HI1;
            iSymbolRank[2] = GlitzSlotEnums.SYMBOL_HI2;
            iSymbolRank[3] = GlitzSlotEnums.SYMBOL_HI3;
            iSymbolRank[4] = GlitzSlotEnums.SYMBOL_MID1;
            iSymbolRank[5] = GlitzSlotEnums.SYMBOL_MID2;
            iSymbolRank[6] = GlitzSlotEnums.SYMBOL_MID3;
            iSymbolRank[7] = GlitzSlotEnums.SYMBOL_MID4;
        }

        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();

            // Set the base game reelPlateDrawable. This will be determined by the specific game.
            reelPlateDrawable = assetMap_Glitz.pTexture_ReelPlateDrawable;
            freeSpinReelPlateDrawable = assetMap_Glitz.pTexture_FreeSpinReelPlateDrawable;
        }

        public override void InitPaylineRenderer()
        {
	        // This configuration also supplies the payline shapes and colours for all three reel
	        // sets in InitReelSets.
	        pPaylineConfiguration = new PaylineConfiguration_60_Lines_MoneyBurst();
        }

        protected override void InitSymbolLists()
        {
            int i = 0;
            // Main and free symbols are sized from rect 10 of the MoneyBurst coordinate list,
            // while the locked free-spin symbols use fixed sizes instead.
            PhantomRect pSubReelPaylineCoords = assetMap_MoneyBurst.cl_HydraMoneyBurst.GetRect(10);

            // SYMBOL IMAGES : Init all the symbol images
            for (i = 0; i < GlitzSlotEnums.SYMBOL_COUNT; i++)
            {
                // Every symbol takes its pay from the math model, but only the main set also gets
                // a rank.
                pSymbols_Main[i] = new HydraSymbol(i, assetMap_Glitz.pAnimTilemap_Main[i], pSubReelPaylineCoords.w, pSubReelPaylineCoords.h);
                (pSymbols_Main[i] as HydraSymbol).SetSymbolPay(mathModel.GetHydraSymbolPays(i));
                (pSymbols_Main[i] as HydraSymbol).SetSymbolRank(iSymbolRank[i]);
            }

            for (i = 0; i < GlitzSlotEnums.SYMBOL_COUNT; i++)
            {
                pSymbols_Free[i] = new HydraSymbol(i, assetMap_Glitz.pAnimTilemap_Main[i], pSubReelPaylineCoords.w, pSubReelPaylineCoords.h);
                (pSymbols_Free[i] as HydraSymbol).SetSymbolPay(mathModel.GetHydraSymbolPays(i));
            }

            for (i = 0; i < GlitzSlotEnums.SYMBOL_COUNT; i++)
            {
                pSymbols_Free_Locked[i] = new HydraSymbol(i, assetMap_Glitz.pAnimTilemap_Main[i], 0.103125f, 0.155555553f);
                (pSymbols_Free_Locked[i] as HydraSymbol).SetSymbolPay(mathModel.GetHydraSymbolPays(i));
            }
           
            
            // Wild and scatter behaviour is set the same way on all three symbol sets; the scatter
            // is flagged as the bonus symbol, matching GetBonusSymbolIndex.
            pSymbols_Main[GlitzSlotEnums.SYMBOL_WILD].SetWildBehavior(true, true);
            pSymbols_Main[GlitzSlotEnums.SYMBOL_SCAT].SetWildBehavior(false, false);
            pSymbols_Main[GlitzSlotEnums.SYMBOL_SCAT].SetIsBonusSymbol(true);

            pSymbols_Free[GlitzSlotEnums.SYMBOL_WILD].SetWildBehavior(true, true);
            pSymbols_Free[GlitzSlotEnums.SYMBOL_SCAT].SetWildBehavior(false, false);
            pSymbols_Free[GlitzSlotEnums.SYMBOL_SCAT].SetIsBonusSymbol(true);

            pSymbols_Free_Locked[GlitzSlotEnums.SYMBOL_WILD].SetWildBehavior(true, true);
            pSymbols_Free_Locked[GlitzSlotEnums.SYMBOL_SCAT].SetWildBehavior(false, false);
            pSymbols_Free_Locked[GlitzSlotEnums.SYMBOL_SCAT].SetIsBonusSymbol(true);

            // Winning sounds are set only on the main set and only for WILD through MID2, using
            // samples 0 to 5.
            pSymbols_Main[GlitzSlotEnums.SYMBOL_WILD].SetWinningSound(assetMap_Glitz.highestPayoutPhantomSamples[0]);
            pSymbols_Main[GlitzSlotEnums.SYMBOL_HI1].SetWinningSound(assetMap_Glitz.highestPayoutPhantomSamples[1]);
            pSymbols_Main[GlitzSlotEnums.SYMBOL_HI2].SetWinningSound(assetMap_Glitz.highestPayoutPhantomSamples[2]);
            pSymbols_Main[GlitzSlotEnums.SYMBOL_HI3].SetWinningSound(assetMap_Glitz.highestPayoutPhantomSamples[3]);
            pSymbols_Main[GlitzSlotEnums.SYMBOL_MID1].SetWinningSound(assetMap_Glitz.highestPayoutPhantomSamples[4]);
            pSymbols_Main[GlitzSlotEnums.SYMBOL_MID2].SetWinningSound(assetMap_Glitz.highestPayoutPhantomSamples[5]);
        }

        protected override void InitReelSets()
        {
            base.InitReelSets();

            // Set ID, symbol array and reel probabilities line up as 0 main, 1 free and 2 locked
            // free; the cast needs mathModel to be the GlitzMathClass created in InitMathModel.
            InitReelSet(0, m_iBetPerLine, pSymbols_Main, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), (mathModel as GlitzMathClass).GetReelProbsForSet(0));
            InitReelSet(1, m_iBetPerLine, pSymbols_Free, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), (mathModel as GlitzMathClass).GetReelProbsForSet(1));
            InitReelSet(2, m_iBetPerLine, pSymbols_Free_Locked, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), (mathModel as GlitzMathClass).GetReelProbsForSet(2));

            pListReelSets.At(0).SetUseConstantPaylineCycleRate(false);
            pListReelSets.At(1).SetUseConstantPaylineCycleRate(false);
            pListReelSets.At(2).SetUseConstantPaylineCycleRate(false);

            // One renderer instance is shared by all three reel sets and carries the special
            // paybox animation from the Glitz assets.
            GlitzPaylineRenderer pGlitzPaylineRenderer = new GlitzPaylineRenderer(this.assetMap_HydraBase.paylineDrawable, this.assetMap_HydraBase.payboxDrawable);
            pGlitzPaylineRenderer.SetPaylineThickness(9.0f);
            pGlitzPaylineRenderer.SetHighlighterThickness(9.0f);
            pGlitzPaylineRenderer.pAnimTileMap_SpecialPaybox = assetMap_Glitz.pAnimTileMap_SpecialPaybox;

            pListReelSets.At(0).AttachPaylineRenderer(pGlitzPaylineRenderer);
            pListReelSets.At(1).AttachPaylineRenderer(pGlitzPaylineRenderer);
            pListReelSets.At(2).AttachPaylineRenderer(pGlitzPaylineRenderer);
        }

        public override void InitInfotexts()
        {
            base.InitInfotexts();

	        pInfotext_Main = new HydraInfotext(1, 4);
            pInfotext_Main.SetUpdateCheckSlotEvent(SlotEventTypes.SPIN_STARTED);

	        // Textures are added from last to first and all centred on the same infotext point, so
	        // the infotext holds them in reverse array order.
	        for(int i = assetMap_Glitz.pTexture_InfoTexts.Length - 1; i >= 0; --i)
            {
                PhantomSprite pSprite = new PhantomSprite();
                pSprite.CreateFromPhantomTexture(assetMap_Glitz.pTexture_InfoTexts[i]);
	            pSprite.SetMidPosition(assetMap_Glitz.cl_Glitz.GetMidPoint(GlitzSlotEnums.COORDS_Infotext));
		        pInfotext_Main.AddInfotextSpriteAndTransitionDelegates(pSprite, null, null);
            }

	        pInfotext_Main.SetEnabled(true);
        }

        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            // The sprite starts fully faded, so nothing shows until PlayFSRetrigger fades it in.
            pSprite_RetriggerFX = new PhantomSprite();
            pSprite_RetriggerFX.CreateFromPhantomTexture(this.assetMap_Glitz.pTexture_ReTriggerFX);
            pSprite_RetriggerFX.SetFadeLevel(0.0f);
            pSprite_RetriggerFX.SetMidPosition(assetMap_Glitz.cl_Glitz.GetMidPoint(GlitzSlotEnums.COORDS_5MoreSpins));
        }

        protected override HydraSlotCelebrations GetNewCelebrationsInstance()
        {
            // Returns the Glitz subclass, which the casts in InitCelebrations rely on.
            return new GlitzSlotCelebrations(m_bShowAsCash);
        }

        public override void InitCelebrations()
        {
            base.InitCelebrations();

            // Levels 1 to 9 all get the same big-win particle, and the Glitz override halves each
            // level's award sprite. After the loop the celebrations get the free-spin samples and
            // the Glitz asset map that their sound overrides read.
            for (int iLevel = 1; iLevel < 10; ++iLevel)
            {
                pSlotCelebrationManager.AddMainParticleSystem(assetMap_Glitz.pParticle_BigWin, iLevel);
            }

            (pSlotCelebrationManager as GlitzSlotCelebrations).InitFreeSpinSamples(assetMap_Glitz.pSample_FreeSpinLoop, assetMap_Glitz.pSample_Bns_BangupLoop, assetMap_Glitz.pSample_Bns_BangupStinger);
            (pSlotCelebrationManager as GlitzSlotCelebrations).assetMap_Glitz = assetMap_Glitz;
        }

        public override void InitBonus()
        {
            // The pick-em is started on the transition before the base bonus setup runs.
            if (GetCurrentBonusID() == GlitzSlotEnums.BONUS_PICKEM)
            {
                (pFSTransition as GlitzTransition).StartPickem();
            }

            base.InitBonus();
        }

        public override void UpdateBonus()
        {
            // Each update passes the current insta-spins flag to the transition. Once UpdatePickem
            // returns false, the payout status is checked; the base update runs in either case.
            if (GetCurrentBonusID() == GlitzSlotEnums.BONUS_PICKEM)
            {
                (pFSTransition as GlitzTransition).SetInstaSpinsEnabled(bInstaSpinsEnabled);

                if (!(pFSTransition as GlitzTransition).UpdatePickem())
                    CheckPayoutStatus();
            }

            base.UpdateBonus();
        }

        protected void AddPickemToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Shows the triggered text, with zero show and transition-out times and no payout task
            // queue; the ID ties this entry to InitBonus and UpdateBonus.
            BonusInformation pInfo = new BonusInformation();

            pInfo.bHideHUDItems         = false;
            pInfo.bNeedsToShowPaylineInfo = false;
            pInfo.bNeedToShowTriggeredText = true;
            pInfo.eTaskType             = BonusRoundTasks.BONUS;
            pInfo.iUniqueID             = GlitzSlotEnums.BONUS_PICKEM;
            pInfo.fTimeToShowTriggered  = 0.0f;
            pInfo.fTimeToTransitionOutOf = 0.0f;
            pInfo.m_bUsePayoutTaskQueue = false;
            pInfo.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            
            // Read and reset by InitFSTransInB.
            bPickemQueued = true;

            AddBonusToQueue(pInfo, theQueue);
        }

        /// <summary>
        /// Checks reels 0 and 1, rows 1 and 2, four cells in all, and returns true only if each is
        /// wild or SYMBOL_HI1. For example wild, HI1, HI1, HI1 gives true, while a single MID1
        /// among them gives false and lets the pick-em be queued.
        /// </summary>
        private bool FirstFourSymbolsAreWildOrG(int iSetID)
        {
            HydraReelSet pSet = pListReelSets.At(iSetID);

            for (int iReel = 0; iReel < 2; ++iReel)
            {
                for (int iRow = 1; iRow < 3; ++iRow)
                {
                    if (pSet.GetHydraSymbolImage(iReel, iRow).SymbolIsWild())
                        continue;

                    if (pSet.GetSymbolImageIndex(iReel, iRow) != GlitzSlotEnums.SYMBOL_HI1)
                        return false;
                }
            }

            return true;
        }

        protected override void AddTransInBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddTransInBonusToQueue(theQueue);

            // The pick-em goes after the base entries, and only when bonus symbols triggered free
            // spins and the checked main-set cells are not already all wild or SYMBOL_HI1.
            if (DidBonusSymbolsTriggerFreeSpinBonus() && !FirstFourSymbolsAreWildOrG(0))
            {
                AddPickemToQueue(theQueue);
            }
        }

        protected override void InitFSTransInB()
        {
            // The start time is now, and each transition call returns a time that is added on. For
            // example, with now at 10000, a closing of 2000 and an opening of 1500, the dummy
            // action is queued at 13500.
            float fTimeToFlyIn = PhantomUtil.PhantomGetTimeMS();
            int i = 0;
            int j = 0;

            if (bPickemQueued)
            {
                // The closing part plays only when the pick-em was queued.
                fTimeToFlyIn += pFSTransition.StartTransInClosing(PhantomUtil.PhantomGetTimeMS(), GetNumberOfFreeSpinsAwarded(GetAppropriateReelSet()), iBonusTriggerStyle);
            }

            // Cleared every time, so a later trigger without a pick-em skips the closing
            // transition.
            bPickemQueued = false;

            fTimeToFlyIn += pFSTransition.StartTransInOpening(fTimeToFlyIn);

            // When sub-reels triggered the bonus, reel stop sounds are removed from every stacked
            // sub-reel on reels 0 and 1 of the current reel set.
            if (DidSubreelsTriggerFreeSpinBonus())
            {
                for (i = 0; i < 2; ++i)
                {
                    HydraStackedSlotReel pReel = pListReelSets.At(GetAppropriateReelSet()).GetReel(i) as HydraStackedSlotReel;
                    for (j = 0; j < pReel.GetNumberOfStackedReels(); ++j)
                    {
                        pReel.GetSubReel(j).SetReelStopSound(null);
                    }
                }
            }

            if (!bInstaSpinsEnabled)
            {
                // Without insta-spins, a dummy action is queued to end at the computed time.
                pSprite_DummyTimer.QueueDummyAction(fTimeToFlyIn, 1.0f);
            }
        }

        /// <summary>
        /// Returns the symbol for a cell, always reading the main set. Only reels 0 and 1, rows 0
        /// to 2, and a pick below SYMBOL_SCAT can change a cell, and wilds are never replaced.
        /// Normally a cell changes only if its index is above the pick: picking HI2 (2) turns MID1
        /// (4) into 2 but leaves HI1 (1). With bForcePickem every non-wild cell takes the pick;
        /// otherwise the current index is kept.
        /// </summary>
        private int OverrideSymbolWithPickemIfNeeded(int iReelID, int iRowID, int iPickemSymbolID)
        {
            HydraReelSet pSet = pListReelSets.At(0);

            if (iReelID < 2 && iRowID < 3 && iPickemSymbolID < GlitzSlotEnums.SYMBOL_SCAT)
            {
                if (!bForcePickem)
                {
                    if (!pSet.GetHydraSymbolImage(iReelID, iRowID).SymbolIsWild() && pSet.GetSymbolImageIndex(iReelID, iRowID) > iPickemSymbolID)
                        return iPickemSymbolID;
                }
                else
                {
                    if (!pSet.GetHydraSymbolImage(iReelID, iRowID).SymbolIsWild())
                        return iPickemSymbolID;
                }
            }

            return pSet.GetHydraSymbolImage(iReelID, iRowID).GetIndex();
        }
        
        protected override void SetUpFSLockedSymbolOnSubReels(int iSetID, int iReelID, int iRowID)
        {
            // The cell type is written first so that the symbol cloned next already carries any
            // pick-em override.
            SetSymbolType(iSetID, iReelID, iRowID, OverrideSymbolWithPickemIfNeeded(iReelID, iRowID, (pFSTransition as GlitzTransition).GetPickemSymbol()));

            HydraSymbol pSymbol = pListReelSets.At(iSetID).GetHydraSymbolImage(iReelID, iRowID).Clone(false);

            // Store created pSprite in the array.
            PhantomSprite mTempSprite = new PhantomSprite();
            // The sprite uses a clone of the symbol's tile map set to tile 0; the sprite, a second
            // symbol clone and the locked flag are stored per reel and row.
            mTempSprite.CreateFromAnimatingTileMap(pSymbol.GetAnimatingTileMap().Clone());
            mTempSprite.SetCurrentTile(0);
            mTempSprite.SetMidPosition(pSymbol.GetMidPosition());
            pSprites_FSLockedSymbols[iReelID][iRowID] = mTempSprite;
            pSymbols_FSLocked[iReelID][iRowID] = pSymbol.Clone(false);
            bIsLockedSubSymbol[iReelID][iRowID] = true;
        }

        public override void CalibrateFreeSpins()
        {
            // A pick of SYMBOL_SCAT or higher is treated as no pick, so nothing is forced or
            // turned on here.
            int iSymbol = (pFSTransition as GlitzTransition).GetPickemSymbol();

            if (iSymbol < GlitzSlotEnums.SYMBOL_SCAT)
            {
                // If the sub-reels did not trigger free spins, every non-wild cell in range is
                // forced to the pick during the base calibration.
                if (!DidSubreelsTriggerFreeSpinBonus())
                {
                    // force visuals.
                    bForcePickem = true;
                }

                TurnOnReelTriggeredFreeSpinBonus();
            }

            // bForcePickem is only true during this call; afterwards it and the pick symbol are
            // reset so the next free-spin round starts without a pick.
            base.CalibrateFreeSpins();

            bForcePickem = false;
            (pFSTransition as GlitzTransition).ClearPickemSymbol();
        }

        protected override void InitCheatWindow()
        {
            base.InitCheatWindow();

            // ADD A FEATURE CHEAT.
            int[][][] iFSCheats = new int[1][][];
            int iReel = 0;
            int iSubReel = 0;
            HydraReelSet pSet = pListReelSets.At(0);
            iFSCheats[0] = new int[pSet.GetNumberOfReels()][];

            // The single free-spin cheat gives each stacked sub-reel on reels 0 and 1 a random
            // stop that lands SYMBOL_HI1, while the other reels keep their current position.
            for (iReel = 0; iReel < pSet.GetNumberOfReels(); ++iReel)
            {
                if (iReel < 2)
                {
                    HydraStackedSlotReel pHoldingReel = pSet.GetReel(iReel) as HydraStackedSlotReel;
                    iFSCheats[0][iReel] = new int[pHoldingReel.GetNumberOfStackedReels()];

                    for (iSubReel = 0; iSubReel < pHoldingReel.GetNumberOfStackedReels(); ++iSubReel)
                    {
                        iFSCheats[0][iReel][iSubReel] = pHoldingReel.GetSubReel(iSubReel).GetRandomReelStopForDesiredLandingSymbol(GlitzSlotEnums.SYMBOL_HI1);
                    }
                }
                else
                {
                    iFSCheats[0][iReel] = new int[1];
                    iFSCheats[0][iReel][0] = pSet.GetReel(iReel).GetReelPosition();
                }
            }

            pCheatWindow.ActivateFreeSpinCheat(iFSCheats);
            // Adds a ShowPrizes button that calls the transition's ShowDebugPickem.
            pCheatWindow.AddCustomCheat("ShowPrizes", this.HandleShowPrizes, true);
        }

        private void HandleShowPrizes(ButtonEvent e)
        {
            (pFSTransition as GlitzTransition).ShowDebugPickem();
        }       

        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();          

            // Draw overlays.
            pSprite_RetriggerFX.Update();
            // The retrigger sprite is updated and drawn after the base overlay on every call.
            pSprite_RetriggerFX.Draw();
        }

        protected override float PlayFSRetrigger(float fTime)
        {
            // With insta-spins the effect is skipped and 0 is returned, not fTime.
            if (bInstaSpinsEnabled)
                return 0.0f;

            // Timeline from fTime: fade in over 1000, scale from 0.5 to 1.5 over 3000, then fade
            // out from fTime + 2000 over 1000. With fTime at 5000 the sprite is fully out at 8000,
            // which is the value returned.
            pSprite_RetriggerFX.SetScale(0.5f);
            pSprite_RetriggerFX.QueueFade(fTime, 0.0f, 1.0f, 1000.0f);
            pSprite_RetriggerFX.QueueScale(fTime, 0.5f, 1.5f, 3000.0f);
            fTime += 2000.0f;
            pSprite_RetriggerFX.QueueFade(fTime, 1.0f, 0.0f, 1000.0f);
            fTime += 1000.0f;

            return fTime;
        }

        protected override float GetTimeToTransitionOutOfForBonus(int iBonusID)
        {
            // Every bonus ID returns 0.
            switch (iBonusID)
            {
                default:
                    return 0.0f;
            }
        }

        protected override float GetTimeToShowTriggeredForBonus(int iBonusID)
        {
            // IDs 94 and 95 show for 100 and ID 93 for 3000, and all three drop to 5 with
            // insta-spins; any other ID uses the base timing.
            if (iBonusID == 94 || iBonusID == 95)
            {
                return bInstaSpinsEnabled ? 5.0f : 100.0f;
            }

            if (iBonusID == 93)
            {
                return bInstaSpinsEnabled ? 5.0f : 3000.0f;
            }

            return base.GetTimeToShowTriggeredForBonus(iBonusID);
        }

        public override void InitBonusTriggered()
        {
            base.InitBonusTriggered();

            // ID 94 hides the infotext, 95 shows it again, and 96 plays the retrigger sample.
            if (GetCurrentBonusID() == 94)
            {
                pInfotext_Main.SetEnabled(false);
            }
            else if (GetCurrentBonusID() == 96)
            {
                (this.assetMap_Glitz as GlitzAssetMap).pSample_ReTrigger.Play();

            }
            else if(GetCurrentBonusID() == 95)
            {
                pInfotext_Main.SetEnabled(true);
            }
            
        }

        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // The special event is broadcast only in the base game when free spins were triggered
            // by both bonus symbols and sub-reels, and before the base queues its rounds.
            if (!m_bDoingFreeSpins && DidTriggerFreeSpinBonus() && DidBonusSymbolsTriggerFreeSpinBonus() && DidSubreelsTriggerFreeSpinBonus())
            {
                // ACHIEVEMENT HOOK 
                SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 1));
                UnityEngine.Debug.Log("Achievement Broadcast: #24 Hit the 20 Free Spins Bonus. Special Event, ID = 0, Incr. = 1");
            }

            base.AddPrePayBonusRoundsToQueue(theQueue);
        }

        public override void RenderReelPlateLayer()
        {
            base.RenderReelPlateLayer();

            // The infotext is updated and drawn after the reel plate.
            pInfotext_Main.Update();
            pInfotext_Main.Draw();
        }

        protected HydraPaylineRenderer GetPaylineRenderer()
        {
	        return new HydraPaylineRenderer(this.assetMap_HydraBase.paylineDrawable, this.assetMap_HydraBase.payboxDrawable);
        }

        public override void AddSlotEventListeners()
        {
            base.AddSlotEventListeners();

            // Registered here and removed with the same handler in RemoveSlotEventListeners.
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FINISHED_PAYOUT, HandleFinishPayouts);
        }

        public override void RemoveSlotEventListeners()
        {
            base.RemoveSlotEventListeners();

            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FINISHED_PAYOUT, HandleFinishPayouts);
        }

        protected void HandleFinishPayouts(SlotEvent e)
        {
            // Ambient music fades back in after a payout only in the base game without
            // insta-spins, using the same 250 fade as at start-up.
            if (!bInstaSpinsEnabled && !m_bDoingFreeSpins)
            {
                AmbientMusicFadeIn(250.0f);
            }
        }

        public override PhantomSample GetAmbientMusic()
        {
            return assetMap_Glitz.pSample_Ambient;
        }

        public override void PreSpinCleanUp()
        {
            // All highest-payout samples and the anticipation sound are stopped before the base
            // pre-spin work.
            for (int i = 0; i < assetMap_Glitz.highestPayoutPhantomSamples.Length; i++)
            {
                assetMap_Glitz.highestPayoutPhantomSamples[i].Stop();
            }
            StopAnticipationSound();

            base.PreSpinCleanUp();
        }

        protected override void PlayBonusLanding(int iSetID, int iReelID)
        {
            // Reels 2, 3 and 4 play landing samples 0, 1 and 2, and reel 4 also plays the trigger
            // sample; any other reel plays nothing.
            switch (iReelID)
            {
                case 2:
                    assetMap_Glitz.pSample_BonusLanding[0].Play();
                    return;
                case 3:
                    assetMap_Glitz.pSample_BonusLanding[1].Play();
                    return;
                case 4:
                    assetMap_Glitz.pSample_BonusLanding[2].Play();
                    assetMap_Glitz.pSample_BonusTrigger.Play();
                    return;
            }
        }

        protected override void PlaySubReelBonusTriggeredSounds()
        {
            // Reuses the third landing sample.
            assetMap_Glitz.pSample_BonusLanding[2].Play();
        }

        public override PhantomSample[] GetWinlineSoundArray()
        {
            return assetMap_Glitz.pSample_BonusWinLine;
        }

        protected override PhantomSample GetAnticipationSound()
        {
            return assetMap_Glitz.pSample_Anticipation;
        }

        /// <summary>
        /// The scatter is reported as the bonus symbol, and the symbol count is 13.
        /// </summary>
        protected override int GetBonusSymbolIndex() { return GlitzSlotEnums.SYMBOL_SCAT; }
        protected override int GetSymbolCount() { return GlitzSlotEnums.SYMBOL_COUNT; }
    }
}
