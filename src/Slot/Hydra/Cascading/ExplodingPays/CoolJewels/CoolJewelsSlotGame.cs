/*
 * Runs a six-reel, six-row cascading slot on top of the exploding-pays base class: it sets up
 * symbols, reel sets, sprites, dashboard and paychart, then reacts to each cascade pass. On each
 * pass, ClearOverlaysAndSetSymbolTypes lets the base class evaluate when the cascade tracker is 0,
 * and otherwise runs EvaluateReelsForPostCascadePayouts, which applies active watermark effects,
 * turns matching adjacent wild pairs into symbol 12, recomputes wins and looks for new wild pairs.
 * Each qualifying pair of special wilds queues a locking-bar animation, a watermark whose style
 * comes from the pair, and an infotext entry. These share per-spin flags and lists that
 * ResetSpinBasedVariables, ResetEnhanceComboBools, UpdateExplodingPaysBonus and PostSpinCleanup
 * clear at different points. Free-spin intro, retrigger and outro timelines, pay-per-symbol text
 * and achievement events complete the flow.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.ExplodingPays.CoolJewels
{
    public class CoolJewelsSlotGame : HydraExplodingPaysSlotGame
    {
        /// <summary>
        /// Maps a bonus ID to its display name. Only ID 0 has a name; every other ID, negative ones
        /// included, gets an empty string.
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
        /// <summary>
        /// Reel frame sprites. RenderPreSymbolLayer draws the base frame when neither free spins
        /// nor test free spins are running, and the free-spin frame otherwise.
        /// </summary>
        protected PhantomSprite pSprite_BaseReelFrame;
        protected PhantomSprite pSprite_FS_ReelFrame;
        protected PhantomSprite pSprite_PayPerSymbolMeter;
        protected PhantomSprite pSprite_FreeSpinsMeter;
        protected PhantomSprite pSprite_MeterFill_DB_FS;
        protected PhantomSprite pSprite_MeterFill_DB_PPS;
        /// <summary>
        /// Eleven dash markers created in InitPhantomSprites at coordinate rects 27 to 37 and
        /// updated and drawn on every overlay frame.
        /// </summary>
        protected PhantomSprite[] pSprites_WhiteDash;
        protected PhantomSprite[] pSprites_BlueDash;
        /// <summary>
        /// Seven free-spin thermometer dashes. Dash i sits at rect 45 - i, so they fill rects 45
        /// down to 39 in reverse order.
        /// </summary>
        protected PhantomSprite[] pSprites_FS_Thermometer_Dash;
        protected PhantomSprite pSprite_PayPerSymbol;
        /// <summary>
        /// Five thermometer labels. They are first created from the digits 1 to 5, which sizes each
        /// sprite, and are then overwritten with the fixed texts set in InitPhantomSprites.
        /// </summary>
        protected PhantomSprite[] pSprite_FS_Meter_Text;
        /// <summary>
        /// Award banners that share rect 23 and start invisible. InitRetriggerBonus fades this one
        /// in and out, and InitTransInBonus does the same for pSprite_FreeSpinsAwarded.
        /// </summary>
        protected PhantomSprite pSprite_MoreFreeSpinsAwarded;
        protected PhantomSprite pSprite_FreeSpinsAwarded;
        /// <summary>
        /// Holds the number of spins awarded while an intro or retrigger banner is showing. When
        /// the banner fades it is set back to an empty string.
        /// </summary>
        protected PhantomSprite pSprite_FreeSpins_Text;
        /// <summary>
        /// Counter of free spins played. SetupPostSpinVariables increments it, and it stays visible
        /// from the end of the intro until the outro ending sample has played.
        /// </summary>
        protected PhantomSprite pSprite_FreeSpins_Played;
        protected PhantomSprite pSprite_CurrentPayPerSymbol_Meter;
        /// <summary>
        /// Current pay-per-symbol amount. SetPayPerSymbolText rewrites it whenever the bet or the
        /// destroyed-symbol total changes.
        /// </summary>
        protected PhantomSprite pSprite_CurrentPayPerSymbol_Text;
        protected PhantomSprite pSprite_PayPerSymbol_Amount_Meter;

        /// <summary>
        /// Frame sprites behind the watermark infotexts. They start at fade 0,
        /// UpdateWatermarkInfotextDisplay fades them in, and TurnOffWatermarkInfotext fades them
        /// out.
        /// </summary>
        protected PhantomSprite pSprite_WatermarkInfotext_Top;
        protected PhantomSprite pSprite_WatermarkInfotext_Bottom;
        /// <summary>
        /// These graphic sprites get no texture. SetupSingleWatermarkInfotext reads their fade
        /// level as the starting level for new infotext sprites, and TurnOffWatermarkInfotext fades
        /// them to zero.
        /// </summary>
        protected PhantomSprite pSprite_WatermarkInfotext_Graphic_Top;
        protected PhantomSprite pSprite_WatermarkInfotext_Graphic_Bottom;
        // Cool Jewels uses the original Exploding Pays classes for both Scatters and Explosion Wilds, so we need Cool Jewels specific ones
        public HydraCascadingSymbol[] pSymbols_Main = new HydraCascadingSymbol[14];
        /// <summary>
        /// Free-spin symbols are built the same way as the main list and used by reel set 1. The
        /// main list's length of 14 also sets how many unique IDs both exploding-pays calculators
        /// track.
        /// </summary>
        public HydraCascadingSymbol[] pSymbols_Free = new HydraCascadingSymbol[14];

        // This list allows us to store the Locking Bar sprites so that they survive the postcascadecleanup so that the game can animate them like we want it to
        protected PhantomArrayList<PhantomSprite> pList_LockingBarSprites;
        /// <summary>
        /// Watermark style IDs kept parallel to pList_LockingBarSprites: entry i is the style of
        /// bar sprite i, and AnimateLockingBar uses it to choose sounds. Both lists are always
        /// added to and cleared together, so their indices stay aligned.
        /// </summary>
        protected PhantomArrayList<int> pList_IDsForLockingBar;
        // Watermark variables go here
        protected HydraExplodingPaysWatermark pWaterMark;
        /// <summary>
        /// Set when WillWeHaveSuperWilds turns a pair into symbol 12. ApplyTheWatermark queues a
        /// matching-wild bar only while this is true, and EvaluateReelsForPostCascadePayouts clears
        /// it at the start of every later pass.
        /// </summary>
        protected bool bFoundSuperWildsThisSpin;
        /// <summary>
        /// Sprites shown as watermark infotexts, two per infotext (a top title and a bottom rule).
        /// The list is rebuilt whenever SetupCorrectWatermarkInfotext has styles to show, and
        /// RenderGameOverlay draws it.
        /// </summary>
        protected PhantomArrayList<PhantomSprite> pList_WatermarkInfotexts;
        protected PhantomArrayList<int> pList_ActiveInfotexts;
        /// <summary>
        /// Queue of watermark style IDs (0, 1, 2, or 4 for matching wilds) waiting to be shown as
        /// infotexts. Its size is also the count that NumberOfInfotextsInPlay returns.
        /// </summary>
        protected PhantomArrayList<int> pList_WatermarkInfotextsToAdd;

        protected bool bAlreadyAddedShockingWild; // This is so that a shocking wild isn't added mutliple times
        /// <summary>
        /// Together with the shocking flag above, these record which infotexts
        /// SetupMultiWatermarkInfotext has already shown, so CheckAgainstCurrentInfotext can drop
        /// repeats. ResetSpinBasedVariables clears all four.
        /// </summary>
        protected bool bAlreadyAddedBlastingWild;
        protected bool bAlreadyAddedExplodingWild;
        protected bool bAlreadyAddedMatchingWild;
        // We have set up a modal infotext that fades out when the player gets the Enhance Combo
        protected HydraInfotext pBaseInfoText;
        // This determines whether or not we should add the matching wild infotext to the watermark infotexts to add
        protected bool bAddMatchingWildInfotext;
        /// <summary>
        /// Indexed by reel and then by rows 0 to iNumberOfRows. Only rows 1 and up are ever visited
        /// or reset by this class, so row 0 stays false.
        /// </summary>
        protected bool[][] bArray_TurnTheseSymbolsIntoSuperWilds;

        protected RandomWithoutRepeat pRandReelStopSound;
        /// <summary>
        /// Game asset map created in InitializeAssetMaps. Most textures, animations, sounds and
        /// coordinate rects used below come from it, so it must exist before any Init method that
        /// reads it.
        /// </summary>
        protected CoolJewelsAssetMap pAssetMap_CoolJewels;

        /// <summary>
        /// Reel and row of the most recent watermark origin, as computed in ApplyTheWatermark. A
        /// value of -1 means no origin has been set yet.
        /// </summary>
        protected int[] iWatermarkOrigin;
        /// <summary>
        /// Set by UpdateSpinningReelsState the first time it sees no reel spinning, and cleared in
        /// ResetSpinBasedVariables.
        /// </summary>
        protected bool bCalculatedWatermarkThisSpin;
        /// <summary>
        /// Symbol index of the first same-type wild pair found by WillWeHaveSuperWilds this spin.
        /// PlayBarLockingAnimation uses it as the index of the matching-watermark animation; -1
        /// means no pair has been found.
        /// </summary>
        protected int iSuperWildOriginID;

        /// <summary>
        /// Free spins played in the current bonus. InitTransInBonus sets it back to zero.
        /// </summary>
        protected int iNumberOfFreeSpinsPlayed;

        protected bool bHavePlayedBarLockAnimationForSuperWilds;

        // This bool array is to help us keep track of multiple combos between 2 wilds to give to the infotext.
        // If the position of the first wild is true in this array, then the second wild cannot initialize a watermark for
        // an Enhancement
        protected bool[][] bArray_PositionIsPartOfEnhanceCombo;

        /// <summary>
        /// Total stagger time of the locking bars queued by the last AnimateLockingBar call. It is
        /// reported to the base class as the bonus start delay.
        /// </summary>
        protected float fTimeToPlayLockingBarAndSounds;

        /// <summary>
        /// Does no setup itself. Fields are filled in InitPreAssetVariables and the later Init
        /// overrides.
        /// </summary>
        public CoolJewelsSlotGame()
        {
        }

        public override string GetSlotName()
        {
            return "Cool Jewels";
        }

        /// <summary>
        /// Calls the base first, then builds the game asset map from the base class atlas and
        /// registers it with the asset map manager.
        /// </summary>
        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();
            pAssetMap_CoolJewels = new CoolJewelsAssetMap(atlas);
            assetMapManager.Add(pAssetMap_CoolJewels);
        }

        /// <summary>
        /// Sets grid size, paylines and cascade limit, and allocates the per-position arrays. It
        /// runs before assets load, so nothing here reads pAssetMap_CoolJewels.
        /// </summary>
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();
            pList_WatermarkInfotexts = new PhantomArrayList<PhantomSprite>();
            pList_WatermarkInfotextsToAdd = new PhantomArrayList<int>();
            // Six reels by six visible rows. The per-position arrays below have iNumberOfRows + 1
            // entries because rows are addressed from 1, which leaves index 0 unused by this
            // class's loops.
            iNumberOfReels = 6;
            iNumberOfRows = 6;

            bFoundSuperWildsThisSpin = false;
            bAddMatchingWildInfotext = false;

            m_iNumberOfPaycharts = 8;

            // All 50 paylines are bet by default, at the configured default bet per line.
            m_iNumberOfPaylines = 50;
            m_iPaylinesBetCount = m_iNumberOfPaylines;
            m_iBetPerLine = CONFIG_defaultBetPerLine;

            iWatermarkOrigin = new int[2];
            // ResetEnhanceComboBools clears both of these arrays again at the end of every cascade
            // pass.
            bArray_PositionIsPartOfEnhanceCombo = new bool[iNumberOfReels][];
            bArray_TurnTheseSymbolsIntoSuperWilds = new bool[iNumberOfReels][];
            for (int iReel = 0; iReel < iNumberOfReels; iReel++)
            {
                bArray_TurnTheseSymbolsIntoSuperWilds[iReel] = new bool[iNumberOfRows + 1];
                bArray_PositionIsPartOfEnhanceCombo[iReel] = new bool[iNumberOfRows + 1];
                for (int iRow = 0; iRow < bArray_PositionIsPartOfEnhanceCombo[iReel].Length; iRow++)
                {
                    bArray_PositionIsPartOfEnhanceCombo[iReel][iRow] = false;
                    bArray_TurnTheseSymbolsIntoSuperWilds[iReel][iRow] = false;
                }
            }
            // -1 in both slots means no watermark origin has been computed yet.
            iWatermarkOrigin[0] = -1;
            iWatermarkOrigin[1] = -1;

            // The bar sprites and their style IDs start empty; PlayBarLockingAnimation fills both
            // lists in step.
            pList_LockingBarSprites = new PhantomArrayList<PhantomSprite>();
            pList_IDsForLockingBar = new PhantomArrayList<int>();
            bHavePlayedBarLockAnimationForSuperWilds = false;

            bSpinNormally = true;

            // Upper bound on how many cascades one spin may chain; the base class uses this value.
            iMaxNumberOfCascades = 19;

            iSuperWildOriginID = -1;
        }

        /// <summary>
        /// Runs after assets load. It builds the watermark from the reel set chosen by
        /// GetAppropriateReelSet, so the reel sets must already exist, then configures both
        /// calculators for symbol 12.
        /// </summary>
        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();
            pWaterMark = new HydraExplodingPaysWatermark((pListReelSets.At(GetAppropriateReelSet())), iNumberOfReels, iNumberOfRows, 3, bInstaSpinsEnabled);
            // Each watermark style gets its own field tile map: style 1 the blue field, style 2
            // the pink field, style 0 the green field. Style 4 gets none, which matches
            // ApplyTheWatermark creating no watermark for style 4.
            pWaterMark.AddWaterMarkTileMap(1, pAssetMap_CoolJewels.pTileMap_BlueField);
            pWaterMark.AddWaterMarkTileMap(2, pAssetMap_CoolJewels.pTileMap_PinkField);
            pWaterMark.AddWaterMarkTileMap(0, pAssetMap_CoolJewels.pTileMap_GreenField);
            // Both the calculator and the explosion bonus track one unique ID per main symbol (14
            // of them) and treat symbol 12 as wild type 0.
            pExplodingPaysCalculator.SetTotalNumberOfUniqueIDs(pSymbols_Main.Length);
            pExplodingPaysCalculator.AddUniqueIDAndCorrespondingWildType(12, 0); // Super wilds add up from the bottom, NOT from the top
            pExplodingPaysExplosionBonus.SetTotalNumberOfUniqueIDs(pSymbols_Main.Length);
            pExplodingPaysExplosionBonus.AddUniqueIDAndCorrespondingWildType(12, 0); // Super wilds add up from the bottom, NOT from the top
            // Symbol 12 gets a cloned activation animation, so the bonus owns its own instance
            // rather than the one held by the asset map.
            pExplodingPaysExplosionBonus.AddUniqueIDActivationForID(12, pAssetMap_CoolJewels.pAnimTileMap_LockingWildActivation.Clone());
            pExplodingPaysExplosionBonus.AddBlastingWildIdleAnimation(pAssetMap_CoolJewels.pAnimTileMap_BlastingWild_Idle);
            pExplodingPaysExplosionBonus.AddExplodingWildIdleAnimation(pAssetMap_CoolJewels.pAnimTileMap_ExplodingWild_Idle);
            pExplodingPaysExplosionBonus.AddShockingWildIdleAnimation(pAssetMap_CoolJewels.pAnimTileMap_ShockingWild_Idle);
            // Fills the pay-per-symbol text for the starting bet and destroyed-symbol total before
            // the first frame is drawn.
            SetPayPerSymbolText();

            // In test free spins mode, the free-spin setup is calibrated straight away.
            if (bTestFreeSpins)
            {
                CalibrateFreeSpins();
            }

            // This sound must start playing once the reels are visible
            pAssetMap_CoolJewels.pSample_en_US_WelcomeToCoolJewels.Play();
        }

        /// <summary>
        /// Creates and loads the game math class. InitReelSets, InitTransInBonus,
        /// InitRetriggerBonus and SetPayPerSymbolText cast mathModel back to CoolJewelsMathClass
        /// with as, so another type here would make those casts give null.
        /// </summary>
        public override void InitMathModel()
        {
            mathModel = new CoolJewelsMathClass();
            mathModel.SetMathLoader(pAssetMap_CoolJewels.pMathLoader_CoolJewels);
            mathModel.InitMathVars();
        }

        /// <summary>
        /// Points the base class at the game's base and free-spin reel plate textures.
        /// </summary>
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();
            reelPlateDrawable = pAssetMap_CoolJewels.pTexture_ReelPlate;
            freeSpinReelPlateDrawable = pAssetMap_CoolJewels.pTexture_FS_ReelPlate;
        }

        /// <summary>
        /// Uses the 20-line payline configuration. InitReelSets passes its shapes and colours to
        /// both reel sets.
        /// </summary>
        public override void InitPaylineRenderer()
        {
            base.InitPaylineRenderer();
            pPaylineConfiguration = new PaylineConfiguration_20_Lines();
        }

        /// <summary>
        /// Builds two parallel 14-symbol lists, one per reel set, with identical art. Every symbol
        /// gets the same pay array, created with iNumberOfReels default-zero elements. Each symbol
        /// is sized from coordinate rect 21, has vanishing turned off, uses its destruction
        /// animation as an overlay, and has its vanish frame set to 1.
        /// </summary>
        protected override void InitSymbolLists()
        {
            int iSymbolID = 0;
            int[] iSymbolPays = new int[iNumberOfReels];
            // Init Main list
            for (iSymbolID = 0; iSymbolID < pSymbols_Main.Length; iSymbolID++)
            {
                // Rect 21 gives the symbol width and height. PlayBarLockingAnimation also uses
                // this width to place its bars.
                HydraCascadingSymbol pCurrentSymbol = new HydraCascadingSymbol(iSymbolID, pAssetMap_CoolJewels.pAnimTilemap_Main[iSymbolID], pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(21).w, pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(21).h);
                pCurrentSymbol.SetSymbolPay(iSymbolPays);
                pCurrentSymbol.SetShouldVanish(false);
                pCurrentSymbol.SetDisappearAnimationOverlay(pAssetMap_CoolJewels.pAnimTileMap_Destructions[iSymbolID]);
                pCurrentSymbol.SetFrameForSymbolToVanishOn(1);
                pSymbols_Main[iSymbolID] = pCurrentSymbol;
            }

            // Init Free Spins list
            for (iSymbolID = 0; iSymbolID < pSymbols_Free.Length; iSymbolID++)
            {
                HydraCascadingSymbol pCurrentSymbol = new HydraCascadingSymbol(iSymbolID, pAssetMap_CoolJewels.pAnimTilemap_Main[iSymbolID], pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(21).w, pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(21).h);
                pCurrentSymbol.SetSymbolPay(iSymbolPays);
                pCurrentSymbol.SetShouldVanish(false);
                pCurrentSymbol.SetDisappearAnimationOverlay(pAssetMap_CoolJewels.pAnimTileMap_Destructions[iSymbolID]);
                pCurrentSymbol.SetFrameForSymbolToVanishOn(1);
                pSymbols_Free[iSymbolID] = pCurrentSymbol;
            }

            // Symbols 0, 1, 2 and 12 act as wilds in both lists, and 13 is the bonus symbol. These
            // indices must agree with WildIsSpecialWild, the wild-ID getters and
            // GetWatermarkStyle.
            pSymbols_Main[0].SetWildBehavior(true, true);
            pSymbols_Main[1].SetWildBehavior(true, true);
            pSymbols_Main[2].SetWildBehavior(true, true);
            pSymbols_Main[12].SetWildBehavior(true, true);
            pSymbols_Main[13].SetIsBonusSymbol(true);

            pSymbols_Free[0].SetWildBehavior(true, true);
            pSymbols_Free[1].SetWildBehavior(true, true);
            pSymbols_Free[2].SetWildBehavior(true, true);
            pSymbols_Free[12].SetWildBehavior(true, true);
            pSymbols_Free[13].SetIsBonusSymbol(true);
        }

        /// <summary>
        /// Reel set 0 uses the main symbols and reel set 1 the free-spin symbols, each with its own
        /// reel probabilities from the math model.
        /// </summary>
        protected override void InitReelSets()
        {
            base.InitReelSets();
            InitReelSet(0, m_iBetPerLine, pSymbols_Main, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), (mathModel as CoolJewelsMathClass).GetReelProbsForSet(0));
            InitReelSet(1, m_iBetPerLine, pSymbols_Free, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), (mathModel as CoolJewelsMathClass).GetReelProbsForSet(1));
        }

        /// <summary>
        /// Builds the help screen. It adds one element from pList_HydraPaychartCoords[3], then the
        /// previous, return and next buttons at navigation slots 0, 1 and 2 on rects 23, 21 and 22,
        /// then seven pages in display order.
        /// </summary>
        public override void InitPaycharts()
        {
            // Create the paychart
            m_pPaychartObject = new HydraPaychart();
            m_pPaychartObject.SetPayglassDrawRect(GetReelPlateDrawRect());
            m_pPaychartObject.AddElementTexture(null, pList_HydraPaychartCoords[3], 0, true, 1);
            m_pPaychartObject.ActivateNavigationButton(0, pAssetMap_CoolJewels.pTexture_PreviousButton, pGraphicsAssetMap_ExplodingPays.pCoordLoader_ExplodingPays.GetRect(23), pGraphicsAssetMap_ExplodingPays.pCoordLoader_ExplodingPays.GetRect(23).Center(), assetMap_HydraBase.pSample_helpPrevious);
            m_pPaychartObject.ActivateNavigationButton(1, pAssetMap_CoolJewels.pTexture_ReturnToGameButton, pGraphicsAssetMap_ExplodingPays.pCoordLoader_ExplodingPays.GetRect(21), pGraphicsAssetMap_ExplodingPays.pCoordLoader_ExplodingPays.GetRect(21).Center(), assetMap_HydraBase.pSample_helpReturnToGame);
            m_pPaychartObject.ActivateNavigationButton(2, pAssetMap_CoolJewels.pTexture_NextButton, pGraphicsAssetMap_ExplodingPays.pCoordLoader_ExplodingPays.GetRect(22), pGraphicsAssetMap_ExplodingPays.pCoordLoader_ExplodingPays.GetRect(22).Center(), assetMap_HydraBase.pSample_helpNext);
            m_pPaychartObject.SetPaychartOpenSound(assetMap_HydraBase.pSample_help);
            // ok'y, let's add the paychart textures for those pages!
            m_pPaychartObject.AddPaychartPage(pAssetMap_CoolJewels.pTexture_HelpPage1);
            m_pPaychartObject.AddPaychartPage(pAssetMap_CoolJewels.pTexture_HelpPage2);
            m_pPaychartObject.AddPaychartPage(pAssetMap_CoolJewels.pTexture_HelpPage3);
            m_pPaychartObject.AddPaychartPage(pAssetMap_CoolJewels.pTexture_HelpPage4);
            m_pPaychartObject.AddPaychartPage(pAssetMap_CoolJewels.pTexture_HelpPage5);
            m_pPaychartObject.AddPaychartPage(pAssetMap_CoolJewels.pTexture_HelpPage6);
            m_pPaychartObject.AddPaychartPage(pAssetMap_CoolJewels.pTexture_HelpPage7);
        }

        protected override PhantomSample[] GetReelDropSamples()
        {
            return pAssetMap_CoolJewels.pSample_ReelDrops;
        }

        /// <summary>
        /// Maps reels 0 to 5 to the named rects Reel1 to Reel6. iSetID is not used, so both reel
        /// sets share the same geometry. Any other reel ID gets the placeholder rect at the origin
        /// with size 1 by 1.
        /// </summary>
        protected override PhantomRect GetRectForReel(int iSetID, int iReelID)
        {
            PhantomRect pRect = new PhantomRect(0, 0, 1, 1);

            switch (iReelID)
            {
                case 0:
                    pRect = pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect("Reel1");
                    break;
                case 1:
                    pRect = pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect("Reel2");
                    break;
                case 2:
                    pRect = pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect("Reel3");
                    break;
                case 3:
                    pRect = pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect("Reel4");
                    break;
                case 4:
                    pRect = pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect("Reel5");
                    break;
                case 5:
                    pRect = pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect("Reel6");
                    break;
            }
            return pRect;
        }

        /// <summary>
        /// Creates every persistent overlay sprite. Sprites that start hidden are set to fade 0 and
        /// are shown later by fades queued in the bonus and infotext methods.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();
            pSprite_BaseReelFrame = new PhantomSprite();
            pSprite_BaseReelFrame.CreateFromPhantomTexture(pAssetMap_CoolJewels.pTexture_BaseReelFrame);
            pSprite_BaseReelFrame.SetMidPosition(pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(3).Center());
            pSprite_BaseReelFrame.SetFadeLevel(1.0f);

            pSprite_FS_ReelFrame = new PhantomSprite();
            pSprite_FS_ReelFrame.CreateFromPhantomTexture(pAssetMap_CoolJewels.pTexture_FSReelFrame);
            pSprite_FS_ReelFrame.SetMidPosition(pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(1).Center());
            pSprite_FS_ReelFrame.SetFadeLevel(1.0f);

            // Pay Per Symbol
            pSprites_WhiteDash = new PhantomSprite[11];

            int i;
            // White dash i sits at rect 27 + i, so the 11 dashes cover rects 27 to 37.
            for (i = 0; i < pSprites_WhiteDash.Length; i++)
            {
                pSprites_WhiteDash[i] = new PhantomSprite();
                pSprites_WhiteDash[i].CreateFromPhantomTexture(pAssetMap_CoolJewels.pTexture_WhiteDashBar);
                pSprites_WhiteDash[i].SetMidPosition(pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(27 + i).Center());
            }

            // FreeSpin Thermometer
            pSprites_FS_Thermometer_Dash = new PhantomSprite[7];
            // Dash i sits at rect 45 - i, so dash 0 is at rect 45 and dash 6 at rect 39.
            for (i = 0; i < pSprites_FS_Thermometer_Dash.Length; i++)
            {
                pSprites_FS_Thermometer_Dash[i] = new PhantomSprite();
                pSprites_FS_Thermometer_Dash[i].CreateFromPhantomTexture(pAssetMap_CoolJewels.pTexture_BlueDashBar);
                pSprites_FS_Thermometer_Dash[i].SetMidPosition(pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(45 - i).Center());
            }

            // Pay Per Symbol
            pSprite_PayPerSymbol = new PhantomSprite();
            pSprite_PayPerSymbol.CreateFromPhantomTexture(pAssetMap_CoolJewels.pTexture_PayPerSymbol);
            pSprite_PayPerSymbol.SetMidPosition(pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(59).Center());
            pSprite_PayPerSymbol.SetFadeLevel(1.0f);

            pSprite_PayPerSymbol_Amount_Meter = new PhantomSprite();
            pSprite_PayPerSymbol_Amount_Meter.CreateFromPhantomTexture(pAssetMap_CoolJewels.pTexture_PayPerSymbol_AmountMeter);
            pSprite_PayPerSymbol_Amount_Meter.SetMidPosition(pGraphicsAssetMap_ExplodingPays.pCoordLoader_ExplodingPays.GetRect(0).Center());
            pSprite_PayPerSymbol_Amount_Meter.SetFadeLevel(1.0f);

            // FreeSpins Meter 
            pSprite_FS_Meter_Text = new PhantomSprite[5];
            // Label i sits at rect 47 + i, covering rects 47 to 51. The text made from i + 1 only
            // gives the sprite its initial content and is replaced just below.
            for (i = 0; i < pSprite_FS_Meter_Text.Length; i++)
            {
                pSprite_FS_Meter_Text[i] = new PhantomSprite();
                pSprite_FS_Meter_Text[i].CreateFromText((i + 1).ToString(), pGraphicsAssetMap_ExplodingPays.pFont_ThermometerFont);
                pSprite_FS_Meter_Text[i].SetMidPosition(pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(47 + i).Center());
                pSprite_FS_Meter_Text[i].SetScale(0.5f);
            }
            // The first label is moved left by a fixed offset. All five texts are then replaced,
            // so labels 0 to 4 read +5, 20, 15, 10 and 8.
            PhantomPoint center = pSprite_FS_Meter_Text[0].GetMidPosition();
            center.x -= 0.009375f;
            pSprite_FS_Meter_Text[0].SetMidPosition(center);
            pSprite_FS_Meter_Text[0].SetText("+5");
            pSprite_FS_Meter_Text[1].SetText("20");
            pSprite_FS_Meter_Text[2].SetText("15");
            pSprite_FS_Meter_Text[3].SetText("10");
            pSprite_FS_Meter_Text[4].SetText("8");

            // Watermarks and their infotexts
            pSprite_WatermarkInfotext_Top = new PhantomSprite();
            // The two watermark infotext frames sit at rects 7 and 6 and start invisible.
            pSprite_WatermarkInfotext_Top.CreateFromPhantomTexture(pAssetMap_CoolJewels.pTexture_WatermarkInfotext_Top);
            pSprite_WatermarkInfotext_Top.SetMidPosition(pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(7).Center());
            pSprite_WatermarkInfotext_Top.SetFadeLevel(0.0f);

            pSprite_WatermarkInfotext_Bottom = new PhantomSprite();
            pSprite_WatermarkInfotext_Bottom.CreateFromPhantomTexture(pAssetMap_CoolJewels.pTexture_WatermarkInfotext_Bottom);
            pSprite_WatermarkInfotext_Bottom.SetMidPosition(pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(6).Center());
            pSprite_WatermarkInfotext_Bottom.SetFadeLevel(0.0f);

            // These two graphic sprites get only a position and zero fade; no texture is assigned
            // here.
            pSprite_WatermarkInfotext_Graphic_Top = new PhantomSprite();
            pSprite_WatermarkInfotext_Graphic_Top.SetMidPosition(pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(11).Center());
            pSprite_WatermarkInfotext_Graphic_Top.SetFadeLevel(0.0f);

            pSprite_WatermarkInfotext_Graphic_Bottom = new PhantomSprite();
            pSprite_WatermarkInfotext_Graphic_Bottom.SetMidPosition(pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(8).Center());
            pSprite_WatermarkInfotext_Graphic_Bottom.SetFadeLevel(0.0f);

            // More Free Spins Awarded Text
            pSprite_MoreFreeSpinsAwarded = new PhantomSprite();
            // The more-spins banner and the free-spins banner share rect 23. They never show
            // together because the intro and the retrigger queue them separately.
            pSprite_MoreFreeSpinsAwarded.SetMidPosition(pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(23).Center());
            pSprite_MoreFreeSpinsAwarded.CreateFromPhantomTexture(pAssetMap_CoolJewels.pTexture_MoreSpinsAwarded);
            pSprite_MoreFreeSpinsAwarded.SetFadeLevel(0.0f);

            // Free Spins Awarded Text
            pSprite_FreeSpinsAwarded = new PhantomSprite();
            pSprite_FreeSpinsAwarded.SetMidPosition(pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(23).Center());
            pSprite_FreeSpinsAwarded.CreateFromPhantomTexture(pAssetMap_CoolJewels.pTexture_FreeSpinsAwarded);
            pSprite_FreeSpinsAwarded.SetFadeLevel(0.0f);

            // Free Spins Awarded Text
            pSprite_FreeSpins_Text = new PhantomSprite();
            // Starts empty. InitTransInBonus and InitRetriggerBonus queue the awarded count into
            // it.
            pSprite_FreeSpins_Text.CreateFromText(string.Empty, pGraphicsAssetMap_ExplodingPays.pFont_GameFont);
            pSprite_FreeSpins_Text.SetFadeLevel(0.0f);
            pSprite_FreeSpins_Text.SetMidPosition(pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(24).Center());

            // Free Spins played text
            pSprite_FreeSpins_Played = new PhantomSprite();
            // Uses the free-spin font at exploding-pays rect 16, the same rect that InitDashboard
            // shifts for the free-spins-played meter.
            pSprite_FreeSpins_Played.CreateFromText(string.Empty, pGraphicsAssetMap_ExplodingPays.pFont_FSFont);
            pSprite_FreeSpins_Played.SetMidPosition(pGraphicsAssetMap_ExplodingPays.pCoordLoader_ExplodingPays.GetRect(16).Center());
            pSprite_FreeSpins_Played.SetFadeLevel(0.0f);
            pSprite_FreeSpins_Played.SetScale(0.59f);// It is the same size so thats why i set it here~

            // Current Payppersymbol
            pSprite_CurrentPayPerSymbol_Meter = new PhantomSprite();
            pSprite_CurrentPayPerSymbol_Meter.CreateFromPhantomTexture(pAssetMap_CoolJewels.pTexture_PayPerSymbol_AmountMeter);
            pSprite_CurrentPayPerSymbol_Meter.SetMidPosition(pGraphicsAssetMap_ExplodingPays.pCoordLoader_ExplodingPays.GetRect(0).Center());
            pSprite_CurrentPayPerSymbol_Meter.SetFadeLevel(1.0f);

            // RenderGameOverlay draws this and its meter first, so every later overlay sprite
            // appears over them.
            pSprite_CurrentPayPerSymbol_Text = new PhantomSprite();
            pSprite_CurrentPayPerSymbol_Text.CreateFromText(string.Empty, (pGraphicsAssetMap_ExplodingPays.pFont_ThermometerFont));
            pSprite_CurrentPayPerSymbol_Text.SetMidPosition(pGraphicsAssetMap_ExplodingPays.pCoordLoader_ExplodingPays.GetRect(1).Center());
            pSprite_CurrentPayPerSymbol_Text.SetFadeLevel(1.0f);
            pSprite_CurrentPayPerSymbol_Text.SetScale(0.85f);// It is the same size so thats why i set it here~
        }

        /// <summary>
        /// Works only when the in-game dashboard is configured. It moves four exploding-pays
        /// coordinate rects by small fixed y offsets, then registers meters and textures for layout
        /// 0 and layout 1.
        /// </summary>
        protected override void InitDashboard()
        {
            base.InitDashboard();

            if (CONFIG_UsingInGameDashboard)
            {
                // Adjust the Y offset of coords for the Dashboard, this is the Exploding Pays game so we only have to do it for one
                PhantomRect rectCreditMeter = pGraphicsAssetMap_ExplodingPays.pCoordLoader_ExplodingPays.GetRect(17);
                // The credit and bet rects have 0.0079 taken from y, twice the 0.0039 taken from
                // the two free-spin rects below.
                rectCreditMeter.y -= 0.007894737f;

                PhantomRect rectBetMeter = pGraphicsAssetMap_ExplodingPays.pCoordLoader_ExplodingPays.GetRect(18);
                rectBetMeter.y -= 0.007894737f;

                PhantomRect rectFS_Meter = pGraphicsAssetMap_ExplodingPays.pCoordLoader_ExplodingPays.GetRect(15);
                rectFS_Meter.y -= 0.0039473684f;

                PhantomRect rectFS_PlayedMeter = pGraphicsAssetMap_ExplodingPays.pCoordLoader_ExplodingPays.GetRect(16);
                rectFS_PlayedMeter.y -= 0.0039473684f;

                // set up our dashboard here.
                // right now we are going to have 2 layouts we can use ( normal, freespins )
                // We are assigning these new meters to be headed by a meter font, this font when assigned is a font that has a formatting for numbers
                pDashboard.ActivateMeter(0, 2, pGraphicsAssetMap_ExplodingPays.pFont_MeterFont, rectCreditMeter);
                // Meter IDs 2 and 3 hold credits and bet in both layouts. Element IDs 7, 5 and 9
                // use the credits, total bet and win textures.
                pDashboard.ActivateMeter(0, 3, pGraphicsAssetMap_ExplodingPays.pFont_MeterFont, rectBetMeter);

                // We add generic elements like textures
                pDashboard.ActivateDashElement(0, 7, pAssetMap_CoolJewels.pTexture_CreditsMeter, pGraphicsAssetMap_ExplodingPays.pCoordLoader_ExplodingPays.GetRect(12).Center());
                pDashboard.ActivateDashElement(0, 5, pAssetMap_CoolJewels.pTexture_TotalBetMeter, pGraphicsAssetMap_ExplodingPays.pCoordLoader_ExplodingPays.GetRect(10).Center());
                pDashboard.ActivateDashElement(0, 9, pAssetMap_CoolJewels.pTexture_WinMeter, pGraphicsAssetMap_ExplodingPays.pCoordLoader_ExplodingPays.GetRect(11).Center());

                // Layout 1 repeats the base meters and textures and adds meter 4 in the free-spin
                // font, plus the played and remaining textures at element IDs 1 and 6.
                pDashboard.ActivateMeter(1, 2, pGraphicsAssetMap_ExplodingPays.pFont_MeterFont, rectCreditMeter);
                pDashboard.ActivateMeter(1, 3, pGraphicsAssetMap_ExplodingPays.pFont_MeterFont, rectBetMeter);
                pDashboard.ActivateMeter(1, 4, pGraphicsAssetMap_ExplodingPays.pFont_FSFont, rectFS_Meter);
                pDashboard.ActivateDashElement(1, 1, pAssetMap_CoolJewels.pTexture_FreeSpinsPlayed, pGraphicsAssetMap_ExplodingPays.pCoordLoader_ExplodingPays.GetRect(9).Center());
                pDashboard.ActivateDashElement(1, 6, pAssetMap_CoolJewels.pTexture_FreeSpinsRemaining, pGraphicsAssetMap_ExplodingPays.pCoordLoader_ExplodingPays.GetRect(8).Center());
                pDashboard.ActivateDashElement(1, 7, pAssetMap_CoolJewels.pTexture_CreditsMeter, pGraphicsAssetMap_ExplodingPays.pCoordLoader_ExplodingPays.GetRect(12).Center());
                pDashboard.ActivateDashElement(1, 5, pAssetMap_CoolJewels.pTexture_TotalBetMeter, pGraphicsAssetMap_ExplodingPays.pCoordLoader_ExplodingPays.GetRect(10).Center());
                pDashboard.ActivateDashElement(1, 9, pAssetMap_CoolJewels.pTexture_WinMeter, pGraphicsAssetMap_ExplodingPays.pCoordLoader_ExplodingPays.GetRect(11).Center());

                pDashboard.SetScaleForAllMeters(0, 2, 0.59f);
            }
        }

        /// <summary>
        /// Builds the modal base infotext from eight textures. The first four sit at rect 4 and the
        /// last four at rect 5; each starts invisible and uses TransInInfotext and TransOutInfotext
        /// for its transitions.
        /// </summary>
        public override void InitInfotexts()
        {
            base.InitInfotexts();
            pBaseInfoText = new HydraInfotext(1, 2);
            // The infotext rechecks its state when a SPIN_STARTED slot event arrives.
            pBaseInfoText.SetUpdateCheckSlotEvent(SlotEventTypes.SPIN_STARTED);
            for (int i = 0; i < 8; i++)
            {
                PhantomSprite pSprite = new PhantomSprite();
                pSprite.CreateFromPhantomTexture(pAssetMap_CoolJewels.pTexture_Infotexts[i]);
                pSprite.SetFadeLevel(0.0f);
                if (i < 4)
                {
                    pSprite.SetMidPosition(pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(4).Center());
                }
                else
                {
                    pSprite.SetMidPosition(pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(5).Center());
                }
                pBaseInfoText.AddInfotextSpriteAndTransitionDelegates(pSprite, TransInInfotext, TransOutInfotext);
            }
        }

        /// <summary>
        /// Registers the bonus tune with the celebration manager; the two remaining sample slots
        /// are passed as null.
        /// </summary>
        public override void InitCelebrations()
        {
            base.InitCelebrations();
            pSlotCelebrationManager.InitFreeSpinSamples(pAssetMap_CoolJewels.pSample_CoolJewelsBonusTuneFINAL_LowShelfREV, null, null);
        }

        /// <summary>
        /// Adds a free-spin cheat built from one fixed reel stop per reel in set 0, plus named
        /// custom cheats that force fixed reel positions on the next spin.
        /// </summary>
        protected override void InitCheatWindow()
        {
            base.InitCheatWindow();
            // Indexed by cheat set, then reel, then that reel's stop positions. Only set 0 is
            // filled here.
            int[][][] m_iDebugReelStops = new int[2][][];

            m_iDebugReelStops[0] = new int[iNumberOfReels][];
            m_iDebugReelStops[0][0] = new int[1];
            m_iDebugReelStops[0][1] = new int[1];
            m_iDebugReelStops[0][2] = new int[1];
            m_iDebugReelStops[0][3] = new int[1];
            m_iDebugReelStops[0][4] = new int[1];
            m_iDebugReelStops[0][5] = new int[1];
            m_iDebugReelStops[0][0][0] = 103;
            m_iDebugReelStops[0][1][0] = 146;
            m_iDebugReelStops[0][2][0] = 171;
            m_iDebugReelStops[0][3][0] = 125;
            m_iDebugReelStops[0][4][0] = 146;
            m_iDebugReelStops[0][5][0] = 100;
            pCheatWindow.ActivateFreeSpinCheat(m_iDebugReelStops);
            pCheatWindow.AddCustomCheat("Nice Big Win", TriggerNiceBigWin, false);
            pCheatWindow.AddCustomCheat("Awesome Big Win", TriggerAwesomeBigWin, false);
            pCheatWindow.AddCustomCheat("Excellent Big Win", TriggerExcellentBigWin, false);
            pCheatWindow.AddCustomCheat("Fantastic Big Win", TriggerFantasticBigWin, false);
            pCheatWindow.AddCustomCheat("Outstanding Big Win", TriggerOutstandingBigWin, false);
            pCheatWindow.AddCustomCheat("Trigger Max Initial Enhance", TriggerMaxEnhance, false);
            pCheatWindow.AddCustomCheat("Trigger Broken Spin", TriggerBrokenSpin, true);
        }

        /// <summary>
        /// Forces the six fixed stop positions below onto the current reel set. Each reel is moved
        /// to its stop, then CheatAllReels and SetReelsToCheat make the next spin use them. Nothing
        /// happens during free spins or test free spins.
        /// </summary>
        void TriggerNiceBigWin(ButtonEvent e)
        {
            if (!m_bDoingFreeSpins && !bTestFreeSpins)
            {
                int iReelIndex;
                int[][] iActiveReelStops = new int[6][];
                iActiveReelStops[0] = new int[1];
                iActiveReelStops[1] = new int[1];
                iActiveReelStops[2] = new int[1];
                iActiveReelStops[3] = new int[1];
                iActiveReelStops[4] = new int[1];
                iActiveReelStops[5] = new int[1];

                HydraCascadingReelSet currentSet = (pListReelSets.At(GetAppropriateReelSet()) as HydraCascadingReelSet);

                iActiveReelStops[0][0] = 105;
                iActiveReelStops[1][0] = 118;
                iActiveReelStops[2][0] = 61;
                iActiveReelStops[3][0] = 36;
                iActiveReelStops[4][0] = 53;
                iActiveReelStops[5][0] = 168;

                for (iReelIndex = 0; iReelIndex < currentSet.GetNumberOfReels(); iReelIndex++)
                {
                    // The loop bound comes from the reel set while the stop array has six entries,
                    // so the two must agree. With six reels, every reel gets one stop.
                    currentSet.GetReel(iReelIndex).SetReelPosition(iActiveReelStops[iReelIndex][0]);
                }

                (pListReelSets.At(GetAppropriateReelSet()) as HydraCascadingReelSet).CheatAllReels(iActiveReelStops);
                (pListReelSets.At(GetAppropriateReelSet()) as HydraCascadingReelSet).SetReelsToCheat();
            }
        }

        /// <summary>
        /// Same pattern as TriggerNiceBigWin with its own stop positions, and likewise limited to
        /// the base game.
        /// </summary>
        void TriggerBrokenSpin(ButtonEvent e)
        {
            if (!m_bDoingFreeSpins && !bTestFreeSpins)
            {
                int iReelIndex;
                int[][] iActiveReelStops = new int[6][];
                iActiveReelStops[0] = new int[1];
                iActiveReelStops[1] = new int[1];
                iActiveReelStops[2] = new int[1];
                iActiveReelStops[3] = new int[1];
                iActiveReelStops[4] = new int[1];
                iActiveReelStops[5] = new int[1];

                HydraCascadingReelSet currentSet = (pListReelSets.At(GetAppropriateReelSet()) as HydraCascadingReelSet);

                iActiveReelStops[0][0] = 122;
                iActiveReelStops[1][0] = 117;
                iActiveReelStops[2][0] = 63;
                iActiveReelStops[3][0] = 21;
                iActiveReelStops[4][0] = 177;
                iActiveReelStops[5][0] = 158;

                for (iReelIndex = 0; iReelIndex < currentSet.GetNumberOfReels(); iReelIndex++)
                {
                    currentSet.GetReel(iReelIndex).SetReelPosition(iActiveReelStops[iReelIndex][0]);
                }

                (pListReelSets.At(GetAppropriateReelSet()) as HydraCascadingReelSet).CheatAllReels(iActiveReelStops);
                (pListReelSets.At(GetAppropriateReelSet()) as HydraCascadingReelSet).SetReelsToCheat();
            }
        }

        /// <summary>
        /// Same pattern as TriggerNiceBigWin with its own stop positions, limited to the base game.
        /// </summary>
        void TriggerAwesomeBigWin(ButtonEvent e)
        {
            if (!m_bDoingFreeSpins && !bTestFreeSpins)
            {
                int iReelIndex;
                int[][] iActiveReelStops = new int[6][];
                iActiveReelStops[0] = new int[1];
                iActiveReelStops[1] = new int[1];
                iActiveReelStops[2] = new int[1];
                iActiveReelStops[3] = new int[1];
                iActiveReelStops[4] = new int[1];
                iActiveReelStops[5] = new int[1];

                HydraCascadingReelSet currentSet = (pListReelSets.At(GetAppropriateReelSet()) as HydraCascadingReelSet);

                iActiveReelStops[0][0] = 176;
                iActiveReelStops[1][0] = 120;
                iActiveReelStops[2][0] = 153;
                iActiveReelStops[3][0] = 22;
                iActiveReelStops[4][0] = 22;
                iActiveReelStops[5][0] = 48;

                for (iReelIndex = 0; iReelIndex < currentSet.GetNumberOfReels(); iReelIndex++)
                {
                    currentSet.GetReel(iReelIndex).SetReelPosition(iActiveReelStops[iReelIndex][0]);
                }

                (pListReelSets.At(GetAppropriateReelSet()) as HydraCascadingReelSet).CheatAllReels(iActiveReelStops);
                (pListReelSets.At(GetAppropriateReelSet()) as HydraCascadingReelSet).SetReelsToCheat();
            }
        }

        /// <summary>
        /// Same pattern as TriggerNiceBigWin with its own stop positions, limited to the base game.
        /// </summary>
        void TriggerExcellentBigWin(ButtonEvent e)
        {
            if (!m_bDoingFreeSpins && !bTestFreeSpins)
            {
                int iReelIndex;
                int[][] iActiveReelStops = new int[6][];
                iActiveReelStops[0] = new int[1];
                iActiveReelStops[1] = new int[1];
                iActiveReelStops[2] = new int[1];
                iActiveReelStops[3] = new int[1];
                iActiveReelStops[4] = new int[1];
                iActiveReelStops[5] = new int[1];

                HydraCascadingReelSet currentSet = (pListReelSets.At(GetAppropriateReelSet()) as HydraCascadingReelSet);

                iActiveReelStops[0][0] = 96;
                iActiveReelStops[1][0] = 36;
                iActiveReelStops[2][0] = 110;
                iActiveReelStops[3][0] = 85;
                iActiveReelStops[4][0] = 56;
                iActiveReelStops[5][0] = 0;

                for (iReelIndex = 0; iReelIndex < currentSet.GetNumberOfReels(); iReelIndex++)
                {
                    currentSet.GetReel(iReelIndex).SetReelPosition(iActiveReelStops[iReelIndex][0]);
                }

                (pListReelSets.At(GetAppropriateReelSet()) as HydraCascadingReelSet).CheatAllReels(iActiveReelStops);
                (pListReelSets.At(GetAppropriateReelSet()) as HydraCascadingReelSet).SetReelsToCheat();
            }
        }

        /// <summary>
        /// Same pattern as TriggerNiceBigWin with its own stop positions, limited to the base game.
        /// </summary>
        void TriggerFantasticBigWin(ButtonEvent e)
        {
            if (!m_bDoingFreeSpins && !bTestFreeSpins)
            {
                int iReelIndex;
                int[][] iActiveReelStops = new int[6][];
                iActiveReelStops[0] = new int[1];
                iActiveReelStops[1] = new int[1];
                iActiveReelStops[2] = new int[1];
                iActiveReelStops[3] = new int[1];
                iActiveReelStops[4] = new int[1];
                iActiveReelStops[5] = new int[1];

                HydraCascadingReelSet currentSet = (pListReelSets.At(GetAppropriateReelSet()) as HydraCascadingReelSet);

                iActiveReelStops[0][0] = 96;
                iActiveReelStops[1][0] = 121;
                iActiveReelStops[2][0] = 36;
                iActiveReelStops[3][0] = 38;
                iActiveReelStops[4][0] = 52;
                iActiveReelStops[5][0] = 27;

                for (iReelIndex = 0; iReelIndex < currentSet.GetNumberOfReels(); iReelIndex++)
                {
                    currentSet.GetReel(iReelIndex).SetReelPosition(iActiveReelStops[iReelIndex][0]);
                }

                (pListReelSets.At(GetAppropriateReelSet()) as HydraCascadingReelSet).CheatAllReels(iActiveReelStops);
                (pListReelSets.At(GetAppropriateReelSet()) as HydraCascadingReelSet).SetReelsToCheat();
            }
        }

        /// <summary>
        /// Same cheat pattern with its own stop positions, but without the free-spin check. It
        /// applies to whichever reel set GetAppropriateReelSet returns at the time.
        /// </summary>
        void TriggerOutstandingBigWin(ButtonEvent e)
        {
            int iReelIndex;
            int[][] iActiveReelStops = new int[6][];
            iActiveReelStops[0] = new int[1];
            iActiveReelStops[1] = new int[1];
            iActiveReelStops[2] = new int[1];
            iActiveReelStops[3] = new int[1];
            iActiveReelStops[4] = new int[1];
            iActiveReelStops[5] = new int[1];

            HydraCascadingReelSet currentSet = (pListReelSets.At(GetAppropriateReelSet()) as HydraCascadingReelSet);

            iActiveReelStops[0][0] = 101;
            iActiveReelStops[1][0] = 118;
            iActiveReelStops[2][0] = 151;
            iActiveReelStops[3][0] = 24;
            iActiveReelStops[4][0] = 24;
            iActiveReelStops[5][0] = 13;

            for (iReelIndex = 0; iReelIndex < currentSet.GetNumberOfReels(); iReelIndex++)
            {
                currentSet.GetReel(iReelIndex).SetReelPosition(iActiveReelStops[iReelIndex][0]);
            }

            (pListReelSets.At(GetAppropriateReelSet()) as HydraCascadingReelSet).CheatAllReels(iActiveReelStops);
            (pListReelSets.At(GetAppropriateReelSet()) as HydraCascadingReelSet).SetReelsToCheat();
        }

        /// <summary>
        /// Same pattern as TriggerNiceBigWin with its own stop positions, limited to the base game.
        /// </summary>
        void TriggerMaxEnhance(ButtonEvent e)
        {
            if (!m_bDoingFreeSpins && !bTestFreeSpins)
            {
                int iReelIndex;
                int[][] iActiveReelStops = new int[6][];
                iActiveReelStops[0] = new int[1];
                iActiveReelStops[1] = new int[1];
                iActiveReelStops[2] = new int[1];
                iActiveReelStops[3] = new int[1];
                iActiveReelStops[4] = new int[1];
                iActiveReelStops[5] = new int[1];

                HydraCascadingReelSet currentSet = (pListReelSets.At(GetAppropriateReelSet()) as HydraCascadingReelSet);

                iActiveReelStops[0][0] = 112;
                iActiveReelStops[1][0] = 118;
                iActiveReelStops[2][0] = 61;
                iActiveReelStops[3][0] = 36;
                iActiveReelStops[4][0] = 53;
                iActiveReelStops[5][0] = 16;

                for (iReelIndex = 0; iReelIndex < currentSet.GetNumberOfReels(); iReelIndex++)
                {
                    currentSet.GetReel(iReelIndex).SetReelPosition(iActiveReelStops[iReelIndex][0]);
                }

                (pListReelSets.At(GetAppropriateReelSet()) as HydraCascadingReelSet).CheatAllReels(iActiveReelStops);
                (pListReelSets.At(GetAppropriateReelSet()) as HydraCascadingReelSet).SetReelsToCheat();
            }
        }
        /// <summary>
        /// Draw order decides layering, since each Draw paints over earlier ones. The order is:
        /// pay-per-symbol meter and text, the base overlay, the modal infotext, dashes and labels,
        /// the watermark infotext frames and contents, the locking bars, and last the free-spin
        /// banners and counters.
        /// </summary>
        public override void RenderGameOverlay()
        {
            pSprite_CurrentPayPerSymbol_Meter.Update();
            pSprite_CurrentPayPerSymbol_Meter.Draw();
            pSprite_CurrentPayPerSymbol_Text.Update();
            pSprite_CurrentPayPerSymbol_Text.Draw();
            base.RenderGameOverlay();
            // Check and update the fade of the Base Info text
            pBaseInfoText.Update();
            pBaseInfoText.Draw();

            // Dashes
            pSprite_PayPerSymbol.Update();
            pSprite_PayPerSymbol.Draw();
            int i;
            for (i = 0; i < pSprites_WhiteDash.Length; i++)
            {
                pSprites_WhiteDash[i].Update();
                pSprites_WhiteDash[i].Draw();
            }
            for (i = 0; i < pSprites_FS_Thermometer_Dash.Length; i++)
            {
                pSprites_FS_Thermometer_Dash[i].Update();
                pSprites_FS_Thermometer_Dash[i].Draw();
            }
            for (i = 0; i < pSprite_FS_Meter_Text.Length; i++)
            {
                pSprite_FS_Meter_Text[i].Update();
                pSprite_FS_Meter_Text[i].Draw();
            }
            // Render the watermark infotexts in the game overlay because it needs to appear over the celebrations
            pSprite_WatermarkInfotext_Bottom.Update();
            pSprite_WatermarkInfotext_Bottom.Draw();
            pSprite_WatermarkInfotext_Top.Update();
            pSprite_WatermarkInfotext_Top.Draw();

            for (int i_infotext = 0; i_infotext < pList_WatermarkInfotexts.Size(); i_infotext++)
            {
                pList_WatermarkInfotexts.At(i_infotext).Update();
                pList_WatermarkInfotexts.At(i_infotext).Draw();
            }

            // Locking bars are drawn after the infotexts so they sit on top. They stay invisible
            // until AnimateLockingBar fades them in.
            for (int iIndex = 0; iIndex < pList_LockingBarSprites.Size(); iIndex++)
            {
                pList_LockingBarSprites.At(iIndex).Update();
                pList_LockingBarSprites.At(iIndex).Draw();
            }

            // Free Spins Levels
            pSprite_MoreFreeSpinsAwarded.Update();
            // Banners and the played counter are drawn last, so they cover everything else in the
            // overlay.
            pSprite_MoreFreeSpinsAwarded.Draw();
            pSprite_FreeSpinsAwarded.Update();
            pSprite_FreeSpinsAwarded.Draw();
            pSprite_FreeSpins_Text.Update();
            pSprite_FreeSpins_Text.Draw();
            pSprite_FreeSpins_Played.Update();
            pSprite_FreeSpins_Played.Draw();
        }

        /// <summary>
        /// Draws beneath the symbols: first the reel frame for the current mode, then the watermark
        /// field highlights, so the symbols cover both.
        /// </summary>
        public override void RenderPreSymbolLayer()
        {
            base.RenderPreSymbolLayer();
            if (!m_bDoingFreeSpins && !bTestFreeSpins)
            {
                pSprite_BaseReelFrame.Update();
                pSprite_BaseReelFrame.Draw();
            }
            else
            {
                pSprite_FS_ReelFrame.Update();
                pSprite_FS_ReelFrame.Draw();
            }
            // Render the Reel Watermark Highlights here
            pWaterMark.UpdateWatermark();
            pWaterMark.DrawWatermark();
        }

        /// <summary>
        /// Transition-in callback for the modal infotext. It queues a 150 ms fade up at fStartTime
        /// and reports 200 ms used, which leaves 50 ms after the fade. With insta spins, nothing is
        /// queued and 0 is returned.
        /// </summary>
        protected float TransInInfotext(PhantomSprite pSprite, float fStartTime, int iIndex)
        {
            float fTime = fStartTime;
            if (!bInstaSpinsEnabled)
            {
                pSprite.QueueFade(fTime, 0.0f, 1.0f, 150);
                fTime += 200;
            }
            return (fTime - fStartTime);
        }

        /// <summary>
        /// Transition-out callback: a 400 ms fade to zero, reporting 400 ms, or 0 with insta spins.
        /// </summary>
        protected float TransOutInfotext(PhantomSprite pSprite, float fStartTime, int iIndex)
        {
            float fTime = fStartTime;
            if (!bInstaSpinsEnabled)
            {
                pSprite.QueueFade(fTime, 1.0f, 0.0f, 400);

                fTime += 400;
            }
            return (fTime - fStartTime);
        }

        /// <summary>
        /// Plays the game's reel stop sample with argument 60 in place of the base sound.
        /// </summary>
        public override void PlayReelStopSound()
        {
            pAssetMap_CoolJewels.pSample_ReelStopBB3v2.Play(60);
        }

        #region Symbol ID's

        /// <summary>
        /// Wild symbol IDs reported to the base class: cross wild 1, X wild 2, square wild 0. They
        /// match the wild symbols set in InitSymbolLists.
        /// </summary>
        protected override int GetCrossWildSymbolID()
        {
            return 1;
        }

        protected override int GetXWildSymbolID()
        {
            return 2;
        }

        protected override int GetSquareWildSymbolID()
        {
            return 0;
        }

        /// <summary>
        /// Symbol 3 is reported as the symbol that carries a multiplier.
        /// </summary>
        protected override int GetSymbolWithMultiplier()
        {
            return 3;
        }

        #endregion

        #region Exploding Pays AssetMap accessors

        /// <summary>
        /// Effect animations for the three special wilds, handed to the base class on request.
        /// </summary>
        protected override AnimatingTileMap GetBlastingWildAnimation()
        {
            return pAssetMap_CoolJewels.pAnimTileMap_BlastingWild_Effect;
        }

        protected override AnimatingTileMap GetExplodingWildAnimation()
        {
            return pAssetMap_CoolJewels.pAnimTileMap_ExplodingWild_Effect;
        }

        protected override AnimatingTileMap GetShockingWildAnimation()
        {
            return pAssetMap_CoolJewels.pAnimTileMap_ShockingWild_Effect;
        }

        /// <summary>
        /// Moves the rect down by its own height before returning it. For example, a rect with y
        /// 0.2 and h 0.05 comes back with y 0.25.
        /// </summary>
        protected override PhantomRect GetPayPerSymbolClipRect()
        {
            PhantomRect pRect = pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(74);
            pRect.y += pRect.h; // Some of the PayPerSymbol clip rect coordinates are arranged to be top right, top left, and bottom left, so we have to adjust
            return pRect;
        }

        /// <summary>
        /// Applies the same height shift to rect 75 for the free-spin counter.
        /// </summary>
        protected override PhantomRect GetFreeSpinCounterClipRect()
        {
            PhantomRect pRect = pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(75);
            pRect.y += pRect.h; // Some of the FreeSpin clip rect coordinates are arranged to be top right, top left, and bottom left, so we have to adjust
            return pRect;
        }

        /// <summary>
        /// The pay-per-symbol bar uses the dark blue fill as background and the light blue fill as
        /// the fill, both on rect 25, with the meter texture on rect 26 as overlay.
        /// </summary>
        protected override PhantomTexture GetPayPerSymbolBackgroundTexture()
        {
            return pAssetMap_CoolJewels.pTexture_MeterFill_DarkBlue;
        }

        protected override PhantomRect GetPayPerSymbolBackgroundRect()
        {
            return pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(25);
        }

        protected override PhantomTexture GetPayPerSymbolFillTexture()
        {
            return pAssetMap_CoolJewels.pTexture_MeterFill_LightBlue;
        }

        protected override PhantomRect GetPayPerSymbolFillRect()
        {
            return pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(25);
        }

        protected override PhantomTexture GetPayPerSymbolOverlayTexture()
        {
            return pAssetMap_CoolJewels.pTexture_PayPerSymbol_Meter;
        }

        protected override PhantomRect GetPayPerSymbolOverlayRect()
        {
            return pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(26);
        }

        /// <summary>
        /// The free-spin counter bar uses the same two fill textures, with background, fill and
        /// overlay all on rect 38.
        /// </summary>
        protected override PhantomTexture GetFreeSpinCounterBackgroundTexture()
        {
            return pAssetMap_CoolJewels.pTexture_MeterFill_DarkBlue;
        }

        protected override PhantomRect GetFreeSpinCounterBackgroundRect()
        {
            return pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(38);
        }

        protected override PhantomTexture GetFreeSpinCounterFillTexture()
        {
            return pAssetMap_CoolJewels.pTexture_MeterFill_LightBlue;
        }

        protected override PhantomRect GetFreeSpinCounterFillRect()
        {
            return pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(38);
        }

        protected override PhantomTexture GetFreeSpinCounterOverlayTexture()
        {
            return pAssetMap_CoolJewels.pTexture_FreeSpins_Meter;
        }

        protected override PhantomRect GetFreeSpinCounterOverlayRect()
        {
            return pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(38);
        }

        /// <summary>
        /// End positions for bonus symbols flying to the meter. Slot 0 is rect 54 and slot 7 is
        /// rect 47, so the rect numbers run in reverse of the slot order.
        /// </summary>
        protected override PhantomRect[] GetBonusSymbolEndPositions()
        {
            PhantomRect[] pArray = new PhantomRect[8];
            pArray[0] = pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(54);
            pArray[1] = pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(53);
            pArray[2] = pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(52);
            pArray[3] = pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(51);
            pArray[4] = pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(50);
            pArray[5] = pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(49);
            pArray[6] = pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(48);
            pArray[7] = pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(47);
            return pArray;
        }

        /// <summary>
        /// Spinning animation for a bonus symbol while it is in flight.
        /// </summary>
        protected override AnimatingTileMap GetBonusSymbolFlyingAnimation()
        {
            return pAssetMap_CoolJewels.pAnimTileMap_BonusSymbol_Spinning;
        }

        /// <summary>
        /// Activation animations for the exploding, blasting and shocking wilds.
        /// </summary>
        protected override AnimatingTileMap GetExplodingWildActivationAnimation()
        {
            return pAssetMap_CoolJewels.pAnimTileMap_ExplodingWild_Activation;
        }

        protected override AnimatingTileMap GetBlastingWildActivationAnimation()
        {
            return pAssetMap_CoolJewels.pAnimTileMap_BlastingWild_Activation;
        }

        protected override AnimatingTileMap GetShockingWildActivationAnimation()
        {
            return pAssetMap_CoolJewels.pAnimTileMap_ShockingWild_Activation;
        }

        #endregion

        // We will reset any spin based variables that may not be wiped away depending on which combination of wild
        // features are picked in the watermark
        protected override void ResetSpinBasedVariables()
        {
            // The base reset runs first. Then everything that can outlive a spin is cleared: the
            // modal infotext is turned back on, the bar stagger and matching-bar flag are reset,
            // the super wild origin goes back to -1, and all watermarks are cleared, deactivated
            // and marked unevaluated.
            base.ResetSpinBasedVariables();
            // Make the infotext re-appear after all destructions
            pBaseInfoText.SetEnabled(true);
            fTimeToPlayLockingBarAndSounds = 0;
            bHavePlayedBarLockAnimationForSuperWilds = false;
            iSuperWildOriginID = -1;

            bCalculatedWatermarkThisSpin = false;

            pWaterMark.ClearAllWatermarksForNewSpin();
            pWaterMark.SetWatermarkActive(false);
            pWaterMark.SetHasBeenEvaluated(false);

            // Allows every watermark infotext to be shown again on the next spin.
            bAlreadyAddedBlastingWild = false;
            bAlreadyAddedExplodingWild = false;
            bAlreadyAddedMatchingWild = false;
            bAlreadyAddedShockingWild = false;
        }

        public override void InitTransInBonus()
        {
            // The time is read before the base call, so the whole intro timeline is measured from
            // entry into this method.
            float fTime = PhantomUtil.PhantomGetTimeMS();
            base.InitTransInBonus();
            iNumberOfFreeSpinsPlayed = 0;

            // Generate Free Spins Awarded
            int iFreeSpinsAwarded = (mathModel as CoolJewelsMathClass).GetNumberOfInitialFreeSpins(iNumberOfFreeSpinSymbolsDestroyed);
            // The number of spins awarded depends on how many free-spin symbols were destroyed.
            // The count is added to the remaining spins even when insta spins skip the
            // presentation below.
            AdjustNumberOfFreeSpins(iFreeSpinsAwarded, true);
            // The timeline runs as follows. Bonus1 plays first. When it ends, the trigger hit and
            // intro sounds start and the awarded count and banner fade in over 250 ms. 3633 ms
            // later both fade out, the text clears 250 ms after that, the played counter appears
            // at 0, the intro sounds fade over 250 ms, and the bonus tune starts looping. For
            // example, with a 2000 ms Bonus1 the banner shows from +2000 to +5633 ms.
            if (!bInstaSpinsEnabled)
            {
                // Trigger the sounds for the Free Spins Bonus
                pSprite_DummyTimer.QueuePlaySound(fTime, pSoundAssetMap_ExplodingPays.pSample_en_US_Bonus1, false);
                fTime += pSoundAssetMap_ExplodingPays.pSample_en_US_Bonus1.GetSampleLength();
                pSprite_DummyTimer.QueuePlaySound(fTime, pAssetMap_CoolJewels.pSample_CoolJewelsVocoderTriggerHit, false);
                pSprite_DummyTimer.QueuePlaySound(fTime, pAssetMap_CoolJewels.pSample_BonusTriggeredIntro, false);

                pSprite_FreeSpins_Text.QueueChangeText(fTime, iFreeSpinsAwarded.ToString());
                pSprite_FreeSpins_Text.QueueFade(fTime, 0.0f, 1.0f, 250);
                pSprite_FreeSpinsAwarded.QueueFade(fTime, 0.0f, 1.0f, 250);
                fTime += 3633.0f;
                pSprite_FreeSpins_Text.QueueFade(fTime, 1.0f, 0.0f, 250);
                pSprite_FreeSpins_Text.QueueChangeText(fTime + 250, string.Empty);
                pSprite_FreeSpinsAwarded.QueueFade(fTime, 1.0f, 0.0f, 250);
                pSprite_FreeSpins_Played.QueueFade(fTime, 0.0f, 1.0f, 0.0f);
                pSprite_FreeSpins_Played.QueueChangeText(fTime, iNumberOfFreeSpinsPlayed.ToString());

                // I have to explicitly stop these sounds now because I changed them from music to sfx
                pSprite_DummyTimer.QueueFadeOutSound(fTime, 250.0f, pAssetMap_CoolJewels.pSample_CoolJewelsVocoderTriggerHit, false);
                pSprite_DummyTimer.QueueFadeOutSound(fTime, 250.0f, pAssetMap_CoolJewels.pSample_BonusTriggeredIntro, false);

                pSprite_DummyTimer.QueuePlaySound(fTime, pAssetMap_CoolJewels.pSample_CoolJewelsBonusTuneFINAL_LowShelfREV, true);
                pSprite_DummyTimer.QueueDummyAction(fTime, 1.0f);
            }
        }

        /// <summary>
        /// Adds the retrigger spins to the remaining count, then shows the count and the more-spins
        /// banner. They fade in over 250 ms, fade out over 250 ms starting 1500 ms after the start,
        /// and the text is cleared when that fade begins.
        /// </summary>
        public override void InitRetriggerBonus()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            base.InitRetriggerBonus();
            int iFreeSpinsAwarded = (mathModel as CoolJewelsMathClass).GetNumberOfRetriggerFreeSpins(iNumberOfFreeSpinSymbolsDestroyed);
            AdjustNumberOfFreeSpins(iFreeSpinsAwarded, true);
            if (!bInstaSpinsEnabled)
            {
                pSprite_FreeSpins_Text.QueueChangeText(fTime, iFreeSpinsAwarded.ToString());
                pSprite_FreeSpins_Text.QueueFade(fTime, 0.0f, 1.0f, 250);
                pSprite_MoreFreeSpinsAwarded.QueueFade(fTime, 0.0f, 1.0f, 250);
                fTime += 1500.0f;
                pSprite_FreeSpins_Text.QueueFade(fTime, 1.0f, 0.0f, 250);
                pSprite_FreeSpins_Text.QueueChangeText(fTime, string.Empty);
                pSprite_MoreFreeSpinsAwarded.QueueFade(fTime, 1.0f, 0.0f, 250);
            }
        }

        /// <summary>
        /// Stops the looping bonus tune, plays its ending sample, and hides the played counter once
        /// that sample has run its full length.
        /// </summary>
        public override void InitTransOutBonus()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            base.InitTransOutBonus();
            if (!bInstaSpinsEnabled)
            {
                pSprite_DummyTimer.QueueStopSound(fTime, pAssetMap_CoolJewels.pSample_CoolJewelsBonusTuneFINAL_LowShelfREV, false);
                pSprite_DummyTimer.QueuePlaySound(fTime, pAssetMap_CoolJewels.pSample_CoolJewelsBonusTuneFINAL_LowShelfREV_end, false);
                fTime += pAssetMap_CoolJewels.pSample_CoolJewelsBonusTuneFINAL_LowShelfREV_end.GetSampleLength();

                pSprite_FreeSpins_Played.QueueFade(fTime, 1.0f, 0.0f, 0.0f);
                pSprite_DummyTimer.QueueDummyAction(fTime, 1.0f);
            }
        }

        /// <summary>
        /// Marks the watermark as calculated the first time this update sees no reel spinning, then
        /// hands over to the base update. ResetSpinBasedVariables clears the flag again.
        /// </summary>
        public override void UpdateSpinningReelsState()
        {
            // We need to calculate the super wilds after the reels have stopped
            if (!bCalculatedWatermarkThisSpin && !AreAnyReelsSpinning())
            {
                bCalculatedWatermarkThisSpin = true;
            }
            base.UpdateSpinningReelsState();
        }

        /// <summary>
        /// Compares every visible cell (rows 1 to iNumberOfRows) with the cell one reel to its
        /// right. A pair qualifies when both are wild, neither is symbol 12, neither cell is
        /// already in a combo this pass, both are special wilds, and both appear in some wild
        /// destruction array. For example, row 3 holding wilds 0, 1, 0 on reels 0 to 2 gives only
        /// the reels 0 to 1 pair, because reel 1 is then marked.
        /// </summary>
        protected override void ActivateWatermarkIfNecessary(HydraSymbol[][] pSymbolArray_End)
        {
            for (int iReel = 0; iReel < iNumberOfReels; iReel++)
            {
                for (int iRow = 1; iRow < iNumberOfRows + 1; iRow++)
                {
                    HydraSymbol pCurrentSymbol = pSymbolArray_End[iReel][iRow];
                    // Keeps the right-hand lookup inside the grid, so the last reel is never the
                    // left half of a pair.
                    if (iReel + 1 < iNumberOfReels)
                    {
                        // So we don't have to carry two comparisons all over the place,
                        // We compare the first and second wild on the spot
                        HydraSymbol pHorizontalSymbol = pSymbolArray_End[iReel + 1][iRow];
                        if (pCurrentSymbol.SymbolIsWild() && pHorizontalSymbol.SymbolIsWild())
                        {
                            if (pCurrentSymbol.GetIndex() != 12 && pHorizontalSymbol.GetIndex() != 12)
                            {
                                if (!bArray_PositionIsPartOfEnhanceCombo[iReel][iRow] && !bArray_PositionIsPartOfEnhanceCombo[iReel + 1][iRow])
                                {
                                    // We first need to make sure the matches are of the correct ID for the watermarks (blasting, exploding, or shocking)
                                    if (WildIsSpecialWild(pCurrentSymbol.GetIndex()) && WildIsSpecialWild(pHorizontalSymbol.GetIndex()))
                                    {
                                        // Now that we know that we have a valid combination, we need to make sure that at least one of the two wilds is part of an exploding combo, that way we
                                        // don't leave Watermarks on the screen
                                        if (WildIsInOneDestructionList(iReel, iRow) && WildIsInOneDestructionList(iReel + 1, iRow))
                                        {
                                            ApplyTheWatermark(pCurrentSymbol.GetIndex(), pHorizontalSymbol.GetIndex(), iReel, iRow);
                                            // Marking both cells stops a third wild further right
                                            // from forming a second combo with a wild that is
                                            // already used.
                                            bArray_PositionIsPartOfEnhanceCombo[iReel][iRow] = true;
                                            bArray_PositionIsPartOfEnhanceCombo[iReel + 1][iRow] = true;

                                            // Reports one enhancement-feature increment to the
                                            // achievement system for each qualifying pair.
                                            Debug.Log("Broadcasting Achievement #24: Trigger the Enhancement Feature 25 times. Incrementing 1");
                                            SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent((int)COOL_JEWELS_SPECIAL_EVENT_TYPE.INCREMENT_ENHANCE_FEATURE_TRIGGERED, 1));
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // We don't need to use one loop for each direction because there isn't a case in which vertical or diagonal wilds will produce a correct combination
                    // Say for instance you have a blasting wild directly above a blasting wild, that wont activate the enhancement
                }
            }
        }

        protected virtual bool WildIsInOneDestructionList(int iReel, int iRow)
        {
            bool bResult = false;
            // Returns true when the cell is set in any of the calculator's wild destruction
            // arrays; an empty list gives false.
            PhantomArrayList<bool[][]> pList = pExplodingPaysCalculator.GetWildDestructionArrayList();
            for (int iArray = 0; iArray < pList.Size(); iArray++)
            {
                if (pList.At(iArray)[iReel][iRow])
                {
                    bResult = true;
                }
            }
            return bResult;
        }

        // ESSENTIAL: At the end of any spin, make sure that you set every bool in the array back to false, that way there aren't phantom watermarks on the screen
        protected virtual void ResetEnhanceComboBools()
        {
            // Only rows 1 to iNumberOfRows are reset, and those are the only rows this class ever
            // sets.
            for (int iReel = 0; iReel < iNumberOfReels; iReel++)
            {
                for (int iRow = 1; iRow < iNumberOfRows + 1; iRow++)
                {
                    bArray_PositionIsPartOfEnhanceCombo[iReel][iRow] = false;
                    bArray_TurnTheseSymbolsIntoSuperWilds[iReel][iRow] = false;
                }
            }
        }

        protected virtual bool WildIsSpecialWild(int iSymbolIndex)
        {
            bool bResult = false;
            // Symbols 0, 1, 2 and 12 count as special wilds. Every other index, including the
            // bonus symbol 13, does not.
            if (iSymbolIndex == 0 || iSymbolIndex == 1 || iSymbolIndex == 2 || iSymbolIndex == 12)
            {
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// Works out the style and origin reel for a qualifying pair, where iReel is the left cell.
        /// It stores the origin, queues the style for the infotext and queues a locking bar. For
        /// styles other than 4 it also creates the watermark. Style 4 queues a bar only when a
        /// super wild was created this pass and creates no watermark.
        /// </summary>
        protected virtual void ApplyTheWatermark(int iFirstSymbol, int iSecondSymbol, int iReel, int iRow)
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            int iStyle = GetWatermarkStyle(iFirstSymbol, iSecondSymbol);
            int iWatermarkReel = GetReelForWatermarkOrigin(iStyle, iFirstSymbol, iSecondSymbol, iReel);
            iWatermarkOrigin[0] = iWatermarkReel;
            iWatermarkOrigin[1] = iRow;
            // Now we have determined the origin of the watermark

            pList_WatermarkInfotextsToAdd.Add(iStyle);
            if (iStyle == 4)
            {
                if (!bHavePlayedBarLockAnimationForSuperWilds)
                {
                    bHavePlayedBarLockAnimationForSuperWilds = true;
                }
                if (bFoundSuperWildsThisSpin)
                {
                    PlayBarLockingAnimation(iStyle, iWatermarkOrigin[0], iReel, iWatermarkOrigin[1], fTime);
                }
            }
            else
            {
                PlayBarLockingAnimation(iStyle, iWatermarkOrigin[0], iReel, iWatermarkOrigin[1], fTime);
                // The style is passed as both the watermark ID and its effect. The origin can be
                // the left or the right cell, depending on the pair.
                pWaterMark.CreateWatermark(iStyle, iStyle, iWatermarkReel, iRow);
            }

            // Get our modal infotext off the screen now that we've created a watermark
            pBaseInfoText.SetEnabled(false);
        }

        /// <summary>
        /// Checks run in order, so equal indices give 4 before any pair rule is tried. For two
        /// different special wilds: 1 and 2 give 1, 0 and 2 give 0, and 0 and 1 give 2, in either
        /// order. Any other unequal pair, such as one that includes 12, gives -1.
        /// </summary>
        protected virtual int GetWatermarkStyle(int iFirstSymbol, int iSecondSymbol)
        {
            int iResult = -1;
            if (iFirstSymbol == iSecondSymbol)
            {
                iResult = 4; // Max reward
            }
            else if ((iFirstSymbol == 1 || iFirstSymbol == 2) && (iSecondSymbol == 1 || iSecondSymbol == 2))
            {
                iResult = 1; // Blasting
            }
            else if ((iFirstSymbol == 2 || iFirstSymbol == 0) && (iSecondSymbol == 2 || iSecondSymbol == 0))
            {
                iResult = 0; // Shocking
            }
            else if ((iFirstSymbol == 0 || iFirstSymbol == 1) && (iSecondSymbol == 0 || iSecondSymbol == 1))
            {
                iResult = 2; // Exploding
            }
            return iResult;
        }

        /// <summary>
        /// For equal symbols the origin is the left reel. Otherwise it is the reel holding the
        /// symbol tied to the style: symbol 1 for style 1, symbol 2 for style 0, symbol 0 for style
        /// 2. For example, if reel 3 holds 2 and reel 4 holds 1, the style is 1 and the first
        /// symbol is not 1, so the origin is reel 4. Any other style gives -1.
        /// </summary>
        protected virtual int GetReelForWatermarkOrigin(int iStyle, int iFirstSymbol, int iSecondSymbol, int iReel)
        {
            int iResult = -1;
            if (iFirstSymbol == iSecondSymbol)
            {
                iResult = iReel;
            }
            else if (iStyle == 1) // Blasting
            {
                iResult = iFirstSymbol == 1 ? iReel : iReel + 1;
            }
            else if (iStyle == 0) // Shocking
            {
                iResult = iFirstSymbol == 2 ? iReel : iReel + 1;
            }
            else if (iStyle == 2) // Exploding
            {
                iResult = iFirstSymbol == 0 ? iReel : iReel + 1;
            }
            return iResult;
        }

        /// <summary>
        /// Turns same-type adjacent wild pairs into symbol 12 during evaluation. bActiveCombos is a
        /// fresh per-call array that marks cells already paired. A pair of two different special
        /// wilds also claims both cells. For example, row 4 holding 1, 2, 2 on reels 0 to 2: reels
        /// 0 and 1 are unequal and get marked, so reels 1 and 2 are skipped and no super wild
        /// forms.
        /// </summary>
        protected virtual void WillWeHaveSuperWilds(bool[][] bArray_Matches, HydraSymbol[][] pSymbol_Array)
        {
            int iReel;
            int iRow;
            // When the cascade tracker is 0 the method reads the symbol images; on later passes it
            // reads the reels' slot symbols directly.
            int iCascadeTracker = m_bDoingFreeSpins ? iFreeSpinCascadeTracker : iNormalSpinCascadeTracker;
            HydraSymbol pCurrentSymbol;
            HydraSymbol pHorizontalSymbol;
            bool[][] bActiveCombos = new bool[iNumberOfReels][];
            for (iReel = 0; iReel < iNumberOfReels; iReel++)
            {
                bActiveCombos[iReel] = new bool[iNumberOfRows + 1];
                for (iRow = 1; iRow < iNumberOfRows + 1; iRow++)
                {
                    bActiveCombos[iReel][iRow] = false;
                }
            }
            for (iReel = 0; iReel < iNumberOfReels; iReel++)
            {
                for (iRow = 1; iRow < iNumberOfRows + 1; iRow++)
                {
                    if (iCascadeTracker == 0)
                        pCurrentSymbol = pListReelSets.At(GetAppropriateReelSet()).GetHydraSymbolImage(iReel, iRow);
                    else
                        pCurrentSymbol = pListReelSets.At(GetAppropriateReelSet()).GetReel(iReel).slotSymbols[iRow];
                    if (iReel + 1 < iNumberOfReels)
                    {
                        if (iCascadeTracker == 0)
                            pHorizontalSymbol = pListReelSets.At(GetAppropriateReelSet()).GetHydraSymbolImage(iReel + 1, iRow);
                        else
                            pHorizontalSymbol = pListReelSets.At(GetAppropriateReelSet()).GetReel(iReel + 1).slotSymbols[iRow];
                        if (pCurrentSymbol.SymbolIsWild() && pHorizontalSymbol.SymbolIsWild())
                        {
                            // The left cell must not already be 12. The right cell may be 12,
                            // since WildIsSpecialWild accepts it; such a pair is unequal and falls
                            // to the branch that marks both cells.
                            if (pCurrentSymbol.GetIndex() != 12 && WildIsSpecialWild(pCurrentSymbol.GetIndex()) && WildIsSpecialWild(pHorizontalSymbol.GetIndex())) // If it's a wild and is not already a Super Wild
                            {
                                if (pCurrentSymbol.GetIndex() == pHorizontalSymbol.GetIndex() && pCurrentSymbol.GetIndex() != 12 && pHorizontalSymbol.GetIndex() != 12)
                                {
                                    if (!bActiveCombos[iReel][iRow] && !bActiveCombos[iReel + 1][iRow])
                                    {
                                        // The first equal pair sets the origin ID even if its
                                        // cells are not in the match array; later pairs leave it
                                        // unchanged.
                                        if (iSuperWildOriginID < 0)
                                        {
                                            iSuperWildOriginID = pCurrentSymbol.GetIndex();
                                        }
                                        // Conversion happens only when both cells belong to a
                                        // winning match group. Both cells then become symbol 12,
                                        // their sprites are re-centred on their cells, the
                                        // caller's end array gets the new images, and the flags
                                        // read by ApplyTheWatermark and
                                        // UpdateWatermarkInfotextDisplay are set.
                                        if (bArray_Matches[iReel][iRow] && bArray_Matches[iReel + 1][iRow])
                                        {

                                            SetSymbolType(GetAppropriateReelSet(), iReel, iRow, 12);
                                            SetSymbolType(GetAppropriateReelSet(), iReel + 1, iRow, 12);
                                            (pListReelSets.At(GetAppropriateReelSet()).GetReel(iReel).slotSymbols[iRow] as HydraCascadingSymbol).SetSpritesMidPosition(GetSymbolMidPosition(GetAppropriateReelSet(), iReel, iRow));
                                            (pListReelSets.At(GetAppropriateReelSet()).GetReel(iReel + 1).slotSymbols[iRow] as HydraCascadingSymbol).SetSpritesMidPosition(GetSymbolMidPosition(GetAppropriateReelSet(), iReel + 1, iRow));
                                            pSymbol_Array[iReel][iRow] = pListReelSets.At(GetAppropriateReelSet()).GetHydraSymbolImage(iReel, iRow);
                                            pSymbol_Array[iReel + 1][iRow] = pListReelSets.At(GetAppropriateReelSet()).GetHydraSymbolImage(iReel + 1, iRow);
                                            bFoundSuperWildsThisSpin = true;
                                            bAddMatchingWildInfotext = true;
                                        }
                                        // Equal pairs claim their cells whether or not they were
                                        // converted, so a same-type wild further out cannot pair
                                        // with them.
                                        bActiveCombos[iReel][iRow] = true;
                                        bActiveCombos[iReel + 1][iRow] = true;
                                    }
                                }
                                else
                                {
                                    // Unequal special pairs also claim both cells, which blocks a
                                    // later same-type pair that would reuse one of them.
                                    if (!bActiveCombos[iReel][iRow] && !bActiveCombos[iReel + 1][iRow])
                                    {
                                        bActiveCombos[iReel][iRow] = true;
                                        bActiveCombos[iReel + 1][iRow] = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the super-wild conversion inside the base evaluation, after matching groups have
        /// been collected.
        /// </summary>
        protected override void CalculatePostMatchingGroupCollection(bool[][] bArray_Matches, HydraSymbol[][] pSymbols_End)
        {
            WillWeHaveSuperWilds(bArray_Matches, pSymbols_End);
        }

        protected virtual void FadeOutLockingBarSprites(float fTime)
        {
            // Hides every locking bar immediately, using a zero-length fade at fTime. With insta
            // spins nothing is queued.
            for (int iSprite = 0; iSprite < pList_LockingBarSprites.Size(); iSprite++)
            {
                if (!bInstaSpinsEnabled)
                {
                    pList_LockingBarSprites.At(iSprite).QueueFade(fTime, 1.0f, 0.0f, 0.0f);
                }
            }
        }

        /// <summary>
        /// When a wild is destroyed, the base handling runs first and the bars are hidden. Then the
        /// watermark is asked whether it has one at this origin; if so it is flagged active, so the
        /// next evaluation adds its cells.
        /// </summary>
        protected override void ActivateGameBasedFunctionalityForWildDestruction(int iReel, int iRow, float fTime)
        {
            base.ActivateGameBasedFunctionalityForWildDestruction(iReel, iRow, fTime);
            FadeOutLockingBarSprites(fTime);
            if (pWaterMark.ActivateWatermarkForThisOrigin(iReel, iRow, fTime)) // This function (required call) will activate the watermark if need be, and return whether or not it will use watermarks
            {
                pWaterMark.SetWatermarkActive(true); // This sets a bool that the evaluation will use to determine whether or not it needs to add the newly created watermark symbols to the explosion arrays
            }
        }

        protected virtual void SetupCorrectWatermarkInfotext(int iWatermarkID, float fTime)
        {
            // Does work only when styles are queued. It clears the displayed infotexts, then
            // builds a single infotext from the first queued style when fewer than two are queued,
            // and a two-slot infotext otherwise.
            PhantomArrayList<int> pList_ActiveIDs = pWaterMark.GetListOfActiveWatermarkIDs();
            if (pList_WatermarkInfotextsToAdd.Size() > 0) // If we even have to make changes
            {
                pList_WatermarkInfotexts.Clear(); // We are about to setup and change it so we want to clear the list every time we call this function
                if (NumberOfInfotextsInPlay() < 2)
                {
                    SetupSingleWatermarkInfotext(pList_WatermarkInfotextsToAdd.First(), fTime);
                }
                else if (NumberOfInfotextsInPlay() >= 2)
                {
                    SetupMultiWatermarkInfotext(pList_ActiveIDs, fTime);
                }
            }
            // The queue is emptied whether or not anything was built, so each call starts from
            // fresh input.
            pList_WatermarkInfotextsToAdd.Clear();
        }

        /// <summary>
        /// Rebuilds the infotext queue from the active watermark IDs and flags a matching-wild
        /// infotext when any visible cell holds symbol 12. It then filters out styles already shown
        /// and appends the matching entry (4). If anything remains, it builds the infotexts and
        /// fades the two frame sprites up from zero over 250 ms when they are not already fully
        /// shown.
        /// </summary>
        protected virtual void UpdateWatermarkInfotextDisplay()
        {
            int iReel;
            int iRow;
            bool isValueSame = false; // This bool is so that we don't print multiple instances of the same watermark infotext
            float fTime = PhantomUtil.PhantomGetTimeMS();
            // The queue is cleared first and then filled with IDs from the watermark's list of
            // active watermarks.
            PhantomArrayList<int> pList_ActiveWatermarks = pWaterMark.GetListOfActiveWatermarkIDs();
            pList_WatermarkInfotextsToAdd.Clear();
            for (int iIndex = 0; iIndex < pList_ActiveWatermarks.Size(); iIndex++)
            {
                if (pList_WatermarkInfotextsToAdd.Size() > 0)
                {
                    for (int iIndex_Add = 0; iIndex_Add < pList_WatermarkInfotextsToAdd.Size(); iIndex_Add++)
                    {
                        if (pList_WatermarkInfotextsToAdd.At(iIndex_Add) == pList_ActiveWatermarks.At(iIndex))
                        {
                            isValueSame = true;
                        }
                    }
                    if (!isValueSame)
                    {
                        pList_WatermarkInfotextsToAdd.Add(pList_ActiveWatermarks.At(iIndex));
                    }
                }
                else
                {
                    pList_WatermarkInfotextsToAdd.Add(pList_ActiveWatermarks.At(iIndex));
                }
            }
            // Any symbol 12 in the visible grid asks for the matching-wild infotext, even if it
            // was created on an earlier pass.
            for (iReel = 0; iReel < iNumberOfReels; iReel++)
            {
                for (iRow = 1; iRow < iNumberOfRows + 1; iRow++)
                {
                    HydraSymbol pCurrentSymbol = pListReelSets.At(GetAppropriateReelSet()).GetHydraSymbolImage(iReel, iRow);
                    if (pCurrentSymbol.GetIndex() == 12)
                    {
                        bAddMatchingWildInfotext = true;
                    }
                }
            }
            // With no super wild on screen, the matching infotext is allowed to appear again
            // later.
            if (!bAddMatchingWildInfotext)
            {
                bAlreadyAddedMatchingWild = false;
            }

            // This needs to be called before adding MWC because we don't want an infotext on top of the MWC to play
            //      soo, we check here against our currently present infotexts before adding the MWC infotext
            CheckAgainstCurrentInfotext();

            // This entry is added after filtering because CheckAgainstCurrentInfotext keeps only
            // 0, 1 and 2 and would drop a 4.
            if (bAddMatchingWildInfotext)
            {
                pList_WatermarkInfotextsToAdd.Add(4);
            }
            if (pList_WatermarkInfotextsToAdd.Size() > 0 || bAddMatchingWildInfotext)
            {
                SetupCorrectWatermarkInfotext(0, fTime); // Param isn't used right now
                // The frames fade up only when they are not fully visible, so an infotext that is
                // already showing does not flicker back to zero.
                if (pSprite_WatermarkInfotext_Bottom.GetFadeLevel() < 1.0f)
                {
                    pSprite_WatermarkInfotext_Bottom.QueueFade(fTime, 0f, 1f, 250f); // because the display has to start at 0f then be faded up to
                }                                                                    // how it is displayed

                if (pSprite_WatermarkInfotext_Top.GetFadeLevel() < 1.0f)
                {
                    pSprite_WatermarkInfotext_Top.QueueFade(fTime, 0f, 1f, 250f);
                }
            }
            else if (NumberOfInfotextsInPlay() < 2)
            {
                SetupCorrectWatermarkInfotext(0, fTime); // Param isn't used right now
            }
            // If there aren't active watermarks we are either going to remove the infotext, or not do anything if there are no infotexts being displayed at the moment
            else if (NumberOfInfotextsInPlay() == 0)
            {
                pList_WatermarkInfotexts.Clear();

                pSprite_WatermarkInfotext_Top.QueueFade(fTime, 1f, 0f, 250f);
                pSprite_WatermarkInfotext_Bottom.QueueFade(fTime, 1f, 0f, 250f);
            }
        }

        protected virtual int NumberOfInfotextsInPlay()
        {
            // Counts the queued styles, not the sprites that are currently displayed.
            int iNumToAdd = pList_WatermarkInfotextsToAdd.Size();
            return iNumToAdd;
        }

        /// <summary>
        /// Rebuilds the queue, keeping only styles 0, 1 and 2 whose already-added flag is clear, so
        /// 4 and any other value are dropped. It also cancels a pending matching infotext that has
        /// already been shown. For example, [1, 2, 4] with blasting already shown becomes [2].
        /// </summary>
        protected virtual void CheckAgainstCurrentInfotext()
        {
            int iIndex;
            PhantomArrayList<int> pList_Temp = new PhantomArrayList<int>();
            for (iIndex = 0; iIndex < pList_WatermarkInfotextsToAdd.Size(); iIndex++)
            {
                pList_Temp.Add(pList_WatermarkInfotextsToAdd.At(iIndex));
            }
            pList_WatermarkInfotextsToAdd.Clear();
            if (bAlreadyAddedMatchingWild && bAddMatchingWildInfotext)
            {
                bAddMatchingWildInfotext = false;
            }
            for (iIndex = 0; iIndex < pList_Temp.Size(); iIndex++)
            {
                if (!bAlreadyAddedBlastingWild && pList_Temp.At(iIndex) == 1)
                {
                    pList_WatermarkInfotextsToAdd.Add(pList_Temp.At(iIndex));
                }
                if (!bAlreadyAddedExplodingWild && pList_Temp.At(iIndex) == 2)
                {
                    pList_WatermarkInfotextsToAdd.Add(pList_Temp.At(iIndex));
                }
                if (!bAlreadyAddedShockingWild && pList_Temp.At(iIndex) == 0)
                {
                    pList_WatermarkInfotextsToAdd.Add(pList_Temp.At(iIndex));
                }
            }
            AdjustInfotextBooleans();
        }

        protected virtual void AdjustInfotextBooleans()
        {
            bool isAlreadyAdded = false;
            // bAlreadyAddedBlastingWild is cleared when no 1 is left in the queue, which lets the
            // blasting infotext show again.
            for (int i = 0; i < pList_WatermarkInfotextsToAdd.Size(); i++)
            {
                if (pList_WatermarkInfotextsToAdd.At(i) == 1)
                {
                    isAlreadyAdded = true;
                }
            }
            if (!isAlreadyAdded)
            {
                bAlreadyAddedBlastingWild = false;
            }
            for (int i = 0; i < pList_WatermarkInfotextsToAdd.Size(); i++)
            {
                if (pList_WatermarkInfotextsToAdd.At(i) == 2)
                {
                    isAlreadyAdded = true;
                }
            }
            if (!isAlreadyAdded)
            {
                bAlreadyAddedExplodingWild = false;
            }
            for (int i = 0; i < pList_WatermarkInfotextsToAdd.Size(); i++)
            {
                if (pList_WatermarkInfotextsToAdd.At(i) == 0)
                {
                    isAlreadyAdded = true;
                }
            }
            if (!isAlreadyAdded)
            {
                bAlreadyAddedShockingWild = false;
            }
        }

        protected virtual bool AllActiveWatermarksAreTheSame(PhantomArrayList<int> pList_ActiveWatermarks)
        {
            bool bResult = true;
            // Returns true for an empty list, or when every entry equals the first one. For
            // example, [2, 2] gives true and [2, 0] gives false.
            if (pList_ActiveWatermarks.Size() > 0)
            {
                int head = pList_ActiveWatermarks.First();
                for (int i = 0; i < pList_ActiveWatermarks.Size(); i++)
                {
                    if (pList_ActiveWatermarks.At(i) != head)
                    {
                        bResult = false;
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// Creates a top and a bottom sprite at rects 11 and 8 with the title and rule textures for
        /// the style: 1 blasting, 2 exploding, 0 shocking, and otherwise the matching combo when
        /// its flag is set or it was already shown. Unless insta spins are on, both fade in over
        /// 250 ms from the graphic sprites' current levels. Both are then added to the drawn list.
        /// </summary>
        protected virtual void SetupSingleWatermarkInfotext(int iWatermarkID, float fTime)
        {
            PhantomSprite sprite_Top = new PhantomSprite();
            sprite_Top.SetMidPosition(pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(11).Center());
            PhantomSprite sprite_Bottom = new PhantomSprite();
            sprite_Bottom.SetMidPosition(pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(8).Center());
            if (iWatermarkID == 1)
            {
                sprite_Top.CreateFromPhantomTexture(pAssetMap_CoolJewels.pTexture_BlastingCombo);
                sprite_Bottom.CreateFromPhantomTexture(pAssetMap_CoolJewels.pTexture_SpacesAre10x);
            }
            else if (iWatermarkID == 2)
            {
                sprite_Top.CreateFromPhantomTexture(pAssetMap_CoolJewels.pTexture_ExplodingCombo);
                sprite_Bottom.CreateFromPhantomTexture(pAssetMap_CoolJewels.pTexture_SpacesExplode);
            }
            else if (iWatermarkID == 0)
            {
                sprite_Top.CreateFromPhantomTexture(pAssetMap_CoolJewels.pTexture_ShockingCombo);
                sprite_Bottom.CreateFromPhantomTexture(pAssetMap_CoolJewels.pTexture_SpacesAreWild);
            }
            else if (bAddMatchingWildInfotext || (!bAddMatchingWildInfotext && bAlreadyAddedMatchingWild))
            {
                sprite_Top.CreateFromPhantomTexture(pAssetMap_CoolJewels.pTexture_MatchingCombo);
                sprite_Bottom.CreateFromPhantomTexture(pAssetMap_CoolJewels.pTexture_ActivateUpTo6Times);
            }
            if (!bInstaSpinsEnabled)
            {
                sprite_Top.QueueFade(fTime, pSprite_WatermarkInfotext_Graphic_Top.GetFadeLevel(), 1.0f, 250f);
                sprite_Bottom.QueueFade(fTime, pSprite_WatermarkInfotext_Graphic_Bottom.GetFadeLevel(), 1.0f, 250f);
            }
            pList_WatermarkInfotexts.Add(sprite_Top);
            pList_WatermarkInfotexts.Add(sprite_Bottom);
        }
        protected virtual void SetupMultiWatermarkInfotext(PhantomArrayList<int> pList_ActiveIDs, float fTime)
        {
            // Builds two smaller infotexts side by side from queue entries 0 and 1, with tops at
            // scale 0.5 on rects 12 and 13 and bottoms at 0.75 on rects 9 and 10. The caller
            // ensures at least two entries. Each slot takes the first style whose flag is clear
            // and matches its entry, and sets that flag; an entry of 4 falls through to the
            // matching combo. For example, [1, 4] with the matching flag set gives blasting, then
            // matching.
            for (int iIndex_Out = 0; iIndex_Out < 2; iIndex_Out++)
            {
                PhantomSprite sprite_Top = new PhantomSprite();
                PhantomSprite sprite_Bottom = new PhantomSprite();
                sprite_Top.SetScale(0.5f);
                sprite_Bottom.SetScale(0.75f);
                sprite_Top.SetMidPosition(pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(12 + iIndex_Out).Center());
                sprite_Bottom.SetMidPosition(pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(9 + iIndex_Out).Center());
                if (!bAlreadyAddedBlastingWild && pList_WatermarkInfotextsToAdd.At(iIndex_Out) == 1)
                {
                    bAlreadyAddedBlastingWild = true;
                    sprite_Top.CreateFromPhantomTexture(pAssetMap_CoolJewels.pTexture_BlastingCombo);
                    sprite_Bottom.CreateFromPhantomTexture(pAssetMap_CoolJewels.pTexture_SpacesAre10x);
                }
                else if (!bAlreadyAddedExplodingWild && pList_WatermarkInfotextsToAdd.At(iIndex_Out) == 2)
                {
                    bAlreadyAddedExplodingWild = true;
                    sprite_Top.CreateFromPhantomTexture(pAssetMap_CoolJewels.pTexture_ExplodingCombo);
                    sprite_Bottom.CreateFromPhantomTexture(pAssetMap_CoolJewels.pTexture_SpacesExplode);
                }
                else if (!bAlreadyAddedShockingWild && pList_WatermarkInfotextsToAdd.At(iIndex_Out) == 0)
                {
                    bAlreadyAddedShockingWild = true;
                    sprite_Top.CreateFromPhantomTexture(pAssetMap_CoolJewels.pTexture_ShockingCombo);
                    sprite_Bottom.CreateFromPhantomTexture(pAssetMap_CoolJewels.pTexture_SpacesAreWild);
                }
                else if (!bAlreadyAddedMatchingWild && bAddMatchingWildInfotext)
                {
                    bAlreadyAddedMatchingWild = true;
                    sprite_Top.CreateFromPhantomTexture(pAssetMap_CoolJewels.pTexture_MatchingCombo);
                    sprite_Bottom.CreateFromPhantomTexture(pAssetMap_CoolJewels.pTexture_ActivateUpTo6Times);
                }
                if (!bInstaSpinsEnabled)
                {
                    sprite_Top.QueueFade(fTime, 0f, 1f, 250f);
                    sprite_Bottom.QueueFade(fTime, 0f, 1f, 250f);
                }
                pList_WatermarkInfotexts.Add(sprite_Top);
                pList_WatermarkInfotexts.Add(sprite_Bottom);
            }
        }

        /// <summary>
        /// During free spins, each finished spin adds one to the played count and updates its text.
        /// </summary>
        public override void SetupPostSpinVariables()
        {
            base.SetupPostSpinVariables();
            // We want to dynamically adjust the Free Spins remaining counter, so we will basically
            //      just be adding those chars to the end of the string
            if (m_bDoingFreeSpins)
            {
                iNumberOfFreeSpinsPlayed += 1;
                pSprite_FreeSpins_Played.SetText(iNumberOfFreeSpinsPlayed.ToString());
                Debug.Log(iNumberOfFreeSpinsPlayed);
            }
        }

        /// <summary>
        /// This override has no body, so the base post-cascade setup does not run. The post-cascade
        /// work is done by EvaluateReelsForPostCascadePayouts, which ClearOverlaysAndSetSymbolTypes
        /// calls.
        /// </summary>
        protected override void SetupPostCascadeVariables()
        {
        }

        /// <summary>
        /// Fully re-evaluates every cascade pass after the first. It fades out the previous pass's
        /// sounds, clears its bars, and builds an end-symbol grid from the reels. Active watermark
        /// effects are applied per cell: style 1 gives payline multiplier 10, style 0 makes the
        /// symbol wild, style 2 forces a destruction. The searches then run in order, each reading
        /// the previous step's results.
        /// </summary>
        protected virtual void EvaluateReelsForPostCascadePayouts()
        {
            // We aren't going to do anything with the wild stuff because we want a real post cascade calculation,
            // we'll re-evaluate exisiting wilds so that we can calculate payouts properly
            StopEnhancementSounds();
            bFoundSuperWildsThisSpin = false;
            pList_LockingBarSprites.Clear();
            pList_IDsForLockingBar.Clear();
            fTimeToPlayLockingBarAndSounds = 0;

            int iReel, iRow;
            HydraSymbol[][] pSymbols_End = new HydraSymbol[iNumberOfReels][];
            for (iReel = 0; iReel < iNumberOfReels; iReel++)
            {
                pSymbols_End[iReel] = new HydraSymbol[iNumberOfRows + 1];
            }
            // Forced destructions from style 2 watermarks are collected fresh for this pass.
            pExplodingPaysCalculator.ResetManualDestructionArray();
            for (iReel = 0; iReel < iNumberOfReels; iReel++)
            {
                for (iRow = 1; iRow < iNumberOfRows + 1; iRow++)
                {
                    // Reads the reels' current slot symbols, which after a cascade include the
                    // symbols that dropped in.
                    pSymbols_End[iReel][iRow] = pListReelSets[GetAppropriateReelSet()].GetReel(iReel).slotSymbols[iRow];
                    // Effects apply only when a wild destruction has activated the watermark. This
                    // method sets it inactive again after the winnings are calculated.
                    if (pWaterMark.IsWatermarkActiveAtReelAndRow(iReel, iRow) && pWaterMark.GetIsWatermarkActive())
                    {
                        // Records that effects were applied, so UpdateExplodingPaysBonus undoes
                        // them when the bonus ends.
                        pWaterMark.SetHasBeenEvaluated(true);
                        if (pWaterMark.IsThisWatermarkEffectActiveOnThisReelAndRow(iReel, iRow, 1))
                        {
                            pSymbols_End[iReel][iRow].SetPaylineMultiplierBehavior(10, false);
                        }
                        if (pWaterMark.IsThisWatermarkEffectActiveOnThisReelAndRow(iReel, iRow, 0))
                        {
                            pSymbols_End[iReel][iRow].SetWildBehavior(true, true);
                        }
                        if (pWaterMark.IsThisWatermarkEffectActiveOnThisReelAndRow(iReel, iRow, 2))
                        {
                            pExplodingPaysCalculator.AddPositionToManualDestructionArray(iReel, iRow, true);
                        }
                    }
                }
            }
            // NOTE: watermark highlight shit will not be handled in here, its kind of stupid
            pExplodingPaysCalculator.InitializeSearch(pSymbols_End);
            // Super-wild conversion has to sit between the match search and the wild search: it
            // needs the match array, and it changes which symbols the wild search sees.
            CalculatePostMatchingGroupCollection(pExplodingPaysCalculator.GetBoolArrayOfMatchingSymbols(), pSymbols_End);
            pExplodingPaysCalculator.InitializeWildSearch(pSymbols_End);
            // Now we can calculate the totals for only wilds on the reel
            pExplodingPaysCalculator.CalculateManualDestructionArray();
            // Runs after every destruction array is filled and before the winnings, so the super
            // wild cells it removes do not count toward this pass.
            RemoveNonGroupedSuperWildsFromAnyDestruction();
            pExplodingPaysCalculator.CalculateWinningsForThisPass(m_iBetPerLine);
            pWaterMark.SetWatermarkActive(false); // Reset this back to false so that the base function for post cascade doesn't evaluate it
            // Evaluate to see if we activated a watermark, if we did then we want to turn off the bool that would evaluate it again.
            ActivateWatermarkIfNecessary(pSymbols_End);
        }

        /// <summary>
        /// Removes every symbol 12 cell from all destruction arrays, except a cell on the last row
        /// (iNumberOfRows) that is recorded as the origin of a symbol 12 explosion. For example,
        /// with six rows, a super wild origin at row 6 stays and one at row 3 is removed.
        /// </summary>
        protected virtual void RemoveNonGroupedSuperWildsFromAnyDestruction()
        {
            for (int iReel = 0; iReel < iNumberOfReels; iReel++)
            {
                for (int iRow = 1; iRow < iNumberOfRows + 1; iRow++)
                {
                    HydraSymbol pCurrentSymbol = (pListReelSets.At(GetAppropriateReelSet()) as HydraCascadingReelSet).GetHydraSymbolImage(iReel, iRow);
                    if (pCurrentSymbol.GetIndex() == 12)
                    {
                        if (iRow == iNumberOfRows && IsThisSuperWildTheOriginOfAnExplosion(iReel, iRow))
                        {
                            continue;
                        }
                        pExplodingPaysCalculator.SetThisPositionFromAllDestructionArrays(iReel, iRow, false);
                    }
                }
            }
        }

        /// <summary>
        /// Advances the bonus round. Once it ends, watermark effects are undone if this pass
        /// applied them, both bar lists are emptied, all paylines count as shown, and the payout
        /// status is checked.
        /// </summary>
        protected override void UpdateExplodingPaysBonus()
        {
            pExplodingPaysExplosionBonus.UpdateBonusRound();
            if (pExplodingPaysExplosionBonus.ShouldBonusEnd())
            {
                // Effects are undone only if EvaluateReelsForPostCascadePayouts applied them;
                // otherwise the watermark state is left as it is.
                if (pWaterMark.GetHasBeenEvaluated())
                {
                    pWaterMark.SetHasBeenEvaluated(false);
                    pWaterMark.ResetWatermarks();
                    ResetAnyLeftoverWilds(); // We don't want any remnants left over after a watermark is evaluated
                }
                pList_LockingBarSprites.Clear();
                pList_IDsForLockingBar.Clear();
                m_bShownAllWinningPaylines = true;
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Undoes watermark effects on every visible cell. Symbols that are not special wilds lose
        /// the wild behaviour a style 0 watermark gave them, and every multiplier, including the 10
        /// from style 1, goes back to 1.
        /// </summary>
        protected virtual void ResetAnyLeftoverWilds()
        {
            for (int iReel = 0; iReel < iNumberOfReels; iReel++)
            {
                for (int iRow = 1; iRow < iNumberOfRows + 1; iRow++)
                {
                    HydraSymbol thisSymbol = pListReelSets.At(GetAppropriateReelSet()).GetHydraSymbolImage(iReel, iRow);
                    if (!WildIsSpecialWild(thisSymbol.GetIndex()))
                    {
                        thisSymbol.SetWildBehavior(false, true);
                    }
                    thisSymbol.SetPaylineMultiplierBehavior(1, false);
                }
            }
        }

        /// <summary>
        /// After the base cleanup, and only when no exploding-pays bonus is pending, it resets the
        /// destroyed-symbol total and its pay text (back to band 0), both progress bars, the
        /// watermark infotexts and the modal infotext.
        /// </summary>
        protected override void PostSpinCleanup()
        {
            base.PostSpinCleanup();
            if (!pExplodingPaysCalculator.NeedsToAddExplodingPaysBonus())
            {
                iTotalNumberOfDestroyedSymbols = 0;
                SetPayPerSymbolText();
                pProgressBar_PayPerSymbol.ResetClipRect();
                pProgressBar_FreeSpinCounter.ResetClipRect();
                TurnOffWatermarkInfotext();
                pBaseInfoText.SetEnabled(true);
            }
        }

        /// <summary>
        /// Entry point for each pass. When the cascade tracker is 0 the base evaluation runs; later
        /// passes run EvaluateReelsForPostCascadePayouts. After that, bars queued during evaluation
        /// are animated, watermarks are initialised, and extra super wilds are dropped from
        /// destructions. Infotexts are updated unless insta spins are on.
        /// </summary>
        public override void ClearOverlaysAndSetSymbolTypes()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            int iCascades = m_bDoingFreeSpins ? iFreeSpinCascadeTracker : iNormalSpinCascadeTracker;
            if (iCascades == 0)
                base.ClearOverlaysAndSetSymbolTypes();
            else
            {
                EvaluateReelsForPostCascadePayouts();
            }
            AnimateLockingBar(fTime);
            pWaterMark.InitializeWatermarks();
            // After initializing so that we don't highlight super wilds before wilds who aren't part of a destruction are destroyed
            SetupSuperWildsToBeRemovedIfNeeded();
            if (!bInstaSpinsEnabled)
            {
                UpdateWatermarkInfotextDisplay();
            }
            // The combo marks are cleared last, so the next pass starts with no claimed cells.
            ResetEnhanceComboBools();
        }

        /// <summary>
        /// Removes from every destruction array each symbol 12 cell that is part of a wild
        /// destruction, except on the last row. The loops follow the dimensions of the calculator's
        /// match array, starting at row 1.
        /// </summary>
        protected virtual void SetupSuperWildsToBeRemovedIfNeeded()
        {
            int i, j;
            HydraSymbol pCurrentSymbol;
            bool[][] bArray_Matches = pExplodingPaysCalculator.GetBoolArrayOfMatchingSymbols();
            for (i = 0; i < bArray_Matches.Length; i++)
            {
                for (j = 1; j < bArray_Matches[i].Length; j++)
                {
                    pCurrentSymbol = pListReelSets.At(GetAppropriateReelSet()).GetHydraSymbolImage(i, j);
                    // The check j != iNumberOfRows keeps last-row super wilds in their destruction
                    // arrays.
                    if (pCurrentSymbol.GetIndex() == 12 && SymbolIsWildThatIsPartOfDestructionArray(i, j) && j != iNumberOfRows)
                    {
                        pExplodingPaysCalculator.SetThisPositionFromAllDestructionArrays(i, j, false);
                    }
                }
            }
        }

        protected virtual bool SymbolIsWildThatIsPartOfDestructionArray(int iReel, int iRow)
        {
            bool bResult = false;
            int[][] iArray_IDAndOrigin = pExplodingPaysCalculator.GetArrayWithWildIDAndLocation();
            // Any non-negative entry in the calculator's wild ID and location array counts as part
            // of a wild destruction.
            if (iArray_IDAndOrigin[iReel][iRow] >= 0)
            {
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// Fades in and starts each bar 1000 ms after the previous one, with sounds chosen by its
        /// style (1, 2, 0 or 4). The total stagger becomes the bonus start delay. For example,
        /// three bars start at t, t+1000 and t+2000, and the delay is 3000 ms.
        /// </summary>
        protected virtual void AnimateLockingBar(float fTime)
        {
            int iIndex;
            float fStartTime = fTime;
            for (iIndex = 0; iIndex < pList_LockingBarSprites.Size(); iIndex++)
            {
                if (!bInstaSpinsEnabled)
                {
                    pList_LockingBarSprites.At(iIndex).QueueFade(fTime, 0.0f, 1.0f, 0.0f);
                    pList_LockingBarSprites.At(iIndex).QueueStartAnimation(fTime);
                    // Sound sets by style. Style 1 plays four layers at once and the combo sound
                    // 300 ms later. Style 2 plays three layers, style 0 three layers. Style 4
                    // plays the locking sound, then two bell layers 500 ms later.
                    if (pList_IDsForLockingBar.At(iIndex) == 1)
                    {
                        pSprite_DummyTimer.QueuePlaySound(fTime, pSoundAssetMap_ExplodingPays.pSample_ComboLoOscillatorWarble1);                                                                   // 1
                        pSprite_DummyTimer.QueuePlaySound(fTime, pSoundAssetMap_ExplodingPays.pSample_BlastingWildFXHeartbeatNoLoop);                                                                       // 2
                        pSprite_DummyTimer.QueuePlaySound(fTime, pSoundAssetMap_ExplodingPays.pSample__ChordalBend);                                                                   // 3
                        pSprite_DummyTimer.QueuePlaySound(fTime, pSoundAssetMap_ExplodingPays.pSample_BlastingConnectionFXwVerb);                                                                                                    // 4
                        pSprite_DummyTimer.QueuePlaySound(fTime + 300f, pSoundAssetMap_ExplodingPays.pSample_BlastingCombo);
                    }
                    else if (pList_IDsForLockingBar.At(iIndex) == 2)
                    {
                        pSprite_DummyTimer.QueuePlaySound(fTime, pSoundAssetMap_ExplodingPays.pSample_ComboBurbleWNoCrackle1_LoopWVerbLoShelf);                                                           // 1
                        pSprite_DummyTimer.QueuePlaySound(fTime, pSoundAssetMap_ExplodingPays.pSample__ChordalBend);                                                                   // 3
                        pSprite_DummyTimer.QueuePlaySound(fTime, pSoundAssetMap_ExplodingPays.pSample_ExplodingComboConnectionFXwVerb);                                                                    // 17 - 4
                    }
                    else if (pList_IDsForLockingBar.At(iIndex) == 0)
                    {
                        pSprite_DummyTimer.QueuePlaySound(fTime, pSoundAssetMap_ExplodingPays.pSample__ChordalBend);
                        pSprite_DummyTimer.QueuePlaySound(fTime, pSoundAssetMap_ExplodingPays.pSample_ComboElectricalFX2_8va);                                                                       // 8
                        pSprite_DummyTimer.QueuePlaySound(fTime, pSoundAssetMap_ExplodingPays.pSample_ShockingSymbolFXwVerb);                                                                      // 13 - 4
                    }
                    else if (pList_IDsForLockingBar.At(iIndex) == 4)
                    {
                        pSprite_DummyTimer.QueuePlaySound(fTime, pSoundAssetMap_ExplodingPays.pSample_LockingSymbolFX);                                                                            // 24
                        pSprite_DummyTimer.QueuePlaySound(fTime + 500f, pSoundAssetMap_ExplodingPays.pSample__BellExplosionShortTail);                                                                 // 32
                        pSprite_DummyTimer.QueuePlaySound(fTime + 500f, pSoundAssetMap_ExplodingPays.pSample__BellFlourish3);                                                                          // 37
                    }
                }
                // One second per bar is counted whether or not anything was queued, so with insta
                // spins the delay still grows by 1000 ms per bar.
                fTime += 1000f;
            }
            fTimeToPlayLockingBarAndSounds = fTime - fStartTime;
        }

        protected virtual bool IsThisSuperWildTheOriginOfAnExplosion(int iReel, int iRow)
        {
            bool bResult = false;
            int[][] iArray_IDAndOrigin = pExplodingPaysCalculator.GetArrayWithWildIDAndLocation();
            // Returns true when the calculator records symbol 12 as the wild ID at this cell.
            if (iArray_IDAndOrigin[iReel][iRow] == 12)
            {
                bResult = true;
            }
            return bResult;
        }

        // When we evaluate again we need to stop the sounds that we played, obviously
        //      and we should already have the volumes of these sounds nuked
        protected virtual void StopEnhancementSounds()
        {
            // Fades out, over 750 ms, every enhancement sound that AnimateLockingBar can start, so
            // a new pass does not layer over the old sounds. Skipped with insta spins.
            float fTime = PhantomUtil.PhantomGetTimeMS();
            if (!bInstaSpinsEnabled)
            {
                pSprite_DummyTimer.QueueFadeOutSound(fTime, 750f, pSoundAssetMap_ExplodingPays.pSample_ComboLoOscillatorWarble1, false);                                                                         // 1
                pSprite_DummyTimer.QueueFadeOutSound(fTime, 750f, pSoundAssetMap_ExplodingPays.pSample_BlastingWildFXHeartbeatNoLoop, false);                                                                     // 2
                pSprite_DummyTimer.QueueFadeOutSound(fTime, 750f, pSoundAssetMap_ExplodingPays.pSample__ChordalBend, false);                                                                         // 3
                pSprite_DummyTimer.QueueFadeOutSound(fTime, 750f, pSoundAssetMap_ExplodingPays.pSample_BlastingConnectionFXwVerb, false);                                                                        // 4
                pSprite_DummyTimer.QueueFadeOutSound(fTime, 750f, pSoundAssetMap_ExplodingPays.pSample_BlastingCombo, false);
                pSprite_DummyTimer.QueueFadeOutSound(fTime, 750f, pSoundAssetMap_ExplodingPays.pSample_ComboBurbleWNoCrackle1_LoopWVerbLoShelf, false);                                                             // 16
                pSprite_DummyTimer.QueueFadeOutSound(fTime, 750f, pSoundAssetMap_ExplodingPays.pSample_ExplodingComboConnectionFXwVerb, false);                                                                      // 17
                pSprite_DummyTimer.QueueFadeOutSound(fTime, 750f, pSoundAssetMap_ExplodingPays.pSample_ComboElectricalFX2_8va, false);                                                                             // 8
                pSprite_DummyTimer.QueueFadeOutSound(fTime, 750f, pSoundAssetMap_ExplodingPays.pSample_ShockingSymbolFXwVerb, false);                                                                            // 13
                pSprite_DummyTimer.QueueFadeOutSound(fTime, 750f, pSoundAssetMap_ExplodingPays.pSample_LockingSymbolFX, false);                                                                                  // 24
                pSprite_DummyTimer.QueueFadeOutSound(fTime, 750f, pSoundAssetMap_ExplodingPays.pSample__BellExplosionShortTail, false);                                                                       // 32
                pSprite_DummyTimer.QueueFadeOutSound(fTime, 750f, pSoundAssetMap_ExplodingPays.pSample__BellFlourish3, false);                                                                                // 37
            }
        }

        // We are going to activate this before we allow the game to animate, because we want to track anything to do with actual free spins and payouts first
        protected override float GetBonusStartDelay()
        {
            // Returns the delay set by the last AnimateLockingBar call, or 0 after
            // ResetSpinBasedVariables.
            return fTimeToPlayLockingBarAndSounds;
        }

        protected virtual void TurnOffWatermarkInfotext()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            if (!bInstaSpinsEnabled)
            {
                // Clears the infotext sprites, then fades the four frame and graphic sprites from
                // their current levels to zero over 250 ms. With insta spins nothing changes.
                pList_WatermarkInfotexts.Clear(); // Clean out the special ones

                pSprite_WatermarkInfotext_Graphic_Top.QueueFade(fTime, pSprite_WatermarkInfotext_Graphic_Top.GetFadeLevel(), 0f, 250f);
                pSprite_WatermarkInfotext_Graphic_Bottom.QueueFade(fTime, pSprite_WatermarkInfotext_Graphic_Bottom.GetFadeLevel(), 0f, 250f);


                pSprite_WatermarkInfotext_Top.QueueFade(fTime, pSprite_WatermarkInfotext_Top.GetFadeLevel(), 0f, 250f);
                pSprite_WatermarkInfotext_Bottom.QueueFade(fTime, pSprite_WatermarkInfotext_Bottom.GetFadeLevel(), 0f, 250f);
            }
        }

        // We will be playing all the locking bar animations in this function per explosion
        protected virtual void PlayBarLockingAnimation(int iWatermarkStyle, int iWatermarkOriginReel, int iReel, int iWatermarkOriginRow, float fTime)
        {
            // Builds one locking bar sprite for a pair and queues it, hidden, together with its
            // style ID. For style 4 the animation is indexed by iSuperWildOriginID. If that ID is
            // below 0, or the style is none of those listed, the sprite gets no animation.
            PhantomSprite sprite_LockingExplosion = new PhantomSprite();
            // When the origin is the right-hand cell, the mirrored frames at index 1 are used;
            // otherwise index 0.
            int iFlipFrames = iWatermarkOriginReel > iReel ? 1 : 0;
            PhantomPoint pPoint_Center = pListReelSets.At(GetAppropriateReelSet()).GetSymbolMidPosition(iReel, iWatermarkOriginRow);
            // Shifts the centre to the right of the left cell by the symbol width divided by 2.2,
            // plus a small y offset, so the bar straddles the pair. For example, a width of 0.11
            // moves it 0.05 to the right.
            pPoint_Center.x += (pAssetMap_CoolJewels.pCoordLoader_CoolJewels.GetRect(21).w / 2.2f);
            pPoint_Center.y += 0.004166667f;
            if (iWatermarkStyle == 1)
            {
                sprite_LockingExplosion.CreateFromAnimatingTileMap(pAssetMap_CoolJewels.pAnimTileMap_BlastingWatermark[iFlipFrames].Clone());
            }
            else if (iWatermarkStyle == 2)
            {
                sprite_LockingExplosion.CreateFromAnimatingTileMap(pAssetMap_CoolJewels.pAnimTileMap_ExplodingWatermark[iFlipFrames].Clone());
            }
            else if (iWatermarkStyle == 0)
            {
                sprite_LockingExplosion.CreateFromAnimatingTileMap(pAssetMap_CoolJewels.pAnimTileMap_ShockingWatermark[iFlipFrames].Clone());
            }
            else if (iWatermarkStyle == 4 && iSuperWildOriginID >= 0)
            {
                sprite_LockingExplosion.CreateFromAnimatingTileMap(pAssetMap_CoolJewels.pAnimTileMap_MatchingWatermark[iSuperWildOriginID].Clone());
            }
            sprite_LockingExplosion.SetMidPosition(pPoint_Center);
            sprite_LockingExplosion.SetFadeLevel(0.0f);
            pList_LockingBarSprites.Add(sprite_LockingExplosion);
            pList_IDsForLockingBar.Add(iWatermarkStyle);
        }

        #region PayPerSymbol

        /// <summary>
        /// Refreshes the pay-per-symbol text after the bet changes.
        /// </summary>
        public override void SetBetPerLine(long lNewBetPerLineAmount)
        {
            base.SetBetPerLine(lNewBetPerLineAmount);
            SetPayPerSymbolText();
        }

        /// <summary>
        /// Keeps the displayed amount in step with the meter after more symbols are destroyed.
        /// </summary>
        protected override void IncreasePayPerSymbolMeter(int iNumberOfSymbolsDestroyed)
        {
            base.IncreasePayPerSymbolMeter(iNumberOfSymbolsDestroyed); // base handles the clip rect
            SetPayPerSymbolText();
        }

        protected virtual void SetPayPerSymbolText()
        {
            // Looks up the per-symbol pay for the current destroyed-symbol band and multiplies it
            // by the bet per line, giving pennies that are formatted as an abbreviated money
            // string. The second formatting flag is true when bet per line is at least 100. For
            // example, pay 5 at a bet of 20 gives 100 pennies.
            int fPayPerSymbol = (mathModel as CoolJewelsMathClass).GetPayPerSymbolForIndex(GetIndexForNumberOfDestroyedSymbols());
            long mCurrentPayPerSymbol = fPayPerSymbol * m_iBetPerLine;
            string pPayPerSymbol = PhantomUtil.GetAbbreviatedMoneyStringFromPennies(mCurrentPayPerSymbol, m_iBetPerLine >= 100, true, 2);
            pSprite_CurrentPayPerSymbol_Text.SetText(pPayPerSymbol);
        }

        /// <summary>
        /// Splits the running destroyed-symbol total into bands 0 to 11. Up to 6 is band 0, 7 to 14
        /// is 1, 15 to 24 is 2, 25 to 36 is 3, 37 to 51 is 4, then each further 15 adds a band, and
        /// above 141 is band 11. For example, 30 destroyed gives 3. A negative total falls in band
        /// 0, so -1 is never returned.
        /// </summary>
        protected virtual int GetIndexForNumberOfDestroyedSymbols()
        {
            int iResult = -1;
            if (iTotalNumberOfDestroyedSymbols <= 6)
            {
                iResult = 0;
            }
            else if (iTotalNumberOfDestroyedSymbols > 6 && iTotalNumberOfDestroyedSymbols <= 14)
            {
                iResult = 1;
            }
            else if (iTotalNumberOfDestroyedSymbols > 14 && iTotalNumberOfDestroyedSymbols <= 24)
            {
                iResult = 2;
            }
            else if (iTotalNumberOfDestroyedSymbols > 24 && iTotalNumberOfDestroyedSymbols <= 36)
            {
                iResult = 3;
            }
            else if (iTotalNumberOfDestroyedSymbols > 36 && iTotalNumberOfDestroyedSymbols <= 51)
            {
                iResult = 4;
            }
            else if (iTotalNumberOfDestroyedSymbols > 51 && iTotalNumberOfDestroyedSymbols <= 66)
            {
                iResult = 5;
            }
            else if (iTotalNumberOfDestroyedSymbols > 66 && iTotalNumberOfDestroyedSymbols <= 81)
            {
                iResult = 6;
            }
            else if (iTotalNumberOfDestroyedSymbols > 81 && iTotalNumberOfDestroyedSymbols <= 96)
            {
                iResult = 7;
            }
            else if (iTotalNumberOfDestroyedSymbols > 96 && iTotalNumberOfDestroyedSymbols <= 111)
            {
                iResult = 8;
            }
            else if (iTotalNumberOfDestroyedSymbols > 111 && iTotalNumberOfDestroyedSymbols <= 126)
            {
                iResult = 9;
            }
            else if (iTotalNumberOfDestroyedSymbols > 126 && iTotalNumberOfDestroyedSymbols <= 141)
            {
                iResult = 10;
            }
            else if (iTotalNumberOfDestroyedSymbols > 141)
            {
                iResult = 11;
            }
            return iResult;
        }

        #endregion

        /// <summary>
        /// Sends an achievement event for 5 or 6 of a kind of symbols 4 to 11. Any other count or
        /// symbol leaves the event at ID -1, and it is not broadcast.
        /// </summary>
        public override void BroadcastWinningPayAchievements(int iSymbolID, int iNumberDestroyed)
        {
            // Special event ID -1 stands for no achievement, which the check at the end filters
            // out.
            SlotEventSlotSpecialEvent pEvent = new SlotEventSlotSpecialEvent(-1, 0);
            switch (iNumberDestroyed)
            {
                case 5:
                    switch (iSymbolID)
                    {
                        case 4: // Purple
                            Debug.Log("Broadcasting Achievement #1: 5 of a Kind - Purple Symbol");
                            pEvent = new SlotEventSlotSpecialEvent((int)COOL_JEWELS_SPECIAL_EVENT_TYPE.GET_5OAKIND_PURPLE, 1);
                            break;
                        case 5: // Orange
                            Debug.Log("Broadcasting Achievement #2: 5 of a Kind - Orange Symbol");
                            pEvent = new SlotEventSlotSpecialEvent((int)COOL_JEWELS_SPECIAL_EVENT_TYPE.GET_5OAKIND_ORANGE, 1);
                            break;
                        case 6: // Blue
                            Debug.Log("Broadcasting Achievement #3: 5 of a Kind - Blue Symbol");
                            pEvent = new SlotEventSlotSpecialEvent((int)COOL_JEWELS_SPECIAL_EVENT_TYPE.GET_5OAKIND_BLUE, 1);
                            break;
                        case 7: // Yellow
                            Debug.Log("Broadcasting Achievement #4: 5 of a Kind - Yellow Symbol");
                            pEvent = new SlotEventSlotSpecialEvent((int)COOL_JEWELS_SPECIAL_EVENT_TYPE.GET_5OAKIND_YELLOW, 1);
                            break;
                        case 8: // Pink
                            Debug.Log("Broadcasting Achievement #5: 5 of a Kind - Pink Symbol");
                            pEvent = new SlotEventSlotSpecialEvent((int)COOL_JEWELS_SPECIAL_EVENT_TYPE.GET_5OAKIND_PINK, 1);
                            break;
                        case 9: // Aqua
                            Debug.Log("Broadcasting Achievement #6: 5 of a Kind - Aqua Symbol");
                            pEvent = new SlotEventSlotSpecialEvent((int)COOL_JEWELS_SPECIAL_EVENT_TYPE.GET_5OAKIND_AQUA, 1);
                            break;
                        case 10: // Green
                            Debug.Log("Broadcasting Achievement #7: 5 of a Kind - Green Symbol");
                            pEvent = new SlotEventSlotSpecialEvent((int)COOL_JEWELS_SPECIAL_EVENT_TYPE.GET_5OAKIND_GREEN, 1);
                            break;
                        case 11: // Red
                            Debug.Log("Broadcasting Achievement #8: 5 of a Kind - Red Symbol");
                            pEvent = new SlotEventSlotSpecialEvent((int)COOL_JEWELS_SPECIAL_EVENT_TYPE.GET_5OAKIND_RED, 1);
                            break;
                        default:
                            break;
                    }
                    break;
                case 6:
                    switch (iSymbolID)
                    {
                        case 4: // Purple
                            Debug.Log("Broadcasting Achievement #1: 6 of a Kind - Purple Symbol");
                            pEvent = new SlotEventSlotSpecialEvent((int)COOL_JEWELS_SPECIAL_EVENT_TYPE.GET_6OAKIND_PURPLE, 1);
                            break;
                        case 5: // Orange
                            Debug.Log("Broadcasting Achievement #2: 6 of a Kind - Orange Symbol");
                            pEvent = new SlotEventSlotSpecialEvent((int)COOL_JEWELS_SPECIAL_EVENT_TYPE.GET_6OAKIND_ORANGE, 1);
                            break;
                        case 6: // Blue
                            Debug.Log("Broadcasting Achievement #3: 6 of a Kind - Blue Symbol");
                            pEvent = new SlotEventSlotSpecialEvent((int)COOL_JEWELS_SPECIAL_EVENT_TYPE.GET_6OAKIND_BLUE, 1);
                            break;
                        case 7: // Yellow
                            Debug.Log("Broadcasting Achievement #4: 6 of a Kind - Yellow Symbol");
                            pEvent = new SlotEventSlotSpecialEvent((int)COOL_JEWELS_SPECIAL_EVENT_TYPE.GET_6OAKIND_YELLOW, 1);
                            break;
                        case 8: // Pink
                            Debug.Log("Broadcasting Achievement #5: 6 of a Kind - Pink Symbol");
                            pEvent = new SlotEventSlotSpecialEvent((int)COOL_JEWELS_SPECIAL_EVENT_TYPE.GET_6OAKIND_PINK, 1);
                            break;
                        case 9: // Aqua
                            Debug.Log("Broadcasting Achievement #6: 6 of a Kind - Aqua Symbol");
                            pEvent = new SlotEventSlotSpecialEvent((int)COOL_JEWELS_SPECIAL_EVENT_TYPE.GET_6OAKIND_AQUA, 1);
                            break;
                        case 10: // Green
                            Debug.Log("Broadcasting Achievement #7: 6 of a Kind - Green Symbol");
                            pEvent = new SlotEventSlotSpecialEvent((int)COOL_JEWELS_SPECIAL_EVENT_TYPE.GET_6OAKIND_GREEN, 1);
                            break;
                        case 11: // Red
                            Debug.Log("Broadcasting Achievement #8: 6 of a Kind - Red Symbol");
                            pEvent = new SlotEventSlotSpecialEvent((int)COOL_JEWELS_SPECIAL_EVENT_TYPE.GET_6OAKIND_RED, 1);
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
            if (pEvent.specialEventID > -1)
            {
                SlotEventDispatcher.Broadcast(pEvent);
            }
        }

        /// <summary>
        /// After the base queues the bonus, this broadcasts the 20-plus free spins achievement when
        /// the spins awarded for this many bonus symbols are 20 or more.
        /// </summary>
        protected override void AddFreeSpinsBonusToQueue(PhantomArrayList<BonusInformation> theQueue, int iNumberOfBonusSymbolsDestroyed)
        {
            base.AddFreeSpinsBonusToQueue(theQueue, iNumberOfBonusSymbolsDestroyed);
            if (GetNumberOfFreeSpinsAwarded(GetAppropriateReelSet(), iNumberOfBonusSymbolsDestroyed) >= 20)
            {
                Debug.Log("Broadcasting Achievement # 25: Hit 20 Free Spins Bonus");
                SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent((int)COOL_JEWELS_SPECIAL_EVENT_TYPE.FREE_SPINS_20_PLUS, 1));
            }
        }
    }
}
