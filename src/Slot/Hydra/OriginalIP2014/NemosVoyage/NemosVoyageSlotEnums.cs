/*
 * Gives the game's numeric IDs as constants, grouped by use: main and free-spin symbols, reel
 * positions, reel sets, depth-threshold groups, bonus IDs and small state machines, popups, and
 * layout coordinate indices. Most groups end with a COUNT constant one past their highest ID, and
 * code can size arrays with it, as the math class does with REEL_SET_COUNT. The main and free-spin
 * symbol IDs both start at 0 and overlap, so a symbol number only has meaning together with the
 * reels it appears on. Renumbering any value changes every array indexed by that group.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2014.NemosVoyage
{
    /// <summary>
    /// Contains only int constants and is used without creating an instance.
    /// </summary>
    public class NemosVoyageSlotEnums
    {
        /*****************
         Symbol Enums
         *****************/
        /* Main Symbols */
        public const int SYMBOL_WILD = 0;
        /// <summary>
        /// IDs 0 to 16 are the main symbols. All of them, along with the wild variants 17 to 22,
        /// get pays in NemosVoyageMathClass.InitSymbolPays.
        /// </summary>
        public const int SYMBOL_SQUID_1 = 1;
        public const int SYMBOL_SQUID_2 = 2;
        public const int SYMBOL_SQUID_3 = 3;
        public const int SYMBOL_SQUID_4 = 4;
        public const int SYMBOL_DIVER_1 = 5;
        public const int SYMBOL_DIVER_2 = 6;
        public const int SYMBOL_DIVER_3 = 7;
        public const int SYMBOL_DIVER_4 = 8;
        public const int SYMBOL_CAPTAIN = 9;
        public const int SYMBOL_PIRANHA = 10;
        public const int SYMBOL_WHALE = 11;
        public const int SYMBOL_SHARK = 12;
        public const int SYMBOL_SEXTANT = 13;
        public const int SYMBOL_MAP = 14;
        public const int SYMBOL_HARPOON = 15;
        public const int SYMBOL_BONUS = 16;

        /// <summary>
        /// The wild variants follow the bonus symbol, and InitSymbolPays gives each of them the
        /// same pays as SYMBOL_WILD.
        /// </summary>
        public const int SYMBOL_WILD_2X = 17;
        public const int SYMBOL_WILD_3X = 18;
        public const int SYMBOL_WILD_4X = 19;
        public const int SYMBOL_PRESSURIZED_WILD = 20;
        public const int SYMBOL_STACKED_WILD = 21;
        public const int SYMBOL_SUPER_STACKED_WILD = 22;

        /// <summary>
        /// These two symbols get no entry in InitSymbolPays. The math class holds pressure amounts
        /// named after them: 12 for increase and 25 for decrease.
        /// </summary>
        public const int SYMBOL_INCREASE_PRESSURE = 23;
        public const int SYMBOL_DECREASE_PRESSURE = 24;

        /// <summary>
        /// IDs 25 to 30 are the pressurized wild pieces named by position. InitSymbolPays gives
        /// them no pays.
        /// </summary>
        public const int SYMBOL_PRESSURIZED_WILD_TOP2 = 25;
        public const int SYMBOL_PRESSURIZED_WILD_TOP3 = 26;
        public const int SYMBOL_PRESSURIZED_WILD_TOP4 = 27;
        public const int SYMBOL_PRESSURIZED_WILD_MIDDLE_ONE = 28;
        public const int SYMBOL_PRESSURIZED_WILD_MIDDLE_TWO = 29;
        public const int SYMBOL_PRESSURIZED_WILD_BOT = 30;

        /// <summary>
        /// Equals the highest main ID (30) plus one, so an array of this length covers every main
        /// symbol.
        /// </summary>
        public const int SYMBOL_COUNT = 31;

        /* Free Spin Symbols */
        public const int SYMBOL_FS_WILD = 0;
        /// <summary>
        /// The free-spin IDs restart at 0. For example, 1 is both SYMBOL_SQUID_1 and
        /// SYMBOL_FS_SQUID_1. This set has eight squid and eight diver variants, where the main set
        /// has four of each.
        /// </summary>
        public const int SYMBOL_FS_SQUID_1 = 1;
        public const int SYMBOL_FS_SQUID_2 = 2;
        public const int SYMBOL_FS_SQUID_3 = 3;
        public const int SYMBOL_FS_SQUID_4 = 4;
        public const int SYMBOL_FS_SQUID_5 = 5;
        public const int SYMBOL_FS_SQUID_6 = 6;
        public const int SYMBOL_FS_SQUID_7 = 7;
        public const int SYMBOL_FS_SQUID_8 = 8;
        public const int SYMBOL_FS_DIVER_1 = 9;
        public const int SYMBOL_FS_DIVER_2 = 10;
        public const int SYMBOL_FS_DIVER_3 = 11;
        public const int SYMBOL_FS_DIVER_4 = 12;
        public const int SYMBOL_FS_DIVER_5 = 13;
        public const int SYMBOL_FS_DIVER_6 = 14;
        public const int SYMBOL_FS_DIVER_7 = 15;
        public const int SYMBOL_FS_DIVER_8 = 16;
        public const int SYMBOL_FS_CAPTAIN = 17;
        public const int SYMBOL_FS_PIRANHA = 18;
        public const int SYMBOL_FS_WHALE = 19;
        public const int SYMBOL_FS_SHARK = 20;
        public const int SYMBOL_FS_SEXTANT = 21;
        public const int SYMBOL_FS_MAP = 22;
        public const int SYMBOL_FS_HARPOON = 23;
        /// <summary>
        /// Each free-spin wild variant equals its base symbol plus this offset. SQUID_1 goes from 1
        /// to 24, DIVER_1 from 9 to 32 and HARPOON from 23 to 46. Inserting a base symbol would
        /// shift every wild ID and require a new offset.
        /// </summary>
        public const int WILD_FREE_SPIN_OFFSET = 23;
        public const int SYMBOL_FS_SQUID_1_WILD = 24;
        public const int SYMBOL_FS_SQUID_2_WILD = 25;
        public const int SYMBOL_FS_SQUID_3_WILD = 26;
        public const int SYMBOL_FS_SQUID_4_WILD = 27;
        public const int SYMBOL_FS_SQUID_5_WILD = 28;
        public const int SYMBOL_FS_SQUID_6_WILD = 29;
        public const int SYMBOL_FS_SQUID_7_WILD = 30;
        public const int SYMBOL_FS_SQUID_8_WILD = 31;
        public const int SYMBOL_FS_DIVER_1_WILD = 32;
        public const int SYMBOL_FS_DIVER_2_WILD = 33;
        public const int SYMBOL_FS_DIVER_3_WILD = 34;
        public const int SYMBOL_FS_DIVER_4_WILD = 35;
        public const int SYMBOL_FS_DIVER_5_WILD = 36;
        public const int SYMBOL_FS_DIVER_6_WILD = 37;
        public const int SYMBOL_FS_DIVER_7_WILD = 38;
        public const int SYMBOL_FS_DIVER_8_WILD = 39;
        public const int SYMBOL_FS_CAPTAIN_WILD = 40;
        public const int SYMBOL_FS_PIRANHA_WILD = 41;
        public const int SYMBOL_FS_WHALE_WILD = 42;
        public const int SYMBOL_FS_SHARK_WILD = 43;
        public const int SYMBOL_FS_SEXTANT_WILD = 44;
        public const int SYMBOL_FS_MAP_WILD = 45;
        public const int SYMBOL_FS_HARPOON_WILD = 46;

        /// <summary>
        /// Equals the highest free-spin ID (46) plus one.
        /// </summary>
        public const int SYMBOL_FS_COUNT = 47;

        /*****************
         Rule Enums
         *****************/
        public const int POSITION_REEL1 = 0;
        /// <summary>
        /// The five reel positions, 0 to 4, are the IDs in the full-reel-wild weight table, so
        /// GetFSFullReelWildReel returns one of them.
        /// </summary>
        public const int POSITION_REEL2 = 1;
        public const int POSITION_REEL3 = 2;
        public const int POSITION_REEL4 = 3;
        public const int POSITION_REEL5 = 4;
        public const int POSITION_COUNT = 5;

        /// <summary>
        /// Each feature takes two adjacent sets, descending at 2k and ascending at 2k+1. For
        /// example, pressurized wilds use 4 and 5.
        /// </summary>
        public const int REEL_SET_MAIN_DESCENDING = 0;
        public const int REEL_SET_MAIN_ASCENDING = 1;
        public const int REEL_SET_MULTIPLIER_WILDS_DESCENDING = 2;
        public const int REEL_SET_MULTIPLIER_WILDS_ASCENDING = 3;
        public const int REEL_SET_PRESSURIZED_WILDS_DESCENDING = 4;
        public const int REEL_SET_PRESSURIZED_WILDS_ASCENDING = 5;
        public const int REEL_SET_STACKED_WILDS_DESCENDING = 6;
        public const int REEL_SET_STACKED_WILDS_ASCENDING = 7;
        public const int REEL_SET_SUPER_STACKED_WILDS_DESCENDING = 8;
        public const int REEL_SET_SUPER_STACKED_WILDS_ASCENDING = 9;
        /// <summary>
        /// The free-spin set is loaded separately by CreateFreeSpinReelProbs. REEL_SET_COUNT (11)
        /// sizes the math class's reel-probability array.
        /// </summary>
        public const int REEL_SET_FREE = 10;
        public const int REEL_SET_COUNT = 11;

        /// <summary>
        /// The feature order matches the reel-set pairs, so group d sits beside reel sets 2d and
        /// 2d+1. Stacked wilds, for example, is group 3 with sets 6 and 7.
        /// </summary>
        public const int DEPTH_THRESHOLDS_REEL_SET_MAIN = 0;
        public const int DEPTH_THRESHOLDS_REEL_SET_MULTIPLIER_WILDS = 1;
        public const int DEPTH_THRESHOLDS_REEL_SET_PRESSURIZED_WILDS = 2;
        public const int DEPTH_THRESHOLDS_REEL_SET_STACKED_WILDS = 3;
        public const int DEPTH_THRESHOLDS_REEL_SET_SUPER_STACKED_WILDS = 4;
        public const int DEPTH_THRESHOLDS_REEL_SET_COUNT = 5;

        /// <summary>
        /// The bonus IDs run from 0 to 5, and BONUS_COUNT equals the highest ID plus one.
        /// </summary>
        public const int BONUS_TRANS_IN = 0;
        public const int BONUS_FREE_SPINS = 1;
        public const int BONUS_TRANS_OUT = 2;
        public const int BONUS_CLICK_TO_CONTINUE = 3;
        public const int BONUS_ASCENT_TRIGGERED = 4;
        public const int BONUS_PRESSURIZED_WILD = 5;
        public const int BONUS_COUNT = 6;

        /// <summary>
        /// The bonus states run from 0 to 3, and this group has no count constant.
        /// </summary>
        public const int STATE_BONUS_INITIAL = 0;
        public const int STATE_BONUS_SHOW_TALLY_SCREEN = 1;
        public const int STATE_BONUS_WAITING_FOR_CLICK = 2;
        public const int STATE_BONUS_END = 3;

        /// <summary>
        /// Three states for the depth and pressure mechanic: ascending, descending and paused.
        /// </summary>
        public const int STATE_DEPTH_PRESSURE_ASCENDING = 0;
        public const int STATE_DEPTH_PRESSURE_DESCENDING = 1;
        public const int STATE_DEPTH_PRESSURE_PAUSED = 2;

        /// <summary>
        /// Three states for the free-spin tentacle wild, numbered in their listed order.
        /// </summary>
        public const int STATE_FSTENTACLEWILD_INITIAL = 0;
        public const int STATE_FSTENTACLEWILD_MOVE_TENTACLE_UP = 1;
        public const int STATE_FSTENTACLEWILD_SPIN_REELS = 2;

        /// <summary>
        /// The popup IDs do not follow the order of the popup coordinate indices. Multiplier
        /// through super stacked map to 22 through 25, but resurface, popup 0, maps to 26.
        /// </summary>
        public const int POPUP_RESURFACE = 0;
        public const int POPUP_MULTIPLIER_WILDS = 1;
        public const int POPUP_PRESSURIZED_WILDS = 2;
        public const int POPUP_STACKED_WILDS = 3;
        public const int POPUP_SUPER_STACKED_WILDS = 4;
        public const int POPUP_COUNT = 5;

        /*****************
         Coordinate Enums
         *****************/
        /* Main */
        public const int COORDS_BaseReelPlate = 0;
        /// <summary>
        /// Coordinate indices run from 0 to 69 without gaps across all sections, and the main
        /// layout uses 0 to 36.
        /// </summary>
        public const int COORDS_ReelFrame = 1;
        /// <summary>
        /// The main reels are numbered in reverse, so MainReelN sits at 7 minus N: reel 5 is 2 and
        /// reel 1 is 6.
        /// </summary>
        public const int COORDS_MainReel5 = 2;
        public const int COORDS_MainReel4 = 3;
        public const int COORDS_MainReel3 = 4;
        public const int COORDS_MainReel2 = 5;
        public const int COORDS_MainReel1 = 6;
        public const int COORDS_MainSampleSymbol119x106 = 7;
        public const int COORDS_PressureGauge = 8;
        public const int COORDS_PressureGaugeNeedle = 9;
        public const int COORDS_Pressure = 10;
        /// <summary>
        /// The pressure arrows are also reversed, at 15 minus N: arrow 4 is 11 and arrow 1 is 14.
        /// </summary>
        public const int COORDS_PressureArrow4 = 11;
        public const int COORDS_PressureArrow3 = 12;
        public const int COORDS_PressureArrow2 = 13;
        public const int COORDS_PressureArrow1 = 14;
        public const int COORDS_DepthSub = 15;
        public const int COORDS_DepthSub_MaxDepth = 16;
        public const int COORDS_Logo = 17;
        public const int COORDS_NextIncrease = 18;
        public const int COORDS_ChangeWarning = 19;
        public const int COORDS_DoNotChangeButton = 20;
        public const int COORDS_ChangeButton = 21;
        public const int COORDS_MultiplierWildsPopUp = 22;
        public const int COORDS_PressurizedWildsPopUp = 23;
        public const int COORDS_StackedWildsPopUp = 24;
        public const int COORDS_SuperStackedWildsPopUp = 25;
        public const int COORDS_ResurfacePopUp = 26;
        public const int COORDS_MessageBar = 27;
        public const int COORDS_HelpButton = 28;
        public const int COORDS_CreditsMeter = 29;
        public const int COORDS_BetMeter = 30;
        public const int COORDS_WinMeter = 31;
        public const int COORDS_MainMessageBarFontRectLeft = 32;
        public const int COORDS_MainMessageBarFontRectRight = 33;
        public const int COORDS_BetFontRect = 34;
        public const int COORDS_CreditsFontRect = 35;
        public const int COORDS_MainWinMeterFontRect = 36;

        /* Free Spin */
        public const int COORDS_FSReelPlate = 37;
        /// <summary>
        /// The free-spin layout uses indices 37 to 59.
        /// </summary>
        public const int COORDS_Tentacle2 = 38;
        public const int COORDS_Tentacle1Back = 39;
        public const int COORDS_Squid = 40;
        public const int COORDS_Tentacle1Front = 41;
        public const int COORDS_DeepSeaMuckBackground = 42;
        public const int COORDS_FSReelFrame = 43;
        public const int COORDS_FSRightPipes = 44;
        public const int COORDS_FSMeter = 45;
        public const int COORDS_FSMessageBarFontRect = 46;
        public const int COORDS_FSWinFontRect = 47;
        /// <summary>
        /// The free-spin reels are reversed like the main reels, at 53 minus N: reel 5 is 48 and
        /// reel 1 is 52.
        /// </summary>
        public const int COORDS_FSReel5 = 48;
        public const int COORDS_FSReel4 = 49;
        public const int COORDS_FSReel3 = 50;
        public const int COORDS_FsReel2 = 51;
        public const int COORDS_FSReel1 = 52;
        public const int COORDS_MainSampleSymbol79x47 = 53;
        public const int COORDS_FSFullReelWild = 54;
        /// <summary>
        /// The tentacles run forward, at 54 plus N, so the tentacle for reel position p (0 to 4)
        /// sits at 55 plus p.
        /// </summary>
        public const int COORDS_FSTentacle1 = 55;
        public const int COORDS_FSTentacle2 = 56;
        public const int COORDS_FSTentacle3 = 57;
        public const int COORDS_FSTentacle4 = 58;
        public const int COORDS_FSTentacle5 = 59;

        /* Intro/Outro */
        public const int COORDS_IntroOutroBackground = 60;
        /// <summary>
        /// Indices 60 to 63 are the intro and outro screen, and 64 and 65 are the award screen.
        /// </summary>
        public const int COORDS_IntroWelcomeToSquid = 61;
        public const int COORDS_IntroGameDescription = 62;
        public const int COORDS_IntroGoodLuck = 63;

        public const int COORDS_AwardScreenPopUp = 64;
        public const int COORDS_AwardScreenFontRect = 65;

        /* Help */
        public const int COORDS_HelpPage = 66;
        /// <summary>
        /// The help screen uses indices 66 to 69.
        /// </summary>
        public const int COORDS_NextButton = 67;
        public const int COORDS_ReturnToGameButton = 68;
        public const int COORDS_BackButton = 69;

        /// <summary>
        /// Equals the highest coordinate index (69) plus one.
        /// </summary>
        public const int COORDS_COUNT = 70;
    }
}
