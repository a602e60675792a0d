/*
 * Registers the game's asset map, builds its math model from that map's math data, makes one
 * symbol per animation with its pays taken from the math, and builds a single main reel set that
 * is active, visible and broadcasting line info. Each setup step reads what the one before made.
 * The asset map must exist before the math, symbols, reel set and textures are set up, and the
 * math must exist before the symbols. On every frame, every sprite, the play bonus button and both
 * dice storages are advanced, and anything not yet created is skipped.
 */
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
        /// <summary>
        /// The same index picks a symbol's animation, its id and its pays from the math model.
        /// These constants must therefore match the math's symbol order as well as the order of the
        /// animation list.
        /// </summary>
        private const int SYMBOL_BONUS = 9;
        private const int SYMBOL_ROLL = 10;
        private const int SYMBOL_WILD = 11;

        /// <summary>
        /// Filled once by InitSymbolLists and handed to the main reel set; slot i holds the symbol
        /// whose id is i.
        /// </summary>
        private HydraSymbol[] pSymbols_Base;

        protected override void InitializeAssetMaps()
        {
            // The base registers its own maps first. This map is then built over the shared atlas
            // and added to the manager, and every later init step reads it through
            // pAssetMap_Yahtzee.
            base.InitializeAssetMaps();
            pAssetMap_Yahtzee = new YahtzeeAssetMap(atlas);
            assetMapManager.Add(pAssetMap_Yahtzee);
        }

        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            // The bet count copies the line count, so all 25 lines are always bet; changing the
            // line count here changes both values.
            m_iNumberOfPaylines = 25;
            m_iPaylinesBetCount = m_iNumberOfPaylines;
            m_iNumberOfPaycharts = 5;
            m_iBetPerLine = CONFIG_defaultBetPerLine;
        }

        public override void InitMathModel()
        {
            base.InitMathModel();
            mathModel = new YahtzeeMathClass();
            // The loader must be attached before InitMathVars, which reads the math data from it.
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
                // GetHydraSymbolPays reads the math model, so InitMathModel must have run before
                // this list is built. Symbol i takes the pays the math holds for index i.
                pSymbols_Base[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));
            }
            // Wild, bonus and roll get their behaviour after the loop, so it overrides whatever
            // the constructor gave them; the nine line symbols keep it as constructed.
            pSymbols_Base[SYMBOL_WILD].SetWildBehavior(true, true);
            pSymbols_Base[SYMBOL_BONUS].SetWildBehavior(false, false);
            pSymbols_Base[SYMBOL_ROLL].SetWildBehavior(false, false);
        }

        protected override void InitReelSets()
        {
            base.InitReelSets();

            // The cast requires the model built in InitMathModel to derive from
            // HydraPhantomMathModel; otherwise it throws InvalidCastException here.
            HydraPhantomMathModel hydraMath = (HydraPhantomMathModel)mathModel;
            // The main set gets the symbols built above, the bet per line from
            // InitPreAssetVariables, the configured payline shapes and colors, and the math's reel
            // probabilities for the same set id.
            InitReelSet(YahtzeeSlotGameEnums.REELSET_MAIN, m_iBetPerLine, pSymbols_Base, pPaylineConfiguration.GetPaylineShapes(),
                pPaylineConfiguration.GetPaylineColors(), hydraMath.GetReelProbsForSet(YahtzeeSlotGameEnums.REELSET_MAIN));

            // The one set is switched on here so it spins, draws and reports its lines.
            pListReelSets.At(YahtzeeSlotGameEnums.REELSET_MAIN).SetIsActive(true);
            pListReelSets.At(YahtzeeSlotGameEnums.REELSET_MAIN).SetIsVisible(true);
            pListReelSets.At(YahtzeeSlotGameEnums.REELSET_MAIN).SetDoBroadcastLineInfo(true);
        }

        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();
            // The reel plate drawn behind the reels is the asset map's base plate texture.
            reelPlateDrawable = pAssetMap_Yahtzee.pTexture_BaseReelPlate;
        }

        /// <summary>
        /// Moves every sprite of the game on a frame (their queued fades, moves, sounds and
        /// animations, the timers among them), the play bonus button and the dice.
        /// </summary>
        public override void UpdateGameObjects()
        {
            base.UpdateGameObjects();

            UpdateSprite(pSprite_42Yahtzee_BigDiceOverlay);
            UpdateSprite(pSprite_42Yahtzee_LandingDice);
            UpdateSprite(pSprite_42Yahtzee_PadHighLight_Bot);
            UpdateSprite(pSprite_42Yahtzee_PadHighLight_Top);
            UpdateSprite(pSprite_42Yahtzee_TallyScreen);
            UpdateSprite(pSprite_42Yahtzee_TallyScreenText);
            UpdateSprite(pSprite_4ToAYahtzeeFreeRoll);
            UpdateSprite(pSprite_B2B_HappyTallyText);
            UpdateSprite(pSprite_B2B_Highlight_BotLeft);
            UpdateSprite(pSprite_B2B_Highlight_BotRight);
            UpdateSprite(pSprite_B2B_Highlight_MidLeft);
            UpdateSprite(pSprite_B2B_Highlight_MidRight);
            UpdateSprite(pSprite_B2B_Highlight_Top);
            UpdateSprite(pSprite_B2B_PadC);
            UpdateSprite(pSprite_B2B_Text_3OfK_Award);
            UpdateSprite(pSprite_B2B_Text_4OfK_Award);
            UpdateSprite(pSprite_B2B_Text_Back2Back);
            UpdateSprite(pSprite_B2B_Text_FourOfAKind);
            UpdateSprite(pSprite_B2B_Text_ThreeOfAKind);
            UpdateSprite(pSprite_B2B_Text_Yahtzee_Award);
            UpdateSprite(pSprite_BigDiceBlueGreen);
            UpdateSprite(pSprite_BonusAnim);
            UpdateSprite(pSprite_BonusGlow);
            UpdateSprite(pSprite_BonusInfoOne);
            UpdateSprite(pSprite_BonusReelPlate);
            UpdateSprite(pSprite_BurstAnim);
            UpdateSprite(pSprite_ButtonCase);
            UpdateSprite(pSprite_ChanceTally);
            UpdateSprite(pSprite_ChanceTallyBaseValue);
            UpdateSprite(pSprite_ChanceTallyChanceMultiplier);
            UpdateSprite(pSprite_ChanceTallyTextWhite);
            UpdateSprite(pSprite_ChanceTallyTextYellow);
            UpdateSprite(pSprite_ChanceyAnim);
            UpdateSprite(pSprite_ChanceyAnimFromCup);
            UpdateSprite(pSprite_ChanceyLogo);
            UpdateSprite(pSprite_CharacterCelebrationAnim);
            UpdateSprite(pSprite_CornerTumbler);
            UpdateSprite(pSprite_CupClickTimer);
            UpdateSprite(pSprite_CupShake);
            UpdateSprite(pSprite_CupShakeChanceFeatureAnim);
            UpdateSprite(pSprite_CupShake_FreeRoll);
            UpdateSprite(pSprite_CupShake_WildMultiplier);
            UpdateSprite(pSprite_FreeRoll);
            UpdateSprite(pSprite_FreeRollPanel);
            UpdateSprite(pSprite_Logo);
            UpdateSprite(pSprite_Logo_PadCBonus);
            UpdateSprite(pSprite_Logo_PadDBonus);
            UpdateSprite(pSprite_PadA);
            UpdateSprite(pSprite_PadA_FourOfAKind);
            UpdateSprite(pSprite_PadA_Logo);
            UpdateSprite(pSprite_PadB);
            UpdateSprite(pSprite_PadBBaseValue);
            UpdateSprite(pSprite_PadC);
            UpdateSprite(pSprite_PadD);
            UpdateSprite(pSprite_PartyBonusTransition);
            UpdateSprite(pSprite_PlayBonus);
            UpdateSprite(pSprite_RainbowAnim);
            UpdateSprite(pSprite_ReelFrame);
            UpdateSprite(pSprite_SoundTimer);
            UpdateSprite(pSprite_TableFrame);
            UpdateSprite(pSprite_Tally);
            UpdateSprite(pSprite_TallyLogo);
            UpdateSprite(pSprite_TallyTextWhite);
            UpdateSprite(pSprite_TallyTextYellow);
            UpdateSprite(pSprite_Text_PadABot);
            UpdateSprite(pSprite_Text_PadATop);
            UpdateSprite(pSprite_Timer);
            UpdateSprite(pSprite_TumblerSwoosh);
            UpdateSprite(pSprite_WildMultiplierActive);
            UpdateSprite(pSprite_WildMultiplierAndPlus);
            UpdateSprite(pSprite_WildMultiplierBurst);
            UpdateSprite(pSprite_WildMultiplierCornerFont);
            UpdateSprite(pSprite_WildMultiplierEqualSign);
            UpdateSprite(pSprite_WildMultiplierFont);
            UpdateSprite(pSprite_WildMultiplierMessageBarFont);
            UpdateSprite(pSprite_WildMultiplierMeter);
            // Sprite arrays go through UpdateSprites, which skips a null array as well as any null
            // slot inside it.
            UpdateSprites(pSprite_42Yahtzee_GlowSmallDice);
            UpdateSprites(pSprite_42Yahtzee_SmallDice);
            UpdateSprites(pSprite_AmountFont_PadCBonus);
            UpdateSprites(pSprite_AmountFont_PadDBonus);
            UpdateSprites(pSprite_B2B_LandingDice);
            UpdateSprites(pSprite_BonusDiceDisplay);
            UpdateSprites(pSprite_BonusDiceNumberDisplayAnims);
            UpdateSprites(pSprite_BonusIconsActive);
            UpdateSprites(pSprite_BonusIconsNoneActive);
            UpdateSprites(pSprite_BonusKeepDiceDisplay);
            UpdateSprites(pSprite_BonusMessages);
            UpdateSprites(pSprite_Chancey);
            UpdateSprites(pSprite_ClickToStart);
            UpdateSprites(pSprite_LandingDiceAnims);
            UpdateSprites(pSprite_PadBDice);
            UpdateSprites(pSprite_PadBDiceMultipliers);
            UpdateSprites(pSprite_PadBLeftGreenSquares);
            UpdateSprites(pSprite_PadBRightGreenSquares);
            UpdateSprites(pSprite_PadCLeftGreenSquare);
            UpdateSprites(pSprite_PadCRightGreenSquare);
            UpdateSprites(pSprite_PadDLeftGreenSquare);
            UpdateSprites(pSprite_PadDRightGreenSquare);
            UpdateSprites(pSprite_PadHands);
            UpdateSprites(pSprite_PadMessages);
            UpdateSprites(pSprite_PadTexts_PadC);
            UpdateSprites(pSprite_PadTexts_PadD);
            UpdateSprites(pSprite_PlayBonusTexts);
            UpdateSprites(pSprite_RollSymbolAnims);
            UpdateSprites(pSprite_WildSymbolAnims);
            UpdateSprites(pSprites_WildMultiplierDice);
            UpdateSprites(pSprites_WildMultiplierSymbolOverlay);
            // This collection is walked by hand instead of through UpdateSprites. The null check
            // guards the whole collection, and UpdateSprite guards each entry.
            if (pSprite_BonusDiceNumberDisplayTextures != null)
                foreach (PhantomSprite pSprite in pSprite_BonusDiceNumberDisplayTextures)
                    UpdateSprite(pSprite);

            // The button and the dice in both storages are updated after the sprites, each only if
            // it exists. The loop conditions test a storage for null before reading its size, so a
            // missing storage runs no iterations.
            if (pButton_PlayBonus != null)
                pButton_PlayBonus.Update();
            for (int i = 0; rolledDiceStorage != null && i < rolledDiceStorage.Size(); i++)
                rolledDiceStorage.At(i).Update();
            for (int i = 0; lockedDiceStorage != null && i < lockedDiceStorage.Size(); i++)
                lockedDiceStorage.At(i).Update();
        }

        // Sprites the game has not made (a feature it has not set up) are left alone.
        private static void UpdateSprite(PhantomSprite pSprite)
        {
            if (pSprite != null)
                pSprite.Update();
        }

        /// <summary>
        /// A null array is a no-op, and null entries inside a non-null array are skipped by
        /// UpdateSprite.
        /// </summary>
        private static void UpdateSprites(PhantomSprite[] pSprites)
        {
            if (pSprites == null)
                return;
            foreach (PhantomSprite pSprite in pSprites)
                UpdateSprite(pSprite);
        }
    }
}
