/*
 * Runs a five-reel, four-row, 40-line slot game with two reel sets, one for the base game and one
 * for free spins, and builds their symbols, reels, winstack, paycharts and celebrations through
 * the base class's init overrides. After each spin, reveal symbols are replaced by symbols the
 * math model picks. During free spins, sticky wilds are laid over the reels. Bonus symbols counted
 * on consecutive reels from the left decide whether free spins trigger or retrigger, which needs
 * five or more. Bonus steps are queued as BonusInformation entries. Their Init and Update
 * overrides call CheckPayoutStatus to move on, in some cases only after a timer sprite's queued
 * actions finish. Sticky-wild state is spread across the bStickyWilds grid, the pList_StickyWilds
 * sprites and iStoredFSSymIDs, and the symbols a sticky wild covered are put back at the start of
 * the next free spin.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.BierHaus200HD
{
    public class BierHaus200HDSlotGame : HydraBladeSlotGameHD
    {
        /// <summary>
        /// Holds this game's textures, animations, sounds, fonts, coordinate list and math loader.
        /// It is created in InitializeAssetMaps and read by the later init steps, so those steps
        /// need it to exist first.
        /// </summary>
        protected BierHaus200HDAssetMap pAssetMap_BierHaus200;

        /// <summary>
        /// Symbol tables indexed by symbol type, one for the base reel set and one for the
        /// free-spin reel set. Both are filled in InitSymbolLists and passed to InitReelSet.
        /// </summary>
        protected HydraSymbol[] pSymbols_Main;
        protected HydraSymbol[] pSymbols_Free;

        /// <summary>
        /// Never drawn. Its action queue serves as a timer for delayed sounds, and for dummy
        /// actions whose completion UpdateFSRetrigger and UpdateFSTransOut poll through
        /// ActionsComplete.
        /// </summary>
        protected PhantomSprite pSprite_DummyTimer;
        protected PhantomSprite pSprite_INF_XX_Logo;
        protected PhantomSprite pSprite_BonusTriggered;
        protected PhantomSprite pSprite_FreeSpinsAwarded;
        protected PhantomSprite pSprite_TouchAnyButton;
        protected PhantomSprite pSprite_FreeGames_CountupText;
        protected PhantomSprite pSprite_BonusGuarantee;
        protected PhantomSprite pSprite_MoreSpinsAwarded_Text;
        protected PhantomSprite pSprite_FRM_BG_StageAndReels;
        protected PhantomSprite pSprite_FRM_FS_StageAndReels;
        protected PhantomSprite pSprite_MoreSpinsAwarded;

        /// <summary>
        /// Latches a mouse-button release while the free-spin trigger banner is up, so a single
        /// release ends the banner even if later frames read no input. It is reset in
        /// ResetSpinBasedVariables.
        /// </summary>
        protected bool bMouseButtonPressed;
        /// <summary>
        /// Voice lines from which GetRandomStartingBonusVoiceSample picks one when free spins
        /// start.
        /// </summary>
        protected PhantomSample[] pStartingBonusSpeeches;

        /// <summary>
        /// Grid size used by every per-reel and per-row loop and array here. Reel sets address
        /// visible rows 1..4, while bStickyWilds stores a row at index row - 1.
        /// </summary>
        protected const int iNumberOfReels = 5;
        protected const int iNumberOfRows = 4;

        protected const float fLogoFadeMS = 0.0f;
        /// <summary>
        /// Free spins pay at least this multiple of the total bet. For example, a total bet of 40
        /// gives a floor of 200 credits in AddFreeSpinWinInfoToRelevantPaylineList.
        /// </summary>
        protected const int iBonusGuaranteeMultipler = 5;
        /// <summary>
        /// Value that bAdjacentBonusPossibility is reset to at the start of each spin.
        /// </summary>
        protected const bool bAdjacentBonusTrigger = true;

        /// <summary>
        /// Timings in milliseconds for queued sprite actions. They are also reused as short delays
        /// outside the reveal sequence, for example the 100 ms timers in InitFSRetrigger and
        /// InitFSTransOut.
        /// </summary>
        protected const float fRevealSymbolFadeOutDelay = 100.0f;
        protected const float fRevealSymbolFadeOutDuration = 200.0f;
        protected const float fPayoutDelay = 300.0f;
        /// <summary>
        /// Passed to every reel's windup settings, even though InitReelSet turns the pre-spin
        /// windup off.
        /// </summary>
        protected const float fGameWindupRiseDivisor = 1.5f;
        protected const float fGameWindupDurationDivisor = 6.0f;
        protected const float fWinningVoiceDelay = 1000.0f;
        protected const float fOutOfFSDuration = 1000.0f;
        protected const float fTouchAnyButtonFadeDuration = 500.0f;
        protected const float fTouchAnyButtonVisibleDuration = 500.0f;
        /// <summary>
        /// Bonus guarantee scale: the large value for the overlay sprite, the small one for the
        /// winstack copy.
        /// </summary>
        protected const float fBigBonusGuaranteeScale = 1.46f;
        protected const float fSmallBonusGuaranteeScale = 0.3f;
        protected const float fGameSymbolMaxScale = 1.05f;
        protected const float fSymbolShadowOffset = 5.0f;
        protected const float fBonusGuaranteeDuration = 3000.0f;
        protected const float fReelBouncingDuration = 500.0f;

        /// <summary>
        /// Sticky-wild grid indexed [reel][row - 1]. A true cell marks a purple Heidi turned into a
        /// sticky wild for the current group of free games. Cells are cleared only by
        /// ResetAllStickyWildStates.
        /// </summary>
        protected bool[][] bStickyWilds;
        /// <summary>
        /// Holds one entry per true cell in bStickyWilds, carrying the sprites drawn over that
        /// position. It is cleared in UpdateFSTransOut when free spins end.
        /// </summary>
        private PhantomArrayList<BierHaus200HDStickyWild> pList_StickyWilds;
        /// <summary>
        /// Reveal animations created for the current spin, each with its reel and row. Cleared in
        /// ResetSpinBasedVariables.
        /// </summary>
        private PhantomArrayList<BierHaus200HDRevealSymbol> pList_RevealAnimSymbol;
        /// <summary>
        /// Heidi hit animations queued as reels land during the current spin. Cleared in
        /// ResetSpinBasedVariables.
        /// </summary>
        private PhantomArrayList<PhantomSprite> pList_BonusHitSprites;

        /// <summary>
        /// Normal cell size used when building every HydraSymbol.
        /// </summary>
        private PhantomRect pSymbolRect;
        /// <summary>
        /// Larger rect used as the clip rect for the oversize Heidi, wild, reveal and bubble
        /// compositions.
        /// </summary>
        private PhantomRect pSymbolBigRect;

        // Testing Variables
        public bool bTrackRevealSymbols; // used for sync tester
        public bool bTrackStickyWilds; // used for sync tester
        /// <summary>
        /// Only takes effect together with insta spins. In that case
        /// ApplyStickyWildsToFSReelsLanded returns before touching the reels.
        /// </summary>
        public bool bRemoveStickyWildFeature;

        /// <summary>
        /// Set to false for the rest of a spin once a landed reel has no bonus symbol. After that,
        /// HandleBonusLanding runs only while the run of bonus reels from the left is unbroken.
        /// </summary>
        protected bool bAdjacentBonusPossibility;

        /// <summary>
        /// Set back to true on each reel landing. HandleBonusLanding clears it when it queues a
        /// bonus hit sound for that reel, so the reel stop sound does not play on top.
        /// </summary>
        private bool bPLayReelStopSound = true;

        // Mutable-global to store the sum of sticky wilds in a level within a single spin
        private int nStickyWildsAppliedThisSpin;

        // Cheat Variables 
        protected int iCheatRevealSymbolButtonIdx;
        /// <summary>
        /// Cheat window button indices. Each is read from GetLastCustomButtonIndex right after its
        /// button is added, and CheatRefreshButtons uses them.
        /// </summary>
        protected int iCheatLimitFreeGameButtonIdx;
        protected int iCheatFindRevealsButtonIdx;
        protected int iCheatRevealBonusPurpleButtonIdx;

        /// <summary>
        /// Symbol type forced for every reveal; -1 means no forcing.
        /// </summary>
        private int iCheatRevealSymbol = -1;
        private bool bCheatLimitFreeGame;
        /// <summary>
        /// 1-based position of the reveal that is forced to purple Heidi, counted across the whole
        /// grid in RevealSymbolsOnReels scan order; 0 turns it off.
        /// </summary>
        private int iCheatBonusPurpleOnRevealCount;

        /// <summary>
        /// Symbol type covered by a sticky wild, indexed [reel][row] with the reel set's rows 1..4.
        /// -1 means there is nothing to restore.
        /// </summary>
        protected int[][] iStoredFSSymIDs = new int[iNumberOfReels ][];

        #region Initialization
        public override string GetSlotName()
        {
            return "Bier Haus 200";
        }

        /// <summary>
        /// Sets the 40-line bet layout and allocates the sticky grid and the stored-symbol grid
        /// before assets load. ResetAllStickyWildStates then clears the grid it has just allocated.
        /// </summary>
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            m_iNumberOfPaylines = 40;
            m_iPaylinesBetCount = 40L;
            m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;

            bMouseButtonPressed = false;
            bAdjacentBonusPossibility = bAdjacentBonusTrigger;

            bStickyWilds = new bool[iNumberOfReels][];
            for (int i = 0; i < iNumberOfReels; i++)
            {
                // Each reel gets iNumberOfRows + 1 slots so a reel set row can be used as the
                // index directly. With four rows that is indices 0..4, every one set to -1 below.
                iStoredFSSymIDs[i] = new int[iNumberOfRows + 1];
                bStickyWilds[i] = new bool[iNumberOfRows];
                for (int j = 0; j <= iNumberOfRows; j++)
                {
                    iStoredFSSymIDs[i][j] = -1;
                }
            }
            ResetAllStickyWildStates();
        }

        /// <summary>
        /// Insta spins cycle paylines every 5 ms. Otherwise the rate follows the current mode
        /// through GetPaylineCycleRate: with m_fPaylineCycleRate at 1000, free spins get 500 and
        /// the base game gets 950.
        /// </summary>
        public override float GetPaylineCycleInterval()
        {
            if (bInstaSpinsEnabled)
            {
                return 5f;
            }
            else if (m_bDoingFreeSpins)
            {
                return GetPaylineCycleRate((int)BierHaus200HDSlotGameReelSets.FREE_SPINS);
            }
            else
            {
                return GetPaylineCycleRate((int)BierHaus200HDSlotGameReelSets.MAIN);
            }
        }

        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();

            // The map is built from the shared atlas and registered with the manager next to the
            // base maps.
            pAssetMap_BierHaus200 = new BierHaus200HDAssetMap(atlas);
            
            assetMapManager.Add(pAssetMap_BierHaus200);
        }

        /// <summary>
        /// Fills coordinate slot 0 with the reel frame rect, and slot 1 with a zero-height rect
        /// lying on the frame's bottom edge.
        /// </summary>
        protected override void InitCoords()
        {
            base.InitCoords();

            PhantomRect tmp_reelFrameRect = GetReelFrameDrawRect();
            // Slot 0 gets a clone so that the edits to tmp_reelFrameRect below do not move it.
            pList_HydraBladeCoords[0] = tmp_reelFrameRect.Clone();
            // Moving y down by the height and then zeroing the height turns the rect into a line.
            // For example, y 0.1 and h 0.6 become y 0.7 and h 0.
            tmp_reelFrameRect.y += tmp_reelFrameRect.h;
            tmp_reelFrameRect.h = 0f;
            pList_HydraBladeCoords[1] = tmp_reelFrameRect;

            InitScalingVariables();
        }

        /// <summary>
        /// Replaces any model the base created with this game's model. InitSymbolLists,
        /// InitReelSets and the free-spin count methods cast mathModel to BierHaus200HDMathModel,
        /// so they need this model in place.
        /// </summary>
        public override void InitMathModel()
        {
            base.InitMathModel();
            mathModel = new BierHaus200HDMathModel();
            mathModel.SetMathLoader(pAssetMap_BierHaus200.ml_BierHaus200);
            mathModel.InitMathVars();
        }

        /// <summary>
        /// Overrides the rank of eight symbol indices after the base fills the table. Both symbol
        /// lists look ranks up by index, so a free-game symbol gets the rank stored for the
        /// base-game index with the same number.
        /// </summary>
        protected override void InitSymbolRanks()
        {
            base.InitSymbolRanks();

            iSymbolRank[7] = 0;
            iSymbolRank[8] = 1;
            iSymbolRank[9] = 2;
            iSymbolRank[10] = 3;
            iSymbolRank[2] = 4;
            iSymbolRank[6] = 5;
            iSymbolRank[3] = 6;
            iSymbolRank[5] = 7;
        }

        /// <summary>
        /// Builds one HydraSymbol per symbol type for each reel set. Pays come from the math model,
        /// ranks from iSymbolRank, and the payline cycle interval sets each symbol's animation
        /// duration. It then swaps in oversize win compositions for the wild and the Heidis, and
        /// sets render, bonus and wild flags on the special symbols.
        /// </summary>
        protected override void InitSymbolLists()
        {
            base.InitSymbolLists();

            pSymbolRect = pAssetMap_BierHaus200.cl_BierHaus200.GetRect(7);
            pSymbolBigRect = pAssetMap_BierHaus200.cl_BierHaus200.GetRect(6);

            // BASE GAME
            pSymbols_Main = new HydraSymbol[(int)BierHaus200HDSymbolTypesMainGame.NUM_OF_SYMBOLS];
            for (var i = 0; i < (int)BierHaus200HDSymbolTypesMainGame.NUM_OF_SYMBOLS; i++)
            {
                BierHaus200HDHydraSymbol m_tmpSymbol = new BierHaus200HDHydraSymbol(i, pAssetMap_BierHaus200.pAnims_BaseSymbols[i],
                                                                                    pSymbolRect.w, pSymbolRect.h);
                // In the base table the blank symbol takes the wild's pay table instead of its own
                // index.
                if (i == (int)BierHaus200HDSymbolTypesMainGame.SYM_BLANK)
                {
                    m_tmpSymbol.SetSymbolPay(((BierHaus200HDMathModel)mathModel).GetHydraSymbolPays((int)BierHaus200HDSymbolTypesMainGame.SYM_WILD));
                }
                else
                {
                    m_tmpSymbol.SetSymbolPay(((BierHaus200HDMathModel)mathModel).GetHydraSymbolPays(i));
                }
                m_tmpSymbol.SetSymbolRank(iSymbolRank[i]);
                // GetPaylineCycleInterval reads m_bDoingFreeSpins and insta state as they are
                // during init, so both reel sets get the value for whichever mode is active then.
                m_tmpSymbol.SetAnimationDuration(GetPaylineCycleInterval());

                pSymbols_Main[i] = m_tmpSymbol;
            }
            // The wild's animation becomes a composition clipped to the large rect, and its
            // duration follows that composition instead of the payline interval.
            pAssetMap_BierHaus200.aeComp_Sym_BG_WildBier.CreateRelativeClipRect(pSymbolBigRect);
            pSymbols_Main[(int)BierHaus200HDSymbolTypesMainGame.SYM_WILD].SetAECompAsSymbolAnimation(pAssetMap_BierHaus200.aeComp_Sym_BG_WildBier);
            pSymbols_Main[(int)BierHaus200HDSymbolTypesMainGame.SYM_WILD].SetAnimationDuration(pAssetMap_BierHaus200.aeComp_Sym_BG_WildBier.GetAnimationDuration());
            // Alter symbole size of Heidi on symbol file
            pAssetMap_BierHaus200.aeComp_Sym_XX_Heidi_Win_Green.CreateRelativeClipRect(pSymbolBigRect);
            pSymbols_Main[(int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_GREEN].SetAECompAsSymbolAnimation(pAssetMap_BierHaus200.aeComp_Sym_XX_Heidi_Win_Green);
            pSymbols_Main[(int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_GREEN].SetAnimationDuration(pAssetMap_BierHaus200.aeComp_Sym_XX_Heidi_Win_Green.GetAnimationDuration());
            pAssetMap_BierHaus200.aeComp_Sym_XX_Heidi_Win_Purple.CreateRelativeClipRect(pSymbolBigRect);
            pSymbols_Main[(int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_PURPLE].SetAECompAsSymbolAnimation(pAssetMap_BierHaus200.aeComp_Sym_XX_Heidi_Win_Purple);
            pSymbols_Main[(int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_PURPLE].SetAnimationDuration(pAssetMap_BierHaus200.aeComp_Sym_XX_Heidi_Win_Purple.GetAnimationDuration());

            // Reveals
            pSymbols_Main[(int)BierHaus200HDSymbolTypesMainGame.SYM_REVEAL_GREEN].SetRenderBehavior(true, true);
            pSymbols_Main[(int)BierHaus200HDSymbolTypesMainGame.SYM_REVEAL_PURPLE].SetRenderBehavior(true, true);
            pSymbols_Main[(int)BierHaus200HDSymbolTypesMainGame.SYM_REVEAL_BLANK].SetRenderBehavior(true, true);
            pSymbols_Main[(int)BierHaus200HDSymbolTypesMainGame.SYM_REVEAL_USED].SetRenderBehavior(true, true);

            // pretzel
            pSymbols_Main[(int)BierHaus200HDSymbolTypesMainGame.SYM_PRETZEL].SetRenderBehavior(true, true);

            // heidi
            pSymbols_Main[(int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_GREEN].SetRenderBehavior(true, true);
            pSymbols_Main[(int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_GREEN].SetIsBonusSymbol(true);
            pSymbols_Main[(int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_GREEN].SetWildBehavior(false, false);
            pSymbols_Main[(int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_PURPLE].SetRenderBehavior(true, true);
            pSymbols_Main[(int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_PURPLE].SetIsBonusSymbol(true);
            pSymbols_Main[(int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_PURPLE].SetWildBehavior(false, false);

            // wild
            pSymbols_Main[(int)BierHaus200HDSymbolTypesMainGame.SYM_WILD].SetRenderBehavior(true, true);
            pSymbols_Main[(int)BierHaus200HDSymbolTypesMainGame.SYM_WILD].SetWildBehavior(true, false);

            // FREE SPINS
            pSymbols_Free = new HydraSymbol[(int)BierHaus200HDSymbolTypesFreeGame.NUM_OF_SYMBOLS];
            for (var i = 0; i < (int)BierHaus200HDSymbolTypesFreeGame.NUM_OF_SYMBOLS; i++)
            {
                BierHaus200HDHydraSymbol m_tmpSymbol = new BierHaus200HDHydraSymbol(i, pAssetMap_BierHaus200.pAnims_FreeSymbols[i],
                                                                                    pSymbolRect.w, pSymbolRect.h);
                // The Heidi sticky wild pays with the base table's wild entry. Every other
                // free-game symbol uses its own index.
                if (i == (int)BierHaus200HDSymbolTypesFreeGame.SYM_STICKY_WILD_HEIDI)
                {
                    m_tmpSymbol.SetSymbolPay(((BierHaus200HDMathModel)mathModel).GetHydraSymbolPays((int)BierHaus200HDSymbolTypesMainGame.SYM_WILD));
                }
                else
                {
                    m_tmpSymbol.SetSymbolPay(((BierHaus200HDMathModel)mathModel).GetHydraSymbolPays(i));
                }
                // Free-game symbols take ranks by index from the same table as the base game.
                m_tmpSymbol.SetSymbolRank(iSymbolRank[i]);
                m_tmpSymbol.SetAnimationDuration(GetPaylineCycleInterval());

                pSymbols_Free[i] = m_tmpSymbol;
            }
            // Alter symbole size of Heidi on symbol file
            pAssetMap_BierHaus200.aeComp_Sym_XX_Heidi_Win_Green.CreateRelativeClipRect(pSymbolBigRect);
            pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_HEIDI_GREEN].SetAECompAsSymbolAnimation(pAssetMap_BierHaus200.aeComp_Sym_XX_Heidi_Win_Green);
            pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_HEIDI_GREEN].SetAnimationDuration(pAssetMap_BierHaus200.aeComp_Sym_XX_Heidi_Win_Green.GetAnimationDuration());
            pAssetMap_BierHaus200.aeComp_Sym_XX_Heidi_Win_Purple.CreateRelativeClipRect(pSymbolBigRect);
            pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_HEIDI_PURPLE].SetAECompAsSymbolAnimation(pAssetMap_BierHaus200.aeComp_Sym_XX_Heidi_Win_Purple);
            pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_HEIDI_PURPLE].SetAnimationDuration(pAssetMap_BierHaus200.aeComp_Sym_XX_Heidi_Win_Purple.GetAnimationDuration());

            // Reveals
            pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_REVEAL_GREEN].SetRenderBehavior(true, true);
            pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_REVEAL_PURPLE].SetRenderBehavior(true, true);
            pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_REVEAL_BLANK].SetRenderBehavior(true, true);
            pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_REVEAL_USED].SetRenderBehavior(true, true);

            // pretzel
            pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_PRETZEL].SetRenderBehavior(true, true);

            // heidi
            pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_HEIDI_GREEN].SetRenderBehavior(true, true);
            pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_HEIDI_GREEN].SetIsBonusSymbol(true);
            pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_HEIDI_GREEN].SetWildBehavior(false, false);
            pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_HEIDI_PURPLE].SetRenderBehavior(true, true);
            pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_HEIDI_PURPLE].SetIsBonusSymbol(true);
            pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_HEIDI_PURPLE].SetWildBehavior(false, false);

            // wilds
            pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_WILD].SetRenderBehavior(true, true);
            pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_WILD].SetWildBehavior(true, false);
            // Both sticky wild types need render flags and wild flags here, because
            // ApplyStickyWildsToFSReelsLanded writes these types straight onto the free-spin
            // reels.
            pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_STICKY_WILD].SetRenderBehavior(true, true);
            pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_STICKY_WILD].SetWildBehavior(true, false);
            // The Heidi sticky wild is a bonus symbol with both wild flags set. A Heidi under a
            // sticky wild therefore still counts toward a retrigger in
            // GetTotalNumberOfBonusSymbolsOnReels after it is converted.
            pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_STICKY_WILD_HEIDI].SetRenderBehavior(true, true);
            pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_STICKY_WILD_HEIDI].SetIsBonusSymbol(true);
            pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_STICKY_WILD_HEIDI].SetWildBehavior(true, true);
        }

        /// <summary>
        /// Builds the winstack first because InitReelSet hands pWinstack to each set's payline
        /// renderer. Sets are appended MAIN then FREE_SPINS and later looked up by those enum
        /// values as list indices, so the add order has to follow the enum.
        /// </summary>
        protected override void InitReelSets()
        {
            base.InitReelSets();

            InitWinstack();

            int[][] iProbsSetMain = ((BierHaus200HDMathModel)mathModel).GetReelProbsForSet((int)BierHaus200HDSlotGameReelSets.MAIN);
            int[][] iProbsSetFree = ((BierHaus200HDMathModel)mathModel).GetReelProbsForSet((int)BierHaus200HDSlotGameReelSets.FREE_SPINS);

            InitReelSet((int)BierHaus200HDSlotGameReelSets.MAIN, m_iBetPerLine, pSymbols_Main, pPaylineConfiguration.GetPaylineShapes(),
                        pPaylineConfiguration.GetPaylineColors(), iProbsSetMain);
            InitReelSet((int)BierHaus200HDSlotGameReelSets.FREE_SPINS, m_iBetPerLine, pSymbols_Free, pPaylineConfiguration.GetPaylineShapes(),
                        pPaylineConfiguration.GetPaylineColors(), iProbsSetFree);

            // Only the base set is switched on. InitReelSet leaves every set it builds inactive
            // and hidden.
            pListReelSets[(int)BierHaus200HDSlotGameReelSets.MAIN].SetIsActive(true);
            pListReelSets[(int)BierHaus200HDSlotGameReelSets.MAIN].SetIsVisible(true);
        }

        /// <summary>
        /// Builds one reel set of five four-row reels and hooks its landing and multiplier
        /// callbacks to this class. It attaches a scaling payline renderer with per-symbol shadow,
        /// outline and void textures, then runs Init and appends the set to pListReelSets.
        /// </summary>
        protected override void InitReelSet(int reelSetID,
                                        long betPerLine,
                                        HydraSymbol[] symbols,
                                        int[][] paylines,
                                        PhantomColor[] paylineColors,
                                        int[][] reelProbs)
        {
            HydraReelSet m_actualReelSet = new HydraReelSet();
            // Every reel landing comes back through HandleReelLandedEvent, which drives bonus hit
            // animations, sticky-to-Heidi transitions and the reel stop sound.
            m_actualReelSet.AttachHandleReelLandedEventDelegate(HandleReelLandedEvent);
            m_actualReelSet.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);

            m_actualReelSet.AttachPaylineShapes(paylines);
            m_actualReelSet.AttachPaylineColors(paylineColors);

            m_actualReelSet.SetReelSetID(reelSetID);
            m_actualReelSet.SetBetPerLine(m_iBetPerLine);
            m_actualReelSet.SetPaylinesBetCount(m_iPaylinesBetCount);

            m_actualReelSet.SetDashboardMessageRect(pList_HydraBaseCoords[1]);

            for (int i = 0; i < iNumberOfReels; i++)
            {
                // Each reel gets its own probability strip reelProbs[i] and the clip rect for its
                // column from GetClipRectForReelOnSet.
                HydraSlotReel m_actualReel = new HydraSlotReel(i, symbols, reelProbs[i], iNumberOfRows,
                                                               GetClipRectForReelOnSet(reelSetID, i), true);

                m_actualReel.SetWindupDurationDivisor(fGameWindupDurationDivisor);
                m_actualReel.SetWindupRiseDivisor(fGameWindupRiseDivisor);
                // Windup before spinning is off, so the two windup divisors above only take effect
                // if this is switched back on.
                m_actualReel.SetDoesReelWindUpBeforeSpinning(false);

                m_actualReelSet.Add(m_actualReel);
            }

            PhantomTexture shadowTex = pAssetMap_BierHaus200.pTexture_Symbol_Base_Shadow;
            PhantomTexture outlineTex = pAssetMap_BierHaus200.pTexture_Symbol_Base_Outline;
            PhantomTexture voidTex = pAssetMap_BierHaus200.pTexture_Symbol_Base_Void;
            // The shadow moves 2.5 units along each axis, written as a fraction of 1024
            // horizontally and of 576 vertically.
            PhantomPoint shadowOffset = new PhantomPoint(2.5f / 1024.0f, 2.5f / 576.0f);
            // Winning symbols scale up to fGameSymbolMaxScale over 30 percent of the set's cycle
            // rate. For example, a free-spin rate of 500 gives 150 ms.
            var rendered = new HydraSymbolScalingPaylineRenderer(GetGlobalReelframeScale,
                                                                 pWinstack,
                                                                 GetWinningSymbolMaxScale(),
                                                                 GetPaylineCycleRate(reelSetID) * 0.3f,
                                                                 pPoint_ReelframeMinCenter,
                                                                 shadowTex,
                                                                 outlineTex,
                                                                 voidTex,
                                                                 shadowOffset);

            // Symbols with their own silhouettes get matching shadow and void textures. All of
            // them share the same dummy outline texture.
            if (reelSetID == (int)BierHaus200HDSlotGameReelSets.MAIN)
            {
                // Wild Bier
                rendered.SetCustomShadowTextureForSymbol(pSymbols_Main[(int)BierHaus200HDSymbolTypesMainGame.SYM_WILD], pAssetMap_BierHaus200.pTexture_Symbol_Wild_Shadow);
                rendered.SetCustomOutlineTextureForSymbol(pSymbols_Main[(int)BierHaus200HDSymbolTypesMainGame.SYM_WILD], pAssetMap_BierHaus200.pTexture_Symbol_Dummy_Outline);
                rendered.SetCustomVoidTextureForSymbol(pSymbols_Main[(int)BierHaus200HDSymbolTypesMainGame.SYM_WILD], pAssetMap_BierHaus200.pTexture_Symbol_Wild_Void);
                // Hans
                rendered.SetCustomShadowTextureForSymbol(pSymbols_Main[(int)BierHaus200HDSymbolTypesMainGame.SYM_PRETZEL], pAssetMap_BierHaus200.pTexture_Symbol_Hans_Shadow);
                rendered.SetCustomOutlineTextureForSymbol(pSymbols_Main[(int)BierHaus200HDSymbolTypesMainGame.SYM_PRETZEL], pAssetMap_BierHaus200.pTexture_Symbol_Dummy_Outline);
                rendered.SetCustomVoidTextureForSymbol(pSymbols_Main[(int)BierHaus200HDSymbolTypesMainGame.SYM_PRETZEL], pAssetMap_BierHaus200.pTexture_Symbol_Hans_Void);
                // Green Heidi
                rendered.SetCustomShadowTextureForSymbol(pSymbols_Main[(int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_GREEN], pAssetMap_BierHaus200.pTexture_Symbol_Bonus_Shadow);
                rendered.SetCustomOutlineTextureForSymbol(pSymbols_Main[(int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_GREEN], pAssetMap_BierHaus200.pTexture_Symbol_Dummy_Outline);
                rendered.SetCustomVoidTextureForSymbol(pSymbols_Main[(int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_GREEN], pAssetMap_BierHaus200.pTexture_Symbol_Bonus_Void);
                // Purple Heidi
                rendered.SetCustomShadowTextureForSymbol(pSymbols_Main[(int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_PURPLE], pAssetMap_BierHaus200.pTexture_Symbol_BonusPurple_Shadow);
                rendered.SetCustomOutlineTextureForSymbol(pSymbols_Main[(int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_PURPLE], pAssetMap_BierHaus200.pTexture_Symbol_Dummy_Outline);
                rendered.SetCustomVoidTextureForSymbol(pSymbols_Main[(int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_PURPLE], pAssetMap_BierHaus200.pTexture_Symbol_BonusPurple_Void);
            }
            else
            {
                // Wild Bier
                rendered.SetCustomShadowTextureForSymbol(pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_WILD], pAssetMap_BierHaus200.pTexture_Symbol_Wild_Shadow);
                rendered.SetCustomOutlineTextureForSymbol(pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_WILD], pAssetMap_BierHaus200.pTexture_Symbol_Dummy_Outline);
                rendered.SetCustomVoidTextureForSymbol(pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_WILD], pAssetMap_BierHaus200.pTexture_Symbol_Wild_Void);
                // Hans
                rendered.SetCustomShadowTextureForSymbol(pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_PRETZEL], pAssetMap_BierHaus200.pTexture_Symbol_Hans_Shadow);
                rendered.SetCustomOutlineTextureForSymbol(pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_PRETZEL], pAssetMap_BierHaus200.pTexture_Symbol_Dummy_Outline);
                rendered.SetCustomVoidTextureForSymbol(pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_PRETZEL], pAssetMap_BierHaus200.pTexture_Symbol_Hans_Void);
                // Green Heidi
                rendered.SetCustomShadowTextureForSymbol(pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_HEIDI_GREEN], pAssetMap_BierHaus200.pTexture_Symbol_Bonus_Shadow);
                rendered.SetCustomOutlineTextureForSymbol(pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_HEIDI_GREEN], pAssetMap_BierHaus200.pTexture_Symbol_Dummy_Outline);
                rendered.SetCustomVoidTextureForSymbol(pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_HEIDI_GREEN], pAssetMap_BierHaus200.pTexture_Symbol_Bonus_Void);
                // Purple Heidi
                rendered.SetCustomShadowTextureForSymbol(pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_HEIDI_PURPLE], pAssetMap_BierHaus200.pTexture_Symbol_BonusPurple_Shadow);
                rendered.SetCustomOutlineTextureForSymbol(pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_HEIDI_PURPLE], pAssetMap_BierHaus200.pTexture_Symbol_Dummy_Outline);
                rendered.SetCustomVoidTextureForSymbol(pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_HEIDI_PURPLE], pAssetMap_BierHaus200.pTexture_Symbol_BonusPurple_Void);
                // Sticky Wild
                rendered.SetCustomShadowTextureForSymbol(pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_STICKY_WILD], pAssetMap_BierHaus200.pTexture_Symbol_StickyWild_Shadow);
                rendered.SetCustomOutlineTextureForSymbol(pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_STICKY_WILD], pAssetMap_BierHaus200.pTexture_Symbol_Dummy_Outline);
                rendered.SetCustomVoidTextureForSymbol(pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_STICKY_WILD], pAssetMap_BierHaus200.pTexture_Symbol_StickyWild_Void);
                // Sticky Wild Heidi
                rendered.SetCustomShadowTextureForSymbol(pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_STICKY_WILD_HEIDI], pAssetMap_BierHaus200.pTexture_Symbol_BonusWild_Shadow);
                rendered.SetCustomOutlineTextureForSymbol(pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_STICKY_WILD_HEIDI], pAssetMap_BierHaus200.pTexture_Symbol_Dummy_Outline);
                rendered.SetCustomVoidTextureForSymbol(pSymbols_Free[(int)BierHaus200HDSymbolTypesFreeGame.SYM_STICKY_WILD_HEIDI], pAssetMap_BierHaus200.pTexture_Symbol_BonusWild_Void);
            }

            // Cloned symbols animate too, at the set's own cycle rate rather than the scaled value
            // passed in the constructor.
            rendered.SetShouldAllClonedSymbolsAnimate(true);
            rendered.SetPaylineCycleRate(GetPaylineCycleRate(reelSetID));
            m_actualReelSet.AttachPaylineRenderer(rendered);
            m_actualReelSet.SetIsActive(false);
            m_actualReelSet.SetIsVisible(false);
            // Line info broadcasting is switched on for every set. Init is called only after all
            // renderer and flag settings are in place.
            m_actualReelSet.SetDoBroadcastLineInfo(true);
            m_actualReelSet.Init();
            pListReelSets.Add(m_actualReelSet);
        }

        protected override float GetWinningSymbolMaxScale()
        {
            return fGameSymbolMaxScale;
        }

        /// <summary>
        /// Creates one paychart page per composition in aeComp_PayCharts, in array order. An empty
        /// array gives a paychart with no pages.
        /// </summary>
        public override void InitPaycharts()
        {
            m_pPaychartObject = new HydraPaychart();

            int iNumberOfChartsToCreate = pAssetMap_BierHaus200.aeComp_PayCharts.Length;
            for (var i = 0; i < iNumberOfChartsToCreate; i++)
            {
                // Each page is a centred sprite at full opacity made by
                // CreateAnimatingAECompSprite.
                m_pPaychartObject.AddPaychartPageSprite(CreateAnimatingAECompSprite(pAssetMap_BierHaus200.aeComp_PayCharts[i], 1.0f));
            }

            m_pPaychartObject.SetPaychartOpenSound(assetMap_HydraBase.pSample_help);
        }
        
        public override void InitPaylineRenderer()
        {
            base.InitPaylineRenderer();
            // 40-line shapes and colours. InitReelSets and GetSlotSymbolPositionsForPayline read
            // the shapes from this configuration, so it must exist before them.
            pPaylineConfiguration = new PaylineConfiguration_40_Lines_Blade();
        }

        /// <summary>
        /// Creates the overlay sprites and the per-spin lists. Banners start fully transparent and
        /// are shown by queued fades. The text sprites start hidden. The logo and the base-game
        /// stage start opaque, while the free-spin stage and the more-spins banner start at 0.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            pSprite_DummyTimer = new PhantomSprite();

            // The three lists are created here rather than in the field declarations, so this must
            // run before any spin or landing event uses them.
            pList_StickyWilds = new PhantomArrayList<BierHaus200HDStickyWild>();
            pList_RevealAnimSymbol = new PhantomArrayList<BierHaus200HDRevealSymbol>();
            pList_BonusHitSprites = new PhantomArrayList<PhantomSprite>();

            pSprite_FRM_BG_StageAndReels = CreateAnimatingAECompSprite(pAssetMap_BierHaus200.aeComp_FRM_BG_StageAndReels, 1f);
            pSprite_FRM_FS_StageAndReels = CreateAnimatingAECompSprite(pAssetMap_BierHaus200.aeComp_FRM_FS_StageAndReels);
            pSprite_MoreSpinsAwarded = CreateAnimatingAECompSprite(pAssetMap_BierHaus200.aeComp_MoreSpinsAwarded);

            // Attract Logo - HD Asset
            pSprite_INF_XX_Logo = new PhantomSprite();
            pSprite_INF_XX_Logo = CreateSpriteFromTexture(pAssetMap_BierHaus200.pTexture_INF_XX_Logo, 37, 1f);

            // Bonus Triggered
            pSprite_BonusTriggered = new PhantomSprite();
            pSprite_BonusTriggered = CreateSpriteFromTexture(pAssetMap_BierHaus200.pTexture_BonusTriggered, 32, 0f);

            // Free Spins Awarded
            pSprite_FreeSpinsAwarded = new PhantomSprite();
            pSprite_FreeSpinsAwarded = CreateSpriteFromTexture(pAssetMap_BierHaus200.pTexture_FreeSpinsAwarded, 31, 0f);

            // Touch Any Button
            pSprite_TouchAnyButton = new PhantomSprite();
            pSprite_TouchAnyButton = CreateSpriteFromTexture(pAssetMap_BierHaus200.pTexture_TouchAnyButton, 30, 0f);

            // Bonus Guarantee
            pSprite_BonusGuarantee = CreateSpriteFromTexture(pAssetMap_Blade.pTexture_BonusGuarantee, 19, 0f);
            // The overlay copy of the guarantee uses the large scale. The winstack gets its own
            // small copy in InitWinstack.
            pSprite_BonusGuarantee.SetScale(fBigBonusGuaranteeScale);

            // FREE SPIN COUNT UP TEXT
            pSprite_FreeGames_CountupText = new PhantomSprite();
            // The count-up starts empty. InitFSCountUp fills it with queued text changes, one
            // number per step.
            pSprite_FreeGames_CountupText.CreateFromText(string.Empty, pAssetMap_BierHaus200.pFont_Winstack_TallyFont);
            pSprite_FreeGames_CountupText.SetMidPosition(pAssetMap_BierHaus200.cl_BierHaus200.GetNewMidPoint(33));
            pSprite_FreeGames_CountupText.SetDrawWithinWidth(pAssetMap_BierHaus200.cl_BierHaus200.GetNewRect(33).w);
            pSprite_FreeGames_CountupText.SetVisible(false);

            // MORE SPINS AWARD TEXT
            pSprite_MoreSpinsAwarded_Text = new PhantomSprite();
            // The retrigger count text is set in InitFSRetrigger from
            // GetNumberOfRetriggerSpinsAwarded.
            pSprite_MoreSpinsAwarded_Text.CreateFromText(string.Empty, pAssetMap_BierHaus200.pFont_MoreSpinsAwardedFont);
            pSprite_MoreSpinsAwarded_Text.SetMidPosition(pAssetMap_BierHaus200.cl_BierHaus200.GetNewMidPoint(21));
            pSprite_MoreSpinsAwarded_Text.SetDrawWithinWidth(pAssetMap_BierHaus200.cl_BierHaus200.GetNewRect(21).w);
            pSprite_MoreSpinsAwarded_Text.SetVisible(false);

            pSymbolRect = pAssetMap_BierHaus200.cl_BierHaus200.GetRect(7);
        }

        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures(); 
            
            // Both modes use the same reel plate texture; the visible stage art comes from the two
            // stage sprites.
            reelPlateDrawable = pAssetMap_BierHaus200.pTexture_PLT_Dummy;
            freeSpinReelPlateDrawable = pAssetMap_BierHaus200.pTexture_PLT_Dummy;
        }

        /// <summary>
        /// Creates the celebration manager with the cash-display and instant count-up flags and
        /// configures it through its concrete type: bangups, stingers, particles, big-win meter,
        /// fonts, and the free-spin loop sample with no other free-spin samples.
        /// </summary>
        public override void InitCelebrations()
        {
            pSlotCelebrationManager = new BierHaus200HDCelebrations(m_bShowAsCash, bCountupFreeSpinsInstantly);
            ((BierHaus200HDCelebrations)pSlotCelebrationManager).SetBangups(pAssetMap_Blade.pSamples_BladeBangUps);
            ((BierHaus200HDCelebrations)pSlotCelebrationManager).SetStingers(pAssetMap_Blade.pSamples_BladeStingers);

            pSlotCelebrationManager.AddMainParticleSystem(pAssetMap_Blade.pParticle_CoinSpray, 3);
            pSlotCelebrationManager.AddMainParticleSystem(pAssetMap_Blade.pParticle_Jewels, 4);
            ((BierHaus200HDCelebrations)pSlotCelebrationManager).SetUsingWinMeter(true);
            ((BierHaus200HDCelebrations)pSlotCelebrationManager).InitBigWinBeams(pAssetMap_Blade.pParticle_BladeHoG);
            ((BierHaus200HDCelebrations)pSlotCelebrationManager).InitBigWinFaderSprite(assetMap_HydraBase.pTexture_coloredBox);

            ((BierHaus200HDCelebrations)pSlotCelebrationManager).SetBigWinFont(pAssetMap_Blade.pFont_BigWinFont, pList_HydraBladeCoords[17]);
            ((BierHaus200HDCelebrations)pSlotCelebrationManager).InitBigWinMeterGlowAndFlash(pAssetMap_Blade.pParticle_BladeWinMeter);
            ((BierHaus200HDCelebrations)pSlotCelebrationManager).AddBigWinMeterBackgroundTextureAndCountupRect(pAssetMap_Blade.pTexture_BigWinMeter,
                                                                            pList_HydraBladeCoords[16],
                                                                            pList_HydraBladeCoords[17]);

            ((BierHaus200HDCelebrations)pSlotCelebrationManager).InitFreeSpinSamples(pAssetMap_BierHaus200.pSample_Bonus_Music_Bierhaus200_LOOP, null, null);
        }

        public override void InitAllOtherAssets()
        {
            // Seven voice lines; GetRandomStartingBonusVoiceSample picks any of them with equal
            // chance.
            pStartingBonusSpeeches = new PhantomSample[] { pAssetMap_BierHaus200.pSample_Cheers, pAssetMap_BierHaus200.pSample_LiftYourSteins,
                                                           pAssetMap_BierHaus200.pSample_EinProsit, pAssetMap_BierHaus200.pSample_Wunderbar1,
                                                           pAssetMap_BierHaus200.pSample_Wunderbar2, pAssetMap_BierHaus200.pSample_Wunderbar3,
                                                           pAssetMap_BierHaus200.pSample_Wunderbar4 };

            // The hit, reveal and bubbles compositions get the large clip rect here.
            // HandleBonusLanding, RevealSymbolsOnReels and AddStickyWilds clone them later.
            pAssetMap_BierHaus200.aeComp_Sym_XX_Heidi_Hit_Green.CreateRelativeClipRect(pSymbolBigRect);
            pAssetMap_BierHaus200.aeComp_Sym_XX_Heidi_Hit_Purple.CreateRelativeClipRect(pSymbolBigRect);
            pAssetMap_BierHaus200.aeComp_Sym_XX_Reveal.CreateRelativeClipRect(pSymbolBigRect);
            pAssetMap_BierHaus200.aeComp_Sym_FS_WildBier_Sticky_BubblesOnly.CreateRelativeClipRect(pSymbolBigRect);
        }
        
        /// <summary>
        /// Left empty without calling base, so the base trigger setup does not run. The trigger
        /// visuals are handled in InitBonus under FREE_SPIN_TRIGGER.
        /// </summary>
        public override void InitBonusTriggered() 
        {
            // Intentional dummy
        }

        /// <summary>
        /// For BONUS_PAY during free spins it hides the sticky-wild layer while the payout shows.
        /// For FREE_SPIN_TRIGGER it swaps the logo for the triggered banner and schedules bells,
        /// music and voice. It also queues the spin count-up and shows the bonus line and starts
        /// cycling it.
        /// </summary>
        public override void InitBonus()
        {
            base.InitBonus();

            switch (GetCurrentBonusID())
            {
                case (int)BierHaus200HDBonusBehaviors.BONUS_PAY: 
                {
                    if (m_bDoingFreeSpins)
                    {
                        SetStickyWildsLayerVisibility(false);    
                    }
                    break;
                }
                case (int)BierHaus200HDBonusBehaviors.FREE_SPIN_TRIGGER:
                {
                    float fCurTime = PhantomUtil.PhantomGetTimeMS();
                    pSprite_INF_XX_Logo.QueueFade(fCurTime, 0f, 0f);
                    pSprite_BonusTriggered.QueueFade(fCurTime, 1f, 0f);

                    if (!bInstaSpinsEnabled)
                    {
                        // The bells play first; the music intro starts shortly before the bells end,
                        // followed by the voice line.
                        float BellsSoundDurationMS = pAssetMap_Blade.pSample_Bells.GetSampleLength();
                        pAssetMap_Blade.pSample_Bells.Play();
                        pSprite_DummyTimer.QueuePlaySound(fCurTime + BellsSoundDurationMS - fRevealSymbolFadeOutDuration, pAssetMap_BierHaus200.pSample_Bonus_Music_Intro_INTRO, false);
                        pSprite_DummyTimer.QueuePlaySound(fCurTime + BellsSoundDurationMS - fRevealSymbolFadeOutDuration, pAssetMap_BierHaus200.pSample_Bonus_Music_Intro_LOOP, true);
                        pSprite_DummyTimer.QueuePlaySound(fCurTime + BellsSoundDurationMS - fRevealSymbolFadeOutDuration + 1000f, pAssetMap_BierHaus200.pSample_YaYaHeidi, false);
                    }

                    // InitFSCountUp also turns purple Heidis on the base reels into sticky wilds
                    // for the coming free games, before the free-spin set is used.
                    InitFSCountUp(); 
                    // The trigger entry being started is the last one in m_CurrentBonusStack. Its
                    // line is filled from the reels of the currently appropriate set.
                    SetWinningLinesForBonus(m_CurrentBonusStack[m_CurrentBonusStack.Size() - 1], GetAppropriateReelSet());
                    
                    StartPaylineCycling(GetAppropriateReelSet());

                    break;    
                } 
                default: break;
            }
        }

        /// <summary>
        /// BONUS_PAY moves on as soon as it is updated. FREE_SPIN_TRIGGER keeps cycling paylines
        /// and blinking the banner until input arrives or insta spins are on.
        /// </summary>
        public override void UpdateBonus() 
        {
            base.UpdateBonus();

            switch(GetCurrentBonusID())
            {
                case (int)BierHaus200HDBonusBehaviors.BONUS_PAY: 
                {
                    CheckPayoutStatus();
                    break;
                }
                case (int)BierHaus200HDBonusBehaviors.FREE_SPIN_TRIGGER: 
                {
                    // Show just the paylines
                    AdvanceWinningLines();

                    // Blink the "touch any button" banner until input
                    bMouseButtonPressed = bMouseButtonPressed || PhantomUtil.IsMouseButtonUp();
                    // When the previous blink has finished, another one is queued: fade in over
                    // 500 ms, stay 500 ms, fade out over 500 ms, so the banner blinks every 1500
                    // ms.
                    if (pSprite_TouchAnyButton.ActionsComplete())
                    {
                        float fCurTime = PhantomUtil.PhantomGetTimeMS();
                        pSprite_TouchAnyButton.QueueFade(fCurTime, 0f, 1f,
                                                         fTouchAnyButtonFadeDuration);
                        pSprite_TouchAnyButton.QueueFade(fCurTime + fTouchAnyButtonFadeDuration + fTouchAnyButtonVisibleDuration,
                                                         1f, 0f,
                                                         fTouchAnyButtonFadeDuration);
                    }
                    // On input or in insta spins, every banner's queue is cleared and the banner
                    // hidden at once, which also drops count-up steps not yet played.
                    if ((bMouseButtonPressed) || bInstaSpinsEnabled)
                    {
                        // Stop the panels behavior and move on
                        float fCurTime = PhantomUtil.PhantomGetTimeMS();
                        pSprite_BonusTriggered.ClearActionsQueue();
                        pSprite_BonusTriggered.QueueFade(fCurTime, 0f, 0f);
                        pSprite_FreeGames_CountupText.ClearActionsQueue();
                        pSprite_FreeGames_CountupText.QueueVisible(fCurTime, false);
                        pSprite_TouchAnyButton.ClearActionsQueue();
                        pSprite_TouchAnyButton.QueueFade(fCurTime, 0f, 0f);
                        pSprite_FreeSpinsAwarded.ClearActionsQueue();
                        pSprite_FreeSpinsAwarded.QueueFade(fCurTime, 0f, 0f);
                        if (!bInstaSpinsEnabled)
                        {
                            // The 250 ms fades stop the speech, intro loop and bells. Clearing the
                            // timer cancels any of the InitBonus sounds that have not started yet.
                            pAssetMap_BierHaus200.pSample_YaYaHeidi.SetFadeOut(250f);
                            pAssetMap_BierHaus200.pSample_Bonus_Music_Intro_LOOP.SetFadeOut(250f);
                            pAssetMap_Blade.pSample_Bells.SetFadeOut(250f);
                            pSprite_DummyTimer.ClearActionsQueue();
                        }
                        // Handing control to CheckPayoutStatus ends this bonus step.
                        CheckPayoutStatus();

                    }
                    break; 
                }
                default: break;
            }
        }

        protected override PhantomSprite GetGlobalReelframeScalingSprite()
        {
            return pSprite_INF_XX_Logo; 
        }
        #endregion

        #region Event Handling
        /// <summary>
        /// Restores the symbols that sticky wilds replaced last spin, shows the logo and sticky
        /// layer again, and resets the per-spin flags and lists. It runs before a spin's landing
        /// and bonus handling rely on them.
        /// </summary>
        protected override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();

            if (m_bDoingFreeSpins)
            {
                // Restores the symbols that were covered by sticky wilds in the previous spin
                int reelID = 0;
                int row = 0;
                // Only rows 1..4 are read, matching where ApplyStickyWildsToFSReelsLanded stores.
                // Each restored slot is set back to -1 so it is not restored twice.
                for (reelID = 0; reelID < iNumberOfReels; reelID++) 
                {
                    for (row = 1; row <= iNumberOfRows; row++) 
                    {
                        if (iStoredFSSymIDs[reelID][row] != -1)
                        {
                            GetReelSet((int)BierHaus200HDSlotGameReelSets.FREE_SPINS).SetSymbolType(reelID, row, iStoredFSSymIDs[reelID][row]);
                            iStoredFSSymIDs[reelID][row] = -1;
                        }
                    }
                }
            }

            pSprite_INF_XX_Logo.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1f, 0f);

            if (m_bDoingFreeSpins)
            {
                // The sticky layer is shown again at the start of each free spin. Entries still
                // marked new play their heidi-to-wild transition during this call.
                SetStickyWildsLayerVisibility(true);
            }

            bMouseButtonPressed = false;
            // Restoring the adjacency flag lets the next spin's first reel start a new bonus run.
            bAdjacentBonusPossibility = bAdjacentBonusTrigger;
            pList_RevealAnimSymbol.Clear();
            pList_BonusHitSprites.Clear();

            // The per-spin sticky count is only zeroed when both flags are set, while
            // ApplyStickyWildsToFSReelsLanded adds to it whenever insta spins are on.
            if (bInstaSpinsEnabled && bTrackStickyWilds)
            {
                // Clears value computed each spin
                nStickyWildsAppliedThisSpin = 0;
            }
        }

        public override PhantomSample GetIntroMusic()
        {
            return pAssetMap_BierHaus200.pSample_BH_SLOT_INTRO;
        }

        /// <summary>
        /// Opening the paycharts hides the winstack and brings the logo back.
        /// </summary>
        public override void HandleShowPaycharts(SlotEvent e)
        {
            pWinstack.SetVisibility(false);
            pSprite_INF_XX_Logo.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1f, 0f);
        }

        public override void HandleNextPaychart(SlotEvent e)
        { 
            assetMap_HydraBase.pSample_helpNext[1].Play();
        }
        
        public override void HandlePreviousPaychart(SlotEvent e)
        {
            assetMap_HydraBase.pSample_helpPrevious[1].Play();
        }
        
        public override void HandleReturnToGamePaychart(SlotEvent e)
        {
            assetMap_HydraBase.pSample_helpReturnToGame[1].Play();
        }
        
        /// <summary>
        /// The order matters here: the stop-sound flag is set first, HandleBonusLanding may then
        /// clear it, and only then is the reel stop sound played or skipped.
        /// </summary>
        public override void HandleReelLandedEvent(int reelSetID, int reelID)
        {
            base.HandleReelLandedEvent(reelSetID, reelID);

            bPLayReelStopSound = true;

            // For the last reel there is no next reel to hurry.
            bool isLastReel = reelID == pListReelSets[reelSetID].GetNumberOfReels() - 1;

            if (!isLastReel)
            {
                // Just in case some reel sets fast landing is in use.
                pListReelSets[reelSetID].StopReel(reelID + 1, 250f);
            }

            // If reels land in order and reel 2 has no Heidi, then Heidis on reels 0, 1 and 3 get
            // hit animations only on reels 0 and 1.
            if (GetNumberOfBonusSymbolsOnReel(reelSetID, reelID) == 0)
            {
                bAdjacentBonusPossibility = false;
            }

            if (bAdjacentBonusPossibility)
            {
                HandleBonusLanding(reelSetID, reelID);
            }

            if (m_bDoingFreeSpins)
            {
                // In free spins, Heidis landing on sticky positions start the sticky-to-Heidi
                // transition.
                HandleHeidiLandingOnSticky(reelSetID, reelID);
            }

            // The reel stop sound is skipped when a bonus hit sound was queued for this reel
            if (bPLayReelStopSound)
            {
                 pAssetMap_Blade.pSample_ReelStop.Play();
            }
        }

        /// <summary>
        /// Fades the logo out on any win. Outside insta spins it queues a win voice one second
        /// later based on the win-to-bet ratio.
        /// </summary>
        protected override void HandleWinningSpin(long lWinAmount)
        {
            base.HandleWinningSpin(lWinAmount);

            // Only fade out if winning spin
            pSprite_INF_XX_Logo.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 0f);

            if (!bInstaSpinsEnabled)
            {
                // Integer division. With a total bet of 40, a win of 12000 gives 300 and the first
                // voice. A win of 6000 gives 150 and the second voice. Anything below 6000 gives
                // no voice.
                long lCreditsToBetRatio = lWinAmount / GetTotalBetAmount(false);
                float fWinningVoiceCurTime = PhantomUtil.PhantomGetTimeMS() + fWinningVoiceDelay;
                if (lCreditsToBetRatio >= 300L)
                {
                    pSprite_DummyTimer.QueuePlaySound(fWinningVoiceCurTime, pAssetMap_BierHaus200.pSample_GrosseGevinner);
                }
                else if (lCreditsToBetRatio >= 150L)
                {
                    pSprite_DummyTimer.QueuePlaySound(fWinningVoiceCurTime, pAssetMap_BierHaus200.pSample_CheersLiftYourSteins);
                }
            }
        }

        /// <summary>
        /// The credits argument is not used; the text depends only on whether free spins are
        /// running.
        /// </summary>
        public override string GetBonusPaidText(long credits)
        {
            if (m_bDoingFreeSpins)
            {
                return "Bonus Retrigger";
            }
            else
            {
                return "Bonus Trigger";
            }
        }
        
        /// <summary>
        /// Hides the sticky layer, then shows the more-spins banner and count. It starts a timer
        /// that UpdateFSRetrigger waits on: the bells' length, or 100 ms in insta spins.
        /// </summary>
        protected override void InitFSRetrigger()
        {
            SetStickyWildsLayerVisibility(false);

            pSprite_MoreSpinsAwarded.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1f, 0f);
            pSprite_MoreSpinsAwarded_Text.SetText(GetNumberOfRetriggerSpinsAwarded().ToString());
            pSprite_MoreSpinsAwarded_Text.QueueVisible(PhantomUtil.PhantomGetTimeMS(), true);

            if (!bInstaSpinsEnabled)
            {
                // Wait for the bells before moving on
                float BellsSoundDurationMS = pAssetMap_Blade.pSample_Bells.GetSampleLength();
                pAssetMap_Blade.pSample_Bells.Play();
                pSprite_DummyTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + BellsSoundDurationMS, 0f);
            }
            else
            {
                pSprite_DummyTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + fRevealSymbolFadeOutDelay, 0f);
            }
        }

        /// <summary>
        /// Runs each frame until the timer finishes, then hides the banner and adds the spins. It
        /// makes new sticky wilds, removes the bonus line and continues. The spin count is computed
        /// again from the current reels, as it was for the banner text.
        /// </summary>
        protected override void UpdateFSRetrigger()
        {
            if (pSprite_DummyTimer.ActionsComplete())
            {
                pSprite_MoreSpinsAwarded.QueueFade(PhantomUtil.PhantomGetTimeMS(), 0f, 0f);
                pSprite_MoreSpinsAwarded_Text.QueueVisible(PhantomUtil.PhantomGetTimeMS(), false);
                AdjustNumberOfFreeSpins(GetNumberOfRetriggerSpinsAwarded(), true);
                if (!bInstaSpinsEnabled)
                {
                    pAssetMap_BierHaus200.pSample_ReTrigger_HeyHeidi.Play(); 
                }

                // Purple Heidis on the free-spin reels become sticky wilds. Since
                // m_bDoingFreeSpins is true, each gets a transition sprite and bIsNew, and the
                // transition plays when the layer is next shown.
                AddStickyWilds((int)BierHaus200HDSlotGameReelSets.FREE_SPINS);
                // Dropping the BONUS line keeps it from being shown or counted again with the
                // free-spin set's winning lines.
                RemoveCurrentFSTriggerWinningLine((int)BierHaus200HDSlotGameReelSets.FREE_SPINS);
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Resolves reveals and sticky wilds before counting bonus symbols, then queues either the
        /// free-spin trigger chain or a plain BONUS_PAY step. Both wait fPayoutDelayNonInstaFS
        /// before showing.
        /// </summary>
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // The default delay is 10 ms in insta spins and 300 ms otherwise. A reveal sequence
            // replaces it with the duration InitRevealSymbols returns.
            float fPayoutDelayNonInstaFS = bInstaSpinsEnabled ? 10f : fPayoutDelay;
            if (HasRevealSymbolsOnReels(GetAppropriateReelSet()))
            {
                fPayoutDelayNonInstaFS = InitRevealSymbols();
            }
  
            if (m_bDoingFreeSpins)
            {
                // Sticky wilds go on before counting. A Heidi under a sticky wild becomes
                // SYM_STICKY_WILD_HEIDI, which is still a bonus symbol, while other covered cells
                // become plain sticky wilds that do not count.
                ApplyStickyWildsToFSReelsLanded();
            }

            // Five or more Heidis on consecutive reels from the left trigger free spins in the
            // base game or retrigger them during free spins.
            if (GetTotalNumberOfBonusSymbolsOnReels(GetAppropriateReelSet()) >= 5)
            {
                HandleFreeSpinsTrigger(theQueue, fPayoutDelayNonInstaFS);
            }
            else // Advance to bonus payout
            {
                BonusInformation m_quickPayout = new BonusInformation();
                m_quickPayout.bHideHUDItems = false;        // Keeps panels visible.
                m_quickPayout.bNeedsToShowPaylineInfo = false;
                m_quickPayout.bNeedToShowTriggeredText = false;
                m_quickPayout.eTaskType = BonusRoundTasks.BONUS;
                m_quickPayout.iUniqueID = (int)BierHaus200HDBonusBehaviors.BONUS_PAY;
                m_quickPayout.fTimeToShowTriggered = fPayoutDelayNonInstaFS;
                m_quickPayout.fTimeToTransitionOutOf = 0f;
                m_quickPayout.m_bUsePayoutTaskQueue = false;

                AddBonusToQueue(m_quickPayout, theQueue);
            }
        }

        /// <summary>
        /// The transition out is queued only after the last free spin, when no retrigger happened
        /// and the game uses a transition out.
        /// </summary>
        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0 && !bHasRetriggered && GameDoesDoTransOut())
            {
                AddTransOutBonusToQueue(theQueue);
            }
        }
        
        protected override float GetTransitionOutOfFreeSpinModeDuration()
        {
            // In insta spins the 1000 ms transition is cut to 10 ms. DisplayBonusGuarantee also
            // reads this value for its start time.
            return bInstaSpinsEnabled ? 10f : fOutOfFSDuration;
        }

        /// <summary>
        /// Builds the retrigger step with its line marked BONUS. Unlike the initial trigger in
        /// AddBonusCountUpToQueue, the Heidi sticky wild is also listed as a winning symbol type.
        /// </summary>
        protected override void AddRetriggerBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation m_bonusRetrigger = new BonusInformation();
            m_bonusRetrigger.bHideHUDItems = false;
            m_bonusRetrigger.bNeedsToShowPaylineInfo = true;
            m_bonusRetrigger.bNeedToShowTriggeredText = true;
            m_bonusRetrigger.eTaskType = BonusRoundTasks.BONUS;
            m_bonusRetrigger.iUniqueID = (int)BierHaus200HDBonusBehaviors.FREE_SPIN_RETRIGGER;
            // These return 10 ms in insta spins and 1000 ms otherwise for the retrigger, through
            // GetTimeToShowTriggeredForBonus.
            m_bonusRetrigger.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus(m_bonusRetrigger.iUniqueID);
            m_bonusRetrigger.fTimeToTransitionOutOf = GetTimeToTransitionOutOfForBonus(m_bonusRetrigger.iUniqueID);
            m_bonusRetrigger.m_bUsePayoutTaskQueue = false;
            m_bonusRetrigger.line.winningLineType = WinningLineTypes.BONUS;
            m_bonusRetrigger.line.winningSymbolTypes.Add((int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_GREEN);
            m_bonusRetrigger.line.winningSymbolTypes.Add((int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_PURPLE);
            m_bonusRetrigger.line.winningSymbolTypes.Add((int)BierHaus200HDSymbolTypesFreeGame.SYM_STICKY_WILD_HEIDI);

            // The line is filled from the current reels and attached to the set, since
            // bNeedsToShowPaylineInfo is true.
            SetWinningLinesForBonus(m_bonusRetrigger, GetAppropriateReelSet());
            AddBonusToQueue(m_bonusRetrigger, theQueue);
        }
        
        /// <summary>
        /// Adds every dummy payline win from the current set to the winstack under the main frame
        /// before the base payout runs.
        /// </summary>
        public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayout)
        {
            // Dummy pay win lines for each reelframe, to display on the winstack
            PhantomArrayList<WinningLineInfo> winningLines = pListReelSets[GetAppropriateReelSet()].GetDummyPaylines(GetTotalBetAmount(false),
                                                                                                                     m_iBetPerLine,
                                                                                                                     m_bDoingFreeSpins);
            for (int i = 0; i < winningLines.Size(); i++)
            {
                // Converts the payline index into (reel, row) pairs from the payline shape. An
                // index of -1 gives an empty list.
                var paylineIndexPositions = GetSlotSymbolPositionsForPayline(winningLines[i].paylineIndex);
                pWinstack.AddPaylineInformationForPaylineIndex((int)BierHaus200HDReelFrames.FRM_MAIN_GAME, 
                                                               winningLines[i].paylineIndex,
                                                               paylineIndexPositions,
                                                               winningLines[i],
                                                               winningLines[i].winningSymbolCount,
                                                               m_iBetPerLine);
            }
            
            base.SetSlotToPayout(bDoPaylinePayouts, bDoScatterPayouts, bDoBonusOnlyPayout);
        }

        /// <summary>
        /// Scans reels left to right and collects every bonus symbol in the visible rows 1..N. It
        /// stops at the first reel without one. The line is stored on pBonusInfo and, if payline
        /// info is wanted, added to the reel set.
        /// </summary>
        protected override void SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetIDToQuery)
        {
            // Collects bonus symbols on consecutive reels from the left
            PhantomArrayList<HydraSymbol> bonusSymbols = new PhantomArrayList<HydraSymbol>();
            HydraSymbol curSymbol = null;
            int setID = iSetIDToQuery;
            int reel, row;
            WinningLineInfo bonusLine = new WinningLineInfo();
            bonusLine.winningLineType = pBonusInfo.line.winningLineType;

            for (reel = 0; reel < pListReelSets[setID].GetNumberOfReels(); reel++)
            {
                bool bFoundOnReel = false;
                for (row = 1; row < pListReelSets[setID].GetNumberOfVisibleRowsForReel(reel) + 1; row++)
                {
                    curSymbol = pListReelSets[setID].GetHydraSymbolImage(reel, row);
                    if (curSymbol.IsBonusSymbol())
                    {
                        bFoundOnReel = true;
                        // Positions are recorded only when the spin has five or more bonus
                        // symbols. Below that, the scan still stops at the first empty reel, but
                        // the line ends with a count of 0.
                        if (ShouldTriggerFSBonus())
                        {
                            bonusLine.AddSymbolOfInterest(reel, row);
                            // Each call replaces the stored symbol, so the line keeps the last
                            // bonus symbol found in scan order.
                            bonusLine.SetWinningHydraSymbol(curSymbol);
                            bonusSymbols.Add(curSymbol);
                        }
                    }
                }

                if (!bFoundOnReel)
                {
                    break;
                }
            }

            bonusLine.winningSymbolCount = bonusSymbols.Size();
            bonusLine.SetSymbolsInPayline(bonusSymbols);
            bonusLine.payboxColor = GetColorForBonusPaybox();
            if (pBonusInfo.bNeedsToShowPaylineInfo)
            {
                pListReelSets[setID].AddWinningLine(bonusLine);
            }
            pBonusInfo.line = bonusLine;
        }

        protected override void InitFSTransIn()
        {
            // Outside insta spins the free-spin intro sting plays on top of whatever the base
            // transition starts.
            base.InitFSTransIn();

            if (!bInstaSpinsEnabled)
            {
                pAssetMap_BierHaus200.pSample_Bonus_Music_Bierhaus200_INTRO.Play();
            }
        }

        /// <summary>
        /// Does its work and calls CheckPayoutStatus in the same call, without waiting on a timer.
        /// It starts the free-spin music and a random voice, switches the stage and winstack
        /// symbols to free-spin art, and shows the sticky layer.
        /// </summary>
        protected override void UpdateFSTransIn()
        {
            if (!bInstaSpinsEnabled)
            {
                pSlotCelebrationManager.StartFreeSpinMusic();
                pSprite_DummyTimer.QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), GetRandomStartingBonusVoiceSample());
            }

            UpdateGameStage(false);
            SetWinstackSymbols((int)BierHaus200HDSlotGameReelSets.FREE_SPINS);
            SetStickyWildsLayerVisibility(true);
            CheckPayoutStatus();
        }

        protected override void InitFSTransOut()
        {
            // Uses the same test as AddFreeSpinWinInfoToRelevantPaylineList: with a total bet of
            // 40 and offset 0, a free-spin total under 200 sets the flag.
            bUseBonusGuarantee = m_i64FreeSpinWinAmount + i64BonusGuaranteeOffset < iBonusGuaranteeMultipler * GetTotalBetAmount(false);

            if (!bInstaSpinsEnabled)
            {
                pSlotCelebrationManager.StopFreeSpinMusic(1000f);
            }

            // A 100 ms timer that UpdateFSTransOut waits on before clearing sticky state.
            pSprite_DummyTimer.QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + fRevealSymbolFadeOutDelay, 1f);
        }

        /// <summary>
        /// After the timer, the sticky layer is hidden and both the grid and the sprite list are
        /// emptied, so the next free-spin trigger starts with no sticky wilds.
        /// </summary>
        protected override void UpdateFSTransOut()
        {
            if (pSprite_DummyTimer.ActionsComplete())
            {
                SetStickyWildsLayerVisibility(false);
                ResetAllStickyWildStates();
                pList_StickyWilds.Clear();
                CheckPayoutStatus();
            }
        }

        public override void AdjustFreeSpinStats()
        {
            // Brings back the base-game stage art and base mini symbols in the winstack.
            UpdateGameStage(true);
            SetWinstackSymbols((int)BierHaus200HDSlotGameReelSets.MAIN);
        }

        /// <summary>
        /// Raises the free-spin total to the guarantee when it falls short, then writes the total
        /// into the trigger line. For example, a total bet of 40, offset 0 and 120 won sets
        /// m_i64FreeSpinWinAmount to 200.
        /// </summary>
        protected override void AddFreeSpinWinInfoToRelevantPaylineList(WinningLineInfo line)
        {
            // Bonus guarantee: free spins always pay at least the guaranteed multiple of the bet
            long lGuaranteedAmount = iBonusGuaranteeMultipler * GetTotalBetAmount(false);
            if (m_i64FreeSpinWinAmount + i64BonusGuaranteeOffset < lGuaranteedAmount)
            {
                m_i64FreeSpinWinAmount = lGuaranteedAmount - i64BonusGuaranteeOffset;
            }

            // The first BONUS line on the base set gets the free-spin total and its paid text.
            // Nothing is written if there is no such line.
            WinningLineInfo triggerLine = GetCurrentFSTriggerWinningLine((int)BierHaus200HDSlotGameReelSets.MAIN);
            if (triggerLine != null)
            {
                triggerLine.creditsWon = m_i64FreeSpinWinAmount;
                triggerLine.text = GetFreeSpinsPaidText(triggerLine.creditsWon);
            }
        }

        public override void TransitionOutOfFreeSpins()
        {
            base.TransitionOutOfFreeSpins();

            // The winstack is told whether to show the guarantee. The large overlay animation
            // plays only outside insta spins.
            pWinstack.SetBonusGuaranteeShouldAppear(bUseBonusGuarantee);
            if (bUseBonusGuarantee && !bInstaSpinsEnabled)
            {
                DisplayBonusGuarantee();
            }
        }

        /// <summary>
        /// Adds bonus symbols reel by reel from the left and stops at the first reel without any.
        /// Counts of 1, 2, 0 and 3 on reels 0..3 give 3, because reel 3 is never reached.
        /// </summary>
        protected override int GetTotalNumberOfBonusSymbolsOnReels(int iSetID)
        {
            // Only counts bonus symbols on consecutive reels from the left
            int totalBonusSymbols = 0;
            int reel = 0;
            for (reel = 0; reel < iNumberOfReels; reel++)
            {
                int bonusSymbolsOnReel = GetNumberOfBonusSymbolsOnReel(iSetID, reel);
                if (bonusSymbolsOnReel == 0)
                {
                    break;
                }
                totalBonusSymbols += bonusSymbolsOnReel;
            }
            return totalBonusSymbols;
        }

        protected override int GetNumberOfFreeSpinsAwarded()
        {
            // With the cheat on, one spin is awarded. Otherwise the math model maps the
            // consecutive bonus count to a number of spins.
            if (bCheatLimitFreeGame)
            {
                return 1;
            }
            return ((BierHaus200HDMathModel)mathModel).GetNumberOfInitialFreeSpins(GetTotalNumberOfBonusSymbolsOnReels(GetAppropriateReelSet()));
        }

        protected override int GetNumberOfRetriggerSpinsAwarded()
        {
            // Same as the initial award, using the math model's retrigger table.
            if (bCheatLimitFreeGame)
            {
                return 1;
            }
            return ((BierHaus200HDMathModel)mathModel).GetNumberOfRetriggerFreeSpins(GetTotalNumberOfBonusSymbolsOnReels(GetAppropriateReelSet()));
        }

        protected override bool GameDoesClickToContinue()
        {
            return false;
        }

        protected override bool GameDoesDoTransIn()
        {
            return true;
        }

        protected override bool GameDoesDoTransOut()
        {
            return true;
        }

        /// <summary>
        /// Insta spins show every trigger for 10 ms. A retrigger shows for 1000 ms, and other
        /// bonuses use the base timing.
        /// </summary>
        protected override float GetTimeToShowTriggeredForBonus(int iBonusID)
        {
            if (bInstaSpinsEnabled)
            {
                return 10f;
            }
            if (iBonusID == (int)BierHaus200HDBonusBehaviors.FREE_SPIN_RETRIGGER)
            {
                return 1000f;
            }
            return base.GetTimeToShowTriggeredForBonus(iBonusID);
        }

        protected override bool ShouldTriggerFSBonus()
        {
            // Same five-symbol threshold AddPrePayBonusRoundsToQueue uses. SetWinningLinesForBonus
            // calls it to decide whether to record positions.
            return GetTotalNumberOfBonusSymbolsOnReels(GetAppropriateReelSet()) >= 5;
        }
        #endregion

        #region Render Functions
        /// <summary>
        /// Advances the overlay sprites' queued actions each frame. The timer sprite is updated
        /// here too, which is what plays its queued sounds. Sticky, reveal and hit sprites are
        /// updated while they are drawn.
        /// </summary>
        protected override void UpdateSprites()
        {
            pSprite_INF_XX_Logo.Update();
            pSprite_FreeGames_CountupText.Update();
            pSprite_BonusGuarantee.Update();
            pSprite_BonusTriggered.Update();
            pSprite_FreeSpinsAwarded.Update();
            pSprite_TouchAnyButton.Update();
            pSprite_MoreSpinsAwarded.Update();
            pSprite_MoreSpinsAwarded_Text.Update();
            pSprite_DummyTimer.Update();
        }

        public override void RenderGameLogoAndInfoBanners()
        {
            base.RenderGameLogoAndInfoBanners();

            // In insta spins none of the banners or the winstack are drawn, though their queues
            // still advance in UpdateSprites.
            if (!bInstaSpinsEnabled)
            {
                pSprite_INF_XX_Logo.Draw();
                pSprite_FreeGames_CountupText.Draw();
                pSprite_BonusTriggered.Draw();
                pSprite_FreeSpinsAwarded.Draw();
                pSprite_TouchAnyButton.Draw();
                pWinstack.Draw();
            }
        }

        /// <summary>
        /// Draws hit animations, then reveal animations, each clipped to the reel frame so oversize
        /// compositions do not spill past the reels. Both are skipped in insta spins.
        /// </summary>
        public override void RenderSymbolOverlayLayer()
        {   
            base.RenderSymbolOverlayLayer();

            int i;
            if (pList_BonusHitSprites.Size() > 0 && !bInstaSpinsEnabled)
            {
                DrawUtils.SetClipRect(GetReelFrameDrawRect());
                for (i = 0; i < pList_BonusHitSprites.Size(); i++)
                {
                    // These sprites are updated only here, so their queued actions advance only on
                    // frames where this layer renders.
                    pList_BonusHitSprites[i].Update();
                    pList_BonusHitSprites[i].Draw();
                }
                DrawUtils.UnSetClipRect();
            }

            if (pList_RevealAnimSymbol.Size() > 0 && !bInstaSpinsEnabled)
            {
                DrawUtils.SetClipRect(GetReelFrameDrawRect());
                for (i = 0; i < pList_RevealAnimSymbol.Size(); i++)
                {
                    pList_RevealAnimSymbol[i].pRevealAnimSprite.Update();
                    pList_RevealAnimSymbol[i].pRevealAnimSprite.Draw();        
                }
                DrawUtils.UnSetClipRect();
            }
        }

        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();

            if (!bInstaSpinsEnabled)
            {
                // Each sticky wild draws its bubbles sprite, then its heidi-to-wild transition,
                // then its sticky-to-Heidi transition, so later animations layer over earlier
                // ones.
                for (int i = 0; i < pList_StickyWilds.Size(); i++)
                {
                    pList_StickyWilds[i].pStickyWildSprite.Update();
                    pList_StickyWilds[i].pStickyWildSprite.Draw();


                    // This sprite is null for sticky wilds made while m_bDoingFreeSpins was false,
                    // such as those from the base-game trigger in InitFSCountUp.
                    if (pList_StickyWilds[i].pStickyWildAnimSprite != null)
                    {
                        pList_StickyWilds[i].pStickyWildAnimSprite.Update();
                        pList_StickyWilds[i].pStickyWildAnimSprite.Draw();
                    }

                    if (pList_StickyWilds[i].pStickyToHeidiAnimSprite != null)
                    {
                        pList_StickyWilds[i].pStickyToHeidiAnimSprite.Update();
                        pList_StickyWilds[i].pStickyToHeidiAnimSprite.Draw();
                    }
                }
            }

            // The guarantee and retrigger banners are drawn in every mode.
            pSprite_BonusGuarantee.Draw(); 
            pSprite_MoreSpinsAwarded.Draw();
            pSprite_MoreSpinsAwarded_Text.Draw();
        }

        public override void UpdateReelPlateLayer()
        {
            base.UpdateReelPlateLayer();

            // Both stage sprites are always updated and drawn. UpdateGameStage decides which one
            // is opaque.
            pSprite_FRM_BG_StageAndReels.Update();
            pSprite_FRM_FS_StageAndReels.Update();
        }

        public override void RenderReelPlateLayer()
        {
            base.RenderReelPlateLayer();

            pSprite_FRM_BG_StageAndReels.Draw();
            pSprite_FRM_FS_StageAndReels.Draw();
        }
        #endregion

        #region Cheat Functions
        /// <summary>
        /// Adds the base free-spin cheat with preset reel stops for both sets, then four custom
        /// cheat buttons whose labels are refreshed at the end.
        /// </summary>
        protected override void InitCheatWindow()
        {
            // Adding preconfigured free spin cheat options
            base.InitCheatWindow();

            // One reel stop per reel for each reel set
            int iSetID, reels;
            // One forced stop per reel for each reel set, shaped [set][reel][stop].
            int[][][] cheatStopByReel = new int[(int)BierHaus200HDSlotGameReelSets.NUM_REELSETS][][];
            for (iSetID = 0; iSetID < (int)BierHaus200HDSlotGameReelSets.NUM_REELSETS; iSetID++)
            {
                cheatStopByReel[iSetID] = new int[iNumberOfReels][];
                for (reels = 0; reels < iNumberOfReels; reels++)
                {
                    cheatStopByReel[iSetID][reels] = new int[1];
                }
            }
            HydraReelSet refReel;
            refReel = pListReelSets.At((int)BierHaus200HDSlotGameReelSets.MAIN);
            // The base set gets a stop with a Heidi on every reel, green except a purple one on
            // reel 2. That gives at least the five consecutive bonus symbols needed, plus one
            // future sticky wild.
            cheatStopByReel[(int)BierHaus200HDSlotGameReelSets.MAIN][0][0] = refReel.GetReel(0).GetRandomReelStopForDesiredLandingSymbol(
                                                                                                            (int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_GREEN);
            cheatStopByReel[(int)BierHaus200HDSlotGameReelSets.MAIN][1][0] = refReel.GetReel(1).GetRandomReelStopForDesiredLandingSymbol(
                                                                                                            (int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_GREEN);
            cheatStopByReel[(int)BierHaus200HDSlotGameReelSets.MAIN][2][0] = refReel.GetReel(2).GetRandomReelStopForDesiredLandingSymbol(
                                                                                                            (int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_PURPLE);
            cheatStopByReel[(int)BierHaus200HDSlotGameReelSets.MAIN][3][0] = refReel.GetReel(3).GetRandomReelStopForDesiredLandingSymbol(
                                                                                                            (int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_GREEN);
            cheatStopByReel[(int)BierHaus200HDSlotGameReelSets.MAIN][4][0] = refReel.GetReel(4).GetRandomReelStopForDesiredLandingSymbol(
                                                                                                            (int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_GREEN);

            // The free-spin set gets a green Heidi on every reel, enough for a retrigger.
            refReel = pListReelSets.At((int)BierHaus200HDSlotGameReelSets.FREE_SPINS);
            cheatStopByReel[(int)BierHaus200HDSlotGameReelSets.FREE_SPINS][0][0] = refReel.GetReel(0).GetRandomReelStopForDesiredLandingSymbol(
                                                                                                                (int)BierHaus200HDSymbolTypesFreeGame.SYM_HEIDI_GREEN);
            cheatStopByReel[(int)BierHaus200HDSlotGameReelSets.FREE_SPINS][1][0] = refReel.GetReel(1).GetRandomReelStopForDesiredLandingSymbol(
                                                                                                                (int)BierHaus200HDSymbolTypesFreeGame.SYM_HEIDI_GREEN);
            cheatStopByReel[(int)BierHaus200HDSlotGameReelSets.FREE_SPINS][2][0] = refReel.GetReel(2).GetRandomReelStopForDesiredLandingSymbol(
                                                                                                                (int)BierHaus200HDSymbolTypesFreeGame.SYM_HEIDI_GREEN);
            cheatStopByReel[(int)BierHaus200HDSlotGameReelSets.FREE_SPINS][3][0] = refReel.GetReel(3).GetRandomReelStopForDesiredLandingSymbol(
                                                                                                                (int)BierHaus200HDSymbolTypesFreeGame.SYM_HEIDI_GREEN);
            cheatStopByReel[(int)BierHaus200HDSlotGameReelSets.FREE_SPINS][4][0] = refReel.GetReel(4).GetRandomReelStopForDesiredLandingSymbol(
                                                                                                                (int)BierHaus200HDSymbolTypesFreeGame.SYM_HEIDI_GREEN);
            
            pCheatWindow.ActivateFreeSpinCheat(cheatStopByReel);

            // Custom cheats below
            pCheatWindow.AddCustomCheat("ForceReveal", CheatForceRevealSymbol, true);
            iCheatRevealSymbolButtonIdx = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.AddCustomCheat("LimitFreeGame", CheatLimitFreeGame, true);
            iCheatLimitFreeGameButtonIdx = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.AddCustomCheat("Find Reveals", CheatFindReveals, true);
            iCheatFindRevealsButtonIdx = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.AddCustomCheat("Purple Heidi", CheatBonusPurple, true);
            iCheatRevealBonusPurpleButtonIdx = pCheatWindow.GetLastCustomButtonIndex();

            CheatRefreshButtons();
        }

        /// <summary>
        /// Cycles the forced reveal through -1, 0, 1 and so on up to SYM_HEIDI_GREEN, then wraps to
        /// -1, which means no forcing.
        /// </summary>
        private void CheatForceRevealSymbol(ButtonEvent e)
        {
            iCheatRevealSymbol++;
            if (iCheatRevealSymbol > (int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_GREEN)
            {
                iCheatRevealSymbol = -1;
            }
            CheatRefreshButtons();
        }

        private void CheatLimitFreeGame(ButtonEvent e)
        {
            // Flips the flag that caps both the initial and retrigger awards at one spin.
            bCheatLimitFreeGame = bCheatLimitFreeGame ? false : true;
            CheatRefreshButtons();
        }

        /// <summary>
        /// Forces a stop on every reel of the current set that lands a green reveal, so the next
        /// spin exercises RevealSymbolsOnReels. It does nothing while bTestFreeSpins is set.
        /// </summary>
        private void CheatFindReveals(ButtonEvent e)
        {
            if (bTestFreeSpins) // Don't want to fire this in free spins.
            {
                return;
            }
            int reel;

            int[][] cheatPositions = new int[5][];
            cheatPositions[0] = new int[1];
            cheatPositions[1] = new int[1];
            cheatPositions[2] = new int[1];
            cheatPositions[3] = new int[1];
            cheatPositions[4] = new int[1];


            int m_iReelSetID = GetAppropriateReelSet();
            HydraReelSet reelSet = pListReelSets.At(m_iReelSetID);

            for (reel = 0; reel < reelSet.GetNumberOfReels(); reel++)
            {
                cheatPositions[reel][0] = reelSet.GetReel(reel).GetRandomReelStopForDesiredLandingSymbol((int)BierHaus200HDSymbolTypesMainGame.SYM_REVEAL_GREEN);
                reelSet.GetReel(reel).SetReelPosition(cheatPositions[reel][0]);
            }
            reelSet.CheatAllReels(cheatPositions);
            reelSet.SetReelsToCheat();
        }

        private void CheatBonusPurple(ButtonEvent e)
        {
            // Cycles 0, 1 … 20 and then back to 0. For example, 3 forces the third reveal found in
            // scan order to purple Heidi.
            iCheatBonusPurpleOnRevealCount++;
            if (iCheatBonusPurpleOnRevealCount > 20) // Max population of reel
            {
                iCheatBonusPurpleOnRevealCount = 0;
            }
            CheatRefreshButtons();
        }

        /// <summary>
        /// Rewrites the three tracked labels from current cheat state and highlights each button
        /// while its cheat is active.
        /// </summary>
        private void CheatRefreshButtons()
        {
            pCheatWindow.SetCheatText(iCheatRevealSymbolButtonIdx, "Force Reveal: " + (iCheatRevealSymbol == -1 ? "None" : iCheatRevealSymbol.ToString()));
            pCheatWindow.SetCheatText(iCheatLimitFreeGameButtonIdx, "Limit 1 Free Game: " + (bCheatLimitFreeGame ? "On" : "Off"));
            pCheatWindow.SetCheatText(iCheatRevealBonusPurpleButtonIdx, "P. Heidi on " + (iCheatBonusPurpleOnRevealCount == 0 ? "None" : iCheatBonusPurpleOnRevealCount.ToString() + "th Reveal"));

            if (iCheatRevealSymbol >= 0)
            {
                pCheatWindow.SetCheatTextColor(iCheatRevealSymbolButtonIdx, true);
            }
            else
            {
                pCheatWindow.SetCheatTextColor(iCheatRevealSymbolButtonIdx, false);
            }

            if (bCheatLimitFreeGame)
            {
                pCheatWindow.SetCheatTextColor(iCheatLimitFreeGameButtonIdx, true);
            }
            else
            {
                pCheatWindow.SetCheatTextColor(iCheatLimitFreeGameButtonIdx, false);
            }

            if (iCheatBonusPurpleOnRevealCount > 0)
            {
                pCheatWindow.SetCheatTextColor(iCheatRevealBonusPurpleButtonIdx, true);
            }
            else
            {
                pCheatWindow.SetCheatTextColor(iCheatRevealBonusPurpleButtonIdx, false);
            }
        }
        #endregion

        #region Private Helper Functions
        /// <summary>
        /// The rect is looked up by a name built from the reel index alone, so both reel sets share
        /// the same column rects.
        /// </summary>
        private PhantomRect GetClipRectForReelOnSet(int iSetID, int iReelID)
        {
            return pAssetMap_BierHaus200.cl_BierHaus200.GetRect("FRM_Reel_Rect_XX_" + iReelID.ToString());
        }

        /// <summary>
        /// Creates a sprite from a texture, centred on a coordinate-list entry, at the given
        /// starting opacity.
        /// </summary>
        private PhantomSprite CreateSpriteFromTexture(PhantomTexture pTexture, int coordEnum, float fadeLevel)
        {
            PhantomSprite m_tmp = new PhantomSprite();

            m_tmp.CreateFromPhantomTexture(pTexture);
            m_tmp.SetMidPosition(pAssetMap_BierHaus200.cl_BierHaus200.GetMidPoint(coordEnum));
            m_tmp.SetFadeLevel(fadeLevel);
            return m_tmp;
        }

        /// <summary>
        /// Creates an animation sprite centred at (0.5, 0.5) with scale 1 and the given opacity,
        /// which defaults to fully transparent.
        /// </summary>
        private PhantomSprite CreateAnimatingAECompSprite(AnimatingTileMap anim, float fade = 0f)
        {
            PhantomSprite m_tmp = new PhantomSprite();
            PhantomPoint pPoint = new PhantomPoint(0.5f, 0.5f);
            m_tmp.CreateFromAnimatingTileMap(anim);
            m_tmp.SetMidPosition(pPoint);
            m_tmp.SetScale(1.0f);
            m_tmp.SetFadeLevel(fade);
            return m_tmp;
        }

        private PhantomRect GetReelFrameDrawRect()
        {
            // Every caller gets the rect at coordinate entry 8.
            PhantomRect m_tmpRect = pAssetMap_BierHaus200.cl_BierHaus200.GetNewRect(8);
            return m_tmpRect;
        }

        /// <summary>
        /// Builds the winstack with one mini reel frame and one winning-symbol area per reel. It
        /// then sets up its pays, line text, anyway-pay and guarantee parts and loads the base-game
        /// mini symbols.
        /// </summary>
        private void InitWinstack()
        {
            int r;
            PhantomArrayList<PhantomRect> miniReelFrameRects = new PhantomArrayList<PhantomRect>();
            PhantomArrayList<PhantomRect> winningSymbolAreaRects = new PhantomArrayList<PhantomRect>();
            PhantomArrayList<PhantomPoint> textMidPoints = new PhantomArrayList<PhantomPoint>();

            // Coordinate entries for the five mini reel frames and five symbol areas, one per reel
            // in reel order.
            int[] minireelFrameRects = { 14, 15, 16, 17, 18 };
            int[] winningSymAreaRects = { 22, 23, 24, 25, 26 };

            for (r = 0; r < iNumberOfReels; r++)
            {
                miniReelFrameRects.Add(pAssetMap_BierHaus200.cl_BierHaus200.GetNewRect(minireelFrameRects[r]));
                winningSymbolAreaRects.Add(pAssetMap_BierHaus200.cl_BierHaus200.GetRect(winningSymAreaRects[r]));
            }

            // Three text midpoints; the second and third both use entry 29.
            textMidPoints.Add(pAssetMap_BierHaus200.cl_BierHaus200.GetMidPoint(28));
            textMidPoints.Add(pAssetMap_BierHaus200.cl_BierHaus200.GetMidPoint(29));
            textMidPoints.Add(pAssetMap_BierHaus200.cl_BierHaus200.GetMidPoint(29));

            pWinstack = new BierHaus200HDWinstack(pAssetMap_BierHaus200.pTexture_Winstack_MiniReelFrame,
                                                  pAssetMap_BierHaus200.cl_BierHaus200.GetNewRect(13),
                                                  0.9f);

            // The same alpha-mask rect is used twice: a clone goes to the grid and the original to
            // the winning-symbol area.
            PhantomRect m_miniReelAlphaMask = pAssetMap_BierHaus200.cl_BierHaus200.GetNewRect(12);
            ((BierHaus200HDWinstack)pWinstack).InitGridWithMultipleMiniReelTextCoords(assetMap_HydraBase.pTexture_whiteBox,
                                                                                      m_miniReelAlphaMask.Clone(),
                                                                                      miniReelFrameRects,
                                                                                      iNumberOfRows,
                                                                                      pAssetMap_BierHaus200.pTexture_Winstack_MiniReelTexts,
                                                                                      1f,
                                                                                      textMidPoints,
                                                                                      0,
                                                                                      1,
                                                                                      2);
            pWinstack.InitWinningSymbolArea(winningSymbolAreaRects, 
                                            1f, 
                                            pAssetMap_BierHaus200.cl_BierHaus200.GetRect(36),
                                            m_miniReelAlphaMask);
            pWinstack.InitPaysArea(pAssetMap_BierHaus200.pFont_Winstack_PayFont,
                                   pAssetMap_BierHaus200.cl_BierHaus200.GetRect(34),
                                   1f, 
                                   pAssetMap_BierHaus200.pTexture_Winstack_Pays_Text,
                                   pAssetMap_BierHaus200.cl_BierHaus200.GetRect(27));
            pWinstack.InitLineText(pAssetMap_BierHaus200.pFont_Winstack_LineFont,
                                   pAssetMap_BierHaus200.cl_BierHaus200.GetRect(35),
                                   1f);
            
            pWinstack.InitAnywayPayComponents(pAssetMap_BierHaus200.pFont_Winstack_BonusFont, 1f, null, null);
            pWinstack.InitBonusGuaranteeComponents(pAssetMap_Blade.pTexture_BonusGuarantee,
                                                   pAssetMap_BierHaus200.cl_BierHaus200.GetRect(20),
                                                   fSmallBonusGuaranteeScale);
            // The winstack starts with base-game mini symbols. UpdateFSTransIn and
            // AdjustFreeSpinStats switch them when the mode changes.
            SetWinstackSymbols((int)BierHaus200HDSlotGameReelSets.MAIN);
        }

        /// <summary>
        /// Loads one mini-symbol animation per symbol type of the chosen set. Each is cloned so the
        /// winstack entries run their own animation state.
        /// </summary>
        private void SetWinstackSymbols(int reelSetID)
        {
            int i;
            if (reelSetID == (int)BierHaus200HDSlotGameReelSets.MAIN)
            {
                for (i = 0; i < (int)BierHaus200HDSymbolTypesMainGame.NUM_OF_SYMBOLS; i++)
                {
                    pWinstack.SetWinstackAnimatingTilemapForSymbol(
                                                        i,
                                                        pAssetMap_BierHaus200.pAnims_BaseMiniSymbols[i].Clone(),
                                                        i);
                }
            }
            else
            {
                for (i = 0; i < (int)BierHaus200HDSymbolTypesFreeGame.NUM_OF_SYMBOLS; i++)
                {
                    pWinstack.SetWinstackAnimatingTilemapForSymbol(
                                                        i,
                                                        pAssetMap_BierHaus200.pAnims_FreeMiniSymbols[i].Clone(),
                                                        i);
                }
            }
        }

        /// <summary>
        /// Turns a payline shape into (reel, row) positions. For example, a shape of {1, 2, 3, 2,
        /// 1} gives (0,1), (1,2), (2,3), (3,2), (4,1).
        /// </summary>
        private PhantomArrayList<SlotSymbolPosition> GetSlotSymbolPositionsForPayline(int iPaylineIndex)
        {
            // Create the table data and return
            PhantomArrayList<SlotSymbolPosition> toReturnPositions = new PhantomArrayList<SlotSymbolPosition>();
            if (iPaylineIndex > -1)
            {
                int[][] paylines = pPaylineConfiguration.GetPaylineShapes();
                int[] lineLandings = paylines[iPaylineIndex];
                for (int i = 0; i < lineLandings.Length; i++)
                {
                    toReturnPositions.Add(new SlotSymbolPosition(i, lineLandings[i]));
                }
            }
            return toReturnPositions;
        }

        /// <summary>
        /// Turns purple Heidis on the base set into sticky wilds for the coming free games. It then
        /// queues the banner change and a count-up that shows 1 up to the awarded spins, with tick
        /// sounds. Speed and tick spacing depend on how many spins were awarded.
        /// </summary>
        private void InitFSCountUp()
        {
            AddStickyWilds((int)BierHaus200HDSlotGameReelSets.MAIN);

            // Count up speed and tick sound rate depend on the number of spins awarded
            int i;
            int j1 = 0; // Up to 10 spins
            int j2 = 1; // Spare mode
            int j3 = 2; // Up to 20 spins
            int j4 = 3; // Up to 50 spins
            int j5 = 4; // More than 50 spins
            bool[] j_mode = new bool[5] { false, false, false, false, false }; // Default J-mode

            float fFSCountUpDelayMS;
            // The count-up and the switch to the free-spins-awarded banner start 6500 ms after the
            // trigger.
            float fBannerTransitionCurTime = PhantomUtil.PhantomGetTimeMS() + 6500f;
            // With 15 spins awarded, each step is 62.5 ms and a tick plays on even counts. The
            // last number shows at +6500 + 14 × 62.5 = +7375 ms.
            if (GetNumberOfFreeSpinsAwarded() <= 10)
            {
                fFSCountUpDelayMS = 125.0f;
                j_mode[j1] = true;
            }
            else if (GetNumberOfFreeSpinsAwarded() <= 20)
            {
                fFSCountUpDelayMS = 62.5f;
                j_mode[j3] = true;
            }
            else if (GetNumberOfFreeSpinsAwarded() <= 50)
            {
                fFSCountUpDelayMS = 25.0f;
                j_mode[j4] = true;
            }
            else
            {
                fFSCountUpDelayMS = 12.5f;
                j_mode[j5] = true;
            }

            // In insta spins no banner actions are queued, but the count-up text steps below are
            // still queued.
            if (!bInstaSpinsEnabled)
            {
                pSprite_FreeGames_CountupText.QueueVisible(fBannerTransitionCurTime, true);
                pSprite_BonusTriggered.QueueFade(fBannerTransitionCurTime, 0f, 0f);
                pSprite_FreeSpinsAwarded.QueueFade(fBannerTransitionCurTime, 1f, 0f);
                pSprite_TouchAnyButton.QueueFade(fBannerTransitionCurTime, 0f, 1f,
                                                 fTouchAnyButtonFadeDuration);
                pSprite_TouchAnyButton.QueueFade(fBannerTransitionCurTime + fTouchAnyButtonFadeDuration + fTouchAnyButtonVisibleDuration,
                                                 1f, 0f,
                                                 fTouchAnyButtonFadeDuration);
            }

            // The time advances after each step, so count 1 shows at the start time and count n at
            // start + (n - 1) × delay.
            for (i = 1;
                 i <= GetNumberOfFreeSpinsAwarded();
                 fBannerTransitionCurTime += fFSCountUpDelayMS, i++)
            {
                pSprite_FreeGames_CountupText.QueueChangeText(fBannerTransitionCurTime, i.ToString());
                // Tick on every count
                if (j_mode[j1])
                {
                    pSprite_FreeGames_CountupText.QueuePlaySound(fBannerTransitionCurTime, assetMap_HydraBase.pSample_menuup);
                }
                // Tick on every 2nd count
                else if (j_mode[j2] || j_mode[j3])
                {
                    if (i % 2 == 0)
                    {
                        pSprite_FreeGames_CountupText.QueuePlaySound(fBannerTransitionCurTime, assetMap_HydraBase.pSample_menuup);
                    }
                }
                // Tick on every 6th count
                else if (j_mode[j4])
                {
                    if (i % 6 == 0)
                    {
                        pSprite_FreeGames_CountupText.QueuePlaySound(fBannerTransitionCurTime, assetMap_HydraBase.pSample_menuup);
                    }
                }
                // Tick on every 12th count
                else if (j_mode[j5])
                {
                    if (i % 12 == 0)
                    {
                        pSprite_FreeGames_CountupText.QueuePlaySound(fBannerTransitionCurTime, assetMap_HydraBase.pSample_menuup);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the reveal symbols on the current set, then chooses between a full reveal
        /// animation and a short fade. It queues the sticky-to-Heidi transition where a revealed
        /// Heidi sits under a sticky wild, and returns how long the bonus queue should wait.
        /// </summary>
        private float InitRevealSymbols()
        {
            // Initial timing
            float fCurTime = PhantomUtil.PhantomGetTimeMS();
            float fRevealSymbolsDelay = 10f;
            float fTimeArray_HeidiToWild = 0f;

            HydraReelSet m_curReelSet = pListReelSets.At(GetAppropriateReelSet());
            // This must run before GetDummyPaylines, so the win ratio below is computed on the
            // revealed symbols.
            RevealSymbolsOnReels();

            int i;
            int j;
            PhantomArrayList<WinningLineInfo> winningLines = m_curReelSet.GetDummyPaylines(GetTotalBetAmount(false), m_iBetPerLine, m_bDoingFreeSpins);
            long totalWinAmount = 0L;
            long creditsToBetRatio = 0L;
            for (i = 0; i < winningLines.Size(); i++)
            {
                WinningLineInfo curLine = winningLines.At(i);
                totalWinAmount += curLine.creditsWon;
            }
            // Integer division by the total bet. A total bet of 40 and 120 credits won gives 3.
            creditsToBetRatio = totalWinAmount / GetTotalBetAmount(false);

            bool bAnimateRevealSequence = false;
            float fReelTime = fRevealSymbolFadeOutDuration;
            if (!bInstaSpinsEnabled)
            {
                // Checking if any winning lines use reveal symbol
                if (creditsToBetRatio > 2L && DoesAnyRevealContributingToWinningLines())
                {
                    bAnimateRevealSequence = true;
                    fReelTime = pAssetMap_BierHaus200.aeComp_Sym_XX_Reveal.GetAnimationDuration();
                }
                for (i = 0; i < pList_RevealAnimSymbol.Size(); i++)
                {
                    BierHaus200HDRevealSymbol curSym = pList_RevealAnimSymbol[i];
                    if (bAnimateRevealSequence)
                    {
                        curSym.pRevealAnimSprite.QueueStartAnimation(fCurTime + fRevealSymbolFadeOutDelay);
                        curSym.pRevealAnimSprite.QueueStopAnimation(fCurTime + fRevealSymbolFadeOutDelay + fReelTime);
                        curSym.pRevealAnimSprite.QueueVisible(fCurTime + fRevealSymbolFadeOutDelay + fReelTime, false);
                    }
                    else
                    {
                        curSym.pRevealAnimSprite.QueueFade(fCurTime + fRevealSymbolFadeOutDelay, 1f,
                                                           0f, fReelTime);
                    }

                    // Sticky wilds turning into Heidi when revealed
                    // See if there is a sticky wild already present in the current symbol if so, fade over and play transition in to heidi
                    if (m_bDoingFreeSpins && curSym.iRow > 0
                        && curSym.iRow <= iNumberOfRows)
                    {
                        if (m_curReelSet.GetSymbolImageIndex(curSym.iReelID, curSym.iRow) == (int)BierHaus200HDSymbolTypesFreeGame.SYM_HEIDI_GREEN
                            || m_curReelSet.GetSymbolImageIndex(curSym.iReelID, curSym.iRow) == (int)BierHaus200HDSymbolTypesFreeGame.SYM_HEIDI_PURPLE)
                        {
                            if (bStickyWilds[curSym.iReelID][curSym.iRow - 1])
                            {
                                for (j = 0; j < pList_StickyWilds.Size(); j++)
                                {
                                    BierHaus200HDStickyWild curSticky = pList_StickyWilds[j];
                                    if (curSticky.MatchFound(curSym.iReelID, curSym.iRow))
                                    {
                                        curSticky.pStickyToHeidiAnimSprite.QueueFade(fCurTime + fRevealSymbolFadeOutDelay + fReelTime,
                                                                                     0f,
                                                                                     1f,
                                                                                     0f);
                                        curSticky.pStickyToHeidiAnimSprite.QueueStartAnimation(fCurTime + fRevealSymbolFadeOutDelay + fReelTime);
                                        // The extra delay comes from the last matching sticky
                                        // wild, plus 100 ms.
                                        fTimeArray_HeidiToWild = curSticky.pStickyToHeidiAnimSprite.GetAnimatingTileMap().GetAnimationDuration()
                                                                    + fRevealSymbolFadeOutDelay;
                                    }
                                }
                            }
                        }
                    }
                }
                // Without the full animation and without Heidi transitions this is 100 + 200 + 0 =
                // 300 ms. In insta spins the initial 10 ms is returned.
                fRevealSymbolsDelay = fRevealSymbolFadeOutDelay + fReelTime + fTimeArray_HeidiToWild;
            }
            return fRevealSymbolsDelay;
        }

        /// <summary>
        /// In the base game it queues the count-up, the transition in and, unless bTestFreeSpins is
        /// set, the free spins themselves. During free spins it marks a retrigger and queues a
        /// BONUS_PAY step followed by the retrigger step.
        /// </summary>
        private void HandleFreeSpinsTrigger(PhantomArrayList<BonusInformation> theQueue, float delay)
        {
            if (!m_bDoingFreeSpins)
            {
                AddBonusCountUpToQueue(theQueue, delay);
                if (GameDoesDoTransIn())
                {
                    AddTransInBonusToQueue(theQueue);
                }
                if (!bTestFreeSpins)
                {
                    AddFreeSpinsBonusToQueue(theQueue);
                }
            }
            else
            {
                // This flag stops AddPostPayBonusRoundsToQueue from queuing the transition out on
                // this spin.
                bHasRetriggered = true;
                // bonus info for the retriggering
                BonusInformation m_quickPayout = new BonusInformation();
                m_quickPayout.bHideHUDItems = false;        // Keeps panels visible.
                m_quickPayout.bNeedsToShowPaylineInfo = false;
                m_quickPayout.bNeedToShowTriggeredText = false;
                m_quickPayout.eTaskType = BonusRoundTasks.BONUS;
                m_quickPayout.iUniqueID = (int)BierHaus200HDBonusBehaviors.BONUS_PAY;
                m_quickPayout.fTimeToShowTriggered = delay;
                m_quickPayout.fTimeToTransitionOutOf = 0f;
                m_quickPayout.m_bUsePayoutTaskQueue = false;

                AddBonusToQueue(m_quickPayout, theQueue);
                AddRetriggerBonusToQueue(theQueue);
            }
        }

        /// <summary>
        /// Queues the FREE_SPIN_TRIGGER step, whose line lists the two Heidi colours as winning
        /// symbols. It shows after the given delay, or after 10 ms in insta spins.
        /// </summary>
        private void AddBonusCountUpToQueue(PhantomArrayList<BonusInformation> theQueue, float delay)
        {
            BonusInformation m_FS_Trigger = new BonusInformation();
            m_FS_Trigger.eTaskType = BonusRoundTasks.BONUS;
            m_FS_Trigger.iUniqueID = (int)BierHaus200HDBonusBehaviors.FREE_SPIN_TRIGGER;
            m_FS_Trigger.bHideHUDItems = false;
            m_FS_Trigger.bNeedsToShowPaylineInfo = true;
            m_FS_Trigger.bNeedToShowTriggeredText = true;
            m_FS_Trigger.fTimeToShowTriggered = bInstaSpinsEnabled ? 10f : delay; 
            m_FS_Trigger.fTimeToTransitionOutOf = 0f;
            m_FS_Trigger.m_bUsePayoutTaskQueue = false;
            m_FS_Trigger.line.winningLineType = WinningLineTypes.BONUS;
            m_FS_Trigger.line.winningSymbolTypes.Add((int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_GREEN);
            m_FS_Trigger.line.winningSymbolTypes.Add((int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_PURPLE);
            AddBonusToQueue(m_FS_Trigger, theQueue);
        }

        /// <summary>
        /// Scans every reel position, replaces each reveal symbol with the symbol the math model
        /// picks for that reel, and records an animation sprite for it outside insta spins. Debug
        /// broadcasts and cheat overrides are applied on the way.
        /// </summary>
        private void RevealSymbolsOnReels()
        {
            int i1, j1;
            int symbolToReveal = -1;
            int revealSymbolCounter = 0;
            int mSetID = GetAppropriateReelSet();
            HydraReelSet reelSet = pListReelSets.At(mSetID);
            for (i1 = 0; i1 < iNumberOfReels; i1++)
            {
                // Row indices 0 through 5 are scanned, which includes the two positions outside
                // the rows 1..4 used elsewhere.
                for (j1 = 0; j1 < 6; j1++)
                {
                    if (reelSet.GetSymbolImageIndex(i1, j1) == (int)BierHaus200HDSymbolTypesMainGame.SYM_REVEAL_GREEN
                        || reelSet.GetSymbolImageIndex(i1, j1) == (int)BierHaus200HDSymbolTypesMainGame.SYM_REVEAL_PURPLE
                        || reelSet.GetSymbolImageIndex(i1, j1) == (int)BierHaus200HDSymbolTypesMainGame.SYM_REVEAL_BLANK
                        || reelSet.GetSymbolImageIndex(i1, j1) == (int)BierHaus200HDSymbolTypesMainGame.SYM_REVEAL_USED)
                    {
                        revealSymbolCounter++;
                        if (!bInstaSpinsEnabled)
                        {
                            PhantomPoint pCorrectVector = reelSet.GetReel(i1).GetSymbolMidPosition(j1);
                            PhantomSprite m_finalRevealAnim = new PhantomSprite();
                            BierHaus200HDRevealSymbol m_tmpRevealSymbol = new BierHaus200HDRevealSymbol();
                            m_finalRevealAnim.CreateFromAnimatingTileMap(pAssetMap_BierHaus200.aeComp_Sym_XX_Reveal.Clone());
                            m_finalRevealAnim.SetMidPosition(pCorrectVector);
                            m_finalRevealAnim.SetFadeLevel(1f);
                            m_tmpRevealSymbol.iReelID = i1;
                            m_tmpRevealSymbol.iRow = j1;
                            m_tmpRevealSymbol.pRevealAnimSprite = m_finalRevealAnim;
                            pList_RevealAnimSymbol.Add(m_tmpRevealSymbol);
                        }
                        // Find out what the symbol is revealed as
                        symbolToReveal = ((BierHaus200HDMathModel)mathModel).GetSymbolsToReveal(reelSet.GetSymbolImageIndex(i1, j1), i1);

                        if (bInstaSpinsEnabled && bTrackRevealSymbols)
                        {
                            // Free spins broadcast the revealed symbol id as is. The base game
                            // broadcasts the id plus 20, so the two cases give separate values.
                            int bonusGame = m_bDoingFreeSpins ? symbolToReveal : symbolToReveal + 20;
                            SlotEventDispatcher.Broadcast(new SlotEventBonusEnded(0L, 1, false,
                                                                                  m_bDoingFreeSpins, bonusGame));
                        }

                        // The purple-Heidi cheat wins over the forced-reveal cheat. It applies
                        // only to the reveal whose running count across the grid equals the chosen
                        // number.
                        if (iCheatBonusPurpleOnRevealCount != 0 && revealSymbolCounter == iCheatBonusPurpleOnRevealCount)
                        {
                            symbolToReveal = (int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_PURPLE;
                        }
                        else if (iCheatRevealSymbol != -1)
                        {
                            symbolToReveal = iCheatRevealSymbol;
                        }
                        reelSet.GetReel(i1).SetSymbolType(j1, symbolToReveal);
                    }
                }
            }
        }

        // This should only be called when beginning a new group of Free Games (never during!)
        private void ResetAllStickyWildStates()
        {
            // Clears every cell of the sticky grid. The sprite list is emptied separately by
            // callers such as UpdateFSTransOut.
            for (int i = 0; i < iNumberOfReels; i++)
            {
                for (int j = 0; j < iNumberOfRows; j++)
                {
                    bStickyWilds[i][j] = false;
                }
            }
        }

        /// <summary>
        /// Turns each purple Heidi in rows 1..4 of the given set into a sticky wild, unless that
        /// cell is already sticky. Each new one gets a looping bubbles sprite and a sticky-to-Heidi
        /// sprite, both starting transparent, and also a heidi-to-wild transition when free spins
        /// are running.
        /// </summary>
        private void AddStickyWilds(int reelSetID)
        {
            int i;
            int j;
            HydraReelSet m_curReelSet = pListReelSets.At(reelSetID);

            for (i = 0; i < iNumberOfReels; i++)
            {
                for (j = 0; j < iNumberOfRows; j++)
                {
                    // Check to make sure the wild hasn't already been applied
                    if (m_curReelSet.GetSymbolImageIndex(i, j + 1) == (int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_PURPLE
                        && !bStickyWilds[i][j])
                    {
                        PhantomPoint m_position = m_curReelSet.GetReel(i).GetSymbolMidPosition(j + 1);
                        BierHaus200HDStickyWild m_tmp = new BierHaus200HDStickyWild(i, j + 1);
                        PhantomSprite m_anim = new PhantomSprite();

                        // The loop flag is set on the shared composition before cloning, so each
                        // clone starts looping.
                        pAssetMap_BierHaus200.aeComp_Sym_FS_WildBier_Sticky_BubblesOnly.SetLoopFlag(true);
                        m_anim.CreateFromAnimatingTileMap(pAssetMap_BierHaus200.aeComp_Sym_FS_WildBier_Sticky_BubblesOnly.Clone());
                        m_anim.SetMidPosition(m_position);
                        m_anim.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                        m_anim.SetFadeLevel(0f);
                        m_tmp.pStickyWildSprite = m_anim;

                        PhantomSprite m_stickyToHeidiAnim = new PhantomSprite();
                        m_stickyToHeidiAnim.CreateFromAnimatingTileMap(pAssetMap_BierHaus200.aeComp_Sym_FS_StickyToHeidi_Transition.Clone());
                        m_stickyToHeidiAnim.SetMidPosition(m_position);
                        m_stickyToHeidiAnim.SetFadeLevel(0f);
                        m_tmp.pStickyToHeidiAnimSprite = m_stickyToHeidiAnim;

                        // Only sticky wilds made during free spins get the heidi-to-wild
                        // transition and bIsNew. Those made at the base-game trigger keep a null
                        // transition sprite.
                        if (m_bDoingFreeSpins)
                        {
                            PhantomSprite m_wildTransAnim = new PhantomSprite();
                            m_wildTransAnim.CreateFromAnimatingTileMap(pAssetMap_BierHaus200.aeComp_Sym_FS_HeidiToWild_Transition.Clone());
                            m_wildTransAnim.SetMidPosition(m_position);
                            m_wildTransAnim.SetFadeLevel(0f);
                            m_tmp.pStickyWildAnimSprite = m_wildTransAnim;

                            m_tmp.bIsNew = true;
                        }

                        bStickyWilds[i][j] = true;
                        pList_StickyWilds.Add(m_tmp);
                    }
                }
            }
        }

        /// <summary>
        /// Queues instant fades on every sticky wild's sprites. Showing also plays the
        /// heidi-to-wild transition once for new entries and starts the sticky-to-Heidi transition
        /// 500 ms later where bPlayHeidi is set. Hiding fades only the bubbles and sticky-to-Heidi
        /// sprites.
        /// </summary>
        private void SetStickyWildsLayerVisibility(bool visible)
        {
            for (int i = 0; i < pList_StickyWilds.Size(); i++)
            {
                BierHaus200HDStickyWild m_cur = pList_StickyWilds[i];
                float fCurTime = PhantomUtil.PhantomGetTimeMS();

                if (visible)
                {
                    m_cur.pStickyWildSprite.QueueFade(fCurTime, 0f, 1f, 0f);
                    // First time playback
                    if (m_cur.bIsNew && !bInstaSpinsEnabled)
                    {
                        float m_transitionDuration = m_cur.pStickyWildAnimSprite.GetAnimatingTileMap().GetAnimationDuration();
                        
                        m_cur.pStickyWildAnimSprite.QueueFade(fCurTime, 0f, 1f, 0f);
                        m_cur.pStickyWildAnimSprite.QueueStartAnimation(fCurTime);
                        m_cur.pStickyWildAnimSprite.QueueStopAnimation(fCurTime + m_transitionDuration);
                        m_cur.pStickyWildAnimSprite.QueueFade(fCurTime + m_transitionDuration, 1f,
                                                              0f, 0f);

                        m_cur.bIsNew = false;
                    }

                    if (m_cur.bPlayHeidi)
                    {
                        m_cur.pStickyToHeidiAnimSprite.QueueFade(fCurTime + 500f, 0f,
                                                                 1f, 0f);
                        m_cur.pStickyToHeidiAnimSprite.QueueStartAnimation(fCurTime + 500f);
                        m_cur.bPlayHeidi = false;
                    }
                }
                else
                {
                    m_cur.pStickyWildSprite.QueueFade(fCurTime, 1f, 0f, 0f);
                    m_cur.pStickyToHeidiAnimSprite.QueueFade(fCurTime, 1f, 0f, 0f);
                }
            }
        }

        /// <summary>
        /// Writes sticky-wild symbols onto the landed free-spin reels at every sticky cell before
        /// payout is evaluated. It stores what each cell held so the next spin can put it back.
        /// </summary>
        private void ApplyStickyWildsToFSReelsLanded()
        {
            // This reads as: leave if the set is not the free-spin set, or if both insta spins and
            // bRemoveStickyWildFeature are on.
            if (GetAppropriateReelSet() != (int)BierHaus200HDSlotGameReelSets.FREE_SPINS
                || bInstaSpinsEnabled && bRemoveStickyWildFeature)
            {
                return;
            }

            int i;
            int j;
            HydraReelSet m_FSReelSet = pListReelSets.At(GetAppropriateReelSet());

            for (i = 0; i < iNumberOfReels; i++)
            {
                for (j = 1; j <= iNumberOfRows; j++)
                {
                    if (bStickyWilds[i][j - 1])
                    {
                        // A Heidi landing under a sticky wild becomes a bonus wild
                        if (m_FSReelSet.GetSymbolImageIndex(i, j) == (int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_GREEN
                            || m_FSReelSet.GetSymbolImageIndex(i, j) == (int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_PURPLE)
                        {
                            m_FSReelSet.GetReel(i).SetSymbolType(j, (int)BierHaus200HDSymbolTypesFreeGame.SYM_STICKY_WILD_HEIDI);
                        }
                        else
                        {
                            // Storing to restore at the start of the next spin
                            iStoredFSSymIDs[i][j] = m_FSReelSet.GetReel(i).GetReelSymbol(j).GetIndex();
                            m_FSReelSet.GetReel(i).SetSymbolType(j, (int)BierHaus200HDSymbolTypesFreeGame.SYM_STICKY_WILD);
                        }

                        if (bInstaSpinsEnabled)
                        {
                            // Incrementing the sum of sticky wilds applied per spin
                            nStickyWildsAppliedThisSpin++;
                        }
                    }
                }
            }

            if (bInstaSpinsEnabled && bTrackStickyWilds)
            {
                // Free spins broadcast the count plus 100, and the base game broadcasts the bare
                // count. For example, 3 sticky wilds in free spins send 103.
                int bonusGame = m_bDoingFreeSpins ? nStickyWildsAppliedThisSpin + 100 : nStickyWildsAppliedThisSpin;
                SlotEventDispatcher.Broadcast(new SlotEventBonusEnded(0L, 1, false, m_bDoingFreeSpins,
                                                                      bonusGame));
            }
        }

        /// <summary>
        /// Shows the large guarantee sprite with bells after the transition out and a 100 ms pause,
        /// keeps it for three seconds, then fades it. With the 1000 ms transition it appears at
        /// +1100 and starts fading at +4100.
        /// </summary>
        private void DisplayBonusGuarantee()
        {
            // Anim played means user will always get his guarantee on top of his awarded spins
            float fCurTime = PhantomUtil.PhantomGetTimeMS();
            fCurTime += GetTransitionOutOfFreeSpinModeDuration() + fRevealSymbolFadeOutDelay;
            pSprite_BonusGuarantee.QueueFade(fCurTime, 1f, fRevealSymbolFadeOutDelay);
            pSprite_BonusGuarantee.QueuePlaySound(fCurTime, pAssetMap_Blade.pSample_Bells);
            fCurTime += fBonusGuaranteeDuration;
            pSprite_BonusGuarantee.QueueFade(fCurTime, 0f, fRevealSymbolFadeOutDelay);
        }

        /// <summary>
        /// Switches between base and free-spin stage art with instant fades.
        /// </summary>
        private void UpdateGameStage(bool isBGMode)
        {
            // Cross fade the stage in and out
            float fCurTime = PhantomUtil.PhantomGetTimeMS();
            float fBgOpacityLevel = isBGMode ? 1f : 0f;
            float fFsOpacityLevel = isBGMode ? 0f : 1f;

            pSprite_FRM_BG_StageAndReels.QueueFade(fCurTime, fBgOpacityLevel, 0f);
            pSprite_FRM_FS_StageAndReels.QueueFade(fCurTime, fFsOpacityLevel, 0f);
        }

        /// <summary>
        /// Returns the first BONUS-type line on the set, or null if there is none.
        /// </summary>
        private WinningLineInfo GetCurrentFSTriggerWinningLine(int reelSetID)
        {
            PhantomArrayList<WinningLineInfo> lines = pListReelSets[reelSetID].GetCurrentWinningLines();
            WinningLineInfo toReturn = null;
            for (int i = 0; i < lines.Size(); i++)
            {
                WinningLineInfo curLine = lines[i];
                if (curLine.winningLineType == WinningLineTypes.BONUS)
                {
                    toReturn = curLine;
                    break;
                }
            }
            return toReturn;
        }

        /// <summary>
        /// Removes only the first BONUS-type line on the set. Any others stay.
        /// </summary>
        private void RemoveCurrentFSTriggerWinningLine(int reelSetID)
        {
            PhantomArrayList<WinningLineInfo> lines = pListReelSets[reelSetID].GetCurrentWinningLines();
            for (int i = 0; i < lines.Size(); i++)
            {
                WinningLineInfo curLine = lines[i];
                if (curLine.winningLineType == WinningLineTypes.BONUS)
                {
                    lines.RemoveAt(i);
                    break;
                }
            }
        }

        private PhantomSample GetRandomStartingBonusVoiceSample()
        {
            // The upper bound of Range is exclusive for ints, so any index from 0 to Length - 1
            // can be chosen.
            int chosenSpeech = UnityEngine.Random.Range(0, pStartingBonusSpeeches.Length);
            return pStartingBonusSpeeches[chosenSpeech];
        }

        /// <summary>
        /// Returns true when any reveal in rows 1..4 lies on a winning payline of the current set.
        /// Reveals in the extra rows are ignored.
        /// </summary>
        private bool DoesAnyRevealContributingToWinningLines()
        {
            int j;
            bool toReturn = false;
            int iSetID = GetAppropriateReelSet();
            HydraReelSet m_curReelSet = pListReelSets.At(iSetID);

            for (j = 0; j < pList_RevealAnimSymbol.Size(); j++)
            {
                int revealReel = pList_RevealAnimSymbol[j].iReelID;
                int revealRow = pList_RevealAnimSymbol[j].iRow;
                if (revealRow > 0
                    && revealRow <= iNumberOfRows)
                {
                    if (m_curReelSet.DoesAnyWinningPaylineCrossSymbolPosition(revealReel, revealRow, true))
                    {
                        toReturn = true;
                        break;
                    }
                }
            }
            return toReturn;
        }

        /// <summary>
        /// The parameter is compared against a reel set id. Free spins cycle at half the base rate,
        /// and the base game 50 ms faster: 1000 gives 500 and 950.
        /// </summary>
        private float GetPaylineCycleRate(int reelID)
        {
            if (reelID == (int)BierHaus200HDSlotGameReelSets.FREE_SPINS)
            {
                return (m_fPaylineCycleRate / 2.0f);
            }
            return (m_fPaylineCycleRate - 50f);
        }

        /// <summary>
        /// For each green or purple Heidi in rows 1..4 of the landed reel, builds a hit animation
        /// that fades in and plays 500 ms later, then fades out when done. Every sprite is kept in
        /// pList_BonusHitSprites for drawing.
        /// </summary>
        private void HandleBonusLanding(int reelSetID, int reelID)
        {
            HydraReelSet mainGame = pListReelSets.At(reelSetID);
            HydraSlotReel currentReel = mainGame.GetReel(reelID);
            int i;
            float fPlayBonusHitAnimationDelay = PhantomUtil.PhantomGetTimeMS() + 500.0f;
            int numberOfBonusAdjacentsStopped = 0;

            for (i = 1;
                i <= iNumberOfRows;
                i++)
            {
                int curBonusAdjacent = mainGame.GetSymbolImageIndex(reelID, i);
                if (curBonusAdjacent == (int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_GREEN
                    || curBonusAdjacent == (int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_PURPLE)
                {
                    PhantomPoint m_position = currentReel.GetSymbolMidPosition(i);
                    PhantomSprite m_anim = new PhantomSprite();
                    numberOfBonusAdjacentsStopped++;

                    if (curBonusAdjacent == (int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_GREEN)
                    {
                        m_anim.CreateFromAnimatingTileMap(pAssetMap_BierHaus200.aeComp_Sym_XX_Heidi_Hit_Green.Clone());
                    }
                    else
                    {
                        m_anim.CreateFromAnimatingTileMap(pAssetMap_BierHaus200.aeComp_Sym_XX_Heidi_Hit_Purple.Clone());
                    }
                    m_anim.SetMidPosition(m_position);
                    m_anim.SetFadeLevel(0f);

                    if (!bInstaSpinsEnabled)
                    {
                        m_anim.QueueFade(fPlayBonusHitAnimationDelay, 0f, 1f, 0f);
                        m_anim.QueueStartAnimation(fPlayBonusHitAnimationDelay);

                        // Only the first Heidi on a reel gets the reel's bonus sound, and that
                        // also suppresses the reel stop sound for this landing.
                        if (numberOfBonusAdjacentsStopped == 1) // No overlapping sounds
                        {
                            // the landing sound is the same regardless of the symbol type
                            m_anim.QueuePlaySound(fPlayBonusHitAnimationDelay, pAssetMap_Blade.pSamples_BladeBonusTrigs[reelID]);
                            bPLayReelStopSound = false;
                        }

                        // Both colours use the purple composition's duration for when to stop and
                        // fade.
                        float transitionDuration = pAssetMap_BierHaus200.aeComp_Sym_XX_Heidi_Hit_Purple.GetAnimationDuration();
                        m_anim.QueueStopAnimation(fPlayBonusHitAnimationDelay + transitionDuration);
                        m_anim.QueueFade(fPlayBonusHitAnimationDelay + transitionDuration, 1f,
                                         0f, 0f);
                    }

                    pList_BonusHitSprites.Add(m_anim);
                }
            }
        }

        /// <summary>
        /// Scans slotSymbolTypes indices 0..5 of all five reels and stops at the first reveal
        /// symbol found.
        /// </summary>
        private bool HasRevealSymbolsOnReels(int reelSetID)
        {
            bool toReturn = false;

            HydraReelSet theSet = pListReelSets.At(reelSetID);
            
            for (int i = 0; i < 5; i++)
            {
                HydraSlotReel currentReel = theSet.GetReel(i);
                for (int j = 0; j < 6; j++)
                {
                    if (currentReel.slotSymbolTypes[j] == (int)BierHaus200HDSymbolTypesMainGame.SYM_REVEAL_GREEN
                        || currentReel.slotSymbolTypes[j] == (int)BierHaus200HDSymbolTypesMainGame.SYM_REVEAL_PURPLE
                        || currentReel.slotSymbolTypes[j] == (int)BierHaus200HDSymbolTypesMainGame.SYM_REVEAL_BLANK
                        || currentReel.slotSymbolTypes[j] == (int)BierHaus200HDSymbolTypesMainGame.SYM_REVEAL_USED)
                    {
                        toReturn = true;
                        break;
                    }
                }

                if (toReturn)
                {
                    break;
                }
            }
            return toReturn;
        }

        // Support method for HandleReelLandedEvent
        private void HandleHeidiLandingOnSticky(int reelSetID, int reelID)
        {
            // Green and purple are checked separately, so a reel with one of each takes the
            // single-symbol path twice.
            CheckFreeSpinHeidiLanding(reelSetID, reelID, (int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_GREEN);
            CheckFreeSpinHeidiLanding(reelSetID, reelID, (int)BierHaus200HDSymbolTypesMainGame.SYM_HEIDI_PURPLE);
        }

        /// <summary>
        /// With one matching Heidi on the reel, its row is looked up directly. With several, rows
        /// 1..4 are scanned and each match is handled. With none, nothing happens.
        /// </summary>
        private void CheckFreeSpinHeidiLanding(int reelSetID, int reelID, int symbolID)
        {
            int symbolCount = pListReelSets[reelSetID].GetNumberOfSymbolsOnReel(reelID, symbolID);
            if (symbolCount == 1)
            { // Single Heidi Landing will play sticky to Heidi
                int rowID = pListReelSets[reelSetID].GetSymbolRowOnReel(reelID, symbolID);
                PlayStickyToHeidi(reelID, rowID);
            }
            else if (symbolCount > 1)
            { // Multiple Heidi landing will play all their Sticky to Heidi
                for (int j = 1;
                     j <= iNumberOfRows;
                     j++)
                {
                    if (pListReelSets[reelSetID].GetSymbolImageIndex(reelID, j) == symbolID)
                    { // Check at each row for Heidi 
                        PlayStickyToHeidi(reelID, j);
                    }
                }
            }
        }

        /// <summary>
        /// rowID is the reel set's 1-based row, so the sticky grid is read at rowID - 1. Only a
        /// sticky cell sets bPlayHeidi on its matching entry.
        /// </summary>
        private void PlayStickyToHeidi(int reelID, int rowID)
        {
            if (bStickyWilds[reelID][rowID - 1])
            {
                for (int i = 0; i < pList_StickyWilds.Size(); i++)
                {
                    if (pList_StickyWilds[i].MatchFound(reelID, rowID))
                    {
                        pList_StickyWilds[i].bPlayHeidi = true;
                        // This re-queues instant fade-ins for every sticky wild, not only the
                        // matched one, and starts the flagged sticky-to-Heidi transitions 500 ms
                        // later.
                        SetStickyWildsLayerVisibility(true);
                    }
                }
            }
        }
        #endregion

        #region Private Classes
        /// <summary>
        /// One sticky wild's position and sprites: the looping bubbles, the heidi-to-wild
        /// transition, which can be null, and the sticky-to-Heidi transition. Two flags mark
        /// one-off playback still pending.
        /// </summary>
        protected class BierHaus200HDStickyWild
        {
            public PhantomSprite pStickyWildSprite;
            public PhantomSprite pStickyWildAnimSprite;
            public PhantomSprite pStickyToHeidiAnimSprite;
            public bool bIsNew;
            public bool bPlayHeidi;
            public int iReelID;
            public int iRow;
            /// <summary>
            /// iRow is the reel set's 1-based row. Both flags start false; AddStickyWilds sets
            /// bIsNew during free spins.
            /// </summary>
            public BierHaus200HDStickyWild(int reelID, int row)
            {
                bIsNew = false;
                bPlayHeidi = false;
                pStickyWildSprite = null;
                pStickyWildAnimSprite = null;
                iReelID = reelID;
                iRow = row;
            }
            /// <summary>
            /// Matches on reel and 1-based row, which is how PlayStickyToHeidi and
            /// InitRevealSymbols find the entry under a Heidi.
            /// </summary>
            public bool MatchFound(int reelID, int row)
            {
                return (iReelID == reelID && iRow == row);
            }
        }

        /// <summary>
        /// One reveal's reel, row and animation sprite. The row is the scan index from
        /// RevealSymbolsOnReels and can be 0..5.
        /// </summary>
        protected class BierHaus200HDRevealSymbol
        {
            public int iReelID;
            public int iRow;
            public PhantomSprite pRevealAnimSprite;
            public BierHaus200HDRevealSymbol()
            {
                iReelID = 0;
                iRow = 1;
                pRevealAnimSprite = null;
            }
        }
        #endregion
    }
}
