/*
 * Sets up an Alice slot game with thirty paylines and runs the rounds built around its mirrors.
 * Setup methods create the asset maps first, then the math model, symbols, pay table, celebrations
 * and cheat buttons; each later step reads objects an earlier one made. Bonus factories build
 * BonusInformation entries that the game's queues run. In the base game, a spin that lands a
 * mirror gets a cascade bonus. Cascade and vanish bonuses fill and empty the mirror places reel by
 * reel, and their update methods poll every reel until all are done before calling
 * CheckPayoutStatus. The win total collected during vanishes and the multipliers set by the
 * pick'em feed the final payout.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Alice.EnchantedMirror
{
    /// <summary>
    /// What the game sets up before its pieces run (its asset maps, math model, symbols, paylines,
    /// celebrations and cheats), the members its pieces share, and the rounds of its mirrors: the
    /// cascade that fills the mirrors from the math model's cascade symbols, the vanish of the
    /// mirrors' winning symbols, the mirror pick'em and the free spins' sprites.
    /// </summary>
    public partial class AliceEnchantedMirrorSlotGame : HydraReelSlotGame
    {
        // the bonus ids the pieces' InitBonus and UpdateBonus switch on
        private const int BONUS_MAD_HATTER = 2;
        /// <summary>
        /// Every id passes through GetBonus, which makes a generic BonusInformation, so these
        /// numbers are the only thing that tells the entries apart.
        /// </summary>
        private const int BONUS_QUEEN = 4;
        private const int BONUS_MIRROR_PICKEM = 6;
        private const int BONUS_CASCADE = 7;
        private const int BONUS_VANISH = 8;
        private const int BONUS_CATERPILLAR_END = 9;
        private const int BONUS_TRANS_IN_A = 10;
        private const int BONUS_TRANS_IN_B = 11;
        private const int BONUS_FREE_SPINS = 12;
        private const int BONUS_TRANS_OUT_A = 13;
        private const int BONUS_TRANS_OUT_B = 14;
        private const int BONUS_RETRIGGER = 15;

        /// <summary>
        /// These counts set the lengths of the symbol arrays built in InitSymbolLists; each count
        /// must not exceed the length of the animation array it is paired with.
        /// </summary>
        private const int NUMBER_OF_MAIN_SYMBOLS = 16;
        private const int NUMBER_OF_CASCADE_SYMBOLS = 13;

        // Asset maps, math and symbols
        protected AliceCommonAssetMap assetMap_Common;
        protected AliceEnchantedMirrorAssetMap assetMap_Mirror;
        /// <summary>
        /// This reads assetMap_Common, so it throws a null reference error if used before
        /// InitializeAssetMaps has created that map.
        /// </summary>
        protected CoordLoader cl_AliceCommon { get { return assetMap_Common.cl_AliceCommon; } }

        protected HydraSymbol[] pSymbols_Main;
        protected HydraSymbol[] pSymbols_MainCascade;
        protected HydraSymbol[] pSymbols_FreeCascade;
        /// <summary>
        /// This is set only on the first cascade of a base game spin, so later cascades in the same
        /// spin leave it holding that first draw.
        /// </summary>
        protected int[][] iMirrorSymbols;

        protected AliceEnchantedMirrorPickem pMirrorPickem;
        protected AliceCommonIdleAnim pIdleAnims;

        // Spin and round state
        protected int iCurrentRandomBonusID = 0;
        protected int iBonusTracker = 0;
        protected int iNumberOfBonusSymbols = 0;
        protected int iNumberOfCascades = 0;
        /// <summary>
        /// This stays at its neutral value of 1 unless the free spins pick'em sets it, and
        /// GetMultiplierForPayout applies it only while free spins run.
        /// </summary>
        protected int iFSMirrorMultiplier = 1;
        /// <summary>
        /// InitVanishBonus adds the current win to this before each vanish, and the base game
        /// pick'em's multiplier prize multiplies this total.
        /// </summary>
        protected long lTotalCascadeWinAmmount = 0;
        protected int iCurrentAmbientMusicTrack = 0;
        protected bool bAmbientTrackIsPlaying = false;
        protected bool bDoingMidSpinBonus = false;
        protected bool bDoingRandomBonus = false;
        protected bool bMathModelSaysPickemIsPossible = false;
        protected bool bNeedToCascade = false;
        protected bool bNeedToDoFreeSpins = false;
        protected bool bDidFreeSpins = false;
        protected bool bNeedToMirrorPickem = false;
        protected bool bDidMirrorPickem = false;
        protected bool bNeedToTransOut = false;
        protected bool bDidTransOut = false;
        protected bool bRetriggered = false;
        protected bool bTestAlice = false;

        // Cheats
        protected bool bCheatForceRandomBonus = false;
        /// <summary>
        /// This cycles through 0 to 5, and 0 means no forced bonus (see CheatForceRandomBonus).
        /// </summary>
        protected int iCheatForcedBonus = 0;
        protected bool bCheatShowPrizes = false;
        /// <summary>
        /// These ID fields hold the cheat window's index for each custom button, taken right after
        /// that button is added.
        /// </summary>
        protected int iCheatForceRandomBonusID;
        protected int iCheatForceCheshireCatNumberOfWildsID;
        protected int iCheatForceCaterpillarMultiplierOutcomeID;
        protected int iCheatForceAliceNumberOfFullReelWildsID;
        /// <summary>
        /// In these three forced values, -1 means the cheat is off; their cheat handlers cycle them
        /// back to -1 after the last value.
        /// </summary>
        protected int iCheatForcedCheshireCatNumberOfWilds = -1;
        protected int iCheatForcedCaterpillarMultiplier = -1;
        protected int iCheatForcedAliceNumberOfFullReelWilds = -1;

        // Timers and the free spins' sprites
        protected PhantomSprite pSpriteTimer = new PhantomSprite();
        protected PhantomSprite pSpriteTimerMusic = new PhantomSprite();
        protected PhantomSprite pSprite_AmbientMusicController = new PhantomSprite();
        protected PhantomSprite pSprite_CurtainTransitionIn = new PhantomSprite();
        protected PhantomSprite pSprite_CurtainTally = new PhantomSprite();
        protected PhantomSprite pSprite_TallyText = new PhantomSprite();
        protected PhantomSprite pSprite_RetriggerMessage = new PhantomSprite();
        protected PhantomSprite pSprite_FurnitureBackground = new PhantomSprite();
        protected PhantomSprite pSprite_AliceFalling = new PhantomSprite();
        protected PhantomSprite pSprite_AliceFallingControl = new PhantomSprite();
        protected PhantomSprite pSprite_ReelFrames = new PhantomSprite();
        protected PhantomSprite[] pSprites_BonusHit = new PhantomSprite[3];
        protected PhantomArrayList<PhantomPoint> pList_AliceFallingPoints = new PhantomArrayList<PhantomPoint>();

        // Cheshire Cat
        protected int iCheshireCatBonusState = 0;
        /// <summary>
        /// These fields are instance fields that call a method as they are built, and C# field
        /// initializers may call only static methods, which is why NewLocations is static.
        /// </summary>
        protected bool[][] bCheshireCatWildLocations = NewLocations();
        protected PhantomSprite pSprite_CheshireCatDummyTimer = new PhantomSprite();
        protected PhantomSprite pSprite_CheshireCatBackground = new PhantomSprite();
        protected PhantomSprite pSprite_CheshireCatLickAndFly = new PhantomSprite();
        protected PhantomSprite pSprite_CheshireCatStanding = new PhantomSprite();
        /// <summary>
        /// Only the outer array of five is created here; each inner array stays null until it is
        /// given a value.
        /// </summary>
        protected PhantomSprite[][] pSprites_CheshireCatTailWhip = new PhantomSprite[5][];
        protected PhantomSprite[][] pSprites_CheshireCatWilds = new PhantomSprite[5][];

        // Alice's full reel wilds
        protected int iAliceWildsBonusState = 0;
        protected int iAliceNumberOfFullReelWilds = 0;
        protected int iAliceNumberOfFullReelWildsShown = 0;
        protected bool bAliceShouldStopSamples = false;
        protected bool[] bAliceFullReelWildLocations = new bool[5];
        protected bool[][] bAliceWildLocations = NewLocations();
        protected PhantomSprite pSprite_AliceWildsDummyTimer = new PhantomSprite();
        protected PhantomSprite pSprite_AliceBonus = new PhantomSprite();
        protected PhantomSprite pSprite_AliceExit = new PhantomSprite();
        protected PhantomSprite pSprite_AliceWildsBackground = new PhantomSprite();
        protected PhantomSprite pSprite_WhiteFlash = new PhantomSprite();
        protected PhantomSprite[] pSprites_AliceFullReelWilds = new PhantomSprite[5];
        protected PhantomSprite[] pSprites_ReelOverlay = new PhantomSprite[5];
        protected PhantomSprite[] pSprites_AliceFeatureMusicController = new PhantomSprite[3];

        // Caterpillar
        protected int iCaterpillarBonusState = 0;
        /// <summary>
        /// The value starts at 1 so that GetMultiplierForPayout leaves line wins unchanged when no
        /// caterpillar multiplier has been given.
        /// </summary>
        protected int iCaterpillarMultiplierValue = 1;
        protected PhantomSprite pSprite_CaterpillarDummyTimer = new PhantomSprite();
        protected PhantomSprite pSprite_CaterpillarBackground = new PhantomSprite();
        protected PhantomSprite pSprite_CaterpillarWalk = new PhantomSprite();
        protected PhantomSprite pSprite_CaterpillarSmoke = new PhantomSprite();
        protected PhantomSprite pSprite_CaterpillarMultiplier = new PhantomSprite();
        protected PhantomSprite pSprite_CaterpillarExit = new PhantomSprite();

        // Queen of Hearts
        protected int iQueenBonusState = 0;
        protected int iQueenPickedCard = -1;
        protected int iQueenWildSuit = -1;
        protected PhantomArrayList<int> palQueenCardSuits;
        protected bool bQueenJustEnteredWaitForPick = false;
        protected HydraPhantomButtonPalette pButtonPalette_QueenSoldiers;
        protected HydraPhantomButton[] pButtons_QueenSoldiers = new HydraPhantomButton[4];
        protected PhantomSprite pSprite_QueenDummyTimer = new PhantomSprite();
        protected PhantomSprite pSprite_QueenVoiceTimer = new PhantomSprite();
        protected PhantomSprite pSprite_QueenCardHighlightTimer = new PhantomSprite();
        protected PhantomSprite pSprite_QueenSoundController = new PhantomSprite();
        protected PhantomSprite pSprite_QueenBackground = new PhantomSprite();
        protected PhantomSprite pSprite_QueenWalk = new PhantomSprite();
        protected PhantomSprite pSprite_QueenPickACard = new PhantomSprite();
        protected PhantomSprite[][] pSprites_QueenWild = new PhantomSprite[5][];
        protected PhantomSprite[] pSprites_QueenCardsHighlight = new PhantomSprite[4];
        protected PhantomSprite[] pSprites_QueenCardsWalk = new PhantomSprite[4];
        protected PhantomSprite[] pSprites_QueenCardsRevealStart = new PhantomSprite[4];
        protected PhantomSprite[] pSprites_QueenCardsRevealFlag = new PhantomSprite[4];
        protected PhantomSprite[] pSprites_CHEATQueenCardsRevealFlag = new PhantomSprite[4];
        protected PhantomSprite[] pSprites_QueenCardsRevealGrey = new PhantomSprite[4];
        protected PhantomSprite[] pSprites_QueenCardsRevealFlagFont = new PhantomSprite[4];
        protected PhantomSprite[] pSprites_CHEATQueenCardsRevealFlagFont = new PhantomSprite[4];
        protected PhantomSprite[] pSprites_QueenCardsRevealGreyFont = new PhantomSprite[4];

        // Mad Hatter
        protected int iMadHatterBonusState = 0;
        protected int iMadHatterTeacupPickedID = -1;
        protected int iMadHatterPickedPrizeType = -1;
        protected int iMadHatterMultiplierValue = 1;
        protected int iMadHatterNumberOfTeacupsPicked = 0;
        protected int iMadHatterStoredWhiteRabbitLocation = -1;
        protected int iMadHatterNumberOfCakes = 0;
        /// <summary>
        /// These arrays are sized by the common enum counts, and the elements of each sprite and
        /// button array stay null until they are assigned.
        /// </summary>
        protected int[] iMadHatterPrizes = new int[AliceCommonSlotEnums.MH_NUM_OF_TEA_CUPS];
        protected bool bMadHatterJustEnteredWaitForPick = false;
        protected HydraRandomWithoutRepeat rwor_MadHatterPraise;
        protected HydraPhantomButtonPalette pButtonPalette_MadHatterTeacups;
        protected HydraPhantomButton[] pButtons_MadHatterTeacups = new HydraPhantomButton[AliceCommonSlotEnums.MH_NUM_OF_TEA_CUPS];
        protected PhantomSprite pSprite_MadHatterDummyTimer = new PhantomSprite();
        protected PhantomSprite pSprite_MadHatterVoiceTimer = new PhantomSprite();
        protected PhantomSprite pSprite_MadHatterBackground = new PhantomSprite();
        protected PhantomSprite pSprite_MadHatterTable = new PhantomSprite();
        protected PhantomSprite pSprite_MadHatterIntro = new PhantomSprite();
        protected PhantomSprite pSprite_MadHatterClapping = new PhantomSprite();
        protected PhantomSprite pSprite_MadHatterCoversFace = new PhantomSprite();
        protected PhantomSprite pSprite_MadHatterBlinks = new PhantomSprite();
        protected PhantomSprite pSprite_MadHatterArmOut = new PhantomSprite();
        protected PhantomSprite pSprite_MadHatterPickATeacup = new PhantomSprite();
        protected PhantomSprite[] pSprites_MadHatterCups = new PhantomSprite[AliceCommonSlotEnums.MH_NUM_OF_TEA_CUPS];
        protected PhantomSprite[] pSprites_MadHatterCupDisappearFX = new PhantomSprite[AliceCommonSlotEnums.MH_NUM_OF_TEA_CUPS];
        protected PhantomSprite[] pSprites_MadHatterDiamonds = new PhantomSprite[AliceCommonSlotEnums.MH_NUM_OF_TEA_CUPS];
        protected PhantomSprite[] pSprites_MadHatterPrizeFont = new PhantomSprite[AliceCommonSlotEnums.MH_NUM_OF_TEA_CUPS];
        protected PhantomSprite[] pSprites_MadHatterRabbits = new PhantomSprite[AliceCommonSlotEnums.MH_NUM_OF_TEA_CUPS];
        protected PhantomSprite[] pSprites_MadHatterPrizesGrey = new PhantomSprite[AliceCommonSlotEnums.MH_NUM_OF_TEA_CUPS];
        protected PhantomSprite[] pSprites_CHEATMadHatterPrizes = new PhantomSprite[AliceCommonSlotEnums.MH_NUM_OF_TEA_CUPS];
        protected PhantomSprite[] pSprites_MadHatterKeepPicking = new PhantomSprite[AliceCommonSlotEnums.MH_NUM_OF_TEA_CUPS];
        protected PhantomSprite[] pSprites_MadHatterCakes = new PhantomSprite[AliceCommonSlotEnums.MH_NUM_OF_CAKES];
        protected PhantomSprite[] pSprites_MadHatterMultipliers = new PhantomSprite[AliceCommonSlotEnums.MH_NUM_OF_MULTI];

        /// <summary>
        /// Builds a grid with one row of flags for each of five reels, with MAX_REEL_DISPLAY_COUNT
        /// flags per reel, all false.
        /// </summary>
        private static bool[][] NewLocations()
        {
            bool[][] locations = new bool[5][];
            for (int i = 0; i < 5; i++)
            {
                locations[i] = new bool[(int)AliceCommon.Common.MAX_REEL_DISPLAY_COUNT];
            }
            return locations;
        }

        /////////////////////////////////////////////////////////////////////////// SETUP
        protected override void InitializeAssetMaps()
        {
            // The base maps are set up first. The common and mirror maps are then built from the
            // same atlas and registered, so later setup steps can read from both.
            base.InitializeAssetMaps();
            assetMap_Common = new AliceCommonAssetMap(atlas);
            assetMap_Mirror = new AliceEnchantedMirrorAssetMap(atlas);
            assetMapManager.Add(assetMap_Common);
            assetMapManager.Add(assetMap_Mirror);
        }

        public override void InitPreAssetVariables()
        {
            // The game uses thirty paylines and bets on all of them; this count matches the
            // 30-line config that InitPaylineConfigData loads.
            base.InitPreAssetVariables();

            m_iNumberOfPaylines = 30;
            m_iPaylinesBetCount = m_iNumberOfPaylines;
            // The bet per line starts at the configured default; the pick'em's credit prize is
            // later multiplied by this field.
            m_iBetPerLine = CONFIG_defaultBetPerLine;
        }

        public override void InitMathModel()
        {
            // The loader comes from assetMap_Mirror, so the asset maps must already exist.
            // InitMathVars runs only after the loader is set.
            base.InitMathModel();
            mathModel = new AliceEnchantedMirrorMathModel();
            mathModel.SetMathLoader(assetMap_Mirror.ml_AliceEnchantedMirror);
            mathModel.InitMathVars();
        }

        protected override void InitPaylineConfigData()
        {
            base.InitPaylineConfigData();
            // The payline layout is read from the base asset map's text asset, not from the Alice
            // maps.
            pPaylineConfigData = new PaylineConfigData(assetMap_HydraBase.GetTextAssetData("AliceCommonPaylineConfig_30Lines"));
        }

        /// <summary>
        /// The reels' sixteen symbols (wild, eleven line symbols, bonus and the mirror's top,
        /// middle and bottom) and the thirteen symbols the mirrors take in the base game and in
        /// free spins, each a third of a reel high.
        /// </summary>
        protected override void InitSymbolLists()
        {
            // Every symbol reads its pays from mathModel, so InitMathModel must run before this
            // method or the pay lookup hits a null model.
            base.InitSymbolLists();

            // All three lists take their size from the rect of the first reel, so the reels are
            // assumed to share one width and height.
            PhantomRect pRect_Reel = cl_AliceCommon.GetRect(AliceCommonSlotEnums.COORDS_Reel1);
            pSymbols_Main = NewSymbols(assetMap_Mirror.pAnimTileMaps_MainSymbols, NUMBER_OF_MAIN_SYMBOLS, pRect_Reel);
            pSymbols_MainCascade = NewSymbols(assetMap_Mirror.pAnimTileMaps_MainCascadeSymbols, NUMBER_OF_CASCADE_SYMBOLS, pRect_Reel);
            pSymbols_FreeCascade = NewSymbols(assetMap_Mirror.pAnimTileMaps_FreeCascadeSymbols, NUMBER_OF_CASCADE_SYMBOLS, pRect_Reel);
        }

        private HydraSymbol[] NewSymbols(AnimatingTileMap[] pAnims, int iCount, PhantomRect pRect_Reel)
        {
            HydraSymbol[] symbols = new HydraSymbol[iCount];
            for (int i = 0; i < iCount; i++)
            {
                // Symbol i uses animation i and gets pays from index i. Because of this, cascade
                // symbol i pays like main symbol i; for example, cascade symbol 5 uses the pays of
                // main symbol 5.
                symbols[i] = new HydraSymbol(i, pAnims[i], pRect_Reel.w, pRect_Reel.h / 3f);
                symbols[i].SetSymbolPay(mathModel.GetHydraSymbolPays(i));
                // Only index 0 is given wild behaviour in each list.
                symbols[i].SetWildBehavior(i == 0, true);
            }
            return symbols;
        }

        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();
            // The reel plate comes from the mirror map instead of the base game's default plate.
            reelPlateDrawable = assetMap_Mirror.pTexture_ReelPlate;
        }

        /// <summary>
        /// The pay table: the asset map's thirteen help pages, each the help screen's bottom with
        /// its top over it, the page buttons' art on every page, and the previous, return and next
        /// buttons on their click rects.
        /// </summary>
        public override void InitPaycharts()
        {
            // These three navigation rects replace the list's entries before base.InitPaycharts
            // runs, so the base call sees the Alice click rects when it reads this list.
            pList_HydraPaychartCoords.ReplaceAt(HydraPaychartEnums.BUTTON_NAVIGATION_PREVIOUS, cl_AliceCommon.GetRect(AliceCommonSlotEnums.COORDS_Previous_ClickRect));
            pList_HydraPaychartCoords.ReplaceAt(HydraPaychartEnums.BUTTON_NAVIGATION_RETURN_TO_GAME, cl_AliceCommon.GetRect(AliceCommonSlotEnums.COORDS_ReturnToGame_ClickRect));
            pList_HydraPaychartCoords.ReplaceAt(HydraPaychartEnums.BUTTON_NAVIGATION_NEXT, cl_AliceCommon.GetRect(AliceCommonSlotEnums.COORDS_Next_ClickRect));
            base.InitPaycharts();

            m_pPaychartObject.SetPayglassDrawRect(cl_AliceCommon.GetRect(AliceCommonSlotEnums.COORDS_HelpPageBottom));
            PhantomRect pRect_Top = cl_AliceCommon.GetRect(AliceCommonSlotEnums.COORDS_HelpPageTop);
            // The loop runs over the bottom textures and uses the same index for the top textures,
            // so pTextures_HelpScreenTop must be at least as long as pTextures_HelpScreenBottom.
            for (int i = 0; i < assetMap_Mirror.pTextures_HelpScreenBottom.Length; i++)
            {
                m_pPaychartObject.AddPaychartPage(assetMap_Mirror.pTextures_HelpScreenBottom[i]);
                m_pPaychartObject.AddElementTexture(assetMap_Mirror.pTextures_HelpScreenTop[i], pRect_Top, i, false, HydraPaychartEnums.LAYER_BACKGROUND);
            }
            // The button art is added once, for page 0, and its true flag is what puts it on all
            // the pages.
            m_pPaychartObject.AddElementTexture(assetMap_Mirror.pTexture_HelpPageButtons, cl_AliceCommon.GetRect(AliceCommonSlotEnums.COORDS_HelpPageButtons), 0, true, HydraPaychartEnums.LAYER_BACKGROUND);
        }

        public override void InitCelebrations()
        {
            base.InitCelebrations();
            // A new celebration manager replaces any the base call made, so the music and counter
            // sounds below must be set on this one.
            pSlotCelebrationManager = new HydraSlotCelebrations(m_bShowAsCash);
            pSlotCelebrationManager.SetFreeSpinsMusic(assetMap_Mirror.pSample_LookingGlassFreeSpinMusic);
            // The counter uses the common bang-up loop and only the first stinger in the common
            // stinger array.
            pSlotCelebrationManager.SetCounterLoopAndStinger(assetMap_Common.pSample_AliceBangup, assetMap_Common.pSamples_AliceBangupLvNEW_Stinger[0]);
        }

        protected override void InitCheatWindow()
        {
            base.InitCheatWindow();

            // Each label string is built once, when its button is added, from the current cheat
            // state.
            pCheatWindow.AddCustomCheat(CheatGetForceRandomBonusString(), CheatForceRandomBonus);
            // The index is read right after each AddCustomCheat, so each ID matches the button
            // just added; adding a button between these pairs would shift the IDs.
            iCheatForceRandomBonusID = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.AddCustomCheat(CheatGetForceCheshireCatNumberOfWildsString(), CheatForceCheshireCatNumberOfWilds);
            iCheatForceCheshireCatNumberOfWildsID = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.AddCustomCheat(CheatGetForceCaterpillarMultiplierOutcomeString(), CheatForceCaterpillarMultiplierOutcome);
            iCheatForceCaterpillarMultiplierOutcomeID = pCheatWindow.GetLastCustomButtonIndex();
            pCheatWindow.AddCustomCheat(CheatGetForceAliceNumberOfFullReelWildsString(), CheatForceAliceNumberOfFullReelWilds);
            iCheatForceAliceNumberOfFullReelWildsID = pCheatWindow.GetLastCustomButtonIndex();
            // No index is kept for the Show Prizes button.
            pCheatWindow.AddCustomCheat("Show Prizes", CheatToggleShowPrizes);
        }

        /// <summary>
        /// Line wins are multiplied by the caterpillar's multiplier and, in free spins, by the
        /// mirror pick'em's.
        /// </summary>
        public override int GetMultiplierForPayout()
        {
            // Worked example: base multiplier 1, caterpillar 3 and free spins mirror 2 give 6 in
            // free spins. The same values give 3 in the base game, because the mirror multiplier
            // is skipped there.
            return base.GetMultiplierForPayout() * iCaterpillarMultiplierValue * (m_bDoingFreeSpins ? iFSMirrorMultiplier : 1);
        }

        /// <summary>
        /// A payout of the lines pays the lines the reels show now: the lines an earlier payout of
        /// the spin paid (a bonus's line, a cascade's lines) are not paid again.
        /// </summary>
        public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayout)
        {
            // Only a payline payout clears the active sets' winning lines; scatter and bonus-only
            // payouts keep the lines already recorded.
            if (bDoPaylinePayouts)
            {
                ClearWinningLinesOnActiveSets();
            }
            base.SetSlotToPayout(bDoPaylinePayouts, bDoScatterPayouts, bDoBonusOnlyPayout);
        }

        /////////////////////////////////////////////////////////////////////////// CHEATS
        // Each press moves the forced value on to the next one, and past the last back to none.
        protected void CheatForceRandomBonus(ButtonEvent e)
        {
            // Trace: 0 goes to 1, 2, 3, 4, 5, and then back to 0, which turns the flag off.
            iCheatForcedBonus = (iCheatForcedBonus + 1) % 6;
            bCheatForceRandomBonus = iCheatForcedBonus != 0;
        }

        protected void CheatForceCheshireCatNumberOfWilds(ButtonEvent e)
        {
            // Trace: -1 becomes Max(0, 3) = 3, then 4, 5 and on up to 8. At 8 or above it goes
            // back to -1, so the forced number of wilds is never below 3.
            iCheatForcedCheshireCatNumberOfWilds = iCheatForcedCheshireCatNumberOfWilds >= 8 ? -1 : Mathf.Max(iCheatForcedCheshireCatNumberOfWilds + 1, 3);
        }

        protected void CheatForceCaterpillarMultiplierOutcome(ButtonEvent e)
        {
            // Trace: -1 becomes 0 and then steps up one at a time to CATERPILLAR_MULTI_TILE_15x,
            // after which it returns to -1. Every value it holds is used as an index into
            // CATERPILLAR_MULTIPLIERS.
            iCheatForcedCaterpillarMultiplier = iCheatForcedCaterpillarMultiplier >= AliceCommonSlotEnums.CATERPILLAR_MULTI_TILE_15x ? -1 : iCheatForcedCaterpillarMultiplier + 1;
        }

        protected void CheatForceAliceNumberOfFullReelWilds(ButtonEvent e)
        {
            // Trace: -1 becomes Max(0, 1) = 1, then 2 and on up to 5, then -1, so the forced
            // number of full reel wilds always stays between 1 and 5.
            iCheatForcedAliceNumberOfFullReelWilds = iCheatForcedAliceNumberOfFullReelWilds >= 5 ? -1 : Mathf.Max(iCheatForcedAliceNumberOfFullReelWilds + 1, 1);
        }

        protected void CheatToggleShowPrizes(ButtonEvent e)
        {
            bCheatShowPrizes = !bCheatShowPrizes;
        }

        protected string CheatGetForceRandomBonusString()
        {
            // The label shows the forced number only when the flag is set, which
            // CheatForceRandomBonus ties to the number being nonzero.
            return bCheatForceRandomBonus ? "Random Bonus: " + iCheatForcedBonus : "Random Bonus: Off";
        }

        protected string CheatGetForceCheshireCatNumberOfWildsString()
        {
            return iCheatForcedCheshireCatNumberOfWilds < 0 ? "Cat Wilds: Off" : "Cat Wilds: " + iCheatForcedCheshireCatNumberOfWilds;
        }

        protected string CheatGetForceCaterpillarMultiplierOutcomeString()
        {
            // This index needs CATERPILLAR_MULTIPLIERS to hold an entry for every step up to
            // CATERPILLAR_MULTI_TILE_15x.
            return iCheatForcedCaterpillarMultiplier < 0 ? "Caterpillar: Off" : "Caterpillar: " + CATERPILLAR_MULTIPLIERS[iCheatForcedCaterpillarMultiplier] + "x";
        }

        protected string CheatGetForceAliceNumberOfFullReelWildsString()
        {
            return iCheatForcedAliceNumberOfFullReelWilds < 0 ? "Alice Wilds: Off" : "Alice Wilds: " + iCheatForcedAliceNumberOfFullReelWilds;
        }

        /////////////////////////////////////////////////////////////////////////// FREE SPINS' SPRITES
        protected void InitFreeSpinSprites()
        {
            // The tally text and the retrigger message share this centre point. Both are created
            // faded out, so they stay hidden until their fade level is raised.
            PhantomPoint pptCenter = new PhantomPoint(0.5f, 0.5f);

            pSprite_CurtainTransitionIn.CreateFromAnimatingTileMap(assetMap_Common.pAEComp_CurtainTransitionIn);
            pSprite_CurtainTally.CreateFromAnimatingTileMap(assetMap_Common.pAEComp_CurtainTally);

            // The text sprite starts empty; its wording is set later.
            pSprite_TallyText.CreateFromText(string.Empty, assetMap_Mirror.pFont_FSFont);
            pSprite_TallyText.SetMidPosition(pptCenter);
            pSprite_TallyText.SetFadeLevel(0.0f);

            pSprite_RetriggerMessage.CreateFromPhantomTexture(assetMap_Common.pTexture_FreeSpinsAwarded);
            pSprite_RetriggerMessage.SetMidPosition(pptCenter);
            pSprite_RetriggerMessage.SetFadeLevel(0.0f);

            pSprite_FurnitureBackground.CreateFromAnimatingTileMap(assetMap_Mirror.pAEComp_FloatingFurnitureAECompData);
            pSprite_AliceFalling.CreateFromAnimatingTileMap(assetMap_Mirror.pAnim_AliceFalling);
            // The control sprite is given no image, only a position, and the falling Alice
            // animation is placed on that position.
            pSprite_AliceFallingControl.SetMidPosition(assetMap_Mirror.cl_AliceEnchantedMirror.GetMidPoint(12));
            pSprite_AliceFalling.SetMidPosition(pSprite_AliceFallingControl.GetMidPosition());

            pSprite_ReelFrames.CreateFromPhantomTexture(assetMap_Mirror.pTexture_ReelFrames);
            // The reel frame uses the common layout's reel frame coordinates, not the mirror
            // map's.
            pSprite_ReelFrames.SetMidPosition(cl_AliceCommon.GetMidPoint(AliceCommonSlotEnums.COORDS_ReelFrame));

            // Each of the three hit sprites is built from its own Clone() of the common hit
            // animation and starts fully faded out.
            for (int i = 0; i < pSprites_BonusHit.Length; i++)
            {
                pSprites_BonusHit[i] = new PhantomSprite();
                pSprites_BonusHit[i].CreateFromAnimatingTileMap(assetMap_Common.pAnim_BonusSymbolHit.Clone());
                pSprites_BonusHit[i].SetFadeLevel(0.0f);
            }
        }

        /// <summary>
        /// The hit animation put over each symbol of the line that starts free spins.
        /// </summary>
        protected PhantomSprite GetBonusWinningOverlaySprite()
        {
            // Each call builds a new sprite, and its animation is queued to start at the current
            // time in milliseconds.
            PhantomSprite pSprite = new PhantomSprite();
            pSprite.CreateFromAnimatingTileMap(assetMap_Common.pAnim_BonusSymbolHit.Clone());
            pSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
            return pSprite;
        }

        /////////////////////////////////////////////////////////////////////////// BONUS QUEUE
        private BonusInformation GetBonus(int iUniqueID)
        {
            // Every bonus built here starts from the generic info with zero times. The HUD stays
            // visible and no triggered text is shown; callers then change only what they need.
            BonusInformation bi = new BonusInformation();
            BonusInformationFactory.CreateGenericInfo(bi, iUniqueID, 0.0f, 0.0f);
            bi.bHideHUDItems = false;
            bi.bNeedToShowTriggeredText = false;
            return bi;
        }

        protected BonusInformation GetPayoutEvent(bool bBonusOnly)
        {
            // A bonus-only event adds just the bonus payout. Otherwise the event adds both the
            // payline and the scatter payouts.
            BonusInformation bi = new BonusInformation();
            bi.eTaskType = BonusRoundTasks.PAYOUT;
            bi.bAddPaylinePayoutsEvent = !bBonusOnly;
            bi.bAddScatterPayoutsEvent = !bBonusOnly;
            bi.bAddBonusOnlyPayoutEvent = bBonusOnly;
            return bi;
        }

        protected BonusInformation GetVanishBonus() { return GetBonus(BONUS_VANISH); }
        protected BonusInformation GetCascadeBonus() { return GetBonus(BONUS_CASCADE); }
        protected BonusInformation GetRetriggerBonus() { return GetBonus(BONUS_RETRIGGER); }
        protected BonusInformation GetTransOutABonus() { return GetBonus(BONUS_TRANS_OUT_A); }
        protected BonusInformation GetTransOutBBonus() { return GetBonus(BONUS_TRANS_OUT_B); }

        /// <summary>
        /// In the base game a pick'em prize is paid as a bonus win of its own.
        /// </summary>
        protected BonusInformation GetMirrorPickemBonus()
        {
            BonusInformation bi = GetBonus(BONUS_MIRROR_PICKEM);
            // In free spins the flag is false, so the pick'em adds no bonus-only payout event and
            // its prize works through iFSMirrorMultiplier.
            bi.bAddBonusOnlyPayoutEvent = !m_bDoingFreeSpins;
            return bi;
        }

        /// <summary>
        /// The curtain comes down while the bonus symbols that start free spins animate.
        /// </summary>
        protected BonusInformation GetTransInABonus()
        {
            BonusInformation bi = GetBonus(BONUS_TRANS_IN_A);
            // The triggered stage lasts 2000, or 0 when insta spins are on.
            bi.fTimeToShowTriggered = bInstaSpinsEnabled ? 0.0f : 2000.0f;

            // Only the main reel set is scanned, and rows are counted from 1 to the visible count.
            // For example, scatters on reels 1, 3 and 5 make a three-symbol line to animate.
            HydraReelSet set = pListReelSets.At((int)AliceCommon.ReelSets.MAIN);
            PhantomArrayList<HydraSymbol> symbols = new PhantomArrayList<HydraSymbol>();
            for (int iReel = 0; iReel < set.GetNumberOfReels(); iReel++)
            {
                for (int iRow = 1; iRow <= set.GetNumberOfVisibleRowsForReel(iReel); iRow++)
                {
                    if (set.GetHydraSymbolImage(iReel, iRow).GetIndex() == SCATTER_SYMBOL_INDEX)
                    {
                        symbols.Add(set.GetHydraSymbolImage(iReel, iRow));
                    }
                }
            }
            bi.line.SetSymbolsInPayline(symbols);
            return bi;
        }

        /// <summary>
        /// The free spins keep their own queue: it starts with the curtain going up on the mirrors.
        /// </summary>
        protected BonusInformation GetFreeSpinBonus()
        {
            BonusInformation bi = GetBonus(BONUS_FREE_SPINS);
            bi.eTaskType = BonusRoundTasks.FREE_SPINS;
            // The number of free spins comes from the scatter count across all reel sets. For
            // example, a spin showing three scatters passes 3 to GetNumberOfInitialFreeSpins.
            bi.iFreeSpinCount = mathModel.GetNumberOfInitialFreeSpins(GetTotalNumberOfSymbolsOnAllReelSets(SCATTER_SYMBOL_INDEX, false));
            bi.m_bUsePayoutTaskQueue = true;
            // The free spins' own task queue has BONUS_TRANS_IN_B pushed to its back when the
            // bonus is built.
            bi.m_TaskQueue.PushBack(GetBonus(BONUS_TRANS_IN_B));
            return bi;
        }

        /// <summary>
        /// A base game spin that lands a mirror fills it before it pays.
        /// </summary>
        protected void AddCascadeBonusesToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Free spins add no cascade bonus here.
            if (m_bDoingFreeSpins)
            {
                return;
            }

            HydraReelSet set = pListReelSets.At((int)AliceCommon.ReelSets.MAIN);
            for (int iReel = 0; iReel < set.GetNumberOfReels(); iReel++)
            {
                for (int iRow = 1; iRow <= set.GetNumberOfVisibleRowsForReel(iReel); iRow++)
                {
                    // Rows are 1-based here too. The scan returns at the first mirror it finds, so
                    // a spin with mirrors on several reels still queues only one cascade bonus.
                    if ((set.GetReel(iReel) as AliceEnchantedMirrorSlotReel).BaseSymbolIsMirror(iRow))
                    {
                        AddBonusToQueue(GetCascadeBonus(), theQueue);
                        return;
                    }
                }
            }
        }

        /////////////////////////////////////////////////////////////////////////// CASCADE AND VANISH
        private HydraReelSet GetMirrorReelSet()
        {
            // Every cascade and vanish step works on the bonus set in free spins and the main set
            // otherwise, so all the steps of one round act on the same reels.
            return pListReelSets.At(m_bDoingFreeSpins ? (int)AliceCommon.ReelSets.BONUS : (int)AliceCommon.ReelSets.MAIN);
        }

        /// <summary>
        /// The math model draws the mirrors' symbols (a wild cascade gives only wilds), then every
        /// reel drops them into its empty mirror places.
        /// </summary>
        protected void InitCascadeBeginBonus()
        {
            HydraReelSet set = GetMirrorReelSet();
            AliceEnchantedMirrorMathModel math = mathModel as AliceEnchantedMirrorMathModel;
            // Only the first cascade of a base game spin counts as first, and iMirrorSymbols is
            // read only in that case. In free spins every cascade passes false.
            bool bFirstCascade = iNumberOfCascades == 0 && !m_bDoingFreeSpins;

            math.SetMirrorSymbols(bFirstCascade);
            if (bFirstCascade)
            {
                iMirrorSymbols = math.GetMirrorSymbols();
            }

            for (int i = 0; i < set.GetNumberOfReels(); i++)
            {
                (set.GetReel(i) as AliceEnchantedMirrorSlotReel).Cascade(m_bDoingFreeSpins, bFirstCascade);
            }
            // The wild flag is cleared after the reels have been started, so a wild cascade set by
            // the pick'em covers exactly one cascade.
            math.SetWildCascade(false);
        }

        protected void UpdateCascadeBeginBonus()
        {
            // This is polled every update. It returns while any reel is still cascading and calls
            // CheckPayoutStatus only once all reels are done.
            HydraReelSet set = GetMirrorReelSet();
            for (int i = 0; i < set.GetNumberOfReels(); i++)
            {
                if (!(set.GetReel(i) as AliceEnchantedMirrorSlotReel).IsDoneCascading())
                {
                    return;
                }
            }
            CheckPayoutStatus();
        }

        /// <summary>
        /// The mirrors' symbols that the last payout's lines touch vanish; what they won counts to
        /// the spin's cascade win.
        /// </summary>
        protected void InitVanishBonus()
        {
            HydraReelSet set = GetMirrorReelSet();
            // The current win is added to the running total before the symbols vanish, so each
            // round's line wins are counted once per vanish.
            lTotalCascadeWinAmmount += GetTotalWinAmount();

            for (int iReel = 0; iReel < set.GetNumberOfReels(); iReel++)
            {
                int iRows = set.GetNumberOfVisibleRowsForReel(iReel);
                // The array has two more slots than the visible rows, and only rows 1 to iRows are
                // set. For example, three visible rows give five flags, and indices 0 and 4 stay
                // false.
                bool[] bWinning = new bool[iRows + 2];
                for (int iRow = 1; iRow <= iRows; iRow++)
                {
                    // A spot vanishes when any winning payline at the current total bet touches
                    // that reel and row.
                    bWinning[iRow] = set.DoesAWinningPaylineTouchSymbolSpot(iReel, iRow, true, GetTotalBetAmount(true));
                }
                (set.GetReel(iReel) as AliceEnchantedMirrorSlotReel).VanishWinningSymbols(bWinning);
            }
        }

        protected void UpdateVanishBonus()
        {
            // CheckPayoutStatus is called only on the update in which every reel has finished
            // vanishing; until then the bonus keeps waiting.
            if (ReelsAreDoneVanishing())
            {
                CheckPayoutStatus();
            }
        }

        protected bool ReelsAreDoneVanishing()
        {
            HydraReelSet set = GetMirrorReelSet();
            for (int i = 0; i < set.GetNumberOfReels(); i++)
            {
                if (!(set.GetReel(i) as AliceEnchantedMirrorSlotReel).IsDoneVanishing())
                {
                    return false;
                }
            }
            return true;
        }

        /////////////////////////////////////////////////////////////////////////// MIRROR PICK'EM
        protected void InitMirrorPickemBonus()
        {
            // The bonus win is reset so that an earlier pick'em's amount is not paid again when
            // this pick'em awards no credits.
            m_i64BonusWinAmount = 0;
            pMirrorPickem.InitMirrorPickemBonus(m_bDoingFreeSpins);
        }

        /// <summary>
        /// The picked prize: in free spins a multiplier for the spin's wins; in the base game
        /// credits (times the line bet), a multiplier of the spin's cascade wins (paid as the
        /// extra it adds) or the all wild mirror, a cascade of wilds that then pays.
        /// </summary>
        protected void UpdateMirrorPickemBonus()
        {
            // The pick'em's own update returns true only once a prize has been awarded, and until
            // then this method does nothing.
            if (!pMirrorPickem.UpdateMirrorPickemBonus())
            {
                return;
            }

            // The first element is the prize type and the second its value; in free spins the type
            // is ignored.
            int[] iPrize = pMirrorPickem.GetAwardedPrize();
            if (m_bDoingFreeSpins)
            {
                // A value below 1 is raised to 1. For example, a prize value of 0 leaves the free
                // spins wins unchanged.
                iFSMirrorMultiplier = Mathf.Max(1, iPrize[1]);
            }
            else if (iPrize[0] == 1)
            {
                // Worked example: a prize of 50 with a bet per line of 2 pays 100 credits.
                m_i64BonusWinAmount = iPrize[1] * m_iBetPerLine;
            }
            else if (iPrize[0] == 0)
            {
                // Only the extra is paid. For example, 200 from earlier cascades plus 100 now,
                // with a 3x prize, gives 300 × 2 = 600, which makes the total 900.
                m_i64BonusWinAmount = (lTotalCascadeWinAmmount + GetTotalWinAmount()) * (iPrize[1] - 1);
            }
            else
            {
                (mathModel as AliceEnchantedMirrorMathModel).SetWildCascade(true);
                // PushFront puts each new task ahead of the last, so the cascade pushed second
                // runs first and the payout runs after it.
                GetRelevantTaskQueue().PushFront(GetPayoutEvent(false));
                GetRelevantTaskQueue().PushFront(GetCascadeBonus());
            }

            // In free spins, and for the wild mirror prize, the bonus win stays 0, so the winning
            // lines are left as they are.
            if (!m_bDoingFreeSpins && m_i64BonusWinAmount > 0)
            {
                // the bonus payout pays the bonus line alone, not the lines already paid
                pListReelSets.At(0).ClearWinningLines();
                // The bonus line is taken from the last entry of the current bonus stack, which is
                // the pick'em bonus being run.
                pListReelSets.At(0).AddWinningLine(m_CurrentBonusStack.Last().line);
            }
            // Once a prize has been awarded, every branch, including the wild cascade branch,
            // reaches CheckPayoutStatus.
            CheckPayoutStatus();
        }
    }
}
