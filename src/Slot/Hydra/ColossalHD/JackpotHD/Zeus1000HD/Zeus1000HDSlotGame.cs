/*
 * Sets up a slot game with five four-row main reels and five twelve-row colossal reels. Each
 * override supplies one piece: the game's asset map, the reel and row layout, the math model, the
 * symbol tables, two reel sets, the pay chart pages, the free-spin textures and the free-spin
 * counts. pAssetMap_Zeus is null until InitializeAssetMaps runs, and every other override reads
 * it, so that override must run first. InitMathModel must run before InitSymbolLists, InitReelSets
 * and the free-spin getters, because they cast mathModel to read pays, reel probabilities and spin
 * counts.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.JackpotHD.Zeus1000HD
{
    public class Zeus1000HDSlotGame : HydraColossalJackpotsSlotGameHD
    {
        /// <summary>
        /// Assigned only in InitializeAssetMaps; until then every override below that reads it
        /// would throw.
        /// </summary>
        protected Zeus1000HDAssetMap pAssetMap_Zeus = null;

        /// <summary>
        /// Two tables indexed by symbol id. This one feeds reel set 0 and the next feeds reel set 1
        /// (free spins); InitSymbolLists configures them identically, entry by entry.
        /// </summary>
        protected HydraSymbol[] pSymbols_Main = new HydraSymbol[Zeus1000HDSlotEnums.SYMBOL_COUNT_TOTAL];
        protected HydraSymbol[] pSymbols_Free = new HydraSymbol[Zeus1000HDSlotEnums.SYMBOL_COUNT_TOTAL];

        public Zeus1000HDSlotGame() : base() { }

        public override string GetSlotName()
        {
            return "Zeus 1000 HD";
        }

        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();
            pAssetMap_Zeus = new Zeus1000HDAssetMap(atlas);
            assetMapManager.Add(pAssetMap_Zeus);
        }

        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();
            // All 100 lines are bet; there is no way to choose fewer lines.
            m_iNumberOfPaylines = 100;
            m_iPaylinesBetCount = 100;
            m_iNumberOfPaycharts = Zeus1000HDSlotEnums.NUM_OF_PAYCHARTS;
            // Reels 0-4 are the main set of four rows, 5-9 the colossal set of twelve.
            nNumberOfNormalReels = 5;
            nNumberOfColossalReels = 5;
            // Ten reels in all, so the free-spin getters below count bonus symbols through reel
            // index 9.
            nNumberOfTotalReels = nNumberOfNormalReels + nNumberOfColossalReels;
            nNumberOfNormalRows = 4;
            nNumberOfColossalRows = 12;
        }

        protected override int GetColossalSymbolHeightIndex()
        {
            return Zeus1000HDSlotEnums.COLOSSAL_SYMBOL_WILD;
        }

        /// <summary>
        /// The math loader must be set before InitMathVars reads from it.
        /// </summary>
        public override void InitMathModel()
        {
            base.InitMathModel();
            // Replaces whatever model base.InitMathModel assigned; the `as Zeus1000HDMathModel`
            // casts elsewhere in this class give null unless this assignment has run.
            mathModel = new Zeus1000HDMathModel();
            mathModel.SetMathLoader(pAssetMap_Zeus.mathLoader);
            mathModel.InitMathVars();
        }

        protected override void InitSymbolLists()
        {
            base.InitSymbolLists();

            // Only the width and height of these rects are used, as the symbol size for main and
            // colossal symbols respectively.
            PhantomRect rectMain = pAssetMap_Zeus.coordLoader.GetRect(Zeus1000HDSlotEnums.COORDS_Coord_SYM_BG);
            PhantomRect rectColossal = pAssetMap_Zeus.coordLoader.GetRect(Zeus1000HDSlotEnums.COORDS_Coord_SYM_Col);
            Zeus1000HDMathModel pMath = mathModel as Zeus1000HDMathModel;

            for (int i = 0; i < Zeus1000HDSlotEnums.SYMBOL_COUNT_TOTAL; i++)
            {
                // Ids below 14 are the main symbols, 14 and up the colossal ones.
                PhantomRect rect = i < Zeus1000HDSlotEnums.MAIN_SYMBOL_COUNT ? rectMain : rectColossal;
                // Evaluated once per id and applied to both the base and the free-spin copy.
                bool bIsBonus = IsBonusSymbol(i);

                // Both copies and the winstack get the same tilemap entry for this id, so the two
                // tables differ only in the reel set that uses them.
                pSymbols_Main[i] = new HydraSymbol(i, pAssetMap_Zeus.pAnimTilemap_MainNormal[i], rect.w, rect.h);
                pSymbols_Free[i] = new HydraSymbol(i, pAssetMap_Zeus.pAnimTilemap_MainNormal[i], rect.w, rect.h);
                pWinstack.SetWinstackAnimatingTilemapForSymbol(i, pAssetMap_Zeus.pAnimTilemap_MainNormal[i]);

                foreach (HydraSymbol pSymbol in new HydraSymbol[] { pSymbols_Main[i], pSymbols_Free[i] })
                {
                    if (bIsBonus)
                    {
                        // Bonus ids take their pay from the scatter table and are marked as
                        // counting scatters with wild behaviour off; all other ids pay from the
                        // line pay table.
                        pSymbol.SetSymbolPay(pMath.GetScatterPayout(i));
                        pSymbol.SetIsBonusSymbol(true);
                        pSymbol.SetScatterCountingBehavior(true);
                        pSymbol.SetIsScatterSymbol(true);
                        pSymbol.SetWildBehavior(false, false);
                    }
                    else
                    {
                        pSymbol.SetSymbolPay(pMath.GetHydraSymbolPays(i));
                    }
                }
            }

            // The wilds, and the fist wild halves on the colossal reels.
            foreach (int iWild in new int[] { Zeus1000HDSlotEnums.MAIN_SYMBOL_WILD, Zeus1000HDSlotEnums.COLOSSAL_SYMBOL_WILD, Zeus1000HDSlotEnums.COLOSSAL_SYMBOL_BONUS_1_WILD, Zeus1000HDSlotEnums.COLOSSAL_SYMBOL_BONUS_2_WILD })
            {
                // This runs after the per-symbol loop, so for these four ids wild behaviour ends
                // as (true, true) whatever the loop set earlier.
                pSymbols_Main[iWild].SetWildBehavior(true, true);
                pSymbols_Free[iWild].SetWildBehavior(true, true);
            }
        }

        /// <summary>
        /// The same four ids that GetBonusSymbolIndices returns; the two must be kept in step,
        /// since one drives symbol setup and the other the bonus list.
        /// </summary>
        protected virtual bool IsBonusSymbol(int iSymbolID)
        {
            return iSymbolID == Zeus1000HDSlotEnums.MAIN_SYMBOL_BONUS_1 || iSymbolID == Zeus1000HDSlotEnums.MAIN_SYMBOL_BONUS_2 ||
                   iSymbolID == Zeus1000HDSlotEnums.COLOSSAL_SYMBOL_BONUS_1 || iSymbolID == Zeus1000HDSlotEnums.COLOSSAL_SYMBOL_BONUS_2;
        }

        protected override void InitReelSets()
        {
            base.InitReelSets();
            Zeus1000HDMathModel pMath = mathModel as Zeus1000HDMathModel;
            // Set 0 (base game) uses the math's reel probabilities for set 0; set 1 (free spins)
            // uses the free-spin probabilities. Each set passes its own table for both symbol
            // parameters, and both sets share the bet per line and payline shapes and colours.
            InitColossalReelSet(0, m_iBetPerLine, pSymbols_Main, pSymbols_Main, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), pMath.GetReelProbsForSet(0));
            InitColossalReelSet(1, m_iBetPerLine, pSymbols_Free, pSymbols_Free, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), pMath.GetFreeSpinReelProbs());
        }

        /// <summary>
        /// The pay table's seven pages, one pay chart composition a page over the game window.
        /// </summary>
        public override void InitPaycharts()
        {
            base.InitPaycharts();
            // Every page is centred on the game window rect at scale 1, the same rect the payglass
            // draws within.
            PhantomRect pRect = pAssetMap_Zeus.coordLoader.GetRect(Zeus1000HDSlotEnums.COORDS_gameWindow);
            m_pPaychartObject.SetPayglassDrawRect(pRect);
            foreach (AnimatingAEComposition pPage in pAssetMap_Zeus.aeComp_PayCharts)
            {
                m_pPaychartObject.AddPaychartPageSprite(PhantomSpriteFactory.CreateAnimatingAECompSprite(pPage, pRect.Center(), 1f));
            }
        }

        /// <summary>
        /// A new list is built on every call, holding the ids IsBonusSymbol accepts.
        /// </summary>
        protected override PhantomArrayList<int> GetBonusSymbolIndices()
        {
            PhantomArrayList<int> pContents = new PhantomArrayList<int>();
            pContents.Add(Zeus1000HDSlotEnums.MAIN_SYMBOL_BONUS_1);
            pContents.Add(Zeus1000HDSlotEnums.MAIN_SYMBOL_BONUS_2);
            pContents.Add(Zeus1000HDSlotEnums.COLOSSAL_SYMBOL_BONUS_1);
            pContents.Add(Zeus1000HDSlotEnums.COLOSSAL_SYMBOL_BONUS_2);
            return pContents;
        }

        protected override PhantomTexture GetNormalReelFrameTexture()
        {
            return pAssetMap_Zeus.pTexture_BG_ReelBackMain;
        }

        protected override PhantomTexture GetColossalReelFrameTexture()
        {
            return pAssetMap_Zeus.pTexture_BG_ReelBackColossal;
        }

        protected override PhantomTexture GetTextureBonusTriggered()
        {
            return pAssetMap_Zeus.pTexture_FS_BonusTriggeredText;
        }

        protected override PhantomTexture GetTextureFreeSpinsAwarded()
        {
            return pAssetMap_Zeus.pTexture_FS_FreeSpinsAwardedText;
        }

        protected override PhantomTexture GetTextureTouchToStartButton()
        {
            return pAssetMap_Zeus.pTexture_FS_TouchToStartText;
        }

        /// <summary>
        /// The math's free spins for the bonus symbols landed; this also deals out which of them
        /// land a full reel of Zeus on the first reel, so it must run before the free spins start.
        /// </summary>
        protected override int GetNumberOfFreeSpinsAwarded()
        {
            // For example, 4 bonus symbols across reels 0 to 9 plus 3 counted before the transfer
            // give 7, which is capped to 6 before the math sees it.
            int iBonusCount = GetNumberOfBonusSymbolsSoFar(nNumberOfTotalReels - 1) + iNumberOfBonusSymbolsBeforeTransfer;
            return (mathModel as Zeus1000HDMathModel).SetupFreespinVariables(System.Math.Min(iBonusCount, 6));
        }

        /// <summary>
        /// The math's retrigger spins for the bonus symbols landed (its free-spin keys' second
        /// table); a retrigger deals out no more full reel Zeus spins.
        /// </summary>
        protected override int GetNumberOfRetriggerSpinsAwarded()
        {
            int iBonusCount = GetNumberOfBonusSymbolsSoFar(nNumberOfTotalReels - 1) + iNumberOfBonusSymbolsBeforeTransfer;
            // Counted and capped exactly as in GetNumberOfFreeSpinsAwarded, but read through the
            // base math interface, so nothing beyond the spin count is set up.
            return mathModel.GetNumberOfRetriggerFreeSpins(System.Math.Min(iBonusCount, 6));
        }
    }
}
