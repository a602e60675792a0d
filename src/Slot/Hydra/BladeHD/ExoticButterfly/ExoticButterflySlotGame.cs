/*
 * Runs a five-reel slot game with two reel sets, one for the base game and one for free spins, by
 * overriding hooks of the shared blade slot framework. Setup runs in stages: asset maps and media
 * controllers first, then coordinates, math model, symbols, paylines and reel sets, then sprites
 * and samples, and each stage reads what the earlier ones built. During play, the reel-landed
 * callback counts bonus symbols. The pre-payout and post-payout queue builders pick bonus rounds
 * from that count and from the special wilds on the reels. InitBonus and UpdateBonus then run each
 * queued round by its ID until the round calls CheckPayoutStatus. Timed visuals and sounds are
 * queued as sprite actions, and pSprite_Timer and pSprite_Sounds act as clocks that the rounds
 * poll; per-spin state such as iNumBonusSymbolsLanded and bDidRetrigger is cleared in
 * ResetSpinBasedVariables.
 */
using RENNOTIA.Foundation.Slot.Hydra.BladeHD;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.ExoticButterfly
{
    public class ExoticButterflySlotGame : HydraBladeSlotGameHD
    {
        #region Enums
        // These values are made for this build: they follow the symbol, bonus and coordinate
        // indices of ExoticButterflySlotEnums and the asset map's symbol slots.
        public enum ReelSets
        {
            /// <summary>
            /// Index 0 is the base set and index 1 the free-spins set. InitReelSets adds the sets
            /// in this order, so these values are also their positions in pListReelSets.
            /// </summary>
            HYDRA_BASE_SET = 0,
            HYDRA_FREE_SPINS_SET = 1,
        }

        // Hides the inherited Set(ButtonEvent) by name inside this class, which never calls it.
        public enum Set
        {
            /// <summary>
            /// Both members carry the same values as ReelSets, so a cast of either enum selects the
            /// same reel set.
            /// </summary>
            BASE = ReelSets.HYDRA_BASE_SET,
            FS = ReelSets.HYDRA_FREE_SPINS_SET,
        }

        /// <summary>
        /// Each member takes its index from ExoticButterflySlotEnums. These indices select tile
        /// maps, pays, ranks and reel-strip symbols throughout the class.
        /// </summary>
        public enum Symbol
        {
            HYDRA_SYMBOL_WILD = ExoticButterflySlotEnums.SYMBOL_WILD,
            HYDRA_SYMBOL_BUTTERFLY_BLUE = ExoticButterflySlotEnums.SYMBOL_A,
            HYDRA_SYMBOL_BUTTERFLY_GREEN = ExoticButterflySlotEnums.SYMBOL_B,
            HYDRA_SYMBOL_BUTTERFLY_JAUNE = ExoticButterflySlotEnums.SYMBOL_C,
            HYDRA_SYMBOL_BUTTERFLY_ORANGE = ExoticButterflySlotEnums.SYMBOL_D,
            HYDRA_SYMBOL_BUTTERFLY_MAGENTA = ExoticButterflySlotEnums.SYMBOL_E,
            HYDRA_SYMBOL_BUTTERFLY_RED = ExoticButterflySlotEnums.SYMBOL_F,
            HYDRA_SYMBOL_BUTTERFLY_WHITE = ExoticButterflySlotEnums.SYMBOL_G,
            HYDRA_SYMBOL_BONUS = ExoticButterflySlotEnums.SYMBOL_BONUS,
            HYDRA_SYMBOL_FS_GOLDEN_WILD = ExoticButterflySlotEnums.SYMBOL_WILD_BLUE_SPECIAL,
            HYDRA_SYMBOL_FS_GW_ADDING_WILDS = ExoticButterflySlotEnums.SYMBOL_WILD_BLUE_SPECIAL_PLUS_ONE,
            HYDRA_SYMBOL_FS_WHITE_BUTTERFLY = ExoticButterflySlotEnums.SYMBOL_WILD_ORANGE,
            /// <summary>
            /// This value sizes both prototype arrays and bounds the winstack tile-map loop, so
            /// every other symbol index in this enum has to be smaller than it.
            /// </summary>
            HYDRA_SYMBOL_NUM_SYMBOLS_MAIN = ExoticButterflySlotEnums.SYMBOL_COUNT,
        }

        /// <summary>
        /// These are the bonus IDs placed in BonusInformation.iUniqueID. InitBonus, UpdateBonus and
        /// GetTimeToShowTriggeredForBonus switch on them, so each member needs its own value to
        /// reach its own handler.
        /// </summary>
        public enum BonusType
        {
            HYDRA_BONUS_FS_INTRO = ExoticButterflySlotEnums.BONUS_FS_INTRO,
            HYDRA_BONUS_FS_TRANS_IN = ExoticButterflySlotEnums.BONUS_TRANS_IN,
            HYDRA_BONUS_FREE_SPINS = ExoticButterflySlotEnums.BONUS_FREE_SPINS,
            HYDRA_BONUS_SHOW_BONUS_GUARANTEE = ExoticButterflySlotEnums.BONUS_SHOW_BONUS_GAURANTEE,
            HYDRA_BONUS_FS_ADD_BUTTERFLY_SYMBOLS = ExoticButterflySlotEnums.BONUS_BUTTERFLY_CREATION,
            HYDRA_BONUS_FS_EXTRA_SPIN = ExoticButterflySlotEnums.BONUS_ONE_RESPIN,
            HYDRA_BONUS_FS_TRANS_OUT = ExoticButterflySlotEnums.BONUS_TRANS_OUT,
            HYDRA_BONUS_START_WINING_WILDS_ANIMATION = ExoticButterflySlotEnums.BONUS_START_WILD_ANIMATIONS,
        }

        /// <summary>
        /// Coordinate indices into the asset map's CoordLoader, in three groups of five: per-reel
        /// clip rects, winstack grid rects and winstack bonus rects. The three per-reel switches
        /// near the end read one index of a group for each reel.
        /// </summary>
        public enum ReelClipRects
        {
            REEL_COORD_INDEX_RECT_1 = ExoticButterflySlotEnums.COORDS_Reel1,
            REEL_COORD_INDEX_RECT_2 = ExoticButterflySlotEnums.COORDS_Reel2,
            REEL_COORD_INDEX_RECT_3 = ExoticButterflySlotEnums.COORDS_Reel3,
            REEL_COORD_INDEX_RECT_4 = ExoticButterflySlotEnums.COORDS_Reel4,
            REEL_COORD_INDEX_RECT_5 = ExoticButterflySlotEnums.COORDS_Reel5,
            WINSTACK_REEL_REF_1 = ExoticButterflySlotEnums.COORDS_WinStackReel1,
            WINSTACK_REEL_REF_2 = ExoticButterflySlotEnums.COORDS_WinStackReel2,
            WINSTACK_REEL_REF_3 = ExoticButterflySlotEnums.COORDS_WinStackReel3,
            WINSTACK_REEL_REF_4 = ExoticButterflySlotEnums.COORDS_WinStackReel4,
            WINSTACK_REEL_REF_5 = ExoticButterflySlotEnums.COORDS_WinStackReel5,
            WINSTACK_REEL_BONUS_REF_1 = ExoticButterflySlotEnums.COORDS_WinStackBonus1,
            WINSTACK_REEL_BONUS_REF_2 = ExoticButterflySlotEnums.COORDS_WinStackBonus2,
            WINSTACK_REEL_BONUS_REF_3 = ExoticButterflySlotEnums.COORDS_WinStackBonus3,
            WINSTACK_REEL_BONUS_REF_4 = ExoticButterflySlotEnums.COORDS_WinStackBonus4,
            WINSTACK_REEL_BONUS_REF_5 = ExoticButterflySlotEnums.COORDS_WinStackBonus5,
        }

        // The mini symbol coordinates, four a mini reel in the order GetCoordForMiniReel asks for them.
        public enum MiniReelMidPoint
        {
            /// <summary>
            /// Only the first member has an explicit value, and each later member is one more than
            /// the one before it. Reel r (counting from 0) and slot j therefore resolve to
            /// COORDS_WinstackMiniSymbol_19 + 4r + j; for example, reel 2 slot 3 lands 11 past the
            /// first member.
            /// </summary>
            MINIREEL_MID_1_UP = ExoticButterflySlotEnums.COORDS_WinstackMiniSymbol_19,
            MINIREEL_MID_1_DOWN, MINIREEL_MID_1_MIDDLE, MINIREEL_MID_1_SPECIAL,
            MINIREEL_MID_2_UP, MINIREEL_MID_2_DOWN, MINIREEL_MID_2_MIDDLE, MINIREEL_MID_2_SPECIAL,
            MINIREEL_MID_3_UP, MINIREEL_MID_3_DOWN, MINIREEL_MID_3_MIDDLE, MINIREEL_MID_3_SPECIAL,
            MINIREEL_MID_4_UP, MINIREEL_MID_4_DOWN, MINIREEL_MID_4_MIDDLE, MINIREEL_MID_4_SPECIAL,
            MINIREEL_MID_5_UP, MINIREEL_MID_5_DOWN, MINIREEL_MID_5_MIDDLE, MINIREEL_MID_5_SPECIAL,
        }
        #endregion

        #region Member Variables
        /// <summary>
        /// Created in InitializeAssetMaps and read by almost every later step for textures,
        /// samples, coordinates and maths data, so it must exist before any other initializer here
        /// runs.
        /// </summary>
        public ExoticButterflyAssetMap pAssetMap_ExoticButterfly;
        /// <summary>
        /// Created in CreateMediaControllers and used by InitPaycharts, so the media controllers
        /// have to exist before the paycharts are built.
        /// </summary>
        public ExoticButterflyMediaController pMediaController_ExoticButterfly;
        
        /// <summary>
        /// Base-set symbol prototypes, one per symbol index, built in InitSymbolLists and handed to
        /// the base reel set.
        /// </summary>
        private HydraSymbol[] pSymbols_Main;
	    /// <summary>
	    /// Uses the same indices as pSymbols_Main but with free-spins tile maps and wild behaviour
	    /// on the special wilds; the free-spins reel set uses these.
	    /// </summary>
	    private HydraSymbol[] pSymbols_Free;

        // Phantom Sprites
        protected PhantomSprite pSprite_Timer;
        protected PhantomSprite pSprite_BaseReelFrame;
        protected PhantomSprite pSprite_FSReelFrame;
        protected PhantomSprite pSprite_WinstackPanel;
        protected PhantomSprite pSprite_LinesLeft;
        protected PhantomSprite pSprite_LinesRight;
        protected PhantomSprite pSprite_Logo;
        /// <summary>
        /// A [reel][slot] grid of winstack mini symbols, 5 reels by 4 slots, placed by
        /// GetCoordForMiniReel.
        /// </summary>
        protected PhantomSprite[][] pSprite_WinstackMiniSymbols;
        protected PhantomSprite pSprite_FreeSpinsAwarded;
        protected PhantomSprite pSprite_TouchToStart;
	    protected PhantomSprite pSprite_BonusGuarantee;
        /// <summary>
        /// Holds only queued sounds and delays. UpdateTransInBonus waits for this queue to drain
        /// before it starts the free-spin music.
        /// </summary>
        protected PhantomSprite pSprite_Sounds;
        protected PhantomSprite pSprite_WinstackFreeSpinsText;
        /// <summary>
        /// The full-screen transition animation played when free spins begin. It starts at fade 0.
        /// </summary>
        private PhantomSprite pSprite_aeTransition;
        /// <summary>
        /// Indexed directly by row ID on the last reel. The array has one more entry than that
        /// reel's visible rows, so row IDs that start at 1 fit.
        /// </summary>
        protected PhantomSprite[] pSprites_aeBlueAddingWildsOverlay;
        /// <summary>
        /// Five particle sprites. Index 0 flies during the free-spins transition; indices equal to
        /// row IDs fly during butterfly creation.
        /// </summary>
        private PhantomSprite[] pSprites_AddingWildsParticle;
        /// <summary>
        /// A [reel][row] grid, 5 by 5, of "wild added" animations that play over each position as
        /// it turns into a white butterfly.
        /// </summary>
        private PhantomSprite[][] pSprites_AddingWildsAnim;
        /// <summary>
        /// Dims the reel area while butterflies are created. It is scaled by 32 and clipped to
        /// coordinate rect 14 whenever it is drawn.
        /// </summary>
        protected PhantomSprite pSprite_DarkReelOverlay;
        /// <summary>
        /// A [reel][row] grid of free-spins blank symbols that fade in over positions that are
        /// about to change.
        /// </summary>
        protected PhantomSprite[][] pSprites_BlankSymbols;

        // Phantom Samples
        private PhantomSample[] pSamples_BonusTrigs;

        // Private
        protected int iNumBonusSymbolsLanded;
        /// <summary>
        /// Free spins awarded when the feature is triggered, plus one for each retrigger.
        /// AddFreeSpinBonusToQueue sets it and InitOneRespinBonus increments it.
        /// </summary>
        protected int iFreeSpinsTotal;
        /// <summary>
        /// Set when an extra-spin bonus is queued or started during this spin. While it is true,
        /// AddPostPayBonusRoundsToQueue does not queue the transition out, even if no free spins
        /// remain. ResetSpinBasedVariables clears it.
        /// </summary>
        protected bool bDidRetrigger;
        /// <summary>
        /// Filled with dummy paylines at the base bet when the free-spins intro is triggered.
        /// </summary>
        protected PhantomArrayList<WinningLineInfo> pList_SpoofWinningLines;
        /// <summary>
        /// Row IDs on the last reel whose golden wild starts a butterfly run. Each
        /// InitButterflyCreationBonus call rebuilds this list.
        /// </summary>
        protected PhantomArrayList<int> pList_ChangedRowOverlays;
        /// <summary>
        /// Cleared after each butterfly run. Its sprites, if any, are updated every frame.
        /// </summary>
        protected PhantomArrayList<PhantomSprite> pList_FSButterflyOverlays;
        /// <summary>
        /// Reel and row positions waiting to become white butterflies. They are applied and cleared
        /// once the creation animations finish.
        /// </summary>
        protected PhantomArrayList<SlotSymbolPosition> pList_SymbolPositionsToChange;
        /// <summary>
        /// Bonus symbols gathered by SetWinningLinesForBonus. They are drawn again above the
        /// overlays during the intro, and CalibrateFreeSpins clears the list.
        /// </summary>
        protected PhantomArrayList<HydraSymbol> pList_BonusSymbols;

        // Accumuators
        protected CreditAccumulator pAccum_FSAwarded;
        #endregion

        #region Initialize Slot Engine - OK
        public override string GetSlotName()
        {
            return "Exotic Butterfly";
        }

        /// <summary>
        /// Calls base first so the shared maps are registered before this game's map, which is
        /// built from the same atlas.
        /// </summary>
        protected override void InitializeAssetMaps()
        {
            base.InitializeAssetMaps();
            pAssetMap_ExoticButterfly = new ExoticButterflyAssetMap(atlas);
            assetMapManager.Add(pAssetMap_ExoticButterfly);
        }

        /// <summary>
        /// Sets the graphics mode to HD, creates the media controller, registers it and attaches
        /// this game's asset map to it. pAssetMap_ExoticButterfly must already exist here, so
        /// InitializeAssetMaps has to run first.
        /// </summary>
        protected override void CreateMediaControllers()
        {
            base.CreateMediaControllers();

            HydraReelSlotGame.CONFIG_GraphicsMode = HydraReelSlotGame.GraphicsMode.GRAPHICS_HD;
            if (HydraReelSlotGame.CONFIG_GraphicsMode == HydraReelSlotGame.GraphicsMode.GRAPHICS_HD)
            {
                pMediaController_ExoticButterfly = new ExoticButterflyMediaControllerHD();
            }
            else
            {
                pMediaController_ExoticButterfly = new ExoticButterflyMediaController();
            }

            pList_MediaControllers.Add(pMediaController_ExoticButterfly);
            pMediaController_ExoticButterfly.AttachControllerSpecificAssetMap(pAssetMap_ExoticButterfly);
        }
        #endregion

        #region Init Phantom Variables -- Pre Assets
        /// <summary>
        /// Creates objects that need no loaded assets. The timer and sound sprites get no image at
        /// all and only ever hold queued actions.
        /// </summary>
        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();

            // Attract
            m_iBetPerLine = HydraReelSlotGame.CONFIG_defaultBetPerLine;

            pSprite_Timer = new PhantomSprite();
            pSprite_Sounds = new PhantomSprite();

            // These lists are created empty here and filled only during play, so the later stages
            // can add to them without null checks.
            pList_SpoofWinningLines = new PhantomArrayList<WinningLineInfo>();
            pList_FSButterflyOverlays = new PhantomArrayList<PhantomSprite>();
            pList_SymbolPositionsToChange = new PhantomArrayList<SlotSymbolPosition>();
            pList_BonusSymbols = new PhantomArrayList<HydraSymbol>();
        }

        /// <summary>
        /// Builds one golden-wild overlay animation per row of the last reel. It reads
        /// pListReelSets and pList_HydraBladeCoords, so the reel sets and coordinates must already
        /// be built.
        /// </summary>
        public override void InitPostAssetVariables()
        {
            base.InitPostAssetVariables();

            // The base set is always at position 0 in the list, and its last reel gives the row
            // count and positions for the overlays.
            HydraReelSet pBaseSet = pListReelSets.At(0);
            PhantomSprite aSprite;
            PhantomPoint aPoint;
            // The center of the zero-height rect that InitCoords places on the bottom edge of
            // blade rect 1.
            PhantomPoint cPoint = pList_HydraBladeCoords[1].Center();

            // The accumulator is bound to the free-spins text sprite created in
            // InitPhantomSprites, which is the sprite the intro countup writes into.
            pAccum_FSAwarded = new CreditAccumulator(pSprite_WinstackFreeSpinsText);

            // For example, four visible rows on the last reel give five entries. Index 0 is never
            // chosen by the row loops, which start at 1.
            pSprites_aeBlueAddingWildsOverlay = new PhantomSprite[pBaseSet.GetNumberOfVisibleRowsForReel(pBaseSet.GetNumberOfReels() - 1) + 1];

            for (int iRow = 0; iRow < pSprites_aeBlueAddingWildsOverlay.Length; iRow++)
            {
                aSprite = new PhantomSprite();
                // Each row gets its own clone of the animation, so rows can start at different
                // times without sharing frames.
                aSprite.CreateFromAnimatingTileMap(pAssetMap_ExoticButterfly.ae_FSGoldenWildAddingWilds.Clone());

                // The midpoint of this row on the last reel of the base set, moved toward cPoint
                // by the library's global interpolation.
                aPoint = pBaseSet.GetSymbolMidPosition(pBaseSet.GetNumberOfReels() - 1, iRow);
                aPoint = PhantomUtil.InterpolatePointsGlobally(aPoint, cPoint, 1);

                aSprite.SetMidPosition(aPoint);
                // Starts hidden. InitButterflyCreationBonus raises the fade to 1 only on rows that
                // change.
                aSprite.SetFadeLevel(0);
                aSprite.SetScale(1);

                pSprites_aeBlueAddingWildsOverlay[iRow] = aSprite;
            }
        }

        protected override void InitCoords()
        {
            base.InitCoords();

            // Blade Coords
            CoordLoader pLoader = pAssetMap_ExoticButterfly.pCoords;
            PhantomRect cRect = pLoader.GetRect(1);
            // Cloned before cRect is modified below, so entry 0 keeps rect 1 unchanged.
            pList_HydraBladeCoords[0] = cRect.Clone();

            // Moves the rect to its own bottom edge and flattens it. With y = 0.1 and h = 0.7,
            // entry 1 becomes y = 0.8, h = 0: a line whose center lies on the lower edge of the
            // rect that the base reel frame is placed on.
            cRect.y += cRect.h;
            cRect.h = 0;
            pList_HydraBladeCoords[1] = cRect.Clone();

            // The remaining blade entries are copied from fixed coordinate indices of this game's
            // loader, replacing whatever base.InitCoords set for them.
            pList_HydraBladeCoords[2] = pLoader.GetRect(15);
            pList_HydraBladeCoords[19] = pLoader.GetRect(54);
            pList_HydraBladeCoords[20] = pLoader.GetRect(48);
            pList_HydraBladeCoords[27] = pLoader.GetRect(49);
            pList_HydraBladeCoords[30] = pLoader.GetRect(59);

            InitScalingVariables();
        }

        protected override void InitBaseGameCoords()
        {
            base.InitBaseGameCoords();

            // The first base-game coordinate comes from rect 0 of this game's loader.
            pList_HydraBaseCoords[0] = pAssetMap_ExoticButterfly.pCoords.GetRect(0);
        }

        /// <summary>
        /// The paychart content is filled by the media controller, so CreateMediaControllers must
        /// have run before this.
        /// </summary>
        public override void InitPaycharts()
        {
            m_pPaychartObject = new HydraPaychart();
            pMediaController_ExoticButterfly.InitPaycharts(m_pPaychartObject);
        }

        /// <summary>
        /// The math model loads from the asset map's maths data. InitSymbolLists and InitReelSets
        /// then read pays and reel probabilities from it, so this must run before both.
        /// </summary>
        public override void InitMathModel()
        {
            base.InitMathModel();

            mathModel = new ExoticButterflyMathModel();
            mathModel.SetMathLoader(pAssetMap_ExoticButterfly.pMaths);
            mathModel.InitMathVars();
        }
        #endregion

        #region Init Phantom Variables - After Asset Load
        /// <summary>
        /// Ranks slots 0–7 as the wild followed by the seven butterflies. InitSymbolLists reads
        /// iSymbolRank by symbol index, and entries for other symbols keep whatever base set.
        /// </summary>
        protected override void InitSymbolRanks()
        {
            base.InitSymbolRanks();

            iSymbolRank[0] = (int)Symbol.HYDRA_SYMBOL_WILD;
            iSymbolRank[1] = (int)Symbol.HYDRA_SYMBOL_BUTTERFLY_BLUE;
            iSymbolRank[2] = (int)Symbol.HYDRA_SYMBOL_BUTTERFLY_GREEN;
            iSymbolRank[3] = (int)Symbol.HYDRA_SYMBOL_BUTTERFLY_JAUNE;
            iSymbolRank[4] = (int)Symbol.HYDRA_SYMBOL_BUTTERFLY_ORANGE;
            iSymbolRank[5] = (int)Symbol.HYDRA_SYMBOL_BUTTERFLY_MAGENTA;
            iSymbolRank[6] = (int)Symbol.HYDRA_SYMBOL_BUTTERFLY_RED;
            iSymbolRank[7] = (int)Symbol.HYDRA_SYMBOL_BUTTERFLY_WHITE;
        }

        /// <summary>
        /// Builds a pair of prototypes for every symbol index. Both sets share pays and ranks and
        /// differ in tile maps and in which symbols act as wilds. The math model and ranks must be
        /// set up first.
        /// </summary>
        protected override void InitSymbolLists()
        {
            int iCnt;
            // Every symbol uses the width and height of coordinate rect 12.
            float fWidth = pAssetMap_ExoticButterfly.pCoords.GetRect(12).w;
            float fHeight = pAssetMap_ExoticButterfly.pCoords.GetRect(12).h;

            pSymbols_Main = new HydraSymbol[(int)Symbol.HYDRA_SYMBOL_NUM_SYMBOLS_MAIN];
            pSymbols_Free = new HydraSymbol[(int)Symbol.HYDRA_SYMBOL_NUM_SYMBOLS_MAIN];

            HydraSymbol mainSymbol = null;
            HydraSymbol freeSymbol = null;

            for (iCnt = 0; iCnt < (int)Symbol.HYDRA_SYMBOL_NUM_SYMBOLS_MAIN; iCnt++)
            {
                mainSymbol = new HydraSymbol(iCnt, pAssetMap_ExoticButterfly.pAnimTilemap_Main[iCnt], fWidth, fHeight);
                freeSymbol = new HydraSymbol(iCnt, pAssetMap_ExoticButterfly.pAnimTilemap_FS[iCnt], fWidth, fHeight);

                // Pays for each index come from the math model. Both sets use the same pay table,
                // so a symbol pays the same in free spins.
                mainSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(iCnt));
                mainSymbol.SetSymbolRank(iSymbolRank[iCnt]);
                freeSymbol.SetSymbolPay(mathModel.GetHydraSymbolPays(iCnt));
                freeSymbol.SetSymbolRank(iSymbolRank[iCnt]);

                // The plain wild is wild in both sets but has a different hit animation in each:
                // the base wild animation versus the free-spins wild hit.
                if (iCnt == (int)Symbol.HYDRA_SYMBOL_WILD)
                {
                    mainSymbol.SetRenderBehavior(true, true);
                    mainSymbol.SetWildBehavior(true, true);
                    freeSymbol.SetRenderBehavior(true, true);
                    freeSymbol.SetWildBehavior(true, true);

                    mainSymbol.SetToAnimateOnce();
                    freeSymbol.SetToAnimateOnce();
                    mainSymbol.SetAECompAsSymbolAnimation(pAssetMap_ExoticButterfly.ae_Wild);
                    freeSymbol.SetAECompAsSymbolAnimation(pAssetMap_ExoticButterfly.ae_FSWildHit);
                }
                // Only the base prototype is flagged as bonus and scatter. The free-spins
                // prototype of this index stays ordinary, so bonus-symbol checks never match on
                // the free-spins set.
                if (iCnt == (int)Symbol.HYDRA_SYMBOL_BONUS)
                {
                    mainSymbol.SetRenderBehavior(true, true);
                    mainSymbol.SetIsBonusSymbol(true);
                    mainSymbol.SetIsScatterSymbol(true);
                    mainSymbol.SetAECompAsSymbolAnimation(pAssetMap_ExoticButterfly.ae_BonusHit);
                }
                // The golden wild, the adding-wilds golden wild and the white butterfly become
                // wild only in free spins. In the base list they are merely set to animate once.
                if (iCnt == (int)Symbol.HYDRA_SYMBOL_FS_GOLDEN_WILD)
                {
                    freeSymbol.SetRenderBehavior(true, true);
                    freeSymbol.SetWildBehavior(true, true);

                    mainSymbol.SetToAnimateOnce();
                    freeSymbol.SetToAnimateOnce();
                    freeSymbol.SetAECompAsSymbolAnimation(pAssetMap_ExoticButterfly.ae_FSGoldenWildHit);
                }
                if (iCnt == (int)Symbol.HYDRA_SYMBOL_FS_GW_ADDING_WILDS)
                {
                    freeSymbol.SetRenderBehavior(true, true);
                    freeSymbol.SetWildBehavior(true, true);

                    mainSymbol.SetToAnimateOnce();
                    freeSymbol.SetToAnimateOnce();
                    freeSymbol.SetAECompAsSymbolAnimation(pAssetMap_ExoticButterfly.ae_FSGoldenWildPlust1Hit);
                }
                if (iCnt == (int)Symbol.HYDRA_SYMBOL_FS_WHITE_BUTTERFLY)
                {
                    freeSymbol.SetRenderBehavior(true, true);
                    freeSymbol.SetWildBehavior(true, true);

                    mainSymbol.SetToAnimateOnce();
                    freeSymbol.SetToAnimateOnce();
                    freeSymbol.SetAECompAsSymbolAnimation(pAssetMap_ExoticButterfly.ae_FSSpecialWildAddedHit);
                }

                pSymbols_Main[iCnt] = mainSymbol;
                pSymbols_Free[iCnt] = freeSymbol;
            }
        }

        public override void InitPaylineRenderer()
        {
            // The payline count is the length of the 40-line shape array, and every line is bet.
            pPaylineConfiguration = new PaylineConfiguration_40_Lines_Blade();

            m_iNumberOfPaylines = pPaylineConfiguration.GetPaylineShapes().Length;
            m_iPaylinesBetCount = m_iNumberOfPaylines;
        }

        protected override void InitReelSets()
        {
            // The base math model reference is cast to this game's model to reach the per-set reel
            // probabilities.
            ExoticButterflyMathModel meMathModel = mathModel as ExoticButterflyMathModel;

            int[][] aiReelProbs_Set_Base = meMathModel.GetReelProbsForSet(0);
            int[][] aiReelProbs_Set_Free = meMathModel.GetReelProbsForSet(1);

            // The sets are added in ReelSets order, so list positions 0 and 1 match the enum.
            InitReelSet((int)ReelSets.HYDRA_BASE_SET, m_iBetPerLine, pSymbols_Main, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), aiReelProbs_Set_Base);
            InitReelSet((int)ReelSets.HYDRA_FREE_SPINS_SET, m_iBetPerLine, pSymbols_Free, pPaylineConfiguration.GetPaylineShapes(), pPaylineConfiguration.GetPaylineColors(), aiReelProbs_Set_Free);

            // InitReelSet leaves every set inactive, hidden and not broadcasting. These calls,
            // made after both sets exist, make the base set the one that starts live.
            pListReelSets[0].SetIsActive(true);
            pListReelSets[0].SetIsVisible(true);
            pListReelSets[0].SetDoBroadcastLineInfo(true);

            pListReelSets[1].SetIsActive(false);
            pListReelSets[1].SetIsVisible(false);
            // The free-spins set is already set to broadcast line info by the time
            // CalibrateFreeSpins activates it.
            pListReelSets[1].SetDoBroadcastLineInfo(true);
        }

        /// <summary>
        /// Builds one set of five reels, wires this game's landed and multiplier callbacks, and
        /// attaches a symbol-scaling payline renderer. Only the base-set call creates the winstack
        /// that every renderer receives, so the base set must be built first for both renderers to
        /// get it.
        /// </summary>
        protected override void InitReelSet(int reelSetID, long betPerLine, HydraSymbol[] symbols, int[][] paylines, PhantomColor[] paylineColors, int[][] reelProbs)
        {
            PhantomRect cRect;
            PhantomRect dRect;

            HydraReelSet reelSet = new HydraReelSet();
            // Every reel landing calls HandleReelLandedEvent, which stops the next reel and counts
            // bonus symbols.
            reelSet.AttachHandleReelLandedEventDelegate(new HydraReelSet.DelegateHandleReelLandedEvent(HandleReelLandedEvent));
            reelSet.AttachGetMultiplierForPayoutDelegate(new HydraReelSet.DelegateGetMultiplierForPayout(GetMultiplierForPayout));
            reelSet.SetReelSetID(reelSetID);
            reelSet.AttachPaylineShapes(paylines);
            reelSet.AttachPaylineColors(paylineColors);
            reelSet.SetBetPerLine(m_iBetPerLine);
            reelSet.SetPaylinesBetCount(m_iPaylinesBetCount);

            HydraSlotReel rReel;
            for (int reelID = 0; reelID < 5; reelID++)
            {
                cRect = GetClipRectForReelOnSet(reelSetID, reelID);
                // dRect spans from the left edge of reel 0 to the right edge of reel 4, at this
                // reel's own height. With reel 0 at x = 0.10 and reel 4 at x = 0.70, w = 0.15, the
                // width is 0.85 − 0.10 = 0.75.
                dRect = new PhantomRect(GetClipRectForReelOnSet(reelSetID, 0).x, cRect.y, (GetClipRectForReelOnSet(reelSetID, 4).x + GetClipRectForReelOnSet(reelSetID, 4).w) - GetClipRectForReelOnSet(reelSetID, 0).x, cRect.h);

                rReel = new HydraSlotReel(reelID, symbols, reelProbs[reelID], 4, cRect, true);

                rReel.SetSecondaryClipRect(dRect);
                rReel.SetReelStopSound(pAssetMap_Blade.pSample_ReelStop);
                // Reel scaling is anchored on the bottom-edge point that InitCoords built.
                rReel.SetMinimumScalePosition(pList_HydraBladeCoords[1].Center());

                reelSet.Add(rReel);
            }

            // Setup mini reel for winstack
            pSprite_WinstackMiniSymbols = new PhantomSprite[5][];
            for (int i = 0; i < 5; i++)
            {
                pSprite_WinstackMiniSymbols[i] = new PhantomSprite[4];
                for (int j = 0; j < 4; j++)
                {
                    pSprite_WinstackMiniSymbols[i][j] = new PhantomSprite();
                    pSprite_WinstackMiniSymbols[i][j].CreateFromPhantomTexture(pAssetMap_ExoticButterfly.pTexture_WinstackMinireel_5x4_symbol);
                    pSprite_WinstackMiniSymbols[i][j].SetMidPosition(GetCoordForMiniReel(i, j));
                }
            }

            // The winstack exists only for the base set. Its grid, line text, winning-symbol area,
            // pays area and bonus-guarantee art are all placed from this map's coordinates.
            if (reelSetID == (int)Set.BASE)
            {
                // Generate Rects and send it to create winstack
                PhantomArrayList<PhantomRect> pRects = new PhantomArrayList<PhantomRect>();
                PhantomArrayList<PhantomRect> pRectsForBonusSymbols = new PhantomArrayList<PhantomRect>();

                // Each reel contributes one grid rect and one bonus rect, in reel order, so the
                // winstack lists index by reel ID.
                for (int i = 0; i < reelSet.GetNumberOfReels(); i++)
                {
                    pRects.Add(GetWinStackGridRects(i));
                    PhantomRect bonusRect = GetWinStackBonusGridRects(i);
                    pRectsForBonusSymbols.Add(bonusRect);
                }

                CoordLoader pLoader = pAssetMap_ExoticButterfly.pCoords;
                PhantomRect textureSrc;

                pWinstack = new ExoticButterflyWinstack(pAssetMap_ExoticButterfly.pTexture_WinstackReelFrame, pLoader.GetRect(16), 0.9f);

                textureSrc = pLoader.GetRect((int)ExoticButterflyWinstack.WinstackCoordLocation.WINSTACK_COORD_GRID_START);
                pWinstack.InitGrid(assetMap_HydraBase.pTexture_whiteBox, textureSrc.Clone(), pRects, 4, pAssetMap_ExoticButterfly.pTileMap_MinireelText, 1, pLoader.GetRect(49), 0, 1, 2);
                ((ExoticButterflyWinstack)pWinstack).AddGridTextures(pSprite_WinstackMiniSymbols);

                textureSrc = pLoader.GetRect((int)ExoticButterflyWinstack.WinstackCoordLocation.WINSTACK_COORD_LINE_TEXT);
                pWinstack.InitLineText(pAssetMap_ExoticButterfly.pFont_Lines, textureSrc, 1f * 0.5f);
                pWinstack.InitWinningSymbolArea(pRectsForBonusSymbols, 0.3f, textureSrc.Clone(), textureSrc.Clone());

                pWinstack.InitPaysArea(pAssetMap_ExoticButterfly.pFont_Lines, pLoader.GetRect((int)ExoticButterflyWinstack.WinstackCoordLocation.WINSTACK_COORD_PAYS_TEXT), 1f, pAssetMap_ExoticButterfly.pTexture_WinstackPays, pLoader.GetRect((int)ExoticButterflyWinstack.WinstackCoordLocation.WINSTACK_COORD_PAYS_ICON));
                textureSrc = pLoader.GetRect((int)ExoticButterflyWinstack.WinstackCoordLocation.WINSTACK_COORD_RECT1);

                pWinstack.InitBonusGuaranteeComponents(pAssetMap_ExoticButterfly.pTexture_BonusGuarantee, pLoader.GetRect(59), 1);

                // Symbol indices with no base tile map are skipped. Every other index gets its own
                // clone for the winstack.
                for (int i = 0; i < ((int)Symbol.HYDRA_SYMBOL_NUM_SYMBOLS_MAIN); i++)
                {
                    if (pAssetMap_ExoticButterfly.pAnimTilemap_Main[i] != null)
                    {
                        pWinstack.SetWinstackAnimatingTilemapForSymbol(i, pAssetMap_ExoticButterfly.pAnimTilemap_Main[i].Clone(), i);
                    }
                }
            }

            PhantomTexture desiredMainTexture = pAssetMap_ExoticButterfly.pTexture_BaseSymbolShadow;
            PhantomTexture desiredBlankTexture;

            // The blank texture depends on the set: base symbols blank to the main blank texture,
            // free-spins symbols to the free-spins blank.
            if (reelSetID == (int)Set.BASE)
            {
                desiredBlankTexture = pAssetMap_ExoticButterfly.pTexture_BlankSymbolMain;
            }
            else
            {
                desiredBlankTexture = pAssetMap_ExoticButterfly.pTexture_FSBlankSymbol;
            }

            float fWidth = 1 / 204.8f;
            float fHeight = 1 / 115.2f;
            PhantomPoint aOffset = new PhantomPoint(fWidth, fHeight);
            // The renderer receives the reel-frame scale callback, the winstack, the largest
            // winning-symbol scale and 40% of the payline cycle interval, which is 400 in normal
            // play and 2 with insta-spins.
            ExoticButterflySymbolScalingPaylineRenderer esspRenderer = new ExoticButterflySymbolScalingPaylineRenderer(new HydraSymbolScalingPaylineRenderer.ReelplateScaleFunc(GetGlobalReelframeScale), pWinstack, GetWinningSymbolMaxScale(), GetPaylineCycleInterval() * 0.4f, pPoint_ReelframeMinCenter, desiredMainTexture, null, desiredBlankTexture, aOffset);

            // All cloned winning symbols animate together, to match
            // SetShouldAnimateAllWinningSymbolsAtOnce below.
            esspRenderer.SetShouldAllClonedSymbolsAnimate(true);
            esspRenderer.SetPaylineCycleRate(GetPaylineCycleInterval());
            reelSet.AttachPaylineRenderer(esspRenderer);

            // The set is left inactive and hidden here; InitReelSets turns the base set on
            // afterwards.
            reelSet.SetIsActive(false);
            reelSet.SetIsVisible(false);
            reelSet.SetDoBroadcastLineInfo(false);
            reelSet.SetShouldAnimateAllWinningSymbolsAtOnce(true);

            SetFirstNorvaTixDuration(1200);
            reelSet.Init();
            // Appending keeps list position equal to reelSetID, as long as sets are built in ID
            // order.
            pListReelSets.Add(reelSet);
        }

        public override void InitCelebrations()
        {
            base.InitCelebrations();

            // Free spin celebrations
            HydraBladeSlotCelebrationsHD celebrationsManager = pSlotCelebrationManager as HydraBladeSlotCelebrationsHD;
            celebrationsManager.InitFreeSpinSamples(pAssetMap_ExoticButterfly.pSample_FSMusic10xOD_v2, pAssetMap_ExoticButterfly.pSample_FSBangup, pAssetMap_ExoticButterfly.pSample_BangupEndOverlay);
            // The free-spin music fades in over 500.
            celebrationsManager.SetFreeSpinMusicFadeInDuration(500);
        }
        #endregion

        #region Init Phantom Textures & Sprites & Samples
        public override void InitPhantomTextures()
        {
            base.InitPhantomTextures();

            // The base and free-spins reel plates come from this game's map, replacing the ones
            // base set.
            reelPlateDrawable = pAssetMap_ExoticButterfly.pTexture_Reelplate;
            freeSpinReelPlateDrawable = pAssetMap_ExoticButterfly.pTexture_FSBackground;
        }

        /// <summary>
        /// Creates every static and animated sprite at positions taken from coordinate midpoints.
        /// Most start at fade 0 and are revealed by queued fades during bonus rounds.
        /// </summary>
        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            // Cache the pCoords for convenience
            CoordLoader pLoader = pAssetMap_ExoticButterfly.pCoords;

            // The black box is scaled by 32 before FadeInTransInComponents fades it out during the
            // transition.
            pSprite_BlackBox.SetScale(32);

            pSprite_BaseReelFrame = new PhantomSprite();
            pSprite_BaseReelFrame.CreateFromPhantomTexture(pAssetMap_ExoticButterfly.pTexture_ReelFrame);
            pSprite_BaseReelFrame.SetMidPosition(pLoader.GetMidPoint(1));

            pSprite_FSReelFrame = new PhantomSprite();
            pSprite_FSReelFrame.CreateFromPhantomTexture(pAssetMap_ExoticButterfly.pTexture_FSReelFrame);
            pSprite_FSReelFrame.SetMidPosition(pLoader.GetMidPoint(14));

            pSprite_WinstackPanel = new PhantomSprite();
            pSprite_WinstackPanel.CreateFromPhantomTexture(pAssetMap_ExoticButterfly.pTexture_WinstackPanel);
            pSprite_WinstackPanel.SetMidPosition(pLoader.GetMidPoint(15));

            pSprite_LinesLeft = new PhantomSprite();
            pSprite_LinesLeft.CreateFromPhantomTexture(pAssetMap_ExoticButterfly.pTexture_40LinePanel_Left);
            pSprite_LinesLeft.SetMidPosition(pLoader.GetMidPoint(60));

            pSprite_LinesRight = new PhantomSprite();
            pSprite_LinesRight.CreateFromPhantomTexture(pAssetMap_ExoticButterfly.pTexture_40LinePanel_Right);
            pSprite_LinesRight.SetMidPosition(pLoader.GetMidPoint(61));

            pSprite_Logo = new PhantomSprite();
            pSprite_Logo.CreateFromPhantomTexture(pAssetMap_ExoticButterfly.pTexture_ExoticButterflyLogo);
            pSprite_Logo.SetMidPosition(pLoader.GetMidPoint(52));

            pSprite_aeTransition = new PhantomSprite();
            pSprite_aeTransition.CreateFromAnimatingTileMap(pAssetMap_ExoticButterfly.ae_Transition.Clone());
            // Placed at (0.5, 0.5) and kept hidden until the transition starts.
            pSprite_aeTransition.SetMidPosition(0.5f, 0.5f);
            pSprite_aeTransition.SetFadeLevel(0f);

            pSprite_FSReelFrame = new PhantomSprite();
            pSprite_FSReelFrame.CreateFromPhantomTexture(pAssetMap_ExoticButterfly.pTexture_FSReelFrame);
            pSprite_FSReelFrame.SetMidPosition(pLoader.GetMidPoint(14));
            pSprite_FSReelFrame.SetFadeLevel(0f);

            pSprite_BonusGuarantee = new PhantomSprite();
            pSprite_BonusGuarantee.CreateFromPhantomTexture(pAssetMap_ExoticButterfly.pTexture_BonusGuarantee);
            pSprite_BonusGuarantee.SetMidPosition(pLoader.GetMidPoint(59));
            pSprite_BonusGuarantee.SetFadeLevel(0f);

            pSprite_FreeSpinsAwarded = new PhantomSprite();
            pSprite_FreeSpinsAwarded.CreateFromPhantomTexture(pAssetMap_ExoticButterfly.pTexture_FreeSpinsAwarded);
            pSprite_FreeSpinsAwarded.SetMidPosition(pLoader.GetMidPoint(58));
            pSprite_FreeSpinsAwarded.SetFadeLevel(0f);

            pSprite_TouchToStart = new PhantomSprite();
            pSprite_TouchToStart.CreateFromPhantomTexture(pAssetMap_ExoticButterfly.pTexture_touch_to_start);
            pSprite_TouchToStart.SetMidPosition(pLoader.GetMidPoint(53));
            pSprite_TouchToStart.SetFadeLevel(0f);

            pSprite_WinstackFreeSpinsText = new PhantomSprite();
            // Starts with empty text. InitFSIntroBonus sets it to "0" before the countup begins.
            pSprite_WinstackFreeSpinsText.CreateFromText(string.Empty, pAssetMap_ExoticButterfly.pFont_FreeSpins, false);
            pSprite_WinstackFreeSpinsText.SetMidPosition(pLoader.GetMidPoint(55));
            pSprite_WinstackFreeSpinsText.SetFadeLevel(0f);

            pSprite_DarkReelOverlay = new PhantomSprite();
            pSprite_DarkReelOverlay.CreateFromPhantomTexture(assetMap_HydraBase.pTexture_coloredBox);
            pSprite_DarkReelOverlay.SetMidPosition(pLoader.GetMidPoint(14));
            pSprite_DarkReelOverlay.SetFadeLevel(0f);
            // Like the black box, the overlay is scaled by 32; its visible area comes from
            // clipping to rect 14 when drawn.
            pSprite_DarkReelOverlay.SetScale(32);

            // Each of the five particle systems comes from its own asset entry. Index 0 is used
            // for the transition and indices 1–4 for rows.
            pSprites_AddingWildsParticle = new PhantomSprite[5];
            for (int i = 0; i < pSprites_AddingWildsParticle.Length; i++)
            {
                pSprites_AddingWildsParticle[i] = new PhantomSprite();
                pSprites_AddingWildsParticle[i].CreateFromParticleSystem(pAssetMap_ExoticButterfly.pParticles_CreatingWilds[i]);
            }

            pSprites_AddingWildsAnim = new PhantomSprite[5][];
            pSprites_BlankSymbols = new PhantomSprite[5][];
            // Despite the loop names, the first index is passed as the reel and the second as the
            // row. The grids are therefore [reel][row] and placed at the free-spins set's symbol
            // midpoints, which needs that set to exist already.
            for (int row = 0; row < pSprites_AddingWildsAnim.Length; row++)
            {
                pSprites_AddingWildsAnim[row] = new PhantomSprite[5];
                pSprites_BlankSymbols[row] = new PhantomSprite[5];
                for (int column = 0; column < pSprites_AddingWildsAnim[row].Length; column++)
                {
                    pSprites_AddingWildsAnim[row][column] = new PhantomSprite();
                    pSprites_AddingWildsAnim[row][column].CreateFromAnimatingTileMap(pAssetMap_ExoticButterfly.ae_FSSpecialWildBeenAdded.Clone());
                    pSprites_AddingWildsAnim[row][column].SetFadeLevel(0f);
                    pSprites_AddingWildsAnim[row][column].SetMidPosition(GetSymbolMidPosition((int)Set.FS, (int)row, (int)column));

                    pSprites_BlankSymbols[row][column] = new PhantomSprite();
                    pSprites_BlankSymbols[row][column].CreateFromPhantomTexture(pAssetMap_ExoticButterfly.pTexture_FSBlankSymbol);
                    pSprites_BlankSymbols[row][column].SetFadeLevel(0f);
                    pSprites_BlankSymbols[row][column].SetMidPosition(GetSymbolMidPosition((int)Set.FS, (int)row, (int)column));
                }
            }
        }

        public override void InitPhantomSamples()
        {
            base.InitPhantomSamples();

            // The order of these samples matters, because entry k plays for the (k + 1)-th bonus
            // symbol to land.
            pSamples_BonusTrigs = new PhantomSample[] {
                                           pAssetMap_Blade.pSample_BTriggerNewBB3EQ1,
                                           pAssetMap_Blade.pSample_BTriggerNewBB3EQ2,
                                           pAssetMap_Blade.pSample_BTriggerNewBB3EQ3,
                                           pAssetMap_Blade.pSample_BTriggerNewBB3EQ4,
                                           pAssetMap_Blade.pSample_BTriggerNewBB3EQ5
                                       };
        }
        #endregion

        #region Primary Slot Processing
        /// <summary>
        /// Runs at the start of every spin. Free-spin flags, the free-spin win and the celebration
        /// win are cleared only outside free spins, so winnings add up across a free-spin sequence.
        /// </summary>
        protected override void ResetSpinBasedVariables()
        {
            base.ResetSpinBasedVariables();
            // Analytics restart each spin, and are told whether this spin is a free spin.
            slotAnalytics.Reset(m_bDoingFreeSpins);

            m_bNeedToCheckPayoutStatus = true;

            // If not doing skill stop... what are we doing?
            m_bDoingSkillStop = false;

            // False until InitFSTransOut works out whether the guarantee applies.
            bUseBonusGuarantee = false;

            // If we're not doing free spins on this spin, then reset all free spin variables
            if (!m_bDoingFreeSpins)
            {

                m_bFilledPrepayoutBonusQueueThisSpin = false;
                m_bFilledPostpayoutBonusQueueThisSpin = false;

                m_i64FreeSpinWinAmount = 0;
                pSlotCelebrationManager.ResetWinAmount();
            }

            m_bPaidOutThisSpin = false;
            m_nBonusTriggerSoundsPlayed = 0;

            m_bShownAllWinningPaylines = true;

            // The winstack is reset and hidden every spin; InitFSIntroBonus is what shows it
            // again.
            if (pWinstack != null)
            {
                pWinstack.ResetForNewSpin();
                pWinstack.SetBonusGuaranteeShouldAppear(false);

                // The winstack should be invisible by default
                MakeWinstackInvisible();
            }

            int i;
            float pCurTime = PhantomUtil.PhantomGetTimeMS();

            // Reset graphical things
            if (!bInstaSpinsEnabled)
            {
                // Fades the logo back in over 250 from whatever level a previous win left it at.
                // This is skipped with insta-spins.
                pSprite_Logo.QueueFadeFromCurrent(pCurTime, 1f, 250f);
            }
            bHasRetriggered = false;
            // The bonus count restarts, so this spin's reel landings count from zero.
            iNumBonusSymbolsLanded = 0;
            bDidRetrigger = false;

            // Ends any particles still running from an earlier butterfly run.
            for (i = 0; i < pSprites_AddingWildsParticle.Length; i++)
            {
                pSprites_AddingWildsParticle[i].QueueKillParticles(pCurTime);
            }

            // New cheat reel stops are drawn for every spin.
            GenerateFreeSpinsTriggerReelStops();
        }

        protected override void MakeWinstackInvisible()
        {
            base.MakeWinstackInvisible();
        }

        /// <summary>
        /// Always true in free spins. In the base game it is true while the reels from iReelID to
        /// the last, plus bonuses already landed, could still make three. Example: with 5 reels,
        /// reel 3 and none landed gives 2 + 0 = 2, so false; with one landed it gives 3, so true.
        /// </summary>
        private bool IsBonusPossible(int iReelID)
        {
            if (m_bDoingFreeSpins)
            {
                return true;
            }
            HydraReelSet reelSetToUse = pListReelSets[(int)ReelSets.HYDRA_BASE_SET];
            return ((reelSetToUse.GetNumberOfReels() - iReelID) + iNumBonusSymbolsLanded) > 2;
        }

        private bool DidBonusSymbolLandOnReel(int iReelID)
        {
            // Get the corresponding reel set
            HydraReelSet reelSetToUse = pListReelSets.At(GetAppropriateReelSet());

            return reelSetToUse.GetNumberOfSymbolsOnReel(iReelID, GetBonusSymbolIndex()) > 0;
        }

        private int GetBonusSymbolIndex()
        {
            return (int)Symbol.HYDRA_SYMBOL_BONUS;
        }
        #endregion

        #region Payout & Bonus Processing
        protected override void HandleWinningSpin(long lWinAmount)
        {
            // Every winning spin hides the logo; ResetSpinBasedVariables fades it back at the next
            // spin.
            base.HandleWinningSpin(lWinAmount);
            pSprite_Logo.SetFadeLevel(0);
        }

        public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayout)
        {
            // Set up Winstack and stuff - Skills Stop not used
            PhantomArrayList<WinningLineInfo> pCurDummyPaylines = pListReelSets[GetAppropriateReelSet()].GetDummyPaylines(GetTotalBetAmount(false), m_iBetPerLine, m_bDoingFreeSpins);
            if (pWinstack != null)
            {
                for (int i = 0; i < pCurDummyPaylines.Size(); i++)
                {
                    // Converts the payline's shape into reel and row positions. A payline index of
                    // -1 gives an empty list.
                    PhantomArrayList<SlotSymbolPosition> slotPosition = GetSlotSymbolPositionsForPayline(pCurDummyPaylines[i].paylineIndex);

                    pWinstack.AddPaylineInformationForPaylineIndex(0, pCurDummyPaylines[i].paylineIndex, slotPosition, pCurDummyPaylines[i], pCurDummyPaylines[i].winningSymbolCount, m_iBetPerLine);
                }
            }

            base.SetSlotToPayout(bDoPaylinePayouts, bDoScatterPayouts, bDoBonusOnlyPayout);
        }

        /// <summary>
        /// Chains the reel stops: each reel that lands asks the next one to stop after 150, so
        /// reels stop left to right, and the last reel stops nothing. Bonus counting and animation
        /// happen only in the base game.
        /// </summary>
        public override void HandleReelLandedEvent(int reelSetID, int reelID)
        {
            HydraReelSet set = pListReelSets.At(reelSetID);
            bool bIsLastReel = (reelID == (set.GetNumberOfReels() - 1));
            int nextReelID;

            if (!bIsLastReel)
            {
                nextReelID = reelID + 1;
                set.StopReel(nextReelID, 150);
            }
            if (!m_bDoingFreeSpins)
            {
                PlayBonusSymbolLandingAnimation(reelSetID, reelID);
            }
        }

        /// <summary>
        /// Starts the hit animation of every visible wild that a winning payline touches, then
        /// draws it once. With insta-spins only the draw happens. Rows are scanned from 1 to the
        /// reel's visible count.
        /// </summary>
        private void StartAllWildAnimations(int iSetID)
        {
            int iReelID, iRowID;
            HydraReelSet iReelSet = pListReelSets[iSetID];

            for (iReelID = 0; iReelID < iReelSet.GetNumberOfReels(); iReelID++)
            {
                for (iRowID = 1; iRowID <= iReelSet.GetNumberOfVisibleRowsForReel(iReelID); iRowID++)
                {
                    HydraSymbol symToUse = iReelSet.GetHydraSymbolImage(iReelID, iRowID);

                    if (symToUse.SymbolIsWild() && DoesAWinningPaylineTouchSymbolSpot(iSetID, iReelID, iRowID, false))
                    {
                        if (!bInstaSpinsEnabled)
                        {
                            symToUse.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
                        }
                        symToUse.Draw(null);
                    }
                }
            }
        }

        /// <summary>
        /// Stops the same wilds that StartAllWildAnimations picks, using the same wild and payline
        /// test.
        /// </summary>
        private void StopAllWildAnimations(int iSetID)
        {
            int iReelID, iRowID;
            HydraReelSet iReelSet = pListReelSets[iSetID];

            for (iReelID = 0; iReelID < iReelSet.GetNumberOfReels(); iReelID++)
            {
                for (iRowID = 1; iRowID <= iReelSet.GetNumberOfVisibleRowsForReel(iReelID); iRowID++)
                {
                    HydraSymbol symToUse = iReelSet.GetHydraSymbolImage(iReelID, iRowID);

                    if (symToUse.SymbolIsWild() && DoesAWinningPaylineTouchSymbolSpot(iSetID, iReelID, iRowID, false))
                    {
                        symToUse.StopAnimation();
                    }
                }
            }
        }

        /// <summary>
        /// Adds this reel's bonus symbols to iNumBonusSymbolsLanded and decides whether the landing
        /// animation and trigger sound play.
        /// </summary>
        private void PlayBonusSymbolLandingAnimation(int iSetID, int iReelID)
        {
            // See if any bonus symbols landed on this reel
            bool hasBonusSymbol = GetNumberOfSymbolsOnReel(iSetID, iReelID, GetBonusSymbolIndex()) > 0;
            bool doTriggerEffect = false;
            iNumBonusSymbolsLanded += GetNumberOfSymbolsOnReel(iSetID, iReelID, GetBonusSymbolIndex());

            // If there were, and we have the potential for Bonus Symbol Trigger effects to occur
            // Do bonus symbol trigger effect if ANY of the necessary 3 symbols have landed
            // 1. Symbol is the last on the reel
            // 2. There are either 2 Bonus Symbols on previous reels
            // 3. There is only 1 Bonus Symbol on a previous reel, and only 1 reel remaining
            int iReelsRemaining = 4 - iReelID;
            int iBonussesRequired = 3 - iNumBonusSymbolsLanded;

            if (hasBonusSymbol)
            {
                // With three or more landed, every further bonus symbol animates, whatever reels
                // remain.
                if (iNumBonusSymbolsLanded > 2)
                {
                    doTriggerEffect = true;
                }
                else if (iReelsRemaining >= iBonussesRequired)
                {
                    doTriggerEffect = true;
                }
            }

            // This runs whether or not this reel had a bonus. Once three can no longer be reached,
            // all bonus animations stop.
            if (iReelsRemaining < iBonussesRequired)
            {
                ResetBonusSymbols();
            }

            if (doTriggerEffect == true)
            {
                HydraSymbol scatInstance;
                // Only the row that GetSymbolRowOnReel returns is animated on this reel.
                int rowID = GetSymbolRowOnReel(iSetID, iReelID, GetBonusSymbolIndex());
                scatInstance = pListReelSets.At(iSetID).GetHydraSymbolImage(iReelID, rowID);

                if (!bInstaSpinsEnabled)
                {
                    scatInstance.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
                    // The sound index is the running count minus one, so the first bonus to land
                    // plays entry 0 and the fifth plays entry 4.
                    pSamples_BonusTrigs[iNumBonusSymbolsLanded - 1].Play();
                }
            }
        }

        /// <summary>
        /// Stops the animation of every bonus symbol on reels 0–4, rows 1–4, of the current set.
        /// </summary>
        private void ResetBonusSymbols()
        {
            int iReelID, iRowID;
            int iSetID = GetAppropriateReelSet();
            HydraReelSet iReelSet = pListReelSets.At(iSetID);

            for (iReelID = 0; iReelID < 5; iReelID++)
            {
                for (iRowID = 1; iRowID < 5; iRowID++)
                {
                    HydraSymbol scatInstance = iReelSet.GetHydraSymbolImage(iReelID, iRowID);
                    if (scatInstance.IsBonusSymbol())
                    {
                        scatInstance.StopAnimation();
                    }
                }
            }
        }

        /// <summary>
        /// Builds the pre-payout queue. In the base game, three or more bonus symbols queue the
        /// intro and then free spins; in free spins, any adding-wilds golden wild queues the extra
        /// spin. The start-wild-animations round is always added last, so wilds animate after any
        /// trigger rounds.
        /// </summary>
        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            if (!m_bDoingFreeSpins)
            {
                if (iNumBonusSymbolsLanded > 2)
                {
                    AddFreeSpinsTransInBonusToQueue(theQueue);
                    AddFreeSpinBonusToQueue(theQueue);
                }
            }
            else if (GetTotalNumberOfSymbolsOnAllReelSets((int)Symbol.HYDRA_SYMBOL_FS_GW_ADDING_WILDS, true) > 0)
            {
                AddExtraSpinBonusToQueue(theQueue);
            }
            AddStartWildAnimationsBonusToQueue(theQueue);
        }

        /// <summary>
        /// Builds a zero-duration round with no HUD change, paylines or triggered text; all its
        /// work happens in InitStartWildsAnimationBonus.
        /// </summary>
        private void AddStartWildAnimationsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation pInfo = new BonusInformation();

            // Play transition sound
            pInfo.eTaskType = BonusRoundTasks.BONUS;
            pInfo.iUniqueID = (int)BonusType.HYDRA_BONUS_START_WINING_WILDS_ANIMATION;
            pInfo.bHideHUDItems = false;
            pInfo.bNeedsToShowPaylineInfo = false;
            pInfo.fTimeToShowTriggered = 0;
            pInfo.fTimeToTransitionOutOf = 0;
            pInfo.m_bUsePayoutTaskQueue = false;
            pInfo.bNeedToShowTriggeredText = false;

            AddBonusToQueue(pInfo, theQueue);
        }

        /// <summary>
        /// Runs after payout. In free spins with none left and no retrigger this spin, it queues
        /// the transition out. With spins left, a golden wild of either kind on the last reel
        /// queues butterfly creation.
        /// </summary>
        protected override void AddPostPayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Because AddExtraSpinBonusToQueue sets bDidRetrigger while the pre-pay queue is
            // built, a spin that retriggers on its last free spin does not queue the transition
            // out.
            if (m_bDoingFreeSpins && m_iNumberOfFreeSpins == 0 && !bDidRetrigger)
            {
                AddTransitionOutBonusToQueue(theQueue);
            }
            if (m_bDoingFreeSpins && m_iNumberOfFreeSpins != 0)
            {
                HydraReelSet pSetToUse = pListReelSets.At(GetAppropriateReelSet());
                if (pSetToUse.GetNumberOfSymbolsOnReel((pSetToUse.GetNumberOfReels() - 1), (int)Symbol.HYDRA_SYMBOL_FS_GOLDEN_WILD) > 0 ||
                    pSetToUse.GetNumberOfSymbolsOnReel((pSetToUse.GetNumberOfReels() - 1), (int)Symbol.HYDRA_SYMBOL_FS_GW_ADDING_WILDS) > 0)
                {
                    AddButterflySymbolCreationBonusToQueue(theQueue);
                }
            }
        }

        /// <summary>
        /// Marks the line as a bonus win on the bonus symbol and fills its positions from the
        /// current reel set. The wait time comes from GetTimeToShowTriggeredForBonus, which also
        /// allows for the countup.
        /// </summary>
        private void AddFreeSpinsTransInBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation pInfoTransition = new BonusInformation();

            // Play transition sound
            pInfoTransition.eTaskType = BonusRoundTasks.BONUS;
            pInfoTransition.iUniqueID = (int)BonusType.HYDRA_BONUS_FS_INTRO;
            pInfoTransition.bHideHUDItems = false;
            pInfoTransition.bNeedsToShowPaylineInfo = false;
            pInfoTransition.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus((int)BonusType.HYDRA_BONUS_FS_INTRO);
            pInfoTransition.fTimeToTransitionOutOf = 0;
            pInfoTransition.m_bUsePayoutTaskQueue = false;
            pInfoTransition.line.winningLineType = WinningLineTypes.BONUS;
            pInfoTransition.line.winningSymbolTypes.Add((int)Symbol.HYDRA_SYMBOL_BONUS);
            SetWinningLinesForBonus(pInfoTransition, GetAppropriateReelSet());

            AddBonusToQueue(pInfoTransition, theQueue);
        }

        /// <summary>
        /// Insta-spins cut every wait to 5. Otherwise the extra spin waits 2000, and the intro
        /// waits for the longer of the spoof countup and one cycle per dummy payline, never less
        /// than 3000. Four paylines at 1000 each against a 2500 countup gives 4000; one payline
        /// against 1200 gives 3000.
        /// </summary>
        protected override float GetTimeToShowTriggeredForBonus(int iBonusID)
        {
            float fTimeToWaitBeforeTransitioning = 0f;

            if (bInstaSpinsEnabled)
            {
                return 5f;
            }

            switch (iBonusID)
            {
                case (int)BonusType.HYDRA_BONUS_FS_EXTRA_SPIN: {
                        fTimeToWaitBeforeTransitioning = 2000f;
                    } break;
                case (int)BonusType.HYDRA_BONUS_FS_INTRO:
                    {
                        // Get line tiems into winstack
                        PhantomArrayList<WinningLineInfo> pCurDummyPaylines = pListReelSets.At((int)Set.BASE).GetDummyPaylines(GetTotalBetAmount(false), m_iBetPerLine, m_bDoingFreeSpins);
                        float fDurationToShowPaylines = pCurDummyPaylines.Size() * GetPaylineCycleInterval();
                        long theTotal = 0;

                        for (int i = 0; i < pCurDummyPaylines.Size(); i++)
                            theTotal += pCurDummyPaylines.At(i).creditsWon;

                        // Get countup time
                        float fDurationForCountup = (pSlotCelebrationManager as HydraBladeSlotCelebrationsHD).GetSpoofFreeSpinOffsetCountupDuration(GetTotalBetAmount(false), theTotal);
                        fTimeToWaitBeforeTransitioning = Mathf.Max(fDurationForCountup, fDurationToShowPaylines);

                        // Force  time to be minimum time
                        fTimeToWaitBeforeTransitioning = Mathf.Max(fTimeToWaitBeforeTransitioning, 3000f);
                    } break;
                default: {
                        fTimeToWaitBeforeTransitioning = 0f;
                    } break;
            }

            return fTimeToWaitBeforeTransitioning;
        }

        /// <summary>
        /// Queues the free-spins round with the trans-in round inside its own task queue, so the
        /// transition runs as part of the free-spins round. The number of spins awarded comes from
        /// the math model for the landed bonus count.
        /// </summary>
        private void AddFreeSpinBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation pInfoTransitionIn = new BonusInformation();
            pInfoTransitionIn.eTaskType = BonusRoundTasks.BONUS;
            pInfoTransitionIn.iUniqueID = (int)BonusType.HYDRA_BONUS_FS_TRANS_IN;
            pInfoTransitionIn.bHideHUDItems = false;
            pInfoTransitionIn.bNeedsToShowPaylineInfo = false;
            pInfoTransitionIn.fTimeToShowTriggered = 0;
            // The trans-in takes 1000 to leave, or 5 with insta-spins.
            pInfoTransitionIn.fTimeToTransitionOutOf = bInstaSpinsEnabled ? 5f : 1000;
            pInfoTransitionIn.m_bUsePayoutTaskQueue = false;

            BonusInformation pInfo = new BonusInformation();

            pInfo.eTaskType = BonusRoundTasks.FREE_SPINS;
            pInfo.iUniqueID = (int)BonusType.HYDRA_BONUS_FREE_SPINS;
            pInfo.bHideHUDItems = false;
            pInfo.bNeedsToShowPaylineInfo = false;
            pInfo.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus((int)BonusType.HYDRA_BONUS_FREE_SPINS);
            pInfo.fTimeToTransitionOutOf = 0;
            pInfo.m_bUsePayoutTaskQueue = true;
            pInfo.iFreeSpinCount = GetNumberOfFreeSpinsAwarded();
            pInfo.GetTaskQueue().Add(pInfoTransitionIn);

            pInfo.line.winningLineType = WinningLineTypes.BONUS;

            // Records the initial award; InitOneRespinBonus adds one for each retrigger.
            iFreeSpinsTotal = GetNumberOfFreeSpinsAwarded();
            SetWinningLinesForBonus(pInfo, GetAppropriateReelSet());
            AddBonusToQueue(pInfo, theQueue);

            // An award of exactly 25 spins broadcasts special event 25 with an increment of 1.
            if (pInfo.iFreeSpinCount == 25)
            {
                SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(25, 1));
                Debug.Log("Achievement Broadcast: #25 Hit the 25 Free Spins Bonus, ID = 25, Incr = 1");
            }

        }

        /// <summary>
        /// Builds a zero-duration round whose init shows the guarantee art only when the guarantee
        /// applies.
        /// </summary>
        private void AddShowBonusGuaranteeBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation pInfo = new BonusInformation();

            pInfo.eTaskType = BonusRoundTasks.BONUS;
            pInfo.iUniqueID = (int)BonusType.HYDRA_BONUS_SHOW_BONUS_GUARANTEE;
            pInfo.bHideHUDItems = false;
            pInfo.bNeedsToShowPaylineInfo = false;
            pInfo.bNeedToShowTriggeredText = false;
            pInfo.fTimeToShowTriggered = 0;
            pInfo.fTimeToTransitionOutOf = 0;
            pInfo.m_bUsePayoutTaskQueue = false;

            AddBonusToQueue(pInfo, theQueue);
        }

        /// <summary>
        /// Sets the retrigger flag when the round is queued, so the post-pay builder for this same
        /// spin already skips the transition out. The winning positions are the adding-wilds golden
        /// wilds.
        /// </summary>
        private void AddExtraSpinBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation pInfo = new BonusInformation();
            pInfo.eTaskType = BonusRoundTasks.BONUS;
            pInfo.iUniqueID = (int)BonusType.HYDRA_BONUS_FS_EXTRA_SPIN;
            pInfo.bHideHUDItems = false;
            pInfo.bNeedsToShowPaylineInfo = false;
            pInfo.fTimeToShowTriggered = GetTimeToShowTriggeredForBonus((int)BonusType.HYDRA_BONUS_FS_EXTRA_SPIN);
            pInfo.fTimeToTransitionOutOf = 0;
            pInfo.m_bUsePayoutTaskQueue = false;

            // Set up winning positions
            pInfo.line.winningLineType = WinningLineTypes.BONUS;
            pInfo.line.iReelSet = GetAppropriateReelSet();

            bDidRetrigger = true;
            SetWinningLinesForAddingOneSpin(pInfo, GetAppropriateReelSet());
            AddBonusToQueue(pInfo, theQueue);

        }

        /// <summary>
        /// Builds a zero-duration round whose timing comes from the animations
        /// InitButterflyCreationBonus queues.
        /// </summary>
        private void AddButterflySymbolCreationBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation pInfo = new BonusInformation();

            pInfo.eTaskType = BonusRoundTasks.BONUS;
            pInfo.iUniqueID = (int)BonusType.HYDRA_BONUS_FS_ADD_BUTTERFLY_SYMBOLS;
            pInfo.bHideHUDItems = false;
            pInfo.bNeedsToShowPaylineInfo = false;
            pInfo.fTimeToShowTriggered = 0;
            pInfo.fTimeToTransitionOutOf = 0;
            pInfo.m_bUsePayoutTaskQueue = false;
            pInfo.bNeedToShowTriggeredText = false;

            AddBonusToQueue(pInfo, theQueue);
        }

        /// <summary>
        /// Builds a zero-duration round that waits on pSprite_Timer in UpdateTransOutBonus.
        /// </summary>
        private void AddTransitionOutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation pInfo = new BonusInformation();

            pInfo.eTaskType = BonusRoundTasks.BONUS;
            pInfo.iUniqueID = (int)BonusType.HYDRA_BONUS_FS_TRANS_OUT;
            pInfo.bHideHUDItems = false;
            pInfo.bNeedsToShowPaylineInfo = false;
            pInfo.fTimeToShowTriggered = 0;
            pInfo.fTimeToTransitionOutOf = 0;
            pInfo.m_bUsePayoutTaskQueue = false;
            pInfo.bNeedToShowTriggeredText = false;

            AddBonusToQueue(pInfo, theQueue);
        }
        #endregion

        #region Bonus Triggered State Logic
        /// <summary>
        /// After base setup, the intro (outside insta-spins) switches bonus symbols to their
        /// trigger animation, rings bells, computes the free-spin win offset and runs the spoof
        /// countup from it. The extra spin adds GetNumberOfRetriggerSpinsAwarded spins, which is
        /// always 1.
        /// </summary>
        public override void InitBonusTriggered()
        {
            base.InitBonusTriggered();

            float pCurTime = PhantomUtil.PhantomGetTimeMS();

            if (GetCurrentBonusID() == (int)BonusType.HYDRA_BONUS_FS_INTRO && !bInstaSpinsEnabled)
            {
                SwitchBonusSymbolAnimations();

                // Start bell Sound
                if (!bInstaSpinsEnabled)
                {
                    pSprite_Sounds.QueuePlaySound(pCurTime, pAssetMap_Blade.pSample_Bells);
                }

                // Set up scalar
                SetFreeSpinWinOffset();

                // Winstack Counter animation
                pList_SpoofWinningLines = pListReelSets.At(0).GetDummyPaylines(GetTotalBetAmount(false), m_iBetPerLine, false);

                (pSlotCelebrationManager as HydraBladeSlotCelebrationsHD).DoSpoofFreeSpinOffsetCountup(iFreeSpinWinOffset, GetTotalBetAmount(false), pCurTime);

                // Reset Reel Frame Scale to Default Scale
                ClearGlobalScaleCountdown();

                if (!bInstaSpinsEnabled)
                {
                    // The timer finishes one payline cycle from now.
                    pSprite_Timer.QueueDummyAction(pCurTime + GetPaylineCycleInterval(), 1);
                }
            }
            else if (GetCurrentBonusID() == (int)BonusType.HYDRA_BONUS_FS_EXTRA_SPIN)
            {
                AdjustNumberOfFreeSpins(GetNumberOfRetriggerSpinsAwarded(), true);
            }
        }

        /// <summary>
        /// Replaces each visible bonus symbol's animation list with the trigger animation and
        /// restarts it, on reels 0–4, rows 1–4.
        /// </summary>
        private void SwitchBonusSymbolAnimations()
        {
            HydraReelSet pSet = pListReelSets.At(GetAppropriateReelSet());

            for (var reel = 0; reel < 5; reel++)
            {
                for (var row = 1; row < 5; row++)
                {
                    HydraSymbol pSym = pSet.GetHydraSymbolImage(reel, row);

                    if (pSym.IsBonusSymbol())
                    {
                        pSym.ClearListOfAECompsAsSymbolsAnimations();
                        pSym.SetAECompAsSymbolAnimation(pAssetMap_ExoticButterfly.ae_BonusTrigger);

                        if (!bInstaSpinsEnabled)
                        {
                            pSym.StartAnimation(WinningLineTypes.NORMAL_PAYLINE);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// During the intro, ticks the countup accumulator. A tap while it is still counting stops
        /// it and zeroes the current round's trigger time, so the trigger wait counts as over.
        /// </summary>
        public override void UpdateBonusTriggeredState()
        {
            if (GetCurrentBonusID() == (int)BonusType.HYDRA_BONUS_FS_INTRO && !bInstaSpinsEnabled)
            {
                HydraBladeSlotCelebrationsHD pCelebManager = (pSlotCelebrationManager as HydraBladeSlotCelebrationsHD);
                pCelebManager.UpdateAccumulator();
                if (pCelebManager.IsSpoofingFreeSpinOffsetCountup() && PhantomUtil.IsMouseButtonUp())
                {
                    m_CurrentBonusStack.Last().fTimeToShowTriggered = 0;
                    pCelebManager.StopSpoofFreeSpinOffsetCountup();
                }
            }

            base.UpdateBonusTriggeredState();
        }

        /// <summary>
        /// The free-spins round animates no triggered symbols; every other round uses the base
        /// behaviour.
        /// </summary>
        protected override void SetTriggeredBonusSymbolsToAnimate(WinningLineInfo line)
        {
            // Do all of SlotBase'e version Except for AddonBonus
            if (GetCurrentBonusID() == (int)BonusType.HYDRA_BONUS_FREE_SPINS)
            {
                // Do nothing - turn off animations
            }
            else if (GetCurrentBonusID() == (int)BonusType.HYDRA_BONUS_FS_EXTRA_SPIN)
            {
                base.SetTriggeredBonusSymbolsToAnimate(line);
            }
            else
            {
                base.SetTriggeredBonusSymbolsToAnimate(line);
            }
        }

        /// <summary>
        /// Collects every visible bonus symbol of the given set into the bonus line as symbols of
        /// interest. The line joins the set's winning lines only when the round shows payline info.
        /// The intro and free-spins rounds both call this, so pList_BonusSymbols gathers entries
        /// from both until CalibrateFreeSpins clears it.
        /// </summary>
        protected override void SetWinningLinesForBonus(BonusInformation pBonusInfo, int iSetIDToQuery)
        {
            PhantomArrayList<HydraSymbol> pWinningSymbols = new PhantomArrayList<HydraSymbol>();
            HydraSymbol aSymbol = null;
            HydraReelSet pSet = pListReelSets[iSetIDToQuery];
            int iReelID;
            int iRowID;
            WinningLineInfo pInfo = pBonusInfo.line;
            for (iReelID = 0; iReelID < pSet.GetNumberOfReels(); iReelID++)
            {
                for (iRowID = 1; iRowID < (pSet.GetNumberOfVisibleRowsForReel(iReelID) + 1); iRowID++)
                {
                    aSymbol = pSet.GetHydraSymbolImage(iReelID, iRowID);
                    if (aSymbol.IsBonusSymbol())
                    {
                        pInfo.AddSymbolOfInterest(iReelID, iRowID);
                        pInfo.SetWinningHydraSymbol(aSymbol);
                        pWinningSymbols.Add(aSymbol);
                        pList_BonusSymbols.Add(aSymbol);
                    }
                }
            }
            // The count is the number of bonus symbols found, for example 3 when three scatters
            // trigger the feature.
            pInfo.winningSymbolCount = pWinningSymbols.Size();
            pInfo.SetSymbolsInPayline(pWinningSymbols);
            pInfo.payboxColor = GetColorForBonusPaybox();
            if (pBonusInfo.bNeedsToShowPaylineInfo)
            {
                pSet.AddWinningLine(pInfo);
            }
        }

        /// <summary>
        /// Does the same collection as SetWinningLinesForBonus, but for adding-wilds golden wilds
        /// and without touching pList_BonusSymbols.
        /// </summary>
        protected void SetWinningLinesForAddingOneSpin(BonusInformation pBonusInfo, int iSetIDToQuery)
        {
            PhantomArrayList<HydraSymbol> pWinningSymbols = new PhantomArrayList<HydraSymbol>();
            HydraSymbol aSymbol = null;
            HydraReelSet pSet = pListReelSets[iSetIDToQuery];
            int iReelID;
            int iRowID;
            WinningLineInfo pInfo = pBonusInfo.line;
            for (iReelID = 0; iReelID < pSet.GetNumberOfReels(); iReelID++)
            {
                for (iRowID = 1; iRowID < (pSet.GetNumberOfVisibleRowsForReel(iReelID) + 1); iRowID++)
                {
                    aSymbol = pSet.GetHydraSymbolImage(iReelID, iRowID);
                    if (aSymbol.GetIndex() == (int)Symbol.HYDRA_SYMBOL_FS_GW_ADDING_WILDS)
                    {
                        pInfo.AddSymbolOfInterest(iReelID, iRowID);
                        pInfo.SetWinningHydraSymbol(aSymbol);
                        pWinningSymbols.Add(aSymbol);
                    }
                }
            }
            pInfo.winningSymbolCount = pWinningSymbols.Size();
            pInfo.SetSymbolsInPayline(pWinningSymbols);
            pInfo.payboxColor = GetColorForBonusPaybox();
            if (pBonusInfo.bNeedsToShowPaylineInfo) pSet.AddWinningLine(pInfo);
        }

        /// <summary>
        /// The math model maps the landed bonus count to the initial award.
        /// </summary>
        protected override int GetNumberOfFreeSpinsAwarded()
        {
            return ((ExoticButterflyMathModel)mathModel).GetNumberOfInitialFreeSpins((int)iNumBonusSymbolsLanded);
        }
        #endregion

        #region Bonus Processor
        /// <summary>
        /// Dispatches on the current bonus ID. IDs with no case here, such as the free-spins round
        /// itself, do nothing in this method.
        /// </summary>
        public override void InitBonus()
        {
            switch (GetCurrentBonusID())
            {
                case (int)ExoticButterflySlotGame.BonusType.HYDRA_BONUS_FS_INTRO:
                    {
                        InitFSIntroBonus();
                        break;
                    }
                case (int)ExoticButterflySlotGame.BonusType.HYDRA_BONUS_FS_TRANS_IN:
                    {
                        InitTransInBonus();
                        break;
                    }
                case (int)ExoticButterflySlotGame.BonusType.HYDRA_BONUS_FS_EXTRA_SPIN:
                    {
                        InitOneRespinBonus();
                        break;
                    }
                case (int)ExoticButterflySlotGame.BonusType.HYDRA_BONUS_FS_ADD_BUTTERFLY_SYMBOLS:
                    {
                        InitButterflyCreationBonus();
                        break;
                    }
                case (int)ExoticButterflySlotGame.BonusType.HYDRA_BONUS_FS_TRANS_OUT:
                    {
                        InitFSTransOut();
                        break;
                    }
                case (int)ExoticButterflySlotGame.BonusType.HYDRA_BONUS_SHOW_BONUS_GUARANTEE:
                    {
                        InitShowBonusGuaranteeBonus();
                        break;
                    }
                case (int)ExoticButterflySlotGame.BonusType.HYDRA_BONUS_START_WINING_WILDS_ANIMATION:
                    {
                        InitStartWildsAnimationBonus();
                        break;
                    }
            }//End switch
        }

        /// <summary>
        /// Starts the wild animations, then queues the timer to finish 10 from now; with
        /// insta-spins no timer action is queued.
        /// </summary>
        private void InitStartWildsAnimationBonus()
        {
            float pCurTime = PhantomUtil.PhantomGetTimeMS();
            StartAllWildAnimations(GetAppropriateReelSet());
            if (!bInstaSpinsEnabled)
            {
                pSprite_Timer.QueueDummyAction(pCurTime, 10f);
            }
        }

        public override void UpdateBonus()
        {
            switch (GetCurrentBonusID())
            {
                case (int)ExoticButterflySlotGame.BonusType.HYDRA_BONUS_FS_INTRO:
                    {
                        UpdateFSIntroBonus();
                        break;
                    }
                case (int)ExoticButterflySlotGame.BonusType.HYDRA_BONUS_FS_TRANS_IN:
                    {
                        UpdateTransInBonus();
                        break;
                    }
                case (int)ExoticButterflySlotGame.BonusType.HYDRA_BONUS_FS_EXTRA_SPIN:
                    {
                        UpdateOneRespinBonus();
                        break;
                    }
                case (int)ExoticButterflySlotGame.BonusType.HYDRA_BONUS_FS_ADD_BUTTERFLY_SYMBOLS:
                    {
                        UpdateButterflyCreationBonus();
                        break;
                    }
                case (int)ExoticButterflySlotGame.BonusType.HYDRA_BONUS_FS_TRANS_OUT:
                    {
                        UpdateTransOutBonus();
                        break;
                    }
                case (int)ExoticButterflySlotGame.BonusType.HYDRA_BONUS_SHOW_BONUS_GUARANTEE:
                    {
                        UpdateShowBonusGuaranteeBonus();
                        break;
                    }
                case (int)ExoticButterflySlotGame.BonusType.HYDRA_BONUS_START_WINING_WILDS_ANIMATION:
                    {
                        UpdateStartWildsAnimationBonus();
                        break;
                    }
            }//End switch
        }

        private void UpdateStartWildsAnimationBonus()
        {
            // Leaves the round once the timer's queue is empty.
            if (pSprite_Timer.ActionsComplete())
            {
                // Jump to next bonus thing
                CheckPayoutStatus();
            }
        }

        #region Initial FS Game
        /// <summary>
        /// Schedules the intro on a timeline that starts now. The logo goes off, the winstack shows
        /// the bonus line, the spins text and award banner appear, and bells ring at once. The reel
        /// frame then shrinks to its minimum over duration d, and the countup starts at 3d, ticking
        /// once per spin. Finally the touch prompt pulses and the intro music starts. Example: d =
        /// 400 and 10 spins run the countup from 1200 to 2700.
        /// </summary>
        private void InitFSIntroBonus()
        {
            float pCurTime = PhantomUtil.PhantomGetTimeMS();

            if (!bInstaSpinsEnabled)
            {
                // Fade out Logo
                pSprite_Logo.QueueFade(pCurTime, pSprite_Logo.GetFadeLevel(), 0, 0);

                // Sets up Winstack
                pWinstack.SetVisibility(true);
                ((ExoticButterflyWinstack)pWinstack).SetBonusToDisplay(m_CurrentBonusStack.Last().line);

                pSprite_WinstackFreeSpinsText.QueueChangeText(pCurTime, "0");

                pSprite_WinstackFreeSpinsText.QueueFade(pCurTime, 0, 1, 0);
                pSprite_FreeSpinsAwarded.QueueFade(pCurTime, 0, 1, 0);

                // Start bell Sound
                pSprite_Sounds.QueuePlaySound(pCurTime, pAssetMap_Blade.pSample_Bells);

                // Scalre up reel frame to appropriate size
                BeginGlobalReelframeScaleFromCurrentScale(pCurTime, GetGlobalScaleMin(), GetDurationToScaleToSpecificAmount(GetGlobalScaleMin()));
                pCurTime += GetDurationToScaleToSpecificAmount(GetGlobalScaleMin());

                float fCountupDuration = GetFreeSpinCountupDuration(iNumBonusSymbolsLanded);
                // Queue countup to setup text
                pAccum_FSAwarded.Reset();
                pCurTime += GetDurationToScaleToSpecificAmount(GetGlobalScaleMin()) * 2;
                int iFreeSpins = GetNumberOfFreeSpinsAwarded();
                pAccum_FSAwarded.Add(iFreeSpins, fCountupDuration, pCurTime);

                int iTest;
                float pTimer = pCurTime;
                // The tick interval is the countup duration divided by the number of spins. Both
                // come from the same landed count, so each step is 150.
                float fTimeIncrement = fCountupDuration / iFreeSpins;
                for (iTest = 0; iTest < iFreeSpins; iTest++)
                {
                    pTimer += fTimeIncrement;
                    pSprite_Sounds.QueuePlaySound(pTimer, assetMap_HydraBase.pSample_menuup);
                }

                pCurTime += fCountupDuration;

                pSprite_TouchToStart.SetPulseFade(pCurTime, 0, 1, GetPaylineCycleInterval(), 0);

                pSprite_Sounds.QueuePlaySound(pCurTime, pAssetMap_ExoticButterfly.pSample_FSMusic_v4Intro, true);
            }
            if (!bInstaSpinsEnabled)
            {
                // The timer completes when the prompt starts. The intro itself still ends only on
                // a tap, in UpdateFSIntroBonus.
                pSprite_Timer.QueueDummyAction(pCurTime, 1);
            }
        }

        /// <summary>
        /// Allows 150 per awarded spin, so 8 spins give 1200.
        /// </summary>
        private float GetFreeSpinCountupDuration(int iNumBonusSymbols)
        {
            int iFreeSpins = ((ExoticButterflyMathModel)mathModel).GetNumberOfInitialFreeSpins(iNumBonusSymbols);
            float fTimeToCountUpEachFreeSpin = 150;

            return iFreeSpins * fTimeToCountUpEachFreeSpin;
        }

        /// <summary>
        /// Waits for a tap, or for insta-spins, then leaves the intro, cancels pending intro sounds
        /// and starts the transition visuals.
        /// </summary>
        private void UpdateFSIntroBonus()
        {
            pAccum_FSAwarded.Update();
            if (PhantomUtil.IsMouseButtonUp() || bInstaSpinsEnabled)
            {
                CheckPayoutStatus();

                pSprite_Sounds.ClearActionsQueue();
                FadeInTransInComponents();

                if (!bInstaSpinsEnabled)
                {
                    float pCurTime = PhantomUtil.PhantomGetTimeMS();
                    // If the free-spin loop is not already playing, it is started and the
                    // wild-feature and bangup samples are faded out.
                    if (!pAssetMap_ExoticButterfly.pSample_FSMusic10xOD_v2.IsPlaying())
                    {
                        pSprite_Sounds.QueuePlaySound(pCurTime, pAssetMap_ExoticButterfly.pSample_FSMusic10xOD_v2, true);
                        pSprite_Sounds.QueueFadeOutSound(pCurTime, 0f, pAssetMap_ExoticButterfly.pSample_WildFeature, false);
                        pSprite_Sounds.QueueFadeOutSound(pCurTime, 0f, pAssetMap_ExoticButterfly.pSample_FSBangup, false);
                    }

                    // Queues a 3428 delay on the sound sprite, which UpdateTransInBonus waits on
                    // before it checks the music.
                    pSprite_Sounds.QueueDummyAction(pCurTime + 3428, 1);
                }
            }
        }

        /// <summary>
        /// Hides the winstack and intro text at once. The logo and side panels fade over 1000,
        /// starting 500 from now. The transition animation starts now while the black box fades out
        /// over 2000, and after 2260 particle 0 travels between coordinates 81 and 82 over 2000.
        /// With insta-spins only the hiding and queue clearing happen.
        /// </summary>
        private void FadeInTransInComponents()
        {
            float pCurTime = PhantomUtil.PhantomGetTimeMS();

            float fTransOutDuration = 2000f;
            float fTransitionDuration = 2260f;
            float fButterflyAnimDuration = 2000f;

            pWinstack.SetVisibility(false);
            pSprite_WinstackFreeSpinsText.ClearActionsQueue();
            pSprite_FreeSpinsAwarded.ClearActionsQueue();
            pSprite_TouchToStart.ClearActionsQueue();

            if (!bInstaSpinsEnabled)
            {
                pSprite_WinstackFreeSpinsText.QueueFade(pCurTime, 1, 0, 0);
                pSprite_FreeSpinsAwarded.QueueFade(pCurTime, 1, 0, 0);
                pSprite_TouchToStart.EndPulseFade(0);

                pCurTime += 500;
                pSprite_Logo.QueueFade(pCurTime, 1, 0, 1000);
                pSprite_WinstackPanel.QueueFade(pCurTime, 1, 0, 1000);
                pSprite_LinesLeft.QueueFade(pCurTime, 1, 0, 1000);
                pSprite_LinesRight.QueueFade(pCurTime, 1, 0, 1000);
                // Puts the start time back, so the transition begins now rather than 500 later.
                pCurTime -= 500;

                pSprite_aeTransition.QueueFade(pCurTime, 0f, 1f, 0f);
                pSprite_aeTransition.QueueStartAnimation(pCurTime);
                pSprite_BlackBox.QueueFade(pCurTime, 1f, 0f, fTransOutDuration);

                pCurTime += fTransitionDuration;
                pSprites_AddingWildsParticle[0].QueueMove(pCurTime,
                                                          pAssetMap_ExoticButterfly.pCoords.GetMidPoint(81),
                                                          pAssetMap_ExoticButterfly.pCoords.GetMidPoint(82),
                                                          fButterflyAnimDuration);
                pSprites_AddingWildsParticle[0].QueueStartAnimation(pCurTime);
            }
        }

        /// <summary>
        /// Cross-fades from the intro music to the free-spin loop, bangup and wild-feature samples.
        /// </summary>
        private void InitTransInBonus()
        {
            float pCurTime = PhantomUtil.PhantomGetTimeMS();

            pSprite_Sounds.QueueFadeOutSound(pCurTime, 1, pAssetMap_ExoticButterfly.pSample_FSMusic_v4Intro, false);
            pSprite_Sounds.QueueFadeInSound(pCurTime, 1, pAssetMap_ExoticButterfly.pSample_FSMusic10xOD_v2, true, 100);
            pSprite_Sounds.QueueFadeInSound(pCurTime, 1, pAssetMap_ExoticButterfly.pSample_FSBangup, true, 0);
            pSprite_Sounds.QueueFadeInSound(pCurTime, 1, pAssetMap_ExoticButterfly.pSample_WildFeature, true, 0);
        }

        /// <summary>
        /// Keeps updating the reel-plate layer. Once the sound queue, including the delay queued in
        /// UpdateFSIntroBonus, has drained while the loop is silent, it starts free-spin music
        /// through the celebration manager. The round ends when the transition animation's actions
        /// are done.
        /// </summary>
        private void UpdateTransInBonus()
        {
            UpdateReelPlateLayer();

            if (pSprite_Sounds.ActionsComplete() && !pAssetMap_ExoticButterfly.pSample_FSMusic10xOD_v2.IsPlaying())
            {
                pSlotCelebrationManager.StartFreeSpinMusic();
            }
            if (pSprite_aeTransition.ActionsComplete())
            {
                ResetTransInGraphics();
                pSprite_Sounds.QueueFadeInSound(PhantomUtil.PhantomGetTimeMS(), 1, pAssetMap_ExoticButterfly.pSample_BellTree2, false, 100);
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Clears the transition's queue and hides it, so a later transition starts from a clean
        /// state.
        /// </summary>
        private void ResetTransInGraphics()
        {
            pSprite_aeTransition.ClearActionsQueue();
            pSprite_aeTransition.SetFadeLevel(0f);
        }
        #endregion

        #region Retrigger
        /// <summary>
        /// Runs when the extra-spin round starts. The spin itself is added in InitBonusTriggered,
        /// so only the total and the retrigger flag change here.
        /// </summary>
        private void InitOneRespinBonus()
        {
            bDidRetrigger = true;
            iFreeSpinsTotal++; 
        }

        private void UpdateOneRespinBonus()
        {
            CheckPayoutStatus();
        }
        #endregion

        #region Add Wilds Special
        /// <summary>
        /// True for the plain wild, the white butterfly and both golden wilds; a butterfly run
        /// leaves these positions as they are.
        /// </summary>
        private bool ShouldSymbolNotBeChanged(HydraReelSet pSet, int iReelID, int iRowID)
        {
            int iSymImageIndex = pSet.GetSymbolImageIndex(iReelID, iRowID);
            return ((iSymImageIndex == (int)Symbol.HYDRA_SYMBOL_WILD) ||
                    (iSymImageIndex == (int)Symbol.HYDRA_SYMBOL_FS_WHITE_BUTTERFLY) ||
                    (iSymImageIndex == (int)Symbol.HYDRA_SYMBOL_FS_GW_ADDING_WILDS) ||
                    (iSymImageIndex == (int)Symbol.HYDRA_SYMBOL_FS_GOLDEN_WILD));
        }

        /// <summary>
        /// For every row whose last-reel symbol is a golden wild of either kind, and whose earlier
        /// reels hold at least one changeable symbol, a butterfly flies from the last reel to reel
        /// 0. Along that row, each changeable symbol is covered with a blank and a "wild added"
        /// animation, one reel at a time, and its position is saved for
        /// UpdateButterflyCreationBonus to convert. If no row qualifies, the method returns before
        /// queuing anything.
        /// </summary>
        private void InitButterflyCreationBonus()
        {
            float pCurTime = PhantomUtil.PhantomGetTimeMS();
            HydraReelSet pSet = pListReelSets[GetAppropriateReelSet()];

            PhantomArrayList<bool> pList_SymbolsChangedInFirstReel = new PhantomArrayList<bool>();
            float fDurationForButterflyAnimToGoAcross = 2000f;

            // Haven't changed the first symbol
            pList_SymbolsChangedInFirstReel.Add(false);

            // Stop payline cycle, stop all animations
            pSet.EndPaylineCycle(true);
            StopAllWildAnimations(GetAppropriateReelSet());

            // Get all rows on last reel with special Wild symbols
            pList_ChangedRowOverlays = new PhantomArrayList<int>();
            int iReelID = pSet.GetNumberOfReels() - 1;
            int iRowID;
            // Overlays start once the reel frame would have shrunk from its current scale to the
            // minimum.
            float pSpecialWildCurTime = pCurTime + GetDurationToScaleToSpecificAmount(GetGlobalScaleMin());
            for (iRowID = 1; iRowID <= pSet.GetNumberOfVisibleRowsForReel((int)iReelID); iRowID++)
            {
                bool butterflyWillChangeSym = false;
                if (pSet.GetSymbolImageIndex(iReelID, iRowID) == (int)Symbol.HYDRA_SYMBOL_FS_GOLDEN_WILD ||
                    pSet.GetSymbolImageIndex(iReelID, iRowID) == (int)Symbol.HYDRA_SYMBOL_FS_GW_ADDING_WILDS)
                {
                    // Suppose to be for each reel, go through to see if anything has to be changed... my guess is that this is inefficient
                    for (int j = 0; j < iReelID; j++)
                    {
                        // A single changeable symbol anywhere left of the wild, in the same row,
                        // is enough to mark that row.
                        butterflyWillChangeSym |= !ShouldSymbolNotBeChanged(pSet, j, (int)iRowID);
                    }
                }
                pList_SymbolsChangedInFirstReel.Add(butterflyWillChangeSym);
            }

            // If no symbols need to be changed, bail
            bool hasSymbolsToChange = false;
            for (iRowID = 0; iRowID < pList_SymbolsChangedInFirstReel.Size(); iRowID++)
            {
                hasSymbolsToChange |= pList_SymbolsChangedInFirstReel.At(iRowID);
            }
            if (!hasSymbolsToChange)
                return;

            if (!bInstaSpinsEnabled)
            {
                // Dims the reels to 0.6 over 500 and fades in the wind chimes and wild-feature
                // loops.
                pSprite_DarkReelOverlay.QueueFade(pCurTime, 0, (.6f), 500);
                pSprite_Sounds.QueueFadeInSound(pCurTime, 10, pAssetMap_ExoticButterfly.pSample_WindChimesEdit, true, 100);
                pSprite_Sounds.QueueFadeInSound(pCurTime, 10, pAssetMap_ExoticButterfly.pSample_WildFeature, true, 100);
            }

            // Create Aequus Comps and particles
            int k = 1;
            for (iRowID = 1; iRowID <= pSet.GetNumberOfVisibleRowsForReel((int)iReelID); iRowID++)
            {
                if (pList_SymbolsChangedInFirstReel.At(k))
                {
                    pList_ChangedRowOverlays.Add((int)iRowID);
                    // The overlay and particle arrays are indexed by row ID directly, which their
                    // sizing allows.
                    pSprites_aeBlueAddingWildsOverlay[iRowID].SetFadeLevel(1f);

                    // Hide the sym in the fifth reel that is changing
                    pSet.GetHydraSymbolImage(4, (int)iRowID).SetVisibility(false);
                    if (!bInstaSpinsEnabled)
                    {
                        pSprites_aeBlueAddingWildsOverlay[iRowID].QueueStartAnimation(pSpecialWildCurTime);
                    }
                }
                k++;
            }

            iReelID = 4;
            for (iRowID = 1; iRowID <= pSet.GetNumberOfVisibleRowsForReel((int)iReelID); iRowID++)
            {
                if (pList_SymbolsChangedInFirstReel.At(iRowID) && !bInstaSpinsEnabled)
                {
                    // Each marked row's particle flies from the last reel to reel 0 over 2000.
                    pSprites_AddingWildsParticle[iRowID].QueueMove(pCurTime,
                                                                GetSymbolMidPosition(pSet.GetReelSetID(), iReelID, iRowID),
                                                                GetSymbolMidPosition(pSet.GetReelSetID(), 0, iRowID),
                                                                fDurationForButterflyAnimToGoAcross);
                    pSprites_AddingWildsParticle[iRowID].QueueStartAnimation(pCurTime);
                }
            }

            pCurTime += 500;

            // Do this for each reel (going from n - 2 to 0)
            for (iReelID = pSet.GetNumberOfReels() - 2; iReelID >= 0; iReelID--)
            {
                for (iRowID = 1; iRowID <= pSet.GetNumberOfVisibleRowsForReel((int)iReelID); iRowID++)
                {
                    if (pList_ChangedRowOverlays.Contains(iRowID) && !ShouldSymbolNotBeChanged(pSet, iReelID, iRowID))
                    {
                        if (!bInstaSpinsEnabled)
                        {
                            pSprites_BlankSymbols[iReelID][iRowID].QueueFade(pCurTime, 0, 1, 600);
                            // Resets the animation to its first frame, so a position that changed
                            // in an earlier run plays from the start.
                            pSprites_AddingWildsAnim[iReelID][iRowID].SetCurrentTile(0);
                            pSprites_AddingWildsAnim[iReelID][iRowID].QueueFade(pCurTime, 0, 1, 0);
                            pSprites_AddingWildsAnim[iReelID][iRowID].QueueStartAnimation(pCurTime);
                        }
                        // The position is recorded even with insta-spins, so the symbol still
                        // changes without the animation.
                        pList_SymbolPositionsToChange.Add(new SlotSymbolPosition(iReelID, iRowID));
                    }
                }
                pCurTime += 500;
            }

            if (!bInstaSpinsEnabled)
            {
                pSprite_Timer.QueueDummyAction(pCurTime, 1f);
            }
        }

        /// <summary>
        /// Once every blank and "wild added" sprite has finished, it restores the last reel and
        /// hides the overlays. It then turns each saved position into a white butterfly, both on
        /// the reel set and in the math model's reel positions, clears the lists, fades out the
        /// dimming and sounds, and ends the round.
        /// </summary>
        private void UpdateButterflyCreationBonus()
        {
            float pCurTime = PhantomUtil.PhantomGetTimeMS();
            if (AreAllButterflyCreationAnimationsComplete())
            {
                HydraReelSet pSet = pListReelSets.At(GetAppropriateReelSet());

                // Make last column symbols visible again
                for (int iRowID = 1; iRowID < 5; iRowID++)
                {
                    pSet.GetHydraSymbolImage(4, iRowID).SetVisibility(true);
                }
                for (int k = 0; k < pSprites_aeBlueAddingWildsOverlay.Length; k++)
                {
                    pSprites_aeBlueAddingWildsOverlay[k].SetFadeLevel(0f);
                }

                // Change all symbols that need to be changed
                for (int k = 0; k < pList_SymbolPositionsToChange.Size(); k++)
                {
                    SlotSymbolPosition pSymbol = pList_SymbolPositionsToChange.At(k);
                    pSet.SetSymbolType((int)pSymbol.reel, (int)pSymbol.row, (int)Symbol.HYDRA_SYMBOL_FS_WHITE_BUTTERFLY);

                    (mathModel as ExoticButterflyMathModel).ChangeFSButterflySymbolsOnReels(pSet.GetAllReelPositions(), (int)pSymbol.reel, (int)pSymbol.row);
                }
                pList_SymbolPositionsToChange.Clear();
                pList_FSButterflyOverlays.Clear();

                if (!bInstaSpinsEnabled)
                {
                    pSprite_DarkReelOverlay.QueueFadeFromCurrent(pCurTime, 0, 500);
                    pAssetMap_ExoticButterfly.pSample_WindChimesEdit.SetFadeOut(500);
                    pAssetMap_ExoticButterfly.pSample_WildFeature.SetFadeOut(500);
                }
                ClearAllButterflyCreationAnims();

                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Checks reels 0–4, rows 1–4. The first unfinished sprite breaks the inner loop, and the
        /// flag then ends the outer one.
        /// </summary>
        private bool AreAllButterflyCreationAnimationsComplete()
        {

            bool bReturnVal = true;
            for (int row = 0; row < 5 && bReturnVal == true; row++)
            {
                for (int column = 1; column < 5; column++)
                {
                    if (!pSprites_AddingWildsAnim[row][column].ActionsComplete() ||
                        !pSprites_BlankSymbols[row][column].ActionsComplete())
                    {
                        bReturnVal = false;
                        break;
                    }
                }
            }

            return bReturnVal;
        }

        /// <summary>
        /// Hides all 25 sprites in each grid, including row 0 entries that are never animated.
        /// </summary>
        private void ClearAllButterflyCreationAnims()
        {
            for (int row = 0; row < 5; row++)
            {
                for (int column = 0; column < 5; column++)
                {
                    pSprites_AddingWildsAnim[row][column].SetFadeLevel(0f);
                    pSprites_BlankSymbols[row][column].SetFadeLevel(0f);
                }
            }
        }
        #endregion

        #region Transition Out
        /// <summary>
        /// Decides the bonus guarantee when free spins end and tells the winstack whether to show
        /// it.
        /// </summary>
        protected override void InitFSTransOut()
        {
            base.InitFSTransOut();

            bUseBonusGuarantee = UseBonusGuarantee();

            if (pWinstack != null)
            {
                pWinstack.SetBonusGuaranteeShouldAppear(bUseBonusGuarantee);
                pSprite_Logo.SetFadeLevel(0f);
            }
        }

        /// <summary>
        /// After the timer finishes, it broadcasts special events 22 and 23, fades the winstack and
        /// line panels back in, hides the logo and ends the round.
        /// </summary>
        private void UpdateTransOutBonus()
        {
            if (pSprite_Timer.ActionsComplete())
            {
                float pCurTime = PhantomUtil.PhantomGetTimeMS();

                SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(22, 1));
                SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(23, 1));
                Debug.Log("Achievement Broadcast: #22 Complete 15 Bonus Rounds Special Event, ID = 22, Incr = 1");
                Debug.Log("Achievement Broadcast: #23 Complete 30 Bonus Rounds Special Event, ID = 23, Incr = 1");

                if (!bInstaSpinsEnabled)
                {

                    // Fade winstack panels back in
                    pSprite_WinstackPanel.QueueFade(pCurTime, 0f, 1, 0);
                    pSprite_LinesLeft.QueueFade(pCurTime, 0f, 1, 0);
                    pSprite_LinesRight.QueueFade(pCurTime, 0f, 1, 0);
                }

                pSprite_Logo.SetFadeLevel(0f);

                CheckPayoutStatus();
            }
        }
        #endregion

        #region Show Bonus Guarantee
        /// <summary>
        /// Shows the guarantee art for 2500 and waits on the timer. When no guarantee applies, it
        /// ends the round at once.
        /// </summary>
        private void InitShowBonusGuaranteeBonus()
        {
            if (UseBonusGuarantee() == true)
            {
                float pCurTime = PhantomUtil.PhantomGetTimeMS();
                float fDurationToShowText = 2500;

                ShowBonusGuaranteeAsset(pCurTime, fDurationToShowText);
                if (!bInstaSpinsEnabled)
                {
                    pSprite_Timer.QueueDummyAction(pCurTime + fDurationToShowText, 1f);
                }
            }
            else
            {
                // Do nothing - transition IMMEDIATELY out of this bonus
                CheckPayoutStatus();
            }
        }

        private void UpdateShowBonusGuaranteeBonus()
        {
            if (pSprite_Timer.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }
        #endregion
        #endregion

        #region Special Transition Stuff
        /// <summary>
        /// Sets the frame that is not globally scaling to the minimum global scale, then fades the
        /// logo in unless insta-spins are on.
        /// </summary>
        public override void FadeToFreeSpinReelPlate(float fDuration)
        {
            base.FadeToFreeSpinReelPlate(fDuration);

            float pCurTime = PhantomUtil.PhantomGetTimeMS();
            GetNonGlobalScalingReelframeSprite().SetScale(GetGlobalScaleMin());
            if (!bInstaSpinsEnabled)
            {
                pSprite_Logo.QueueFade(pCurTime, 0, 1, 0);
            }
        }

        public override void FadeBackToBaseReelPlate(float fDuration)
        {
            // Always asks base for an instant return, whatever fDuration is passed.
            base.FadeBackToBaseReelPlate(0);
            GetNonGlobalScalingReelframeSprite().SetScale(GetGlobalScaleMin());
        }

        public override void UpdateFreeSpinsTriggeredState()
        {
            // The elapsed time is measured before base runs. Once the trigger wait is over, the
            // base frame is hidden and the free-spins frame shown.
            bool bTimeElapsed = (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer) > m_CurrentBonusStack.Last().fTimeToShowTriggered;
            base.UpdateFreeSpinsTriggeredState();
            if (bTimeElapsed)
            {
                pSprite_BaseReelFrame.SetFadeLevel(0f);
                pSprite_FSReelFrame.SetFadeLevel(1f);
            }

            // Free-spins reel probabilities are applied again on every update of this state.
            mathModel.ResetReelProbs(true);
        }

        public override void UpdateTransitionOutOfFreeSpinMode()
        {
            // GetTransitionOutOfFreeSpinModeDuration returns 0, so any positive elapsed time swaps
            // the frames back and queues the non-looping free-spin music; insta-spins use 5
            // instead.
            float fAmountOfTimeToTransitionOut = GetTransitionOutOfFreeSpinModeDuration();
            if (bInstaSpinsEnabled)
            {
                fAmountOfTimeToTransitionOut = 5f;
            }

            bool bTimeElapsed = (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer) > fAmountOfTimeToTransitionOut;
            base.UpdateTransitionOutOfFreeSpinMode();
            if (bTimeElapsed)
            {
                pSprite_BaseReelFrame.SetFadeLevel(1f);
                pSprite_FSReelFrame.SetFadeLevel(0f);

                pSprite_Sounds.QueueFadeInSound(PhantomUtil.PhantomGetTimeMS(), 10, pAssetMap_ExoticButterfly.pSample_FSMusicNoLoop, false, 100);
            }

            // Base reel probabilities are applied again on every update of this state.
            mathModel.ResetReelProbs(false);
        }
        #endregion

        #region Main->FS Transition
        protected override int GetNumberOfRetriggerSpinsAwarded()
        {
            // Each extra-spin round adds exactly one free spin.
            return 1;
        }
        protected override float GetTransitionOutOfFreeSpinModeDuration()
        {
            return 0;
        }

        /// <summary>
        /// Switches to free spins: removes wilds from the free-spin reel probabilities, sets the
        /// guarantee offset, makes the free-spins set the active and visible one, and randomizes
        /// its reels.
        /// </summary>
        public override void CalibrateFreeSpins()
        {
            base.CalibrateFreeSpins();

            ((ExoticButterflyMathModel)mathModel).SetFreeSpinReelProbsToRemoveWilds();

            // The offset is the bonus symbol's pay for the landed count times the total bet. A pay
            // of 2 at a total bet of 40 gives 80.
            long bonusGuarantee = pSymbols_Main[(int)Symbol.HYDRA_SYMBOL_BONUS].GetSymbolPay(iNumBonusSymbolsLanded) * GetTotalBetAmount(false);
            SetBonusGuaranteeOffset(bonusGuarantee);

            pListReelSets.At((int)Set.BASE).SetIsActive(false);
            pListReelSets.At((int)Set.BASE).SetIsVisible(false);
            pListReelSets.At((int)Set.FS).SetIsActive(true);
            pListReelSets.At((int)Set.FS).SetIsVisible(true);

            pListReelSets.At((int)Set.FS).RandomizeReels();
            pList_BonusSymbols.Clear();
        }
        #endregion

        #region FS->Main Transition
        /// <summary>
        /// Makes the base set live again and stops the free-spin loops outright, after queuing a
        /// fade and the closing music.
        /// </summary>
        public override void CalibrateNormalSpins()
        {
            base.CalibrateNormalSpins();

            float pCurTime = PhantomUtil.PhantomGetTimeMS();

            pListReelSets.At((int)Set.BASE).SetIsActive(true);
            pListReelSets.At((int)Set.BASE).SetIsVisible(true);
            pListReelSets.At((int)Set.FS).SetIsActive(false);
            pListReelSets.At((int)Set.FS).SetIsVisible(false);

            if (!bInstaSpinsEnabled)
            {
                pSprite_Sounds.QueueFadeOutSound(pCurTime, 200, pAssetMap_ExoticButterfly.pSample_FSMusic10xOD_v2, false);
                pSprite_Sounds.QueuePlaySound(pCurTime, pAssetMap_ExoticButterfly.pSample_FSMusicNoLoop, false);
            }

            pAssetMap_ExoticButterfly.pSample_FSMusic10xOD_v2.Stop();
            pAssetMap_ExoticButterfly.pSample_FSBangup.Stop();
            pAssetMap_ExoticButterfly.pSample_WildFeature.Stop();
        }
        #endregion

        #region Payline Payout Processing - Override to add bonus guarantee in
        /// <summary>
        /// When the guarantee applies, the free-spin win is raised so that win plus offset equals
        /// ten times the total bet: a total bet of 40 and an offset of 80 give 400 − 80 = 320. The
        /// line is always added to reel set 0.
        /// </summary>
        protected override void AddFreeSpinWinInfoToRelevantPaylineList(WinningLineInfo line)
        {
            if (UseBonusGuarantee() == true)
            {
                m_i64FreeSpinWinAmount = ((10 * GetTotalBetAmount(false)) - i64BonusGuaranteeOffset);
            }
            line.creditsWon = m_i64FreeSpinWinAmount;
            line.text = GetFreeSpinsPaidText(line.creditsWon);

            pListReelSets[0].AddWinningLine(line);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Queues an instant fade-in at the start time and an instant fade-out fDurationToShow
        /// later.
        /// </summary>
        private void ShowBonusGuaranteeAsset(float fTimeToStartShowing, float fDurationToShow)
        {
            pSprite_BonusGuarantee.QueueFade(fTimeToStartShowing, 0, 1, 0);
            fTimeToStartShowing += fDurationToShow;
            pSprite_BonusGuarantee.QueueFade(fTimeToStartShowing, 1, 0, 0);
        }

        protected override SlotEventTypes GetSlotEventToTriggerReelFrameScaledown()
        {
            // The reel frame scales down when a spin ends.
            return SlotEventTypes.SPIN_ENDED;
        }

        protected override SlotEventTypes GetSlotEventToTriggerReelFrameScaleup()
        {
            // The reel frame scales back up when a spin starts.
            return SlotEventTypes.SPIN_STARTED;
        }

        // Override is so global reelplate thingy doesn't scale during base game. pain in the asss
        protected override void HandleBeginGlobalScaledown(SlotEvent se)
        {
            // The base scale-down runs only outside free spins.
            if (!m_bDoingFreeSpins)
            {
                base.HandleBeginGlobalScaledown(se);
            }
        }
        #endregion

        #region Draw Methods

        /// <summary>
        /// Ticks every sprite this class queues actions on, including the sound and timer sprites
        /// whose queues the bonus rounds poll.
        /// </summary>
        protected override void UpdateSprites()
        {
            base.UpdateSprites();

            pSprite_Timer.Update();
            pSprite_Logo.Update();
            pSprite_TouchToStart.Update();
            pSprite_WinstackFreeSpinsText.Update();
            pSprite_FreeSpinsAwarded.Update();
            pSprite_Sounds.Update();
            pSprite_aeTransition.Update();
            pSprite_BonusGuarantee.Update();
            pSprite_BlackBox.Update();
            pSprite_DarkReelOverlay.Update();

            int i, j;
            for (i = 0; i < pSprites_aeBlueAddingWildsOverlay.Length; i++)
            {
                pSprites_aeBlueAddingWildsOverlay[i].Update();
            }
            for (i = 0; i < pList_FSButterflyOverlays.Size(); i++)
            {
                pList_FSButterflyOverlays.At(i).Update();
            }
            for (i = 0; i < 5; i++)
            {
                pSprites_AddingWildsParticle[i].Update();
                for (j = 0; j < 5; j++)
                {
                    pSprites_BlankSymbols[i][j].Update();
                    pSprites_AddingWildsAnim[i][j].Update();
                }
            }
        }

        // Render Layers
        public override void RenderPreSymbolLayer()
        {
            // The draw order sets the stacking: panels, winstack, logo and intro text, guarantee
            // art, then the dimming overlay clipped to rect 14, and the globally scaling reel
            // frame last.
            base.RenderPreSymbolLayer();

            pSprite_WinstackPanel.Draw();
            pSprite_LinesLeft.Draw();
            pSprite_LinesRight.Draw();

            pWinstack.Draw();

            pSprite_Logo.Draw();
            pSprite_WinstackFreeSpinsText.Draw();
            pSprite_FreeSpinsAwarded.Draw();
            pSprite_TouchToStart.Draw();

            pSprite_BonusGuarantee.Draw();

            DrawUtils.SetClipRect(pAssetMap_ExoticButterfly.pCoords.GetRect(14));
            pSprite_DarkReelOverlay.Draw();
            DrawUtils.UnSetClipRect();

            DrawGlobalReelframeScalingSprite();
        }

        public override void RenderSymbolOverlayLayer()
        {
            // Draws above the symbols: bonus symbols again during the intro only, blank covers for
            // rows 1–4, the dimming overlay once more, and the golden-wild overlays on top.
            base.RenderSymbolOverlayLayer();

            int i;
            for (i = 0; i < pList_BonusSymbols.Size(); i++)
            {
                if (GetCurrentBonusID() == (int)BonusType.HYDRA_BONUS_FS_INTRO)
                {
                    pList_BonusSymbols.At(i).Draw(pList_BonusSymbols.At(i).GetRenderTransform());
                }
            }

            for (i = 0; i < 5; i++)
            {
                for (int j = 1; j < 5; j++)
                {
                    pSprites_BlankSymbols[i][j].Draw();
                }
            }

            DrawUtils.SetClipRect(pAssetMap_ExoticButterfly.pCoords.GetRect(14));
            pSprite_DarkReelOverlay.Draw();
            DrawUtils.UnSetClipRect();

            for (i = 0; i < pSprites_aeBlueAddingWildsOverlay.Length; i++)
            {
                pSprites_aeBlueAddingWildsOverlay[i].Draw();
            }
        }

        public override void RenderGameOverlay()
        {
            // The topmost layer: the black box and transition, then the "wild added" animations
            // and particles above them.
            base.RenderGameOverlay();

            pSprite_BlackBox.Draw();
            pSprite_aeTransition.Draw();

            for (int i = 0; i < 5; i++)
            {
                for (int j = 1; j < 5; j++)
                {
                    pSprites_AddingWildsAnim[i][j].Draw();
                }
                pSprites_AddingWildsParticle[i].Draw();
            }
        }
        #endregion

        #region Private Methods - Get Coords
        private PhantomSprite GetNonGlobalScalingReelframeSprite()
        {
            // Returns the frame opposite to GetGlobalReelframeScalingSprite: the base frame during
            // free spins and the free-spins frame otherwise.
            return m_bDoingFreeSpins ? pSprite_BaseReelFrame : pSprite_FSReelFrame;
        }

        private PhantomRect GetClipRectForReelOnSet(int iSetID, int iReelID)
        {
            // Both reel sets share the same clip rects, and reel IDs outside 0–4 get an empty
            // rect.
            switch (iReelID)
            {
                case 0:
                    return pAssetMap_ExoticButterfly.pCoords.GetRect((int)ReelClipRects.REEL_COORD_INDEX_RECT_1);
                case 1:
                    return pAssetMap_ExoticButterfly.pCoords.GetRect((int)ReelClipRects.REEL_COORD_INDEX_RECT_2);
                case 2:
                    return pAssetMap_ExoticButterfly.pCoords.GetRect((int)ReelClipRects.REEL_COORD_INDEX_RECT_3);
                case 3:
                    return pAssetMap_ExoticButterfly.pCoords.GetRect((int)ReelClipRects.REEL_COORD_INDEX_RECT_4);
                case 4:
                    return pAssetMap_ExoticButterfly.pCoords.GetRect((int)ReelClipRects.REEL_COORD_INDEX_RECT_5);
                default:
                    return new PhantomRect(0, 0, 0, 0);
            }
        }

        private PhantomRect GetWinStackGridRects(int iReelID)
        {
            // Returns the winstack grid rect for a reel; reel IDs outside 0–4 get an empty rect.
            switch (iReelID)
            {
                case 0:
                    return pAssetMap_ExoticButterfly.pCoords.GetRect((int)ReelClipRects.WINSTACK_REEL_REF_1);
                case 1:
                    return pAssetMap_ExoticButterfly.pCoords.GetRect((int)ReelClipRects.WINSTACK_REEL_REF_2);
                case 2:
                    return pAssetMap_ExoticButterfly.pCoords.GetRect((int)ReelClipRects.WINSTACK_REEL_REF_3);
                case 3:
                    return pAssetMap_ExoticButterfly.pCoords.GetRect((int)ReelClipRects.WINSTACK_REEL_REF_4);
                case 4:
                    return pAssetMap_ExoticButterfly.pCoords.GetRect((int)ReelClipRects.WINSTACK_REEL_REF_5);
                default:
                    return new PhantomRect(0, 0, 0, 0);
            }
        }

        private PhantomRect GetWinStackBonusGridRects(int iReelID)
        {
            // Returns the winstack bonus rect for a reel; reel IDs outside 0–4 get an empty rect.
            switch (iReelID)
            {
                case 0:
                    return pAssetMap_ExoticButterfly.pCoords.GetRect((int)ReelClipRects.WINSTACK_REEL_BONUS_REF_1);
                case 1:
                    return pAssetMap_ExoticButterfly.pCoords.GetRect((int)ReelClipRects.WINSTACK_REEL_BONUS_REF_2);
                case 2:
                    return pAssetMap_ExoticButterfly.pCoords.GetRect((int)ReelClipRects.WINSTACK_REEL_BONUS_REF_3);
                case 3:
                    return pAssetMap_ExoticButterfly.pCoords.GetRect((int)ReelClipRects.WINSTACK_REEL_BONUS_REF_4);
                case 4:
                    return pAssetMap_ExoticButterfly.pCoords.GetRect((int)ReelClipRects.WINSTACK_REEL_BONUS_REF_5);
                default:
                    return new PhantomRect(0, 0, 0, 0);
            }
        }

        /// <summary>
        /// Maps reel 0–4 and slot 0–3 to a mini-symbol midpoint; any other pair returns (0, 0).
        /// </summary>
        private PhantomPoint GetCoordForMiniReel(int iReel, int iRow)
        {
            if (iReel == 0)
            {
                switch (iRow)
                {
                    case 0:
                        return pAssetMap_ExoticButterfly.pCoords.GetMidPoint((int)MiniReelMidPoint.MINIREEL_MID_1_UP);
                    case 1:
                        return pAssetMap_ExoticButterfly.pCoords.GetMidPoint((int)MiniReelMidPoint.MINIREEL_MID_1_DOWN);
                    case 2:
                        return pAssetMap_ExoticButterfly.pCoords.GetMidPoint((int)MiniReelMidPoint.MINIREEL_MID_1_MIDDLE);
                    case 3:
                        return pAssetMap_ExoticButterfly.pCoords.GetMidPoint((int)MiniReelMidPoint.MINIREEL_MID_1_SPECIAL);
                }
            }

            if (iReel == 1)
            {
                switch (iRow)
                {
                    case 0:
                        return pAssetMap_ExoticButterfly.pCoords.GetMidPoint((int)MiniReelMidPoint.MINIREEL_MID_2_UP);
                    case 1:
                        return pAssetMap_ExoticButterfly.pCoords.GetMidPoint((int)MiniReelMidPoint.MINIREEL_MID_2_DOWN);
                    case 2:
                        return pAssetMap_ExoticButterfly.pCoords.GetMidPoint((int)MiniReelMidPoint.MINIREEL_MID_2_MIDDLE);
                    case 3:
                        return pAssetMap_ExoticButterfly.pCoords.GetMidPoint((int)MiniReelMidPoint.MINIREEL_MID_2_SPECIAL);
                }
            }

            if (iReel == 2)
            {
                switch (iRow)
                {
                    case 0:
                        return pAssetMap_ExoticButterfly.pCoords.GetMidPoint((int)MiniReelMidPoint.MINIREEL_MID_3_UP);
                    case 1:
                        return pAssetMap_ExoticButterfly.pCoords.GetMidPoint((int)MiniReelMidPoint.MINIREEL_MID_3_DOWN);
                    case 2:
                        return pAssetMap_ExoticButterfly.pCoords.GetMidPoint((int)MiniReelMidPoint.MINIREEL_MID_3_MIDDLE);
                    case 3:
                        return pAssetMap_ExoticButterfly.pCoords.GetMidPoint((int)MiniReelMidPoint.MINIREEL_MID_3_SPECIAL);
                }
            }

            if (iReel == 3)
            {
                switch (iRow)
                {
                    case 0:
                        return pAssetMap_ExoticButterfly.pCoords.GetMidPoint((int)MiniReelMidPoint.MINIREEL_MID_4_UP);
                    case 1:
                        return pAssetMap_ExoticButterfly.pCoords.GetMidPoint((int)MiniReelMidPoint.MINIREEL_MID_4_DOWN);
                    case 2:
                        return pAssetMap_ExoticButterfly.pCoords.GetMidPoint((int)MiniReelMidPoint.MINIREEL_MID_4_MIDDLE);
                    case 3:
                        return pAssetMap_ExoticButterfly.pCoords.GetMidPoint((int)MiniReelMidPoint.MINIREEL_MID_4_SPECIAL);
                }
            }

            if (iReel == 4)
            {
                switch (iRow)
                {
                    case 0:
                        return pAssetMap_ExoticButterfly.pCoords.GetMidPoint((int)MiniReelMidPoint.MINIREEL_MID_5_UP);
                    case 1:
                        return pAssetMap_ExoticButterfly.pCoords.GetMidPoint((int)MiniReelMidPoint.MINIREEL_MID_5_DOWN);
                    case 2:
                        return pAssetMap_ExoticButterfly.pCoords.GetMidPoint((int)MiniReelMidPoint.MINIREEL_MID_5_MIDDLE);
                    case 3:
                        return pAssetMap_ExoticButterfly.pCoords.GetMidPoint((int)MiniReelMidPoint.MINIREEL_MID_5_SPECIAL);
                }
            }
            return new PhantomPoint(0f, 0f);
        }
        #endregion

        #region Overload Functions
        public override PhantomSample GetIntroMusic()
        {
            return pAssetMap_ExoticButterfly.pSample_EBSlotIntro;
        }

        protected override PhantomSprite GetGlobalReelframeScalingSprite()
        {
            // During free spins the free-spins frame scales; otherwise the base frame does.
            return m_bDoingFreeSpins ? pSprite_FSReelFrame : pSprite_BaseReelFrame;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Shape entry i gives reel i and row shape[i], so the shape {1,2,3,2,1} becomes (0,1),
        /// (1,2), (2,3), (3,2), (4,1).
        /// </summary>
        protected PhantomArrayList<SlotSymbolPosition> GetSlotSymbolPositionsForPayline(int iPaylineIndex)
        {
            PhantomArrayList<SlotSymbolPosition> iList_PaylinePositions = new PhantomArrayList<SlotSymbolPosition>();

            if (iPaylineIndex > -1)
            {
                int[][] aiPaylineShapes = pPaylineConfiguration.GetPaylineShapes();
                int[] aiPaylinePosition = aiPaylineShapes[iPaylineIndex];

                for (int i = 0; i < aiPaylinePosition.Length; i++)
                {
                    iList_PaylinePositions.Add(new SlotSymbolPosition(i, aiPaylinePosition[i]));
                }
            }

            return iList_PaylinePositions;
        }

        /// <summary>
        /// Returns 5 with insta-spins and 1000 otherwise; several waits and the renderer's rate are
        /// derived from this value.
        /// </summary>
        public override float GetPaylineCycleInterval()
        {
            return bInstaSpinsEnabled ? 5f : 1000f;
        }

        /// <summary>
        /// True when the free-spin win plus the offset is below ten times the total bet. With a bet
        /// of 40, an offset of 80 and a win of 250, 330 &lt; 400, so the guarantee applies.
        /// </summary>
        private bool UseBonusGuarantee()
        {
            return m_i64FreeSpinWinAmount + i64BonusGuaranteeOffset < (10 * GetTotalBetAmount(false));
        }
        #endregion

        #region Cheats

        /// <summary>
        /// <cheats>
        ///     Bonus Cheats:
        ///         Free Spin
        ///         Max Free Spins
        /// </cheats>
        /// </summary>
        protected override void InitCheatWindow()
        {
            // Registers the max free spins cheat and prepares trigger stops for the free-spin
            // cheat.
            base.InitCheatWindow();

            pCheatWindow.AddCustomCheat("Max Free Spins", CheatMaxFreeSpins, false);

            GenerateFreeSpinsTriggerReelStops();
        }

        /// <summary>
        /// For each of the five reels of the current set, picks a random stop that lands the bonus
        /// symbol, moves the reel there and sets the reels to use those stops.
        /// </summary>
        private void CheatMaxFreeSpins(ButtonEvent e)
        {
            int[][] iAllDesiredReelStops = new int[5][];
            iAllDesiredReelStops[0] = new int[1];
            iAllDesiredReelStops[1] = new int[1];
            iAllDesiredReelStops[2] = new int[1];
            iAllDesiredReelStops[3] = new int[1];
            iAllDesiredReelStops[4] = new int[1];
            HydraReelSet pSetToUse = pListReelSets.At(GetAppropriateReelSet());

            iAllDesiredReelStops[0][0] = pSetToUse.GetReel(0).GetRandomReelStopForDesiredLandingSymbol((int)Symbol.HYDRA_SYMBOL_BONUS);
            iAllDesiredReelStops[1][0] = pSetToUse.GetReel(1).GetRandomReelStopForDesiredLandingSymbol((int)Symbol.HYDRA_SYMBOL_BONUS);
            iAllDesiredReelStops[2][0] = pSetToUse.GetReel(2).GetRandomReelStopForDesiredLandingSymbol((int)Symbol.HYDRA_SYMBOL_BONUS);
            iAllDesiredReelStops[3][0] = pSetToUse.GetReel(3).GetRandomReelStopForDesiredLandingSymbol((int)Symbol.HYDRA_SYMBOL_BONUS);
            iAllDesiredReelStops[4][0] = pSetToUse.GetReel(4).GetRandomReelStopForDesiredLandingSymbol((int)Symbol.HYDRA_SYMBOL_BONUS);

            for (int i = 0; i < 5; i++)
            {
                pSetToUse.GetReel(i).SetReelPosition(iAllDesiredReelStops[i][0]);
            }

            pListReelSets.At(GetAppropriateReelSet()).CheatAllReels(iAllDesiredReelStops);
            pListReelSets.At(GetAppropriateReelSet()).SetReelsToCheat();
        }

        /// <summary>
        /// Builds cheat stops for every reel set in which a random 3 to 5 reels land a bonus symbol
        /// and the rest stop at random, then hands them to the free-spin cheat.
        /// </summary>
        private void GenerateFreeSpinsTriggerReelStops()
        {
            int[][][] iAllDesiredReelStops;
            int desiredIndex, j, i;

            // Unity's integer Random.Range excludes its upper bound, so this gives 3, 4 or 5.
            int numToProducedFreeSpins = Random.Range(3, 6);
            // The list grows for each reel set without being cleared, so a later set reads its
            // flags from the first entries of a longer shuffled list.
            PhantomArrayList<bool> iList_MakeItHappen = new PhantomArrayList<bool>();

            iAllDesiredReelStops = new int[pListReelSets.Size()][][];

            for (i = 0; i < iAllDesiredReelStops.Length; i++)
            {
                iAllDesiredReelStops[i] = new int[pListReelSets.At(i).GetNumberOfReels()][];
                for (j = 0; j < pListReelSets.At(i).GetNumberOfReels(); j++)
                {
                    // Create our 'necessary' list of Boolean values
                    if (j < numToProducedFreeSpins)
                        iList_MakeItHappen.Add(true);
                    else
                        iList_MakeItHappen.Add(false);

                    // Now, RIGGING!
                    for (desiredIndex = 7; desiredIndex < 31; desiredIndex++)
                        iList_MakeItHappen.Shuffle();
                }

                for (j = 0; j < pListReelSets.At(i).GetNumberOfReels(); j++)
                {
                    int iDesiredReelStop;

                    HydraSlotReel pReelToUse = pListReelSets.At(i).GetReel(j);

                    // A true flag lands the bonus symbol on that reel; a false flag takes any
                    // random stop.
                    if (iList_MakeItHappen.At(j))
                        iDesiredReelStop = pReelToUse.GetRandomReelStopForDesiredLandingSymbol((int)ExoticButterflySlotGame.Symbol.HYDRA_SYMBOL_BONUS);
                    else
                        iDesiredReelStop = pReelToUse.GetRandomReelStop();

                    iAllDesiredReelStops[i][j] = new int[1];
                    iAllDesiredReelStops[i][j][0] = iDesiredReelStop;
                }
            }

            pCheatWindow.ActivateFreeSpinCheat(iAllDesiredReelStops);
        }
        #endregion
    }
};
