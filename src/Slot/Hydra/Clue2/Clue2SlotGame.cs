/*
 * Configures the Clue 2 reel slot on top of HydraReelSlotGame. It names the game and registers its
 * asset map, math model, paylines, collectables, symbols and screen rectangles, and it builds the
 * lookup tables that the rest of the game reads. The setup overrides depend on each other:
 * InitializeAssetMaps creates pAssetMap, which InitCoords, InitBaseGameCoords, InitMathModel and
 * InitSymbolLists all read, and InitSymbolLists also needs the mathModel that InitMathModel
 * creates. InitPreAssetVariables fills integer maps that link trigger symbols 12–16, reels 0–4,
 * bonus ids 102–106 and reel sets 1–5, and it fills the tables of pick'em substate handlers. The
 * long field list holds the state these pieces share for base spins, room spins, free spins, the
 * pick'em bonus and the cheat overlays.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
    public partial class Clue2SlotGame : HydraReelSlotGame
	{
        private float fC2FirstNorvaTixDuration = 300f;
        private float fNormalReelStopTime = 200f;
        private float fProgressiveAnticipationReelStopTime = 3000f;
        private float fAmbientPlaybackDuration = 12000f;
        /// <summary>
        /// Rows shown in each reel window. InitSymbolLists divides reel heights by a literal 4
        /// instead of reading this field, so the two must change together.
        /// </summary>
        private int nVisibleRows = 4;
        /// <summary>
        /// Index of the active reel set. 0 is the base set and 1–5 are the room sets reached
        /// through pDict_SingleSpinBonusIdsToReelSetIds. InitPreAssetVariables resets it to 0.
        /// </summary>
        private int nCurrentReelSet = 0;
        private float fBounceTime = 350f;
        private float fTimeToShowBanner = 1000f;
        private float fBlackenedBaseReelsetOverlayAlphaLvl = 0.5f;
        private float fBlackenedBaseReelsetOverlayFadeDuration = 1000f;
        private string sTriggerPaysText = "Trigger Pays: ";
        private float fReelsetMoveAwaySpinDuration = 5000f;
        private float fReelSetMoveInDuration = 1000f;
        private float fReelSetMoveOutDuration = 1000f;
        private float fTransOutFSTime = 1500f;
        private float fTransOutFSFade = 1000f;
        private float fFreeSpinReelsetMoveOutDelay = 500f;
        
		private Clue2AssetMap pAssetMap = null;
        /// <summary>
        /// Symbol tables indexed [set][symbol index]. Set 0 holds full-size symbols sized from rect
        /// 1, and set 1 holds small symbols sized from rect 54. Both hold 28 symbols at matching
        /// indices.
        /// </summary>
        private HydraSymbol[][] pSymbols;

        /// <summary>
        /// Five reel rectangles for each reel set 0–5, built in InitCoords.
        /// </summary>
        private Dictionary<int, List<PhantomRect>> pDict_ReelRects = null;

        /// <summary>
        /// Keyed only by reel sets 1–5. Set 0 has no entry, so looking it up here throws
        /// KeyNotFoundException.
        /// </summary>
        private Dictionary<int, List<PhantomRect>> pDict_ReelRectsRight = null;
        private Dictionary<int, List<PhantomRect>> pDict_ReelRectsLeft = null;

        /// <summary>
        /// Off-screen positions, also keyed only by reel sets 1–5.
        /// </summary>
        private Dictionary<int, List<PhantomRect>> pDict_ReelRectsRightOffScreen = null;
        private Dictionary<int, List<PhantomRect>> pDict_ReelRectsLeftOffScreen = null;


        private ReelsetMoverList reelsetMoverList;

        private PhantomSprite pSprite_Sounds        = null;
        private PhantomSprite pSprite_AmbientController = null;
        private PhantomSprite pSprite_BonusTimer    = null;

        private HydraReelSet pReelset_Base = null;

        private int nFreeSpinsTypeEnding;
        private long i64JackpotValue;

        private PhantomSprite pSprite_LandingTimer;
        private PhantomSprite[] pSprites_SingleSpinLandingAnim;
        private PhantomSprite[] pSprites_FreeSpinsLandingAnim;
        private PhantomColor[] pColors_SingleSpinLandingColors;
        private Dictionary<int, PhantomSprite> pDict_RoomBackgroundSprites;
        private HydraReelSet pSet_CurrentSingleSpin;
        private PhantomSprite pSprite_BaseReelsetDarkenedOverlay;
        private int nTotalSingleSpinsTriggered;
        private PhantomArrayList<int> pList_TriggeredSingleSpinBonusIds;
        private PhantomArrayList<int> pList_AllSingleSpinBonusIds;
        /// <summary>
        /// Maps trigger symbol index to room-spin bonus id: 12 to 102, and so on up to 16 to 106.
        /// </summary>
        private Dictionary<int, int> pDict_TriggeringSymbolIndicesToRoomSpinBonuses;
        /// <summary>
        /// Reel index to bonus id. Together with the next two maps this chains reel 0 to symbol 12,
        /// bonus 102 and reel set 1, up to reel 4, symbol 16, bonus 106 and reel set 5.
        /// </summary>
        private Dictionary<int, int> pDict_ReelIdsToSingleSpinBonusIds;
        private Dictionary<int, int> pDict_ReelIdsToSingleSpinSymbolIndices;
        private Dictionary<int, int> pDict_SingleSpinBonusIdsToReelSetIds;
        /// <summary>
        /// Successor and predecessor of each reel set 0–5 in a cycle. Set 5 is followed by 0, and 0
        /// is preceded by 5, so each map is the inverse of the other.
        /// </summary>
        private Dictionary<int, int> pDict_ReelSetsAndTheirFollowingSet;
        private Dictionary<int, int> pDict_ReelSetsAndTheirPreviousSet;
        private bool bAlreadyFadingInStoryboardAfterBigWin;
        private bool bIsAnticipatingProgressive;
        private Dictionary<int, SpecialEventInfotext> pDict_RoomInfotexts;
        private Dictionary<int, PhantomArrayList<PhantomSprite>> pDict_RoomInfotextSprites;
        private long i64TotalSingleSpinTriggerPays;
        private long i64SingleRoomSpinWinsSoFar;
        private Dictionary<int, PhantomSprite> pDict_ProgressiveTextSprites;
        private LibraryEffectWinningLineInfoResponder winningLineResponderLibrary;
        private PhantomSprite pSprite_ProgressivePayoutGlow;
        private PhantomSprite pSprite_ProgressiveWonInfotext;
        private PhantomSprite pSprite_MeterMagGlassGlow;
        private PhantomPoint pVector_ScaleCenter;
        private PhantomPoint pVector_ScaleLeft;
        private PhantomPoint pVector_ScaleRight;
        private PhantomPoint pVector_InfotextScaleLeft;
        private PhantomPoint pVector_InfotextScaleCenter;
        private PhantomPoint pVector_InfotextScaleRight;
        /// <summary>
        /// Reel set 1 maps to -1 and sets 2–5 map to 111–114. Set 0 has no entry.
        /// </summary>
        private Dictionary<int, int> pDict_ReelSetIdsToRoomBonuses;
        private bool bIsAnticipatingFreeSpins;
        private int nFreeGameSymbolsLanded;
        private float fFreeSpinLandAnimFadeInDuration;
        private float fFreeSpinLandAnimFadeOutDuration;
        private PhantomSprite pSprite_FreeSpinsTransInMagGlass;
        private PhantomSprite pSprite_TallyMagGlass;
        private PhantomSprite pSprite_TallyReplacement;
        private PhantomSprite pSprite_TallyText;
        private int nReelsetsToAdvance;
        private float fFreeSpinsTransInWaitTime;
        private float fFreeSpinsTallyWaitTime;
        private bool bIsSetToSwitchMusic;
        private PhantomSprite pSprite_MusicSwitchTimer;
        private int nFSPickemSubstate;
        private PhantomSprite pSprite_FreeGamesWildPickemIntro;
        private PhantomSprite[] pSprites_Folders;
        private PhantomSprite[] pSprites_Cards;
        /// <summary>
        /// Enter, update and exit handlers keyed by pick'em substate, -1 through 4. All three
        /// dictionaries hold the same keys, so every substate has all three handlers.
        /// </summary>
        private Dictionary<int, StateChangeFunc> pDict_EnterFuncs;
        private Dictionary<int, VoidFunc> pDict_UpdateFuncs;
        private Dictionary<int, StateChangeFunc> pDict_ExitFuncs;
        private HydraPhantomButton[] pButtons_FSPickem;
        private PhantomSprite[] pSprites_UnpickedPrizes;
        private PhantomSprite[] pSprites_FSPickemCashPrize;
        private PhantomSprite pSprite_JackpotBanner;
        private PhantomSprite pSprite_JackpotText;
        private int nPickedChoice;
        private PhantomPickemPrizeList prizes;
        private IRoomEffect _pRoomEffect_CurrentEffect;
        private IRoomEffect[] _pRoomEffects;
        private PhantomSprite[] pSprites_ReelCheats;
        private PhantomSprite[][] pSprites_SymbolCheats;
        private PhantomSprite pSprite_GoCheat;
        private HydraPhantomButton[] pButtons_ReelCheats;
        private HydraPhantomButton[][] pButtons_SymbolCheats;
        private HydraPhantomButton pButton_GoCheat;
        /// <summary>
        /// A 5 by 6 grid of flags. ResetReelCheatArray rebuilds it, and every entry is false after
        /// a reset.
        /// </summary>
        private bool[][] bIsCheated;
        private bool bIsCheatingEffect;
        private int nCheatEffectId;
        private bool bIsDrawingPrizeCheats;
        /// <summary>
        /// Five integers for each reel set 1–5, filled in a fixed order in InitPreAssetVariables.
        /// </summary>
        private Dictionary<int, PhantomArrayList<int>> pDict_ProgressiveCheatStops;
        private PhantomColor pColor_BluedOut;
        private int iCurrentMovingCard;
        private int iCurrentPick;
        private int iSolvedCases;
        private int iDetectiveSymbolsLanded;
        private int iPickemMultipliers;
        private int iTogglePickemCheatID;
        private int iPickemSubState;
        private bool bUsedExtraPick;

        /// <summary>
        /// Fixed-size sprite arrays: 3 detective landing sprites, 5 entries per folder and 18 per
        /// pick'em card. Loops over them must stay within these sizes.
        /// </summary>
        private PhantomSprite[] pSprites_DetectiveLandingAnim = new PhantomSprite[3];
        private PhantomSprite[] pSprites_FolderGraphics = new PhantomSprite[5];
        private PhantomSprite[] pSprites_FolderNames = new PhantomSprite[5];
        private PhantomSprite[] pSprites_FoldersPlacement = new PhantomSprite[5];
        private PhantomSprite[] pSprites_FoldersMovement = new PhantomSprite[5];
        private PhantomSprite[] pSprites_FolderCardBackground = new PhantomSprite[18];
        private PhantomSprite[][] pSprites_CardLights = new PhantomSprite[5][];
        /// <summary>
        /// Holds 15 entries, unlike the 18-entry card arrays around it.
        /// </summary>
        private PhantomSprite[] pSprites_ColorSolved = new PhantomSprite[15];
        private PhantomSprite pSprite_CaseSolved = new PhantomSprite();
        private PhantomSprite pSprite_CaseSolvedIntro = new PhantomSprite();
        private PhantomSprite pSprite_CaseSolvedCongrats = new PhantomSprite();
        private PhantomSprite[] pSprites_PickemStaticCards = new PhantomSprite[18];
        private PhantomSprite[] pSprites_CardBackground = new PhantomSprite[18];
        private PhantomSprite[] pSprites_PickemCardTitles = new PhantomSprite[18];
        private PhantomSprite[] pSprites_PickemCardBluedOutTitles = new PhantomSprite[18];
        private PhantomSprite[] pSprites_PickemCardImages = new PhantomSprite[18];
        private PhantomSprite[] pSprites_PickemCardBluedOutImages = new PhantomSprite[18];
        private PhantomSprite[] pSprites_PickemCards = new PhantomSprite[18];
        private PhantomSprite[] pSprites_PickemFolderCards = new PhantomSprite[18];
        private PhantomSprite[] pSprites_PickemRevealCards = new PhantomSprite[18];
        private PhantomSprite[] pSprites_PickemCardRevealAnim = new PhantomSprite[18];
        private PhantomSprite[] pSprites_PickemCardGlow = new PhantomSprite[18];
        private PhantomSpriteWithHydraActionQueue[] pSprites_PickemPrizeValues = new PhantomSpriteWithHydraActionQueue[18];
        private PhantomSprite[] pSprites_PickemPrizeGreyValues = new PhantomSprite[18];
        private PhantomSprite pSprite_CardPickRemainingText = new PhantomSprite();
        private PhantomSprite pSprite_CardPickRemainingInfoText = new PhantomSprite();
        private PhantomSprite pSprite_ExtraPicksInfoText = new PhantomSprite();
        private PhantomSprite pSprite_PickemBackground = new PhantomSprite();
        private PhantomSprite pSprite_MagGlassIntro = new PhantomSprite();
        private PhantomSprite pSprite_ExtraPickAwarded = new PhantomSprite();
        private PhantomSprite pSprite_TallyOut = new PhantomSprite();
        private PhantomSprite pSprite_TallyOutWinMeter = new PhantomSprite();
        private PhantomSprite pSprite_TallyOutMultiplierFont1 = new PhantomSprite();
        private PhantomSprite pSprite_TallyOutMultiplierFont2 = new PhantomSprite();
        /// <summary>
        /// Per-card state for the 18 cards, in the same index order as the card sprite arrays.
        /// </summary>
        private bool[] bHasCardBeenSelected = new bool[18];
        private PhantomColor[] pColors_CardColors = new PhantomColor[6];
        private int[] iPickOrder = new int[18];
        private long[] iPrizeOrder = new long[18];
        private int[] iAlreadyPickedOrder = new int[18];
        /// <summary>
        /// Picks available at the start, before any extra pick.
        /// </summary>
        private int iPicksRemaining = 7;
        private PhantomSprite pSprite_PickemTimer = new PhantomSprite();
        private PhantomSprite pSprite_PickemIdleTimer = new PhantomSprite();

		public override string GetSlotName()
		{
			return "Clue 2";
		}

		public override bool CollectablesEnabled()
		{
			return true;
		}

        /// <summary>
        /// Registers collectable info for six reel sets. Set 0 passes -1 as its third argument,
        /// sets 1–5 pass 108, and all six pass 20 as the second. The base setup runs first, and
        /// these per-set calls follow it.
        /// </summary>
        protected override void SetupCollectablesInfo(CollectablesSlotInfo collectableInfo)
        {
            base.SetupCollectablesInfo(collectableInfo);

            collectableInfo.SetReelSetInfo(0, 20, -1);
            collectableInfo.SetReelSetInfo(1, 20, 108);
            collectableInfo.SetReelSetInfo(2, 20, 108);
            collectableInfo.SetReelSetInfo(3, 20, 108);
            collectableInfo.SetReelSetInfo(4, 20, 108);
            collectableInfo.SetReelSetInfo(5, 20, 108);
        }

        /// <summary>
        /// Pick'em button palette, created in Awake once the base Awake has run.
        /// </summary>
        HydraPhantomButtonPalette pPalette_PickemButtons;
		public override void Awake()
		{
			base.Awake();

			// Initialize Button Palette
			pPalette_PickemButtons = new HydraPhantomButtonPalette();

		}
        /// <summary>
        /// Creates this game's asset map from the shared atlas and adds it to assetMapManager.
        /// pAssetMap is null until this runs, and the coordinate, math and symbol setup all read
        /// it.
        /// </summary>
        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();
            pAssetMap = new Clue2AssetMap(atlas);
            this.assetMapManager.Add(pAssetMap);
        }
		// Use this for initialization
        List<PhantomSprite> pList_UnattachedPrizeTextSprites;
		/// <summary>
		/// Resets game-specific state and fills the fixed lookup tables. Every dictionary and list
		/// is allocated fresh here, so a repeat call rebuilds them instead of failing on duplicate
		/// keys in Dictionary.Add.
		/// </summary>
		public override void InitPreAssetVariables()
		{
            // Created here. AddSlotEventListeners calls into this object and throws
            // NullReferenceException if it is still null.
            winningLineResponderLibrary = new LibraryEffectWinningLineInfoResponder();
			base.InitPreAssetVariables();


            pList_UnattachedPrizeTextSprites = new List<PhantomSprite>();

            bIsCheatingEffect = false;
            bIsDrawingPrizeCheats = false;

            nCurrentReelSet = 0;


			pSprite_Sounds = new PhantomSprite();
            pSprite_LandingTimer = new PhantomSprite();

            pSprite_AmbientController = new PhantomSprite();
            pSprite_BonusTimer = new PhantomSprite(); 
            pSprite_MusicSwitchTimer = new PhantomSprite();

            // The game has 9 paycharts and 40 paylines. The bet count is set equal to the payline
            // count, so all 40 lines are bet.
            m_iNumberOfPaycharts = 9;
            m_iNumberOfPaylines = 40;

            m_iPaylinesBetCount = m_iNumberOfPaylines;

            m_iBetPerLine = CONFIG_defaultBetPerLine;

            SetBasePaylineCycleRate(2000f);

            pList_TriggeredSingleSpinBonusIds = new PhantomArrayList<int>();

            // All five room-spin bonus ids, 102–106. These are the same values held in
            // pDict_TriggeringSymbolIndicesToRoomSpinBonuses.
            pList_AllSingleSpinBonusIds = new PhantomArrayList<int>();
            pList_AllSingleSpinBonusIds.Add(102);
            pList_AllSingleSpinBonusIds.Add(103);
            pList_AllSingleSpinBonusIds.Add(104);
            pList_AllSingleSpinBonusIds.Add(105);
            pList_AllSingleSpinBonusIds.Add(106);

            pDict_ReelSetIdsToRoomBonuses = new Dictionary<int, int>();
            pDict_ProgressiveCheatStops = new Dictionary<int, PhantomArrayList<int>>();
            pDict_ReelSetIdsToRoomBonuses.Add(1, -1);
            pDict_ReelSetIdsToRoomBonuses.Add(2, 111);
            pDict_ReelSetIdsToRoomBonuses.Add(3, 112);
            pDict_ReelSetIdsToRoomBonuses.Add(4, 113);
            pDict_ReelSetIdsToRoomBonuses.Add(5, 114);

            pDict_TriggeringSymbolIndicesToRoomSpinBonuses = new Dictionary<int, int>();
            pDict_TriggeringSymbolIndicesToRoomSpinBonuses.Add(12, 102);
            pDict_TriggeringSymbolIndicesToRoomSpinBonuses.Add(13, 103);
            pDict_TriggeringSymbolIndicesToRoomSpinBonuses.Add(14, 104);
            pDict_TriggeringSymbolIndicesToRoomSpinBonuses.Add(15, 105);
            pDict_TriggeringSymbolIndicesToRoomSpinBonuses.Add(16, 106);

            pDict_ReelIdsToSingleSpinBonusIds = new Dictionary<int, int>();
            pDict_ReelIdsToSingleSpinBonusIds.Add(0, 102);
            pDict_ReelIdsToSingleSpinBonusIds.Add(1, 103);
            pDict_ReelIdsToSingleSpinBonusIds.Add(2, 104);
            pDict_ReelIdsToSingleSpinBonusIds.Add(3, 105);
            pDict_ReelIdsToSingleSpinBonusIds.Add(4, 106);

            pDict_SingleSpinBonusIdsToReelSetIds = new Dictionary<int, int>();
            pDict_SingleSpinBonusIdsToReelSetIds.Add(102, 1);
            pDict_SingleSpinBonusIdsToReelSetIds.Add(103, 2);
            pDict_SingleSpinBonusIdsToReelSetIds.Add(104, 3);
            pDict_SingleSpinBonusIdsToReelSetIds.Add(105, 4);
            pDict_SingleSpinBonusIdsToReelSetIds.Add(106, 5);

            // Example: the set following 5 is 0, and the set before 0 is 5. Changing one of these
            // maps means changing the other to match.
            pDict_ReelSetsAndTheirFollowingSet = new Dictionary<int, int>();
            pDict_ReelSetsAndTheirFollowingSet.Add(0, 1);
            pDict_ReelSetsAndTheirFollowingSet.Add(1, 2);
            pDict_ReelSetsAndTheirFollowingSet.Add(2, 3);
            pDict_ReelSetsAndTheirFollowingSet.Add(3, 4);
            pDict_ReelSetsAndTheirFollowingSet.Add(4, 5);
            pDict_ReelSetsAndTheirFollowingSet.Add(5, 0);

            pDict_ReelSetsAndTheirPreviousSet = new Dictionary<int, int>();
            pDict_ReelSetsAndTheirPreviousSet.Add(1, 0);
            pDict_ReelSetsAndTheirPreviousSet.Add(2, 1);
            pDict_ReelSetsAndTheirPreviousSet.Add(3, 2);
            pDict_ReelSetsAndTheirPreviousSet.Add(4, 3);
            pDict_ReelSetsAndTheirPreviousSet.Add(5, 4);
            pDict_ReelSetsAndTheirPreviousSet.Add(0, 5);

            // Each substate key gets handlers in all three dictionaries. Adding a substate without
            // all three would make a lookup on that key throw.
            pDict_EnterFuncs = new Dictionary<int, StateChangeFunc>();
            pDict_EnterFuncs.Add(-1, EnterFSInvalidState);
            pDict_EnterFuncs.Add(0, EnterFSPickemIntroState);
            pDict_EnterFuncs.Add(1, EnterFSPickemWaitForPickState);
            pDict_EnterFuncs.Add(2, EnterFSPickemRevealPickState);
            pDict_EnterFuncs.Add(3, EnterFSPickemRevealUnpickedState);
            pDict_EnterFuncs.Add(4, EnterFSPickemEndgameState);

            pDict_UpdateFuncs = new Dictionary<int, VoidFunc>();
            pDict_UpdateFuncs.Add(-1, UpdateFSInvalidState);
            pDict_UpdateFuncs.Add(0, UpdateFSPickemIntroState);
            pDict_UpdateFuncs.Add(1, UpdateFSPickemWaitForPickState);
            pDict_UpdateFuncs.Add(2, UpdateFSPickemRevealPickState);
            pDict_UpdateFuncs.Add(3, UpdateFSPickemRevealUnpickedState);
            pDict_UpdateFuncs.Add(4, UpdateFSPickemEndgameState);

            pDict_ExitFuncs = new Dictionary<int, StateChangeFunc>();
            pDict_ExitFuncs.Add(-1, ExitFSInvalidState);
            pDict_ExitFuncs.Add(0, ExitFSPickemIntroState);
            pDict_ExitFuncs.Add(1, ExitFSPickemWaitForPickState);
            pDict_ExitFuncs.Add(2, ExitFSPickemRevealPickState);
            pDict_ExitFuncs.Add(3, ExitFSPickemRevealUnpickedState);
            pDict_ExitFuncs.Add(4, ExitFSPickemEndgameState);

            // Reel index to trigger symbol: reel 0 to symbol 12, up to reel 4 to symbol 16.
            pDict_ReelIdsToSingleSpinSymbolIndices = new Dictionary<int, int>();
            pDict_ReelIdsToSingleSpinSymbolIndices.Add(0, 12);
            pDict_ReelIdsToSingleSpinSymbolIndices.Add(1, 13);
            pDict_ReelIdsToSingleSpinSymbolIndices.Add(2, 14);
            pDict_ReelIdsToSingleSpinSymbolIndices.Add(3, 15);
            pDict_ReelIdsToSingleSpinSymbolIndices.Add(4, 16);


            // Build the progressive cheat lists here:
            pDict_ProgressiveCheatStops.Add(1, new PhantomArrayList<int>());
            // Reel set 1's list. Each set 1–5 receives exactly five values, appended in order.
            pDict_ProgressiveCheatStops[1].Add(0);
            pDict_ProgressiveCheatStops[1].Add(0);
            pDict_ProgressiveCheatStops[1].Add(0);
            pDict_ProgressiveCheatStops[1].Add(112);
            pDict_ProgressiveCheatStops[1].Add(114);

            pDict_ProgressiveCheatStops.Add(2, new PhantomArrayList<int>());
            pDict_ProgressiveCheatStops[2].Add(93);
            pDict_ProgressiveCheatStops[2].Add(0);
            pDict_ProgressiveCheatStops[2].Add(98);
            pDict_ProgressiveCheatStops[2].Add(106);
            pDict_ProgressiveCheatStops[2].Add(118);

            pDict_ProgressiveCheatStops.Add(3, new PhantomArrayList<int>());
            pDict_ProgressiveCheatStops[3].Add(197);
            pDict_ProgressiveCheatStops[3].Add(159);
            pDict_ProgressiveCheatStops[3].Add(200);
            pDict_ProgressiveCheatStops[3].Add(70);
            pDict_ProgressiveCheatStops[3].Add(135);

            pDict_ProgressiveCheatStops.Add(4, new PhantomArrayList<int>());
            pDict_ProgressiveCheatStops[4].Add(53);
            pDict_ProgressiveCheatStops[4].Add(200);
            pDict_ProgressiveCheatStops[4].Add(212);
            pDict_ProgressiveCheatStops[4].Add(0);
            pDict_ProgressiveCheatStops[4].Add(148);

            pDict_ProgressiveCheatStops.Add(5, new PhantomArrayList<int>());
            pDict_ProgressiveCheatStops[5].Add(27);
            pDict_ProgressiveCheatStops[5].Add(153);
            pDict_ProgressiveCheatStops[5].Add(101);
            pDict_ProgressiveCheatStops[5].Add(51);
            pDict_ProgressiveCheatStops[5].Add(36);

            // The 40-line payline layout for this game, matching m_iNumberOfPaylines above.
            pPaylineConfiguration = new PaylineConfiguration_40_Lines_Clue2();

            // Cheat flags start cleared on every initialization.
            ResetReelCheatArray();
           
		}

        /// <summary>
        /// Assigns a new 5 by 6 array rather than clearing the old one, so any reference to the old
        /// rows keeps its previous values.
        /// </summary>
        void ResetReelCheatArray()
        {
            bIsCheated = new bool[5][];
            for (int i = 0; i < bIsCheated.Length; i++)
            {
                bIsCheated[i] = new bool[6];
                for (int j = 0; j < bIsCheated[i].Length; j++)
                {
                    bIsCheated[i][j] = false;
                }
            }
        }

        /// <summary>
        /// Adds the winning-line responder's listeners and routes SLOT_SPECIAL_EVENT to
        /// OnCelebrationToBegin. It relies on winningLineResponderLibrary having been created in
        /// InitPreAssetVariables.
        /// </summary>
        public override void AddSlotEventListeners()
        {
            base.AddSlotEventListeners();
            winningLineResponderLibrary.AddSlotEventListeners();
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SLOT_SPECIAL_EVENT,
                new SlotEventDispatcher.EventHandler(OnCelebrationToBegin));
        }

        /// <summary>
        /// Builds the reel rectangle tables from the coordinate loader. Set 0 takes rects 1–5 in
        /// ascending order. Sets 1–5 each get the same descending index runs, so all room sets
        /// share one layout for the center, right, left and both off-screen positions.
        /// </summary>
        protected override void InitCoords()
        {
            base.InitCoords();

            CoordLoader pCoords = pAssetMap.pCoords;

            // Indices run from highest to lowest, so reel 0 gets rect 54 and reel 4 gets rect 50.
            const int LEFT_RECT_INDEX = 54;

            int[] anLeftRectIndices = new int[]
            {
                LEFT_RECT_INDEX,
                LEFT_RECT_INDEX - 1,
                LEFT_RECT_INDEX - 2,
                LEFT_RECT_INDEX - 3,
                LEFT_RECT_INDEX - 4
            };
            // pDict_ReelRectsLeft is filled from these indices, 61 down to 57.
            int[] anLeftRectInfotextIndices = new int[]
            {
                61,
                60,
                59,
                58,
                57
            };
            const int RIGHT_RECT_INDEX = 75;
            // Right-side rects run from 75 down to 71 for reels 0–4.
            int[] anRightRectsIndices = new int[]
            {
                RIGHT_RECT_INDEX,
                RIGHT_RECT_INDEX - 1,
                RIGHT_RECT_INDEX - 2,
                RIGHT_RECT_INDEX - 3,
                RIGHT_RECT_INDEX - 4
            };

            // Right off-screen rects run from 82 down to 78.
            int[] anRightOffScreenRectsIndices = new int[]
            {
                82,
                81,
                80,
                79,
                78
            };

            // Left off-screen rects run from 68 down to 64.
            int[] anLeftOffScreenRectsIndices = new int[]
            {
                68,
                67,
                66,
                65,
                64
            };

            pDict_ReelRects = new Dictionary<int, List<PhantomRect>>();
            pDict_ReelRectsRight = new Dictionary<int, List<PhantomRect>>();
            pDict_ReelRectsLeft = new Dictionary<int, List<PhantomRect>>();

            pDict_ReelRectsRightOffScreen = new Dictionary<int, List<PhantomRect>>();
            pDict_ReelRectsLeftOffScreen = new Dictionary<int, List<PhantomRect>>();

            pDict_ReelRects.Add(0, new List<PhantomRect>());
            pDict_ReelRects[0].Add(pCoords.GetRect(1));
            pDict_ReelRects[0].Add(pCoords.GetRect(2));
            pDict_ReelRects[0].Add(pCoords.GetRect(3));
            pDict_ReelRects[0].Add(pCoords.GetRect(4));
            pDict_ReelRects[0].Add(pCoords.GetRect(5));

            // Covers reel sets 1–5 only. Set 0 gets entries in pDict_ReelRects alone.
            for (int i = 1; i < 6; i++)
            {
                pDict_ReelRects.Add(i, new List<PhantomRect>());
                for (int j = 0; j < anLeftRectIndices.Length; j++)
                {
                    pDict_ReelRects[i].Add(pCoords.GetRect(anLeftRectIndices[j]));
                }

                pDict_ReelRectsRight.Add(i, new List<PhantomRect>());
                for (int j = 0; j < anRightRectsIndices.Length; j++)
                {
                    pDict_ReelRectsRight[i].Add(pCoords.GetRect(anRightRectsIndices[j]));
                }

                pDict_ReelRectsLeft.Add(i, new List<PhantomRect>());
                for (int j = 0; j < anLeftRectInfotextIndices.Length; j++)
                {
                    pDict_ReelRectsLeft[i].Add(pCoords.GetRect(anLeftRectInfotextIndices[j]));
                }

                pDict_ReelRectsRightOffScreen.Add(i, new List<PhantomRect>());
                for (int j = 0; j < anLeftOffScreenRectsIndices.Length; j++)
                {
                    pDict_ReelRectsRightOffScreen[i].Add(pCoords.GetRect(anRightOffScreenRectsIndices[j]));
                }

                pDict_ReelRectsLeftOffScreen.Add(i, new List<PhantomRect>());
                for (int j = 0; j < anLeftOffScreenRectsIndices.Length; j++)
                {
                    pDict_ReelRectsLeftOffScreen[i].Add(pCoords.GetRect(anLeftOffScreenRectsIndices[j]));
                }
            }


            // Side scales are size ratios against the center rects. For example, a side rect 200
            // wide against a center rect 400 wide gives an X scale of 0.5. Rect 49 is the
            // reference for reels and rect 55 for infotext. A reference rect with zero width or
            // height yields infinite or NaN scales.
            pVector_ScaleCenter = new PhantomPoint(1f, 1f);
            

            pVector_ScaleLeft = new PhantomPoint(pCoords.GetRect(56).w / pCoords.GetRect(49).w, pCoords.GetRect(56).h / pCoords.GetRect(49).h);
            pVector_ScaleRight = new PhantomPoint(pCoords.GetRect(70).w / pCoords.GetRect(49).w, pCoords.GetRect(70).h / pCoords.GetRect(49).h);


            pVector_InfotextScaleCenter = new PhantomPoint(1f, 1f);
            pVector_InfotextScaleLeft = new PhantomPoint(pCoords.GetRect(62).w / pCoords.GetRect(55).w, pCoords.GetRect(62).h / pCoords.GetRect(55).h);
            pVector_InfotextScaleRight = new PhantomPoint(pCoords.GetRect(76).w / pCoords.GetRect(55).w, pCoords.GetRect(76).h / pCoords.GetRect(55).h);
            
        }

        /// <summary>
        /// Replaces the first base-game coordinate with rect 0 after the base setup has filled the
        /// list.
        /// </summary>
        protected override void InitBaseGameCoords()
        {
            base.InitBaseGameCoords();
            pList_HydraBaseCoords.ReplaceAt(0, pAssetMap.pCoords.GetRect(0));
        }

        /// <summary>
        /// Creates the Clue 2 math model, attaches the asset map's math loader, and then calls
        /// InitMathVars, in that order. InitSymbolLists and GetSymbolPays read this model.
        /// </summary>
        public override void InitMathModel()
        {
            base.InitMathModel();
            this.mathModel = new Clue2MathModel();
            this.mathModel.SetMathLoader(this.pAssetMap.pMaths);
            this.mathModel.InitMathVars();
        }

        /// <summary>
        /// Builds two 28-symbol sets that share indices, so one index names the same symbol in
        /// full-size and small form.
        /// </summary>
        protected override void InitSymbolLists()
        {
            base.InitSymbolLists();
            pSymbols = new HydraSymbol[2][];
            pSymbols[0] = new HydraSymbol[28];
            pSymbols[1] = new HydraSymbol[28];
            for (int i=0; i < 28; i++)
            {
                // The position is zeroed so only the size is used. The height is a quarter of the
                // reel rect for four rows: an 800-high reel rect gives 200-high symbols.
                PhantomRect R = pAssetMap.pCoords.GetRect(1);

                R.x = 0;
                R.y = 0;

                R.h = R.h / 4f;

                pSymbols[0][i] = new HydraSymbol(i, pAssetMap.pAnims_Symbols[i], R.w, R.h);

                // Symbols 12–16, the room-bonus triggers, get no pays in the full-size set. The
                // small set assigns pays to every index.
                if (i < 12 || i > 16)
                 pSymbols[0][i].SetSymbolPay(GetSymbolPays(i));

                pSymbols[0][i].SetReelSetAlsoControlsFadeLevel(true);

                // Small symbols are sized from rect 54, the first room-set reel rect, in the same
                // quarter-height way.
                R = pAssetMap.pCoords.GetRect(54);

                R.x = 0;
                R.y = 0;

                R.h = R.h / 4f;

                pSymbols[1][i] = new HydraSymbol(i, pAssetMap.pAnims_SymbolsSmall[i], R.w, R.h);
                // A small symbol whose animation is an AnimatingAEComposition also uses that
                // composition as its symbol animation.
                if(pAssetMap.pAnims_SymbolsSmall[i] as AnimatingAEComposition != null)
                {
                    (pSymbols[1][i] as HydraSymbol).SetAECompAsSymbolAnimation(pAssetMap.pAnims_SymbolsSmall[i] as AnimatingAEComposition);
                }
                pSymbols[1][i].SetSymbolPay(GetSymbolPays(i));


            }


            // Applies to both sets. Symbols 1, 19 and 20 are wild with both flags true, while 0
            // and 12–18 are set non-wild with both flags false.
            for (int nSet = 0; nSet < pSymbols.Length; nSet++)
            {
                pSymbols[nSet][1].SetWildBehavior(true, true);
                pSymbols[nSet][20].SetWildBehavior(true, true);
                pSymbols[nSet][18].SetWildBehavior(false, false);
                pSymbols[nSet][17].SetWildBehavior(false, false);
                pSymbols[nSet][12].SetWildBehavior(false, false);
                pSymbols[nSet][13].SetWildBehavior(false, false);
                pSymbols[nSet][14].SetWildBehavior(false, false);
                pSymbols[nSet][15].SetWildBehavior(false, false);
                pSymbols[nSet][16].SetWildBehavior(false, false);
                pSymbols[nSet][0].SetWildBehavior(false, false);

                pSymbols[nSet][19].SetWildBehavior(true, true);

                // A five-entry any-pay table shared by symbols 21, 22 and 23. Each of the three
                // registers the other two as any-pay symbols.
                int[] anySymbolPay = new int[]{ 0,0,10,20,100 };

                // Their own pays come from math-model indices 2, 3 and 4 respectively, not from
                // 21–23.
                pSymbols[nSet][21].SetSymbolPay(mathModel.GetHydraSymbolPays(2));
                pSymbols[nSet][21].AddAnyPaySymbol(23);
                pSymbols[nSet][21].AddAnyPaySymbol(22);
                pSymbols[nSet][21].SetAnySymbolPay(anySymbolPay);

                pSymbols[nSet][22].SetSymbolPay(mathModel.GetHydraSymbolPays(3));
                pSymbols[nSet][22].AddAnyPaySymbol(23);
                pSymbols[nSet][22].AddAnyPaySymbol(21);
                pSymbols[nSet][22].SetAnySymbolPay(anySymbolPay);

                pSymbols[nSet][23].SetSymbolPay(mathModel.GetHydraSymbolPays(4));
                pSymbols[nSet][23].AddAnyPaySymbol(21);
                pSymbols[nSet][23].AddAnyPaySymbol(22);
                pSymbols[nSet][23].SetAnySymbolPay(anySymbolPay);


                // Pairs 8/24, 9/25, 10/26 and 11/27 are linked in both directions as pieces of one
                // tall symbol.
                pSymbols[nSet][8].AddTallSymbolPiece(24);
                pSymbols[nSet][24].AddTallSymbolPiece(8);

                pSymbols[nSet][9].AddTallSymbolPiece(25);
                pSymbols[nSet][25].AddTallSymbolPiece(9);

                pSymbols[nSet][10].AddTallSymbolPiece(26);
                pSymbols[nSet][26].AddTallSymbolPiece(10);

                
                pSymbols[nSet][11].AddTallSymbolPiece(27);
                pSymbols[nSet][27].AddTallSymbolPiece(11);
            }

            // Symbol 20 is set not to render in the small set only. Every other small symbol
            // renders, and the full-size set is left unchanged.
            for(int i = 0; i < pSymbols[1].Length; i++)
            {
                bool bDisplay = pSymbols[1][i].GetIndex() != 20;
                pSymbols[1][i].SetRenderBehavior(bDisplay, bDisplay);
            }
        }
        /// <summary>
        /// Delegates to the math model, so it can only be called after InitMathModel has set
        /// mathModel.
        /// </summary>
        int[] GetSymbolPays(int nSymbolIndex)
        {
            return this.mathModel.GetHydraSymbolPays(nSymbolIndex);
        }
	}
}
