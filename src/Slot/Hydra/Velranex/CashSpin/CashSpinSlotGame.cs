/*
 * Runs a five-reel, three-row ways-pay slot with two reel sets: set 0 for base spins and set 1 for
 * free spins. CalibrateNormalSpins and CalibrateFreeSpins switch between them, and
 * GetAppropriateReelSet picks the live one by m_bDoingFreeSpins. After a spin,
 * SetupPostSpinVariables flags a wheel trigger, and AddPrePayBonusRoundsToQueue queues either the
 * pick-a-bag round or the wheel round, plus free spins when the wheel lands on value 0. InitBonus
 * and UpdateBonus route each queued round by its unique ID into matching Init/Update pairs. Those
 * pairs step through timed states on pSprite_BonusTimer and finish by calling CheckPayoutStatus.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.CashSpin
{
    public class CashSpinSlotGame : HydraReelSlotGame
    {
        // The wheel value of the free games wedge, and the symbol mask's offset as a fraction of a reel.
        protected const int SC_JACKPOT_FREE_GAMES = 0;
        /// <summary>
        /// Scales the reel width and height in GetRectForReel to shift each reel rect up and left.
        /// At 0.0 the shift is zero, so reel rects come straight from the coordinate loader.
        /// </summary>
        protected const float Phantom_UV_SymbolMask_OffsetPercentage = 0.0f;

        /// <summary>
        /// Both asset maps are built in InitializeAssetMaps, and nearly every later Init step reads
        /// textures, samples, fonts and coordinates from them, so asset-map setup has to come
        /// first.
        /// </summary>
        protected CashSpinAssetMap assetMap_CashSpin;
        protected HydraVelranexAssetMap assetMap_VelranexBase;

        //Sprites/////////////////////////////////////////////////////////
        //Animations
        protected PhantomSprite pSprite_BaseGameTimer;
        /// <summary>
        /// The three timer sprites get no texture. They serve only as timelines for queued sounds
        /// and dummy actions, and the code checks ActionsComplete on them to pace the bonus states.
        /// </summary>
        protected PhantomSprite pSprite_BonusTimer;

        //Graphics
        protected PhantomSprite pSprite_CashSpinLogo;
        protected PhantomSprite pSprite_BSReelFrame;
        protected PhantomSprite pSprite_FSReelFrame;
        protected PhantomSprite pSprite_FSHeader;
        protected PhantomSprite pSprite_WaysToWin;
        protected PhantomSprite pSprite_PickABagBackground;
        protected PhantomSprite pSprite_MoneyBagsBonusTitle;
        protected PhantomSprite pSprite_PickText;
        protected PhantomSprite pSprite_AText;
        protected PhantomSprite pSprite_PrizeText;
        protected PhantomSprite pSprite_IdleAnimationTimer;
        protected PhantomSprite pSprite_MoneyBagPrize;
        protected PhantomSprite pSprite_WhiteFlash;
        protected PhantomSprite pSprite_USpin;

        //input
        protected PhantomSprite[] pSprites_MoneyBags = new PhantomSprite[PickemBonusConstants.NUM_OF_MONEY_BAGS];
        /// <summary>
        /// One text sprite per bag shows that bag's prize. Index i lines up with
        /// pSprites_MoneyBags[i], pButtons_MoneyBags[i] and prizeValues[i], so the chosen bag's
        /// amount can be placed over its own reveal slot.
        /// </summary>
        protected PhantomSprite[] pSprites_MoneyBagRevealFonts = new PhantomSprite[PickemBonusConstants.NUM_OF_MONEY_BAGS];

        /// <summary>
        /// Counts money bags already given an anticipation sound this spin. HandleReelLandedEvent
        /// uses it to require bags on consecutive reels, and ResetSpinBasedVariables clears it.
        /// </summary>
        protected int iNumberOfMoneyBagsLanded = 0;
        /// <summary>
        /// Counts bonus symbols already given an anticipation sound this spin. It also indexes
        /// pSamples_Anticipations, so each further landing plays the next sample.
        /// </summary>
        protected int iNumberOfBonusSymbolsLanded = 0;
        protected int iNumberOfReels = 0;
        protected int iNumberOfRows = 0;

        /// <summary>
        /// Main and free-spin symbol arrays are built as separate instances in InitSymbolLists, so
        /// flags set on one reel set's symbols do not carry over to the other.
        /// </summary>
        public HydraSymbol[] pSymbols_Main = new HydraSymbol[PickemBonusConstants.NUM_OF_SYMBOLS];
        public HydraSymbol[] pSymbols_Free = new HydraSymbol[PickemBonusConstants.NUM_OF_SYMBOLS];

        /// <summary>
        /// Each button's event ID is its bag index. All of them share HandleMoneybagButton through
        /// the palette, which stays inactive until the CHOICE state.
        /// </summary>
        protected HydraPhantomButton[] pButtons_MoneyBags = new HydraPhantomButton[PickemBonusConstants.NUM_OF_MONEY_BAGS];
        protected HydraPhantomButtonPalette pPalette_MoneyBags;

        /// <summary>
        /// Counts the displayed win up over time. RenderGameOverlay copies its current value into
        /// pSprite_MoneyBagPrize every frame, and InitMoneyBagBonus resets it.
        /// </summary>
        protected CreditAccumulator PickemCreditAccumulator;

        //Bonus info
        protected int iSelectedMoneyBag = 0;
        /// <summary>
        /// Holds each bag's prize as a multiple of total bet, in shuffled order after
        /// InitMoneyBagBonus. HandleMoneybagButton multiplies the chosen entry by
        /// GetTotalBetAmount(false) to get the win.
        /// </summary>
        protected int[] prizeValues = new int[PickemBonusConstants.NUM_OF_MONEY_BAGS];
        /// <summary>
        /// Holds a PickemBonusConstants.ePickemBonusState as an int. UpdateMoneyBagBonus moves it
        /// INPUT to CHOICE, then REVEAL (set by HandleMoneybagButton), then TRANSITION_OUT and
        /// TRANSITION_OUT_2.
        /// </summary>
        protected int m_eSubGameState = 0;

        /// <summary>
        /// Typed alias of mathModel assigned in InitMathModel. InitReelSets reads reel
        /// probabilities through it, so it must be set before the reel sets are built.
        /// </summary>
        protected CashSpinMathClass CS_MathClass = null;

        //Track selection
        protected RandomWithoutRepeat RWOR_StoryboardRandomizer = null;
        /// <summary>
        /// Index of the base-game track picked in StartStoryboardMusic. StopStoryboardMusic
        /// range-checks it before fading that sample out.
        /// </summary>
        protected int iCurrentNorvaTixTrack = 0;

        /// <summary>
        /// Set when a money-bag or wheel award was multiplied during free spins. GetBonusPaidText
        /// then switches to the "Bonus Pays at" wording. It is cleared each spin in
        /// ResetSpinBasedVariables.
        /// </summary>
        protected bool bBonusMultiplied = false;

        /// <summary>
        /// Built once in CreateWheelBonus. It is updated and drawn every frame in
        /// RenderGameOverlay, and driven by InitWheelBonus and UpdateWheelBonus while the wheel
        /// round runs.
        /// </summary>
        protected CashSpinWheelBonus pCashSpinWheelBonusRound;
        /// <summary>
        /// Wedge index chosen in AddPrePayBonusRoundsToQueue, either from the math model or from a
        /// cheat. ActivateBonusRound uses it to stop the wheel. A value of -1 means none has been
        /// chosen yet.
        /// </summary>
        protected int iWheelBonusWedgeStop = -1;
        /// <summary>
        /// Value of the chosen wedge from GetWheelValue. Zero is handled as the free games award,
        /// and any other value is multiplied by total bet in InitWheelBonus.
        /// </summary>
        protected int iWheelPrize = 0;

        //Used to track whether the wheel bonus has been triggered
        protected bool bSpinWillTriggerWheelBonus = false;
        protected bool bWonFreeSpinsFromWheel = false;

        //WheelCheats
        protected bool bDoingCheatSpinNext = false;
        /// <summary>
        /// Wedge index used instead of the math model's pick on the next wheel trigger when
        /// bDoingCheatSpinNext is set. Both are consumed together in AddPrePayBonusRoundsToQueue.
        /// </summary>
        protected int iCheatSpin = 0;
        /// <summary>
        /// Running total of free spins awarded in this free-spin session. It is checked against
        /// TOTAL_RETRIGGER_FREE_SPINS_CAP before any retrigger, and
        /// UpdateTransitionOutOfFreeSpinMode clears it.
        /// </summary>
        protected int iTotalNumberOfFreeSpinsWon = 0;

        /// <summary>
        /// When true, AddFreeSpinBonusToQueue awards iNumberOfFreeSpinsToCheat spins instead of
        /// FREE_SPINS_IN_FREE_SPIN_BONUS.
        /// </summary>
        protected bool bCheatNumberOfFreeSpins = false;
        protected int iNumberOfFreeSpinsToCheat = 1;

        /// <summary>
        /// Set when a wheel landing on value 0 during free spins will add spins.
        /// AddPostPayBonusRoundsToQueue then skips the transition out, even when the spin count has
        /// reached zero.
        /// </summary>
        protected bool bHasRetriggered = false;
        
        /// <summary>
        /// Holds whatever GetHandlerFunctionForReelSet last assigned. Only reel set 0 assigns a new
        /// delegate, so any other ID gets back the current value.
        /// </summary>
        public HydraReelSet.DelegateHandleReelLandedEvent handler;
        
        public CashSpinSlotGame() : base()
        {
            
        }
        
        /// <summary>
        /// Maps a bonus unique ID to a stats label. ID 0 gives "Free Spins", and every other ID
        /// gives an empty string.
        /// </summary>
        public static string GetBonusStatsName(int iUniqueID)
        {
            switch (iUniqueID)
            {
                case 0: return "Free Spins"; 
            }
            return String.Empty;
        }

        #region // Base Game Init Functions //
        /// <summary>
        /// Calls the base first and then registers the game's own map and the shared Velranex map
        /// with assetMapManager, both built from the same atlas.
        /// </summary>
        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();

            assetMap_CashSpin = new CashSpinAssetMap(atlas);
            assetMapManager.Add(assetMap_CashSpin);

            assetMap_VelranexBase = new HydraVelranexAssetMap(atlas);
            assetMapManager.Add(assetMap_VelranexBase);
            
        }
        
        /// <summary>
        /// Sets grid size, ways count and bet before assets load, and resets every wheel and
        /// free-spin flag so a new game starts with no pending wheel stop (-1).
        /// </summary>
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            // These dimensions drive the symbol scan in SearchReelsForWheelBonusSymbol, which
            // reads rows 1 through iNumberOfRows on each of iNumberOfReels reels.
            iNumberOfRows = 3;
            iNumberOfReels = 5;
            animatingSymbolCount = 13;

            // The ways count, not paylines. SetPaylinesBetCount later passes this 243 to each reel
            // set.
            m_iNumberOfPaylines = 243;

            m_iPaylinesBetCount = 243;

            //basic bet variables
            m_iBetPerLine = CONFIG_defaultBetPerLine;

            // Repeats the assignments above. Both fields end up with 243 and the default bet per
            // line either way.
            m_iPaylinesBetCount = m_iNumberOfPaylines;
            m_iBetPerLine = CONFIG_defaultBetPerLine;

            // Provides non-repeating track indexes for StartStoryboardMusic, within the bounds of
            // pSamples_BSNorvaTixs.
            RWOR_StoryboardRandomizer = new RandomWithoutRepeat(0, (CashSpinConstants.NUM_OF_SPIN_TRACKS - 1));

            SetFirstNorvaTixDuration(500.0f);

            // Clear any wheel result left from an earlier session so AddPrePayBonusRoundsToQueue
            // starts without a pending trigger.
            bSpinWillTriggerWheelBonus = false;
            bWonFreeSpinsFromWheel = false;
            iWheelBonusWedgeStop = -1;

            iNumberOfMoneyBagsLanded = 0;
            iTotalNumberOfFreeSpinsWon = 0;
        }

        /// <summary>
        /// Runs after assets load because CreateWheelBonus needs textures, samples and coordinates
        /// from assetMap_CashSpin.
        /// </summary>
        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();

            //If Insta-Spins is on
            //  Disable Symbol Rollups
            if (bInstaSpinsEnabled)
            {
                // With insta-spins on, celebration rollups are switched off so results are not
                // held up by win animations.
                pSlotCelebrationManager.SetShowCelebrations(false);
            }
            
            
            // The wheel round is built once here and reused for every wheel trigger.
            // InitWheelBonus only reinitializes and activates it.
            CreateWheelBonus();
        }

        /// <summary>
        /// Builds the help screens: a watermark, three navigation buttons and one page per help
        /// texture. It reads coordinates that InitPaychartCoords has already replaced with the
        /// Velranex layout.
        /// </summary>
        public override void InitPaycharts()
        {
            int i = 0;

            m_pPaychartObject = new HydraPaychart();


            // The help overlay is clipped to the reel plate area returned by the base class.
            m_pPaychartObject.SetPayglassDrawRect(GetReelPlateDrawRect());

            //Water mark on top
            m_pPaychartObject.AddElementTexture(assetMap_VelranexBase.pTexture_HelpInterface,
                pList_HydraPaychartCoords[PaychartImagePositions.POSITION_WATERMARK], 0, true, 1);

            //Navigation Buttons
            m_pPaychartObject.ActivateNavigationButton(NavButtonPositions.PREVIOUS_PAGE,
                assetMap_VelranexBase.pTexture_HelpInterfaceNavigation_Previous,
                pList_HydraPaychartCoords[NavButtonPositions.PREVIOUS_PAGE], pList_HydraPaychartCoords[NavButtonPositions.PREVIOUS_PAGE].Center(), null);

            m_pPaychartObject.ActivateNavigationButton(NavButtonPositions.RETURN_TO_GAME,
                assetMap_VelranexBase.pTexture_HelpInterfaceNavigation_ReturnToGame,
                pList_HydraPaychartCoords[NavButtonPositions.RETURN_TO_GAME], pList_HydraPaychartCoords[NavButtonPositions.RETURN_TO_GAME].Center(), null);

            m_pPaychartObject.ActivateNavigationButton(NavButtonPositions.NEXT_PAGE,
                assetMap_VelranexBase.pTexture_HelpInterfaceNavigation_Next,
                pList_HydraPaychartCoords[NavButtonPositions.NEXT_PAGE], pList_HydraPaychartCoords[NavButtonPositions.NEXT_PAGE].Center(), null);

            //Helppages
            for (i = 0; i < assetMap_CashSpin.pTextures_HelpPage.Length; i++)
            {
                // Pages are added in array order, so the order of the help textures is the order
                // of the pages.
                m_pPaychartObject.AddPaychartPage(assetMap_CashSpin.pTextures_HelpPage[i]);
            }
        }

        /// <summary>
        /// Calls the base first to fill pList_HydraPaychartCoords, then overwrites the watermark
        /// and navigation slots with rects from the Velranex dashboard loader.
        /// </summary>
        protected override void InitPaychartCoords()
        {
            base.InitPaychartCoords();

            //replace the "scale" background with the new one
            pList_HydraPaychartCoords.ReplaceAt(PaychartImagePositions.POSITION_WATERMARK, assetMap_VelranexBase.coordLoader_DASH.GetRect(PaychartImagePositions.P_POSITION_WATERMARK));

            // The three navigation rects replaced here are the same slots InitPaycharts passes to
            // ActivateNavigationButton.
            pList_HydraPaychartCoords.ReplaceAt(NavButtonPositions.PREVIOUS_PAGE, assetMap_VelranexBase.coordLoader_DASH.GetRect(NavButtonPositions.P_PREVIOUS_PAGE));
            pList_HydraPaychartCoords.ReplaceAt(NavButtonPositions.RETURN_TO_GAME, assetMap_VelranexBase.coordLoader_DASH.GetRect(NavButtonPositions.P_RETURN_TO_GAME));
            pList_HydraPaychartCoords.ReplaceAt(NavButtonPositions.NEXT_PAGE, assetMap_VelranexBase.coordLoader_DASH.GetRect(NavButtonPositions.P_NEXT_PAGE));

        }

        /// <summary>
        /// Creates a fresh celebration manager with this game's rollup samples, count-up durations
        /// and free-spin music samples.
        /// </summary>
        public override void InitCelebrations()
        {
            base.InitCelebrations();

            // Eighteen count-up durations in milliseconds, rising from 300 to 40650. They are
            // passed alongside a null win-amount list.
            float[] rollupDurations = new float[]{300.0f, 450.0f, 900.0f, 1200.0f, 1500.0f, 2400.0f, 2800.0f, 3500.0f, 3700.0f, 5400.0f, 6800.0f, 9800.0f, 15500.0f, 22250.0f, 28000.0f, 34000.0f, 39500.0f, 40650.0f};
            
            // This replaces whatever manager the base call created, so everything set on
            // pSlotCelebrationManager must come after this line.
            pSlotCelebrationManager = new HydraSlotCelebrations(m_bShowAsCash);
            pSlotCelebrationManager.InitBaseSamples(assetMap_CashSpin.pSamples_rollup, assetMap_CashSpin.pSamples_rollupSnap);
            // The win thresholds are passed as null, and only the durations come from this game.
            pSlotCelebrationManager.SetWinAmountsAndCountupDurations(null, rollupDurations);
            
            // Free-spin loop, rack and snap samples. The free-spin transitions later start, fade
            // and stop this music through the same manager.
            pSlotCelebrationManager.InitFreeSpinSamples(assetMap_CashSpin.pSample_FGLoop, assetMap_CashSpin.pSample_FGRack, assetMap_CashSpin.pSample_FGSnap);
            pSlotCelebrationManager.SetFreeSpinMusicFadeInDuration(250.0f);
        }

        /// <summary>
        /// Loads the game's math model from its math loader and keeps a typed reference for wheel
        /// values, money-bag prizes and reel probabilities.
        /// </summary>
        public override void InitMathModel()
        {
            base.InitMathModel();

            // Replaces the model the base created. The loader has to be set before InitMathVars
            // reads from it.
            mathModel = new CashSpinMathClass();

            //Init the math model			
            mathModel.SetMathLoader(assetMap_CashSpin.mathLoader_CS);
            // Runs after the loader is attached, because InitMathVars reads its data from that
            // loader.
            mathModel.InitMathVars();

            //Set Local var
            CS_MathClass = mathModel as CashSpinMathClass;
        }
        #endregion

        #region // Cheat Init Functions //
        /// <summary>
        /// Adds cheat hooks: fixed free-spin stops, forced bonus triggers, forced wheel wedges and
        /// a way to end free spins early.
        /// </summary>
        protected override void InitCheatWindow()
        {
            base.InitCheatWindow();

            int i, n = 0;

            // One stop list per reel set (2), each with one stop per reel. The filled values match
            // the stops used by TriggerWheelBonus.
            int[][][] customCheatStops = new int[2][][];

            // The outer loop runs twice, one pass per reel set, and gives each reel a
            // single-element stop array.
            for (i = 0; i < 2; i++)
			{
                customCheatStops[i] = new int[iNumberOfReels][];

                for (n = 0; n < iNumberOfReels; n++)
                {
                    customCheatStops[i][n] = new int[1];
                }

            }

            // Stops for reel set 0, one per reel.
            customCheatStops[0][0][0] = 27;
            customCheatStops[0][1][0] = 14;
            customCheatStops[0][2][0] = 6;
            customCheatStops[0][3][0] = 5;
            customCheatStops[0][4][0] = 13;

            // Reel set 1 gets the same stops as set 0.
            customCheatStops[1][0][0] = 27;
            customCheatStops[1][1][0] = 14;
            customCheatStops[1][2][0] = 6;
            customCheatStops[1][3][0] = 5;
            customCheatStops[1][4][0] = 13;

            // The cheat window uses these stops to fake a free-spin trigger.
            pCheatWindow.ActivateFreeSpinCheat(customCheatStops);
            // The final true passed to each custom cheat is forwarded to the cheat window as is.
            pCheatWindow.AddCustomCheat("Trigger Moneybag Bonus", TriggerMoneybagBonus, true);
            pCheatWindow.AddCustomCheat("Trigger Wheel Bonus", TriggerWheelBonus, true);

            pCheatWindow.AddCustomCheat("Set Minor Jackpot Prize", SetMinorJackpotPrize, true);
            pCheatWindow.AddCustomCheat("Set Major Jackpot Prize", SetMajorJackpotPrize, true);
            pCheatWindow.AddCustomCheat("Set Free Games Prize", SetFreeGamesPrize, true);

            pCheatWindow.AddCustomCheat("Kill Free Spins", KillFreeSpins, true);
        }

        /// <summary>
        /// Places the live reel set at fixed stops and arms it to land there on the next spin.
        /// Either ternary branch gives the same stop, so base and free spins use the same
        /// positions.
        /// </summary>
        void TriggerMoneybagBonus(ButtonEvent e)
        {
            int i;
            int[][] buildReels = new int[5][];           

            buildReels[0] = new int[1];
            buildReels[1] = new int[1];
            buildReels[2] = new int[1];
            buildReels[3] = new int[1];
            buildReels[4] = new int[1];
            // GetAppropriateReelSet picks set 1 during free spins and set 0 otherwise, so the
            // cheat targets whichever set will spin next.
            HydraReelSet hrsCheat = pListReelSets.At(GetAppropriateReelSet());

            // One stop per reel, reels 0 through 4.
            buildReels[0][0] = (m_bDoingFreeSpins) ? 6 : 6;
            buildReels[1][0] = (m_bDoingFreeSpins) ? 42 : 42;
            buildReels[2][0] = (m_bDoingFreeSpins) ? 11 : 11;
            buildReels[3][0] = (m_bDoingFreeSpins) ? 29 : 29;
            buildReels[4][0] = (m_bDoingFreeSpins) ? 0 : 0;

            // Moves each reel to its stop now, so the reels already show the cheat positions
            // before CheatAllReels arms the same stops.
            for (i = 0; i < hrsCheat.GetNumberOfReels(); i++)
            {
                hrsCheat.GetReel(i).SetReelPosition(buildReels[i][0]);
            }

            // The stops are armed here and the reel set is put into cheat mode on the next line,
            // so both calls are needed for the cheat to take effect.
            pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(buildReels);
            // Puts the set into cheat mode so its next spin lands on the stops armed by
            // CheatAllReels.
            pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
        }

        /// <summary>
        /// Same steps as TriggerMoneybagBonus, with the stops also stored in InitCheatWindow's
        /// free-spin cheat.
        /// </summary>
        void TriggerWheelBonus(ButtonEvent e)
        {
            int i;
            int[][] buildReels = new int[5][];

            buildReels[0] = new int[1];
            buildReels[1] = new int[1];
            buildReels[2] = new int[1];
            buildReels[3] = new int[1];
            buildReels[4] = new int[1];
            HydraReelSet hrsCheat = pListReelSets.At(GetAppropriateReelSet());

            // Stops for reels 0 through 4. Either ternary branch gives the same value.
            buildReels[0][0] = (m_bDoingFreeSpins) ? 27 : 27;
            buildReels[1][0] = (m_bDoingFreeSpins) ? 14 : 14;
            buildReels[2][0] = (m_bDoingFreeSpins) ? 6 : 6;
            buildReels[3][0] = (m_bDoingFreeSpins) ? 5 : 5;
            buildReels[4][0] = (m_bDoingFreeSpins) ? 13 : 13;

            for (i = 0; i < hrsCheat.GetNumberOfReels(); i++)
            {
                hrsCheat.GetReel(i).SetReelPosition(buildReels[i][0]);
            }

            pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(buildReels);
            pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
        }

        /// <summary>
        /// The minor, major and free-games cheats differ only in the wedge index they queue. The
        /// next wheel trigger uses that index directly and then clears the flag.
        /// </summary>
        void SetMinorJackpotPrize(ButtonEvent e)
        {
            bDoingCheatSpinNext = true;
            iCheatSpin = 10;

        }

        /// <summary>
        /// Forces wedge index 2 on the next wheel trigger.
        /// </summary>
        void SetMajorJackpotPrize(ButtonEvent e)
        {
            bDoingCheatSpinNext = true;
            iCheatSpin = 2;
        }

        /// <summary>
        /// Forces wedge index 6 on the next wheel trigger.
        /// </summary>
        void SetFreeGamesPrize(ButtonEvent e)
        {
            bDoingCheatSpinNext = true;
            iCheatSpin = 6;
        }

        /// <summary>
        /// Sets the remaining free-spin count to one, leaving a single free spin before the session
        /// count reaches zero.
        /// </summary>
        void KillFreeSpins(ButtonEvent e)
        {
            m_iNumberOfFreeSpins = 1;
        }

        #endregion

        #region // Phantom Texture Init Functions //
        
        /// <summary>
        /// Assigns the base and free-spin reel plate textures used by the base class.
        /// </summary>
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();
            
            // The base game's reel plate. The free-spin plate is set on the next line.
            reelPlateDrawable = assetMap_CashSpin.pTexture_BSReelPlate;

            freeSpinReelPlateDrawable = assetMap_CashSpin.pTexture_FSReelPlate;
        }

        /// <summary>
        /// Builds every sprite used outside the wheel. Most start at fade 0 and are made visible
        /// later by queued fades, while rendering draws them every frame whatever their state.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            int i = 0;

            // Four border sprites, each placed at the midpoint of its layout rect.
            InitBorderSprite(AnimationIds.BorderAnimations.BORDER_BOTTOM, assetMap_CashSpin.pTextures_ReelplateBorders[AnimationIds.BorderAnimations.BORDER_BOTTOM],
                    assetMap_CashSpin.coordLoader_CS.GetMidPoint(CashSpinReels.P_LAYOUT_BOTTOM_BORDER));

            InitBorderSprite(AnimationIds.BorderAnimations.BORDER_TOP, assetMap_CashSpin.pTextures_ReelplateBorders[AnimationIds.BorderAnimations.BORDER_TOP],
                    assetMap_CashSpin.coordLoader_CS.GetMidPoint(CashSpinReels.P_LAYOUT_TOP_BORDER));

            InitBorderSprite(AnimationIds.BorderAnimations.BORDER_LEFT, assetMap_CashSpin.pTextures_ReelplateBorders[AnimationIds.BorderAnimations.BORDER_LEFT],
                    assetMap_CashSpin.coordLoader_CS.GetMidPoint(CashSpinReels.P_LAYOUT_LEFT_SIDE_BORDER));

            InitBorderSprite(AnimationIds.BorderAnimations.BORDER_RIGHT, assetMap_CashSpin.pTextures_ReelplateBorders[AnimationIds.BorderAnimations.BORDER_RIGHT],
                    assetMap_CashSpin.coordLoader_CS.GetMidPoint(CashSpinReels.P_LAYOUT_RIGHT_SIDE_BORDER));

            //CashSpin Logo
            pSprite_CashSpinLogo = new PhantomSprite();
            // The logo, reel frame and ways text stay fully opaque. The free-spin frame and header
            // start hidden.
            pSprite_CashSpinLogo.CreateFromPhantomTexture(assetMap_CashSpin.pTexture_Logo);
            pSprite_CashSpinLogo.SetMidPosition(assetMap_CashSpin.coordLoader_CS.GetNewRect(CashSpinGraphics.P_LAYOUT_CASHSPIN_LOGO).Center());

            //BS reel frame
            pSprite_BSReelFrame = new PhantomSprite();
            pSprite_BSReelFrame.CreateFromPhantomTexture(assetMap_CashSpin.pTexture_ReelFrame);
            pSprite_BSReelFrame.SetMidPosition(assetMap_CashSpin.coordLoader_CS.GetNewRect(CashSpinGraphics.P_LAYOUT_REELFRAME).Center());

            //FS Reel Frame
            pSprite_FSReelFrame = new PhantomSprite();
            pSprite_FSReelFrame.CreateFromPhantomTexture(assetMap_CashSpin.pTexture_FSReelFrame);
            pSprite_FSReelFrame.SetMidPosition(assetMap_CashSpin.coordLoader_CS.GetNewRect(CashSpinGraphics.P_LAYOUT_REELFRAME).Center());
            // Hidden at start. CalibrateFreeSpins and CalibrateNormalSpins swap the fade levels of
            // the two frames.
            pSprite_FSReelFrame.SetFadeLevel(0.0f);

            //FS Header banner
            pSprite_FSHeader = new PhantomSprite();
            pSprite_FSHeader.CreateFromPhantomTexture(assetMap_CashSpin.pTexture_FSHeader);
            pSprite_FSHeader.SetMidPosition(assetMap_CashSpin.coordLoader_CS.GetNewRect(CashSpinGraphics.P_LAYOUT_REELHEADER).Center());
            pSprite_FSHeader.SetFadeLevel(0.0f);

            //243 Ways To Win
            pSprite_WaysToWin = new PhantomSprite();
            pSprite_WaysToWin.CreateFromPhantomTexture(assetMap_CashSpin.pTexture_TwoFortyThreeWaysToWinText);
            pSprite_WaysToWin.SetMidPosition(assetMap_CashSpin.coordLoader_CS.GetNewRect(CashSpinGraphics.P_LAYOUT_WAYSTOWIN).Center());

            //TIMERS!!!!
            pSprite_BaseGameTimer = new PhantomSprite();
            // Textureless timers: pSprite_BonusTimer gates bonus state changes, and
            // pSprite_IdleAnimationTimer times the repeated pick prompt.
            pSprite_BonusTimer = new PhantomSprite();
            pSprite_IdleAnimationTimer = new PhantomSprite();

            //Pick a bag
            pSprite_PickABagBackground = new PhantomSprite();
            // The pick-a-bag sprites all start at fade 0. InitMoneyBagBonus fades them in, and the
            // TRANSITION_OUT state fades them out.
            pSprite_PickABagBackground.CreateFromPhantomTexture(assetMap_CashSpin.pTexture_PickABagBackground);
            pSprite_PickABagBackground.SetMidPosition(assetMap_CashSpin.coordLoader_CS.GetNewRect(PickemBonusRoundCoords.P_LAYOUT_PICK_BACKGROUND).Center());
            pSprite_PickABagBackground.SetFadeLevel(0.0f);

            pSprite_MoneyBagsBonusTitle = new PhantomSprite();
            pSprite_MoneyBagsBonusTitle.CreateFromPhantomTexture(assetMap_CashSpin.pTexture_MoneyBagsBonusTitle);
            pSprite_MoneyBagsBonusTitle.SetMidPosition(assetMap_CashSpin.coordLoader_CS.GetNewRect(PickemBonusRoundCoords.P_LAYOUT_MB_BONUS_TITLE).Center());
            pSprite_MoneyBagsBonusTitle.SetFadeLevel(0.0f);

            pSprite_PickText = new PhantomSprite();
            pSprite_PickText.CreateFromPhantomTexture(assetMap_CashSpin.pTexture_PickText);
            pSprite_PickText.SetMidPosition(assetMap_CashSpin.coordLoader_CS.GetNewRect(PickemBonusRoundCoords.P_LAYOUT_PICK_TEXT).Center());
            pSprite_PickText.SetFadeLevel(0.0f);
            // The three prompt words share one base scale. The pulse animations grow each one to
            // PICK_A_BAG_TEXT_SCALE_UP and then return it to this value.
            pSprite_PickText.SetScale(PickemBonusConstants.PICK_A_BAG_TEXT_SCALE);

            pSprite_AText = new PhantomSprite();
            pSprite_AText.CreateFromPhantomTexture(assetMap_CashSpin.pTexture_AText);
            pSprite_AText.SetMidPosition(assetMap_CashSpin.coordLoader_CS.GetNewRect(PickemBonusRoundCoords.P_LAYOUT_A_TEXT).Center());
            pSprite_AText.SetFadeLevel(0.0f);
            pSprite_AText.SetScale(PickemBonusConstants.PICK_A_BAG_TEXT_SCALE);

            pSprite_PrizeText = new PhantomSprite();
            pSprite_PrizeText.CreateFromPhantomTexture(assetMap_CashSpin.pTexture_PrizeText);
            pSprite_PrizeText.SetMidPosition(assetMap_CashSpin.coordLoader_CS.GetNewRect(PickemBonusRoundCoords.P_LAYOUT_PRIZE_TEXT).Center());
            pSprite_PrizeText.SetFadeLevel(0.0f);
            pSprite_PrizeText.SetScale(PickemBonusConstants.PICK_A_BAG_TEXT_SCALE);

            //Build money bags
            pPalette_MoneyBags = new HydraPhantomButtonPalette();
            // Starts inactive so bag clicks are ignored until UpdateMoneyBagBonus reaches the
            // INPUT step and activates it.
            pPalette_MoneyBags.SetActive(false);

            // For each bag this builds a tile-map sprite, a button over the same rect and a reveal
            // text slot. Layout IDs are the option constant plus the bag index.
            for (i = 0; i < PickemBonusConstants.NUM_OF_MONEY_BAGS; i++)
            {
                pSprites_MoneyBags[i] = new PhantomSprite();
                pSprites_MoneyBags[i].CreateFromTileMap(assetMap_CashSpin.pTileMap_MoneyBag);
                pSprites_MoneyBags[i].SetMidPosition(assetMap_CashSpin.coordLoader_CS.GetNewRect(PickemBonusRoundCoords.P_LAYOUT_MB_PICK_OPTION + i).Center());
                pSprites_MoneyBags[i].SetFadeLevel(0.0f);

                // A second fresh rect for the same layout entry. The button's hit area matches the
                // bag sprite's position.
                PhantomRect pNew = assetMap_CashSpin.coordLoader_CS.GetNewRect(PickemBonusRoundCoords.P_LAYOUT_MB_PICK_OPTION + i);

                // The button's hit area is pNew, and its press point is the rect's center.
                pButtons_MoneyBags[i] = new HydraPhantomButton(pNew, pNew.Center());
                // Every bag button shares one handler. It finds the chosen bag by checking
                // WasClicked on each button.
                pButtons_MoneyBags[i].buttonEventHandler = HandleMoneybagButton;
                // The event ID equals the bag index, which the insta-spin path relies on when it
                // fakes a press with a random eventID.
                pButtons_MoneyBags[i].SetEventID(i);
                pPalette_MoneyBags.AddButton(pButtons_MoneyBags[i]);

                //Money Bag Fonts
                pSprites_MoneyBagRevealFonts[i] = new PhantomSprite();
                // Starts with empty text. InitMoneyBagBonus fills in each bag's amount, and the
                // text is limited to its layout width.
                pSprites_MoneyBagRevealFonts[i].CreateFromText(string.Empty, assetMap_CashSpin.pFont_MBBonusLoseFont);
                pSprites_MoneyBagRevealFonts[i].SetMidPosition(assetMap_CashSpin.coordLoader_CS.GetNewRect(PickemBonusRoundCoords.P_LAYOUT_MB_CREDIT_TEXT_OPTION1 + i).Center());
                pSprites_MoneyBagRevealFonts[i].SetDrawWithinWidth(assetMap_CashSpin.coordLoader_CS.GetNewRect(PickemBonusRoundCoords.P_LAYOUT_MB_CREDIT_TEXT_OPTION1 + i).w);
                pSprites_MoneyBagRevealFonts[i].SetFadeLevel(0.0f);
                pSprites_MoneyBagRevealFonts[i].SetScale(PickemBonusConstants.DEFAULT_FONT_SCALE);
            }

            // The count-up text for the chosen bag. HandleMoneybagButton moves it over that bag's
            // reveal slot.
            pSprite_MoneyBagPrize = new PhantomSprite();
            pSprite_MoneyBagPrize.CreateFromText(string.Empty, assetMap_CashSpin.pFont_MBBonusWinFont);
            pSprite_MoneyBagPrize.SetFadeLevel(0.0f);
            pSprite_MoneyBagPrize.SetScale(PickemBonusConstants.WIN_AMOUNT_FONT_SCALE);
            pSprite_MoneyBagPrize.SetDrawWithinWidth(assetMap_CashSpin.coordLoader_CS.GetNewRect(PickemBonusRoundCoords.P_LAYOUT_MB_CREDIT_TEXT_OPTION1).w);

            // The accumulator is tied to the prize sprite. Each frame, RenderGameOverlay writes
            // the accumulator's value into that sprite as money text.
            PickemCreditAccumulator = new CreditAccumulator(pSprite_MoneyBagPrize);
            
            // A white box at screen center, scaled up 20 times and hidden. InitTransOutBonus fades
            // it in and out as a flash.
            pSprite_WhiteFlash = new PhantomSprite();
            pSprite_WhiteFlash.CreateFromPhantomTexture(assetMap_HydraBase.pTexture_whiteBox);
            pSprite_WhiteFlash.SetMidPositionXY(0.5f, 0.5f);
            pSprite_WhiteFlash.SetFadeLevel(0.0f);
            // The 20x scale makes the small white box cover the screen during the flash.
            pSprite_WhiteFlash.SetScale(20.0f);
        }

        /// <summary>
        /// Returns start plus width, wrapped once past the full circle. For a range R, a start of
        /// R-10 with width 20 gives 10. An end exactly equal to R is not wrapped.
        /// </summary>
        float GetWedgeEnd(float fStart, float fWidth)
        {
            float fEnd = fStart + fWidth;

            // Subtracts the range only once, which is enough when start and width are each within
            // one circle.
            if (fEnd > CashSpinConstants.FULL_CIRLCE_RANGE)
            {
                fEnd -= CashSpinConstants.FULL_CIRLCE_RANGE;
            }
            return fEnd;
        }
        #endregion

        #region // Symbol And Reel Set Init Functions //
        
        /// <summary>
        /// Builds two sets of NUM_OF_SYMBOLS symbols with the same animations, pays and ranks, then
        /// marks the wild and bonus symbols in each. It reads mathModel and iSymbolRank, so those
        /// must already be set.
        /// </summary>
        protected override void InitSymbolLists()
        {
            int i = 0;

            for (i = 0; i < PickemBonusConstants.NUM_OF_SYMBOLS; i++)
            {
                // The symbol index is also its ID. Its pay comes from the math model for that
                // index, and its rank from iSymbolRank at the same index.
                HydraSymbol hymPotentialSymbol = new HydraSymbol(i, assetMap_CashSpin.pAnims_Main[i], CashSpinConstants.SYMBOL_WIDTH, CashSpinConstants.SYMBOL_HEIGHT);
                hymPotentialSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
                hymPotentialSymbol.SetSymbolRank(iSymbolRank[i]);

                pSymbols_Main[i] = hymPotentialSymbol;
            }

            // The free-spin set is built from pAnims_Main as well, so both sets look the same and
            // differ only in which reel set owns them.
            for (i = 0; i < PickemBonusConstants.NUM_OF_SYMBOLS; i++)
            {
                HydraSymbol hymPotentialSymbol = new HydraSymbol(i, assetMap_CashSpin.pAnims_Main[i], CashSpinConstants.SYMBOL_WIDTH, CashSpinConstants.SYMBOL_HEIGHT);
                hymPotentialSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(i));
                hymPotentialSymbol.SetSymbolRank(iSymbolRank[i]);

                pSymbols_Free[i] = hymPotentialSymbol;
            }

            //Symbol Setup
            //Wild - Main
            pSymbols_Main[SymbolIds.WILD].SetWildBehavior(true, true);
            // The bonus symbol is flagged as both bonus and scatter, and given the same render
            // behavior in each set.
            pSymbols_Main[SymbolIds.BONUS].SetIsBonusSymbol(true);
            pSymbols_Main[SymbolIds.BONUS].SetIsScatterSymbol(true);
            pSymbols_Main[SymbolIds.BONUS].SetRenderBehavior(true, true);

            //Wild - Free
            pSymbols_Free[SymbolIds.WILD].SetWildBehavior(true, true);
            // Same flags on the free-spin copy, so bonus detection behaves the same during free
            // spins.
            pSymbols_Free[SymbolIds.BONUS].SetIsBonusSymbol(true);
            pSymbols_Free[SymbolIds.BONUS].SetIsScatterSymbol(true);
            pSymbols_Free[SymbolIds.BONUS].SetRenderBehavior(true, true);
        }
        
        /// <summary>
        /// Overwrites ranks 0 through 7 after the base fills the table. Slot 0 takes the wild's ID,
        /// and slots 1 through 7 take their own index.
        /// </summary>
        protected override void InitSymbolRanks()
        {
            base.InitSymbolRanks();

            // Puts the wild's ID in slot 0. InitSymbolLists reads iSymbolRank by symbol index, so
            // this must run before it.
            iSymbolRank[0] = SymbolIds.WILD;
            iSymbolRank[1] = 1;
            iSymbolRank[2] = 2;
            iSymbolRank[3] = 3;
            iSymbolRank[4] = 4;
            iSymbolRank[5] = 5;
            iSymbolRank[6] = 6;
            iSymbolRank[7] = 7;
        }

        /// <summary>
        /// Builds set 0 from the main symbols and set 1 from the free-spin symbols, each with its
        /// own reel probabilities from CS_MathClass. Paylines and colors are null because the game
        /// pays any way.
        /// </summary>
        protected override void InitReelSets()
        {
            base.InitReelSets();

            //create reel 1
            InitReelSet(0, m_iBetPerLine, pSymbols_Main, null, null, CS_MathClass.GetReelProbsForSet(0));

            //create reel 2
            InitReelSet(1, m_iBetPerLine, pSymbols_Free, null, null, CS_MathClass.GetReelProbsForSet(1));
        }

        /// <summary>
        /// Builds one CashSpinReelSet of five three-row reels, hooks up the landing and multiplier
        /// delegates, and adds it to pListReelSets. Sets are added in call order, so the list index
        /// equals reelSetID only if IDs are built in order 0, 1.
        /// </summary>
        protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols,
            int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
        {
            base.InitReelSet(reelSetID, betPerLine, symbols, paylines, paylineColors, reelProbs);
            CashSpinReelSet pm;
            int i = 0;

            // A new set per call. The base call's work on the same arguments happens first.
            pm = new CashSpinReelSet();

            // Reel set 0 gets HandleReelLandedEventForMainSet. That handler chains the stop of
            // each next reel and plays anticipation sounds.
            pm.AttachHandleReelLandedEventDelegate(GetHandlerFunctionForReelSet(reelSetID));

            // Lets the reel set ask this game for the payout multiplier: 2 during free spins and 1
            // otherwise.
            pm.AttachGetMultiplierForPayoutDelegate(GetMultiplierForPayout);

            pm.SetReelSetID(reelSetID);
            pm.SetBetPerLine(betPerLine);
            pm.SetPaylinesBetCount(m_iPaylinesBetCount);

            // Paylines cycle at a constant rate.
            pm.SetUseConstantPaylineCycleRate(true);

            // Reel index, symbol set, that reel's probability row, three visible rows and the
            // screen rect from GetRectForReel.
            for (i = 0; i < 5; i++)
            {
                // reelProbs must have at least five rows, one per reel.
                HydraSlotReel pReel = new HydraSlotReel(i, symbols, reelProbs[i], 3, GetRectForReel(reelSetID, i));

                pm.Add(pReel);
            }

            //adjust positioning of message bar
            if (!CONFIG_UsingInGameDashboard)
            {
                // The message bar styling only applies when the in-game dashboard is off. With the
                // dashboard on, the reel set keeps its default message setup.
                pm.SetMessageFont(assetMap_CashSpin.pFont_MessageBarFont);
                pm.SetUseCustomMessageColor(true, new PhantomColor(1,1,1,1));
                pm.SetDashboardMessageRect(assetMap_CashSpin.coordLoader_CS.GetNewRect(CashSpinGameCoords.P_LAYOUT_MESSAGE_BAR));
                pm.SetMessageDrawWithinWidth(assetMap_CashSpin.coordLoader_CS.GetNewRect(CashSpinGameCoords.P_LAYOUT_MESSAGE_BAR).w);
            }

            // Marks the set as an anyway-pay game, matching the 243 ways set in
            // InitPreAssetVariables.
            pm.SetIsAnywayPayGame(true, true, false);

            // Symbols 0 through 10 of the main set are the paying symbols. The free-spin set is
            // given these same main-set instances.
            PhantomArrayList<HydraSymbol> pPaysyms = new PhantomArrayList<HydraSymbol>();
            pPaysyms.Add(pSymbols_Main[0]);
            pPaysyms.Add(pSymbols_Main[1]);
            pPaysyms.Add(pSymbols_Main[2]);
            pPaysyms.Add(pSymbols_Main[3]);
            pPaysyms.Add(pSymbols_Main[4]);
            pPaysyms.Add(pSymbols_Main[5]);
            pPaysyms.Add(pSymbols_Main[6]);
            pPaysyms.Add(pSymbols_Main[7]);
            pPaysyms.Add(pSymbols_Main[8]);
            pPaysyms.Add(pSymbols_Main[9]);
            pPaysyms.Add(pSymbols_Main[10]);
            // Only these eleven symbols take part in way wins. The money bag and scatter triggers
            // are built separately in the bonus queue helpers.
            pm.SetPayingSymbols(pPaysyms);

            // Payboxes and lines use the shared base drawables at a thickness of 12.
            HydraPaylineRenderer pRenderer = new HydraPaylineRenderer(assetMap_HydraBase.paylineDrawable, assetMap_HydraBase.payboxDrawable);
            pRenderer.SetPaylineThickness(12);
            pm.AttachPaylineRenderer(pRenderer);

            // Set 1 starts inactive, hidden and not broadcasting, so only the base set plays until
            // CalibrateFreeSpins swaps them.
            if (reelSetID == 1)
            {
                pm.SetIsActive(false);
                pm.SetIsVisible(false);
                pm.SetDoBroadcastLineInfo(false);
            }
            else
            {
                pm.SetIsActive(true);
                pm.SetIsVisible(true);
                pm.SetDoBroadcastLineInfo(true);
            }


            // Init runs after all settings are applied and before the set joins the list.
            pm.Init();

            // Appending here is what makes pListReelSets.At(0) and At(1) refer to the base and
            // free-spin sets.
            pListReelSets.Add(pm);
        }

        /// <summary>
        /// Returns the landing handler for a reel set. Only ID 0 assigns one, which goes into the
        /// shared handler field.
        /// </summary>
        public HydraReelSet.DelegateHandleReelLandedEvent GetHandlerFunctionForReelSet(int reelSetID)
        {
            switch(reelSetID)
            {
                // Any other ID falls through and returns the value already stored in handler.
                case 0: handler = HandleReelLandedEventForMainSet; break;
            }

            // The stored delegate is returned and also stays in the public handler field.
            return handler;
        }

        /// <summary>
        /// The multiplier is 2 during free spins and 1 otherwise. InitMoneyBagBonus and
        /// InitWheelBonus use it for their awards, and the reel sets reach it through the delegate
        /// attached in InitReelSet.
        /// </summary>
        public override int GetMultiplierForPayout()
        {

            // Checked at the moment of the call, so the value follows the current mode.
            if (m_bDoingFreeSpins)
            {
                return 2;
            }

            return 1;
        }
        
        /// <summary>
        /// After the base opens the help screens, the live reel set's symbols are made visible
        /// again.
        /// </summary>
        public override void HandleOpenPaycharts()
        {
            // The live set is cast to CashSpinReelSet, which every set built in InitReelSet is.
            base.HandleOpenPaycharts();
            (pListReelSets.At(GetAppropriateReelSet()) as CashSpinReelSet).SetSymbolsToBeVisable();
        }

        #endregion

        #region // Music Functions //

        /// <summary>
        /// Plays a base-game track picked without repeats. No storyboard track starts during free
        /// spins, where the celebration manager supplies the music.
        /// </summary>
        public override void StartStoryboardMusic(float fFadeInTime)
        {
            if (!m_bDoingFreeSpins)
            {
                // Stores the index so StopStoryboardMusic can fade out the same sample.
                iCurrentNorvaTixTrack = RWOR_StoryboardRandomizer.GetNextIndex();
                assetMap_CashSpin.pSamples_BSNorvaTixs[iCurrentNorvaTixTrack].Play();
            }
        }

        /// <summary>
        /// Fades out the current track only when the index is in range, the sample exists and it is
        /// playing. Otherwise the call does nothing.
        /// </summary>
        public override void StopStoryboardMusic(float fFadeOutTime)
        {
            // Guards against an index outside the sample array before any access.
            if ((iCurrentNorvaTixTrack >= 0) && (iCurrentNorvaTixTrack < assetMap_CashSpin.pSamples_BSNorvaTixs.Length))
            {
                if (assetMap_CashSpin.pSamples_BSNorvaTixs[iCurrentNorvaTixTrack] != null)
                {
                    // Fading a sample that is not playing is skipped.
                    if (assetMap_CashSpin.pSamples_BSNorvaTixs[iCurrentNorvaTixTrack].IsPlaying(0))
                    {
                        assetMap_CashSpin.pSamples_BSNorvaTixs[iCurrentNorvaTixTrack].SetFadeOut(fFadeOutTime, -1, (int)FadeTypes.FadeType_SinusoidalInOut);
                    }
                }
            }
        }
        #endregion

        #region // Action Functions //
        /// <summary>
        /// Plays a start sound before the base starts the reels: one sound in the base game and
        /// another during free spins. Neither plays with insta-spins on.
        /// </summary>
        public override void SetAllReelsToSpin()
        {
            // The else branch runs only during free spins, because the base-game case is taken
            // here first.
            if (!m_bDoingFreeSpins && !bInstaSpinsEnabled)
            {
                assetMap_CashSpin.pSample_NorvaTixStart.Play();
            }
            else if (!bInstaSpinsEnabled)
            {
                assetMap_CashSpin.pSample_CromaticScale2.Play();
            }

            base.SetAllReelsToSpin();
        }

        /// <summary>
        /// Landing delegate for set 0. It forwards straight to HandleReelLandedEvent, which
        /// subclasses can override.
        /// </summary>
        protected virtual void HandleReelLandedEventForMainSet(int iSetID, int iReelID)
        {
            HandleReelLandedEvent(iSetID, iReelID);
        }

        /// <summary>
        /// Runs once per reel as it lands. It stops the next reel after LOCK_IN_TIME, so reels 0
        /// through 4 stop in a chain, and queues anticipation sounds for money bags and bonus
        /// symbols on the base timer.
        /// </summary>
        public override void HandleReelLandedEvent(int iSetID, int iReelID)
		{
            // The base handling runs first, then the sounds and the chained stop.
            base.HandleReelLandedEvent(iSetID, iReelID);

            float fCurrentTimeMS = PhantomUtil.PhantomGetTimeMS();                       

            // The per-reel stop click plays only in base spins with insta-spins off.
            if (!m_bDoingFreeSpins && !bInstaSpinsEnabled)
            {
                assetMap_CashSpin.pSample_ReelStop2.Play();
            }

            // Reels 0 through 3 each trigger the next reel's stop, so reel 4 lands last and has no
            // successor.
            if (iReelID < 4)
            {
                // Stops reel iReelID+1 after LOCK_IN_TIME, which keeps the stops evenly spaced.
                pListReelSets.At(iSetID).StopReel((iReelID + 1), CashSpinConstants.LOCK_IN_TIME);
            }
            else if ((iReelID == 4) && m_bDoingFreeSpins)
            {
                // After the last reel of a free spin, the scale sound started in SetAllReelsToSpin
                // is stopped if it is still playing.
                if (!bInstaSpinsEnabled)
                {
                    if (assetMap_CashSpin.pSample_CromaticScale2.IsPlaying())
                    {
                        assetMap_CashSpin.pSample_CromaticScale2.Stop();
                    }
                }
            }

            //Play Anticipations
            if ((pListReelSets.At(iSetID).GetNumberOfSymbolsOnReel(iReelID, CashSpinConstants.MONEY_BAG_ID) > 0) && (iReelID - iNumberOfMoneyBagsLanded) == 1)
            {
                // A bag plays a sound only when iReelID minus bags counted equals 1. A bag on reel
                // 1 plays (1-0), then a bag on reel 2 plays (2-1), and so on. A bag on reel 0
                // never qualifies, and a gap ends the chain.
                if (!bInstaSpinsEnabled)
                {
                    // The sound is queued ANTICIPATION_DELAY_TIME after landing, on the base
                    // timer. RenderGameOverlay updates that timer so the queued sound fires.
                    pSprite_BaseGameTimer.QueuePlaySound(fCurrentTimeMS + CashSpinConstants.ANTICIPATION_DELAY_TIME, assetMap_CashSpin.pSamples_MoneyBagAnticipations[0]);
                    // The counter only advances when the sound is queued, so with insta-spins on
                    // it stays at 0.
                    iNumberOfMoneyBagsLanded++;
                }
            }

            // Bonus symbols qualify on reel 0, on reel 2 after one has counted, and on reel 4
            // after two have counted. The count picks samples 0, 1 and 2 in turn.
            if (pListReelSets.At(iSetID).GetNumberOfSymbolsOnReel(iReelID, CashSpinConstants.BONUS_SYMBOL_ID) > 0)
            {
                // A bonus on reel 2 with none counted on reel 0 plays nothing, and neither does
                // any bonus on reel 1 or 3.
                if ((iReelID == 0) || ((iReelID == 2) && iNumberOfBonusSymbolsLanded == 1) || ((iReelID == 4) && iNumberOfBonusSymbolsLanded == 2))
                {
                    if (!bInstaSpinsEnabled)
                    {
                        // The sample index is read before the increment, so the first qualifying
                        // bonus plays sample 0.
                        pSprite_BaseGameTimer.QueuePlaySound(fCurrentTimeMS + CashSpinConstants.ANTICIPATION_DELAY_TIME, assetMap_CashSpin.pSamples_Anticipations[iNumberOfBonusSymbolsLanded]);
                        iNumberOfBonusSymbolsLanded++;
                    }
                }
            }
        }
        
        #endregion

        #region // Update Functions //
        /// <summary>
        /// Points the main base-game graphic slot at this game's text-container rect.
        /// </summary>
        protected override void InitBaseGameCoords()
        {
            base.InitBaseGameCoords();
            
            // CreateWheelBonus later reads BASEGAME_MAIN from coordLoader_CS for the wheel
            // background.
            pList_HydraBaseCoords.ReplaceAt(BaseGameGraphicIds.BASEGAME_MAIN, assetMap_CashSpin.coordLoader_CS.GetNewRect(CashSpinGameCoords.P_LAYOUT_BG_TEXTCONTAINER));
        }

        /// <summary>
        /// With the in-game dashboard on, the Velranex asset map supplies the dashboard. Otherwise
        /// the base's pDashboard is left in place.
        /// </summary>
        protected override void InitDashboard()
        {
            base.InitDashboard();

            // The same flag decides whether InitReelSet styles the reel set's own message bar, so
            // only one of the two message displays is set up.
            if (CONFIG_UsingInGameDashboard)
            {
                pDashboard = assetMap_VelranexBase.CreateDashboard();
            }
        }
        
        /// <summary>
        /// Returns a fresh layout rect for reels 0 through 4, shifted by the symbol-mask offset.
        /// Any other index gets the unit rect (0, 0, 1, 1) shifted the same way.
        /// </summary>
        protected PhantomRect GetRectForReel(int iSetID, int iReelID)
        {
            PhantomRect rectResult;

            // GetNewRect gives a fresh rect each time, so the offset below changes only this
            // result.
            switch (iReelID)
            {
                case 0:
                    {
                        rectResult = assetMap_CashSpin.coordLoader_CS.GetNewRect(CashSpinReels.P_LAYOUT_REEL_1);
                        break;
                    }
                case 1:
                    {
                        rectResult = assetMap_CashSpin.coordLoader_CS.GetNewRect(CashSpinReels.P_LAYOUT_REEL_2);
                        break;
                    }
                case 2:
                    {
                        rectResult = assetMap_CashSpin.coordLoader_CS.GetNewRect(CashSpinReels.P_LAYOUT_REEL_3);
                        break;
                    }
                case 3:
                    {
                        rectResult = assetMap_CashSpin.coordLoader_CS.GetNewRect(CashSpinReels.P_LAYOUT_REEL_4);
                        break;
                    }
                case 4:
                    {
                        rectResult = assetMap_CashSpin.coordLoader_CS.GetNewRect(CashSpinReels.P_LAYOUT_REEL_5);
                        break;
                    }
                // A fallback for reel IDs outside 0 through 4.
                default:
                    {
                        rectResult = new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
                        break;
                    }
            }

            // With the offset constant at 0.0, both subtractions leave x and y unchanged.
            rectResult.x -= HydraReelConstants.REEL_WIDTH * Phantom_UV_SymbolMask_OffsetPercentage;
            rectResult.y -= HydraReelConstants.REEL_HEIGHT * Phantom_UV_SymbolMask_OffsetPercentage;

            return rectResult;
        }


        /// <summary>
        /// Picks the bonus rounds that play before the spin pays. Money bags come first: when
        /// enough bags land, the wheel is not queued this spin, even if bSpinWillTriggerWheelBonus
        /// is set.
        /// </summary>
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPrePayBonusRoundsToQueue(theQueue);

            // Triggers when the total number of bags on the reels exceeds NUM_OF_MONEY_BAGS-1,
            // that is, when at least as many bags land as there are bags to pick.
            if (pListReelSets.At(GetAppropriateReelSet()).GetTotalNumberOfSymbolsOnReels(CashSpinConstants.MONEY_BAG_ID, true) > (PickemBonusConstants.NUM_OF_MONEY_BAGS - 1))
            {
                AddMoneyBagBonusToQueue(theQueue);
            }
            else if (bSpinWillTriggerWheelBonus)
            {
                // A cheat wedge replaces the math model's pick only once. The flag is cleared as
                // soon as it is used.
                if (!bDoingCheatSpinNext)
                {
                    // The math model picks the wedge. Its value is looked up from the same model
                    // on the next step.
                    iWheelBonusWedgeStop = (mathModel as CashSpinMathClass).GetWheelIndexToStopOn();
                }
                else
                {
                    // Uses the stored cheat wedge for this trigger.
                    iWheelBonusWedgeStop = iCheatSpin;
                    bDoingCheatSpinNext = false;
                }
                
                // The prize comes from the chosen wedge whatever the source, so a cheat wedge pays
                // its own value.
                iWheelPrize = (mathModel as CashSpinMathClass).GetWheelValue(iWheelBonusWedgeStop);
                
                // The wheel round is queued first, so the free-spin award below plays after it.
                AddWheelBonusToQueue(theQueue);

                // A value-0 wheel in the base game starts free spins. During free spins the spins
                // are added later in UpdateWheelBonus instead.
                if ((iWheelPrize == SC_JACKPOT_FREE_GAMES) && !m_bDoingFreeSpins)
                {
                    // Queues the free-spin bonus, which carries its own transition-in task.
                    AddFreeSpinBonusToQueue(theQueue);

                    // After the base sets the free-spin win offset, one total bet is added to it,
                    // matching the one total bet InitWheelBonus pays for a value-0 wedge.
                    SetFreeSpinWinOffset();

                    if (iWheelPrize == SC_JACKPOT_FREE_GAMES)
                    {
                        iFreeSpinWinOffset += GetTotalBetAmount(true);
                    }

                }
                else if ((iWheelPrize == SC_JACKPOT_FREE_GAMES) && m_bDoingFreeSpins && iTotalNumberOfFreeSpinsWon < CashSpinConstants.TOTAL_RETRIGGER_FREE_SPINS_CAP)
                {
                    // Marks a retrigger so no transition out is queued this spin. The extra spins
                    // are added when the wheel round ends in UpdateWheelBonus, under the same cap
                    // check.
                    bHasRetriggered = true;
                }
            }

        }

        /// <summary>
        /// Queues the free-spin exit only after the last free spin, and only when this spin's wheel
        /// did not add more.
        /// </summary>
        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            base.AddPostPayBonusRoundsToQueue(theQueue);

            // Needs all three: free spins running, zero spins left and no retrigger this spin.
            if (m_bDoingFreeSpins && (m_iNumberOfFreeSpins == 0) && !bHasRetriggered)
            {
                AddTransOutBonusToQueue(theQueue);
            }
        }

        /// <summary>
        /// Display name of the game.
        /// </summary>
        public override string GetSlotName()
        {
            return "Cash Spin";
        }

        public override long GetTotalBetAmount(bool includeFeatureBet)
        {
            // Multiplies as long, so a large bet per line does not overflow int.
            return (40L * m_iBetPerLine);
        }

        public override long GetMaxTotalBetAmount(bool includeFeatureBet)
        {
            long iBetAmount = 0;

            // Only the flagged branch uses GetMaxBetPerLine. The other branch returns the current
            // total bet.
            if (includeFeatureBet)
            {
                iBetAmount = ((m_iFeatureBet * GetMaxBetPerLine()) + (40L * GetMaxBetPerLine()));
            }
            else
            {
                // GetTotalBetAmount ignores its flag, so this branch returns 40 times the current
                // bet per line.
                iBetAmount = GetTotalBetAmount(includeFeatureBet);
            }

            return iBetAmount;
        }


        /// <summary>
        /// Draws the frame art over the reel plate in a fixed order: logo, base frame, free-spin
        /// frame, ways text, header. Both frames are always drawn, and their fade levels decide
        /// which one shows.
        /// </summary>
        public override void RenderReelPlateLayer()
        {
            base.RenderReelPlateLayer();

            pSprite_CashSpinLogo.Update();
            pSprite_CashSpinLogo.Draw();

            pSprite_BSReelFrame.Update();
            pSprite_BSReelFrame.Draw();

            // Drawn after the base frame, so at full fade it covers the base frame during free
            // spins.
            pSprite_FSReelFrame.Update();
            pSprite_FSReelFrame.Draw();

            pSprite_WaysToWin.Update();
            pSprite_WaysToWin.Draw();

            pSprite_FSHeader.Update();
            pSprite_FSHeader.Draw();

        }
              
        /// <summary>
        /// Updates the bonus timers and draws the pick-a-bag layer, wheel round and white flash
        /// every frame. Hidden elements rely on fade level 0 rather than being skipped.
        /// </summary>
        public override void RenderGameOverlay()
        {
            base.RenderGameOverlay();

            // The timers are updated but never drawn. Their queued sounds and dummy actions only
            // advance through these calls.
            pSprite_BaseGameTimer.Update();
            pSprite_BonusTimer.Update();

                        //Pick A Bag
            pSprite_PickABagBackground.Update();
            // Pick-a-bag sprites draw in order: background, bags and reveal texts, prize, title,
            // then prompt words.
            pSprite_PickABagBackground.Draw();

            // Each bag's reveal text is drawn right after its bag, so it sits on top of that bag.
            for (int i = 0; i < PickemBonusConstants.NUM_OF_MONEY_BAGS; ++i)
            {
                pSprites_MoneyBags[i].Update();
                pSprites_MoneyBags[i].Draw();

                pSprites_MoneyBagRevealFonts[i].Update();
                pSprites_MoneyBagRevealFonts[i].Draw();
            }

            // The accumulator's value is reformatted each frame, so the text keeps up with the
            // count-up.
            PickemCreditAccumulator.Update();
            // The value is treated as pennies. The third flag passed depends on whether bet per
            // line is at least 100, the same test GetBonusPaidText uses.
            pSprite_MoneyBagPrize.SetText(HydraUtil.GetMoneyStringFromPennies(PickemCreditAccumulator.GetCurrentValue(),
                                                               true, m_iBetPerLine >= 100, true));
            pSprite_MoneyBagPrize.Update();
            pSprite_MoneyBagPrize.Draw();

            pSprite_MoneyBagsBonusTitle.Update();
            pSprite_MoneyBagsBonusTitle.Draw();
            pSprite_PickText.Update();
            pSprite_PickText.Draw();
            pSprite_AText.Update();
            pSprite_AText.Draw();
            pSprite_PrizeText.Update();
            pSprite_PrizeText.Draw();

            // The wheel round's logic runs in UpdateWheelBonus, but its graphics are updated and
            // drawn here every frame.
            pCashSpinWheelBonusRound.UpdateBonusRoundGraphics();
            pCashSpinWheelBonusRound.DrawBonusRoundGraphics();

            // Drawn last, so the flash covers everything else in the overlay.
            pSprite_WhiteFlash.Update();
            pSprite_WhiteFlash.Draw();
        }

        /// <summary>
        /// Returns set 1 during free spins and set 0 otherwise. Every cheat, symbol scan and
        /// winning-line call uses it to reach the live set.
        /// </summary>
        protected virtual int GetAppropriateReelSet()
        {
            if (!m_bDoingFreeSpins)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Builds the money-bag bonus entry. It highlights every bag among the visible symbols as a
        /// winning line on the live set, queues the entry and plays the bonus sound.
        /// </summary>
        void AddMoneyBagBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            int i, j;
            PhantomArrayList<HydraSymbol> pSyms = new PhantomArrayList<HydraSymbol>();
            HydraSymbol pPotentialSymbol;

            // The entry has no HUD hiding and no triggered text, keeps the default payline time
            // and does not use a payout task queue.
            BonusInformation triggerMoneyBagBonusIterationType = new BonusInformation();

            triggerMoneyBagBonusIterationType.bHideHUDItems = false;
            triggerMoneyBagBonusIterationType.bNeedsToShowPaylineInfo = true;
            triggerMoneyBagBonusIterationType.bNeedToShowTriggeredText = false;
            triggerMoneyBagBonusIterationType.eTaskType = BonusRoundTasks.BONUS;
            triggerMoneyBagBonusIterationType.iUniqueID = CashSpinConstants.MONEY_BAG_BONUS_ID;
            triggerMoneyBagBonusIterationType.fTimeToShowTriggered = 0.0f;
            triggerMoneyBagBonusIterationType.fTimeToTransitionOutOf = HydraReelSet.DEFAULT_PAYLINE_TIME;
            triggerMoneyBagBonusIterationType.m_bUsePayoutTaskQueue = false;

            // SPECIFIC_SYMBOLS with MONEY_BAG_ID means the line only matches bag symbols.
            triggerMoneyBagBonusIterationType.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            triggerMoneyBagBonusIterationType.line.AddWinningSymbol(CashSpinConstants.MONEY_BAG_ID);

            // The encouragement text is still set on the entry even though its triggered-text flag
            // is off.
            triggerMoneyBagBonusIterationType.sBonusTriggerEncouragementText = GetTriggeredBonusText();

            // Scans reels 0 through 4 and rows 1 through 3, the same window
            // SearchReelsForWheelBonusSymbol checks.
            for (i = 0; i < 5; i++)
            {
                for (j = 1; j < 4; j++)
                {
                    pPotentialSymbol = pListReelSets.At(GetAppropriateReelSet()).GetHydraSymbolImage(i, j);

                    // Each bag found adds its cell as a symbol of interest. The winning symbol is
                    // reset to the latest bag found.
                    if (pPotentialSymbol.GetIndex() == CashSpinConstants.MONEY_BAG_ID)
                    {
                        pSyms.Add(pPotentialSymbol);
                        triggerMoneyBagBonusIterationType.line.AddSymbolOfInterest(i, j);
                        triggerMoneyBagBonusIterationType.line.SetWinningHydraSymbol(pPotentialSymbol);
                    }

                }

            }

            // The winning count is the number of bags found, which is at least NUM_OF_MONEY_BAGS
            // when this is called from AddPrePayBonusRoundsToQueue.
            triggerMoneyBagBonusIterationType.line.winningSymbolCount = pSyms.Size();
            triggerMoneyBagBonusIterationType.line.SetSymbolsInPayline(pSyms);
            triggerMoneyBagBonusIterationType.line.payboxColor = new PhantomColor(0, 0, 1, 1);

            // Adds the line to the live set so the bags show as a win.
            pListReelSets.At(GetAppropriateReelSet()).AddWinningLine(triggerMoneyBagBonusIterationType.line);

            // The entry's iUniqueID sends InitBonus and UpdateBonus to the money-bag handlers.
            AddBonusToQueue(triggerMoneyBagBonusIterationType, theQueue);

            assetMap_CashSpin.pSample_MoneyBagBonus_01.Play();
        }

        /// <summary>
        /// Builds the free-spin bonus entry with the transition-in nested in its own task queue. It
        /// adds the awarded spins to iTotalNumberOfFreeSpinsWon and highlights the scatters on the
        /// live set.
        /// </summary>
        void AddFreeSpinBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // spins starts at the standard award and is replaced only by the cheat count.
            int i, j, spins = CashSpinConstants.FREE_SPINS_IN_FREE_SPIN_BONUS;
            PhantomArrayList<HydraSymbol> pSyms = new PhantomArrayList<HydraSymbol>();

            // The running total grows by the same number of spins this entry awards.
            if (bCheatNumberOfFreeSpins)
            {
                iTotalNumberOfFreeSpinsWon += iNumberOfFreeSpinsToCheat;

                spins = iNumberOfFreeSpinsToCheat;
            }
            else
            {
                // The standard award is added to the session total that the retrigger cap is
                // checked against.
                iTotalNumberOfFreeSpinsWon += CashSpinConstants.FREE_SPINS_IN_FREE_SPIN_BONUS;
            }
            
            HydraSymbol pPotentialSymbol;

            BonusInformation triggerFreeSpinIterationType = new BonusInformation();

            triggerFreeSpinIterationType.bHideHUDItems = false;
            triggerFreeSpinIterationType.bNeedsToShowPaylineInfo = true;
            // Unlike the money-bag and wheel entries, this one shows triggered text for 1.0
            // second.
            triggerFreeSpinIterationType.bNeedToShowTriggeredText = true;
            triggerFreeSpinIterationType.eTaskType = BonusRoundTasks.FREE_SPINS;
            triggerFreeSpinIterationType.iUniqueID = CashSpinConstants.FREE_SPIN_BONUS_ID;
            triggerFreeSpinIterationType.fTimeToShowTriggered = 1.0f;
            triggerFreeSpinIterationType.fTimeToTransitionOutOf = HydraReelSet.DEFAULT_PAYLINE_TIME;
            // The payout task queue is used, which is where the transition-in is placed below.
            triggerFreeSpinIterationType.m_bUsePayoutTaskQueue = true;
            // The number of free spins this entry awards.
            triggerFreeSpinIterationType.iFreeSpinCount = spins;

            triggerFreeSpinIterationType.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            triggerFreeSpinIterationType.line.AddWinningSymbol(CashSpinConstants.SCATTER_ID);

            //TransitionIn Queue
            AddTransInBonusToQueue(triggerFreeSpinIterationType.m_TaskQueue);

            // Same reel 0 to 4, row 1 to 3 scan as the other triggers, collecting SCATTER_ID
            // symbols.
            for (i = 0; i < 5; i++)
            {
                for (j = 1; j < 4; j++)
                {
                    pPotentialSymbol = pListReelSets.At(GetAppropriateReelSet()).GetHydraSymbolImage(i, j);

                    if (pPotentialSymbol.GetIndex() == CashSpinConstants.SCATTER_ID)
                    {
                        pSyms.Add(pPotentialSymbol);
                        triggerFreeSpinIterationType.line.AddSymbolOfInterest(i, j);
                        triggerFreeSpinIterationType.line.SetWinningHydraSymbol(pPotentialSymbol);
                    }

                }

            }

            triggerFreeSpinIterationType.line.winningSymbolCount = pSyms.Size();
            triggerFreeSpinIterationType.line.SetSymbolsInPayline(pSyms);
            triggerFreeSpinIterationType.line.payboxColor = new PhantomColor(0, 0, 1, 1);

            // The scatter line goes onto the live set before the entry is queued.
            pListReelSets.At(GetAppropriateReelSet()).AddWinningLine(triggerFreeSpinIterationType.line);

            // Queued after the wheel entry, so the wheel plays before free spins begin.
            AddBonusToQueue(triggerFreeSpinIterationType, theQueue);
        }

        /// <summary>
        /// Clears the per-spin anticipation counters, the retrigger flag and the multiplied flag
        /// before each spin.
        /// </summary>
        protected override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();

            // Without this reset, the landing checks in HandleReelLandedEvent would carry over
            // from the last spin.
            iNumberOfMoneyBagsLanded = 0;
            iNumberOfBonusSymbolsLanded = 0;
            bHasRetriggered = false;

            bBonusMultiplied = false;
        }

        /// <summary>
        /// Draws the game layers before the base bonus rendering, so bonus graphics sit on top.
        /// </summary>
        public override void RenderBonusRound()
        {
            // Draws the game layers beneath the bonus rendering.
            RenderGameLayers();

            base.RenderBonusRound();
        }
        #endregion

        #region // Phase Switching //
        /// <summary>
        /// Returns to base spins: set 0 becomes active, visible and broadcasting, set 1 is hidden,
        /// and the base frame replaces the free-spin frame and header.
        /// </summary>
        public override void CalibrateNormalSpins()
        {
            base.CalibrateNormalSpins();

            // Set 0 becomes active, visible and broadcasting again.
            pListReelSets.At(0).SetIsActive(true);
            pListReelSets.At(0).SetIsVisible(true);
            pListReelSets.At(0).SetDoBroadcastLineInfo(true);

            // Set 1's payline cycle is ended before the set is deactivated and hidden.
            pListReelSets.At(1).EndPaylineCycle();
            pListReelSets.At(1).SetIsActive(false);
            pListReelSets.At(1).SetIsVisible(false);
            pListReelSets.At(0).SetDoBroadcastLineInfo(true);

            // Fade levels switch instantly rather than through queued fades.
            pSprite_BSReelFrame.SetFadeLevel(1.0f);
            pSprite_FSReelFrame.SetFadeLevel(0.0f);

            pSprite_FSHeader.SetFadeLevel(0.0f);
        }

        /// <summary>
        /// Enters free spins: set 0 is hidden, set 1 is randomized and shown, and the free-spin
        /// frame and header replace the base frame.
        /// </summary>
        public override void CalibrateFreeSpins()
        {
            base.CalibrateFreeSpins();

            pListReelSets.At(0).SetIsActive(false);
            pListReelSets.At(0).SetIsVisible(false);
            pListReelSets.At(0).SetDoBroadcastLineInfo(false);

            // Randomized before it is made visible, so set 1 appears with fresh symbols rather
            // than the layout left from the last session.
            pListReelSets.At(1).RandomizeReels();
            pListReelSets.At(1).SetIsActive(true);
            pListReelSets.At(1).SetIsVisible(true);
            pListReelSets.At(1).SetDoBroadcastLineInfo(true);

            // The base frame is hidden and the free-spin frame and header are shown at full fade.
            pSprite_BSReelFrame.SetFadeLevel(0.0f);
            pSprite_FSReelFrame.SetFadeLevel(1.0f);

            pSprite_FSHeader.SetFadeLevel(1.0f);
        }
        #endregion

        /// <summary>
        /// Formats the bonus win as credits or abbreviated money depending on m_bShowAsCash. When
        /// bBonusMultiplied is set, the text gains a "Bonus Pays at: 2x:" prefix using the current
        /// multiplier.
        /// </summary>
        public override string GetBonusPaidText(long credits)
        {
            // The flag is set by InitMoneyBagBonus or InitWheelBonus during free spins, and
            // cleared each spin.
            if (!bBonusMultiplied)
            {
                if (!m_bShowAsCash)
                {
                    return "Bonus Paid: " + PhantomSlotUtil.GetCreditsString(credits, SlotMachineDenominations.PENNY, m_bShowAsCash, false, !SlotGame.CONFIG_usingCredits, m_iBetPerLine);
                }

                return "Bonus Paid: " + PhantomUtil.GetAbbreviatedMoneyStringFromPennies(credits, m_iBetPerLine >= 100, true);
            }
            else
            {
                // GetMultiplierForPayout is read when the text is built, so during free spins this
                // shows 2.
                if (!m_bShowAsCash)
                {
                    return "Bonus Pays at: " + GetMultiplierForPayout() + "x: " + PhantomSlotUtil.GetCreditsString(credits, SlotMachineDenominations.PENNY, m_bShowAsCash, false, !SlotGame.CONFIG_usingCredits, m_iBetPerLine);
                }

                return "Bonus Pays at: " + GetMultiplierForPayout() + "x: " + PhantomUtil.GetAbbreviatedMoneyStringFromPennies(credits, m_iBetPerLine >= 100, true);
            }

        }

        #region // Bonus Rounds //
        /// <summary>
        /// Sends the current bonus ID to one of four init methods. IDs that match none get only the
        /// base setup.
        /// </summary>
        public override void InitBonus()
        {
            base.InitBonus();

            // Each ID matches the iUniqueID set by the queue helper that created the bonus entry.
            if (GetCurrentBonusID() == CashSpinConstants.MONEY_BAG_BONUS_ID)
            {
                InitMoneyBagBonus();
            }
            else if (GetCurrentBonusID() == CashSpinConstants.WHEEL_BONUS_ID)
            {
                InitWheelBonus();
            }
            else if (GetCurrentBonusID() == CashSpinConstants.TRANSITION_IN_TO_FREE_SPIN_BONUS_ID)
            {
                InitTransInBonus();
            }
            else if (GetCurrentBonusID() == CashSpinConstants.TRANSISTION_OUT_OF_FREE_SPIN_BONUS_ID)
            {
                InitTransOutBonus();
            }
        }

        /// <summary>
        /// Advances the idle timer and bag palette every frame, then runs the update for the
        /// current bonus ID.
        /// </summary>
        public override void UpdateBonus()
        {
            base.UpdateBonus();

            // Updated for every bonus type, so the pick prompt's idle timer keeps running between
            // pick rounds.
            pSprite_IdleAnimationTimer.Update();
            pPalette_MoneyBags.Update();

            // Same ID routing as InitBonus, so each Init is paired with its matching Update.
            if (GetCurrentBonusID() == CashSpinConstants.MONEY_BAG_BONUS_ID)
            {
                UpdateMoneyBagBonus();
            }
            else if (GetCurrentBonusID() == CashSpinConstants.WHEEL_BONUS_ID)
            {
                UpdateWheelBonus();
            }
            else if (GetCurrentBonusID() == CashSpinConstants.TRANSITION_IN_TO_FREE_SPIN_BONUS_ID)
            {
                UpdateTransInBonus();
            }
            else if (GetCurrentBonusID() == CashSpinConstants.TRANSISTION_OUT_OF_FREE_SPIN_BONUS_ID)
            {
                UpdateTransOutBonus();
            }
        }

        /// <summary>
        /// Prepares the pick round: it loads the math model's bag prizes, doubles them during free
        /// spins, shuffles them, writes each bag's amount and enables the bags. Without insta-spins
        /// it then queues the fade-in, sounds and prompt pulses on fixed delays.
        /// </summary>
        protected void InitMoneyBagBonus()
        {
            // The animations below are queued at offsets that build up from this timestamp.
            float fCurrentTimeMS = PhantomUtil.PhantomGetTimeMS();

            //Fade out free spin music
            if (m_bDoingFreeSpins)
            {
                // Free-spin music is faded out for the pick round. TRANSITION_OUT_2 in
                // UpdateMoneyBagBonus fades it back in.
                pSlotCelebrationManager.FadeOutFreeSpinMusic(PickemBonusConstants.FADE_OUT_TIME, PickemBonusConstants.MUSIC_SECOND_TRACK);
            }

            // The prize array is replaced by the math model's list. Each entry is a multiple of
            // total bet, not a money amount.
            prizeValues = (mathModel as CashSpinMathClass).GetMoneyBagPrizes();
            int i = 0;

            // The prizes are copied into a list so they can be shuffled.
            PhantomArrayList<int> shufflePrizes = new PhantomArrayList<int>();

            // The multiplier is applied to each prize before shuffling, so doubled values are what
            // the bags show and pay.
            for (i = 0; i < PickemBonusConstants.NUM_OF_MONEY_BAGS; i++)
            {
                if (m_bDoingFreeSpins)
                {
                    // In free spins each prize is doubled. A prize of 5 becomes 10, and with total
                    // bet 400 it shows and pays 4000.
                    prizeValues[i] = prizeValues[i] * GetMultiplierForPayout();
                    bBonusMultiplied = true;
                }

                shufflePrizes.Add(prizeValues[i]);
            }

            //Shuffle the array a random number of times

            int iNumOfShuffles = UnityEngine.Random.Range(PickemBonusConstants.SHUFFLE_MIN_NUM, PickemBonusConstants.SHUFFLE_MAX_NUM);

            // The number of shuffle passes comes from the int overload of Random.Range, whose
            // upper bound is exclusive, so it falls between SHUFFLE_MIN_NUM and SHUFFLE_MAX_NUM-1.
            for (i = 0; i < iNumOfShuffles; i++)
            {
                shufflePrizes.Shuffle();
            }

            // The shuffled order is written back, so each bag's prize is fixed here before any
            // pick.
            for (i = 0; i < PickemBonusConstants.NUM_OF_MONEY_BAGS; i++)
            {
                prizeValues[i] = shufflePrizes.At(i);
                // The reveal text is the prize times total bet, which is the same amount
                // HandleMoneybagButton pays for that bag.
                pSprites_MoneyBagRevealFonts[i].SetText(HydraUtil.GetMoneyStringFromPennies(prizeValues[i] * GetTotalBetAmount(false), 
                                                        true, m_iBetPerLine >= 100, true));
                pSprites_MoneyBags[i].SetCurrentTile(PickemBonusConstants.MONEY_BAG_ACTIVE_TILE);
                pButtons_MoneyBags[i].SetEnabled(true);
            }

            // The prize text starts at "$0.00", and the accumulator reset clears any count left
            // from an earlier round.
            pSprite_MoneyBagPrize.SetText("$0.00");
            PickemCreditAccumulator.Reset();

            // With insta-spins on, no animation is queued and the state goes straight to INPUT, so
            // the next update activates the palette.
            if (bInstaSpinsEnabled)
            {
                // No timer actions were queued on this path.
                m_eSubGameState = ((int) PickemBonusConstants.ePickemBonusState.INPUT);
                return;
            }

            //Queue Animations
            pSprite_PickABagBackground.QueueFade(fCurrentTimeMS, 0.0f, 1.0f, PickemBonusConstants.BACKGROUND_FADE_IN_TIME);
            // Title and bags fade in alongside the background.
            pSprite_MoneyBagsBonusTitle.QueueFade(fCurrentTimeMS, 0.0f, 1.0f, PickemBonusConstants.BACKGROUND_FADE_IN_TIME);

            for (i = 0; i < PickemBonusConstants.NUM_OF_MONEY_BAGS; i++)
            {
                pSprites_MoneyBags[i].QueueFade(fCurrentTimeMS, 0.0f, 1.0f, PickemBonusConstants.BACKGROUND_FADE_IN_TIME);
            }

            // Prompt words start after the background fade plus a pause.
            fCurrentTimeMS += (PickemBonusConstants.BACKGROUND_FADE_IN_TIME + PickemBonusConstants.POST_BACKGROUND_FADE_IN_DELAY);

            // All three prompt words fade in together. They pulse one after another below.
            pSprite_PickText.QueueFade(fCurrentTimeMS, 0.0f, 1.0f, PickemBonusConstants.PICK_A_BAG_FADE_IN_TIME);
            pSprite_AText.QueueFade(fCurrentTimeMS, 0.0f, 1.0f, PickemBonusConstants.PICK_A_BAG_FADE_IN_TIME);
            pSprite_PrizeText.QueueFade(fCurrentTimeMS, 0.0f, 1.0f, PickemBonusConstants.PICK_A_BAG_FADE_IN_TIME);

            // The intro and select sounds follow PICK_A_BAG_PLAY_SOUND_DELAY after the words
            // appear.
            fCurrentTimeMS += PickemBonusConstants.PICK_A_BAG_PLAY_SOUND_DELAY;

            // Both sounds are queued on the Pick text sprite at the same time.
            pSprite_PickText.QueuePlaySound(fCurrentTimeMS, assetMap_CashSpin.pSample_MBIntro);
            pSprite_PickText.QueuePlaySound(fCurrentTimeMS, assetMap_CashSpin.pSample_SelectASymbol);

            // Each word grows over 125 ms and shrinks back after PICK_A_BAG_TEXT_SCALE_DELAY. Each
            // next word starts one delay later, so the pulse moves across the three words.
            pSprite_PickText.QueueScale(fCurrentTimeMS, PickemBonusConstants.PICK_A_BAG_TEXT_SCALE, PickemBonusConstants.PICK_A_BAG_TEXT_SCALE_UP, 125.0f);
            pSprite_PickText.QueueScale(fCurrentTimeMS + PickemBonusConstants.PICK_A_BAG_TEXT_SCALE_DELAY, PickemBonusConstants.PICK_A_BAG_TEXT_SCALE_UP, PickemBonusConstants.PICK_A_BAG_TEXT_SCALE, 125.0f);

            // Moves the start time on by one pulse delay, so the A text pulses after the Pick
            // text.
            fCurrentTimeMS += PickemBonusConstants.PICK_A_BAG_TEXT_SCALE_DELAY;

            pSprite_AText.QueueScale(fCurrentTimeMS, PickemBonusConstants.PICK_A_BAG_TEXT_SCALE, PickemBonusConstants.PICK_A_BAG_TEXT_SCALE_UP, 125.0f);
            pSprite_AText.QueueScale(fCurrentTimeMS + PickemBonusConstants.PICK_A_BAG_TEXT_SCALE_DELAY, PickemBonusConstants.PICK_A_BAG_TEXT_SCALE_UP, PickemBonusConstants.PICK_A_BAG_TEXT_SCALE, 125.0f);

            fCurrentTimeMS += PickemBonusConstants.PICK_A_BAG_TEXT_SCALE_DELAY;

            pSprite_PrizeText.QueueScale(fCurrentTimeMS, PickemBonusConstants.PICK_A_BAG_TEXT_SCALE, PickemBonusConstants.PICK_A_BAG_TEXT_SCALE_UP, 125.0f);
            pSprite_PrizeText.QueueScale(fCurrentTimeMS + PickemBonusConstants.PICK_A_BAG_TEXT_SCALE_DELAY, PickemBonusConstants.PICK_A_BAG_TEXT_SCALE_UP, PickemBonusConstants.PICK_A_BAG_TEXT_SCALE, 125.0f);

            fCurrentTimeMS += PickemBonusConstants.POST_PICK_A_BAG_TEXT_SCALE_DELAY;

            // The looping bag music fades in after the pulses. HandleMoneybagButton queues its
            // fade-out once the win has counted up.
            pSprite_PickText.QueueFadeInSound(fCurrentTimeMS, PickemBonusConstants.MONEY_BAG_LOOP_MAX_VOLUME, assetMap_CashSpin.pSample_MoneyBagLoop, true, PickemBonusConstants.MONEY_BAG_LOOP_RANDOM_WEIGHT);

            // Bag input is held back by BUTTON_INPUT_DELAY after the loop starts.
            fCurrentTimeMS += PickemBonusConstants.BUTTON_INPUT_DELAY;

            // The timer's dummy action ends when input is allowed. UpdateMoneyBagBonus waits for
            // it before activating the palette.
            pSprite_BonusTimer.QueueDummyAction(fCurrentTimeMS, 1.0f);
            // The first idle prompt is due one INPUT_CYCLE_TIME after input opens.
            pSprite_IdleAnimationTimer.QueueDummyAction(fCurrentTimeMS + PickemBonusConstants.INPUT_CYCLE_TIME, 1.0f);

            // UpdateMoneyBagBonus moves to CHOICE once the timer finishes.
            m_eSubGameState = ((int)PickemBonusConstants.ePickemBonusState.INPUT);
        }

        /// <summary>
        /// Runs the pick round's state machine. Each step waits for pSprite_BonusTimer to finish,
        /// queues that step's animations with the next wait, and moves to the next state.
        /// TRANSITION_OUT_2 hands back through CheckPayoutStatus.
        /// </summary>
        protected void UpdateMoneyBagBonus()
        {
            int i;
            float fCurrentTimeMS = PhantomUtil.PhantomGetTimeMS();

            // No state advances while the timer has queued actions pending, which is what paces
            // the round.
            if (pSprite_BonusTimer.ActionsComplete())
            {
                // INPUT only turns on the palette, so bag clicks count from CHOICE onward.
                if (m_eSubGameState == ((int)PickemBonusConstants.ePickemBonusState.INPUT))
                {
                    // The palette is turned on here, so bag buttons only take clicks after the
                    // intro finishes.
                    pPalette_MoneyBags.SetActive(true);
                    m_eSubGameState = ((int)PickemBonusConstants.ePickemBonusState.CHOICE);
                }
                else if (m_eSubGameState == ((int)PickemBonusConstants.ePickemBonusState.CHOICE))
                {
                    //If instaspins are on, press here when input comes
                    if (bInstaSpinsEnabled)
                    {
                        // With insta-spins on, the choice is made at once with a fake event whose
                        // eventID picks the bag.
                        ButtonEvent iSelection = new ButtonEvent();

                        // The int overload excludes the upper bound, so the index falls within 0
                        // to NUM_OF_MONEY_BAGS-1.
                        iSelection.eventID = UnityEngine.Random.Range(0, PickemBonusConstants.NUM_OF_MONEY_BAGS);
                        HandleMoneybagButton(iSelection);
                    }

                    //Idle Animation handler
                    if (pSprite_IdleAnimationTimer.ActionsComplete() && !bInstaSpinsEnabled)
                    {
                        // Replays the select sound and the three-word pulse when the idle timer
                        // runs out, then sets the next prompt further on.
                        pSprite_PickText.QueuePlaySound(fCurrentTimeMS, assetMap_CashSpin.pSample_SelectASymbol);

                        pSprite_PickText.QueueScale(fCurrentTimeMS, PickemBonusConstants.PICK_A_BAG_TEXT_SCALE, PickemBonusConstants.PICK_A_BAG_TEXT_SCALE_UP, 125.0f);
                        pSprite_PickText.QueueScale(fCurrentTimeMS + PickemBonusConstants.PICK_A_BAG_TEXT_SCALE_DELAY, PickemBonusConstants.PICK_A_BAG_TEXT_SCALE_UP, PickemBonusConstants.PICK_A_BAG_TEXT_SCALE, 125.0f);

                        fCurrentTimeMS += PickemBonusConstants.PICK_A_BAG_TEXT_SCALE_DELAY;

                        pSprite_AText.QueueScale(fCurrentTimeMS, PickemBonusConstants.PICK_A_BAG_TEXT_SCALE, PickemBonusConstants.PICK_A_BAG_TEXT_SCALE_UP, 125.0f);
                        pSprite_AText.QueueScale(fCurrentTimeMS + PickemBonusConstants.PICK_A_BAG_TEXT_SCALE_DELAY, PickemBonusConstants.PICK_A_BAG_TEXT_SCALE_UP, PickemBonusConstants.PICK_A_BAG_TEXT_SCALE, 125.0f);

                        fCurrentTimeMS += PickemBonusConstants.PICK_A_BAG_TEXT_SCALE_DELAY;

                        pSprite_PrizeText.QueueScale(fCurrentTimeMS, PickemBonusConstants.PICK_A_BAG_TEXT_SCALE, PickemBonusConstants.PICK_A_BAG_TEXT_SCALE_UP, 125.0f);
                        pSprite_PrizeText.QueueScale(fCurrentTimeMS + PickemBonusConstants.PICK_A_BAG_TEXT_SCALE_DELAY, PickemBonusConstants.PICK_A_BAG_TEXT_SCALE_UP, PickemBonusConstants.PICK_A_BAG_TEXT_SCALE, 125.0f);

                        // The next prompt comes IDLE_INPUT_CYCLE_TIME after this pulse ends, so it
                        // repeats until a bag is chosen.
                        pSprite_IdleAnimationTimer.QueueDummyAction(fCurrentTimeMS + PickemBonusConstants.POST_PICK_A_BAG_TEXT_SCALE_DELAY + PickemBonusConstants.IDLE_INPUT_CYCLE_TIME, 1.0f);
                    }
                }
                else if (m_eSubGameState == ((int)PickemBonusConstants.ePickemBonusState.REVEAL))
                {
                    // REVEAL fades in the prizes of the bags not chosen. The chosen bag's amount
                    // is already counting up in pSprite_MoneyBagPrize.
                    if (!bInstaSpinsEnabled)
                    {

                        // Skips the chosen index so its reveal text does not sit under the prize
                        // text.
                        for (i = 0; i < PickemBonusConstants.NUM_OF_MONEY_BAGS; i++)
                        {
                            if (i != (int)iSelectedMoneyBag)
                            {
                                pSprites_MoneyBagRevealFonts[i].QueueFade(fCurrentTimeMS, 0.0f, 1.0f, PickemBonusConstants.WIN_FADE_IN_TIME);
                            }
                        }

                        // The next state waits WIN_MONEY_BAG_DELAY after the reveal starts.
                        pSprite_BonusTimer.QueueDummyAction(fCurrentTimeMS + PickemBonusConstants.WIN_MONEY_BAG_DELAY, 1.0f);
                    }

                    // With insta-spins on nothing is queued, so TRANSITION_OUT runs as soon as the
                    // timer reports its actions complete.
                    m_eSubGameState = ((int) PickemBonusConstants.ePickemBonusState.TRANSITION_OUT);
                }
                else if (m_eSubGameState == ((int)PickemBonusConstants.ePickemBonusState.TRANSITION_OUT))
                {
                    // TRANSITION_OUT fades every pick-round sprite from 1 to 0 over
                    // TRANSITION_OUT_FRAME_DURATION.
                    if (!bInstaSpinsEnabled)
                    {
                        // The prompt words already faded out in HandleMoneybagButton, so only the
                        // background, title, bags, reveal texts and prize fade here.
                        pSprite_PickABagBackground.QueueFade(fCurrentTimeMS, 1.0f, 0.0f, PickemBonusConstants.TRANSITION_OUT_FRAME_DURATION);
                        pSprite_MoneyBagsBonusTitle.QueueFade(fCurrentTimeMS, 1.0f, 0.0f, PickemBonusConstants.TRANSITION_OUT_FRAME_DURATION);

                        for (i = 0; i < PickemBonusConstants.NUM_OF_MONEY_BAGS; i++)
                        {
                            pSprites_MoneyBags[i].QueueFade(fCurrentTimeMS, 1.0f, 0.0f, PickemBonusConstants.TRANSITION_OUT_FRAME_DURATION);

                            if (i != (int)iSelectedMoneyBag)
                            {
                                pSprites_MoneyBagRevealFonts[i].QueueFade(fCurrentTimeMS, 1.0f, 0.0f, PickemBonusConstants.TRANSITION_OUT_FRAME_DURATION);
                            }

                            // Inside the bag loop, so the same prize fade is queued once per bag
                            // with identical timing.
                            pSprite_MoneyBagPrize.QueueFade(fCurrentTimeMS, 1.0f, 0.0f, PickemBonusConstants.TRANSITION_OUT_FRAME_DURATION);
                        }

                        // The last step waits for the fade plus TRANSITION_OUT_PADDING.
                        pSprite_BonusTimer.QueueDummyAction(fCurrentTimeMS + PickemBonusConstants.TRANSITION_OUT_FRAME_DURATION + PickemBonusConstants.TRANSITION_OUT_PADDING, 1.0f);
                    }

                    // TRANSITION_OUT_2 is the last state. It runs on the next update once the
                    // timer has finished.
                    m_eSubGameState = ((int) PickemBonusConstants.ePickemBonusState.TRANSITION_OUT_2);
                }
                else if (m_eSubGameState == ((int)PickemBonusConstants.ePickemBonusState.TRANSITION_OUT_2))
                {
                    //Resume Free Spin Music
                    if (m_bDoingFreeSpins && !bInstaSpinsEnabled)
                    {
                        // Brings back the free-spin music faded out in InitMoneyBagBonus.
                        pSlotCelebrationManager.FadeInFreeSpinMusic(PickemBonusConstants.FADE_OUT_TIME);
                    }

                    // Returns control to the payout flow. m_i64BonusWinAmount was set when the bag
                    // was picked.
                    CheckPayoutStatus();
                }
            }
        }

        /// <summary>
        /// Handles a bag pick: it turns off input, fades the prompt, marks the chosen bag and dims
        /// the rest, sets the bonus win, starts the count-up and queues closing sounds, then moves
        /// to REVEAL.
        /// </summary>
        public void HandleMoneybagButton(ButtonEvent e)
        {
            int i;
            // The count-up runs 2000 ms, starting winSoundStartTime (250 ms) after the pick.
            float ACCUMULATOR_DURATION = 2000.0f;
            float fCurrentTimeMS = PhantomUtil.PhantomGetTimeMS();
            float winSoundStartTime = 250.0f;
            // Turned off right away so a second click cannot pick again.
            pPalette_MoneyBags.SetActive(false);

            // Cuts off the select prompt sound if it is still playing.
            if (assetMap_CashSpin.pSample_SelectASymbol.IsPlaying())
            {
                assetMap_CashSpin.pSample_SelectASymbol.Stop();
            }

            if (!bInstaSpinsEnabled)
            {
                pSprite_PickText.QueueFade(fCurrentTimeMS, 1.0f, 0.0f, PickemBonusConstants.CHOICE_MADE_FADE_TIME);
                pSprite_AText.QueueFade(fCurrentTimeMS, 1.0f, 0.0f, PickemBonusConstants.CHOICE_MADE_FADE_TIME);
                pSprite_PrizeText.QueueFade(fCurrentTimeMS, 1.0f, 0.0f, PickemBonusConstants.CHOICE_MADE_FADE_TIME);
            }

            // Every button is disabled. The chosen index is whichever button reports a click, or
            // in insta mode the one matching e.eventID.
            for (i = 0; i < PickemBonusConstants.NUM_OF_MONEY_BAGS; i++)
            {
                // Disabled before WasClicked is read. The check still finds the clicked button in
                // the same pass.
                pButtons_MoneyBags[i].SetEnabled(false);
                // In normal play the event ID is not used. Only the button's own click state picks
                // the bag.
                if (pButtons_MoneyBags[i].WasClicked() || (bInstaSpinsEnabled && e.eventID == i))
                {
                    iSelectedMoneyBag = i;
                    pSprites_MoneyBags[i].SetCurrentTile(PickemBonusConstants.MONEY_BAG_SEL_TILE);

                    if (!bInstaSpinsEnabled)
                    {
                        pSprite_MoneyBagPrize.SetMidPosition(pSprites_MoneyBagRevealFonts[i].GetMidPosition());
                        pSprite_MoneyBagPrize.SetFadeLevel(1.0f);
                        pSprite_MoneyBagPrize.QueueFadeInSound(fCurrentTimeMS, 1, assetMap_CashSpin.pSample_MoneyBagCoinLoop, true, PickemBonusConstants.MONEY_BAG_LOOP_RANDOM_WEIGHT);
                    }                    

                    // Counts from 0 to prize times total bet over 2000 ms, starting 250 ms from
                    // now. A prize of 10 with total bet 400 counts to 4000.
                    PickemCreditAccumulator.Add(prizeValues[iSelectedMoneyBag] * GetTotalBetAmount(false), ACCUMULATOR_DURATION, fCurrentTimeMS + winSoundStartTime);

                    // Sets the amount paid for this bonus. It matches the counted value exactly.
                    m_i64BonusWinAmount = prizeValues[iSelectedMoneyBag] * GetTotalBetAmount(false);

                    if (!bInstaSpinsEnabled)
                    {
                        // Both loops fade out and the snap plays at 2250 ms, when the count-up
                        // ends. The outro follows 500 ms later.
                        pSprite_MoneyBagPrize.QueueFadeOutSound(fCurrentTimeMS + ACCUMULATOR_DURATION + winSoundStartTime, 1, assetMap_CashSpin.pSample_MoneyBagLoop, false);
                        pSprite_MoneyBagPrize.QueueFadeOutSound(fCurrentTimeMS + ACCUMULATOR_DURATION + winSoundStartTime, 1, assetMap_CashSpin.pSample_MoneyBagCoinLoop, false);
                        pSprite_MoneyBagPrize.QueuePlaySound(fCurrentTimeMS + ACCUMULATOR_DURATION + winSoundStartTime, assetMap_CashSpin.pSample_MBSnap);
                        pSprite_MoneyBagPrize.QueuePlaySound(fCurrentTimeMS + ACCUMULATOR_DURATION + winSoundStartTime + 500, assetMap_CashSpin.pSample_MBOutro);
                    }
                }
                else if (!bInstaSpinsEnabled)
                {
                    // Bags not chosen switch to the inactive tile. In insta mode their tiles are
                    // left as they are.
                    pSprites_MoneyBags[i].SetCurrentTile(PickemBonusConstants.MONEY_BAG_DEACTIVE_TILE);

                }
            }

            // The REVEAL step waits POST_CHOICE_DELAY plus the 250 ms count-up start.
            if (!bInstaSpinsEnabled)
            {
                // The wait is measured from the pick time, not from the end of the count-up.
                pSprite_BonusTimer.QueueDummyAction(fCurrentTimeMS + PickemBonusConstants.POST_CHOICE_DELAY + winSoundStartTime, 1.0f);
            }

            // Set last, so the next UpdateMoneyBagBonus runs the REVEAL branch once the timer
            // finishes.
            m_eSubGameState = ((int)PickemBonusConstants.ePickemBonusState.REVEAL);
        }

        /// <summary>
        /// Builds the free-spin transition-in entry. AddFreeSpinBonusToQueue places it in the
        /// free-spin entry's own task queue.
        /// </summary>
        void AddTransInBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation transInIterationType = new BonusInformation();

            transInIterationType.bHideHUDItems = false;
            // No payline display or triggered text; the entry only carries the ID that routes to
            // InitTransInBonus.
            transInIterationType.bNeedsToShowPaylineInfo = false;
            transInIterationType.bNeedToShowTriggeredText = false;
            transInIterationType.eTaskType = BonusRoundTasks.BONUS;
            transInIterationType.iUniqueID = CashSpinConstants.TRANSITION_IN_TO_FREE_SPIN_BONUS_ID;
            transInIterationType.fTimeToShowTriggered = 0.0f;
            transInIterationType.m_bUsePayoutTaskQueue = false;

            AddBonusToQueue(transInIterationType, theQueue);
        }

        /// <summary>
        /// Builds the transition-out entry that AddPostPayBonusRoundsToQueue queues after the last
        /// free spin.
        /// </summary>
        void AddTransOutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation transOutIterationType = new BonusInformation();

            transOutIterationType.bHideHUDItems = false;
            transOutIterationType.bNeedsToShowPaylineInfo = false;
            transOutIterationType.bNeedToShowTriggeredText = false;
            transOutIterationType.eTaskType = BonusRoundTasks.BONUS;
            transOutIterationType.iUniqueID = CashSpinConstants.TRANSISTION_OUT_OF_FREE_SPIN_BONUS_ID;
            transOutIterationType.fTimeToShowTriggered = 0.0f;
            transOutIterationType.m_bUsePayoutTaskQueue = false;

            AddBonusToQueue(transOutIterationType, theQueue);
        }

        /// <summary>
        /// Supplies this game's constant for the base class's free-spin exit fade.
        /// </summary>
        protected override float GetTransitionOutOfFreeSpinsFadeDuration()
        {
            return (CashSpinConstants.FADE_OUT_FREE_SPIN_BG_TIME);
        }


        /// <summary>
        /// Supplies this game's constant for how long the base class's free-spin exit lasts.
        /// </summary>
        protected override float GetTransitionOutOfFreeSpinModeDuration()
        {
            return (CashSpinConstants.TRANSITION_OUT_OF_FREE_SPIN_MODE_DURATION);
        }

        /// <summary>
        /// Plays the free-spin intro and holds the timer for TRANSITION_IN_MODE_DURATION. With
        /// insta-spins on nothing is queued.
        /// </summary>
        protected void InitTransInBonus()
        {
            float fCurrentTimeMS = PhantomUtil.PhantomGetTimeMS();
            
            // Nothing is queued when returning here, so UpdateTransInBonus can finish as soon as
            // the timer reports its actions complete.
            if (bInstaSpinsEnabled)
            {
                return;
            }

            // The sound and the wait start together, so the intro plays during the hold.
            pSprite_BonusTimer.QueuePlaySound(fCurrentTimeMS, assetMap_CashSpin.pSample_FGIntro);
            pSprite_BonusTimer.QueueDummyAction(fCurrentTimeMS, CashSpinConstants.TRANSITION_IN_MODE_DURATION);
        }

        /// <summary>
        /// Once the intro hold ends, it starts free-spin music and returns to the payout flow.
        /// </summary>
        protected void UpdateTransInBonus()
        {
            // Both calls run on the first update after the timer finishes.
            if (pSprite_BonusTimer.ActionsComplete())
            {
                // Music starts here rather than in InitTransInBonus, so it begins after the intro
                // sound's hold.
                pSlotCelebrationManager.StartFreeSpinMusic();
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Stops free-spin music, plays the outro and flashes white. The flash fades in over
        /// TRANSITION_OUT_FG_FADE_IN_TIME and fades out starting TRANSITION_OUT_FG_FADE_DELAY
        /// later. The round is held only as long as the fade-in.
        /// </summary>
        protected void InitTransOutBonus()
        {
            float fCurrentTimeMS = PhantomUtil.PhantomGetTimeMS();

            if (bInstaSpinsEnabled)
            {
                return;
            }

            // The free-spin music stops before the outro plays.
            pSlotCelebrationManager.StopFreeSpinMusic(CashSpinConstants.FREE_SPIN_END_FADE_OUT_TIME);
            pSprite_BonusTimer.QueuePlaySound(fCurrentTimeMS, assetMap_CashSpin.pSample_FGOutro);
            // Fades the flash from 0 to 1 with the same duration as the timer's wait on the next
            // line.
            pSprite_WhiteFlash.QueueFade(fCurrentTimeMS, 0.0f, 1.0f, CashSpinConstants.TRANSITION_OUT_FG_FADE_IN_TIME);
            pSprite_BonusTimer.QueueDummyAction(fCurrentTimeMS, CashSpinConstants.TRANSITION_OUT_FG_FADE_IN_TIME);
            // The fade-out is queued on the flash sprite only, so the round can end before it
            // finishes.
            pSprite_WhiteFlash.QueueFade(fCurrentTimeMS + CashSpinConstants.TRANSITION_OUT_FG_FADE_DELAY, 1.0f, 0.0f, CashSpinConstants.TRANSITION_OUT_FG_FADE_IN_TIME);
        }

        /// <summary>
        /// Returns to the payout flow once the transition-out timer finishes.
        /// </summary>
        protected void UpdateTransOutBonus()
        {
            if (pSprite_BonusTimer.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Assembles the wheel round from wheel, background, flash, center, pointer, light, meter,
        /// voice, music, sound, highlight and prompt assets. It passes the insta-spin setting at
        /// creation, so the wheel keeps the setting it had when built.
        /// </summary>
        protected virtual void CreateWheelBonus()
        {
            // The wheel gets its texture, wedge count, dark background rect and the insta-spin
            // flag.
            pCashSpinWheelBonusRound = new CashSpinWheelBonus(assetMap_CashSpin.pTexture_USpinWheel, CashSpinConstants.NUMBER_OF_WEDGES, assetMap_CashSpin.coordLoader_CS.GetRect(CashSpinGraphics.P_LAYOUT_WS_DARK_BACKGROUND), bInstaSpinsEnabled);
            // Uses the BASEGAME_MAIN rect from the CashSpin loader, which InitBaseGameCoords also
            // uses for the base graphic.
            pCashSpinWheelBonusRound.AddBackgroundToBonusRound(assetMap_CashSpin.pTexture_BSReelPlate, assetMap_CashSpin.coordLoader_CS.GetRect(BaseGameGraphicIds.BASEGAME_MAIN));
            pCashSpinWheelBonusRound.AddWhiteFlashGraphicToBonusRound(assetMap_HydraBase.pTexture_whiteBox, new PhantomRect(0, 0, 1, 1));
            pCashSpinWheelBonusRound.AddStationaryCircleToBonusRound(assetMap_CashSpin.pTexture_WheelCenter, assetMap_CashSpin.coordLoader_CS.GetRect(CashSpinGraphics.P_LAYOUT_WS_CENTER_CIRCLE));
            // The spin lights use NUM_OF_LIGHT_POSITIONS rects from
            // GetRectArrayOfSpinLightPositions.
            pCashSpinWheelBonusRound.AddWheelPointerAndLightAnimBonusRound(assetMap_CashSpin.pTexture_WheelPointer, assetMap_CashSpin.coordLoader_CS.GetRect(CashSpinGraphics.P_LAYOUT_WS_POINTER), assetMap_CashSpin.pAnimTileMap_SpinLight, GetRectArrayOfSpinLightPositions());
            pCashSpinWheelBonusRound.AddWinMeterBackgroundAndFontToBonusRound(assetMap_CashSpin.pTexture_WheelMeter, assetMap_CashSpin.coordLoader_CS.GetRect(CashSpinGraphics.P_LAYOUT_WS_WINMETER), assetMap_CashSpin.pFont_WheelMeter, assetMap_CashSpin.coordLoader_CS.GetRect(CashSpinGraphics.P_LAYOUT_WS_MONEYMETER));
            pCashSpinWheelBonusRound.AddVoiceOverSamplesToBonusRound(assetMap_CashSpin.pSample_WSIntro, assetMap_CashSpin.pSample_VOTouchAndSpinToWin, 
                assetMap_CashSpin.pSample_FreeGames, assetMap_CashSpin.pSample_VOMoreFreeGames,
                assetMap_CashSpin.pSample_JPMajor, assetMap_CashSpin.pSample_JPMinor, 
                assetMap_CashSpin.pSample_WSOutro, assetMap_CashSpin.pSample_Winner);
            pCashSpinWheelBonusRound.AddMusicSamplesToBonusRound(assetMap_CashSpin.pSample_WSWait, assetMap_CashSpin.pSample_WSRack, assetMap_CashSpin.pSample_JackpotCelebration);
            pCashSpinWheelBonusRound.AddSFXSamplesToBonusRound(assetMap_CashSpin.pSample_WSMotorDown2, assetMap_CashSpin.pSample_WheelClickFast);
            pCashSpinWheelBonusRound.AddWinningWedgeHighlighter(assetMap_CashSpin.pAnimTileMap_WedgeHighlight, assetMap_CashSpin.coordLoader_CS.GetRect(CashSpinGraphics.P_LAYOUT_WS_WHEELHIGHLIGHTER));
            pCashSpinWheelBonusRound.AddTouchToSpinGraphicToBonusRound(assetMap_CashSpin.pTexture_PressSpinButtonText, assetMap_CashSpin.coordLoader_CS.GetRect(CashSpinGraphics.P_LAYOUT_WS_PRESSTOSPIN));

        }

        /// <summary>
        /// After each spin settles, records whether the visible scatters trigger the wheel.
        /// AddPrePayBonusRoundsToQueue reads the result.
        /// </summary>
        public override void SetupPostSpinVariables()
        {
            base.SetupPostSpinVariables();

            // Overwritten every spin, so a wheel trigger never carries over to the next spin.
            bSpinWillTriggerWheelBonus = SearchReelsForWheelBonusSymbol();
        }

        /// <summary>
        /// Counts SCATTER_ID symbols in rows 1 to iNumberOfRows of the live set. It returns true
        /// only when the count equals NUM_OF_MONEY_BAGS exactly, so both fewer and more give false.
        /// </summary>
        protected virtual bool SearchReelsForWheelBonusSymbol()
        {
            int i, j;
            bool bWheelSymbolOnScreen = false;
            int iNumberOfBonusSymbols = 0;
            HydraSymbol pPotentialSymbol;
            // Reads whichever set just spun, so the check works in base and free spins.
            HydraReelSet wheelCheckingSet = pListReelSets.At(GetAppropriateReelSet());

            //search the active set for the symbol
            for (i = 0; i < iNumberOfReels; i++)
            {
                // Row 0 is skipped. With iNumberOfRows at 3 this checks rows 1 through 3, the same
                // rows the queue helpers scan.
                for (j = 1; j < (iNumberOfRows + 1); j++)
                {
                    pPotentialSymbol = wheelCheckingSet.GetHydraSymbolImage(i, j);

                    // Compares by symbol index, so any symbol instance with that ID counts.
                    if (pPotentialSymbol.GetIndex() == CashSpinConstants.SCATTER_ID)
                    {
                        iNumberOfBonusSymbols++;
                    }
                }
            }

            //Three wheel bonus symbols trigger the wheel bonus
            if (iNumberOfBonusSymbols == PickemBonusConstants.NUM_OF_MONEY_BAGS)
            {
                // Set only on an exact match with the constant.
                bWheelSymbolOnScreen = true;
            }

            return bWheelSymbolOnScreen;
        }

        /// <summary>
        /// Builds the wheel bonus entry: the scatters are highlighted as a winning line on the live
        /// set, and the entry routes to InitWheelBonus through WHEEL_BONUS_ID.
        /// </summary>
        protected virtual void AddWheelBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            int i, j;
            PhantomArrayList<HydraSymbol> pSyms = new PhantomArrayList<HydraSymbol>();
            HydraSymbol pPotentialSymbol;

            BonusInformation triggerWheelBonusIterationType = new BonusInformation();

            triggerWheelBonusIterationType.bHideHUDItems = false;
            triggerWheelBonusIterationType.bNeedsToShowPaylineInfo = true;
            triggerWheelBonusIterationType.bNeedToShowTriggeredText = false;
            triggerWheelBonusIterationType.eTaskType = BonusRoundTasks.BONUS;
            triggerWheelBonusIterationType.iUniqueID = CashSpinConstants.WHEEL_BONUS_ID;
            triggerWheelBonusIterationType.fTimeToShowTriggered = 0.0f;
            triggerWheelBonusIterationType.fTimeToTransitionOutOf = HydraReelSet.DEFAULT_PAYLINE_TIME;
            // Uses the payout task queue, like the free-spin entry and unlike the money-bag entry.
            triggerWheelBonusIterationType.m_bUsePayoutTaskQueue = true;

            triggerWheelBonusIterationType.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
            triggerWheelBonusIterationType.line.AddWinningSymbol(CashSpinConstants.SCATTER_ID);

            // The same reel 0 to 4, row 1 to 3 scan as SearchReelsForWheelBonusSymbol.
            for (i = 0; i < 5; i++)
            {
                for (j = 1; j < 4; j++)
                {
                    pPotentialSymbol = pListReelSets.At(GetAppropriateReelSet()).GetHydraSymbolImage(i, j);

                    if (pPotentialSymbol.GetIndex() == CashSpinConstants.SCATTER_ID)
                    {
                        pSyms.Add(pPotentialSymbol);
                        triggerWheelBonusIterationType.line.AddSymbolOfInterest(i, j);
                        triggerWheelBonusIterationType.line.SetWinningHydraSymbol(pPotentialSymbol);
                    }

                }

            }

            triggerWheelBonusIterationType.line.winningSymbolCount = pSyms.Size();
            triggerWheelBonusIterationType.line.SetSymbolsInPayline(pSyms);
            triggerWheelBonusIterationType.line.payboxColor = new PhantomColor(0, 0, 1, 1);

            // Adds the scatter line to the live set so the trigger shows before the wheel.
            pListReelSets.At(GetAppropriateReelSet()).AddWinningLine(triggerWheelBonusIterationType.line);

            // Queued before any free-spin entry added on the same spin.
            AddBonusToQueue(triggerWheelBonusIterationType, theQueue);
        }

        /// <summary>
        /// Works out the wheel win from iWheelPrize and total bet, doubles it in free spins except
        /// for wheel values 2500 and 50, and starts the wheel after an optional alarm. The result
        /// is stored in m_i64BonusWinAmount before the wheel runs.
        /// </summary>
        protected virtual void InitWheelBonus()
        {
            float fCurrentTimeMS = PhantomUtil.PhantomGetTimeMS();
            // Value 0 pays one total bet, and any other value pays value times total bet. With
            // total bet 400, value 10 gives 4000 and value 0 gives 400.
            long BonusPrize = (iWheelPrize == SC_JACKPOT_FREE_GAMES) ? GetTotalBetAmount(true) : (iWheelPrize * GetTotalBetAmount(true));

            //Fade out free spin music
            if (m_bDoingFreeSpins && !bInstaSpinsEnabled)
            {
                // Fades out the free-spin music for the wheel. UpdateWheelBonus fades it back in.
                pSlotCelebrationManager.FadeOutFreeSpinMusic(PickemBonusConstants.FADE_OUT_TIME, PickemBonusConstants.MUSIC_SECOND_TRACK);
            }

            //Play a little alarm clock before the wheel comes down
            if (!bInstaSpinsEnabled)
            {
                // The alarm is queued now, and the wheel's start time is pushed back by the
                // alarm's length.
                pSprite_BaseGameTimer.QueuePlaySound(fCurrentTimeMS, assetMap_CashSpin.pSample_CashSpinAlarm, false);
                // Everything below uses this later start time.
                fCurrentTimeMS += assetMap_CashSpin.pSample_CashSpinAlarm.GetSampleLength();
            }

            // The win is stored before the wheel spins. The wheel round receives it as the amount
            // to show.
            m_i64BonusWinAmount = BonusPrize;

            // In free spins, value 0 (400 to 800 at total bet 400) and other values are doubled.
            // Values 2500 and 50 are paid at their base amount.
            if (m_bDoingFreeSpins && (iWheelPrize != 2500 && iWheelPrize != 50))
            {
                m_i64BonusWinAmount = (m_i64BonusWinAmount * GetMultiplierForPayout());
                bBonusMultiplied = true;
            }
            
            // The same wheel object is reused for every trigger and reinitialized here first.
            pCashSpinWheelBonusRound.InitializeBonus();
            // The wheel receives the wedge to stop on, the final win, the raw value, bet per line,
            // total bet, the free-spin state and the start time.
            pCashSpinWheelBonusRound.ActivateBonusRound(iWheelBonusWedgeStop, m_i64BonusWinAmount, iWheelPrize, m_iBetPerLine, GetTotalBetAmount(true), m_bDoingFreeSpins, fCurrentTimeMS);

            // A sub-region shift with argument 0 is queued SPIN_TIME after the wheel starts.
            // UpdateWheelBonus queues the matching shift with argument 1 when the round ends.
            pHydraActionQueue.AddAction(new HydraSlotGameActionShiftSubRegionRect(fCurrentTimeMS + HydraReelConstants.SPIN_TIME, CashSpinConstants.SUB_REGION_RECT_TIME, 0));

        }

        /// <summary>
        /// Runs the wheel each frame. When it is ready to end, free-spin music comes back, any
        /// retrigger spins are added, the sub-region shift is reversed and payout resumes.
        /// </summary>
        protected virtual void UpdateWheelBonus()
        {
            float fCurrentTimeMS = PhantomUtil.PhantomGetTimeMS();
            // The wheel's logic advances here, while its graphics advance in RenderGameOverlay.
            pCashSpinWheelBonusRound.UpdateBonusRoundLogic();

            // Everything below runs on the frame the wheel reports it can end, followed by
            // CheckPayoutStatus.
            if (pCashSpinWheelBonusRound.GetIsBonusReadyToEnd())
            {
                // Only free spins restore music and handle retriggers. A base-game value-0 wheel
                // starts free spins through the queued free-spin entry instead.
                if (m_bDoingFreeSpins)
                {
                    if (!bInstaSpinsEnabled)
                    {                        
                        pSlotCelebrationManager.FadeInFreeSpinMusic(PickemBonusRoundAnimations.MUSIC_FADE_IN_DURATION);
                    }

                    // The cap is checked before adding, so a session can end above
                    // TOTAL_RETRIGGER_FREE_SPINS_CAP by less than one award. The same test in
                    // AddPrePayBonusRoundsToQueue set bHasRetriggered.
                    if (iWheelPrize == 0 && iTotalNumberOfFreeSpinsWon < CashSpinConstants.TOTAL_RETRIGGER_FREE_SPINS_CAP )
                    {
                        iTotalNumberOfFreeSpinsWon += CashSpinConstants.FREE_SPINS_IN_FREE_SPIN_BONUS;
                        // Adds spins to the running session. The total is raised first so the next
                        // retrigger check sees it.
                        AdjustNumberOfFreeSpins(CashSpinConstants.FREE_SPINS_IN_FREE_SPIN_BONUS, true);
                    }
                }

                // Argument 1 reverses the shift queued in InitWheelBonus.
                pHydraActionQueue.AddAction(new HydraSlotGameActionShiftSubRegionRect(fCurrentTimeMS, CashSpinConstants.SUB_REGION_RECT_TIME, 1));
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Returns the eighteen spin-light rects in order L1 to L18 for the wheel pointer and light
        /// animation.
        /// </summary>
        protected virtual PhantomRect[] GetRectArrayOfSpinLightPositions()
        {
            // The array length comes from NUM_OF_LIGHT_POSITIONS while eighteen slots are filled,
            // so the constant must be at least 18.
            PhantomRect[] pRectResult = new PhantomRect[CashSpinConstants.NUM_OF_LIGHT_POSITIONS];

            pRectResult[0] = assetMap_CashSpin.coordLoader_CS.GetRect(CashSpinGraphics.P_LAYOUT_WS_L1);
            pRectResult[1] = assetMap_CashSpin.coordLoader_CS.GetRect(CashSpinGraphics.P_LAYOUT_WS_L2);
            pRectResult[2] = assetMap_CashSpin.coordLoader_CS.GetRect(CashSpinGraphics.P_LAYOUT_WS_L3);
            pRectResult[3] = assetMap_CashSpin.coordLoader_CS.GetRect(CashSpinGraphics.P_LAYOUT_WS_L4);
            pRectResult[4] = assetMap_CashSpin.coordLoader_CS.GetRect(CashSpinGraphics.P_LAYOUT_WS_L5);
            pRectResult[5] = assetMap_CashSpin.coordLoader_CS.GetRect(CashSpinGraphics.P_LAYOUT_WS_L6);
            pRectResult[6] = assetMap_CashSpin.coordLoader_CS.GetRect(CashSpinGraphics.P_LAYOUT_WS_L7);
            pRectResult[7] = assetMap_CashSpin.coordLoader_CS.GetRect(CashSpinGraphics.P_LAYOUT_WS_L8);
            pRectResult[8] = assetMap_CashSpin.coordLoader_CS.GetRect(CashSpinGraphics.P_LAYOUT_WS_L9);
            pRectResult[9] = assetMap_CashSpin.coordLoader_CS.GetRect(CashSpinGraphics.P_LAYOUT_WS_L10);
            pRectResult[10] = assetMap_CashSpin.coordLoader_CS.GetRect(CashSpinGraphics.P_LAYOUT_WS_L11);
            pRectResult[11] = assetMap_CashSpin.coordLoader_CS.GetRect(CashSpinGraphics.P_LAYOUT_WS_L12);
            pRectResult[12] = assetMap_CashSpin.coordLoader_CS.GetRect(CashSpinGraphics.P_LAYOUT_WS_L13);
            pRectResult[13] = assetMap_CashSpin.coordLoader_CS.GetRect(CashSpinGraphics.P_LAYOUT_WS_L14);
            pRectResult[14] = assetMap_CashSpin.coordLoader_CS.GetRect(CashSpinGraphics.P_LAYOUT_WS_L15);
            pRectResult[15] = assetMap_CashSpin.coordLoader_CS.GetRect(CashSpinGraphics.P_LAYOUT_WS_L16);
            pRectResult[16] = assetMap_CashSpin.coordLoader_CS.GetRect(CashSpinGraphics.P_LAYOUT_WS_L17);
            pRectResult[17] = assetMap_CashSpin.coordLoader_CS.GetRect(CashSpinGraphics.P_LAYOUT_WS_L18);

            return pRectResult;
        }

        /// <summary>
        /// Clears the session's free-spin total as free spins end, so the next session's retrigger
        /// cap starts from zero.
        /// </summary>
        public override void UpdateTransitionOutOfFreeSpinMode()
        {
            base.UpdateTransitionOutOfFreeSpinMode();

            // Cleared after the base transition work for this step.
            iTotalNumberOfFreeSpinsWon = 0;
        }


        #endregion
    }
}
