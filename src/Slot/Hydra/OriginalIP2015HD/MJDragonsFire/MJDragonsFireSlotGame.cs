/*
 * Runs a five-reel, three-row, 50-line slot with a main reel set and a free-spin reel set,
 * building its symbols, reels, sprites, celebrations and cheat buttons from the base class's init
 * hooks. When a reel lands, it triggers the stop of the next reel and drives bonus-symbol landing
 * particles and anticipation. After each spin, the pre-pay and post-pay queue hooks choose which
 * bonus rounds to queue: a free-spin intro, a free-spin retrigger, a replication round that turns
 * randomly chosen cells into the top winning symbol, and a free-spin outro. InitBonus and
 * UpdateBonus then dispatch on the current bonus ID to small substate machines, which dummy-timer
 * sprites pace and CheckPayoutStatus ends. Free-spin pays are doubled through the multiplier
 * delegate that is attached to both reel sets.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.MJDragonsFire
{
    /// <summary>
    /// Most overrides call the base version first and then add to it; InitPaylineRenderer,
    /// InitSymbolLists, InitCelebrations and HandleShowWinningLine replace the base behavior
    /// outright.
    /// </summary>
    public class MJDragonsFireSlotGame : OriginalIPSlotGame2015HD
    {
        /// <summary>
        /// Fifteen symbols per reel set, indexed by symbol type. InitSymbolLists fills them and
        /// InitReelSets hands them to InitReelSet; the main and free arrays differ only in the
        /// animation set each symbol uses.
        /// </summary>
        private HydraSymbol[] pSymbols_Main = new HydraSymbol[15];
        private HydraSymbol[] pSymbols_Free = new HydraSymbol[15];

        /// <summary>
        /// Particle sprites indexed [reel][row], 5 reels by 4 rows. Rows 1 to 3 are the visible
        /// cells, and RenderSymbolOverlayLayer never draws row 0.
        /// </summary>
        private PhantomSprite[][] pSprites_SymbolLandingParticle = new PhantomSprite[5][];
        private PhantomSprite[][] pSprites_SymbolPayingParticle = new PhantomSprite[5][];
        private PhantomSprite[][] pSprites_SymbolReplicationParticle = new PhantomSprite[5][];
        /// <summary>
        /// One anticipation sprite per reel, replaced with a fresh particle sprite when that reel's
        /// anticipation starts.
        /// </summary>
        private PhantomSprite[] pSprites_AnticipationParticle = new PhantomSprite[5];
        private PhantomSprite pSprite_BGLogo = new PhantomSprite();
        private PhantomSprite pSprite_ReplacationLogo = new PhantomSprite();
        private PhantomSprite pSprite_Retrigger = new PhantomSprite();
        private PhantomSprite pSprite_TransInA = new PhantomSprite();
        private PhantomSprite pSprite_TransInB = new PhantomSprite();
        private PhantomSprite pSprite_TransOutA = new PhantomSprite();
        private PhantomSprite pSprite_TransOutB = new PhantomSprite();
        /// <summary>
        /// Text sprite for the free-spin total. InitPhantomSprites puts it into layer 2 of both
        /// outro compositions, so one SetText call changes what both show.
        /// </summary>
        private PhantomSprite pSprite_TallyFont = new PhantomSprite();

        /// <summary>
        /// Candidate cells for replication in shuffled order, plus clones of the symbols at the
        /// first iCurrentMaxNumberOfSymbolsToReplace of those cells; the two lists line up index by
        /// index.
        /// </summary>
        private PhantomArrayList<SlotSymbolPosition> pList_ReplicationPositions;
        private PhantomArrayList<HydraSymbol> pList_ReplicationSymbols;

        private MJDragonsFireAssetMap assetMap_MJDragonsFire;

        /// <summary>
        /// Filled by SetupReplicationPositions with the symbol type to copy and the number of cells
        /// that receive it; both stay -1 until the first replication round.
        /// </summary>
        private int iCurrentHighestWinningSymbolID = -1;
        private int iCurrentMaxNumberOfSymbolsToReplace = -1;
        /// <summary>
        /// True when the current spin retriggered free spins. It is cleared at the start of every
        /// pre-pay pass and read in the post-pay pass of the same spin, so the outro is not queued
        /// on a spin that added more spins.
        /// </summary>
        private bool bHasRetriggered = false;

        /// <summary>
        /// Substate of each bonus sequence. The intro and outro values are shared between their A
        /// and B rounds: the A round leaves the value that the B round's switch expects to start
        /// from.
        /// </summary>
        private int iTransInSubstate = (int)TransInState.STATE_TRANS_IN_END;
        private int iTransOutSubstate = (int)TransOutState.STATE_TRANS_OUT_END;
        private int iRetriggerSubstate = (int)RetriggerState.STATE_RETRIGGER_END;
        private int iReplicationSubstate = (int)ReplicationState.STATE_REPLICATION_E;
        /// <summary>
        /// Sprites used only as timers. Each update method queues a dummy action that ends at a
        /// target time and then waits on ActionsComplete before it handles the next substate.
        /// </summary>
        private PhantomSprite pSprite_TransInDummyTimer = new PhantomSprite();
        private PhantomSprite pSprite_RetriggerDummyTimer = new PhantomSprite();
        private PhantomSprite pSprite_TransOutDummyTimer = new PhantomSprite();
        private PhantomSprite pSprite_ReplicationDummyTimer = new PhantomSprite();

        /// <summary>
        /// While this is set, the payline cycle interval drops to 150 ms and the post-pay delay to
        /// zero. It is set when a replication round is queued and cleared when that round finishes.
        /// </summary>
        private bool bReplicationCountupFastNextPayout = false;
        /// <summary>
        /// Cheat toggles, plus the cheat-window button indices used to recolor or relabel those
        /// buttons. Free spins and the feature start enabled, and pausing starts off.
        /// </summary>
        private bool bCheatEnableFreeSpins = true;
        private int iCheatEnableFreeSpinsID = -1;
        private bool bCheatEnableFeature = true;
        private int iCheatEnableFeatureID = -1;
        private bool bCheatPauseFeature = false;
        private int iCheatPauseFeatureID = -1;
        private int iCheatDisplayReplicationAmountID = -1;

        public MJDragonsFireSlotGame() : base() { }

        public override string GetSlotName()
        {
            return "MJDragonsFire";
        }

        /// <summary>
        /// Adds this game's asset map after the base maps; the other init methods here read
        /// textures, layouts, samples and particles through assetMap_MJDragonsFire.
        /// </summary>
        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();
            assetMap_MJDragonsFire = new MJDragonsFireAssetMap(atlas);
            assetMapManager.Add(assetMap_MJDragonsFire);
        }

        public override void InitPaycharts()
        {
            base.InitPaycharts();
            int iPical = 0;

            /* Add Each Paychart Page, setting up its positioning and drawables */
            for (iPical = 0; iPical < assetMap_MJDragonsFire.pTextures_PayglassBKG.Length; iPical++)
            {
                // Every page gets the base-game background and the same payglass rect from layout
                // 0. The page's own payglass texture is placed at layout rect 15, with the loop
                // index passed as its index.
                m_pPaychartObject.AddPaychartPage(assetMap_MJDragonsFire.pTexture_BaseGame_BKG);
                m_pPaychartObject.SetPayglassDrawRect(assetMap_MJDragonsFire.cl_MJDragonsFire.GetRect(0));

                m_pPaychartObject.AddElementTexture(assetMap_MJDragonsFire.pTextures_PayglassBKG[iPical], assetMap_MJDragonsFire.cl_MJDragonsFire.GetRect(15), iPical, false, 1);
            }
        }

        public override void InitMathModel()
        {
            base.InitMathModel();
            // The loader is attached before InitMathVars is called, so the math variables are set
            // up with this game's loader in place.
            mathModel = new MJDragonsFireMathModel();
            ((MJDragonsFireMathModel)mathModel).SetMathLoader(assetMap_MJDragonsFire.ml_MJDragonsFire);
            mathModel.InitMathVars();
        }

        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();
            // Normal and free-spin modes draw the same reel plate.
            reelPlateDrawable = assetMap_MJDragonsFire.pTexture_BaseGame_BKG;
            freeSpinReelPlateDrawable = assetMap_MJDragonsFire.pTexture_BaseGame_BKG;
        }

        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();
            int iPisi = 0;
            int iPisj = 0;

            // Landing and paying sprites start as empty placeholders and are replaced with
            // particle sprites when they play. Replication sprites are bound here to their
            // per-cell particle systems and later only moved and started.
            for (iPisi = 0; iPisi < 5; iPisi++)
            {
                pSprites_SymbolLandingParticle[iPisi] = new PhantomSprite[4];
                pSprites_SymbolPayingParticle[iPisi] = new PhantomSprite[4];
                pSprites_SymbolReplicationParticle[iPisi] = new PhantomSprite[4];
                pSprites_AnticipationParticle[iPisi] = new PhantomSprite();

                for (iPisj = 0; iPisj < 4; iPisj++)
                {
                    pSprites_SymbolLandingParticle[iPisi][iPisj] = new PhantomSprite();
                    pSprites_SymbolPayingParticle[iPisi][iPisj] = new PhantomSprite();
                    pSprites_SymbolReplicationParticle[iPisi][iPisj] = new PhantomSprite();
                    pSprites_SymbolReplicationParticle[iPisi][iPisj].CreateFromParticleSystem(assetMap_MJDragonsFire.pParticles_F1_SymReplace[iPisi][iPisj]);
                }
            }

            // The background logo is always shown. The replication logo starts at fade 0 until a
            // replication round fades it in.
            pSprite_BGLogo.CreateFromPhantomTexture(assetMap_MJDragonsFire.pTexture_BGLogo);
            pSprite_BGLogo.SetMidPosition(assetMap_MJDragonsFire.cl_MJDragonsFire.GetMidPoint(9));

            pSprite_ReplacationLogo.CreateFromPhantomTexture(assetMap_MJDragonsFire.pTexture_ReplicatingWildPrompt);
            pSprite_ReplacationLogo.SetMidPosition(assetMap_MJDragonsFire.cl_MJDragonsFire.GetMidPoint(10));
            pSprite_ReplacationLogo.SetFadeLevel(0.0f);

            // The retrigger, intro and outro animations all share layout midpoint 0 and start at
            // fade 0; the bonus updates raise the fade to 1 when each one plays.
            pSprite_Retrigger.CreateFromAnimatingTileMap(assetMap_MJDragonsFire.aeComp_MJ_SC3_FreeSpinsRetriggered.Clone());
            pSprite_Retrigger.SetFadeLevel(0.0f);
            pSprite_Retrigger.SetMidPosition(assetMap_MJDragonsFire.cl_MJDragonsFire.GetMidPoint(0));

            pSprite_TransInA.CreateFromAnimatingTileMap(assetMap_MJDragonsFire.aeComp_MJ_SC3_TransIntro_Enter.Clone());
            pSprite_TransInA.SetFadeLevel(0.0f);
            pSprite_TransInA.SetMidPosition(assetMap_MJDragonsFire.cl_MJDragonsFire.GetMidPoint(0));

            pSprite_TransInB.CreateFromAnimatingTileMap(assetMap_MJDragonsFire.aeComp_MJ_SC3_TransIntro_Exit.Clone());
            pSprite_TransInB.SetFadeLevel(0.0f);
            pSprite_TransInB.SetMidPosition(assetMap_MJDragonsFire.cl_MJDragonsFire.GetMidPoint(0));

            pSprite_TallyFont.CreateFromText(string.Empty, assetMap_MJDragonsFire.pFont_AwardScreen);
            // The tally text is limited to the width of layout rect 18.
            pSprite_TallyFont.SetDrawWithinWidth(assetMap_MJDragonsFire.cl_MJDragonsFire.GetRect(18).w);

            // Layer 2 of both outro compositions is replaced with the tally text sprite. The
            // amount set in UpdateTransOutABonus therefore appears in the enter animation and
            // carries into the exit animation.
            pSprite_TransOutA.CreateFromAnimatingTileMap(assetMap_MJDragonsFire.aeComp_MJ_SC3_TransOutro_Enter.Clone());
            pSprite_TransOutA.SetFadeLevel(0.0f);
            pSprite_TransOutA.SetMidPosition(assetMap_MJDragonsFire.cl_MJDragonsFire.GetMidPoint(0));
            ((AnimatingAEComposition)pSprite_TransOutA.GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(2, pSprite_TallyFont, false);

            pSprite_TransOutB.CreateFromAnimatingTileMap(assetMap_MJDragonsFire.aeComp_MJ_SC3_TransOutro_Exit.Clone());
            pSprite_TransOutB.SetFadeLevel(0.0f);
            pSprite_TransOutB.SetMidPosition(assetMap_MJDragonsFire.cl_MJDragonsFire.GetMidPoint(0));
            ((AnimatingAEComposition)pSprite_TransOutB.GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(2, pSprite_TallyFont, false);
        }

        public override void InitPaylineRenderer()
        {
            pPaylineConfiguration = new PaylineConfiguration_50_Lines_GPlusDeluxe_5x3();
            m_iNumberOfPaylines = pPaylineConfiguration.GetPaylineShapes().Length;
            m_iPaylinesBetCount = m_iNumberOfPaylines;
        }

        /// <summary>
        /// Builds symbol IDs 0 to 14 twice, first for the main set and then for the free set. Both
        /// sets take their pays from the math model and differ only in their animation arrays.
        /// </summary>
        protected override void InitSymbolLists()
        {
            int iIsli = 0;
            int iIsl = 0;

            PhantomRect sprite = assetMap_MJDragonsFire.cl_MJDragonsFire.GetRect(8);

            HydraSymbol pNewSymbol;
            for (iIsli = 0; iIsli < 2; iIsli++)
            {
                for (iIsl = 0; iIsl < 15; iIsl++)
                {
                    if (iIsli == 0)
                        pNewSymbol = new HydraSymbol(iIsl, assetMap_MJDragonsFire.pAnims_Main[iIsl], sprite.w, sprite.h);
                    else
                        pNewSymbol = new HydraSymbol(iIsl, assetMap_MJDragonsFire.pAnims_Free[iIsl], sprite.w, sprite.h);

                    pNewSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(iIsl));

                    // Red bird and hooded man are wilds; plum blossom is the bonus and scatter
                    // symbol. The hooded man's extra render behavior is set in a separate check
                    // because the else-if chain has already matched it as a wild.
                    if (iIsl == (int)SymbolType.SYMBOL_RED_BIRD ||
                        iIsl == (int)SymbolType.SYMBOL_HOODED_MAN)
                    {
                        pNewSymbol.SetWildBehavior(true, true);
                    }
                    else if (iIsl == (int)SymbolType.SYMBOL_BONUS_PLUM_BLOSSOM)
                    {
                        pNewSymbol.SetIsBonusSymbol(true);
                        pNewSymbol.SetIsScatterSymbol(true);
                        pNewSymbol.SetRenderBehavior(true, true);
                    }
                    if (iIsl == (int)SymbolType.SYMBOL_HOODED_MAN)
                    {
                        pNewSymbol.SetRenderBehavior(true, true);
                    }

                    if (iIsli == 0)
                        pSymbols_Main[iIsl] = pNewSymbol;
                    else
                        pSymbols_Free[iIsl] = pNewSymbol;
                }
            }
        }

        /// <summary>
        /// Each reel set gets its own new renderer, with line thickness 8.
        /// </summary>
        private HydraPaylineRenderer GetPaylineRenderer()
        {
            HydraPaylineRendererHD paylineRenderer = new HydraPaylineRendererHD(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable);
            paylineRenderer.SetPaylineThickness(8.0f);
            return paylineRenderer;
        }

        /// <summary>
        /// Builds one five-reel set with three visible rows per reel after the base setup and
        /// appends it to pListReelSets. Only the main set starts active, visible and broadcasting
        /// line info; the free set stays hidden until CalibrateFreeSpins.
        /// </summary>
        protected override void InitReelSet(int iSetID, long betPerLine, HydraSymbol[] symbols,
            int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
        {
            base.InitReelSet(iSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);

            HydraReelSet pNewSet = new HydraReelSet();

            int iIisi = 0;
            bool bIsActive = iSetID == (int)ReelSetType.REELSET_MAIN;

            pNewSet.SetNumberOfReels(5);
            // The landed-reel delegate drives reel chaining and bonus effects. The multiplier
            // delegate lets GetMultiplierForPayout double pays during free spins.
            pNewSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);

            pNewSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);

            /* Attaching set variables */
            pNewSet.SetReelSetID(iSetID);
            pNewSet.AttachPaylineShapes(paylines);
            pNewSet.AttachPaylineColors(paylineColors);
            pNewSet.SetBetPerLine(betPerLine);
            pNewSet.SetPaylinesBetCount(m_iPaylinesBetCount);
            pNewSet.SetShouldAnimateAllWinningSymbolsAtOnce(true);

            for (iIisi = 0; iIisi < 5; iIisi++)
            {
                // Each reel takes its own strip probabilities from reelProbs and its screen rect
                // from GetRectForReel.
                HydraSlotReel pNewReel = new HydraSlotReel(iIisi, symbols, reelProbs[iIisi], 3, GetRectForReel(iSetID, iIisi), true);
                pNewReel.SetReelStopSound(assetMap_OIPBase.pSample_ReelStop);
                pNewSet.Add(pNewReel);
            }

            pNewSet.AttachPaylineRenderer(GetPaylineRenderer());
            pNewSet.SetIsActive(bIsActive);
            pNewSet.SetIsVisible(bIsActive);
            pNewSet.SetDoBroadcastLineInfo(bIsActive);

            pNewSet.AttachUnderlayTexture(assetMap_MJDragonsFire.pTexture_BGReelFrame);
            pNewSet.Init();

            pListReelSets.Add(pNewSet);
        }

        protected override void InitReelSets()
        {
            base.InitReelSets();
            // The main set is built before the free set. Both share payline shapes and colors, and
            // each takes its reel probabilities from the math model by set ID.
            InitReelSet((int)ReelSetType.REELSET_MAIN, m_iBetPerLine, pSymbols_Main, pPaylineConfiguration.GetPaylineShapes(),
                pPaylineConfiguration.GetPaylineColors(), ((MJDragonsFireMathModel)mathModel).GetReelProbsForSet((int)ReelSetType.REELSET_MAIN));

            InitReelSet((int)ReelSetType.REELSET_FREE_SPINS, m_iBetPerLine, pSymbols_Free, pPaylineConfiguration.GetPaylineShapes(),
                pPaylineConfiguration.GetPaylineColors(), ((MJDragonsFireMathModel)mathModel).GetReelProbsForSet((int)ReelSetType.REELSET_FREE_SPINS));
        }

        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();
            // The replication lists must exist before any replication round, which clears and
            // refills them. The intro wait is 3000 ms.
            pList_ReplicationPositions = new PhantomArrayList<SlotSymbolPosition>();
            pList_ReplicationSymbols = new PhantomArrayList<HydraSymbol>();
            SetIntroWaitTime(3000.0f);
        }

        /// <summary>
        /// Layout IDs run in reverse order: reel 0 uses rect 7 and reel 4 uses rect 3. Any other
        /// reel ID gets a unit rect at the origin.
        /// </summary>
        private PhantomRect GetRectForReel(int iSetID, int iReelID)
        {
            switch (iReelID)
            {
                case 0:
                    return assetMap_MJDragonsFire.cl_MJDragonsFire.GetNewRect(7);
                case 1:
                    return assetMap_MJDragonsFire.cl_MJDragonsFire.GetNewRect(6);
                case 2:
                    return assetMap_MJDragonsFire.cl_MJDragonsFire.GetNewRect(5);
                case 3:
                    return assetMap_MJDragonsFire.cl_MJDragonsFire.GetNewRect(4);
                case 4:
                    return assetMap_MJDragonsFire.cl_MJDragonsFire.GetNewRect(3);
                default:
                    return new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
            }
        }

        public override void HandleReelLandedEvent(int iSetID, int iReelID)
        {
            base.HandleReelLandedEvent(iSetID, iReelID);

            float fTime = PhantomUtil.PhantomGetTimeMS();
            // A landing effect for a bonus symbol on this reel plays only while the reels left
            // plus the set's bonus count exceed 3. With 5 reels, reels 0 and 1 always qualify;
            // reel 2 needs a count of at least 1, reel 3 at least 2, and reel 4 at least 3.
            // Example: reel 3 lands with a count of 1, and 2 + 1 = 3, so no effect plays.
            HydraReelSet pSet = GetReelSet(iSetID);

            /* Play landing animation for bonus symbols */
            if (((pSet.GetNumberOfReels() - iReelID) + GetNumberOfBonusSymbols(iSetID)) > 3) PlayLandingAnimationForSymbol(fTime, pSet, iReelID, (int)SymbolType.SYMBOL_BONUS_PLUM_BLOSSOM);

            // Landing reel i requests reel i+1 to stop with no delay, so each landing event
            // triggers the stop of the next reel. Reel 4 has no next reel.
            if (iReelID < 4) pSet.StopReel(iReelID + 1, 0);

            /* Play anticipation */
            if (ShouldStartAnticipation(pSet, iReelID + 1))
            {
                // Once at least two bonus symbols sit on reels 0 through iReelID, the next reel
                // gets anticipation, which issues a second stop request for it with a 1500 delay
                // after the immediate one above.
                PlayAnticipationAnimation(pSet, iReelID + 1);
            }
        }

        public override void InitCelebrations()
        {
            // Builds the celebration manager from the cash display flag and graphics mode, then
            // sets thresholds, the base assets, the voice samples for this celebration type and
            // win samples. It also sets a sine scale modifier and the free-spin loop, counter loop
            // and stinger samples. The three counter slots all use the same counter loop, and each
            // jackpot tier pair shares one sample.
            pSlotCelebrationManager = new MJDragonsFireSlotCelebrations(m_bShowAsCash, HydraReelSlotGame.CONFIG_GraphicsMode);
            ((OriginalIPSlotCelebrations2015HD)(pSlotCelebrationManager)).SetThresholds(GetCelebrationThresholds());
            ((OriginalIPSlotCelebrations2015HD)(pSlotCelebrationManager)).AddAssetMap(assetMap_OIPBase);
            ((OriginalIPSlotCelebrations2015HD)(pSlotCelebrationManager)).AddEffects(HydraReelSlotGame.CONFIG_GraphicsMode);
            ((OriginalIPSlotCelebrations2015HD)(pSlotCelebrationManager)).AddCelebrationVoiceSamples(assetMap_OIPBase.pSample_CelebrationVoice[(int)CelebrationVoiceType.CELEBRATION_TYPE_MJ]);
            ((OriginalIPSlotCelebrations2015HD)(pSlotCelebrationManager)).AddCelebrationWinSamples(assetMap_OIPBase.pSample_CelebrationWins);
            ((MJDragonsFireSlotCelebrations)pSlotCelebrationManager).SetSinScaleModifier(750.0f, 1.0f, 1.1f);
            ((MJDragonsFireSlotCelebrations)pSlotCelebrationManager).InitFreeSpinSamples(assetMap_MJDragonsFire.pSample_SCBonusLoop, assetMap_MJDragonsFire.pSample_SCBonusCounterLoop, assetMap_MJDragonsFire.pSample_SCBonusCounterStinger);
            ((MJDragonsFireSlotCelebrations)pSlotCelebrationManager).AddCelebrationSample((int)MJDragonsFireSampleSet.MUSIC_MICRO_PAY, assetMap_MJDragonsFire.celSample_MicroPay);
            ((MJDragonsFireSlotCelebrations)pSlotCelebrationManager).AddCelebrationSample((int)MJDragonsFireSampleSet.MUSIC_SMALL_PAY, assetMap_MJDragonsFire.celSample_SmallPay);
            ((MJDragonsFireSlotCelebrations)pSlotCelebrationManager).AddCelebrationSample((int)MJDragonsFireSampleSet.MUSIC_COUNTER_1, assetMap_MJDragonsFire.celSample_CounterLoop);
            ((MJDragonsFireSlotCelebrations)pSlotCelebrationManager).AddCelebrationSample((int)MJDragonsFireSampleSet.MUSIC_COUNTER_2, assetMap_MJDragonsFire.celSample_CounterLoop);
            ((MJDragonsFireSlotCelebrations)pSlotCelebrationManager).AddCelebrationSample((int)MJDragonsFireSampleSet.MUSIC_COUNTER_3, assetMap_MJDragonsFire.celSample_CounterLoop);
            ((MJDragonsFireSlotCelebrations)pSlotCelebrationManager).AddCelebrationSample((int)MJDragonsFireSampleSet.MUSIC_SMALL_JACKPOT_1, assetMap_MJDragonsFire.celSample_SmallJack);
            ((MJDragonsFireSlotCelebrations)pSlotCelebrationManager).AddCelebrationSample((int)MJDragonsFireSampleSet.MUSIC_SMALL_JACKPOT_2, assetMap_MJDragonsFire.celSample_SmallJack);
            ((MJDragonsFireSlotCelebrations)pSlotCelebrationManager).AddCelebrationSample((int)MJDragonsFireSampleSet.MUSIC_LARGE_JACKPOT_1, assetMap_MJDragonsFire.celSample_LargeJack);
            ((MJDragonsFireSlotCelebrations)pSlotCelebrationManager).AddCelebrationSample((int)MJDragonsFireSampleSet.MUSIC_LARGE_JACKPOT_2, assetMap_MJDragonsFire.celSample_LargeJack);
        }

        public override PhantomSample GetStoryboardMusicSample()
        {
            return assetMap_MJDragonsFire.pSample_SCStoryboard;
        }

        public override PhantomSample GetAmbientStoryboardMusicSample()
        {
            return assetMap_MJDragonsFire.pSample_SCStoryboardAmb;
        }

        public override PhantomSample GetIntroMusic()
        {
            return assetMap_MJDragonsFire.pSample_SCIntro;
        }

        public override void UpdateGame()
        {
            base.UpdateGame();

            // The dummy timers must be advanced every frame, or the ActionsComplete checks in the
            // bonus updates would never let the substates move on.
            pSprite_TransInDummyTimer.Update();
            pSprite_RetriggerDummyTimer.Update();
            pSprite_TransOutDummyTimer.Update();
            pSprite_ReplicationDummyTimer.Update();

            pSprite_BGLogo.Update();
            pSprite_ReplacationLogo.Update();
            pSprite_Retrigger.Update();
            pSprite_TransInA.Update();
            pSprite_TransInB.Update();
            pSprite_TransOutA.Update();
            pSprite_TransOutB.Update();

            // The replication count label is refreshed every frame while cheats are enabled, so it
            // follows the current bonus ID.
            if (PhantomGame.CONFIG_IsCheatingEnabled)
            {
                pCheatWindow.SetCheatText(iCheatDisplayReplicationAmountID, CheatGetReplicationText());
            }
        }

        public override void RenderGameLogoAndInfoBanners()
        {
            base.RenderGameLogoAndInfoBanners();
            // The replication logo is drawn together with the game logo and info banners, not in
            // the overlay layer.
            pSprite_ReplacationLogo.Draw();
        }

        public override void RenderSymbolOverlayLayer()
        {
            base.RenderSymbolOverlayLayer();

            int iRsosli = 0;
            int iRsosri = 0;

            // For each reel and visible row 1 to 3, the replication, landing and paying particle
            // sprites are advanced and drawn here rather than in UpdateGame.
            for (iRsosli = 0; iRsosli < 5; iRsosli++)
            {
                for (iRsosri = 1; iRsosri < 4; iRsosri++)
                {
                    pSprites_SymbolReplicationParticle[iRsosli][iRsosri].Update();
                    pSprites_SymbolReplicationParticle[iRsosli][iRsosri].Draw();

                    pSprites_SymbolLandingParticle[iRsosli][iRsosri].Update();
                    pSprites_SymbolLandingParticle[iRsosli][iRsosri].Draw();

                    pSprites_SymbolPayingParticle[iRsosli][iRsosri].Update();
                    pSprites_SymbolPayingParticle[iRsosli][iRsosri].Draw();

                    pSprites_AnticipationParticle[iRsosli].Update();
                    pSprites_AnticipationParticle[iRsosli].Draw();
                }
            }
        }
        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();
            // These are drawn in this order, so the outro sprites paint over the intro and
            // retrigger sprites where they overlap.
            pSprite_TransInA.Draw();
            pSprite_TransInB.Draw();
            pSprite_Retrigger.Draw();
            pSprite_TransOutA.Draw();
            pSprite_TransOutB.Draw();
        }

        public override void RenderBonusRound()
        {
            base.RenderBonusRound();
            // Game layers are updated and rendered during bonus rounds as well, which keeps the
            // reels and their effects moving behind the bonus overlays.
            UpdateGameLayers();
            RenderGameLayers();
        }

        /// <summary>
        /// Counts plum blossoms on reels 0 through iReelID-1, capped at reel 4. Example: a bonus on
        /// reel 0 and one on reel 2 give 1 for iReelID 2 and 2 for iReelID 3; iReelID 0 gives 0.
        /// </summary>
        private int GetNumberOfBonusSymbolsSoFar(HydraReelSet pSet, int iReelID)
        {
            int iNbssi = 0;
            int iNbssc = 0;

            for (iNbssi = 0; (iNbssi < iReelID) && (iNbssi < 5); iNbssi++)
            {
                iNbssc += pSet.GetNumberOfSymbolsOnReel(iNbssi, (int)SymbolType.SYMBOL_BONUS_PLUM_BLOSSOM);
            }

            return iNbssc;
        }

        private bool ShouldStartAnticipation(HydraReelSet pSet, int iReelID)
        {
            // Two bonus symbols on the earlier reels is the threshold, one short of the 3 that
            // ShouldTriggerFreeSpins needs.
            return GetNumberOfBonusSymbolsSoFar(pSet, iReelID) > 1;
        }

        private bool ShouldTriggerFreeSpins()
        {
            // Counts on whichever set is in play: the free set during free spins, otherwise the
            // main set.
            int iStfsi = m_bDoingFreeSpins ? (int)ReelSetType.REELSET_FREE_SPINS : (int)ReelSetType.REELSET_MAIN;
            int iStfsc = GetNumberOfBonusSymbols(iStfsi);
            return iStfsc >= 3;
        }

        private bool ShouldTriggerReplicationBonus()
        {
            int iStrbi = m_bDoingFreeSpins ? (int)ReelSetType.REELSET_FREE_SPINS : (int)ReelSetType.REELSET_MAIN;
            int iStrbc = GetNumberOfSymbols(iStrbi, (int)SymbolType.SYMBOL_HOODED_MAN, true);
            HydraReelSet pSet = GetReelSet(iStrbi);
            // Replication needs at least one hooded man on the active set and at least one winning
            // line from GetDummyPaylines at the current bet. AddReplicationBonusToQueue relies on
            // that second condition.
            return pSet.GetDummyPaylines(GetTotalBetAmount(true), m_iBetPerLine, m_bDoingFreeSpins).Size() > 0 && iStrbc >= 1;
        }

        /// <summary>
        /// Runs before pays. A free-spin trigger while free spins are running queues only a
        /// retrigger and marks bHasRetriggered. Otherwise it queues the intro's first round, the
        /// free-spin round itself and the outro's second round, in that order.
        /// </summary>
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            /*If a win triggers a bonus round that occurs before pays, add it here.*/
            base.AddPrePayBonusRoundsToQueue(theQueue);
            /* Make sure the trigger status is false */
            bHasRetriggered = false;

            /* If we got free spins, add them here */
            if (ShouldTriggerFreeSpins() && bCheatEnableFreeSpins)
            {
                /* If we're still in free spins, do a retrigger, otherwise, do the intro */
                if (m_bDoingFreeSpins)
                {
                    AddRetriggerBonusToQueue(theQueue);
                    bHasRetriggered = true;
                }
                else
                {
                    // The intro's second round is queued inside the free-spin round's own task
                    // queue, and the outro's first round is queued from the post-pay pass of the
                    // last free spin. That makes the full order: intro A, free spins starting with
                    // intro B, outro A, outro B.
                    AddTransInABonusToQueue(theQueue);
                    AddFreeSpinsBonusToQueue(theQueue);
                    AddTransOutBBonusToQueue(theQueue);
                }
            }
        }

        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            /* If a win triggers a bonus round that occurs after pays, add it here.*/
            base.AddPostPayBonusRoundsToQueue(theQueue);

            // The replication round runs after normal pays, so its extra wins are paid by the
            // separate payout task it queues.
            if (ShouldTriggerReplicationBonus() && bCheatEnableFeature)
            {
                AddReplicationBonusToQueue(theQueue);
            }

            /* On free spins end, broadcast total free spins win amount */
            if (m_bDoingFreeSpins && (m_iNumberOfFreeSpins == 0) && !bHasRetriggered)
            {
                AddTransOutABonusToQueue(theQueue);
            }
        }

        /// <summary>
        /// Queues two tasks: a showing task with the best re-sorted winning line and a 1000 ms
        /// trigger display (1 ms with insta spins), then a payout task that pays paylines and
        /// scatters again after the replication has changed the reels.
        /// </summary>
        private void AddReplicationBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            HydraReelSet pSet = GetReelSet(m_bDoingFreeSpins ? (int)ReelSetType.REELSET_FREE_SPINS : (int)ReelSetType.REELSET_MAIN);
            PhantomArrayList<WinningLineInfo> pLines = pSet.GetDummyPaylines(GetTotalBetAmount(true), m_iBetPerLine, m_bDoingFreeSpins);
            PhantomArrayList<WinningLineInfo> reSortedLines = ResortWinningLines(pLines);

            BonusInformation newShowingBonus = new BonusInformation();
            newShowingBonus.eTaskType = BonusRoundTasks.BONUS;
            newShowingBonus.iUniqueID = (int)MJDragonsFireBonusIDList.BONUS_REPLICATION;
            /* Set these values */
            newShowingBonus.fTimeToShowTriggered = bInstaSpinsEnabled ? 1.0f : 1000.0f;
            newShowingBonus.fTimeToTransitionOutOf = 0.0f;
            newShowingBonus.m_bUsePayoutTaskQueue = false;
            newShowingBonus.bNeedsToShowPaylineInfo = false;
            newShowingBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            // ShouldTriggerReplicationBonus has already required at least one dummy payline, so
            // At(0) exists here. Its text is cleared so that no line label shows.
            newShowingBonus.line = reSortedLines.At(0);
            newShowingBonus.line.text = string.Empty;

            BonusInformation newPayoutBonus = new BonusInformation();
            newPayoutBonus.eTaskType = BonusRoundTasks.PAYOUT;
            newPayoutBonus.bAddPaylinePayoutsEvent = true;
            newPayoutBonus.bAddScatterPayoutsEvent = true;
            newPayoutBonus.bAddBonusOnlyPayoutEvent = false;

            // The fast flag is set before GetPaylineCycleInterval is read, so the countup duration
            // is given 150 ms per line. Example: with 4 re-sorted lines, 4 and 150 are passed.
            bReplicationCountupFastNextPayout = true;
            ((MJDragonsFireSlotCelebrations)pSlotCelebrationManager).SetReplicationCountupDuration(true, reSortedLines.Size(), GetPaylineCycleInterval());

            AddBonusToQueue(newShowingBonus, theQueue);
            AddBonusToQueue(newPayoutBonus, theQueue);
        }

        private void AddTransInABonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Intro first round: shows the trigger for 3000 ms, or 5 ms with insta spins, and
            // takes no time to transition out.
            BonusInformation newBonus = new BonusInformation();
            newBonus.eTaskType = BonusRoundTasks.BONUS;
            newBonus.iUniqueID = (int)MJDragonsFireBonusIDList.BONUS_TRANS_IN_A;
            /* Set these values */
            newBonus.fTimeToShowTriggered = bInstaSpinsEnabled ? 5.0f : 3000.0f;
            newBonus.fTimeToTransitionOutOf = 0.0f;
            newBonus.m_bUsePayoutTaskQueue = false;
            newBonus.bNeedsToShowPaylineInfo = false;
            newBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

            // The plum blossoms on the main set are gathered into the bonus line. They are not
            // added to the reel set's drawn lines because bNeedsToShowPaylineInfo is false.
            SetWinningLinesForBonus(newBonus, GetReelSet((int)ReelSetType.REELSET_MAIN), (int)SymbolType.SYMBOL_BONUS_PLUM_BLOSSOM);

            AddBonusToQueue(newBonus, theQueue);
        }

        /// <summary>
        /// The intro's second round, with zero trigger and transition time. It is queued only
        /// inside the free-spin round's task queue.
        /// </summary>
        private void AddTransInBBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation newBonus = new BonusInformation();
            newBonus.eTaskType = BonusRoundTasks.BONUS;
            newBonus.iUniqueID = (int)MJDragonsFireBonusIDList.BONUS_TRANS_IN_B;
            /* Set these values */
            newBonus.fTimeToShowTriggered = 0.0f;
            newBonus.fTimeToTransitionOutOf = 0.0f;
            newBonus.m_bUsePayoutTaskQueue = false;
            newBonus.bNeedsToShowPaylineInfo = false;
            newBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            AddBonusToQueue(newBonus, theQueue);
        }

        private void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // The trigger is always read from the main set, because free spins are only entered
            // from normal play.
            HydraReelSet pSet = GetReelSet((int)ReelSetType.REELSET_MAIN);

            BonusInformation newFreeSpins = new BonusInformation();
            newFreeSpins.bHideHUDItems = false;
            newFreeSpins.bNeedsToShowPaylineInfo = true;
            newFreeSpins.bNeedToShowTriggeredText = true;
            /* Set these values */
            newFreeSpins.eTaskType = BonusRoundTasks.FREE_SPINS;
            newFreeSpins.iUniqueID = (int)MJDragonsFireBonusIDList.BONUS_FREE_SPINS;
            newFreeSpins.fTimeToShowTriggered = 0.0f;
            newFreeSpins.fTimeToTransitionOutOf = 0.0f;
            newFreeSpins.m_bUsePayoutTaskQueue = true;
            // The math model gives the initial spin count for the number of plum blossoms on the
            // main set.
            newFreeSpins.iFreeSpinCount = mathModel.GetNumberOfInitialFreeSpins(GetNumberOfBonusSymbols(pSet.GetReelSetID()));
            newFreeSpins.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

            // Puts the intro's second round first in the free-spin round's own task queue, which
            // is used because m_bUsePayoutTaskQueue is true. The bonus line is built after that
            // and drawn, since payline info is shown for this round.
            AddTransInBBonusToQueue(newFreeSpins.m_TaskQueue);
            SetWinningLinesForBonus(newFreeSpins, pSet, (int)SymbolType.SYMBOL_BONUS_PLUM_BLOSSOM);

            AddBonusToQueue(newFreeSpins, theQueue);
        }

        private void AddRetriggerBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Retrigger round with zero display and transition times; its line gathers the plum
            // blossoms on the free set.
            BonusInformation newBonus = new BonusInformation();
            newBonus.eTaskType = BonusRoundTasks.BONUS;
            newBonus.iUniqueID = (int)MJDragonsFireBonusIDList.BONUS_RETRIGGER;
            /* Set these values */
            newBonus.fTimeToShowTriggered = 0.0f;
            newBonus.fTimeToTransitionOutOf = 0.0f;
            newBonus.m_bUsePayoutTaskQueue = false;
            newBonus.bNeedsToShowPaylineInfo = false;
            newBonus.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;

            SetWinningLinesForBonus(newBonus, GetReelSet((int)ReelSetType.REELSET_FREE_SPINS), (int)SymbolType.SYMBOL_BONUS_PLUM_BLOSSOM);

            AddBonusToQueue(newBonus, theQueue);
        }

        protected virtual void AddTransOutABonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Outro first round. It has no symbol line, and its timing comes entirely from
            // UpdateTransOutABonus.
            BonusInformation newBonus = new BonusInformation();
            newBonus.eTaskType = BonusRoundTasks.BONUS;
            newBonus.iUniqueID = (int)MJDragonsFireBonusIDList.BONUS_TRANS_OUT_A;
            /* Set these values */
            newBonus.fTimeToShowTriggered = 0.0f;
            newBonus.fTimeToTransitionOutOf = 0.0f;
            newBonus.m_bUsePayoutTaskQueue = false;
            newBonus.bNeedsToShowPaylineInfo = false;
            AddBonusToQueue(newBonus, theQueue);
        }

        protected virtual void AddTransOutBBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Outro second round. It is queued when free spins trigger and only advances once the
            // outro's first round has left the substate at STATE_TRANS_OUT_C.
            BonusInformation newBonus = new BonusInformation();
            newBonus.eTaskType = BonusRoundTasks.BONUS;
            newBonus.iUniqueID = (int)MJDragonsFireBonusIDList.BONUS_TRANS_OUT_B;
            /* Set these values */
            newBonus.fTimeToShowTriggered = 0.0f;
            newBonus.fTimeToTransitionOutOf = 0.0f;
            newBonus.m_bUsePayoutTaskQueue = false;
            newBonus.bNeedsToShowPaylineInfo = false;
            AddBonusToQueue(newBonus, theQueue);
        }

        public override void InitBonus()
        {
            base.InitBonus();

            // IDs not listed here, including the free-spin round, get only the base behavior.
            switch ((MJDragonsFireBonusIDList)GetCurrentBonusID())
            {
                case MJDragonsFireBonusIDList.BONUS_TRANS_IN_A:
                    InitTransInABonus();
                    break;
                case MJDragonsFireBonusIDList.BONUS_TRANS_IN_B:
                    InitTransInBBonus();
                    break;
                case MJDragonsFireBonusIDList.BONUS_RETRIGGER:
                    InitRetriggerBonus();
                    break;
                case MJDragonsFireBonusIDList.BONUS_TRANS_OUT_A:
                    InitTransOutABonus();
                    break;
                case MJDragonsFireBonusIDList.BONUS_TRANS_OUT_B:
                    InitTransOutBBonus();
                    break;
                case MJDragonsFireBonusIDList.BONUS_REPLICATION:
                    InitReplicationBonus();
                    break;
                default:
                    break;
            }
        }
        public override void UpdateBonus()
        {
            base.UpdateBonus();
            // Same dispatch as InitBonus, called every frame while a bonus round runs.
            switch ((MJDragonsFireBonusIDList)GetCurrentBonusID())
            {
                case MJDragonsFireBonusIDList.BONUS_TRANS_IN_A:
                    UpdateTransInABonus();
                    break;

                case MJDragonsFireBonusIDList.BONUS_TRANS_IN_B:
                    UpdateTransInBBonus();
                    break;

                case MJDragonsFireBonusIDList.BONUS_RETRIGGER:
                    UpdateRetriggerBonus();
                    break;

                case MJDragonsFireBonusIDList.BONUS_TRANS_OUT_A:
                    UpdateTransOutABonus();
                    break;

                case MJDragonsFireBonusIDList.BONUS_TRANS_OUT_B:
                    UpdateTransOutBBonus();
                    break;

                case MJDragonsFireBonusIDList.BONUS_REPLICATION:
                    UpdateReplicationBonus();
                    break;
                default:
                    break;
            }
        }

        private void InitTransInABonus()
        {
            // Starts the intro sequence; the update method picks up from here.
            iTransInSubstate = (int)TransInState.STATE_TRANS_IN_START;
        }

        private void UpdateTransInABonus()
        {
            float fUtiaTime = PhantomUtil.PhantomGetTimeMS();

            // Nothing happens until the dummy timer's queued action has finished, so each substate
            // waits out the duration queued by the previous one.
            if (pSprite_TransInDummyTimer.ActionsComplete())
            {
                switch (iTransInSubstate)
                {
                    case (int)TransInState.STATE_TRANS_IN_START:

                        // With insta spins the intro music and animation are skipped and the timer
                        // target stays at the current time, so the next substate is reached on the
                        // following frame.
                        if (!bInstaSpinsEnabled)
                        {
                            assetMap_MJDragonsFire.pSample_SCBonusIntro.SetFadeIn(150.0f);

                            pSprite_TransInA.SetCurrentTile(0);    // goto beginning of animation
                            pSprite_TransInA.SetFadeLevel(1.0f); // set transparent
                            pSprite_TransInA.QueueStartAnimation(fUtiaTime);    // show prime animation
                            fUtiaTime = fUtiaTime + pSprite_TransInA.GetAnimatingTileMap().GetAnimationDuration();
                        }

                        pSprite_TransInDummyTimer.QueueDummyAction(fUtiaTime, 0.0f);
                        iTransInSubstate = (int)TransInState.STATE_TRANS_IN_A;

                        break;

                    case (int)TransInState.STATE_TRANS_IN_A:

                        // Waits for a mouse-button release, unless insta spins are on.
                        // CheckPayoutStatus then ends this round with the substate left at
                        // STATE_TRANS_IN_B for the intro's second round.
                        if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
                        {
                            iTransInSubstate = (int)TransInState.STATE_TRANS_IN_B;
                            CheckPayoutStatus();
                        }

                        break;
                    default:
                        break;
                }
            }
        }


        /// <summary>
        /// Nothing to set: this round starts from the STATE_TRANS_IN_B value that the intro's first
        /// round left behind.
        /// </summary>
        private void InitTransInBBonus()
        {
        }

        private void UpdateTransInBBonus()
        {
            float fUtibTime = PhantomUtil.PhantomGetTimeMS();

            if (pSprite_TransInDummyTimer.ActionsComplete())
            {
                switch (iTransInSubstate)
                {
                    case (int)TransInState.STATE_TRANS_IN_B:

                        // Switches from the intro music to the free-spin music, hides the first
                        // animation and plays the exit animation, then waits for its full duration
                        // before finishing.
                        if (!bInstaSpinsEnabled)
                        {
                            assetMap_MJDragonsFire.pSample_SCBonusIntro.SetFadeOut(150.0f);
                            assetMap_OIPBase.pSample_ClickToStart.Play();
                            pSlotCelebrationManager.StartFreeSpinMusic();

                            pSprite_TransInA.SetFadeLevel(0.0f);
                            pSprite_TransInA.QueueStopAnimation(fUtibTime);

                            pSprite_TransInB.SetCurrentTile(0);    // goto beginning of animation
                            pSprite_TransInB.SetFadeLevel(1.0f); // set transparent
                            pSprite_TransInB.QueueStartAnimation(fUtibTime);    // show prime animation
                            fUtibTime = fUtibTime + pSprite_TransInB.GetAnimatingTileMap().GetAnimationDuration();
                        }

                        pSprite_TransInDummyTimer.QueueDummyAction(fUtibTime, 0.0f);
                        iTransInSubstate = (int)TransInState.STATE_TRANS_IN_C;

                        break;

                    case (int)TransInState.STATE_TRANS_IN_C:

                        // After the exit animation has run, it is hidden and stopped and the intro
                        // substate is marked finished.
                        pSprite_TransInB.SetFadeLevel(0.0f);
                        pSprite_TransInB.QueueStopAnimation(fUtibTime);
                        iTransInSubstate = (int)TransInState.STATE_TRANS_IN_END;
                        CheckPayoutStatus();

                        break;
                    default:
                        break;
                }
            }
        }
        private void InitRetriggerBonus()
        {
            // Adds the retrigger spin count that the math model gives for the number of plum
            // blossoms on the free set; the spins are added when the round starts, before any
            // animation.
            int iIrbNi = GetNumberOfBonusSymbols((int)ReelSetType.REELSET_FREE_SPINS);
            AdjustNumberOfFreeSpins(mathModel.GetNumberOfRetriggerFreeSpins(iIrbNi), true);
            iRetriggerSubstate = (int)RetriggerState.STATE_RETRIGGER_A;
        }

        private void UpdateRetriggerBonus()
        {
            float fUrbTime = PhantomUtil.PhantomGetTimeMS();

            if (pSprite_RetriggerDummyTimer.ActionsComplete())
            {
                switch (iRetriggerSubstate)
                {
                    case (int)RetriggerState.STATE_RETRIGGER_A:

                        // Plays the retrigger animation from its first tile and queues a fade to 0
                        // for the moment it ends.
                        pSprite_Retrigger.SetCurrentTile(0);   // goto beginning of animation
                        pSprite_Retrigger.SetFadeLevel(1.0f);  // set transparent
                        pSprite_Retrigger.QueueStartAnimation(fUrbTime);// show prime animation
                        pSprite_Retrigger.QueueFade(fUrbTime + pSprite_Retrigger.GetAnimatingTileMap().GetAnimationDuration(), 0.0f, 0.0f, 0.0f);
                        // Unlike the intro and outro, the round waits a fixed 1000 ms rather than
                        // the animation's length, and does not wait at all with insta spins.
                        if (!bInstaSpinsEnabled) fUrbTime += 1000.0f;
                        pSprite_RetriggerDummyTimer.QueueDummyAction(fUrbTime, 0.0f);
                        iRetriggerSubstate = (int)RetriggerState.STATE_RETRIGGER_B;
                        break;

                    case (int)RetriggerState.STATE_RETRIGGER_B:
                        CheckPayoutStatus();
                        iRetriggerSubstate = (int)RetriggerState.STATE_RETRIGGER_END;
                        break;

                    default:
                        break;
                }
            }
        }

        private void InitTransOutABonus()
        {
            // Starts the outro sequence at its first substate.
            iTransOutSubstate = (int)TransOutState.STATE_TRANS_OUT_A;
        }

        private void UpdateTransOutABonus()
        {
            float fUtoaTime = PhantomUtil.PhantomGetTimeMS();

            if (pSprite_TransOutDummyTimer.ActionsComplete())
            {
                switch (iTransOutSubstate)
                {
                    case (int)TransOutState.STATE_TRANS_OUT_A:

                        // Free-spin music fades out over 150 ms even with insta spins.
                        pSlotCelebrationManager.StopFreeSpinMusic(150.0f);

                        if (!bInstaSpinsEnabled)
                        {
                            assetMap_MJDragonsFire.pSample_SCBonusOutro.Play();

                            // The tally shows m_i64FreeSpinWinAmount, converted from pennies, and
                            // the text must be set before the animation starts so both outro
                            // compositions show it.
                            pSprite_TallyFont.SetText(HydraUtil.GetMoneyStringFromPennies(
                                m_i64FreeSpinWinAmount, true, m_iBetPerLine >= 100L, true, 1));

                            pSprite_TransOutA.SetCurrentTile(0);    // goto beginning of animation
                            pSprite_TransOutA.SetFadeLevel(1.0f); // set transparent
                            pSprite_TransOutA.QueueStartAnimation(fUtoaTime); // show prime animation
                            fUtoaTime = fUtoaTime + pSprite_TransOutA.GetAnimatingTileMap().GetAnimationDuration();
                        }

                        pSprite_TransOutDummyTimer.QueueDummyAction(fUtoaTime, 0.0f);
                        iTransOutSubstate = (int)TransOutState.STATE_TRANS_OUT_B;
                        break;

                    case (int)TransOutState.STATE_TRANS_OUT_B:

                        // Waits for a mouse-button release, or moves on at once with insta spins,
                        // and leaves STATE_TRANS_OUT_C for the outro's second round.
                        if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
                        {
                            iTransOutSubstate = (int)TransOutState.STATE_TRANS_OUT_C;
                            CheckPayoutStatus();
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Nothing to set: this round starts from the STATE_TRANS_OUT_C value that the outro's
        /// first round left.
        /// </summary>
        private void InitTransOutBBonus()
        {
        }

        private void UpdateTransOutBBonus()
        {
            float fUtobTime = PhantomUtil.PhantomGetTimeMS();

            if (pSprite_TransOutDummyTimer.ActionsComplete())
            {
                switch (iTransOutSubstate)
                {
                    case (int)TransOutState.STATE_TRANS_OUT_C:

                        // The outro sample is faded out whether or not insta spins are on; the
                        // exit animation plays only without insta spins.
                        assetMap_MJDragonsFire.pSample_SCBonusOutro.SetFadeOut(150.0f);

                        if (!bInstaSpinsEnabled)
                        {
                            assetMap_OIPBase.pSample_ClickToStart.Play();

                            pSprite_TransOutA.SetFadeLevel(0.0f);
                            pSprite_TransOutA.QueueStopAnimation(fUtobTime);

                            pSprite_TransOutB.SetCurrentTile(0);    // goto beginning of animation
                            pSprite_TransOutB.SetFadeLevel(1.0f); // set transparent
                            pSprite_TransOutB.QueueStartAnimation(fUtobTime);    // show prime animation
                            fUtobTime = fUtobTime + pSprite_TransOutB.GetAnimatingTileMap().GetAnimationDuration();
                        }

                        pSprite_TransOutDummyTimer.QueueDummyAction(fUtobTime, 0.0f);
                        iTransOutSubstate = (int)TransOutState.STATE_TRANS_OUT_D;

                        break;

                    case (int)TransOutState.STATE_TRANS_OUT_D:

                        // Once the exit animation has run, the sprite is hidden, the outro
                        // substate is marked finished and the round ends.
                        pSprite_TransOutB.SetFadeLevel(0.0f);
                        pSprite_TransOutB.QueueStopAnimation(fUtobTime);
                        iTransOutSubstate = (int)TransOutState.STATE_TRANS_OUT_END;
                        CheckPayoutStatus();

                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Picks the replication target and cells. The symbol comes from the first re-sorted
        /// winning line. Candidate cells are the visible rows 1 to 3 on every reel that hold
        /// neither that symbol nor either wild.
        /// </summary>
        private void SetupReplicationPositions()
        {
            int iSrpReelSetID = (int)(m_bDoingFreeSpins ? ReelSetType.REELSET_FREE_SPINS : ReelSetType.REELSET_MAIN);

            HydraReelSet pSet = GetReelSet(iSrpReelSetID);

            PhantomArrayList<WinningLineInfo> pLines = pSet.GetDummyPaylines(GetTotalBetAmount(true), m_iBetPerLine, m_bDoingFreeSpins);

            PhantomArrayList<WinningLineInfo> reSortedLines = ResortWinningLines(pLines);

            WinningLineInfo info = reSortedLines.At(0);

            iCurrentHighestWinningSymbolID = info.GetWinningSymbol();

            int iSrpi = 0;
            int iSrpj = 0;
            int iSrpk = 0;

            pList_ReplicationSymbols.Clear();
            pList_ReplicationPositions.Clear();

            for (iSrpi = 0; iSrpi < pSet.GetNumberOfReels(); iSrpi++)
            {
                for (iSrpj = 1; iSrpj < pSet.GetNumberOfVisibleRowsForReel(iSrpi) + 1; iSrpj++)
                {
                    // Example: if the top symbol fills 4 cells and wilds fill 2 of the 15 cells, 9
                    // cells remain as candidates.
                    if (pSet.GetSymbolImageIndex(iSrpi, iSrpj) != iCurrentHighestWinningSymbolID &&
                        pSet.GetSymbolImageIndex(iSrpi, iSrpj) != (int)SymbolType.SYMBOL_RED_BIRD &&
                        pSet.GetSymbolImageIndex(iSrpi, iSrpj) != (int)SymbolType.SYMBOL_HOODED_MAN)
                    {
                        pList_ReplicationPositions.Add(new SlotSymbolPosition(iSrpi, iSrpj));
                    }
                }
            }

            // The candidate list is shuffled 50 times, so the first entries form a random choice
            // of cells.
            for (iSrpk = 0; iSrpk < 50; iSrpk++)
            {
                pList_ReplicationPositions.Shuffle();
            }

            // The math model decides how many cells to replace from the reel set and the candidate
            // count; SetupReplicationGraphics then clones the symbols at the first cells of the
            // shuffled list.
            iCurrentMaxNumberOfSymbolsToReplace = ((MJDragonsFireMathModel)mathModel).GetNumberOfSymbolsToAdd(pSet.GetReelSetID(), pList_ReplicationPositions.Size());
            SetupReplicationGraphics();
        }

        /// <summary>
        /// The clones are used only for their positions, which place each replication particle over
        /// its cell; the list was cleared in SetupReplicationPositions.
        /// </summary>
        private void SetupReplicationGraphics()
        {
            int iSrgReelSetID = (int)(m_bDoingFreeSpins ? ReelSetType.REELSET_FREE_SPINS : ReelSetType.REELSET_MAIN);

            HydraReelSet pSet = GetReelSet(iSrgReelSetID);

            int iSrgi = 0;

            int iSrgrpi = 0;
            int iSrgrpj = 0;

            for (iSrgi = 0; iSrgi < iCurrentMaxNumberOfSymbolsToReplace; iSrgi++)
            {
                iSrgrpi = pList_ReplicationPositions.At(iSrgi).reel;
                iSrgrpj = pList_ReplicationPositions.At(iSrgi).row;

                pList_ReplicationSymbols.Add(pSet.GetHydraSymbolImage(iSrgrpi, iSrgrpj).Clone(false));
            }
        }

        private void InitReplicationBonus()
        {
            // Positions are chosen when the round starts, before the first update, which reads
            // them.
            SetupReplicationPositions();
            iReplicationSubstate = (int)ReplicationState.STATE_REPLICATION_A;
        }

        /// <summary>
        /// Fades and scales the logo in over 500 ms with a sound and returns that duration, which
        /// the caller adds to the timer target.
        /// </summary>
        private float PlayReplicationLogoFadeIn(float fTime)
        {
            float fPrliDuration = 500.0f;

            pSprite_ReplacationLogo.QueueFade(fTime, pSprite_ReplacationLogo.GetFadeLevel(), 1.0f, fPrliDuration);
            pSprite_ReplacationLogo.QueueScale(fTime, pSprite_ReplacationLogo.GetFadeLevel(), 1.0f, fPrliDuration);
            pSprite_ReplacationLogo.QueuePlaySound(fTime, assetMap_MJDragonsFire.pSample_WILD_REELS_SHRINK, false);
            return fPrliDuration;
        }

        /// <summary>
        /// The fade-out counterpart; it plays no sound.
        /// </summary>
        private float PlayReplicationLogoFadeOut(float fTime)
        {
            float fPrlfDuration = 500.0f;

            pSprite_ReplacationLogo.QueueFade(fTime, pSprite_ReplacationLogo.GetFadeLevel(), 0.0f, fPrlfDuration);
            pSprite_ReplacationLogo.QueueScale(fTime, pSprite_ReplacationLogo.GetFadeLevel(), 0.0f, fPrlfDuration);
            return fPrlfDuration;
        }

        private void UpdateReplicationBonus()
        {
            float fUrbTime = PhantomUtil.PhantomGetTimeMS();

            int iReplicationSetID = (int)(m_bDoingFreeSpins ? ReelSetType.REELSET_FREE_SPINS : ReelSetType.REELSET_MAIN);

            int iUrbi = 0;

            int iUrbrpi = 0;
            int iUrbrpj = 0;

            int iUrbrdti = 0;
            int iUrbrdtj = 0;

            HydraSymbol pCurrentSymbol = null;

            HydraReelSet pSet = GetReelSet(iReplicationSetID);

            // While the pause cheat is on, the replication round stays in its current substate.
            if (pSprite_ReplicationDummyTimer.ActionsComplete() && !bCheatPauseFeature)
            {
                switch (iReplicationSubstate)
                {
                    case (int)ReplicationState.STATE_REPLICATION_A:

                        // The normal payline cycle is ended before the replication effects play.
                        pSet.EndPaylineCycle(true);

                        if (!bInstaSpinsEnabled)
                        {
                            fUrbTime += PlayReplicationLogoFadeIn(fUrbTime);
                        }

                        pSprite_ReplicationDummyTimer.QueueDummyAction(fUrbTime, 0.0f);

                        iReplicationSubstate = (int)ReplicationState.STATE_REPLICATION_B;

                        break;

                    case (int)ReplicationState.STATE_REPLICATION_B:

                        // Plays a pay particle on reel 2 at the row that GetSymbolRowOnReel
                        // returns for symbol type 0, and starts the looping sound.
                        iUrbrdti = 2;
                        iUrbrdtj = GetSymbolRowOnReel(iReplicationSetID, iUrbrdti, 0);
                        assetMap_MJDragonsFire.pSample_SCMachineGunLoop.Loop(100);
                        PlayPayAnimationForReelRow(fUrbTime, iReplicationSetID, iUrbrdti, iUrbrdtj, pSet.GetReel(iUrbrdti).GetReelSymbol(iUrbrdtj));

                        // Without insta spins each cell's particle starts 150 ms after the
                        // previous one, and its symbol swap is queued 150 ms after that particle
                        // starts. Example with 3 cells from t: particles at t, t+150 and t+300,
                        // swaps at t+150, t+300 and t+450, and the timer waits until t+450. With
                        // insta spins all start at t.
                        for (iUrbi = 0; iUrbi < iCurrentMaxNumberOfSymbolsToReplace; iUrbi++)
                        {
                            pCurrentSymbol = pList_ReplicationSymbols.At(iUrbi);

                            iUrbrpi = pList_ReplicationPositions.At(iUrbi).reel;
                            iUrbrpj = pList_ReplicationPositions.At(iUrbi).row;

                            if (!bInstaSpinsEnabled)
                            {
                                pSprites_SymbolReplicationParticle[iUrbrpi][iUrbrpj].SetMidPosition(pCurrentSymbol.GetMidPosition());
                                pSprites_SymbolReplicationParticle[iUrbrpi][iUrbrpj].QueueStartAnimation(fUrbTime);
                                pSprites_SymbolReplicationParticle[iUrbrpi][iUrbrpj].QueuePlaySound(fUrbTime, assetMap_MJDragonsFire.pSample_SPHERE_LANDING, false);
                                fUrbTime += 150.0f;
                            }

                            // The swap is queued on the action queue so it happens when its
                            // particle has played, not on this frame.
                            pHydraActionQueue.AddAction(new HydraSlotGameActionSetSymbolType(fUrbTime, 0.0f, 0, iReplicationSetID, iUrbrpi, iUrbrpj, iCurrentHighestWinningSymbolID));
                        }

                        pSprite_ReplicationDummyTimer.QueueDummyAction(fUrbTime, 0.0f);

                        iReplicationSubstate = (int)ReplicationState.STATE_REPLICATION_C;

                        break;

                    case (int)ReplicationState.STATE_REPLICATION_C:

                        // Stops every replication particle, ends the loop with its stinger, clears
                        // pay particles and fades the logo out.
                        for (iUrbi = 0; iUrbi < iCurrentMaxNumberOfSymbolsToReplace; iUrbi++)
                        {
                            iUrbrpi = pList_ReplicationPositions.At(iUrbi).reel;
                            iUrbrpj = pList_ReplicationPositions.At(iUrbi).row;
                            pSprites_SymbolReplicationParticle[iUrbrpi][iUrbrpj].QueueStopAnimation(fUrbTime);
                        }

                        assetMap_MJDragonsFire.pSample_SCMachineGunLoop.Stop();
                        assetMap_MJDragonsFire.pSample_SCMachineGunStinger.Play();
                        StopAllPayingParticles();

                        if (!bInstaSpinsEnabled)
                        {
                            fUrbTime += PlayReplicationLogoFadeOut(fUrbTime);
                        }

                        pSprite_ReplicationDummyTimer.QueueDummyAction(fUrbTime, 0.0f);

                        iReplicationSubstate = (int)ReplicationState.STATE_REPLICATION_D;

                        break;

                    case (int)ReplicationState.STATE_REPLICATION_D:
                        // Every chosen cell is also set directly to the target symbol before
                        // CheckPayoutStatus, so the reels hold the final symbols when the payout
                        // task runs.
                        for (iUrbi = 0; iUrbi < iCurrentMaxNumberOfSymbolsToReplace; iUrbi++)
                        {
                            iUrbrpi = pList_ReplicationPositions.At(iUrbi).reel;
                            iUrbrpj = pList_ReplicationPositions.At(iUrbi).row;

                            GetReelSet((int)(iReplicationSetID)).SetSymbolType(iUrbrpi, iUrbrpj, iCurrentHighestWinningSymbolID);
                        }

                        iReplicationSubstate = (int)ReplicationState.STATE_REPLICATION_E;

                        // Fast countup ends here, which restores the normal payline interval and
                        // post-pay delay.
                        bReplicationCountupFastNextPayout = false;
                        ((MJDragonsFireSlotCelebrations)(pSlotCelebrationManager)).SetReplicationCountupDuration(false, 0, 0.0f);

                        CheckPayoutStatus();
                        break;
                    default:
                        break;
                }
            }
        }

        private int GetNumberOfBonusSymbols(int iSetID)
        {
            // The count comes from GetNumberOfSymbols with its flag set to true; the same call is
            // used for the hooded-man check.
            return GetNumberOfSymbols(iSetID, (int)SymbolType.SYMBOL_BONUS_PLUM_BLOSSOM, true);
        }

        /// <summary>
        /// Builds a line from every visible cell on rows 1 to 3 that holds iSymbolType, counting
        /// them as winningSymbolCount. The line replaces pBonusInfo.line and is added to the reel
        /// set's drawn lines only when the bonus shows payline info. The winning symbol recorded is
        /// the last match in reel then row order.
        /// </summary>
        private void SetWinningLinesForBonus(BonusInformation pBonusInfo, HydraReelSet pSet, int iSymbolType)
        {
            PhantomArrayList<HydraSymbol> symbolsInPayline = new PhantomArrayList<HydraSymbol>();
            HydraSymbol pBonusSymbol = null;
            int SwflBi;
            int SwflBj;

            /* Creates a new phantom dummy win line */
            WinningLineInfo pBonusLine = new WinningLineInfo();
            /* Set the winning line type for animation */
            pBonusLine.winningLineType = pBonusInfo.line.winningLineType;

            /* Super brute forcing this shit */
            for (SwflBi = 0; SwflBi < pSet.GetNumberOfReels(); SwflBi++)
            {
                for (SwflBj = 1; SwflBj < pSet.GetNumberOfVisibleRowsForReel(SwflBi) + 1; SwflBj++)
                {
                    pBonusSymbol = pSet.GetHydraSymbolImage(SwflBi, SwflBj);
                    if (pBonusSymbol.GetIndex() == iSymbolType)
                    {
                        pBonusLine.AddSymbolOfInterest(SwflBi, SwflBj);
                        pBonusLine.SetWinningHydraSymbol(pBonusSymbol);
                        symbolsInPayline.Add(pBonusSymbol);
                    }
                }
            }

            /* Set multiple line variables */
            pBonusLine.winningSymbolCount = symbolsInPayline.Size();
            pBonusLine.SetSymbolsInPayline(symbolsInPayline);
            // The paybox color is orange, with RGB 253, 140 and 0 scaled into 0 to 1.
            pBonusLine.payboxColor = new PhantomColor(253.0f / 255.0f, 140.0f / 255.0f, 0.0f, 1.0f);

            /* Tell the line to draw only if we're supposed to draw payline info */
            if (pBonusInfo.bNeedsToShowPaylineInfo) pSet.AddWinningLine(pBonusLine);
            pBonusInfo.line = pBonusLine;
        }

        /// <summary>
        /// Leaving free spins takes no transition time or fade time in the base flow.
        /// </summary>
        protected override float GetTransitionOutOfFreeSpinModeDuration()
        {
            return 0.0f;
        }

        protected override float GetTransitionOutOfFreeSpinsFadeDuration()
        {
            return 0.0f;
        }

        /// <summary>
        /// Hides and deactivates the main set and shows the free set with new random stops; the
        /// free set also takes over broadcasting line info.
        /// </summary>
        public override void CalibrateFreeSpins()
        {
            base.CalibrateFreeSpins();

            HydraReelSet pNormalSet = GetReelSet((int)ReelSetType.REELSET_MAIN);
            HydraReelSet pFreeSet = GetReelSet((int)ReelSetType.REELSET_FREE_SPINS);

            pNormalSet.EndPaylineCycle(false);
            pNormalSet.SetIsActive(false);
            pNormalSet.SetIsVisible(false);
            pNormalSet.SetDoBroadcastLineInfo(false);

            pFreeSet.RandomizeReels();
            pFreeSet.SetIsActive(true);
            pFreeSet.SetIsVisible(true);
            pFreeSet.SetDoBroadcastLineInfo(true);
        }

        /// <summary>
        /// The reverse of CalibrateFreeSpins. Here the free set's payline cycle is ended with true,
        /// whereas the main set's is ended with false when free spins start.
        /// </summary>
        public override void CalibrateNormalSpins()
        {
            base.CalibrateNormalSpins();

            HydraReelSet pNormalSet = GetReelSet((int)ReelSetType.REELSET_MAIN);
            HydraReelSet pFreeSet = GetReelSet((int)ReelSetType.REELSET_FREE_SPINS);

            pFreeSet.EndPaylineCycle(true);
            pFreeSet.SetIsActive(false);
            pFreeSet.SetIsVisible(false);
            pFreeSet.SetDoBroadcastLineInfo(false);

            pNormalSet.SetIsActive(true);
            pNormalSet.SetIsVisible(true);
            pNormalSet.SetDoBroadcastLineInfo(true);
        }

        /// <summary>
        /// Doubles the base multiplier during free spins: a base multiplier of 1 becomes 2, and 3
        /// becomes 6.
        /// </summary>
        public override int GetMultiplierForPayout()
        {
            if (m_bDoingFreeSpins)
            {
                return base.GetMultiplierForPayout() * 2;
            }
            return base.GetMultiplierForPayout();
        }

        /// <summary>
        /// The paychart handlers each play their navigation sound after the base handling; the
        /// return, previous and next sounds all use entry 1 of their arrays.
        /// </summary>
        public override void HandleShowPaycharts(SlotEvent e)
        {
            base.HandleShowPaycharts(e);
            assetMap_HydraBase.pSample_help.Play();
        }

        public override void HandleReturnToGamePaychart(SlotEvent e)
        {
            base.HandleReturnToGamePaychart(e);
            assetMap_HydraBase.pSample_helpReturnToGame[1].Play();
        }
        public override void HandlePreviousPaychart(SlotEvent e)
        {
            base.HandlePreviousPaychart(e);
            assetMap_HydraBase.pSample_helpPrevious[1].Play();
        }

        public override void HandleNextPaychart(SlotEvent e)
        {
            base.HandleNextPaychart(e);
            assetMap_HydraBase.pSample_helpNext[1].Play();
        }

        /// <summary>
        /// Replaces the base handling: clears all pay particles, then plays particles for the line
        /// at the event's current index.
        /// </summary>
        protected override void HandleShowWinningLine(SlotEvent e)
        {
            float fHomwlTime = PhantomUtil.PhantomGetTimeMS();
            SlotEventShowWinningLine newEvent = (SlotEventShowWinningLine)e;
            /* Get the winning lines for the current reel set */
            WinningLineInfo currentLine = newEvent.winningLines.At(newEvent.currentShowingIndex);

            StopAllPayingParticles();

            PlayPayAnimation(fHomwlTime, currentLine, newEvent.currentShowingIndex);
        }

        /// <summary>
        /// Plays only while the trigger is being shown and insta spins are off. Each reel holding a
        /// plum blossom gets one particle, at the row that GetSymbolRowOnReel returns for that
        /// reel.
        /// </summary>
        private void PlayPayAnimationForBonusSymbols(float fTime)
        {
            HydraSymbol pSymbol = null;
            int iPafbsSetID = (int)(m_bDoingFreeSpins ? ReelSetType.REELSET_FREE_SPINS : ReelSetType.REELSET_MAIN);
            int iPafbsi = 0;
            int iPafbsj = 0;
            NewPhantomParticleSystem pCurrStateSystem = null;

            HydraReelSet pSet = GetReelSet(iPafbsSetID);

            if (!bInstaSpinsEnabled && m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
            {
                for (iPafbsi = 0; iPafbsi < 5; iPafbsi++)
                {
                    if (GetNumberOfSymbolsOnReel(iPafbsSetID, iPafbsi, (int)SymbolType.SYMBOL_BONUS_PLUM_BLOSSOM) > 0)
                    {
                        iPafbsj = GetSymbolRowOnReel(iPafbsSetID, iPafbsi, (int)SymbolType.SYMBOL_BONUS_PLUM_BLOSSOM);
                        pSymbol = pSet.GetHydraSymbolImage(iPafbsi, iPafbsj).Clone(false);

                        pCurrStateSystem = GetParticleForSymbolPay(iPafbsi, iPafbsj, pSymbol.GetIndex());

                        if (pCurrStateSystem != null)
                        {
                            // The old sprite is released and replaced instead of being restarted,
                            // so each play builds a sprite around the matching particle system.
                            pSprites_SymbolPayingParticle[iPafbsi][iPafbsj].nullPointers();
                            pSprites_SymbolPayingParticle[iPafbsi][iPafbsj] = new PhantomSprite();
                            pSprites_SymbolPayingParticle[iPafbsi][iPafbsj].CreateFromParticleSystem(pCurrStateSystem);
                            pSprites_SymbolPayingParticle[iPafbsi][iPafbsj].SetMidPosition(pSymbol.GetMidPosition());
                            pSprites_SymbolPayingParticle[iPafbsi][iPafbsj].QueueStartAnimation(fTime);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Symbols are walked in reel order up to winningSymbolCount. The row for each reel is the
        /// visible cell that holds the line's symbol; the payline shape at the shown index is used
        /// only when no cell matches.
        /// </summary>
        private void PlayPayAnimation(float fTime, WinningLineInfo winningLine, int iLineIndex)
        {
            PhantomArrayList<HydraSymbol> symbols = winningLine.GetSymbolsInPayline();
            int iPahwlSetID = (int)(m_bDoingFreeSpins ? ReelSetType.REELSET_FREE_SPINS : ReelSetType.REELSET_MAIN);
            int iPahwlReelID = 0;
            int iPahwlReelRowID = 0;
            int iPahwlRowScan = 0;
            HydraReelSet pPahwlSet = GetReelSet(iPahwlSetID);
            HydraSymbol symbol = null;

            // Particles play only while payouts are being shown and insta spins are off.
            if (!bInstaSpinsEnabled && m_eGameState == GameStates.SHOWING_PAYOUTS)
            {
                for (iPahwlReelID = 0; iPahwlReelID < winningLine.winningSymbolCount; iPahwlReelID++)
                {
                    iPahwlReelRowID = pPaylineConfiguration.GetPaylineShapes()[iLineIndex][iPahwlReelID];
                    symbol = symbols.At(iPahwlReelID);
                    for (iPahwlRowScan = 1; iPahwlRowScan < pPahwlSet.GetNumberOfVisibleRowsForReel(iPahwlReelID) + 1; iPahwlRowScan++)
                    {
                        // The row from the payline shape is overridden by any visible row whose
                        // symbol compares equal with ==, and when several rows match, the last
                        // match wins.
                        if (pPahwlSet.GetHydraSymbolImage(iPahwlReelID, iPahwlRowScan) == symbol) iPahwlReelRowID = iPahwlRowScan;
                    }
                    PlayPayAnimationForReelRow(fTime, iPahwlSetID, iPahwlReelID, iPahwlReelRowID, symbol);
                }
            }
        }

        /// <summary>
        /// Plays a pay particle at one cell by rebuilding that cell's paying sprite. Symbol types
        /// without a pay particle (anything but the two wilds and the bonus) leave the cell
        /// untouched.
        /// </summary>
        private void PlayPayAnimationForReelRow(float fTime, int iSetID, int iReelID, int iRowID, HydraSymbol pSymbol)
        {
            NewPhantomParticleSystem pCurrStateSystem = GetParticleForSymbolPay(iReelID, iRowID, pSymbol.GetIndex());

            if (pCurrStateSystem != null)
            {
                pSprites_SymbolPayingParticle[iReelID][iRowID].nullPointers();
                pSprites_SymbolPayingParticle[iReelID][iRowID] = new PhantomSprite();
                pSprites_SymbolPayingParticle[iReelID][iRowID].CreateFromParticleSystem(pCurrStateSystem);
                pSprites_SymbolPayingParticle[iReelID][iRowID].SetMidPosition(pSymbol.GetMidPosition());
                pSprites_SymbolPayingParticle[iReelID][iRowID].QueueStartAnimation(fTime);
            }
        }

        /// <summary>
        /// Called with the reel that comes next. It stops the sample and the previous reel's
        /// anticipation, then starts particles and the sample on the new reel centered on its rect.
        /// </summary>
        private void PlayAnticipationAnimation(HydraReelSet pSet, int iReelID)
        {
            float fPaaTime = PhantomUtil.PhantomGetTimeMS();
            NewPhantomParticleSystem pCurrStateSystem;

            assetMap_MJDragonsFire.pSample_Anticipationv2.Stop();
            pSprites_AnticipationParticle[(iReelID - 1)].QueueStopAnimation(fPaaTime);

            if (iReelID < 5)
            {
                pCurrStateSystem = assetMap_MJDragonsFire.pParticles_BG_FullReelAntic[iReelID];
                pSprites_AnticipationParticle[iReelID].nullPointers();
                pSprites_AnticipationParticle[iReelID] = new PhantomSprite();
                pSprites_AnticipationParticle[iReelID].CreateFromParticleSystem(pCurrStateSystem);
                pSprites_AnticipationParticle[iReelID].SetMidPosition(GetRectForReel(pSet.GetReelSetID(), iReelID).Center());
                pSprites_AnticipationParticle[iReelID].QueueStartAnimation(fPaaTime);
                assetMap_MJDragonsFire.pSample_Anticipationv2.Play();
                // For reels 1 to 4 the anticipated reel's stop is requested again with a 1500
                // delay. With iReelID 5, after the last reel, only the stop half runs.
                pSet.StopReel(iReelID, 1500);
            }
        }

        /// <summary>
        /// Plays the bonus landing particle and trigger sound at the bonus symbol's row on this
        /// reel, if that row is one of the visible rows 1 to 3.
        /// </summary>
        private void PlayLandingAnimationForSymbol(float fTime, HydraReelSet pSet, int iReelID, int iSymbolType)
        {
            HydraSymbol pSymbol = null;
            NewPhantomParticleSystem pCurrStateSystem = null;
            int iPlafsRow = GetSymbolRowOnReel(pSet.GetReelSetID(), iReelID, iSymbolType);
            int iPlafsNumBonusSymbolsSeenSoFar = GetNumberOfBonusSymbolsSoFar(pSet, iReelID);
            if (iPlafsRow > 0 && iPlafsRow < (pSet.GetNumberOfVisibleRowsForReel(iReelID) + 1))
            {
                pSymbol = pSet.GetHydraSymbolImage(iReelID, iPlafsRow);

                pCurrStateSystem = GetParticleForSymbolLanding(iReelID, iPlafsRow, pSymbol.GetIndex());

                if (pCurrStateSystem != null)
                {
                    pSprites_SymbolLandingParticle[iReelID][iPlafsRow].nullPointers();
                    pSprites_SymbolLandingParticle[iReelID][iPlafsRow] = new PhantomSprite();
                    pSprites_SymbolLandingParticle[iReelID][iPlafsRow].CreateFromParticleSystem(pCurrStateSystem);
                    pSprites_SymbolLandingParticle[iReelID][iPlafsRow].SetMidPosition(pSymbol.GetMidPosition());
                    pSprites_SymbolLandingParticle[iReelID][iPlafsRow].QueueStartAnimation(fTime);
                    // The sound is picked by the number of bonus symbols on earlier reels.
                    // Example: with one bonus on reel 0, a bonus landing on reel 2 uses entry 1.
                    pSprites_SymbolLandingParticle[iReelID][iPlafsRow].QueuePlaySound(fTime, assetMap_MJDragonsFire.pSamples_SCMichaelTrig[iPlafsNumBonusSymbolsSeenSoFar], false);
                }
            }
        }

        /// <summary>
        /// Stops and clears the shared particle systems for all three pay types on every cell,
        /// including row 0, directly in the asset map rather than through the sprites.
        /// </summary>
        private void StopAllPayingParticles()
        {
            int iSappi = 0;
            int iSappj = 0;

            for (iSappi = 0; iSappi < 5; iSappi++)
            {
                for (iSappj = 0; iSappj < 4; iSappj++)
                {
                    assetMap_MJDragonsFire.pParticles_F1_SYM_Wild_Pay[iSappi][iSappj].Stop();
                    assetMap_MJDragonsFire.pParticles_F1_SYM_Wild_Pay[iSappi][iSappj].KillAll();

                    assetMap_MJDragonsFire.pParticles_SYM_Bonus_Trigger[iSappi][iSappj].Stop();
                    assetMap_MJDragonsFire.pParticles_SYM_Bonus_Trigger[iSappi][iSappj].KillAll();

                    assetMap_MJDragonsFire.pParticles_F1_SymFeatureSym[iSappi][iSappj].Stop();
                    assetMap_MJDragonsFire.pParticles_F1_SymFeatureSym[iSappi][iSappj].KillAll();
                }
            }
        }

        /// <summary>
        /// Ends the payline cycle of each active set as well as clearing pay particles, so nothing
        /// from the last win keeps animating.
        /// </summary>
        public override void ClearWinningLines()
        {
            base.ClearWinningLines();
            HydraReelSet pSet = null;
            int iClwli = 0;

            for (iClwli = 0; iClwli < pListReelSets.Size(); iClwli++)
            {
                pSet = GetReelSet(iClwli);
                if (pSet.GetIsActive()) pSet.EndPaylineCycle(false);
            }
            StopAllPayingParticles();
        }

        /// <summary>
        /// Only plum blossoms have a landing particle; every other symbol type returns null, and
        /// the caller then skips the effect.
        /// </summary>
        private NewPhantomParticleSystem GetParticleForSymbolLanding(int iReelID, int iRowID, int iSymbolType)
        {
            switch (iSymbolType)
            {
                case (int)SymbolType.SYMBOL_BONUS_PLUM_BLOSSOM:
                    return assetMap_MJDragonsFire.pParticles_SYM_Bonus_Attr[iReelID][iRowID];
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// Hooded man, red bird and plum blossom each map to their own per-cell pay particle. Other
        /// symbols return null and play nothing.
        /// </summary>
        private NewPhantomParticleSystem GetParticleForSymbolPay(int iReelID, int iRowID, int iSymbolType)
        {
            switch (iSymbolType)
            {
                case (int)SymbolType.SYMBOL_HOODED_MAN:
                    return assetMap_MJDragonsFire.pParticles_F1_SymFeatureSym[iReelID][iRowID];
                case (int)SymbolType.SYMBOL_RED_BIRD:
                    return assetMap_MJDragonsFire.pParticles_F1_SYM_Wild_Pay[iReelID][iRowID];
                case (int)SymbolType.SYMBOL_BONUS_PLUM_BLOSSOM:
                    return assetMap_MJDragonsFire.pParticles_SYM_Bonus_Trigger[iReelID][iRowID];
                default:
                    return null;
            }
        }

        /// <summary>
        /// Clears any running pay particles before starting the bonus-symbol particles for the
        /// trigger display.
        /// </summary>
        protected override void SetTriggeredBonusSymbolsToAnimate(WinningLineInfo line)
        {
            base.SetTriggeredBonusSymbolsToAnimate(line);
            float fStbstaTime = PhantomUtil.PhantomGetTimeMS();

            StopAllPayingParticles();
            PlayPayAnimationForBonusSymbols(fStbstaTime);
        }

        public override void InitBonusTriggered()
        {
            base.InitBonusTriggered();

            switch ((MJDragonsFireBonusIDList)GetCurrentBonusID())
            {
                // The intro's first round and the retrigger both stop the ambient and storyboard
                // music over 150 ms and play the bonus sample.
                case (MJDragonsFireBonusIDList.BONUS_TRANS_IN_A):
                case (MJDragonsFireBonusIDList.BONUS_RETRIGGER):
                    StopAmbientAndStoryboardMusic(150.0f);
                    assetMap_MJDragonsFire.pSample_SCBonus.Play();
                    break;

                case (MJDragonsFireBonusIDList.BONUS_REPLICATION):
                    // Replication puts the total win so far, before the replication pays, into the
                    // dash text with a Trigger Pays label.
                    string strBonusPays = "Trigger Pays: " + HydraUtil.GetMoneyStringFromPennies(
                        GetTotalWinAmount(), true, m_iBetPerLine >= 100L, true, 1);
                    SlotEventDispatcher.Broadcast(new SlotEventSetDashText(strBonusPays));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Adds the reel-stop free-spin cheat and the custom buttons. After each toggle button, its
        /// index is stored so its color can show the flag, and the replication button's index is
        /// stored so UpdateGame can relabel it.
        /// </summary>
        protected override void InitCheatWindow()
        {
            base.InitCheatWindow();

            GenerateFreeSpinsCheat();

            /* Custom Cheat Buttons */
            pCheatWindow.AddCustomCheat("Enable Free Spins", new HydraPhantomButton.HandleButtonEvent(CheatEnableFreeSpins), false);
            iCheatEnableFreeSpinsID = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.SetCheatTextColor(iCheatEnableFreeSpinsID, bCheatEnableFreeSpins);
            pCheatWindow.AddCustomCheat("Kill Free Spins", new HydraPhantomButton.HandleButtonEvent(CheatKillFreeSpins), true);
            pCheatWindow.AddCustomCheat("Enable Feature", new HydraPhantomButton.HandleButtonEvent(CheatEnableFeature), true);
            iCheatEnableFeatureID = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.SetCheatTextColor(iCheatEnableFeatureID, bCheatEnableFeature);
            pCheatWindow.AddCustomCheat("Pause Feature", new HydraPhantomButton.HandleButtonEvent(CheatPauseFeature), true);
            iCheatPauseFeatureID = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.SetCheatTextColor(iCheatPauseFeatureID, bCheatPauseFeature);
            // The label of this button comes from CheatGetReplicationText and is later overwritten
            // every frame by UpdateGame.
            pCheatWindow.AddCustomCheat(CheatGetReplicationText(), new HydraPhantomButton.HandleButtonEvent(CheatGetNewReplicationAmount), true);
            iCheatDisplayReplicationAmountID = pCheatWindow.GetLastCustomButtonIndex();
        }

        /// <summary>
        /// Shows the chosen replacement count only during a replication round.
        /// </summary>
        private string CheatGetReplicationText()
        {
            if (GetCurrentBonusID() == (int)MJDragonsFireBonusIDList.BONUS_REPLICATION)
            {
                return "Repl. #: " + iCurrentMaxNumberOfSymbolsToReplace.ToString();
            }
            else
            {
                return "Repl. # Appears Here";
            }
        }

        private void CheatPauseFeature(ButtonEvent be)
        {
            bCheatPauseFeature = !bCheatPauseFeature;
            pCheatWindow.SetCheatTextColor(iCheatPauseFeatureID, bCheatPauseFeature);
        }

        /// <summary>
        /// During replication, reshuffles the candidate cells and asks the math model for a new
        /// count. When the round is paused at its first substate, the new choice is the one that
        /// plays.
        /// </summary>
        private void CheatGetNewReplicationAmount(ButtonEvent be)
        {
            if (GetCurrentBonusID() == (int)MJDragonsFireBonusIDList.BONUS_REPLICATION)
            {
                SetupReplicationPositions();
            }
        }

        private void CheatEnableFreeSpins(ButtonEvent be)
        {
            bCheatEnableFreeSpins = !bCheatEnableFreeSpins;
            pCheatWindow.SetCheatTextColor(iCheatEnableFreeSpinsID, bCheatEnableFreeSpins);
        }

        private void CheatEnableFeature(ButtonEvent be)
        {
            bCheatEnableFeature = !bCheatEnableFeature;
            pCheatWindow.SetCheatTextColor(iCheatEnableFeatureID, bCheatEnableFeature);
        }

        private void CheatKillFreeSpins(ButtonEvent be)
        {
            // During free spins this leaves one spin remaining; outside free spins it does
            // nothing.
            if (m_bDoingFreeSpins) m_iNumberOfFreeSpins = 1;
        }
        /// <summary>
        /// For each set ID from 0 through REELSET_FREE_SPINS, it gives every reel one stop from
        /// GetRandomReelStopForDesiredLandingSymbol with the plum blossom as the target, and the
        /// cheat window uses these stops for the free-spin cheat.
        /// </summary>
        private void GenerateFreeSpinsCheat()
        {
            int iGfsci = 0;
            int iGfscj = 0;
            HydraReelSet pSet = null;
            int[][][] reelStopsPerSet = new int[5][][];

            for (iGfsci = 0; iGfsci <= (int)ReelSetType.REELSET_FREE_SPINS; iGfsci++)
            {
                reelStopsPerSet[iGfsci] = new int[5][];
                pSet = GetReelSet(iGfsci);

                for (iGfscj = 0; iGfscj < pSet.GetNumberOfReels(); iGfscj++)
                {
                    reelStopsPerSet[iGfsci][iGfscj] = new int[1];
                    reelStopsPerSet[iGfsci][iGfscj][0] = pSet.GetReel(iGfscj).GetRandomReelStopForDesiredLandingSymbol((int)SymbolType.SYMBOL_BONUS_PLUM_BLOSSOM);
                }
            }

            pCheatWindow.ActivateFreeSpinCheat(reelStopsPerSet);
        }

        protected override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();
            // Pay particles from the previous spin are cleared whenever spin-based variables are
            // reset.
            StopAllPayingParticles();
        }

        public override float GetPaylineCycleInterval()
        {
            // A 150 ms interval while a replication round is counting up, the base interval
            // otherwise.
            if (bReplicationCountupFastNextPayout) return 150.0f;
            else return base.GetPaylineCycleInterval();
        }

        protected override float GetPostPayDelayTime()
        {
            // No post-pay delay while a replication round is counting up.
            if (bReplicationCountupFastNextPayout) return 0.0f;
            else return base.GetPostPayDelayTime();
        }
    }
}
