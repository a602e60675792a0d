/*
 * Holds the per-game setup and field state for this slot, built on HydraReelSlotGame and called
 * back by it through overrides. Setup runs in three steps: InitPreAssetVariables sets counts,
 * timers, empty gig containers and the bonus sub-state tables; InitializeAssetMaps builds and
 * registers this game's asset map; InitPostAssetVariables reads that map to build ambient music
 * controllers and payline bar rects, then runs gig setup. InitPostAssetVariables dereferences
 * pAssetMap_PB, so InitializeAssetMaps must run before it. The three sub-state dictionaries map
 * each bonus sub-state id to its enter, update and exit handlers.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ElviviaDontStopTheParty
{
    public partial class ElviviaDontStopThePartySlotGame : HydraReelSlotGame
    {
        //additional base class variable(s)
        private float fPinkBunnyDropStartTime;

        /// <summary>
        /// Game-specific asset map. It stays null until InitializeAssetMaps runs, and
        /// InitPostAssetVariables reads its music samples and coordinate rects.
        /// </summary>
        private ElviviaDontStopThePartyAssetMap pAssetMap_PB;

        /// <summary>
        /// Returns a fixed display name that does not depend on game state.
        /// </summary>
        public override string GetSlotName()
        {
            return "Elvivia Don't Stop The Party Feat. Pitbull";
        }

        /// <summary>
        /// Calls the base first, then builds this game's map from the inherited atlas and adds it
        /// to assetMapManager, so the map is registered together with the base maps.
        /// </summary>
        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();

            pAssetMap_PB = new ElviviaDontStopThePartyAssetMap(atlas);
            assetMapManager.Add(pAssetMap_PB);
        }

        /// <summary>
        /// Picks the interval from the current mode and also pushes it to SetBasePaylineCycleRate,
        /// so each call updates the base rate as well as returning it. With the values from
        /// InitPreAssetVariables, free spins give 800 and the base game gives 2000.
        /// </summary>
        public override float GetPaylineCycleInterval()
        {
            float fPaylineCycleInterval = m_bDoingFreeSpins == true ? fFGPaylineCycleInterval : fBaseGamePaylineCycleInterval;
            SetBasePaylineCycleRate(fPaylineCycleInterval);
            return fPaylineCycleInterval;
        }

        /// <summary>
        /// Runs before assets are loaded, so nothing here reads the asset map. It calls the base
        /// first, then sets counts, creates timer sprites and empty collections, and builds the
        /// bonus sub-state handler tables.
        /// </summary>
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            //Setup special timers
            fFGPaylineCycleInterval = 800;
            // GetPaylineCycleInterval returns one of these two values, so the payline cycle runs
            // faster in free games than in the base game.
            fBaseGamePaylineCycleInterval = 2000;
            // The mover list is built with the current insta-spin flag, so that flag has to be set
            // before this override runs.
            pSixGigMoverList = new ReelsetMoverList(bInstaSpinsEnabled);
            pList_MoverHandles = new List<IReelsetMoverHandle>();
            reelsetActivators = new List<ReelsetActivator>();
            // The gig containers start empty here so the gig setup calls in InitPostAssetVariables
            // have collections to work with.
            pQueue_GigReelsetIdsSpinning = new PhantomArrayList<int>();
            pDict_GigReelAppearTimes = new Dictionary<int, float[]>();
            pDict_GigMultiplierAppearTimes = new Dictionary<int, float[]>();
            pDict_GigReelsetIds = new Dictionary<int, List<int>>();
            pDict_GigIdsToMovingHelpHighlightCoords = new Dictionary<int, List<Dictionary<int, int>>>();

            // Setup paylines
            m_iNumberOfPaylines = 40;

            // Setup paycharts
            m_iNumberOfPaycharts = 11;

            //Calculate bet data
            m_iFeatureBet = 10L;

            //Calculate winlines bet   
            m_iPaylinesBetCount = m_iNumberOfPaylines;

            // creating phantom timers
            pSprite_BonusTimer = new PhantomSprite();
            pSprite_ShowBaseReelsTimer = new PhantomSprite();
            pSprite_AmbientAliveTimer = new PhantomSprite();
            pSprite_FGReelShowTimer = new PhantomSprite();
            pSprite_Timer = new PhantomSprite();
            pSprite_Sounds = new PhantomSprite();

            // PB specific variables
            nVisibleRows = 4;
            // DoGigInitPreAssetVariables runs while this value is still 5. Right after it, the
            // value is overwritten with 12, which is what holds for the rest of the game.
            nMaxSymbolsInAPayline = 5;

            //Variables for Retriggering
            bRetrigger = false;

            // Runs between the two assignments of nMaxSymbolsInAPayline, so moving this call
            // changes which value it sees.
            DoGigInitPreAssetVariables();
            nMaxSymbolsInAPayline = 12;
            nNumberGigLandingSymbols = 3;

            // Initialize Wild Bunny Bonus Variables
            nMaxWildBunnySymbolsAdded = 9;
            // Wild bunny state starts empty and the loop counter starts at zero, ready for the
            // first bonus.
            wildBunnyPositions = new List<TypedSymbolPosition>();
            pList_nCurrentAddedWildIndexes = new List<int>();
            // Caps how many wilds one pass of the bonus loop can add. The overall cap set just
            // above is 9.
            nMaxWildSymbolsAddedPerBonusLoop = 4;
            nNumberOfTimesThroughWildBunnyBonusLoop = 0;

            pSprites_WalkingWildSprites = new List<PhantomSprite>();
            pDict_MrWorldWildReelCoverSpritesIn = new Dictionary<int, PhantomSprite>();
            pDict_MrWorldWildReelCoverSpritesOut = new Dictionary<int, PhantomSprite>();

            // Count of movie textures, kept in the field declared with the sprite fields.
            nNumberOfMovieTextures = 3;

            // Fade level for the free-game reel cover, on a scale where 1 is the top value.
            fReelCoverFadeLevel = 0.8f;

            // Three-slot array of symbols to hide. The slots stay null until they are filled
            // elsewhere.
            hsSymbolToHide = new HydraSymbol[3];
            
            // Lists the 16 symbol ids that have a background AE comp attached. A symbol missing
            // from this list gets no background comp.
            pList_SymbolsWithBackgroundAEComp = new List<int>();
            pList_SymbolsWithBackgroundAEComp.Add((int)ElviviaDontStopThePartySymbolIdMap.RedBunny);
            pList_SymbolsWithBackgroundAEComp.Add((int)ElviviaDontStopThePartySymbolIdMap.PurpleBunny);
            pList_SymbolsWithBackgroundAEComp.Add((int)ElviviaDontStopThePartySymbolIdMap.Bull);
            pList_SymbolsWithBackgroundAEComp.Add((int)ElviviaDontStopThePartySymbolIdMap.Pitbull);
            pList_SymbolsWithBackgroundAEComp.Add((int)ElviviaDontStopThePartySymbolIdMap.OneBar);
            pList_SymbolsWithBackgroundAEComp.Add((int)ElviviaDontStopThePartySymbolIdMap.TwoBar);
            pList_SymbolsWithBackgroundAEComp.Add((int)ElviviaDontStopThePartySymbolIdMap.ThreeBar);
            pList_SymbolsWithBackgroundAEComp.Add((int)ElviviaDontStopThePartySymbolIdMap.RedBunnySilver);
            pList_SymbolsWithBackgroundAEComp.Add((int)ElviviaDontStopThePartySymbolIdMap.PurpleBunnySilver);
            pList_SymbolsWithBackgroundAEComp.Add((int)ElviviaDontStopThePartySymbolIdMap.BullSilver);
            pList_SymbolsWithBackgroundAEComp.Add((int)ElviviaDontStopThePartySymbolIdMap.Trio);
            pList_SymbolsWithBackgroundAEComp.Add((int)ElviviaDontStopThePartySymbolIdMap.WorldWild);
            pList_SymbolsWithBackgroundAEComp.Add((int)ElviviaDontStopThePartySymbolIdMap.OneWild);
            pList_SymbolsWithBackgroundAEComp.Add((int)ElviviaDontStopThePartySymbolIdMap.TwoWild);
            pList_SymbolsWithBackgroundAEComp.Add((int)ElviviaDontStopThePartySymbolIdMap.EnterDoor);
            pList_SymbolsWithBackgroundAEComp.Add((int)ElviviaDontStopThePartySymbolIdMap.GigBar);
            // The substate index starts at -1 before the handler tables below are built.
            nCurrentSubstate = -1;

            // The enter, update and exit tables share the same eight sub-state keys. Enter and
            // exit handlers take a float, and update handlers take none. A new sub-state needs an
            // entry in all three tables, and Dictionary.Add throws if a key is added twice.
            bonusEnterFuncs = new Dictionary<int, System.Action<float>>();
            bonusEnterFuncs.Add((int)ElviviaDontStopThePartySubStates.Wild_Bunny_Bonus, EnterWildBunnyBaseCreateMovingSymbolState);
            bonusEnterFuncs.Add((int)ElviviaDontStopThePartySubStates.World_Wild_Bonus_Animate, EnterMrWorldWildPlayAnimationState);
            bonusEnterFuncs.Add((int)ElviviaDontStopThePartySubStates.World_Wild_Bonus_Change_Symbols, EnterMrWorldWildChangeSymbolsToWildState);
            bonusEnterFuncs.Add((int)ElviviaDontStopThePartySubStates.World_Wild_Bonus_Uncover_Reels, EnterMrWorldWildUncoverReelsState);
            bonusEnterFuncs.Add((int)ElviviaDontStopThePartySubStates.FG_Wild_Bunny_Bonus, EnterWildBunnyFreeCreateAnimation);
            bonusEnterFuncs.Add((int)ElviviaDontStopThePartySubStates.FG_Wild_Bunny_Bonus_Change_Symbols, EnterWildBunnyFreeChangeSymbolToWild);
            bonusEnterFuncs.Add((int)ElviviaDontStopThePartySubStates.Super_Gig_Nudge_And_Lock_Reels, EnterSuperGigNudgeAndLockReelsState);
            bonusEnterFuncs.Add((int)ElviviaDontStopThePartySubStates.Super_Gig_Switch_To_Mini_Reels, EnterSuperGigSwitchToMiniReelsState);

            // Per-frame handlers, keyed exactly like bonusEnterFuncs.
            bonusUpdateFuncs = new Dictionary<int, System.Action>();
            bonusUpdateFuncs.Add((int)ElviviaDontStopThePartySubStates.Wild_Bunny_Bonus, UpdateWildBunnyBaseCreateMovingSymbolState);
            bonusUpdateFuncs.Add((int)ElviviaDontStopThePartySubStates.World_Wild_Bonus_Animate, UpdateMrWorldWildPlayAnimationState);
            bonusUpdateFuncs.Add((int)ElviviaDontStopThePartySubStates.World_Wild_Bonus_Change_Symbols, UpdateMrWorldWildChangeSymbolToWildState);
            bonusUpdateFuncs.Add((int)ElviviaDontStopThePartySubStates.World_Wild_Bonus_Uncover_Reels, UpdateMrWorldWildUncoverReelsState);
            bonusUpdateFuncs.Add((int)ElviviaDontStopThePartySubStates.FG_Wild_Bunny_Bonus, UpdateWildBunnyFreeCreateAnimation);
            bonusUpdateFuncs.Add((int)ElviviaDontStopThePartySubStates.FG_Wild_Bunny_Bonus_Change_Symbols, UpdateWildBunnyFreeChangeSymbolToWild);
            bonusUpdateFuncs.Add((int)ElviviaDontStopThePartySubStates.Super_Gig_Nudge_And_Lock_Reels, UpdateSuperGigNudgeAndLockReelsState);
            bonusUpdateFuncs.Add((int)ElviviaDontStopThePartySubStates.Super_Gig_Switch_To_Mini_Reels, UpdateSuperGigSwitchToMiniReelsState);

            // Exit handlers, keyed exactly like the other two tables.
            bonusExitFuncs = new Dictionary<int, System.Action<float>>();
            bonusExitFuncs.Add((int)ElviviaDontStopThePartySubStates.Wild_Bunny_Bonus, ExitWildBunnyBaseCreateMovingSymbolState);
            bonusExitFuncs.Add((int)ElviviaDontStopThePartySubStates.World_Wild_Bonus_Animate, ExitMrWorldWildPlayAnimationState);
            bonusExitFuncs.Add((int)ElviviaDontStopThePartySubStates.World_Wild_Bonus_Change_Symbols, ExitMrWorldWildChangeSymbolToWildState);
            bonusExitFuncs.Add((int)ElviviaDontStopThePartySubStates.World_Wild_Bonus_Uncover_Reels, ExitMrWorldWildUncoverReelsState);
            bonusExitFuncs.Add((int)ElviviaDontStopThePartySubStates.FG_Wild_Bunny_Bonus, ExitWildBunnyFreeCreateAnimation);
            bonusExitFuncs.Add((int)ElviviaDontStopThePartySubStates.FG_Wild_Bunny_Bonus_Change_Symbols, ExitWildBunnyFreeChangeSymbolToWild);
            bonusExitFuncs.Add((int)ElviviaDontStopThePartySubStates.Super_Gig_Nudge_And_Lock_Reels, ExitSuperGigNudgeAndLockReelsState);
            bonusExitFuncs.Add((int)ElviviaDontStopThePartySubStates.Super_Gig_Switch_To_Mini_Reels, ExitSuperGigSwitchToMiniReelsState);

            // The array length comes from nMaxWildBunnySymbolsAdded (9), but the nine assignments
            // below use fixed indexes 0 to 8. If the maximum drops below 9, these lines throw
            // IndexOutOfRangeException. If it rises, the extra slots stay null.
            pSprites_WildBunnyTimers = new PhantomSprite[nMaxWildBunnySymbolsAdded];
            pSprites_WildBunnyTimers[0] = new PhantomSprite();
            pSprites_WildBunnyTimers[1] = new PhantomSprite();
            pSprites_WildBunnyTimers[2] = new PhantomSprite();
            pSprites_WildBunnyTimers[3] = new PhantomSprite();
            pSprites_WildBunnyTimers[4] = new PhantomSprite();
            pSprites_WildBunnyTimers[5] = new PhantomSprite();
            pSprites_WildBunnyTimers[6] = new PhantomSprite();
            pSprites_WildBunnyTimers[7] = new PhantomSprite();
            pSprites_WildBunnyTimers[8] = new PhantomSprite();
            // A separate timer for exploding wilds, not part of the per-bunny timer array.
            pSprite_ExplodingWildTimer = new PhantomSprite();
            // Same length as the bunny timer array and index-matched to it. Every flag starts
            // false.
            bunnyTimersAlreadyComplete = new bool[nMaxWildBunnySymbolsAdded];
            // Maps an int key to a position waiting to become wild. It starts empty on each call
            // to this method.
            pDict_PositionsToChangeToWild = new Dictionary<int, TypedSymbolPosition>();
        }

        /// <summary>
        /// Runs after assets are loaded. It builds the base-game music and rollup controllers from
        /// the asset map before calling the base, then hands the music controller to the
        /// celebration manager, sets the payline bar rects and runs gig setup.
        /// </summary>
        public override void InitPostAssetVariables()
        {
            // Base-game ambient loop built on the map's loop sample. The numeric arguments are
            // passed through unchanged to AmbientMusicController.
            pAmbienceController_BaseGame = new AmbientMusicController(
                pAssetMap_PB.pSample_BGSMusicLoop,
                2000f,
                2000f,
                true,
                50,
                5000,
                true
                );

            // Replaces the controller's fade behaviour with a continuous-play fader on the same
            // loop sample.
            pAmbienceController_BaseGame.FadeController = new ContinuousPlayAmbientFader(pAssetMap_PB.pSample_BGSMusicLoop, 100, true);

            // Second controller, built the same way on the rollup sample, for the base-game
            // bang-up.
            pAmbienceController_BaseBangup = new AmbientMusicController(
                pAssetMap_PB.pSample_BGSRollup,
                0,
                0,
                true,
                50,
                50000,
                true
                );

            // Gives the rollup controller the same kind of continuous-play fader as the base loop.
            pAmbienceController_BaseBangup.FadeController = new ContinuousPlayAmbientFader(pAssetMap_PB.pSample_BGSRollup, 100, true);

            //Setup this since we can't call this on init, sound asset arrays are created in PreAssetInitialize 
            base.InitPostAssetVariables();
            (pSlotCelebrationManager as ElviviaDontStopThePartyCelebrations).SetAmbientMusicController(pAmbienceController_BaseGame);
            // The free-game background colour selector starts at 1 on each post-asset setup.
            fgBackgroundColorSelector = 1;
            // Four slots, one per eFontMap value. Each is filled with a payline bar rect looked up
            // in the asset map's coordinates.
            paylineFontRects = new PhantomRect[4];            
            paylineFontRects[(int)eFontMap.YELLOW] = pAssetMap_PB.pCoords.GetRect((int)ePB_Coords.PAYLINE_BAR_YELLOW);
            paylineFontRects[(int)eFontMap.ORANGE] = pAssetMap_PB.pCoords.GetRect((int)ePB_Coords.PAYLINE_BAR_ORANGE);
            paylineFontRects[(int)eFontMap.GREEN] = pAssetMap_PB.pCoords.GetRect((int)ePB_Coords.PAYLINE_BAR_GREEN);
            paylineFontRects[(int)eFontMap.PURPLE] = pAssetMap_PB.pCoords.GetRect((int)ePB_Coords.PAYLINE_BAR_PURPLE);
            // Gig setup runs last, after the asset map and the containers from
            // InitPreAssetVariables both exist.
            DoSetupGigReelsetAppearTimes();
            DoSetupGigMovingHelpPageCoordIndices();
            // Free games are marked as not started each time this setup runs.
            bFreegamesStarted = false;            
        }

        /// <summary>
        /// Separate symbol arrays for the base reels, free reels and each gig reel layout.
        /// </summary>
        private HydraSymbol[] pSymbolsBase;
        private HydraSymbol[] pSymbolsFree;
        private HydraSymbol[] pSymbolsFourGig;
        private HydraSymbol[] pSymbolsSixNineGig;
        private HydraSymbol[] pSymbolsSuperGig;
        private HydraSymbol[] pSymbolsSuperGigMini;
        private PhantomRect[] pRects_Reels;
        private PhantomRect[] pRects_IceBlockReels;
        private HydraInfotext pInfotext_BaseTextures;

        //sprites        
        private PhantomSprite[] pSprite_FGBackGroundTextures;
        /// <summary>
        /// Free-game ambient image sprites, stored next to the free-game background textures.
        /// </summary>
        private PhantomSprite[] pSprite_FGAmbImages;
        private PhantomSprite pSprite_BonusTimer;
        private PhantomSprite pSprite_ShowBaseReelsTimer;
        private PhantomSprite pSprite_AmbientAliveTimer;
        /// <summary>
        /// Set to 3 in InitPreAssetVariables.
        /// </summary>
        private int nNumberOfMovieTextures;
        private bool bIsSuperGigBigNorvaTixning;
        private bool bAreSuperGigMiniReelsSpinning;
        /// <summary>
        /// Current Super Gig multiplier. It is paired with nSuperGigMaxMultiplierValue and the
        /// max-reached flag below.
        /// </summary>
        private int nCurrentSuperGigMultiplier;
        private int nSuperGigTimersUsed;
        /// <summary>
        /// Maps a Super Gig timer id to the multiplier value tied to that timer.
        /// </summary>
        private Dictionary<int, int> pDict_SuperGigTimerIdToMultiplierValue;
        private bool bSuperGigMaxMultiplierReached;
        private PhantomSprite pSprite_SuperGigPayline;
        private List<int> superGigReelsLocked;
        private PhantomSprite[] pSprites_SuperGigExplodeParticles;
        private int nSuperGigMaxMultiplierValue;
        private bool bSuperGigShouldSwitchToMiniNorvaTixning;
        private PhantomSprite pSprite_SuperGigMaxMultiplierReached;
        private bool bSuperGigBigReelHasBeenInitialized;
        private PhantomSprite[] pSprites_SuperGigReelLocked;
        private PhantomSprite[] pSprites_SuperGigReelLockedParticles;
        private PhantomSprite pSprite_SuperGigMiniReelPayCycleOutline;
        private int nSuperGigCurrentMiniReelPaying;
        /// <summary>
        /// Coordinates for the outline drawn around the mini reel that is currently paying.
        /// </summary>
        private int[] nSuperGigPayCycleOutlineCoords;

        //timers        
        private PhantomSprite[] pSprites_WildBunnyTimers;
        /// <summary>
        /// Index-matched to pSprites_WildBunnyTimers, with one flag per bunny timer.
        /// </summary>
        private bool[] bunnyTimersAlreadyComplete;
        private Dictionary<int, TypedSymbolPosition> pDict_PositionsToChangeToWild;
        private PhantomSprite pSprite_FGReelShowTimer;
        private PhantomSprite pSprite_Timer;


        //movies        
        private PhantomSprite pSprite_FGReelCover;
        /// <summary>
        /// Set to 0.8f in InitPreAssetVariables.
        /// </summary>
        private float fReelCoverFadeLevel;
        private PhantomSprite pSprite_Retrigger;

        /// <summary>
        /// Starts at 0 when the object is created. It is not reset in either init method shown
        /// here.
        /// </summary>
        private int numberOfRetriggers = 0;

        //retrigger
        private bool bRetrigger;
        /// <summary>
        /// Public constant upper bound of 9 on free-game retriggers.
        /// </summary>
        public const int MAX_NUM_RETRIGGERS = 9;
        private PhantomSprite pSprite_RetriggerParticle;
        /// <summary>
        /// A 64-bit win total, so large credit amounts do not overflow an int.
        /// </summary>
        private long i64Winnings;
        private bool bFreegamesStarted;
        private int nVisibleRows;
        /// <summary>
        /// Holds 12 after InitPreAssetVariables finishes. The earlier value of 5 lasts only until
        /// the gig pre-asset call returns.
        /// </summary>
        private int nMaxSymbolsInAPayline;

        /// <summary>
        /// Set to 3 in InitPreAssetVariables.
        /// </summary>
        private int nNumberGigLandingSymbols;
        private PhantomSprite[] pSprites_FGWinBoxesOverlays;
        private PhantomSprite[] pSprites_GigLandingAnimation;

        //colors for each reel plate image for background colors

        private PhantomColor[] reelplateColors;

        //tally box image color

        private PhantomColor[] winBoxColors;

        /// <summary>
        /// Colour arrays for the divider, reel and frame pieces, alongside the reel plate and win
        /// box colours above.
        /// </summary>
        private PhantomColor[] dividerColors;

        private PhantomColor[] reelColors;

        private PhantomColor[] frameColors;

        private PhantomSprite pSprite_GIGDancingMovie;
        private PhantomColor reelframeColor;
        private PhantomColor reelColor;

        /// <summary>
        /// Integer lists for the reel, divider, frame and plate background pieces, matching the
        /// colour arrays above.
        /// </summary>
        private int[] iReelPieces;
        private int[] iReelDividerPieces;
        private int[] iReelFramePieces;
        private int[] iReelPlateBackgroundPieces;

        /// <summary>
        /// Set to 1 in InitPostAssetVariables.
        /// </summary>
        private int fgBackgroundColorSelector;

        private PhantomSprite tallyParticle;
        private PhantomSprite tallyScreenEnter;
        private PhantomSprite tallyFontSprite;
        private PhantomSprite pSprite_GigMovingHelpPage;
        private PhantomSprite pSprite_GigReelFrameFill;
        /// <summary>
        /// Credit accumulator for the tally display, declared with the tally sprites.
        /// </summary>
        private CreditAccumulator tallyAccumulator;
        private PhantomSprite pSprite_Anticipation;
        private PhantomSprite pSprite_Sounds;

        private Dictionary<int, PhantomSprite[]> pDict_SymbolAnimationOverlays;
        /// <summary>
        /// Nested map of symbol animation particles, with two int keys leading to a list of
        /// sprites.
        /// </summary>
        private Dictionary<int, Dictionary<int, List<PhantomSprite>>> pDict_SymbolAnimationParticles;
        //phantom sprites        
        private PhantomSprite pSprite_BonusLandingAnimation;
        private PhantomSprite pSprite_BonusFGLandingAnimation;
        private PhantomSprite[] pSprites_SymbolAttachBackground;
        /// <summary>
        /// Filled with 16 symbol ids in InitPreAssetVariables.
        /// </summary>
        private List<int> pList_SymbolsWithBackgroundAEComp;
        private PhantomSprite pSprite_PaylineFont;
        /// <summary>
        /// Four rects indexed by the eFontMap values.
        /// </summary>
        private PhantomRect[] paylineFontRects;

        /// <summary>
        /// Values 0 to 3 are used directly as indexes into paylineFontRects, so adding a colour
        /// means enlarging that array as well.
        /// </summary>
        private enum eFontMap
        {
            YELLOW = 0,
            ORANGE = 1,
            GREEN = 2,
            PURPLE = 3,
        }

        private int m_eSubGameState;
        /// <summary>
        /// Prize list of wild positions, held alongside the wildBunnyPositions list.
        /// </summary>
        private PhantomPrizeList<TypedSymbolPosition> pplWildPositions;
        private PhantomSprite[] pSprites_WildBunnyEndless;
        private PhantomSprite[] pSprites_WildBunnyLand;
        /// <summary>
        /// Set to 9 in InitPreAssetVariables, where it sizes both wild bunny timer arrays.
        /// </summary>
        private int nMaxWildBunnySymbolsAdded;
        private int nTotalNumberOfWildsAdded;
        private int nMaxWildSymbolsAddedPerBonusLoop;
        private int nNumberOfTimesThroughWildBunnyBonusLoop;
        private List<TypedSymbolPosition> wildBunnyPositions;
        private List<int> pList_nCurrentAddedWildIndexes;
        private int[] wildBunnyBaseCoords;
        private PhantomSprite pSprite_WorldWild_Walk;
        private List<PhantomSprite> pSprites_WalkingWildSprites;
        private Dictionary<int, PhantomSprite> pDict_MrWorldWildReelCoverSpritesIn;
        private Dictionary<int, PhantomSprite> pDict_MrWorldWildReelCoverSpritesOut;
        private PhantomSprite[] pSprites_IceBlast;
        private int nNumberOfReels;
        private AmbientMusicController pAmbienceController_BaseGame;
        private AmbientMusicController pAmbienceController_BaseBangup;

        //cheat IDs
        private int iWildBunnyBonusCheatId;
        private int iWildBunnyBonusCoversBonusSymbolsCheatId;
        private int iMrWorldWildBonusCheatId;
        private int iMrWorldWildBonusCoversBonusSymbolsCheatId;
        /// <summary>
        /// Cheat ids, each paired with one of the cheat flags declared further down.
        /// </summary>
        private int iMrWorldWildReelOneCheatId;

        private PhantomSprite pSprite_FG_ExplodingWildsHit;
        private PhantomSprite pSprite_FG_ExplodingWildsMiss;
        private PhantomSprite pSprite_ExplodingWildTimer;
        /// <summary>
        /// A sprite kept for sound timing, separate from pSprite_Sounds.
        /// </summary>
        private PhantomSprite dummySoundSprite;        

        //sub timers
        private float fFGPaylineCycleInterval;
        private float fBaseGamePaylineCycleInterval;
        private float fWildWalkAnimLength;
        /// <summary>
        /// Three-slot array created in InitPreAssetVariables.
        /// </summary>
        private HydraSymbol[] hsSymbolToHide;

        //functions for each state
        private Dictionary<int, System.Action<float>> bonusEnterFuncs;
        /// <summary>
        /// Per-frame handlers take no argument, while enter and exit handlers take a float.
        /// </summary>
        private Dictionary<int, System.Action> bonusUpdateFuncs;
        private Dictionary<int, System.Action<float>> bonusExitFuncs;
        /// <summary>
        /// Starts at -1 in InitPreAssetVariables.
        /// </summary>
        private int nCurrentSubstate;

        //timer manipulation
        private float fGigReelStopDelay = 150; //this is the spacing between the reel stopping and the payline being highlighted
        /// <summary>
        /// Default delay of 1000 before the pink bunny starts, set at construction.
        /// </summary>
        private float fPinkBunnyStartDelay = 1000;
        /// <summary>
        /// Default delay of 2000 for an anticipation reel stop, set at construction.
        /// </summary>
        private float fAnticipationReelStopDelay = 2000;

        /// <summary>
        /// A field, not a constant, despite its upper-case name. Nothing shown here assigns it, so
        /// it holds 0 unless it is set elsewhere.
        /// </summary>
        private int GIG_LINE_BET_ADJUSTMENT;

        private bool bWildBunnyCheat;
        private bool bWildBunnyCheatCoversBonus;
        private bool bMrWorldWildCheat;
        private bool bMrWorldWildCheatCoversBonus;
        private bool bMrWorldWildCheatReelOne;
        private PhantomSprite pSprite_PinkBunnyEnter;
        private PhantomSprite pSprite_PinkBunnyDrop;

        /// <summary>
        /// Moving help page fade-in duration of 1000 and speed of 0.5, both set at construction.
        /// </summary>
        private float fMovingHelpPageFadeInDuration = 1000;
        private float fMovingHelpPageSpeed = 0.5f;

        private Dictionary<int, int> pDict_MultiplierLoopingEndFrame;
        private Dictionary<int, int> pDict_MultiplierEndFrame;
        private CreditAccumulator pAccum_GigTally;
        /// <summary>
        /// Per-gig nested maps of sprites, with an int key leading to an inner map from int to
        /// sprite.
        /// </summary>
        private Dictionary<int, Dictionary<int, PhantomSprite>> pDict_GigReelsetPaylines;
        private Dictionary<int, Dictionary<int, PhantomSprite>> pDict_GigReelsetTallyTexts;
        private Dictionary<int, Dictionary<int, PhantomSprite>> pDict_GigReelsetTallySprites;
        private Dictionary<int, Dictionary<int, PhantomSprite>> pDict_GigReelsetMultiplierBackgrounds;
        private Dictionary<int, Dictionary<int, PhantomSprite>> pDict_GigReelsetMultiplierValues;
        private Dictionary<int, PhantomSprite> pDict_GigIntroSprites;
        private PhantomSprite pSprite_GigIntroConfetti;
        private PhantomSprite pSprite_BonusTransOut;
        /// <summary>
        /// Gig intro layer tables keyed by gig id.
        /// </summary>
        private Dictionary<int, int[][]> pDict_GigIntroSymbolLayers;
        private Dictionary<int, int[]> pDict_GigIntroMultiplierLayers;
        private Dictionary<int, int[]> pDict_GigIntroSetLayers;
        private Dictionary<int, int> pDict_GigIdsToGigSetCount;
        /// <summary>
        /// Paired start and end rect coordinate index tables, keyed by gig id.
        /// </summary>
        private Dictionary<int, int[][]> pDict_GigReelRectCoordIndices;
        private Dictionary<int, int[][]> pDict_GigReelRectCoordEndIndices;
        private Dictionary<int, float[]> pDict_GigReelAppearTimes;
        private Dictionary<int, float[]> pDict_GigMultiplierAppearTimes;
        private Dictionary<int, List<int>> pDict_GigReelsetIds;
        private Dictionary<int, PhantomSprite> pDict_GigLandingSprites;
        private Dictionary<int, Dictionary<int, int>> pDict_GigIdsToMovingHelpPageCoordIndices;

        private PhantomSprite pSprite_GigHelpPage_LargeHighlight;
        private PhantomSprite pSprite_GigHelpPage_SmallHighlight;

        private PhantomSprite pSprite_GigBackgroundReelsetOverlay;
        private PhantomSprite pSprite_GigSymbolTrans;

        private Dictionary<int, int[]> pDict_GigIdsToGigTallyCoordIndices;
        private Dictionary<int, int[]> pDict_GigIdsToGigTallyTextCoordIndices;
        private Dictionary<int, int[]> pDict_GigIdsToGigPaylineCoordIndices;
        private Dictionary<int, int[]> pDict_GigIdsToGigMultiplierCoordIndices;
        private Dictionary<int, int[]> pDict_GigIdsToGigMultiplierEndCoordIndices;
        /// <summary>
        /// Gig cheat state: the chosen gig id, its multipliers and one flag per gig size.
        /// </summary>
        private int nCheatGigId;
        private List<int> pList_CheatMultipliers;
        private bool bIsCheatingFourGig;
        private bool bIsCheatingSixGig;
        private bool bIsCheatingNineGig;
        private bool bIsCheatingSuperGig;
        private List<ReelsetActivator> reelsetActivators;
        /// <summary>
        /// Reelset ids of the gigs that are spinning, created empty in InitPreAssetVariables.
        /// </summary>
        private PhantomArrayList<int> pQueue_GigReelsetIdsSpinning;
        private int nCurrentGigId;
        private PhantomRect pRect_TrioClipRect;
        private PhantomRect pRect_PitbullSiverRect;
        private PhantomRect pRect_TranStairsRect;
        private PhantomRect pRect_TranBunny;
        private PhantomRect pRect_TranBull;
        private PhantomRect pRect_TranBunnySilver;
        /// <summary>
        /// Created in InitPreAssetVariables with the insta-spin flag. The mover handles list beside
        /// it starts empty.
        /// </summary>
        private ReelsetMoverList pSixGigMoverList;
        private List<IReelsetMoverHandle> pList_MoverHandles;

        /// <summary>
        /// Each paycode is a distinct power of two, so several of them fit in one int as bit flags.
        /// For example, PAYCODE_ONE_WILD | PAYCODE_FULL_WILD = 1 | 4 = 5, and either bit can be
        /// tested with &amp;.
        /// </summary>
        private const int PAYCODE_ONE_WILD = 1;
        private const int PAYCODE_TWO_WILD = 2;
        private const int PAYCODE_FULL_WILD = 4;
        private const int PAYCODE_FULL_THREE_BAR = 8;
        private const int PAYCODE_FULL_TWO_BAR = 16;
        private const int PAYCODE_FULL_ONE_BAR = 32;
        private const int PAYCODE_FULL_RED_BUNNY = 64;
        private const int PAYCODE_FULL_PURPLE_BUNNY = 128;
        private const int PAYCODE_ANY_BAR = 256;
        private const int PAYCODE_ANY_BUNNY = 512;
        private const int PAYCODE_ANY_SYMBOL = 1024;
        /// <summary>
        /// Paycode array, declared after the constants it can hold.
        /// </summary>
        private int[] nAllPaycodes;
        /// <summary>
        /// Created empty in InitPreAssetVariables. It maps a gig id to a list of int-to-int
        /// coordinate maps.
        /// </summary>
        private Dictionary<int, List<Dictionary<int, int>>> pDict_GigIdsToMovingHelpHighlightCoords;
        private int nCurrentHighlightCoordArrayIndex;

        /// <summary>
        /// Created when the object is constructed, unlike the other timer sprites, which are
        /// created in InitPreAssetVariables.
        /// </summary>
        private PhantomSprite dummyTimerSprite = new PhantomSprite();
        /// <summary>
        /// Instance field holding 20, the count for free-game wild bunnies. It is separate from the
        /// cap of 9 in nMaxWildBunnySymbolsAdded.
        /// </summary>
        private int MAX_NUM_FG_WILD_BUNNIES = 20;
    }
}
