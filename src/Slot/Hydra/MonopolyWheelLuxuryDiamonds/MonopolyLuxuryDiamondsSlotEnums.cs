/*
 * Holds the integer IDs the game shares: reel symbols, board spaces, bonus substates, pick prize
 * types, coordinate slots and per-composition layer indices. Each group numbers its members from a
 * fixed start, and the groups that end in a COUNT set it one past their last index. The pick prize
 * values link to MonopolyLuxuryDiamondsMathModel, which checks the second-chance value when
 * deciding how many wheel spins to draw.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyWheelLuxuryDiamonds
{
    public class MonopolyLuxuryDiamondsSlotEnums
    {
        // symbols
        public const int SYMBOL_WILD_3X = 0;
        /// <summary>
        /// The two wilds take IDs 0 and 1; in GetCherryLineScatter a 2X wild doubles and a 3X wild
        /// triples the line pay.
        /// </summary>
        public const int SYMBOL_WILD_2X = 1;
        public const int SYMBOL_SEVEN = 2;
        public const int SYMBOL_3BAR = 3;
        public const int SYMBOL_2BAR = 4;
        /// <summary>
        /// Plain seven, bar and cherry symbols hold IDs 2 to 6.
        /// </summary>
        public const int SYMBOL_CHERRYS = 5;
        public const int SYMBOL_BAR = 6;
        /// <summary>
        /// The wheel variants of the seven and the three bars take 7 to 10, separate from the plain
        /// seven and bars at 2, 3, 4 and 6.
        /// </summary>
        public const int SYMBOL_SEVEN_WHEEL = 7;
        public const int SYMBOL_BAR3_WHEEL = 8;
        public const int SYMBOL_BAR2_WHEEL = 9;
        public const int SYMBOL_BAR1_WHEEL = 10;
        public const int SYMBOL_BLANK = 11;
        /// <summary>
        /// One past the highest symbol ID, covering the 12 IDs 0 to 11 with the blank last.
        /// </summary>
        public const int SYMBOL_COUNT = 12;
        /// <summary>
        /// Row 0 lists the plain bars and row 1 the wheel bars, both ordered three, two, one, so
        /// BARS[0][i] and BARS[1][i] are the same bar size.
        /// </summary>
        public static int[][] BARS = new int[][]
        {
            new int[] { SYMBOL_3BAR, SYMBOL_2BAR, SYMBOL_BAR },
            new int[] { SYMBOL_BAR3_WHEEL, SYMBOL_BAR2_WHEEL, SYMBOL_BAR1_WHEEL }
        };
        /// <summary>
        /// Matches the length of each BARS row.
        /// </summary>
        public const int BAR_COUNT = 3;
        /// <summary>
        /// At 13 this lies past SYMBOL_COUNT, so it differs from every reel symbol ID 0 to 11.
        /// </summary>
        public const int SYMBOL_GENERIC_BONUS = 13;


        // States
        public const int STATES_AVE = 0;
        /// <summary>
        /// Board spaces are numbered 0 to 8 in this run and continue from 9 to 22 below;
        /// PROPERTY_COUNT, 23, is one past the last.
        /// </summary>
        public const int FREE_PARKING = 1;
        public const int ORIENTAL_AVE = 2;
        public const int KENTUCKY_AVE = 3;
        public const int PACIFIC_AVE = 4;
        public const int TENNESSEE_AVE = 5;
        public const int ATLANTIC_AVE = 6;
        public const int VERMONT_AVE = 7;
        public const int BOARDWALK = 8;

        /// <summary>
        /// The second run restarts where the first ended, at 9.
        /// </summary>
        public const int MEDITERRANEAN_AVE = 9;
        public const int ILLINOIS_AVE = 10;
        public const int NORTH_CAROLINA_AVE = 11;
        public const int VIRGINIA_AVE =          12;
        public const int MARVIN_GARDENS =        13;
        public const int ST_JAMES_PLACE =        14;
        public const int CONNECTICUT_AVE =       15;
        public const int PARK_PLACE =    16;
        public const int ST_CHARLES_PLACE =  17;
        public const int INDIANA_AVE =       18;
        public const int VENTNOR_AVE =       19;
        public const int PENNSYLVANIA_AVE =  20;
        public const int BALTIC_AVE =        21;
        /// <summary>
        /// Highest board space ID, 22.
        /// </summary>
        public const int NEW_YORK_AVE =      22;

        // Bonus Events
        public const int BONUS_Wheel = 101;

        // Bonus Events and related stuff
        public const int SUBSTATE_Invalid = -1;
        /// <summary>
        /// Substates sit in a 9000-based range, apart from the -1 invalid marker, so they stay
        /// clear of symbol, board and bonus event values.
        /// </summary>
        public const int SUBSTATE_TransIn = 9000;
        public const int SUBSTATE_Initial = 9001;
        public const int SUBSTATE_WaitForPick = 9002;
        /// <summary>
        /// Pick phase codes run from 9002 to 9005 in display order.
        /// </summary>
        public const int SUBSTATE_RevealPrize = 9003;
        public const int SUBSTATE_MovePrize = 9004;
        public const int SUBSTATE_RevealHotels = 9005;

        /// <summary>
        /// Wheel phase codes run from 9006 to 9009.
        /// </summary>
        public const int SUBSTATE_MoveInWheel = 9006;
        public const int SUBSTATE_WaitToSpin = 9007;
        public const int SUBSTATE_Spin = 9008;
        public const int SUBSTATE_StopSpinning = 9009;
        /// <summary>
        /// The wheel exit step is 9016, after TransOut, because 9010 is taken by ShowWheelWin
        /// below.
        /// </summary>
        public const int SUBSTATE_MoveOutWheel = 9016;

        public const int SUBSTATE_ShowWheelWin = 9010;

        /// <summary>
        /// Second-pick phase takes 9011 to 9013.
        /// </summary>
        public const int SUBSTATE_SecondPickStart = 9011;
        public const int SUBSTATE_SecondPickWait = 9012;
        public const int SUBSTATE_SecondPickEnd = 9013;

        /// <summary>
        /// The closing steps are 9014 and 9015, the highest codes except MoveOutWheel.
        /// </summary>
        public const int SUBSTATE_End = 9014;
        public const int SUBSTATE_TransOut = 9015;

        // pickem prizes
        public const int PICKEM_MULT_ZONE_0_PRIZE = 0;
        /// <summary>
        /// Zone prizes are numbered in reverse: zone 1 is 3, zone 2 is 2 and zone 3 is 1, while
        /// zone 0 is 0. A pick whose prize type has one of these values makes the math model read
        /// Wheel_Mult_Pick_ with that number.
        /// </summary>
        public const int PICKEM_MULT_ZONE_1_PRIZE = 3;
        public const int PICKEM_MULT_ZONE_2_PRIZE = 2;
        public const int PICKEM_MULT_ZONE_3_PRIZE = 1;
        /// <summary>
        /// Equals 4, the prize type for which SetupWheelSpin draws two wheel segments instead of
        /// one.
        /// </summary>
        public const int PICKEM_SECOND_CHANCE_PRIZE = 4;
        public const int SECOND_CHANCE_TAKEN = 1;

        // Board Spaces
        public const int PROPERTY_COUNT = 23;

        // Reel Sets
        public const int REELSET_Base = 0;

        // COORDS
        public const int COORDS_ReelPlate = 0;
        public const int COORDS_MrMonClap = 1;
        public const int COORDS_MWBoard = 2;
        public const int COORDS_SampleSymbolSize = 3;
        public const int COORDS_Reel1 = 4;
        public const int COORDS_Reel2 = 5;
        public const int COORDS_Reel3 = 6;
        public const int COORDS_PropertyCardFontRect = 7;
        public const int COORDS_SecondChanceFontRect = 8;
        /// <summary>
        /// One past the last coordinate slot, covering 0 to 8.
        /// </summary>
        public const int COORDS_COUNT = 9;

        // LAYERS
        public const int LAYERS_Base_Base_SymbolDim = 0;
        /// <summary>
        /// Each LAYERS_ group is named by composition then layer, restarts at 0 per composition,
        /// and its COUNT equals the number of layers listed.
        /// </summary>
        public const int LAYERS_Base_Base_COUNT = 1;

        /// <summary>
        /// The two spark layers of the jackpot meter composition, count 2.
        /// </summary>
        public const int LAYERS_BigWin_MWJackpotMeter_Attach_JackpotSparkEFX = 0;
        public const int LAYERS_BigWin_MWJackpotMeter_Attach_JackpotSparkEFX_2 = 1;
        public const int LAYERS_BigWin_MWJackpotMeter_COUNT = 2;

        public const int LAYERS_Bkg_BaseReelPLate_BSReelPlate = 0;
        public const int LAYERS_Bkg_BaseReelPLate_COUNT = 1;

        /// <summary>
        /// Bkg_Bkg and BonusReelPlate_Comp_1 below list the same two plates in the same order,
        /// right at 0 and left at 1.
        /// </summary>
        public const int LAYERS_Bkg_Bkg_BonusReelPlateRight = 0;
        public const int LAYERS_Bkg_Bkg_BonusReelPlateLeft = 1;
        public const int LAYERS_Bkg_Bkg_COUNT = 2;

        public const int LAYERS_BonusReelPlate_Comp_1_BonusReelPlateRight = 0;
        public const int LAYERS_BonusReelPlate_Comp_1_BonusReelPlateLeft = 1;
        public const int LAYERS_BonusReelPlate_Comp_1_COUNT = 2;

        /// <summary>
        /// The wheel glow composition has one layer.
        /// </summary>
        public const int LAYERS_Bonus_WheelGlow_Attach_PickWheelGlow = 0;
        public const int LAYERS_Bonus_WheelGlow_COUNT = 1;

        /// <summary>
        /// The transition composition has 28 layers: four AE layers at 0 to 3, eight wheels, eight
        /// wheel glows, three circles and five AE layers at 23 to 27.
        /// </summary>
        public const int LAYERS_BonusTransition_Transition_AE_TransReelPlate = 0;
        public const int LAYERS_BonusTransition_Transition_AE_TransReelPlate2 = 1;
        public const int LAYERS_BonusTransition_Transition_AE_GlowSquare = 2;
        public const int LAYERS_BonusTransition_Transition_AE_MonopolyLogo = 3;
        /// <summary>
        /// WheelN sits at N + 3, e.g. Wheel8 at 11.
        /// </summary>
        public const int LAYERS_BonusTransition_Transition_Attach_Wheel1 = 4;
        public const int LAYERS_BonusTransition_Transition_Attach_Wheel2 = 5;
        public const int LAYERS_BonusTransition_Transition_Attach_Wheel3 = 6;
        public const int LAYERS_BonusTransition_Transition_Attach_Wheel4 = 7;
        public const int LAYERS_BonusTransition_Transition_Attach_Wheel5 = 8;
        public const int LAYERS_BonusTransition_Transition_Attach_Wheel6 = 9;
        public const int LAYERS_BonusTransition_Transition_Attach_Wheel7 = 10;
        public const int LAYERS_BonusTransition_Transition_Attach_Wheel8 = 11;
        /// <summary>
        /// WheelGlowN sits at N + 11, e.g. WheelGlow8 at 19.
        /// </summary>
        public const int LAYERS_BonusTransition_Transition_Attach_WheelGlow1 = 12;
        public const int LAYERS_BonusTransition_Transition_Attach_WheelGlow2 = 13;
        public const int LAYERS_BonusTransition_Transition_Attach_WheelGlow3 = 14;
        public const int LAYERS_BonusTransition_Transition_Attach_WheelGlow4 = 15;
        public const int LAYERS_BonusTransition_Transition_Attach_WheelGlow5 = 16;
        public const int LAYERS_BonusTransition_Transition_Attach_WheelGlow6 = 17;
        public const int LAYERS_BonusTransition_Transition_Attach_WheelGlow7 = 18;
        public const int LAYERS_BonusTransition_Transition_Attach_WheelGlow8 = 19;
        /// <summary>
        /// The circles are listed with descending suffixes, so CurvedRotatingCircle3 is at 20 and
        /// CurvedRotatingCircle1 at 22.
        /// </summary>
        public const int LAYERS_BonusTransition_Transition_Attach_CurvedRotatingCircle3 = 20;
        public const int LAYERS_BonusTransition_Transition_Attach_CurvedRotatingCircle2 = 21;
        public const int LAYERS_BonusTransition_Transition_Attach_CurvedRotatingCircle1 = 22;
        public const int LAYERS_BonusTransition_Transition_AE_SparksFlash = 23;
        public const int LAYERS_BonusTransition_Transition_AE_Streaks = 24;
        public const int LAYERS_BonusTransition_Transition_AE_BonusText = 25;
        public const int LAYERS_BonusTransition_Transition_AE_MWLogoBlur = 26;
        public const int LAYERS_BonusTransition_Transition_AE_MWLogo = 27;
        /// <summary>
        /// One past the MWLogo layer at 27.
        /// </summary>
        public const int LAYERS_BonusTransition_Transition_COUNT = 28;

        /// <summary>
        /// The green overlay composition has one layer.
        /// </summary>
        public const int LAYERS_Bonus_GreenOverlayFadeIn_MWBoardGreenOverlay = 0;
        public const int LAYERS_Bonus_GreenOverlayFadeIn_COUNT = 1;

        /// <summary>
        /// The board composition holds 54 layers, the largest group here.
        /// </summary>
        public const int LAYERS_Bonus_MWBoard_Attach_MWBoard = 0;
        public const int LAYERS_Bonus_MWBoard_Attach_MWRevealCardEndPos = 1;
        /// <summary>
        /// Hotel multiplier layers fill 2 to 23: BlueBrown 1 to 5 at 2 to 6, BlueGreen 1 to 5 at 7
        /// to 11, YellowRed 1 to 6 at 12 to 17 and OrangePink 1 to 6 at 18 to 23.
        /// </summary>
        public const int LAYERS_Bonus_MWBoard_Attach_MultiplierHotelBlueBrown1 = 2;
        public const int LAYERS_Bonus_MWBoard_Attach_MultiplierHotelBlueBrown2 = 3;
        public const int LAYERS_Bonus_MWBoard_Attach_MultiplierHotelBlueBrown3 = 4;
        public const int LAYERS_Bonus_MWBoard_Attach_MultiplierHotelBlueBrown4 = 5;
        public const int LAYERS_Bonus_MWBoard_Attach_MultiplierHotelBlueBrown5 = 6;
        public const int LAYERS_Bonus_MWBoard_Attach_MultiplierHotelBlueGreen1 = 7;
        public const int LAYERS_Bonus_MWBoard_Attach_MultiplierHotelBlueGreen2 = 8;
        public const int LAYERS_Bonus_MWBoard_Attach_MultiplierHotelBlueGreen3 = 9;
        public const int LAYERS_Bonus_MWBoard_Attach_MultiplierHotelBlueGreen4 = 10;
        public const int LAYERS_Bonus_MWBoard_Attach_MultiplierHotelBlueGreen5 = 11;
        public const int LAYERS_Bonus_MWBoard_Attach_MultiplierHotelYellowRed1 = 12;
        public const int LAYERS_Bonus_MWBoard_Attach_MultiplierHotelYellowRed2 = 13;
        public const int LAYERS_Bonus_MWBoard_Attach_MultiplierHotelYellowRed3 = 14;
        public const int LAYERS_Bonus_MWBoard_Attach_MultiplierHotelYellowRed4 = 15;
        public const int LAYERS_Bonus_MWBoard_Attach_MultiplierHotelYellowRed5 = 16;
        public const int LAYERS_Bonus_MWBoard_Attach_MultiplierHotelYellowRed6 = 17;
        public const int LAYERS_Bonus_MWBoard_Attach_MultiplierHotelOrangePink1 = 18;
        public const int LAYERS_Bonus_MWBoard_Attach_MultiplierHotelOrangePink2 = 19;
        public const int LAYERS_Bonus_MWBoard_Attach_MultiplierHotelOrangePink3 = 20;
        public const int LAYERS_Bonus_MWBoard_Attach_MultiplierHotelOrangePink4 = 21;
        public const int LAYERS_Bonus_MWBoard_Attach_MultiplierHotelOrangePink5 = 22;
        public const int LAYERS_Bonus_MWBoard_Attach_MultiplierHotelOrangePink6 = 23;
        public const int LAYERS_Bonus_MWBoard_Attach_MWBoardGreenOverlayFadeInAECompData = 24;
        public const int LAYERS_Bonus_MWBoard_Attach_BlackUnderlay = 25;
        public const int LAYERS_Bonus_MWBoard_Attach_SecondChancePickGlow = 26;
        /// <summary>
        /// Highlight effects start here: FreeParking at 27, vertical 1 to 6 at 28 to 33 and
        /// horizontal r1 to r5 at 34 to 38.
        /// </summary>
        public const int LAYERS_Bonus_MWBoard_Attach_PropertyHighlightFreeParkingEFX = 27;
        public const int LAYERS_Bonus_MWBoard_Attach_PropertyHighlightVerticleEFX1 = 28;
        public const int LAYERS_Bonus_MWBoard_Attach_PropertyHighlightVerticleEFX2 = 29;
        public const int LAYERS_Bonus_MWBoard_Attach_PropertyHighlightVerticleEFX3 = 30;
        public const int LAYERS_Bonus_MWBoard_Attach_PropertyHighlightVerticleEFX4 = 31;
        public const int LAYERS_Bonus_MWBoard_Attach_PropertyHighlightVerticleEFX5 = 32;
        public const int LAYERS_Bonus_MWBoard_Attach_PropertyHighlightVerticleEFX6 = 33;
        public const int LAYERS_Bonus_MWBoard_Attach_PropertyHighlightHorizontalEFXr1 = 34;
        public const int LAYERS_Bonus_MWBoard_Attach_PropertyHighlightHorizontalEFXr2 = 35;
        public const int LAYERS_Bonus_MWBoard_Attach_PropertyHighlightHorizontalEFXr3 = 36;
        public const int LAYERS_Bonus_MWBoard_Attach_PropertyHighlightHorizontalEFXr4 = 37;
        public const int LAYERS_Bonus_MWBoard_Attach_PropertyHighlightHorizontalEFXr5 = 38;
        public const int LAYERS_Bonus_MWBoard_Attach_PropertyBase = 39;
        public const int LAYERS_Bonus_MWBoard_Attach_PropertyTitle = 40;
        /// <summary>
        /// This layer index, 41, is a different numbering from COORDS_PropertyCardFontRect, which
        /// is 7.
        /// </summary>
        public const int LAYERS_Bonus_MWBoard_Attach_PropertyCardFontRect = 41;
        /// <summary>
        /// The remaining highlights follow the property card layers: horizontal L1 to L6 at 42 to
        /// 47 and vertical B1 to B5 at 48 to 52.
        /// </summary>
        public const int LAYERS_Bonus_MWBoard_Attach_PropertyHighlightHorizontalEFXL1 = 42;
        public const int LAYERS_Bonus_MWBoard_Attach_PropertyHighlightHorizontalEFXL2 = 43;
        public const int LAYERS_Bonus_MWBoard_Attach_PropertyHighlightHorizontalEFXL3 = 44;
        public const int LAYERS_Bonus_MWBoard_Attach_PropertyHighlightHorizontalEFXL4 = 45;
        public const int LAYERS_Bonus_MWBoard_Attach_PropertyHighlightHorizontalEFXL5 = 46;
        public const int LAYERS_Bonus_MWBoard_Attach_PropertyHighlightHorizontalEFXL6 = 47;
        public const int LAYERS_Bonus_MWBoard_Attach_PropertyHighlightVerticalEFXB1 = 48;
        public const int LAYERS_Bonus_MWBoard_Attach_PropertyHighlightVerticalEFXB2 = 49;
        public const int LAYERS_Bonus_MWBoard_Attach_PropertyHighlightVerticalEFXB3 = 50;
        public const int LAYERS_Bonus_MWBoard_Attach_PropertyHighlightVerticalEFXB4 = 51;
        public const int LAYERS_Bonus_MWBoard_Attach_PropertyHighlightVerticalEFXB5 = 52;
        public const int LAYERS_Bonus_MWBoard_Attach_JackpotMeterFontRect = 53;
        /// <summary>
        /// One past the jackpot meter font layer at 53.
        /// </summary>
        public const int LAYERS_Bonus_MWBoard_COUNT = 54;

        /// <summary>
        /// The five glow layers take 0 to 4, ahead of the pick wheels.
        /// </summary>
        public const int LAYERS_Bonus_PickWheel_Attach_Bonus_WheelGlow_AECompData1 = 0;
        public const int LAYERS_Bonus_PickWheel_Attach_Bonus_WheelGlow_AECompData2 = 1;
        public const int LAYERS_Bonus_PickWheel_Attach_Bonus_WheelGlow_AECompData3 = 2;
        public const int LAYERS_Bonus_PickWheel_Attach_Bonus_WheelGlow_AECompData4 = 3;
        public const int LAYERS_Bonus_PickWheel_Attach_Bonus_WheelGlow_AECompData5 = 4;
        /// <summary>
        /// The pick wheels are not in name order: 1 at 5, 2 at 6, 4 at 7, 5 at 8 and 3 at 9, so
        /// indexing by suffix arithmetic gives the wrong layer.
        /// </summary>
        public const int LAYERS_Bonus_PickWheel_Attach_PickWheel1 = 5;
        public const int LAYERS_Bonus_PickWheel_Attach_PickWheel2 = 6;
        public const int LAYERS_Bonus_PickWheel_Attach_PickWheel4 = 7;
        public const int LAYERS_Bonus_PickWheel_Attach_PickWheel5 = 8;
        public const int LAYERS_Bonus_PickWheel_Attach_PickWheel3 = 9;
        /// <summary>
        /// WheelToCardTransN sits at N + 9.
        /// </summary>
        public const int LAYERS_Bonus_PickWheel_Attach_WheelToCardTrans1 = 10;
        public const int LAYERS_Bonus_PickWheel_Attach_WheelToCardTrans2 = 11;
        public const int LAYERS_Bonus_PickWheel_Attach_WheelToCardTrans3 = 12;
        public const int LAYERS_Bonus_PickWheel_Attach_WheelToCardTrans4 = 13;
        public const int LAYERS_Bonus_PickWheel_Attach_WheelToCardTrans5 = 14;
        public const int LAYERS_Bonus_PickWheel_AE_PickWheelText = 15;
        /// <summary>
        /// PickCardRevealGreyN sits at N + 15, after the text layer at 15.
        /// </summary>
        public const int LAYERS_Bonus_PickWheel_Attach_PickCardRevealGrey1 = 16;
        public const int LAYERS_Bonus_PickWheel_Attach_PickCardRevealGrey2 = 17;
        public const int LAYERS_Bonus_PickWheel_Attach_PickCardRevealGrey3 = 18;
        public const int LAYERS_Bonus_PickWheel_Attach_PickCardRevealGrey4 = 19;
        public const int LAYERS_Bonus_PickWheel_Attach_PickCardRevealGrey5 = 20;
        /// <summary>
        /// One past the last reveal layer at 20.
        /// </summary>
        public const int LAYERS_Bonus_PickWheel_COUNT = 21;

        /// <summary>
        /// SpinButton02 comes before SpinButton01 in this composition.
        /// </summary>
        public const int LAYERS_Bonus_PressToSpinWheelAECompData_SpinButton02 = 0;
        public const int LAYERS_Bonus_PressToSpinWheelAECompData_SpinButton01 = 1;
        public const int LAYERS_Bonus_PressToSpinWheelAECompData_PressButtonText = 2;
        public const int LAYERS_Bonus_PressToSpinWheelAECompData_COUNT = 3;

        /// <summary>
        /// The dog composition has five layers, count 5.
        /// </summary>
        public const int LAYERS_Bonus_ScottyTheDog_AE_TailReflection = 0;
        public const int LAYERS_Bonus_ScottyTheDog_AE_ScottyStationary = 1;
        public const int LAYERS_Bonus_ScottyTheDog_AE_Tail = 2;
        public const int LAYERS_Bonus_ScottyTheDog_AE_ScottyMovingBody = 3;
        public const int LAYERS_Bonus_ScottyTheDog_AE_ScottyHead = 4;
        public const int LAYERS_Bonus_ScottyTheDog_COUNT = 5;

        /// <summary>
        /// Eight layers; the font rectangle layer at 7 is a different numbering from
        /// COORDS_SecondChanceFontRect, which is 8.
        /// </summary>
        public const int LAYERS_Bonus_SecondChancePickGlow_Attach_ChanceSpinButtonGlow = 0;
        public const int LAYERS_Bonus_SecondChancePickGlow_AE_ChanceSpinButton = 1;
        public const int LAYERS_Bonus_SecondChancePickGlow_AE_OrText = 2;
        public const int LAYERS_Bonus_SecondChancePickGlow_AE_TakeWinButtonGlow = 3;
        public const int LAYERS_Bonus_SecondChancePickGlow_AE_TakeWinButton = 4;
        public const int LAYERS_Bonus_SecondChancePickGlow_Attach_BestOptionLeft = 5;
        public const int LAYERS_Bonus_SecondChancePickGlow_Attach_BestOptionRight = 6;
        public const int LAYERS_Bonus_SecondChancePickGlow_Attach_SecondChanceFontRect = 7;
        public const int LAYERS_Bonus_SecondChancePickGlow_COUNT = 8;

        /// <summary>
        /// The drop-in composition has three layers: underlay, wheel and pointer.
        /// </summary>
        public const int LAYERS_Bonus_WheelBonusDropIn_Attach_BlackUnderlay = 0;
        public const int LAYERS_Bonus_WheelBonusDropIn_Attach_Wheel = 1;
        public const int LAYERS_Bonus_WheelBonusDropIn_Attach_WheelPointer = 2;
        public const int LAYERS_Bonus_WheelBonusDropIn_COUNT = 3;

        /// <summary>
        /// Three layers, with the pick wheel AE layer at 0.
        /// </summary>
        public const int LAYERS_Bonus_WheelToCardTrans_AE_PickWheel = 0;
        public const int LAYERS_Bonus_WheelToCardTrans_Attach_PickCard = 1;
        public const int LAYERS_Bonus_WheelToCardTrans_Attach_PWBurstParticleEFX = 2;
        public const int LAYERS_Bonus_WheelToCardTrans_COUNT = 3;

        /// <summary>
        /// The wheel layer is at 0, then nine frame pieces at 1 to 9 in order blue, then clockwise
        /// from the top-left corner, then the text at 10.
        /// </summary>
        public const int LAYERS_Help_Help1_MonopolyWheel = 0;
        public const int LAYERS_Help_Help1_HelpBkgBlue = 1;
        public const int LAYERS_Help_Help1_HelpBkgCornerTopLeft = 2;
        public const int LAYERS_Help_Help1_HelpBkgTop = 3;
        public const int LAYERS_Help_Help1_HelpBkgCornerTopRight = 4;
        public const int LAYERS_Help_Help1_HelpBkgSdRight = 5;
        public const int LAYERS_Help_Help1_HelpBkgCornerBottomRight = 6;
        public const int LAYERS_Help_Help1_HelpBkgBottom = 7;
        public const int LAYERS_Help_Help1_HelpBkgSdLeft = 8;
        public const int LAYERS_Help_Help1_HelpBkgCornerBottomLeft = 9;
        /// <summary>
        /// Help1 has a single text layer, so its COUNT is 11.
        /// </summary>
        public const int LAYERS_Help_Help1_Help1a = 10;
        public const int LAYERS_Help_Help1_COUNT = 11;

        /// <summary>
        /// Same frame layout as Help1 at 0 to 9.
        /// </summary>
        public const int LAYERS_Help_Help2_MonopolyWheel = 0;
        public const int LAYERS_Help_Help2_HelpBkgBlue = 1;
        public const int LAYERS_Help_Help2_HelpBkgCornerTopLeft = 2;
        public const int LAYERS_Help_Help2_HelpBkgTop = 3;
        public const int LAYERS_Help_Help2_HelpBkgCornerTopRight = 4;
        public const int LAYERS_Help_Help2_HelpBkgSdRight = 5;
        public const int LAYERS_Help_Help2_HelpBkgCornerBottomRight = 6;
        public const int LAYERS_Help_Help2_HelpBkgBottom = 7;
        public const int LAYERS_Help_Help2_HelpBkgSdLeft = 8;
        public const int LAYERS_Help_Help2_HelpBkgCornerBottomLeft = 9;
        /// <summary>
        /// Lettered text layers run in reverse, g at 10 through a at 16.
        /// </summary>
        public const int LAYERS_Help_Help2_Help2g = 10;
        public const int LAYERS_Help_Help2_Help2f = 11;
        public const int LAYERS_Help_Help2_Help2e = 12;
        public const int LAYERS_Help_Help2_Help2d = 13;
        public const int LAYERS_Help_Help2_Help2c = 14;
        public const int LAYERS_Help_Help2_Help2b = 15;
        public const int LAYERS_Help_Help2_Help2a = 16;
        public const int LAYERS_Help_Help2_COUNT = 17;

        /// <summary>
        /// Same frame layout again at 0 to 9.
        /// </summary>
        public const int LAYERS_Help_Help3_MonopolyWheel = 0;
        public const int LAYERS_Help_Help3_HelpBkgBlue = 1;
        public const int LAYERS_Help_Help3_HelpBkgCornerTopLeft = 2;
        public const int LAYERS_Help_Help3_HelpBkgTop = 3;
        public const int LAYERS_Help_Help3_HelpBkgCornerTopRight = 4;
        public const int LAYERS_Help_Help3_HelpBkgSdRight = 5;
        public const int LAYERS_Help_Help3_HelpBkgCornerBottomRight = 6;
        public const int LAYERS_Help_Help3_HelpBkgBottom = 7;
        public const int LAYERS_Help_Help3_HelpBkgSdLeft = 8;
        public const int LAYERS_Help_Help3_HelpBkgCornerBottomLeft = 9;
        /// <summary>
        /// Text runs from e at 10 to a at 14, count 15.
        /// </summary>
        public const int LAYERS_Help_Help3_Help3e = 10;
        public const int LAYERS_Help_Help3_Help3d = 11;
        public const int LAYERS_Help_Help3_Help3c = 12;
        public const int LAYERS_Help_Help3_Help3b = 13;
        public const int LAYERS_Help_Help3_Help3a = 14;
        public const int LAYERS_Help_Help3_COUNT = 15;

        /// <summary>
        /// Help4 has no wheel layer, so its frame pieces shift down one to 0 to 8 and its text
        /// starts at 9.
        /// </summary>
        public const int LAYERS_Help_Help4_HelpBkgBlue = 0;
        public const int LAYERS_Help_Help4_HelpBkgCornerTopLeft = 1;
        public const int LAYERS_Help_Help4_HelpBkgTop = 2;
        public const int LAYERS_Help_Help4_HelpBkgCornerTopRight = 3;
        public const int LAYERS_Help_Help4_HelpBkgSdRight = 4;
        public const int LAYERS_Help_Help4_HelpBkgCornerBottomRight = 5;
        public const int LAYERS_Help_Help4_HelpBkgBottom = 6;
        public const int LAYERS_Help_Help4_HelpBkgSdLeft = 7;
        public const int LAYERS_Help_Help4_HelpBkgCornerBottomLeft = 8;
        /// <summary>
        /// Text runs from d at 9 to a at 12, count 13.
        /// </summary>
        public const int LAYERS_Help_Help4_Help4d = 9;
        public const int LAYERS_Help_Help4_Help4c = 10;
        public const int LAYERS_Help_Help4_Help4b = 11;
        public const int LAYERS_Help_Help4_Help4a = 12;
        public const int LAYERS_Help_Help4_COUNT = 13;

        /// <summary>
        /// Help5 uses the same layout as Help4, without a wheel layer.
        /// </summary>
        public const int LAYERS_Help_Help5_HelpBkgBlue = 0;
        public const int LAYERS_Help_Help5_HelpBkgCornerTopLeft = 1;
        public const int LAYERS_Help_Help5_HelpBkgTop = 2;
        public const int LAYERS_Help_Help5_HelpBkgCornerTopRight = 3;
        public const int LAYERS_Help_Help5_HelpBkgSdRight = 4;
        public const int LAYERS_Help_Help5_HelpBkgCornerBottomRight = 5;
        public const int LAYERS_Help_Help5_HelpBkgBottom = 6;
        public const int LAYERS_Help_Help5_HelpBkgSdLeft = 7;
        public const int LAYERS_Help_Help5_HelpBkgCornerBottomLeft = 8;
        /// <summary>
        /// Text runs from d at 9 to a at 12, count 13.
        /// </summary>
        public const int LAYERS_Help_Help5_Help5d = 9;
        public const int LAYERS_Help_Help5_Help5c = 10;
        public const int LAYERS_Help_Help5_Help5b = 11;
        public const int LAYERS_Help_Help5_Help5a = 12;
        public const int LAYERS_Help_Help5_COUNT = 13;

        /// <summary>
        /// Curves run 6 down to 1 at 0 to 5, then dividers 2 and 1, purple bars and shadows fill 6
        /// to 11.
        /// </summary>
        public const int LAYERS_ReelFrame_ReelFrame_Curve6 = 0;
        public const int LAYERS_ReelFrame_ReelFrame_Curve5 = 1;
        public const int LAYERS_ReelFrame_ReelFrame_Curve4 = 2;
        public const int LAYERS_ReelFrame_ReelFrame_Curve3 = 3;
        public const int LAYERS_ReelFrame_ReelFrame_Curve2 = 4;
        public const int LAYERS_ReelFrame_ReelFrame_Curve1 = 5;
        public const int LAYERS_ReelFrame_ReelFrame_Divider2 = 6;
        public const int LAYERS_ReelFrame_ReelFrame_Divider1 = 7;
        public const int LAYERS_ReelFrame_ReelFrame_BottomPurpleBar = 8;
        public const int LAYERS_ReelFrame_ReelFrame_TopPurpleBar = 9;
        public const int LAYERS_ReelFrame_ReelFrame_BottomShadow = 10;
        public const int LAYERS_ReelFrame_ReelFrame_TopShadow = 11;
        /// <summary>
        /// Frame edges run clockwise from the top side at 12 to the top-left corner at 19.
        /// </summary>
        public const int LAYERS_ReelFrame_ReelFrame_TopSide = 12;
        public const int LAYERS_ReelFrame_ReelFrame_TopRightCorner = 13;
        public const int LAYERS_ReelFrame_ReelFrame_RightSide = 14;
        public const int LAYERS_ReelFrame_ReelFrame_BottomRightCorner = 15;
        public const int LAYERS_ReelFrame_ReelFrame_BottomSide = 16;
        public const int LAYERS_ReelFrame_ReelFrame_BottomLeftCorner = 17;
        public const int LAYERS_ReelFrame_ReelFrame_LeftSide = 18;
        public const int LAYERS_ReelFrame_ReelFrame_TopLeftCorner = 19;
        public const int LAYERS_ReelFrame_ReelFrame_Shine = 20;
        /// <summary>
        /// One past the shine layer at 20.
        /// </summary>
        public const int LAYERS_ReelFrame_ReelFrame_COUNT = 21;
        

    }
}
