/*
 * Gathers the integer constants the game shares: reel set IDs, bonus trigger counts, bonus state
 * and sub-state IDs, pick option indices, symbol IDs, and offsets into render coordinate and layer
 * tables. Every member is a constant read through the type name, as CashWizardMathModel does with
 * REELSET_Base. Coordinate offsets are chained so each is one more than the one before. Layer
 * offsets restart at zero for each animation group and end in a COUNT entry that gives the group
 * size.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.CashWizard
{
    /// <summary>
    /// Although it inherits MonoBehaviour, the class declares only constants, and reading them
    /// needs no instance or scene object.
    /// </summary>
    public class CashWizardSlotEnums : MonoBehaviour
    {
        #region Reel Set Constants
        /// <summary>
        /// CashWizardMathModel.GetNextReelStop uses the main reel weights only for this ID; every
        /// other reel set ID gets the free reel weights.
        /// </summary>
        public const int REELSET_Base = 0;
        public const int REELSET_Free = 1;
        /// <summary>
        /// Number of reel set IDs above, matching the two reel probability keys, Main and Free,
        /// that the math model registers.
        /// </summary>
        public const int REELSET_Count = 2;
        #endregion

        #region Special Event Constants
        /// <summary>
        /// Its value differs from every bonus state and sub-state value in this class.
        /// </summary>
        public const int SPECIAL_EVENT_OneSecond = 1569076;
        #endregion

        #region Bonus Constants
        /// <summary>
        /// The math model's free spin award ignores the symbol count it is given, so any number of
        /// free game symbols that reaches this trigger earns the same 12 spins.
        /// </summary>
        public const int FREE_GAMES_SYMBOLS_TO_TRIGGER_FREE_SPINS = 3;
        public const int CASH_WHEEL_SYMBOLS_TO_TRIGGER_WHEEL_SPIN = 3;
        public const int QUICK_HITS_SYMBOLS_TO_TRIGGER_MYSTERY_FEATURE = 5;
        #endregion

        #region Bonus State Constants
        /// <summary>
        /// Bonus states run consecutively from 100 to 106, apart from the reel set, symbol and pick
        /// option indices, which all start at 0.
        /// </summary>
        public const int BONUS_TransIn = 100;
        public const int BONUS_ClickToContinue = 101;
        public const int BONUS_FreeSpins = 102;
        public const int BONUS_Retrigger = 103;
        public const int BONUS_TallyTransOut = 104;
        public const int BONUS_CashWheel = 105;
        public const int BONUS_FiveOfAKind = 106;
        #endregion

        #region Bonus SubState Constants
        /// <summary>
        /// Every other sub-state is positive, so -1 never matches a real one.
        /// </summary>
        public const int SUBSTATE_Invalid = -1;
        /// <summary>
        /// Sub-state values are distinct but neither ordered nor contiguous, so they work only as
        /// labels: code can't reach the next state by adding one or tell which comes first by
        /// comparing values.
        /// </summary>
        public const int SUBSTATE_TallyIntro = 698;
        public const int SUBSTATE_TallyCountup = 3636;
        public const int SUBSTATE_TallyTransOut = 9789;

        /// <summary>
        /// The cash wheel sub-states form a pick stage, a wheel stage and two closing states. A new
        /// one needs a value different from all the others here, since nothing in this class checks
        /// for duplicates.
        /// </summary>
        public const int SUBSTATE_CashWheel_Pick_Initial = 676767;
        public const int SUBSTATE_CashWheel_Pick_Wait = 767676;
        public const int SUBSTATE_CashWheel_Pick_RevealPick = 121212;
        public const int SUBSTATE_CashWheel_Pick_End = 212121;

        public const int SUBSTATE_CashWheel_Wheel_Wait = 232323;
        public const int SUBSTATE_CashWheel_Wheel_Swirl = 2345267;
        public const int SUBSTATE_CashWheel_Wheel_Appear = 1234567;
        public const int SUBSTATE_CashWheel_Wheel_Spin = 323232;
        public const int SUBSTATE_CashWheel_Wheel_Stop = 343434;
        public const int SUBSTATE_CashWheel_Wheel_ShowPrize = 434343;
        public const int SUBSTATE_CashWheel_Wheel_TallyIntro = 454545;
        public const int SUBSTATE_CashWheel_Wheel_TallyCountup = 464646;

        public const int SUBSTATE_CashWheel_EndGame = 545454;

        public const int SUBSTATE_CashWheel_TransOut = 565656;
        #endregion

        #region QuickHit Cost Constants
        /// <summary>
        /// Pick option indices 0 to 4 follow the same order as the OneSpinOneX to TwoSpinsTwoX
        /// coordinate offsets and their check marks, and PICK_COUNT equals the number of options.
        /// </summary>
        public const int ONE_SPIN_1X = 0;
        public const int TWO_SPINS_1X = 1;
        public const int THREE_SPINS_1X = 2;
        public const int ONE_SPIN_2X = 3;
        public const int TWO_SPINS_2X = 4;
        public const int PICK_COUNT = 5;
        #endregion

        #region Symbol Constants
        /// <summary>
        /// Symbol IDs run from 0 to 10 and SYMBOL_Count is one past the last, so an array of
        /// SYMBOL_Count entries holds one slot per symbol.
        /// </summary>
        public const int SYMBOL_Wild = 0;
        public const int SYMBOL_ThreeLeaves = 1;
        public const int SYMBOL_TwoLeaves = 2;
        public const int SYMBOL_OneLeaf = 3;
        public const int SYMBOL_FiveBar = 4;
        public const int SYMBOL_Bar = 5;
        public const int SYMBOL_Snowflake = 6;
        public const int SYMBOL_Cherry = 7;
        public const int SYMBOL_QuickHit = 8;
        public const int SYMBOL_FreeGames = 9;
        public const int SYMBOL_CashWheel = 10;
        public const int SYMBOL_Count = 11;
        #endregion

        #region Named Render Coordinate Offsets
        /// <summary>
        /// Each offset is the one before plus one, so inserting or removing an entry shifts every
        /// later offset and COORDS_COUNT, and anything indexed by the old values would then point
        /// at different entries. Background is 0 and FSBackground is 1.
        /// </summary>
        public const int COORDS_Background = 0;
        public const int COORDS_FSBackground = COORDS_Background + 1;
        public const int COORDS_Scroll_MirrorYaxis = COORDS_FSBackground + 1;
        public const int COORDS_Scroll_Top = COORDS_Scroll_MirrorYaxis + 1;
        public const int COORDS_FSScroll_MirrorYaxis = COORDS_Scroll_Top + 1;
        public const int COORDS_FSScroll_Top = COORDS_FSScroll_MirrorYaxis + 1;
        /// <summary>
        /// Reels are listed from 5 down to 1: Reel5 is 6 and Reel1 is 10.
        /// </summary>
        public const int COORDS_Reel5 = COORDS_FSScroll_Top + 1;
        public const int COORDS_Reel4 = COORDS_Reel5 + 1;
        public const int COORDS_Reel3 = COORDS_Reel4 + 1;
        public const int COORDS_Reel2 = COORDS_Reel3 + 1;
        public const int COORDS_Reel1 = COORDS_Reel2 + 1;
        /// <summary>
        /// The symbol grid runs from reel 05 to 01 and, within each reel, from row 04 down to 00,
        /// giving 25 offsets from 11 to 35. Reel r, row k works out to 11 + (5 - r) * 5 + (4 - k);
        /// for example, Symbol_04_04 is 16.
        /// </summary>
        public const int COORDS_Symbol_05_04 = COORDS_Reel1 + 1;
        public const int COORDS_Symbol_05_03 = COORDS_Symbol_05_04 + 1;
        public const int COORDS_Symbol_05_02 = COORDS_Symbol_05_03 + 1;
        public const int COORDS_Symbol_05_01 = COORDS_Symbol_05_02 + 1;
        public const int COORDS_Symbol_05_00 = COORDS_Symbol_05_01 + 1;
        public const int COORDS_Symbol_04_04 = COORDS_Symbol_05_00 + 1;
        public const int COORDS_Symbol_04_03 = COORDS_Symbol_04_04 + 1;
        public const int COORDS_Symbol_04_02 = COORDS_Symbol_04_03 + 1;
        public const int COORDS_Symbol_04_01 = COORDS_Symbol_04_02 + 1;
        public const int COORDS_Symbol_04_00 = COORDS_Symbol_04_01 + 1;
        public const int COORDS_Symbol_03_04 = COORDS_Symbol_04_00 + 1;
        public const int COORDS_Symbol_03_03 = COORDS_Symbol_03_04 + 1;
        public const int COORDS_Symbol_03_02 = COORDS_Symbol_03_03 + 1;
        public const int COORDS_Symbol_03_01 = COORDS_Symbol_03_02 + 1;
        public const int COORDS_Symbol_03_00 = COORDS_Symbol_03_01 + 1;
        public const int COORDS_Symbol_02_04 = COORDS_Symbol_03_00 + 1;
        public const int COORDS_Symbol_02_03 = COORDS_Symbol_02_04 + 1;
        public const int COORDS_Symbol_02_02 = COORDS_Symbol_02_03 + 1;
        public const int COORDS_Symbol_02_01 = COORDS_Symbol_02_02 + 1;
        public const int COORDS_Symbol_02_00 = COORDS_Symbol_02_01 + 1;
        public const int COORDS_Symbol_01_04 = COORDS_Symbol_02_00 + 1;
        public const int COORDS_Symbol_01_03 = COORDS_Symbol_01_04 + 1;
        public const int COORDS_Symbol_01_02 = COORDS_Symbol_01_03 + 1;
        public const int COORDS_Symbol_01_01 = COORDS_Symbol_01_02 + 1;
        public const int COORDS_Symbol_01_00 = COORDS_Symbol_01_01 + 1;
        /// <summary>
        /// QuickHits_Left is 36, and the two font rectangles that follow are 38 and 39.
        /// </summary>
        public const int COORDS_QuickHits_Left = COORDS_Symbol_01_00 + 1;
        public const int COORDS_QuickHits_Right = COORDS_QuickHits_Left + 1;
        public const int COORDS_QuickHitsFont_Left_FontRect = COORDS_QuickHits_Right + 1;
        public const int COORDS_QuickHitsFont_Right_FontRect = COORDS_QuickHitsFont_Left_FontRect + 1;
        public const int COORDS_Infotext_ = COORDS_QuickHitsFont_Right_FontRect + 1;
        /// <summary>
        /// Option button offsets run from 41 to 45 in the order of the pick option constants, so
        /// COORDS_OneSpinOneX + ONE_SPIN_2X gives COORDS_OneSpinTwoX (41 + 3 = 44).
        /// </summary>
        public const int COORDS_OneSpinOneX = COORDS_Infotext_ + 1;
        public const int COORDS_TwoSpinsOneX = COORDS_OneSpinOneX + 1;
        public const int COORDS_ThreeSpinsOneX = COORDS_TwoSpinsOneX + 1;
        public const int COORDS_OneSpinTwoX = COORDS_ThreeSpinsOneX + 1;
        public const int COORDS_TwoSpinsTwoX = COORDS_OneSpinTwoX + 1;
        /// <summary>
        /// Each option has three check mark offsets, 46 to 60 in option order. The third check for
        /// option c is COORDS_OneSpinOneXCheck01 + c * 3 + 2, so TWO_SPINS_2X gives 46 + 12 + 2 =
        /// 60.
        /// </summary>
        public const int COORDS_OneSpinOneXCheck01 = COORDS_TwoSpinsTwoX + 1;
        public const int COORDS_OneSpinOneXCheck02 = COORDS_OneSpinOneXCheck01 + 1;
        public const int COORDS_OneSpinOneXCheck03 = COORDS_OneSpinOneXCheck02 + 1;
        public const int COORDS_TwoSpinsOneXCheck01 = COORDS_OneSpinOneXCheck03 + 1;
        public const int COORDS_TwoSpinsOneXCheck02 = COORDS_TwoSpinsOneXCheck01 + 1;
        public const int COORDS_TwoSpinsOneXCheck03 = COORDS_TwoSpinsOneXCheck02 + 1;
        public const int COORDS_ThreeSpinsOneXCheck01 = COORDS_TwoSpinsOneXCheck03 + 1;
        public const int COORDS_ThreeSpinsOneXCheck02 = COORDS_ThreeSpinsOneXCheck01 + 1;
        public const int COORDS_ThreeSpinsOneXCheck03 = COORDS_ThreeSpinsOneXCheck02 + 1;
        public const int COORDS_OneSpinTwoXCheck01 = COORDS_ThreeSpinsOneXCheck03 + 1;
        public const int COORDS_OneSpinTwoXCheck02 = COORDS_OneSpinTwoXCheck01 + 1;
        public const int COORDS_OneSpinTwoXCheck03 = COORDS_OneSpinTwoXCheck02 + 1;
        public const int COORDS_TwoSpinsTwoXCheck01 = COORDS_OneSpinTwoXCheck03 + 1;
        public const int COORDS_TwoSpinsTwoXCheck02 = COORDS_TwoSpinsTwoXCheck01 + 1;
        public const int COORDS_TwoSpinsTwoXCheck03 = COORDS_TwoSpinsTwoXCheck02 + 1;
        /// <summary>
        /// CardsShadow is 61, and the 21 pick cards follow at 62 to 82, so card n sits at
        /// COORDS_PickCard_01 + n - 1.
        /// </summary>
        public const int COORDS_CardsShadow = COORDS_TwoSpinsTwoXCheck03 + 1;
        public const int COORDS_PickCard_01 = COORDS_CardsShadow + 1;
        public const int COORDS_PickCard_02 = COORDS_PickCard_01 + 1;
        public const int COORDS_PickCard_03 = COORDS_PickCard_02 + 1;
        public const int COORDS_PickCard_04 = COORDS_PickCard_03 + 1;
        public const int COORDS_PickCard_05 = COORDS_PickCard_04 + 1;
        public const int COORDS_PickCard_06 = COORDS_PickCard_05 + 1;
        public const int COORDS_PickCard_07 = COORDS_PickCard_06 + 1;
        public const int COORDS_PickCard_08 = COORDS_PickCard_07 + 1;
        public const int COORDS_PickCard_09 = COORDS_PickCard_08 + 1;
        public const int COORDS_PickCard_10 = COORDS_PickCard_09 + 1;
        public const int COORDS_PickCard_11 = COORDS_PickCard_10 + 1;
        public const int COORDS_PickCard_12 = COORDS_PickCard_11 + 1;
        public const int COORDS_PickCard_13 = COORDS_PickCard_12 + 1;
        public const int COORDS_PickCard_14 = COORDS_PickCard_13 + 1;
        public const int COORDS_PickCard_15 = COORDS_PickCard_14 + 1;
        public const int COORDS_PickCard_16 = COORDS_PickCard_15 + 1;
        public const int COORDS_PickCard_17 = COORDS_PickCard_16 + 1;
        public const int COORDS_PickCard_18 = COORDS_PickCard_17 + 1;
        public const int COORDS_PickCard_19 = COORDS_PickCard_18 + 1;
        public const int COORDS_PickCard_20 = COORDS_PickCard_19 + 1;
        public const int COORDS_PickCard_21 = COORDS_PickCard_20 + 1;
        /// <summary>
        /// Pickem info text is 83, and the wheel and tally entries after it run from 84 to 94.
        /// </summary>
        public const int COORDS_PickemInfoText = COORDS_PickCard_21 + 1;
        public const int COORDS_WheelTally = COORDS_PickemInfoText + 1;
        public const int COORDS_WheelTally_YellowFont_FontRect = COORDS_WheelTally + 1;
        public const int COORDS_FG_TotalBonusWinFont_FontRect = COORDS_WheelTally_YellowFont_FontRect + 1;
        public const int COORDS_WheelNumbers = COORDS_FG_TotalBonusWinFont_FontRect + 1;
        public const int COORDS_WheelCap = COORDS_WheelNumbers + 1;
        public const int COORDS_WheelTotalWheel_Right = COORDS_WheelCap + 1;
        public const int COORDS_XLineBetText = COORDS_WheelTotalWheel_Right + 1;
        public const int COORDS_WheelTotalText = COORDS_XLineBetText + 1;
        public const int COORDS_WheelXLineTotal_FontRect = COORDS_WheelTotalText + 1;
        public const int COORDS_WheelTotalWheel = COORDS_WheelXLineTotal_FontRect + 1;
        public const int COORDS_WheelTotal_FontRect = COORDS_WheelTotalWheel + 1;
        /// <summary>
        /// At 95, one past the last offset, it equals the number of coordinate entries, and it
        /// keeps that meaning only while it stays the final link of the chain.
        /// </summary>
        public const int COORDS_COUNT = COORDS_WheelTotal_FontRect + 1;


        #region Named Render Layer Offsets
        /// <summary>
        /// Layer offsets are positions within one animation group, so every group restarts at 0 and
        /// values repeat across groups. An offset means something only with its own group, and each
        /// COUNT equals that group's layer count, here 7.
        /// </summary>
        public const int LAYERS_TouchtoStart_FiveofaKind_FiveOfAKind_Five_BG = 0;
        public const int LAYERS_TouchtoStart_FiveofaKind_FiveOfAKind_Five_FiveStar = 1;
        public const int LAYERS_TouchtoStart_FiveofaKind_FiveOfAKind_Five_FiveStarGlow = 2;
        public const int LAYERS_TouchtoStart_FiveofaKind_FiveOfAKind_Five_FiveStarTwirl = 3;
        public const int LAYERS_TouchtoStart_FiveofaKind_FiveOfAKind_Five_Excellent = 4;
        public const int LAYERS_TouchtoStart_FiveofaKind_FiveOfAKind_Five_ExcellentFrozen = 5;
        public const int LAYERS_TouchtoStart_FiveofaKind_FiveOfAKind_Five_ofakind = 6;
        public const int LAYERS_TouchtoStart_FiveofaKind_FiveOfAKind_COUNT = 7;

        /// <summary>
        /// Help pages have 6, 4, 7, 5, 6 and 8 layers for pages 1 to 6. On each page the frame is
        /// layer 0 and the numbered items follow in descending order, so Help_01_05 is 1 and
        /// Help_01_01 is 5.
        /// </summary>
        public const int LAYERS_Help_AE_Page01_HelpFrame = 0;
        public const int LAYERS_Help_AE_Page01_Help_01_05 = 1;
        public const int LAYERS_Help_AE_Page01_Help_01_04 = 2;
        public const int LAYERS_Help_AE_Page01_Help_01_03 = 3;
        public const int LAYERS_Help_AE_Page01_Help_01_02 = 4;
        public const int LAYERS_Help_AE_Page01_Help_01_01 = 5;
        public const int LAYERS_Help_AE_Page01_COUNT = 6;

        public const int LAYERS_Help_AE_Page02_HelpFrame = 0;
        public const int LAYERS_Help_AE_Page02_Help_02_03 = 1;
        public const int LAYERS_Help_AE_Page02_Help_02_02 = 2;
        public const int LAYERS_Help_AE_Page02_Help_02_01 = 3;
        public const int LAYERS_Help_AE_Page02_COUNT = 4;

        public const int LAYERS_Help_AE_Page03_HelpFrame = 0;
        public const int LAYERS_Help_AE_Page03_Help_03_06 = 1;
        public const int LAYERS_Help_AE_Page03_Help_03_05 = 2;
        public const int LAYERS_Help_AE_Page03_Help_03_04 = 3;
        public const int LAYERS_Help_AE_Page03_Help_03_03 = 4;
        public const int LAYERS_Help_AE_Page03_Help_03_02 = 5;
        public const int LAYERS_Help_AE_Page03_Help_03_01 = 6;
        public const int LAYERS_Help_AE_Page03_COUNT = 7;

        public const int LAYERS_Help_AE_Page04_HelpFrame = 0;
        public const int LAYERS_Help_AE_Page04_Help_04_04 = 1;
        public const int LAYERS_Help_AE_Page04_Help_04_03 = 2;
        public const int LAYERS_Help_AE_Page04_Help_04_02 = 3;
        public const int LAYERS_Help_AE_Page04_Help_04_01 = 4;
        public const int LAYERS_Help_AE_Page04_COUNT = 5;

        public const int LAYERS_Help_AE_Page05_HelpFrame = 0;
        public const int LAYERS_Help_AE_Page05_Help_05_05 = 1;
        public const int LAYERS_Help_AE_Page05_Help_05_04 = 2;
        public const int LAYERS_Help_AE_Page05_Help_05_03 = 3;
        public const int LAYERS_Help_AE_Page05_Help_05_02 = 4;
        public const int LAYERS_Help_AE_Page05_Help_05_01 = 5;
        public const int LAYERS_Help_AE_Page05_COUNT = 6;

        public const int LAYERS_Help_AE_Page06_HelpFrame = 0;
        /// <summary>
        /// Only page 6 has the extra black dot layer at 1, which pushes its numbered items to 2
        /// through 7.
        /// </summary>
        public const int LAYERS_Help_AE_Page06_HelpBlackDot = 1;
        public const int LAYERS_Help_AE_Page06_Help_06_06 = 2;
        public const int LAYERS_Help_AE_Page06_Help_06_05 = 3;
        public const int LAYERS_Help_AE_Page06_Help_06_04 = 4;
        public const int LAYERS_Help_AE_Page06_Help_06_03 = 5;
        public const int LAYERS_Help_AE_Page06_Help_06_02 = 6;
        public const int LAYERS_Help_AE_Page06_Help_06_01 = 7;
        public const int LAYERS_Help_AE_Page06_COUNT = 8;

        /// <summary>
        /// The quick hit symbol group has 4 layers, including a duplicate of the symbol layer at 3.
        /// </summary>
        public const int LAYERS_SymbolAnimations_202_QuickHitSymbol_QuickHitSymbol = 0;
        public const int LAYERS_SymbolAnimations_202_QuickHitSymbol_ATTACH_SparklesEFX = 1;
        public const int LAYERS_SymbolAnimations_202_QuickHitSymbol_QuickHitWizardPiece = 2;
        public const int LAYERS_SymbolAnimations_202_QuickHitSymbol_QuickHitSymbol_DUPLICATE = 3;
        public const int LAYERS_SymbolAnimations_202_QuickHitSymbol_COUNT = 4;

        /// <summary>
        /// The free spins tally group has 7 layers, against 5 for the base tally below. Its two
        /// star layers at 1 and 2 move its text and effect layers two places later than their base
        /// counterparts.
        /// </summary>
        public const int LAYERS_TallyScreens_FSWheelTotalCongrats_FSYouWonCredits_BG = 0;
        public const int LAYERS_TallyScreens_FSWheelTotalCongrats_YouWonCredits_StarsBottom = 1;
        public const int LAYERS_TallyScreens_FSWheelTotalCongrats_YouWonCredits_StarsTop = 2;
        public const int LAYERS_TallyScreens_FSWheelTotalCongrats_FSYouWonCredits_YouWonText = 3;
        public const int LAYERS_TallyScreens_FSWheelTotalCongrats_FSYouWonCredits_CreditsText = 4;
        public const int LAYERS_TallyScreens_FSWheelTotalCongrats_FSYouWonCredits_CreditsGlowText = 5;
        public const int LAYERS_TallyScreens_FSWheelTotalCongrats_ATTACH_FSYouWonCreditsEFX = 6;
        public const int LAYERS_TallyScreens_FSWheelTotalCongrats_COUNT = 7;

        public const int LAYERS_TallyScreens_WheelTotalCongrats_YouWonCredits_BG = 0;
        public const int LAYERS_TallyScreens_WheelTotalCongrats_YouWonCredits_YouWonText = 1;
        public const int LAYERS_TallyScreens_WheelTotalCongrats_YouWonCredits_CreditsText = 2;
        public const int LAYERS_TallyScreens_WheelTotalCongrats_YouWonCredits_CreditsGlowText = 3;
        public const int LAYERS_TallyScreens_WheelTotalCongrats_ATTACH_YouWonCreditsEFX = 4;
        public const int LAYERS_TallyScreens_WheelTotalCongrats_COUNT = 5;

        /// <summary>
        /// The wizard group is the largest, with 15 layers from the reel shadow at 0 to the third
        /// dragon wing at 14; its ATTACH layers sit at 1, 2 and 9.
        /// </summary>
        public const int LAYERS_Wizard_WizardAnim_ReelShadow = 0;
        public const int LAYERS_Wizard_WizardAnim_ATTACH_WizardTrailEFX = 1;
        public const int LAYERS_Wizard_WizardAnim_ATTACH_WandEFX = 2;
        public const int LAYERS_Wizard_WizardAnim_BackLeg = 3;
        public const int LAYERS_Wizard_WizardAnim_FrontLeg = 4;
        public const int LAYERS_Wizard_WizardAnim_BackArm = 5;
        public const int LAYERS_Wizard_WizardAnim_Body = 6;
        public const int LAYERS_Wizard_WizardAnim_FrontArm = 7;
        public const int LAYERS_Wizard_WizardAnim_Head = 8;
        public const int LAYERS_Wizard_WizardAnim_ATTACH_DragonGlitterEFX = 9;
        public const int LAYERS_Wizard_WizardAnim_DragonSide = 10;
        public const int LAYERS_Wizard_WizardAnim_DragonWing = 11;
        public const int LAYERS_Wizard_WizardAnim_DragonTop = 12;
        public const int LAYERS_Wizard_WizardAnim_DragonWing_2 = 13;
        public const int LAYERS_Wizard_WizardAnim_DragonWing_3 = 14;
        public const int LAYERS_Wizard_WizardAnim_COUNT = 15;
        #endregion

        #endregion
    }
}
