/*
 * Declares the state that every part of the partial YahtzeeSlotGame class shares, plus the index
 * tables those parts read rects and buttons by. All fields are private to the class, so the base
 * game, the dice bonus, the wild multiplier, the chance feature and the four-to-a-Yahtzee rounds
 * read and write the same flags, counters, prizes and sprite handles. YahtzeeCoords gives each
 * rect of the coordinate list a name, most of them taken from YahtzeeSlotGameEnums numbers, and
 * its COUNT sizes that table. The small paychart, celebration and particle enums tie names to
 * Hydra constants, so lookups keep the framework's numbering.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Yahtzee
{
    /// <summary>
    /// The game's members that its pieces use: the asset map, the coordinates list, sprites and
    /// buttons of the base game, the dice bonus, the wild multiplier, the chance feature and the
    /// four-to-a-Yahtzee and back-to-back rounds, their counters, prizes and cheats.
    /// </summary>
    public partial class YahtzeeSlotGame : HydraReelSlotGame
    {
        // The chance feature's multiplier for each die face (1 to 6), made for this build.
        private static readonly int[] ChanceMultiplier = new int[] { 1, 2, 3, 4, 5, 6 };

        /// <summary>
        /// Like every bool declared here, it starts false because C# zero-initializes fields that
        /// have no initializer. Once set, it stays set for the life of the game object until some
        /// part of the class assigns false again, so it carries over from one round to the next
        /// unless cleared.
        /// </summary>
        private bool bHaveDoneB2B_From42YahtzeeBonus;
        private bool bWildMultiplierIsAddition;
        /// <summary>
        /// The cheat switches all start false, and nothing in their declarations turns them on.
        /// Each one is independent, so two can be true at once, and any code that reads them has to
        /// settle which one applies.
        /// </summary>
        private bool bonusChanceCheatEnabled;
        private bool bonusCheatEnabled;
        /// <summary>
        /// A latched press: it is a plain field, not an event, so it stays true after the press
        /// until a part of the class sets it false again. playBonusButtonPressed below works the
        /// same way.
        /// </summary>
        private bool cashOutButtonPressed;
        /// <summary>
        /// Starts at 0, the same value as a first button index, so this field alone can't tell an
        /// unset index from a real first one. The same holds for the three wild multiplier button
        /// indices declared further down.
        /// </summary>
        private int chanceDiceCheatButtonIndex;
        /// <summary>
        /// The only dice list built with the object, so cheat faces can be added to it at once.
        /// lockedDiceStorage and rolledDiceStorage have no initializer and are null until assigned.
        /// </summary>
        private PhantomArrayList<int> cheatDiceSurface = new PhantomArrayList<int>();
        private int cheatDieSurface;
        private bool cheatDisableWildMult;
        private bool cheatEnableWildMult;
        /// <summary>
        /// Null until an array is assigned, because it has no initializer; indexing it before then
        /// throws a NullReferenceException. Its length is chosen wherever it is allocated, not
        /// here.
        /// </summary>
        private int[] diceLandedSurfaceCounter;
        /// <summary>
        /// The doing flags are separate bools rather than one state value, so nothing here stops
        /// two of them from being true at once. Code that moves between rounds has to clear the
        /// flag of the round it leaves.
        /// </summary>
        private bool doing42Yahtzee;
        private bool doingWildMultiplier;
        private bool doingYahtzeeBonus;
        private bool doingYahtzeeBonusBackToBack;
        private bool four2YahtzeeB2B5OAKCheatEnabled;
        private bool four2YahtzeeB2BCheatEnabled;
        /// <summary>
        /// Four prize entries, indices 0 to 3, each 0 until written. A long holds amounts past the
        /// int limit of 2,147,483,647, so a prize of 3,000,000,000 fits here but would overflow an
        /// int.
        /// </summary>
        private long[] four2YahtzeePrizes = new long[4];
        private int iB2B_HighestPair;
        private int iB2B_WinningDieValue;
        private int iCurrentNorvaTixSoundTrack;
        /// <summary>
        /// The large and small die values are ints, but the two award values below are longs.
        /// Copying an award into an int field needs an explicit cast and can drop the high bits.
        /// </summary>
        private int iValueOfLargeDie42Y;
        private int iValueOfSmallDice_42Y;
        private long iValueOf_42Y_B2B_SecondAward;
        private long iValueOf_42YahtzeeFirstAward;
        /// <summary>
        /// Five entries, indices 0 to 4, all 0 until written; index 5 or more throws
        /// IndexOutOfRangeException. The array is built with the object, so unlike
        /// diceLandedSurfaceCounter it never needs a null check.
        /// </summary>
        private int[] iValueOf_B2B_Dice = new int[5];
        /// <summary>
        /// Each of the two wild multiplier dice has three fields: a face, a cheat face and a flag
        /// that enables the cheat. All start at 0 or false.
        /// </summary>
        private int iWildMultiplierDiceOneFace;
        private int iWildMultiplierDiceOneFaceCheat;
        private bool iWildMultiplierDiceOneFaceCheatEnabled;
        private int iWildMultiplierDiceTwoFace;
        private int iWildMultiplierDiceTwoFaceCheat;
        private bool iWildMultiplierDiceTwoFaceCheatEnabled;
        private int iWildMultiplierTotal;
        /// <summary>
        /// Null until assigned, like rolledDiceStorage. Both lists hold YahtzeeBonusDice
        /// references, so one die object can sit in both lists at once if the same reference is
        /// added to each, and a change to it shows through either list.
        /// </summary>
        private PhantomArrayList<YahtzeeBonusDice> lockedDiceStorage;
        private int numBonusSymbolsLanded;
        private int numRollSymbolsLanded;
        /// <summary>
        /// Null until assigned. The sprite and button fields below are null too until created, so
        /// drawing or updating any of them before setup throws.
        /// </summary>
        private YahtzeeAssetMap pAssetMap_Yahtzee;
        private HydraPhantomButton pButton_PlayBonus;
        /// <summary>
        /// Null until assigned. A lookup by a YahtzeeCoords value needs an entry at that position,
        /// so the list must hold COUNT rects for every name to be in range; for example,
        /// PadE_FreeRoll reads entry 268.
        /// </summary>
        private PhantomArrayList<PhantomRect> pList_YahtzeeCoords;
        private PhantomSprite pSprite_42Yahtzee_BigDiceOverlay;
        /// <summary>
        /// The glow and small dice arrays have no initializer, so their lengths come from wherever
        /// they are built. The coordinate names offer four small dice glow rects,
        /// FreeRollSmallDiceGlow1 to FreeRollSmallDiceGlow4.
        /// </summary>
        private PhantomSprite[] pSprite_42Yahtzee_GlowSmallDice;
        private PhantomSprite pSprite_42Yahtzee_LandingDice;
        private PhantomSprite pSprite_42Yahtzee_PadHighLight_Bot;
        private PhantomSprite pSprite_42Yahtzee_PadHighLight_Top;
        private PhantomSprite[] pSprite_42Yahtzee_SmallDice;
        private PhantomSprite pSprite_42Yahtzee_TallyScreen;
        private PhantomSprite pSprite_42Yahtzee_TallyScreenText;
        private PhantomSprite pSprite_4ToAYahtzeeFreeRoll;
        /// <summary>
        /// The coordinate names give pad D's bonus four amount rects and pad C's bonus three. If
        /// these arrays are built with one sprite per rect, they hold four and three entries.
        /// </summary>
        private PhantomSprite[] pSprite_AmountFont_PadCBonus;
        private PhantomSprite[] pSprite_AmountFont_PadDBonus;
        private PhantomSprite pSprite_B2B_HappyTallyText;
        private PhantomSprite pSprite_B2B_Highlight_BotLeft;
        private PhantomSprite pSprite_B2B_Highlight_BotRight;
        private PhantomSprite pSprite_B2B_Highlight_MidLeft;
        private PhantomSprite pSprite_B2B_Highlight_MidRight;
        private PhantomSprite pSprite_B2B_Highlight_Top;
        private PhantomSprite[] pSprite_B2B_LandingDice;
        private PhantomSprite pSprite_B2B_PadC;
        private PhantomSprite pSprite_B2B_Text_3OfK_Award;
        private PhantomSprite pSprite_B2B_Text_4OfK_Award;
        private PhantomSprite pSprite_B2B_Text_Back2Back;
        private PhantomSprite pSprite_B2B_Text_FourOfAKind;
        private PhantomSprite pSprite_B2B_Text_ThreeOfAKind;
        private PhantomSprite pSprite_B2B_Text_Yahtzee_Award;
        private PhantomSprite pSprite_BigDiceBlueGreen;
        private PhantomSprite pSprite_BonusAnim;
        private PhantomSprite[] pSprite_BonusDiceDisplay;
        private PhantomSprite[] pSprite_BonusDiceNumberDisplayAnims;
        /// <summary>
        /// A rectangular array reached by two indices at once, as [i, j]. Its two sizes come from
        /// GetLength(0) and GetLength(1), and Length is their product, unlike the single-index
        /// arrays around it.
        /// </summary>
        private PhantomSprite[,] pSprite_BonusDiceNumberDisplayTextures;
        private PhantomSprite pSprite_BonusGlow;
        /// <summary>
        /// The coordinate names provide five bonus icon places, BonusIcon1 to BonusIcon5. An active
        /// array and a none-active array built one sprite per place both have indices 0 to 4, so
        /// the same index picks either look of one icon.
        /// </summary>
        private PhantomSprite[] pSprite_BonusIconsActive;
        private PhantomSprite[] pSprite_BonusIconsNoneActive;
        private PhantomSprite pSprite_BonusInfoOne;
        private PhantomSprite[] pSprite_BonusKeepDiceDisplay;
        private PhantomSprite[] pSprite_BonusMessages;
        private PhantomSprite pSprite_BonusReelPlate;
        private PhantomSprite pSprite_BurstAnim;
        private PhantomSprite pSprite_ButtonCase;
        private PhantomSprite pSprite_ChanceTally;
        private PhantomSprite pSprite_ChanceTallyBaseValue;
        private PhantomSprite pSprite_ChanceTallyChanceMultiplier;
        private PhantomSprite pSprite_ChanceTallyTextWhite;
        private PhantomSprite pSprite_ChanceTallyTextYellow;
        private PhantomSprite[] pSprite_Chancey;
        private PhantomSprite pSprite_ChanceyAnim;
        private PhantomSprite pSprite_ChanceyAnimFromCup;
        private PhantomSprite pSprite_ChanceyLogo;
        private PhantomSprite pSprite_CharacterCelebrationAnim;
        private PhantomSprite[] pSprite_ClickToStart;
        private PhantomSprite pSprite_CornerTumbler;
        private PhantomSprite pSprite_CupClickTimer;
        private PhantomSprite pSprite_CupShake;
        private PhantomSprite pSprite_CupShakeChanceFeatureAnim;
        private PhantomSprite pSprite_CupShake_FreeRoll;
        private PhantomSprite pSprite_CupShake_WildMultiplier;
        private PhantomSprite pSprite_FreeRoll;
        private PhantomSprite pSprite_FreeRollPanel;
        private PhantomSprite[] pSprite_LandingDiceAnims;
        private PhantomSprite pSprite_Logo;
        private PhantomSprite pSprite_Logo_PadCBonus;
        private PhantomSprite pSprite_Logo_PadDBonus;
        private PhantomSprite pSprite_PadA;
        private PhantomSprite pSprite_PadA_FourOfAKind;
        private PhantomSprite pSprite_PadA_Logo;
        private PhantomSprite pSprite_PadB;
        private PhantomSprite pSprite_PadBBaseValue;
        /// <summary>
        /// Pad B's coordinate names have six dice font rects, six multiplier rects and six green
        /// squares on each side. If these four arrays are built per rect, they line up by index 0
        /// to 5.
        /// </summary>
        private PhantomSprite[] pSprite_PadBDice;
        private PhantomSprite[] pSprite_PadBDiceMultipliers;
        private PhantomSprite[] pSprite_PadBLeftGreenSquares;
        private PhantomSprite[] pSprite_PadBRightGreenSquares;
        private PhantomSprite pSprite_PadC;
        /// <summary>
        /// Pad C's names give a top square and two squares per side. Pad D's give a first square
        /// and squares 2 to 5 per side. The left and right arrays of each pad pair up by index.
        /// </summary>
        private PhantomSprite[] pSprite_PadCLeftGreenSquare;
        private PhantomSprite[] pSprite_PadCRightGreenSquare;
        private PhantomSprite pSprite_PadD;
        private PhantomSprite[] pSprite_PadDLeftGreenSquare;
        private PhantomSprite[] pSprite_PadDRightGreenSquare;
        private PhantomSprite[] pSprite_PadHands;
        private PhantomSprite[] pSprite_PadMessages;
        private PhantomSprite[] pSprite_PadTexts_PadC;
        private PhantomSprite[] pSprite_PadTexts_PadD;
        private PhantomSprite pSprite_PartyBonusTransition;
        private PhantomSprite pSprite_PlayBonus;
        private PhantomSprite[] pSprite_PlayBonusTexts;
        private PhantomSprite pSprite_RainbowAnim;
        private PhantomSprite pSprite_ReelFrame;
        private PhantomSprite[] pSprite_RollSymbolAnims;
        private PhantomSprite pSprite_SoundTimer;
        private PhantomSprite pSprite_TableFrame;
        private PhantomSprite pSprite_Tally;
        private PhantomSprite pSprite_TallyLogo;
        private PhantomSprite pSprite_TallyTextWhite;
        private PhantomSprite pSprite_TallyTextYellow;
        private PhantomSprite pSprite_Text_PadABot;
        private PhantomSprite pSprite_Text_PadATop;
        private PhantomSprite pSprite_Timer;
        private PhantomSprite pSprite_TumblerSwoosh;
        private PhantomSprite pSprite_WildMultiplierActive;
        private PhantomSprite pSprite_WildMultiplierAndPlus;
        private PhantomSprite pSprite_WildMultiplierBurst;
        private PhantomSprite pSprite_WildMultiplierCornerFont;
        private PhantomSprite pSprite_WildMultiplierEqualSign;
        private PhantomSprite pSprite_WildMultiplierFont;
        private PhantomSprite pSprite_WildMultiplierMessageBarFont;
        private PhantomSprite pSprite_WildMultiplierMeter;
        private PhantomSprite[] pSprite_WildSymbolAnims;
        /// <summary>
        /// Field names here use both the pSprite_ and pSprites_ prefixes, so search by both when
        /// looking for a sprite.
        /// </summary>
        private PhantomSprite[] pSprites_WildMultiplierDice;
        private PhantomSprite[] pSprites_WildMultiplierSymbolOverlay;
        private bool playBonusButtonPressed;
        private PhantomArrayList<YahtzeeBonusDice> rolledDiceStorage;
        /// <summary>
        /// An instance field with an initializer, not a const, so each game object gets the text
        /// "PlayBonus" at construction and a part of the class may replace it. Its text matches the
        /// PlayBonus name in YahtzeeCoords.
        /// </summary>
        private string sPlayBonusControlName = "PlayBonus";
        private int wildMultCheatButtonIndex;
        private int wildMultLeftDiceButtonIndex;
        private int wildMultRightDiceButtonIndex;
        /// <summary>
        /// Win totals are long, so sums of the long prize entries added into them stay in 64-bit
        /// arithmetic and don't wrap at 2,147,483,647.
        /// </summary>
        private long yahtzee42WinAmount;
        /// <summary>
        /// Six prize entries, indices 0 to 5, against four for four2YahtzeePrizes; each starts at 0
        /// until written.
        /// </summary>
        private long[] yahtzeeBonusPrizes = new long[6];
        /// <summary>
        /// Starts at 0 with the object, so anything that reads it before a round has begun gets 0.
        /// </summary>
        private int yahtzeeBonusRoundNum;
        private long yahtzeeBonusWinAmount;
    }

    /// <summary>
    /// Rects of the game's coordinate file, by name: the COORDS_ numbers of YahtzeeSlotGameEnums,
    /// and after them the free roll pads' rects, which have none (their numbers made for this build).
    /// </summary>
    public enum YahtzeeCoords
    {
        /// <summary>
        /// A C# identifier can't start with a digit, so this name begins with an underscore. Every
        /// member has an explicit value, so reordering lines here changes no number.
        /// </summary>
        _960x600Guide = YahtzeeSlotGameEnums.COORDS_960x600Guide,
        BaseReelPlate = YahtzeeSlotGameEnums.COORDS_BaseReelPlate,
        YellowBackgroundBurst = YahtzeeSlotGameEnums.COORDS_YellowBackgroundBurst,
        ReelFrame = YahtzeeSlotGameEnums.COORDS_ReelFrame,
        /// <summary>
        /// The source constant carries a size suffix that the name here drops. Only the first
        /// reel's constant has one, so a search for COORDS_Reel1 finds it by prefix.
        /// </summary>
        Reel1 = YahtzeeSlotGameEnums.COORDS_Reel1_142x130,
        Reel2 = YahtzeeSlotGameEnums.COORDS_Reel2,
        Reel3 = YahtzeeSlotGameEnums.COORDS_Reel3,
        Reel4 = YahtzeeSlotGameEnums.COORDS_Reel4,
        Reel5 = YahtzeeSlotGameEnums.COORDS_Reel5,
        Warning = YahtzeeSlotGameEnums.COORDS_Warning,
        YesButton = YahtzeeSlotGameEnums.COORDS_YesButton,
        NoButton = YahtzeeSlotGameEnums.COORDS_NoButton,
        TotalBetMeter_Base = YahtzeeSlotGameEnums.COORDS_TotalBetMeter_Base,
        HelpButton_Base = YahtzeeSlotGameEnums.COORDS_HelpButton_Base,
        WinMeter_Base = YahtzeeSlotGameEnums.COORDS_WinMeter_Base,
        CreditsMeter_Base = YahtzeeSlotGameEnums.COORDS_CreditsMeter_Base,
        PlayBonusButton = YahtzeeSlotGameEnums.COORDS_PlayBonusButton,
        PlayBonus = YahtzeeSlotGameEnums.COORDS_PlayBonus,
        PlayBonusText = YahtzeeSlotGameEnums.COORDS_PlayBonusText,
        BonusIcon1 = YahtzeeSlotGameEnums.COORDS_BonusIcon1,
        BonusIcon2 = YahtzeeSlotGameEnums.COORDS_BonusIcon2,
        BonusIcon3 = YahtzeeSlotGameEnums.COORDS_BonusIcon3,
        BonusIcon4 = YahtzeeSlotGameEnums.COORDS_BonusIcon4,
        BonusIcon5 = YahtzeeSlotGameEnums.COORDS_BonusIcon5,
        Logo = YahtzeeSlotGameEnums.COORDS_Logo,
        CreditsFontRect_Base = YahtzeeSlotGameEnums.COORDS_CreditsFontRect_Base,
        TotalBetFontRect_Base = YahtzeeSlotGameEnums.COORDS_TotalBetFontRect_Base,
        WinFontRect_Base = YahtzeeSlotGameEnums.COORDS_WinFontRect_Base,
        MessageBarFontRect = YahtzeeSlotGameEnums.COORDS_MessageBarFontRect,
        TableFrame_RollFeature = YahtzeeSlotGameEnums.COORDS_TableFrame_RollFeature,
        CharacterCelebration_RollFeature = YahtzeeSlotGameEnums.COORDS_CharacterCelebration_RollFeature,
        FreeRollPanel = YahtzeeSlotGameEnums.COORDS_FreeRollPanel,
        FreeRollSmallDiceGlow1 = YahtzeeSlotGameEnums.COORDS_FreeRollSmallDiceGlow1,
        FreeRollSmallDiceGlow2 = YahtzeeSlotGameEnums.COORDS_FreeRollSmallDiceGlow2,
        FreeRollSmallDiceGlow3 = YahtzeeSlotGameEnums.COORDS_FreeRollSmallDiceGlow3,
        FreeRollSmallDiceGlow4 = YahtzeeSlotGameEnums.COORDS_FreeRollSmallDiceGlow4,
        FreeRollBigDiceGreen_Blue = YahtzeeSlotGameEnums.COORDS_FreeRollBigDiceGreen_Blue,
        FreeRollSmallDice = YahtzeeSlotGameEnums.COORDS_FreeRollSmallDice,
        FreeRoll = YahtzeeSlotGameEnums.COORDS_FreeRoll,
        FreeRoll_Cup = YahtzeeSlotGameEnums.COORDS_FreeRoll_Cup,
        FreeRollLandingDiceStartPos = YahtzeeSlotGameEnums.COORDS_FreeRollLandingDiceStartPos,
        FreeRollLandingDiceEndPos = YahtzeeSlotGameEnums.COORDS_FreeRollLandingDiceEndPos,
        FreeRollLandingDiceEndPos1 = YahtzeeSlotGameEnums.COORDS_FreeRollLandingDiceEndPos1,
        FreeRollLandingDiceEndPos2 = YahtzeeSlotGameEnums.COORDS_FreeRollLandingDiceEndPos2,
        FreeRollLandingDiceEndPos3 = YahtzeeSlotGameEnums.COORDS_FreeRollLandingDiceEndPos3,
        FreeRollLandingDiceEndPos4 = YahtzeeSlotGameEnums.COORDS_FreeRollLandingDiceEndPos4,
        FreeRollLandingDiceEndPos5 = YahtzeeSlotGameEnums.COORDS_FreeRollLandingDiceEndPos5,
        Tally_FreeRoll = YahtzeeSlotGameEnums.COORDS_Tally_FreeRoll,
        TallyLogo_FreeRoll = YahtzeeSlotGameEnums.COORDS_TallyLogo_FreeRoll,
        TallyFontRect_FreeRoll = YahtzeeSlotGameEnums.COORDS_TallyFontRect_FreeRoll,
        TallyTextFontRectSmall_FreeRoll = YahtzeeSlotGameEnums.COORDS_TallyTextFontRectSmall_FreeRoll,
        TallyTextFontRectLarge_FreeRoll = YahtzeeSlotGameEnums.COORDS_TallyTextFontRectLarge_FreeRoll,
        /// <summary>
        /// From here, the free roll pad rects take literal numbers that run without a gap from 268
        /// to 337. A new rect of this kind goes at 338, with COUNT raised to 339.
        /// </summary>
        PadE_FreeRoll = 268,
        PadEFontRect_FreeRoll = 269,
        PadD_FreeRoll = 270,
        Logo_PadD_FreeRoll = 271,
        PadHands_PadD_FreeRoll = 272,
        ChanceyLogo_PadD_FreeRoll = 273,
        PadMessage_PadD_FreeRoll = 274,
        PadText1_PadD_FreeRoll = 275,
        PadText2_PadD_FreeRoll = 276,
        PadText3_PadD_FreeRoll = 277,
        PadText4_PadD_FreeRoll = 278,
        PadText5_PadD_FreeRoll = 279,
        AmountFontRect1_PadD_FreeRoll = 280,
        AmountFontRect2_PadD_FreeRoll = 281,
        AmountFontRect3_PadD_FreeRoll = 282,
        AmountFontRect4_PadD_FreeRoll = 283,
        PadD_GreenSquare1Freeroll = 284,
        PadD_GreenSquare2LeftFreeroll = 285,
        PadD_GreenSquare3LeftFreeroll = 286,
        PadD_GreenSquare4LeftFreeroll = 287,
        PadD_GreenSquare5LeftFreeroll = 288,
        PadD_GreenSquare2RightFreeroll = 289,
        PadD_GreenSquare3RightFreeroll = 290,
        PadD_GreenSquare4RightFreeroll = 291,
        PadD_GreenSquare5RightFreeroll = 292,
        PadC_FreeRoll = 293,
        Logo_PadC_FreeRoll = 294,
        FiveOfAKind_PadC_FreeRoll = 295,
        PadText1_PadC_FreeRoll = 296,
        PadText2_PadC_FreeRoll = 297,
        /// <summary>
        /// The one member in the literal run that takes its number from YahtzeeSlotGameEnums. The
        /// literals step over it, going 297 then 298, so it uses no number from that run.
        /// </summary>
        PandHands_01_PadC_FreeRoll = YahtzeeSlotGameEnums.COORDS_PandHands_01_PadC_FreeRoll,
        AmountFontRect1_PadC_FreeRoll = 298,
        AmountFontRect2_PadC_FreeRoll = 299,
        AmountFontRect3_PadC_FreeRoll = 300,
        PadC_GreenSquareTopFreeRoll = 301,
        PadC_GreenSquare1LeftFreeroll = 302,
        PadC_GreenSquare2LeftFreeroll = 303,
        PadC_GreenSquare2RightFreeroll = 304,
        PadC_GreenSquare1RightFreeroll = 305,
        PadB_FreeRoll = 306,
        PadBFontRect1_FreeRoll = 307,
        PadBFontRect2_FreeRoll = 308,
        PadBFontRect3_FreeRoll = 309,
        PadBFontRect4_FreeRoll = 310,
        PadBFontRect5_FreeRoll = 311,
        PadBFontRect6_FreeRoll = 312,
        PadBMultiplierAmountFontRect1_FreeRoll = 313,
        PadBMultiplierAmountFontRect2_FreeRoll = 314,
        PadBMultiplierAmountFontRect3_FreeRoll = 315,
        PadBMultiplierAmountFontRect4_FreeRoll = 316,
        PadBMultiplierAmountFontRect5_FreeRoll = 317,
        PadBMultiplierAmountFontRect6_FreeRoll = 318,
        PadBBaseValueFontRect_FreeRoll = 319,
        PadB_GreenSquare1RightFreeroll = 320,
        PadB_GreenSquare2RightFreeroll = 321,
        PadB_GreenSquare3RightFreeroll = 322,
        PadB_GreenSquare4RightFreeroll = 323,
        PadB_GreenSquare5RightFreeroll = 324,
        PadB_GreenSquare6RightFreeroll = 325,
        PadB_GreenSquare1LeftFreeroll = 326,
        PadB_GreenSquare2LeftFreeroll = 327,
        PadB_GreenSquare3LeftFreeroll = 328,
        PadB_GreenSquare4LeftFreeroll = 329,
        PadB_GreenSquare5LeftFreeroll = 330,
        PadB_GreenSquare6LeftFreeroll = 331,
        PadA_FreeRoll = 332,
        PadA_GreenSquare2Freeroll = 333,
        PadA_GreenSquareFreeroll = 334,
        Logo_PadA_FreeRoll = 335,
        FiveOfAKind_PadA_FreeRoll = 336,
        /// <summary>
        /// The highest literal, 337, and COUNT's 338 sits one past it. C# lets two enum names share
        /// a value without any error, so a YahtzeeSlotGameEnums number equal to one of these
        /// literals would compile and quietly make two names read the same rect.
        /// </summary>
        FourOfAKind_PadA_FreeRoll = 337,
        /// <summary>
        /// Members go back to YahtzeeSlotGameEnums numbers here, so their place after the literal
        /// run says nothing about their values.
        /// </summary>
        PadFontA_RollFeatureRect1 = YahtzeeSlotGameEnums.COORDS_PadFontA_RollFeatureRect1,
        PadFontA_RollFeatureRect2 = YahtzeeSlotGameEnums.COORDS_PadFontA_RollFeatureRect2,
        TableFrame_WildFeature = YahtzeeSlotGameEnums.COORDS_TableFrame_WildFeature,
        CharacterCelebration_WildFeature = YahtzeeSlotGameEnums.COORDS_CharacterCelebration_WildFeature,
        WildBurst = YahtzeeSlotGameEnums.COORDS_WildBurst,
        WildMultiplierMeter = YahtzeeSlotGameEnums.COORDS_WildMultiplierMeter,
        WildMultiplierActive = YahtzeeSlotGameEnums.COORDS_WildMultiplierActive,
        LandingDice1_WildFeature = YahtzeeSlotGameEnums.COORDS_LandingDice1_WildFeature,
        LandingDice2_WildFeature = YahtzeeSlotGameEnums.COORDS_LandingDice2_WildFeature,
        LandingDice_WildFeature_StartPos = YahtzeeSlotGameEnums.COORDS_LandingDice_WildFeature_StartPos,
        MultiplyAndPlus = YahtzeeSlotGameEnums.COORDS_MultiplyAndPlus,
        Equals = YahtzeeSlotGameEnums.COORDS_Equals,
        WildMultiplierFontRect = YahtzeeSlotGameEnums.COORDS_WildMultiplierFontRect,
        WildMultiplierWinAmountFontRect = YahtzeeSlotGameEnums.COORDS_WildMultiplierWinAmountFontRect,
        WildMultiplierCornerAmountFontRect = YahtzeeSlotGameEnums.COORDS_WildMultiplierCornerAmountFontRect,
        BigWin = YahtzeeSlotGameEnums.COORDS_BigWin,
        CornerTumbler = YahtzeeSlotGameEnums.COORDS_CornerTumbler,
        BigWinLoop_Right = YahtzeeSlotGameEnums.COORDS_BigWinLoop_Right,
        BigWinLoop_Left = YahtzeeSlotGameEnums.COORDS_BigWinLoop_Left,
        CupShake_Base = YahtzeeSlotGameEnums.COORDS_CupShake_Base,
        TumblerSwoosh = YahtzeeSlotGameEnums.COORDS_TumblerSwoosh,
        BonusReelPlate = YahtzeeSlotGameEnums.COORDS_BonusReelPlate,
        BetMultiplierMeter = YahtzeeSlotGameEnums.COORDS_BetMultiplierMeter,
        CreditsMeter_Bonus = YahtzeeSlotGameEnums.COORDS_CreditsMeter_Bonus,
        BetMultiplierFontRect = YahtzeeSlotGameEnums.COORDS_BetMultiplierFontRect,
        CreditsFontRect_Bonus = YahtzeeSlotGameEnums.COORDS_CreditsFontRect_Bonus,
        ButtonCase = YahtzeeSlotGameEnums.COORDS_ButtonCase,
        BonusButton1 = YahtzeeSlotGameEnums.COORDS_BonusButton1,
        BonusButton2 = YahtzeeSlotGameEnums.COORDS_BonusButton2,
        BonusButton3 = YahtzeeSlotGameEnums.COORDS_BonusButton3,
        BonusButton4 = YahtzeeSlotGameEnums.COORDS_BonusButton4,
        BonusButton5 = YahtzeeSlotGameEnums.COORDS_BonusButton5,
        BonusButtonNumber1 = YahtzeeSlotGameEnums.COORDS_BonusButtonNumber1,
        BonusButtonNumber2 = YahtzeeSlotGameEnums.COORDS_BonusButtonNumber2,
        BonusButtonNumber3 = YahtzeeSlotGameEnums.COORDS_BonusButtonNumber3,
        BonusButtonNumber4 = YahtzeeSlotGameEnums.COORDS_BonusButtonNumber4,
        BonusButtonNumber5 = YahtzeeSlotGameEnums.COORDS_BonusButtonNumber5,
        BonusMessage = YahtzeeSlotGameEnums.COORDS_BonusMessage,
        BurstAnim = YahtzeeSlotGameEnums.COORDS_BurstAnim,
        TableFrame_Bonus = YahtzeeSlotGameEnums.COORDS_TableFrame_Bonus,
        LandingDice1_Bonus = YahtzeeSlotGameEnums.COORDS_LandingDice1_Bonus,
        LandingDice2_Bonus = YahtzeeSlotGameEnums.COORDS_LandingDice2_Bonus,
        LandingDice3_Bonus = YahtzeeSlotGameEnums.COORDS_LandingDice3_Bonus,
        LandingDice4_Bonus = YahtzeeSlotGameEnums.COORDS_LandingDice4_Bonus,
        LandingDice5_Bonus = YahtzeeSlotGameEnums.COORDS_LandingDice5_Bonus,
        LandingDice6_Bonus = YahtzeeSlotGameEnums.COORDS_LandingDice6_Bonus,
        LandingDice7_Bonus = YahtzeeSlotGameEnums.COORDS_LandingDice7_Bonus,
        CharacterCelebration_Bonus = YahtzeeSlotGameEnums.COORDS_CharacterCelebration_Bonus,
        CupShake_Bonus = YahtzeeSlotGameEnums.COORDS_CupShake_Bonus,
        BonusInfoOne = YahtzeeSlotGameEnums.COORDS_BonusInfoOne,
        StartBonus = YahtzeeSlotGameEnums.COORDS_StartBonus,
        BonusInfoTwo = YahtzeeSlotGameEnums.COORDS_BonusInfoTwo,
        Tally_Bonus = YahtzeeSlotGameEnums.COORDS_Tally_Bonus,
        TallyLogo_Bonus = YahtzeeSlotGameEnums.COORDS_TallyLogo_Bonus,
        TallyFontRect_Bonus = YahtzeeSlotGameEnums.COORDS_TallyFontRect_Bonus,
        TallyTextFontRectSmall_Bonus = YahtzeeSlotGameEnums.COORDS_TallyTextFontRectSmall_Bonus,
        TallyTextFontRectLarge_Bonus = YahtzeeSlotGameEnums.COORDS_TallyTextFontRectLarge_Bonus,
        PadE_Bonus = YahtzeeSlotGameEnums.COORDS_PadE_Bonus,
        /// <summary>
        /// These names put an underscore before Bonus where most of the source constants don't; for
        /// example, PadEFontRect_Bonus reads COORDS_PadEFontRectBonus. Search the source by the
        /// constant, not by the name here.
        /// </summary>
        PadEFontRect_Bonus = YahtzeeSlotGameEnums.COORDS_PadEFontRectBonus,
        PadD_Bonus = YahtzeeSlotGameEnums.COORDS_PadD_Bonus,
        PadD_GreenSquare1Bonus = YahtzeeSlotGameEnums.COORDS_PadD_GreenSquare1Bonus,
        PadD_GreenSquare2LeftBonus = YahtzeeSlotGameEnums.COORDS_PadD_GreenSquare2LeftBonus,
        PadD_GreenSquare3LeftBonus = YahtzeeSlotGameEnums.COORDS_PadD_GreenSquare3LeftBonus,
        PadD_GreenSquare4LeftBonus = YahtzeeSlotGameEnums.COORDS_PadD_GreenSquare4LeftBonus,
        PadD_GreenSquare5LeftBonus = YahtzeeSlotGameEnums.COORDS_PadD_GreenSquare5LeftBonus,
        PadD_GreenSquare2RightBonus = YahtzeeSlotGameEnums.COORDS_PadD_GreenSquare2RightBonus,
        PadD_GreenSquare3RightBonus = YahtzeeSlotGameEnums.COORDS_PadD_GreenSquare3RightBonus,
        PadD_GreenSquare4RightBonus = YahtzeeSlotGameEnums.COORDS_PadD_GreenSquare4RightBonus,
        PadD_GreenSquare5RightBonus = YahtzeeSlotGameEnums.COORDS_PadD_GreenSquare5RightBonus,
        Logo_PadD_Bonus = YahtzeeSlotGameEnums.COORDS_Logo_PadDBonus,
        PadHands_PadD_Bonus = YahtzeeSlotGameEnums.COORDS_PadHands_PadDBonus,
        ChanceyLogo_PadD_Bonus = YahtzeeSlotGameEnums.COORDS_ChanceyLogo_PadDBonus,
        PadMessage_PadD_Bonus = YahtzeeSlotGameEnums.COORDS_PadMessage_PadDBonus,
        PadText1_PadD_Bonus = YahtzeeSlotGameEnums.COORDS_PadText1_PadDBonus,
        PadText2_PadD_Bonus = YahtzeeSlotGameEnums.COORDS_PadText2_PadDBonus,
        PadText3_PadD_Bonus = YahtzeeSlotGameEnums.COORDS_PadText3_PadDBonus,
        PadText4_PadD_Bonus = YahtzeeSlotGameEnums.COORDS_PadText4_PadDBonus,
        PadText5_PadD_Bonus = YahtzeeSlotGameEnums.COORDS_PadText5_PadDBonus,
        AmountFontRect1_PadD_Bonus = YahtzeeSlotGameEnums.COORDS_AmountFontRect1_PadDBonus,
        AmountFontRect2_PadD_Bonus = YahtzeeSlotGameEnums.COORDS_AmountFontRect2_PadDBonus,
        AmountFontRect3_PadD_Bonus = YahtzeeSlotGameEnums.COORDS_AmountFontRect3_PadDBonus,
        AmountFontRect4_PadD_Bonus = YahtzeeSlotGameEnums.COORDS_AmountFontRect4_PadDBonus,
        PadC_Bonus = YahtzeeSlotGameEnums.COORDS_PadC_Bonus,
        Logo_PadC_Bonus = YahtzeeSlotGameEnums.COORDS_Logo_PadCBonus,
        FiveOfAKind_PadC_Bonus = YahtzeeSlotGameEnums.COORDS_FiveOfAKind_PadCBonus,
        PadText1_PadC_Bonus = YahtzeeSlotGameEnums.COORDS_PadText1_PadCBonus,
        PadText2_PadC_Bonus = YahtzeeSlotGameEnums.COORDS_PadText2_PadCBonus,
        AmountFontRect1_PadC_Bonus = YahtzeeSlotGameEnums.COORDS_AmountFontRect1_PadCBonus,
        AmountFontRect2_PadC_Bonus = YahtzeeSlotGameEnums.COORDS_AmountFontRect2_PadCBonus,
        AmountFontRect3_PadC_Bonus = YahtzeeSlotGameEnums.COORDS_AmountFontRect3_PadCBonus,
        PadC_GreenSquareTopBonus = YahtzeeSlotGameEnums.COORDS_PadC_GreenSquareTopBonus,
        PadC_GreenSquare1LeftBonus = YahtzeeSlotGameEnums.COORDS_PadC_GreenSquare1LeftBonus,
        PadC_GreenSquare2LeftBonus = YahtzeeSlotGameEnums.COORDS_PadC_GreenSquare2LeftBonus,
        PadC_GreenSquare2RightBonus = YahtzeeSlotGameEnums.COORDS_PadC_GreenSquare2RightBonus,
        PadC_GreenSquare1RightBonus = YahtzeeSlotGameEnums.COORDS_PadC_GreenSquare1RightBonus,
        PadB_Bonus = YahtzeeSlotGameEnums.COORDS_PadB_Bonus,
        PadBFontRect1_Bonus = YahtzeeSlotGameEnums.COORDS_PadBFontRect1_Bonus,
        PadBFontRect2_Bonus = YahtzeeSlotGameEnums.COORDS_PadBFontRect2_Bonus,
        PadBFontRect3_Bonus = YahtzeeSlotGameEnums.COORDS_PadBFontRect3_Bonus,
        PadBFontRect4_Bonus = YahtzeeSlotGameEnums.COORDS_PadBFontRect4_Bonus,
        PadBFontRect5_Bonus = YahtzeeSlotGameEnums.COORDS_PadBFontRect5_Bonus,
        PadBFontRect6_Bonus = YahtzeeSlotGameEnums.COORDS_PadBFontRect6_Bonus,
        PadBMultiplierAmountFontRect1_Bonus = YahtzeeSlotGameEnums.COORDS_PadBMultiplierAmountFontRect1_Bonus,
        PadBMultiplierAmountFontRect2_Bonus = YahtzeeSlotGameEnums.COORDS_PadBMultiplierAmountFontRect2_Bonus,
        PadBMultiplierAmountFontRect3_Bonus = YahtzeeSlotGameEnums.COORDS_PadBMultiplierAmountFontRect3_Bonus,
        PadBMultiplierAmountFontRect4_Bonus = YahtzeeSlotGameEnums.COORDS_PadBMultiplierAmountFontRect4_Bonus,
        PadBMultiplierAmountFontRect5_Bonus = YahtzeeSlotGameEnums.COORDS_PadBMultiplierAmountFontRect5_Bonus,
        PadBMultiplierAmountFontRect6_Bonus = YahtzeeSlotGameEnums.COORDS_PadBMultiplierAmountFontRect6_Bonus,
        PadBBaseValueFontRect_Bonus = YahtzeeSlotGameEnums.COORDS_PadBBaseValueFontRect_Bonus,
        PadB_GreenSquare1RightBonus = YahtzeeSlotGameEnums.COORDS_PadB_GreenSquare1RightBonus,
        PadB_GreenSquare2RightBonus = YahtzeeSlotGameEnums.COORDS_PadB_GreenSquare2RightBonus,
        PadB_GreenSquare3RightBonus = YahtzeeSlotGameEnums.COORDS_PadB_GreenSquare3RightBonus,
        PadB_GreenSquare4RightBonus = YahtzeeSlotGameEnums.COORDS_PadB_GreenSquare4RightBonus,
        PadB_GreenSquare5RightBonus = YahtzeeSlotGameEnums.COORDS_PadB_GreenSquare5RightBonus,
        PadB_GreenSquare6RightBonus = YahtzeeSlotGameEnums.COORDS_PadB_GreenSquare6RightBonus,
        PadB_GreenSquare1LeftBonus = YahtzeeSlotGameEnums.COORDS_PadB_GreenSquare1LeftBonus,
        PadB_GreenSquare2LeftBonus = YahtzeeSlotGameEnums.COORDS_PadB_GreenSquare2LeftBonus,
        PadB_GreenSquare3LeftBonus = YahtzeeSlotGameEnums.COORDS_PadB_GreenSquare3LeftBonus,
        PadB_GreenSquare4LeftBonus = YahtzeeSlotGameEnums.COORDS_PadB_GreenSquare4LeftBonus,
        PadB_GreenSquare5LeftBonus = YahtzeeSlotGameEnums.COORDS_PadB_GreenSquare5LeftBonus,
        PadB_GreenSquare6LeftBonus = YahtzeeSlotGameEnums.COORDS_PadB_GreenSquare6LeftBonus,
        PadA_Bonus = YahtzeeSlotGameEnums.COORDS_PadA_Bonus,
        PadA_GreenSquare2Bonus = YahtzeeSlotGameEnums.COORDS_PadA_GreenSquare2Bonus,
        PadA_GreenSquare1Bonus = YahtzeeSlotGameEnums.COORDS_PadA_GreenSquare1Bonus,
        Logo_PadA_Bonus = YahtzeeSlotGameEnums.COORDS_Logo_PadABonus,
        FiveOfAKind_PadA_Bonus = YahtzeeSlotGameEnums.COORDS_FiveOfAKind_PadABonus,
        FourOfAKind_PadA_Bonus = YahtzeeSlotGameEnums.COORDS_FourOfAKind_PadABonus,
        PadHands_01 = YahtzeeSlotGameEnums.COORDS_PadHands_01,
        PartyBonusTransition = YahtzeeSlotGameEnums.COORDS_PartyBonusTransition,
        BackButton = YahtzeeSlotGameEnums.COORDS_BackButton,
        NextButton = YahtzeeSlotGameEnums.COORDS_NextButton,
        ReturnButton = YahtzeeSlotGameEnums.COORDS_ReturnButton,
        ChanceyBigWin = YahtzeeSlotGameEnums.COORDS_ChanceyBigWin,
        Tally_BonusStretched135 = YahtzeeSlotGameEnums.COORDS_Tally_BonusStretched135,
        TallyTextFontRectSmall_BonusStretched1 = YahtzeeSlotGameEnums.COORDS_TallyTextFontRectSmall_BonusStretched1,
        TallyTextFontRectSmall_BonusStretched2 = YahtzeeSlotGameEnums.COORDS_TallyTextFontRectSmall_BonusStretched2,
        TallyTextFontRectSmall_BonusStretched3 = YahtzeeSlotGameEnums.COORDS_TallyTextFontRectSmall_BonusStretched3,
        TallyFontRect_BonusStretched = YahtzeeSlotGameEnums.COORDS_TallyFontRect_BonusStretched,
        ChanceyCupShake = YahtzeeSlotGameEnums.COORDS_ChanceyCupShake,
        ChanceyFeatureEndPos = YahtzeeSlotGameEnums.COORDS_ChanceyFeatureEndPos,
        ChanceyFeatureStartPos = YahtzeeSlotGameEnums.COORDS_ChanceyFeatureStartPos,
        ChanceyLandingAnim = YahtzeeSlotGameEnums.COORDS_ChanceyLandingAnim,
        /// <summary>
        /// COUNT below is a literal and won't follow new members. A rect added after this one needs
        /// its own number, and COUNT must be raised to stay one past the highest.
        /// </summary>
        ChanceyXX = YahtzeeSlotGameEnums.COORDS_ChanceyXX,
        // one past the last rect, sizing the table
        COUNT = 338,
    }

    /// <summary>
    /// The paychart's navigation buttons, as HydraPaychart.ActivateNavigationButton numbers them.
    /// </summary>
    public static class PaychartNavButtonIndex
    {
        /// <summary>
        /// These are const, so each value is copied from HydraPaychartEnums when this code
        /// compiles. A changed HydraPaychartEnums value reaches them, and every reader of them,
        /// only after a rebuild.
        /// </summary>
        public const int NavButtonBack = HydraPaychartEnums.BUTTON_NAVIGATION_PREVIOUS;
        public const int NavButtonReturn = HydraPaychartEnums.BUTTON_NAVIGATION_RETURN_TO_GAME;
        public const int NavButtonNext = HydraPaychartEnums.BUTTON_NAVIGATION_NEXT;
    }

    /// <summary>
    /// Places in the Hydra paychart coordinates: each navigation button at its own number.
    /// </summary>
    public enum HydraPaychartCoords
    {
        /// <summary>
        /// Each name equals its button's number, so casting a member to int gives the value
        /// ActivateNavigationButton expects with no table in between. For example,
        /// (int)HydraPaychartCoords.NextButton equals HydraPaychartEnums.BUTTON_NAVIGATION_NEXT.
        /// YahtzeeCoords has its own BackButton, NextButton and ReturnButton, numbered from
        /// YahtzeeSlotGameEnums, so the two enums can't be swapped.
        /// </summary>
        BackButton = PaychartNavButtonIndex.NavButtonBack,
        ReturnButton = PaychartNavButtonIndex.NavButtonReturn,
        NextButton = PaychartNavButtonIndex.NavButtonNext,
    }

    /// <summary>
    /// Places in the Hydra celebration coordinates; the big win graphics take the first.
    /// </summary>
    public enum HydraCelebrationCoords
    {
        /// <summary>
        /// Set to 0 explicitly, which is the same value default(HydraCelebrationCoords) gives, so
        /// an unset field of this type already names the big win graphics.
        /// </summary>
        BigWinGFX = 0,
    }

    /// <summary>
    /// Celebration levels that take a particle system; the big celebration is the highest.
    /// </summary>
    public enum ParticleSystemIndex
    {
        /// <summary>
        /// Celebration levels count from 0, so the highest one is a step below the number of
        /// levels. With five levels, for example, this is 4.
        /// </summary>
        CelebrationBig = HydraSlotCelebrations.NUM_CELEBRATION_LEVELS - 1,
    }
}
