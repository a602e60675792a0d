namespace RENNOTIA.Foundation.Slot.Hydra.Yahtzee
{
    /// <summary>
    /// What the game sets up before its pieces run: its asset map, math model, the twelve symbols
    /// of its reels (nine line symbols, bonus, roll and wild), its one reel set on the 25 lines,
    /// its line and bet counts and its reel plate.
    /// </summary>
    public partial class YahtzeeSlotGame : HydraReelSlotGame
    {
        // the symbols' places in the asset map's symbol animations
        private const int SYMBOL_COUNT = 12;
        private const int SYMBOL_BONUS = 9;
        private const int SYMBOL_ROLL = 10;
        private const int SYMBOL_WILD = 11;

        private HydraSymbol[] pSymbols_Base;

        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();
            pAssetMap_Yahtzee = new YahtzeeAssetMap(atlas);
            assetMapManager.Add(pAssetMap_Yahtzee);
        }

        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            m_iNumberOfPaylines = 25;
            m_iPaylinesBetCount = m_iNumberOfPaylines;
            m_iNumberOfPaycharts = 5;
            m_iBetPerLine = CONFIG_defaultBetPerLine;
        }

        public override void InitMathModel()
        {
            base.InitMathModel();
            mathModel = new YahtzeeMathClass();
            mathModel.SetMathLoader(pAssetMap_Yahtzee.pMaths);
            mathModel.InitMathVars();
        }

        protected override void InitSymbolLists()
        {
            base.InitSymbolLists();

            // Each symbol is a third of the first reel's height, as the reels show three rows.
            PhantomRect pRect_Reel = pAssetMap_Yahtzee.pCoords.GetRect("Reel1_142x130");
            pSymbols_Base = new HydraSymbol[SYMBOL_COUNT];
            for (int i = 0; i < SYMBOL_COUNT; i++)
            {
                pSymbols_Base[i] = new HydraSymbol(i, pAssetMap_Yahtzee.pAnims_BaseSymbols[i], pRect_Reel.w, pRect_Reel.h / 3f);
                pSymbols_Base[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));
            }
            pSymbols_Base[SYMBOL_WILD].SetWildBehavior(true, true);
            pSymbols_Base[SYMBOL_BONUS].SetWildBehavior(false, false);
            pSymbols_Base[SYMBOL_ROLL].SetWildBehavior(false, false);
        }

        protected override void InitReelSets()
        {
            base.InitReelSets();

            HydraPhantomMathModel hydraMath = (HydraPhantomMathModel)mathModel;
            InitReelSet(YahtzeeSlotGameEnums.REELSET_MAIN, m_iBetPerLine, pSymbols_Base, pPaylineConfiguration.GetPaylineShapes(),
                pPaylineConfiguration.GetPaylineColors(), hydraMath.GetReelProbsForSet(YahtzeeSlotGameEnums.REELSET_MAIN));

            pListReelSets.At(YahtzeeSlotGameEnums.REELSET_MAIN).SetIsActive(true);
            pListReelSets.At(YahtzeeSlotGameEnums.REELSET_MAIN).SetIsVisible(true);
            pListReelSets.At(YahtzeeSlotGameEnums.REELSET_MAIN).SetDoBroadcastLineInfo(true);
        }

        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();
            reelPlateDrawable = pAssetMap_Yahtzee.pTexture_BaseReelPlate;
        }
    }
}
