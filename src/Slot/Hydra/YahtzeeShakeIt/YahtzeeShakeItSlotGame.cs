/*
 * Runs a five-reel, three-row line game with a main and a free-spins reel set, plus two dice
 * features driven by the math model. When a wild lands, a wild-dice round queued before the lines
 * pay sets iWildMultiplier. The reel set reads that value through delegates and applies it only to
 * lines holding a wild, and the spin reset puts it back to 1. Three or more bonus symbols queue a
 * dice round after the lines pay: a small state machine that waits for a touch, rolls, and finally
 * stores a free-spin count and a credit award on the current bonus entry. Both rounds pace
 * themselves with the queued actions of one hidden timer sprite, and ending the dice round either
 * adds free spins or queues a free-spins round.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.YahtzeeShakeIt
{
    /// <summary>
    /// Five reels of three rows on the game's paylines, filled from the math's main or free strips.
    /// A wild on the reels rolls the wild dice: two dice add up to the multiplier of the lines the
    /// wild pays on, and when the math forces a third die it adds or multiplies in the order the
    /// math draws. Three or more bonus symbols start the dice bonus: the player touches the cup,
    /// the dice not kept are rolled from the math, the dice of the face shown most (two or more)
    /// are kept, up to three rolls or until all five are kept; the kept dice and the rolls taken
    /// give the math's free spins, a Yahtzee also pays the progressive and no match pays the
    /// chance award. The reading of the wild dice and of the awards is made for this build.
    /// </summary>
    public class YahtzeeShakeItSlotGame : HydraReelSlotGame
    {
        private const int REEL_COUNT = 5;
        private const int ROW_COUNT = 3;
        private const int SYMBOL_COUNT = 11;
        private const int DICE_COUNT = 5;
        /// <summary>
        /// Caps the rolls of a dice round. ShowTouchTheCup indexes its voice samples by the rolls
        /// already taken (0 to 2), so that sample array needs this many entries.
        /// </summary>
        private const int ROLLS_PER_BONUS = 3;

        // the bonus rounds' ids
        private const int BONUS_ID_WILD_DICE = 1;
        private const int BONUS_ID_DICE_BONUS = 2;
        /// <summary>
        /// Used only for the round EndDiceBonus queues. InitBonus and UpdateBonus have no branch
        /// for it, so that round runs on the base class's handling alone.
        /// </summary>
        private const int BONUS_ID_FREE_SPINS = 3;

        // the dice bonus's steps
        private const int DICE_STEP_TOUCH_CUP = 0;
        private const int DICE_STEP_ROLLING = 1;
        private const int DICE_STEP_AWARD = 2;
        /// <summary>
        /// UpdateDiceBonus has no case for this step, so once EndDiceBonus sets it, the dice round
        /// takes no further action on updates.
        /// </summary>
        private const int DICE_STEP_DONE = 3;

        /// <summary>
        /// Midpoint shared by the full-screen sprites, and also by the wild-dice operator, which is
        /// re-centred after its animation is swapped.
        /// </summary>
        private static readonly PhantomPoint _CENTER = new PhantomPoint(0.5f, 0.5f);

        private YahtzeeShakeItAssetMap pAssetMap_YSI;

        /// <summary>
        /// Built from the asset map for the main and free reel sets; both lists get the same pays
        /// and the same wild and bonus flags.
        /// </summary>
        private HydraSymbol[] pSymbols_Main;
        private HydraSymbol[] pSymbols_Free;

        private PhantomSprite pSprite_Background;
        private PhantomSprite pSprite_ReelFrame;
        private PhantomSprite pSprite_WildDice;
        private PhantomSprite pSprite_WildOperator;
        private PhantomSprite pSprite_BonusBackground;
        private PhantomSprite pSprite_PressCup;
        private PhantomSprite pSprite_CupShake;
        private PhantomSprite[] pSprites_Dice;
        private PhantomSprite pSprite_Message;
        /// <summary>
        /// This sprite is never drawn. It carries queued sounds and wait actions, and
        /// ActionsComplete on it tells the wild-dice and dice rounds when to move on. Because it is
        /// created with the field, it is never null, unlike the sprites made in InitPhantomSprites.
        /// </summary>
        private PhantomSprite pSprite_Timer = new PhantomSprite();

        // the multiplier the wild dice gave this spin (1 without them)
        private int iWildMultiplier = 1;

        /// <summary>
        /// The current step of the dice round, one of the DICE_STEP values; UpdateDiceBonus
        /// switches on it.
        /// </summary>
        private int iDiceStep;
        /// <summary>
        /// Rolls taken so far this round, 0 before the first. It is counted up before the dice are
        /// drawn, so it reads 1 during the first roll's display.
        /// </summary>
        private int iRollCount;
        /// <summary>
        /// The face the round keeps, or -1 while no face has shown on two dice; once set, it stays
        /// for the rest of the round.
        /// </summary>
        private int iKeptFace;
        /// <summary>
        /// Faces from the latest roll. Kept dice hold their old faces, since only unkept slots are
        /// redrawn.
        /// </summary>
        private int[] iDiceFaces = new int[DICE_COUNT];
        /// <summary>
        /// Cleared by InitDiceBonus and set by RollDice for every die that shows the kept face.
        /// </summary>
        private bool[] bDiceKept = new bool[DICE_COUNT];

        public YahtzeeShakeItSlotGame() : base()
        {
        }

        public override string GetSlotName()
        {
            return "Yahtzee Shake It";
        }

        /// <summary>
        /// Its asset map holds no help pages: the pay table's pages come on demand from the game's
        /// folder on the streaming asset server.
        /// </summary>
        protected override HydraPaychart GetNewHydraPaychart()
        {
            return new HydraOnDemandPaychart("YahtzeeShakeIt");
        }

        #region Initialization
        protected override void InitializeAssetMaps()
        {
            // The asset map is built over the shared atlas after the base maps; every later init
            // step reads it through pAssetMap_YSI.
            base.InitializeAssetMaps();
            pAssetMap_YSI = new YahtzeeShakeItAssetMap(atlas);
            assetMapManager.Add(pAssetMap_YSI);
        }

        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();
            m_iBetPerLine = CONFIG_defaultBetPerLine;
        }

        public override void InitMathModel()
        {
            base.InitMathModel();
            // The loader must be attached before InitMathVars reads the game's math data. This
            // model is later cast both to YahtzeeShakeItMathModel for the dice calls and to
            // HydraPhantomMathModel for the reel probabilities, so it must be both types.
            mathModel = new YahtzeeShakeItMathModel();
            mathModel.SetMathLoader(pAssetMap_YSI.mathLoader_Game);
            mathModel.InitMathVars();
        }

        public override void InitPaylineRenderer()
        {
            base.InitPaylineRenderer();
            // Every line of the game's payline file is bet.
            m_iNumberOfPaylines = pAssetMap_YSI._PaylineConfigData_Paylines.GetPaylineShapes().Length;
            // InitReelSet passes this count to each reel set. For example, a payline file with 30
            // shapes makes 30 lines, all of them bet.
            m_iPaylinesBetCount = m_iNumberOfPaylines;
        }

        protected override void InitSymbolLists()
        {
            base.InitSymbolLists();
            pSymbols_Main = pAssetMap_YSI.CreateSymbolList(HydraReelSlotConstants.REEL_SET_INDEX_MAIN);
            pSymbols_Free = pAssetMap_YSI.CreateSymbolList(HydraReelSlotConstants.REEL_SET_INDEX_FREE);

            // Both lists get the same treatment: pays for ids 0 to SYMBOL_COUNT - 1 from the math,
            // wild behaviour on the wild, and the bonus marked as not wild and as a bonus symbol.
            // Each list must hold at least SYMBOL_COUNT symbols, or the indexing throws.
            foreach (HydraSymbol[] syms in new HydraSymbol[][] { pSymbols_Main, pSymbols_Free })
            {
                for (int i = 0; i < SYMBOL_COUNT; i++)
                {
                    syms[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));
                }
                syms[(int)YahtzeeShakeItSlotEnums.SYMBOLS.SYM_WILD].SetWildBehavior(true, true);
                syms[(int)YahtzeeShakeItSlotEnums.SYMBOLS.SYM_BONUS].SetWildBehavior(false, false);
                syms[(int)YahtzeeShakeItSlotEnums.SYMBOLS.SYM_BONUS].SetIsBonusSymbol(true);
            }
        }

        protected override void InitReelSets()
        {
            base.InitReelSets();
            HydraPhantomMathModel hydraMath = (HydraPhantomMathModel)mathModel;
            PaylineConfigData paylines = pAssetMap_YSI._PaylineConfigData_Paylines;

            // Main is built before free; both sets share the payline shapes and colors, and each
            // gets its own symbols and reel probabilities. ActivateReelSet and
            // HandleReelLandedEvent find a set by its list position, so each set id must equal the
            // position its set is added at.
            InitReelSet(HydraReelSlotConstants.REEL_SET_INDEX_MAIN, m_iBetPerLine, pSymbols_Main, paylines.GetPaylineShapes(), paylines.GetPaylineColors(), hydraMath.GetReelProbsForSet(HydraReelSlotConstants.REEL_SET_INDEX_MAIN));
            InitReelSet(HydraReelSlotConstants.REEL_SET_INDEX_FREE, m_iBetPerLine, pSymbols_Free, paylines.GetPaylineShapes(), paylines.GetPaylineColors(), hydraMath.GetReelProbsForSet(HydraReelSlotConstants.REEL_SET_INDEX_FREE));
            // The main set starts as the only active and visible set; CalibrateFreeSpins switches
            // to the other one.
            ActivateReelSet(HydraReelSlotConstants.REEL_SET_INDEX_MAIN);
        }

        protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
        {
            HydraReelSet reelSet = new HydraReelSet();
            // The three delegates link the set back to this game. Each landed reel chains the next
            // stop, and payouts ask this game for the multiplier and for whether a given line
            // takes it.
            reelSet.AttachHandleReelLandedEventDelegate(new HydraReelSet.DelegateHandleReelLandedEvent(HandleReelLandedEvent));
            reelSet.AttachGetMultiplierForPayoutDelegate(new HydraReelSet.DelegateGetMultiplierForPayout(GetMultiplierForPayout));
            reelSet.AttachPaylineUsesMultiplierForPayoutDelegate(new HydraReelSet.DelegatePaylineUsesMultiplierForPayout(PaylineUsesMultiplierForPayout));
            reelSet.SetReelSetID(reelSetID);
            reelSet.SetBetPerLine(betPerLine);
            reelSet.SetPaylinesBetCount(m_iPaylinesBetCount);
            reelSet.AttachPaylineShapes(paylines);
            reelSet.AttachPaylineColors(paylineColors);

            for (int i = 0; i < REEL_COUNT; i++)
            {
                // reelProbs must hold an entry for each of the five reels; every reel has three
                // rows and sits at the rect GetRectForReel returns for it.
                HydraSlotReel reel = new HydraSlotReel(i, symbols, reelProbs[i], ROW_COUNT, GetRectForReel(i), true);
                reel.SetReelStopSound(pAssetMap_YSI.sample_reelstop4);
                reelSet.Add(reel);
            }

            YahtzeeShakeItPaylineRenderer pRenderer = new YahtzeeShakeItPaylineRenderer(pAssetMap_YSI.aeComps_Symbols, null, pAssetMap_YSI.SetupPayboxAnimations(), assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable);
            pRenderer.SymbolRect = GetSymbolRect();
            // The renderer is clipped to the five reels: starting at reel 0's corner, five symbol
            // widths across and one reel tall. For example, symbols 140 wide give a clip 700 wide.
            pRenderer.ClipRect = new PhantomRect(GetRectForReel(0).x, GetRectForReel(0).y, GetSymbolRect().w * REEL_COUNT, GetRectForReel(0).h);
            reelSet.AttachPaylineRenderer(pRenderer);

            // Init runs once the reels and the renderer are attached; the set is then appended to
            // pListReelSets, where its position serves as its lookup key.
            reelSet.Init();
            pListReelSets.Add(reelSet);
        }

        /// <summary>The coord file's symbol cell is the first reel's top row; the reels stand side by side.</summary>
        private PhantomRect GetSymbolRect()
        {
            return pAssetMap_YSI.Coords.GetRect((int)YahtzeeShakeItCoords.ID.BG_REEL_SYMBOL);
        }

        private PhantomRect GetRectForReel(int iReel)
        {
            PhantomRect symbolRect = GetSymbolRect();
            // Reel i starts i symbol widths to the right of the symbol cell and is three cells
            // tall. For example, a cell at x 100 that is 140 wide and 120 tall puts reel 2 at x
            // 380 with a height of 360.
            return new PhantomRect(symbolRect.x + symbolRect.w * iReel, symbolRect.y, symbolRect.w, symbolRect.h * ROW_COUNT);
        }

        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();
            // The main and free reel plates both use the base white box; the game's own background
            // and frame are drawn over it in RenderReelPlateLayer.
            reelPlateDrawable = assetMap_HydraBase.pTexture_whiteBox;
            freeSpinReelPlateDrawable = assetMap_HydraBase.pTexture_whiteBox;
        }

        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();
            pSprite_Background = pAssetMap_YSI.CreateSprite(pAssetMap_YSI.string_BKG_BG, 0, _CENTER, 1f);
            pSprite_ReelFrame = pAssetMap_YSI.CreateSprite(pAssetMap_YSI.string_ReelFrame, 0, _CENTER, 1f);
            pSprite_WildDice = pAssetMap_YSI.CreateSprite("WildMulti_DiceEnter", 0, _CENTER);
            pSprite_WildOperator = pAssetMap_YSI.CreateSprite("WildMulti_Plus", 0, _CENTER);
            pSprite_BonusBackground = pAssetMap_YSI.CreateSprite("Bonus_Bkg", 0, _CENTER);
            pSprite_PressCup = pAssetMap_YSI.CreateSprite("Bonus_PressCup", 0, _CENTER);
            pSprite_CupShake = pAssetMap_YSI.CreateSprite("Bonus_PressCup_Shake", 0, _CENTER);

            // The asset map must supply at least DICE_COUNT landed-die animations. Die i is placed
            // at x = 0.3 + 0.1 × i, so the five dice sit from 0.3 to 0.7, all at 0.55.
            AnimatingAEComposition[] landedDice = pAssetMap_YSI.GetLandedDiceAnimations();
            pSprites_Dice = new PhantomSprite[DICE_COUNT];
            for (int i = 0; i < DICE_COUNT; i++)
            {
                pSprites_Dice[i] = PhantomSpriteFactory.CreateAnimatingAECompSprite(landedDice[i], new PhantomPoint(0.3f + 0.1f * i, 0.55f), 0f);
            }
            // Starts empty; the dice rounds later set its text to the wild-dice sum, the rolled
            // faces, the prompt and the award.
            pSprite_Message = PhantomSpriteFactory.CreateFontSprite(pAssetMap_YSI._font_CommonFont, new PhantomPoint(0.5f, 0.3f), 0f, string.Empty, 0.8f);
        }

        public override void InitCelebrations()
        {
            base.InitCelebrations();
            // The seven win levels are paired by index with the seven count-up durations, so both
            // arrays must change together; for example, the level at index 2 goes with 4990.
            int[] iWinLevels = new int[] { 0, 10, 50, 100, 200, 2000, 10000 };
            float[] fDurationsInMs = new float[] { 1000, 2000, 4990, 5500, 7000, 11000, 16000 };
            pSlotCelebrationManager = new HydraSlotCelebrations(m_bShowAsCash);
            pSlotCelebrationManager.SetWinAmountsAndCountupDurations(iWinLevels, fDurationsInMs);
            pSlotCelebrationManager.InitBaseSamples(pAssetMap_YSI.samples_Bangups, pAssetMap_YSI.samples_Stingers);
            pSlotCelebrationManager.SetDoesBangupLoop(true);
            // Only the first entry of each free-spin sample array is used.
            pSlotCelebrationManager.InitFreeSpinSamples(pAssetMap_YSI.samples_FreeSpinSamples[0], pAssetMap_YSI.samples_FreeSpinBangups[0], pAssetMap_YSI.samples_FreeSpinOutros[0]);
        }

        public override PhantomSample GetIntroMusic()
        {
            return pAssetMap_YSI.sample_YAHTZEE_TOUCH_TO_START;
        }

        public override PhantomSample GetStoryboardMusicSample()
        {
            return pAssetMap_YSI.sample_YAHTZEE_NORVATIXS;
        }
        #endregion

        #region Reels
        private void ActivateReelSet(int iSetID)
        {
            // The set at iSetID ends up as the only one that is active, visible and broadcasting
            // lines. An id that matches no position turns every set off.
            for (int i = 0; i < pListReelSets.Size(); i++)
            {
                bool bActive = (i == iSetID);
                pListReelSets.At(i).SetIsActive(bActive);
                pListReelSets.At(i).SetIsVisible(bActive);
                pListReelSets.At(i).SetDoBroadcastLineInfo(bActive);
            }
        }

        private int GetAppropriateReelSet()
        {
            // Free spins count symbols on the free set and base spins on the main set; both bonus
            // checks use this, and so does EndDiceBonus when adding its award line.
            return m_bDoingFreeSpins ? HydraReelSlotConstants.REEL_SET_INDEX_FREE : HydraReelSlotConstants.REEL_SET_INDEX_MAIN;
        }

        /// <summary>Each reel that lands stops the next.</summary>
        public override void HandleReelLandedEvent(int reelSetID, int reelID)
        {
            base.HandleReelLandedEvent(reelSetID, reelID);
            // Reel i landing stops reel i+1 after 250, or with no delay when insta spins are on,
            // so the reels stop left to right; the last reel, 4, stops nothing.
            if (reelID < REEL_COUNT - 1)
            {
                pListReelSets.At(reelSetID).StopReel(reelID + 1, bInstaSpinsEnabled ? 0f : 250f);
            }
        }

        public override void CalibrateFreeSpins()
        {
            base.CalibrateFreeSpins();
            // Entering free spins switches to the free reel set and starts their music;
            // CalibrateNormalSpins does the reverse.
            ActivateReelSet(HydraReelSlotConstants.REEL_SET_INDEX_FREE);
            pSlotCelebrationManager.StartFreeSpinMusic();
        }

        public override void CalibrateNormalSpins()
        {
            base.CalibrateNormalSpins();
            pSlotCelebrationManager.StopFreeSpinMusic(250f);
            ActivateReelSet(HydraReelSlotConstants.REEL_SET_INDEX_MAIN);
        }

        protected override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();
            // Resets to 1 on every new spin, so a wild multiplier lasts only for the spin whose
            // wild-dice round set it.
            iWildMultiplier = 1;
        }

        public override int GetMultiplierForPayout()
        {
            // Read by the reel set through its delegate when paying a line;
            // PaylineUsesMultiplierForPayout decides which lines it applies to.
            return iWildMultiplier;
        }

        /// <summary>Only the lines a wild pays on take the wild dice's multiplier.</summary>
        public virtual bool PaylineUsesMultiplierForPayout(PhantomArrayList<HydraSymbol> pList_PaylineSymbols, int iPaylineIndex)
        {
            // One wild anywhere in the line's symbols is enough for the line to take the full
            // multiplier; a line with no wild takes none.
            for (int i = 0; i < pList_PaylineSymbols.Size(); i++)
            {
                if (pList_PaylineSymbols.At(i).SymbolIsWild())
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region Bonus rounds
        private BonusInformation NewBonusInformation(int iBonusID, BonusRoundTasks eTask)
        {
            // Both dice rounds and the queued free spins start from this entry: no payline info,
            // no triggered text, no time to show or leave, and a line typed as a bonus win.
            BonusInformation bonusInfo = new BonusInformation();
            bonusInfo.eTaskType = eTask;
            bonusInfo.iUniqueID = iBonusID;
            bonusInfo.bNeedsToShowPaylineInfo = false;
            bonusInfo.bNeedToShowTriggeredText = false;
            bonusInfo.fTimeToShowTriggered = 0f;
            bonusInfo.fTimeToTransitionOutOf = 0f;
            bonusInfo.line.winningLineType = WinningLineTypes.BONUS;
            return bonusInfo;
        }

        /// <summary>A wild on the reels rolls the wild dice before the lines pay.</summary>
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPrePayBonusRoundsToQueue(theQueue);
            // A single wild on the current set queues the wild-dice round. It is queued before the
            // pay, so iWildMultiplier is already set when the lines pay.
            if (GetNumberOfSymbols(GetAppropriateReelSet(), (int)YahtzeeShakeItSlotEnums.SYMBOLS.SYM_WILD, false) > 0)
            {
                AddBonusToQueue(NewBonusInformation(BONUS_ID_WILD_DICE, BonusRoundTasks.BONUS), theQueue);
            }
        }

        /// <summary>Three or more bonus symbols start the dice bonus after the lines pay.</summary>
        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPostPayBonusRoundsToQueue(theQueue);
            // Three or more bonus symbols queue the dice round after the pay, with
            // bAddBonusOnlyPayoutEvent set on its entry.
            if (GetNumberOfSymbols(GetAppropriateReelSet(), (int)YahtzeeShakeItSlotEnums.SYMBOLS.SYM_BONUS, true) >= 3)
            {
                BonusInformation bonusInfo = NewBonusInformation(BONUS_ID_DICE_BONUS, BonusRoundTasks.BONUS);
                bonusInfo.bAddBonusOnlyPayoutEvent = true;
                AddBonusToQueue(bonusInfo, theQueue);
            }
        }

        public override void InitBonus()
        {
            base.InitBonus();
            // The bonus win is cleared for every round, and the round's setup is chosen by its id;
            // other ids, such as free spins, get only the base setup.
            m_i64BonusWinAmount = 0;
            if (GetCurrentBonusID() == BONUS_ID_WILD_DICE)
            {
                InitWildDice();
            }
            else if (GetCurrentBonusID() == BONUS_ID_DICE_BONUS)
            {
                InitDiceBonus();
            }
        }

        public override void UpdateBonus()
        {
            base.UpdateBonus();
            if (GetCurrentBonusID() == BONUS_ID_WILD_DICE)
            {
                // The wild-dice round waits out the timer's queued show time (1500, or 5 with
                // insta spins), then fades its sprites and hands back to the payout.
                if (pSprite_Timer.ActionsComplete())
                {
                    float fTime = PhantomUtil.PhantomGetTimeMS();
                    pSprite_WildDice.QueueFade(fTime, 0f, 250f);
                    pSprite_WildOperator.QueueFade(fTime, 0f, 250f);
                    pSprite_Message.QueueFade(fTime, 0f, 250f);
                    CheckPayoutStatus();
                }
            }
            else if (GetCurrentBonusID() == BONUS_ID_DICE_BONUS)
            {
                UpdateDiceBonus();
            }
        }

        /// <summary>
        /// Two dice add up to the multiplier; a forced third die adds to or multiplies it in the
        /// order the math draws ((a + b) x c, or a x b + c).
        /// </summary>
        private void InitWildDice()
        {
            // Two dice are always drawn; the math then decides whether a third joins and in which
            // order they combine. For example, dice 2, 5 and 3 give (2 + 5) × 3 = 21 when adding
            // first, or 2 × 5 + 3 = 13 otherwise; without a third die, they give 7.
            YahtzeeShakeItMathModel math = mathModel as YahtzeeShakeItMathModel;
            float fTime = PhantomUtil.PhantomGetTimeMS();
            int iFirst = math.GetRollOfDie();
            int iSecond = math.GetRollOfDie();
            string sText;

            if (math.ShouldWeDoMultiplierBonus(m_bDoingFreeSpins))
            {
                int iThird = math.GetRollOfDie();
                bool bAddFirst = math.GetAddOrMultiply(m_bDoingFreeSpins);
                iWildMultiplier = bAddFirst ? (iFirst + iSecond) * iThird : iFirst * iSecond + iThird;
                sText = bAddFirst ? "(" + iFirst + " + " + iSecond + ") X " + iThird : iFirst + " X " + iSecond + " + " + iThird;
                // The operator's animation is swapped to plus or times to match the order, then
                // the sprite is re-centred.
                pSprite_WildOperator.CreateFromAnimatingTileMap(pAssetMap_YSI.GetAeComposition(bAddFirst ? "WildMulti_Plus" : "WildMulti_Multi").Clone() as AnimatingAEComposition);
                pSprite_WildOperator.SetMidPosition(_CENTER);
            }
            else
            {
                iWildMultiplier = iFirst + iSecond;
                sText = iFirst + " + " + iSecond;
            }
            pSprite_Message.SetText(sText + " = " + iWildMultiplier + "X");

            // Insta spins run the same sequence but cut the wait to 5 and play no sound.
            float fShow = bInstaSpinsEnabled ? 5f : 1500f;
            pSprite_WildDice.QueueFade(fTime, 0f, 1f, 1f);
            pSprite_WildDice.QueueStartAnimation(fTime);
            pSprite_WildOperator.QueueFade(fTime, 0f, 1f, 1f);
            pSprite_WildOperator.QueueStartAnimation(fTime);
            pSprite_Message.QueueFade(fTime, 0f, 1f, 1f);
            if (!bInstaSpinsEnabled)
            {
                pSprite_Timer.QueuePlaySound(fTime, pAssetMap_YSI.sample_WILD_SEQUENCE_LONGER);
            }
            // UpdateBonus polls this wait with ActionsComplete to end the round.
            pSprite_Timer.QueueDummyAction(fTime, fShow);
        }

        private void InitDiceBonus()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            // Each round starts with no rolls, no kept face, and all five dice free and faded out.
            iRollCount = 0;
            iKeptFace = -1;
            for (int i = 0; i < DICE_COUNT; i++)
            {
                bDiceKept[i] = false;
                pSprites_Dice[i].SetFadeLevel(0f);
            }
            pSprite_BonusBackground.QueueFade(fTime, 0f, 1f, 250f);
            if (!bInstaSpinsEnabled)
            {
                pSprite_Timer.QueuePlaySound(fTime, pAssetMap_YSI.sample_yahtzee_bonus_triggered);
            }
            // The round opens on the touch step, and the first cup prompt plays sample index 0.
            ShowTouchTheCup(fTime);
        }

        private void ShowTouchTheCup(float fTime)
        {
            iDiceStep = DICE_STEP_TOUCH_CUP;
            pSprite_PressCup.QueueFade(fTime, 0f, 1f, 250f);
            pSprite_Message.SetText("TOUCH THE CUP");
            pSprite_Message.QueueFade(fTime, 0f, 1f, 250f);
            if (!bInstaSpinsEnabled)
            {
                // iRollCount is 0, 1 or 2 here, because the round ends after the third roll, so
                // the sample is chosen by the roll about to be taken.
                pSprite_Timer.QueuePlaySound(fTime, pAssetMap_YSI.sample_NR_TOUCH_THE_CUP[iRollCount]);
            }
        }

        private void UpdateDiceBonus()
        {
            switch (iDiceStep)
            {
                case DICE_STEP_TOUCH_CUP:
                    // A released mouse button rolls the dice; with insta spins, the roll happens
                    // on the next update without any input.
                    if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
                    {
                        RollDice();
                    }
                    break;
                case DICE_STEP_ROLLING:
                    if (pSprite_Timer.ActionsComplete())
                    {
                        // The round ends when all five dice are kept or the third roll is done;
                        // otherwise the cup is offered again. For example, a pair on roll 1 plus
                        // two more matches on roll 2 leaves one die free for roll 3.
                        if (CountKeptDice() == DICE_COUNT || iRollCount == ROLLS_PER_BONUS)
                        {
                            ShowDiceBonusAward();
                        }
                        else
                        {
                            ShowTouchTheCup(PhantomUtil.PhantomGetTimeMS());
                        }
                    }
                    break;
                case DICE_STEP_AWARD:
                    if (pSprite_Timer.ActionsComplete())
                    {
                        EndDiceBonus();
                    }
                    break;
            }
        }

        /// <summary>
        /// The dice not kept take the math's rolls; the face shown most on two dice or more is the
        /// one kept (once chosen, later rolls keep the dice that match it).
        /// </summary>
        private void RollDice()
        {
            YahtzeeShakeItMathModel math = mathModel as YahtzeeShakeItMathModel;
            float fTime = PhantomUtil.PhantomGetTimeMS();
            int i;

            // The count goes up before the dice are drawn, so the award and the next prompt see
            // the number of rolls taken including this one.
            iRollCount++;
            for (i = 0; i < DICE_COUNT; i++)
            {
                // Only free dice take new rolls, drawn in die order; kept dice keep their faces.
                if (!bDiceKept[i])
                {
                    iDiceFaces[i] = math.GetRollOfDie();
                }
            }
            if (iKeptFace < 0)
            {
                // A face needs at least two dice to be kept, because the count starts at 1 and
                // must be beaten. Ties go to the face of the lowest-indexed die, so 2 2 5 5 1
                // keeps 2. With no pair, no face is kept and the next roll redraws all five dice.
                int iBestCount = 1;
                for (i = 0; i < DICE_COUNT; i++)
                {
                    int iCount = CountFace(iDiceFaces[i]);
                    if (iCount > iBestCount)
                    {
                        iBestCount = iCount;
                        iKeptFace = iDiceFaces[i];
                    }
                }
            }
            string sFaces = string.Empty;
            for (i = 0; i < DICE_COUNT; i++)
            {
                // Every die showing the kept face is held, including dice just rolled; for
                // example, kept face 3 with faces 3 3 6 3 1 holds dice 0, 1 and 3.
                if (iDiceFaces[i] == iKeptFace)
                {
                    bDiceKept[i] = true;
                }
                sFaces += (i > 0 ? " " : string.Empty) + iDiceFaces[i];
                pSprites_Dice[i].QueueFade(fTime, 0f, 1f, 1f);
                pSprites_Dice[i].QueueStartAnimation(fTime);
            }

            iDiceStep = DICE_STEP_ROLLING;
            pSprite_PressCup.QueueFade(fTime, 0f, 250f);
            pSprite_Message.SetText(sFaces);
            if (!bInstaSpinsEnabled)
            {
                pSprite_CupShake.QueueFade(fTime, 0f, 1f, 1f);
                pSprite_CupShake.QueueStartAnimation(fTime);
                pSprite_CupShake.QueueFade(fTime + 1000f, 1f, 0f, 250f);
                pSprite_Timer.QueuePlaySound(fTime, pAssetMap_YSI.sample_yahtzee_dice_shake);
                // The kept count is either 0 or at least 2, since a face is chosen only when two
                // dice show it. This second sound, a second after the shake, therefore marks
                // either a lock or a roll with nothing held.
                pSprite_Timer.QueuePlaySound(fTime + 1000f, CountKeptDice() >= 2 ? pAssetMap_YSI.sample_BASEGAME_DICE_LOCK : pAssetMap_YSI.sample_BONUS_CHEERS_LOW);
            }
            // The rolling step waits on this timer before UpdateDiceBonus checks whether the round
            // is over.
            pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 5f : 1500f);
        }

        private int CountFace(int iFace)
        {
            int iCount = 0;
            for (int i = 0; i < DICE_COUNT; i++)
            {
                if (iDiceFaces[i] == iFace)
                {
                    iCount++;
                }
            }
            return iCount;
        }

        private int CountKeptDice()
        {
            int iCount = 0;
            for (int i = 0; i < DICE_COUNT; i++)
            {
                if (bDiceKept[i])
                {
                    iCount++;
                }
            }
            return iCount;
        }

        /// <summary>
        /// The kept dice and the rolls taken give the math's free spins; a Yahtzee also pays the
        /// progressive, and a bonus with no match pays the chance award (both times the line bet).
        /// </summary>
        private void ShowDiceBonusAward()
        {
            YahtzeeShakeItMathModel math = mathModel as YahtzeeShakeItMathModel;
            float fTime = PhantomUtil.PhantomGetTimeMS();
            // iMatched is 0 when no face was ever kept, otherwise 2 to 5; the math turns it and
            // the rolls taken into a number of free spins.
            int iMatched = CountKeptDice();
            int iSpins = math.GetFreeSpinCount(iMatched, iRollCount);
            PhantomSample pConclusion = pAssetMap_YSI.sample_BONUS_CONCLUSION_2OAK;

            m_i64BonusWinAmount = 0;
            if (iMatched == DICE_COUNT)
            {
                // The cast to long makes the multiply happen in 64 bits; for example, a
                // progressive of 500 at 2 per line adds 1000. Five matched on the first roll gets
                // its own conclusion sound.
                m_i64BonusWinAmount += (long)math.GetProgressiveWinAmount() * m_iBetPerLine;
                pConclusion = iRollCount == 1 ? pAssetMap_YSI.sample_BONUS_CONCLUSION_NATURAL_YAHTZEE : pAssetMap_YSI.sample_BONUS_CONCLUSION_YAHTZEE;
            }
            else if (iMatched == 4)
            {
                pConclusion = pAssetMap_YSI.sample_BONUS_CONCLUSION_4OAK;
            }
            else if (iMatched == 3)
            {
                pConclusion = pAssetMap_YSI.sample_BONUS_CONCLUSION_3OAK;
            }
            // No free spins means the chance award is added. It stacks on the progressive if five
            // dice matched but the math gives no spins.
            if (iSpins <= 0)
            {
                m_i64BonusWinAmount += (long)math.GetChanceAward() * m_iBetPerLine;
                pConclusion = pAssetMap_YSI.sample_BONUS_CONCLUSION_CHANCE;
            }

            // The spin count is stored on the current bonus entry so that EndDiceBonus can read it
            // back after the award wait.
            BonusInformation bonusInfo = m_CurrentBonusStack.Last();
            bonusInfo.iFreeSpinCount = iSpins;
            pSprite_Message.SetText(iSpins > 0 ? iSpins + " FREE SPINS" : "CHANCE " + m_i64BonusWinAmount);
            iDiceStep = DICE_STEP_AWARD;
            if (!bInstaSpinsEnabled)
            {
                pSprite_Timer.QueuePlaySound(fTime, pConclusion);
            }
            // The award shows for 2000 (5 with insta spins) before UpdateDiceBonus ends the round.
            pSprite_Timer.QueueDummyAction(fTime, bInstaSpinsEnabled ? 5f : 2000f);
        }

        /// <summary>
        /// The award is paid as the bonus's line; the free spins start after it (or, in free spins,
        /// are added to the ones left).
        /// </summary>
        private void EndDiceBonus()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            BonusInformation bonusInfo = m_CurrentBonusStack.Last();
            int iSpins = bonusInfo.iFreeSpinCount;

            iDiceStep = DICE_STEP_DONE;
            pSprite_BonusBackground.QueueFade(fTime, 0f, 250f);
            pSprite_Message.QueueFade(fTime, 0f, 250f);
            for (int i = 0; i < DICE_COUNT; i++)
            {
                pSprites_Dice[i].QueueFade(fTime, 0f, 250f);
            }

            // The award always goes on the bonus's line, but the line is added to the current reel
            // set's wins only when the award is above zero.
            bonusInfo.line.creditsWon = m_i64BonusWinAmount;
            if (m_i64BonusWinAmount > 0)
            {
                pListReelSets.At(GetAppropriateReelSet()).AddWinningLine(bonusInfo.line);
            }

            if (iSpins > 0)
            {
                // During free spins, the new spins are added to the running count rather than
                // starting another round. Otherwise, a free-spins round is queued on the relevant
                // task queue with a 1000 triggered wait.
                if (m_bDoingFreeSpins)
                {
                    AdjustNumberOfFreeSpins(iSpins, true);
                }
                else
                {
                    BonusInformation freeSpins = NewBonusInformation(BONUS_ID_FREE_SPINS, BonusRoundTasks.FREE_SPINS);
                    freeSpins.m_bUsePayoutTaskQueue = true;
                    freeSpins.iFreeSpinCount = iSpins;
                    freeSpins.fTimeToShowTriggered = bInstaSpinsEnabled ? 5f : 1000f;
                    AddBonusToQueue(freeSpins, GetRelevantTaskQueue());
                }
            }
            // Handing back to the payout comes last, once the award line and any free spins are in
            // place.
            CheckPayoutStatus();
        }
        #endregion

        #region Updating and drawing
        public override void UpdateGameObjects()
        {
            base.UpdateGameObjects();
            // The timer is updated first so its queued sounds and waits advance each frame, even
            // though it is not in the sprite list.
            pSprite_Timer.Update();
            foreach (PhantomSprite sprite in GetGameSprites())
            {
                sprite.Update();
            }
        }

        private PhantomSprite[] GetGameSprites()
        {
            // A new array is built on each call. Background and reel frame must stay first,
            // because RenderGameOverlay skips the first two and they are drawn only in
            // RenderReelPlateLayer. The dice sprites must already exist, so InitPhantomSprites has
            // to have run.
            return new PhantomSprite[] { pSprite_Background, pSprite_ReelFrame, pSprite_WildDice, pSprite_WildOperator, pSprite_BonusBackground, pSprite_PressCup, pSprite_CupShake,
                pSprites_Dice[0], pSprites_Dice[1], pSprites_Dice[2], pSprites_Dice[3], pSprites_Dice[4], pSprite_Message };
        }

        public override void RenderReelPlateLayer()
        {
            base.RenderReelPlateLayer();
            pSprite_Background.Draw();
            pSprite_ReelFrame.Draw();
        }

        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();
            PhantomSprite[] sprites = GetGameSprites();
            // Starting at 2 skips the background and reel frame, which the reel plate layer draws
            // under the reels.
            for (int i = 2; i < sprites.Length; i++)
            {
                sprites[i].Draw();
            }
        }

        public override void RenderBonusRound()
        {
            base.RenderBonusRound();
            RenderGameLayers();
        }
        #endregion
    }
}
