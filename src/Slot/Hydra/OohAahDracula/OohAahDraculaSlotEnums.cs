/*
 * Holds the integer codes the slot game shares: board size, bonus ids, the step numbers of several
 * bonus state machines, reel set and symbol indices, animation layer indices and screen coordinate
 * indices, plus small enums for the stake-it free spins and the wild selection bonus. Nothing here
 * runs; every value is a compile-time constant. GAMECOORD builds its members from the COORDS_
 * constants, so the two tables stay in step when a coordinate index changes. Several groups are
 * contiguous zero-based ranges closed by a _COUNT entry that can size an array. The state groups
 * and the layer groups reuse the same numbers, so their values only mean something inside their
 * own group.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.OohAahDracula
{

    /// <summary>
    /// Every member is a public const int, which C# copies into each calling assembly at compile
    /// time, so a changed value only reaches another assembly once that assembly is rebuilt.
    /// </summary>
    public class OohAahDraculaSlotEnums
    {
        /// <summary>
        /// A per-cell array sized from these two holds 5 × 3 = 15 entries.
        /// </summary>
        public const int NUM_OF_REELS = 5;
        public const int NUM_OF_ROWS = 3;
        public const int NUM_OF_PAYCHARTS = 7;

        /// <summary>
        /// Bonus ids run 0 to 6 with no gap, but no count constant closes them, so a loop or array
        /// over every bonus has to use BONUS_TALLY + 1, which is 7.
        /// </summary>
        public const int BONUS_DEADLY_SPINS = 0;
        public const int BONUS_GRAVEYARD = 1;
        public const int BONUS_HEART_ATTACK = 2;
        public const int BONUS_FREE_SPINS = 3;
        public const int BONUS_FREE_SPINS_INTRO = 4;
        public const int BONUS_STAKEIT_OR_LEAVEIT = 5;
        public const int BONUS_TALLY = 6;

        /// <summary>
        /// INITIAL_STATE is the only name for 0. Each state group below numbers its own steps from
        /// 1, so one number stands for different steps in different groups: 1 is both
        /// HEARTATTACK_FADEIN and DEADLYSPINS_FADEINBUTTONS. A stored state value is therefore only
        /// meaningful next to the bonus it belongs to.
        /// </summary>
        public const int INITIAL_STATE = 0;
        /// <summary>
        /// The heart attack steps rise from 1 to 8 in the order listed, so a range test such as "at
        /// least HEARTATTACK_REELSSTOPPED" covers that step and the three animating steps after it.
        /// </summary>
        public const int HEARTATTACK_FADEIN = 1;
        public const int HEARTATTACK_SWITCHREELS = 2;
        public const int HEARTATTACK_FADEOUT = 3;
        public const int HEARTATTACK_REELSSPINNING = 4;
        public const int HEARTATTACK_REELSSTOPPED = 5;
        public const int HEARTATTACK_ANIMATINGBONUS1 = 6;
        public const int HEARTATTACK_ANIMATINGBONUS2 = 7;
        public const int HEARTATTACK_ANIMATINGBONUS3 = 8;

        /// <summary>
        /// At eleven steps this is the longest state group, numbered 1 to 11 in the listed order;
        /// inserting a step means renumbering every step after it.
        /// </summary>
        public const int DEADLYSPINS_FADEINBUTTONS = 1;
        public const int DEADLYSPINS_USERINPUT = 2;
        public const int DEADLYSPINS_FADEINDEADLYSPINSREELS = 3;
        public const int DEADLYSPINS_READYTOSPINREELS = 4;
        public const int DEADLYSPINS_SPINNINGREELS = 5;
        public const int DEADLYSPINS_PAYINGOUT = 6;
        public const int DEADLYSPINS_FREESPINBONUS = 7;
        public const int DEADLYSPINS_FREESPINSPRECOUNTUP = 8;
        public const int DEADLYSPINS_FADEOUTBUTTONS = 9;
        public const int DEADLYSPINS_ENDINGSPINS = 10;
        public const int DEADLYSPINS_EXITINGDEADLYSPINS = 11;

        /// <summary>
        /// Wild selection steps 1 to 4; they are plain ints and share no values with the
        /// BonusRoundState enum at the end.
        /// </summary>
        public const int WILDSELECTION_WILDSELECTIONANIMATION = 1;
        public const int WILDSELECTION_PREUSERINPUT = 2;
        public const int WILDSELECTION_USERINPUT = 3;
        public const int WILDSELECTION_FADEOUTBONUS = 4;

        public const int GRAVEYARD_INTROANIMATION = 1;
        public const int GRAVEYARD_FADEINBONUS = 2;
        public const int GRAVEYARD_USERINPUT = 3;
        public const int GRAVEYARD_OUTROANIMATION = 4;

        public const int STAKEIT_FADEINDELAY = 1;
        public const int STAKEIT_FADEINBONUS = 2;
        public const int STAKEIT_USERINPUT = 3;
        public const int STAKEIT_FADEOUTBONUS = 4;

        /// <summary>
        /// The two spin modes are 1 and 2 rather than 0 and 1, so neither mode equals INITIAL_STATE
        /// or an int field's default of 0.
        /// </summary>
        public const int DEADLYSPINS_VALUE = 1;
        public const int EVENDEADLIERSPINS_VALUE = 2;

        /// <summary>
        /// Reel set indices 0 to 3; REEL_SET_COUNT is one past the last and can size an array of
        /// reel sets. A new set needs the count moved with it.
        /// </summary>
        public const int REEL_SET_MAIN = 0;
        public const int REEL_SET_FREE = 1;
        public const int REEL_SET_HEARTATTACK = 2;
        public const int REEL_SET_DEADLYSPINS = 3;
        public const int REEL_SET_COUNT = 4;

        /// <summary>
        /// Base symbols run 0 to 12 without gaps, and SYMBOL_COUNT (13) is one past SYMBOL_BLANK.
        /// </summary>
        public const int SYMBOL_WILD = 0;
        public const int SYMBOL_LOGO = 1;
        public const int SYMBOL_DRACULA = 2;
        public const int SYMBOL_CASTLE = 3;
        public const int SYMBOL_WEREWOLF = 4;
        public const int SYMBOL_VAMPIRE = 5;
        public const int SYMBOL_ACE = 6;
        public const int SYMBOL_KING = 7;
        public const int SYMBOL_QUEEN = 8;
        public const int SYMBOL_JACK = 9;
        public const int SYMBOL_TEN = 10;
        public const int SYMBOL_BONUS = 11;
        public const int SYMBOL_BLANK = 12;
        public const int SYMBOL_COUNT = 13;

        /// <summary>
        /// The wild variants continue straight after the base symbols, in the same order as
        /// SYMBOL_LOGO to SYMBOL_TEN. Each one is therefore its base symbol plus 12:
        /// SYMBOL_WILD_CASTLE is 3 + 12 = 15. Wild, bonus and blank have no wild variant.
        /// </summary>
        public const int SYMBOL_WILD_LOGO = 13;
        public const int SYMBOL_WILD_DRACULA = 14;
        public const int SYMBOL_WILD_CASTLE = 15;
        public const int SYMBOL_WILD_WEREWOLF = 16;
        public const int SYMBOL_WILD_VAMPIRE = 17;
        public const int SYMBOL_WILD_ACE = 18;
        public const int SYMBOL_WILD_KING = 19;
        public const int SYMBOL_WILD_QUEEN = 20;
        public const int SYMBOL_WILD_JACK = 21;
        public const int SYMBOL_WILD_TEN = 22;
        /// <summary>
        /// SYMBOL_WILD_COUNT (23) is one past SYMBOL_WILD_TEN, so it covers every symbol code 0 to
        /// 22, base and wild together, not just the ten wild variants.
        /// </summary>
        public const int SYMBOL_WILD_COUNT = 23;

        /// <summary>
        /// Layer indices are positions inside the composition named in each constant's prefix. The
        /// same number appears in different compositions (5 is in RoundOne, RoundTwo and
        /// RoundThree), so these values only compare within one prefix.
        /// </summary>
        public const int LAYERS_Animations_RoundSymbolRipple_ATTACH_GoldSymbol = 0;
        public const int LAYERS_Animations_BonusIndicatorArm_ATTACH_BonusIndicatorEnterDustEFX = 1;

        public const int LAYERS_Bonus_RoundOne_RoundOneTally = 8;
        public const int LAYERS_Bonus_RoundOne_ATTACH_RoundOneSymbolA = 5;

        /// <summary>
        /// In this composition the indices are not listed in numeric order: the gray tally at 8 and
        /// the round-two tally at 29 come before the round-one frame at 9.
        /// </summary>
        public const int LAYERS_Bonus_RoundTwo_RoundTallyGray = 8;
        public const int LAYERS_Bonus_RoundTwo_RoundTwoTally = 29;
        public const int LAYERS_Bonus_RoundTwo_ATTACH_RoundOneGraySymbolA = 5;
        public const int LAYERS_Bonus_RoundTwo_ATTACH_RoundTwoSymbolA = 24;
        public const int LAYERS_Bonus_RoundTwo_ATTACH_RoundTwoSymbolB = 25;
        public const int LAYERS_Bonus_RoundTwo_ATTACH_RoundTwoTally_FontRect = 30;
        public const int LAYERS_Bonus_RoundTwo_RoundOneFrameCenter = 9;
        public const int LAYERS_Bonus_RoundTwo_RoundOneFrameRight = 10;
        public const int LAYERS_Bonus_RoundTwo_RoundOneFrameLeft = 11;
        public const int LAYERS_Bonus_RoundTwo_RoundOneFrameBottom = 12;
        public const int LAYERS_Bonus_RoundTwo_RoundOneFrameTop = 13;
        public const int LAYERS_Bonus_RoundTwo_ATTACH_RoundOneSymbolA = 14;
        public const int LAYERS_Bonus_RoundTwo_RoundOneGoldFrame = 15;
        public const int LAYERS_Bonus_RoundTwo_RoundOneText = 16;
        public const int LAYERS_Bonus_RoundTwo_RoundOneTally = 17;
        public const int LAYERS_Bonus_RoundTwo_ATTACH_RoundOneTally_FontRect = 18;

        /// <summary>
        /// RoundThree's indices are scattered across 5 to 55 and listed out of order. RoundTwoText
        /// (39) comes before RoundTwoGoldFrameA (37), and the gray tallies at 8 and 19 come after
        /// 55. A check for a clashing index has to read the whole group.
        /// </summary>
        public const int LAYERS_Bonus_RoundThree_RoundOneTally = 28;
        public const int LAYERS_Bonus_RoundThree_RoundTwoTally = 40;
        public const int LAYERS_Bonus_RoundThree_RoundThreeTally = 54;
        public const int LAYERS_Bonus_RoundThree_ATTACH_RoundOneGraySymbolA = 5;
        public const int LAYERS_Bonus_RoundThree_ATTACH_RoundTwoGraySymbolA = 14;
        public const int LAYERS_Bonus_RoundThree_ATTACH_RoundTwoGraySymbolB = 15;
        public const int LAYERS_Bonus_RoundThree_ATTACH_RoundOneSymbolA = 25;
        public const int LAYERS_Bonus_RoundThree_ATTACH_RoundOneTally_FontRect = 29;
        public const int LAYERS_Bonus_RoundThree_ATTACH_RoundTwoSymbolA = 35;
        public const int LAYERS_Bonus_RoundThree_ATTACH_RoundTwoSymbolB = 36;
        public const int LAYERS_Bonus_RoundThree_ATTACH_RoundTwoTally_FontRect = 41;
        public const int LAYERS_Bonus_RoundThree_ATTACH_RoundThreeSymbolC = 47;
        public const int LAYERS_Bonus_RoundThree_ATTACH_RoundThreeSymbolB = 48;
        public const int LAYERS_Bonus_RoundThree_ATTACH_RoundThreeSymbolA = 49;
        public const int LAYERS_Bonus_RoundThree_ATTACH_RoundThreeTally_FontRect = 55;
        public const int LAYERS_Bonus_RoundThree_RoundOneTallyGray = 8;
        public const int LAYERS_Bonus_RoundThree_RoundTwoTallyGray = 19;
        public const int LAYERS_Bonus_RoundThree_RoundOneFrameCenter = 20;
        public const int LAYERS_Bonus_RoundThree_RoundOneFrameRight = 21;
        public const int LAYERS_Bonus_RoundThree_RoundOneFrameLeft = 22;
        public const int LAYERS_Bonus_RoundThree_RoundOneFrameBottom = 23;
        public const int LAYERS_Bonus_RoundThree_RoundOneFrameTop = 24;
        public const int LAYERS_Bonus_RoundThree_RoundOneGoldFrame = 26;
        public const int LAYERS_Bonus_RoundThree_RoundOneText = 27;
        public const int LAYERS_Bonus_RoundThree_RoundTwoFrameCenter = 30;
        public const int LAYERS_Bonus_RoundThree_RoundTwoFrameRight = 31;
        public const int LAYERS_Bonus_RoundThree_RoundTwoFrameLeft = 32;
        public const int LAYERS_Bonus_RoundThree_RoundTwoFrameBottom = 33;
        public const int LAYERS_Bonus_RoundThree_RoundTwoFrameTop = 34;
        public const int LAYERS_Bonus_RoundThree_RoundTwoText = 39;
        public const int LAYERS_Bonus_RoundThree_RoundTwoGoldFrameA = 37;
        public const int LAYERS_Bonus_RoundThree_RoundTwoGoldFrameB = 38;

        /// <summary>
        /// The tally composition's own layer indices; they overlap the bonus compositions' numbers
        /// without referring to them.
        /// </summary>
        public const int LAYERS_Tally_TallyAEComp_TallyExtraText = 5;
        public const int LAYERS_Tally_TallyAEComp_ATTACH_TallyFont = 6;

        /// <summary>
        /// Coordinate indices run 0 to 117 with no gaps, in the order listed, and COORDS_COUNT at
        /// the end sizes a table of them.
        /// </summary>
        public const int COORDS_SymbolSize_250x250 = 0;
        /// <summary>
        /// The reels are numbered in reverse, so COORDS_Reel0n is 6 − n. A zero-based reel r from 0
        /// to 4 maps to COORDS_Reel01 − r: r = 0 gives 5 (Reel01) and r = 4 gives 1 (Reel05).
        /// </summary>
        public const int COORDS_Reel05 = 1;
        public const int COORDS_Reel04 = 2;
        public const int COORDS_Reel03 = 3;
        public const int COORDS_Reel02 = 4;
        public const int COORDS_Reel01 = 5;
        public const int COORDS_TallyFont_FontRect = 6;
        public const int COORDS_Infotext_HeartAttack = 7;
        public const int COORDS_Infotext_Title = 8;
        public const int COORDS_Infotext_FreeSpins = 9;
        public const int COORDS_Infotext_DeadlySpins = 10;
        public const int COORDS_Infotext_EvenDeadlierSpins = 11;
        /// <summary>
        /// The wild symbol slots also count down, with A at 14 and C at 12.
        /// </summary>
        public const int COORDS_WildSymbolC = 12;
        public const int COORDS_WildSymbolB = 13;
        public const int COORDS_WildSymbolA = 14;
        public const int COORDS_YourWildSymbolsText = 15;
        public const int COORDS_RoundThreeFrameCenter = 16;
        public const int COORDS_RoundThreeFrameRight = 17;
        public const int COORDS_RoundThreeFrameLeft = 18;
        public const int COORDS_RoundThreeFrameBottom = 19;
        public const int COORDS_RoundThreeFrameTop = 20;
        public const int COORDS_RoundThreeSymbolC = 21;
        public const int COORDS_RoundThreeSymbolB = 22;
        public const int COORDS_RoundThreeSymbolA = 23;
        public const int COORDS_RoundThreeGoldFrameThreeC = 24;
        public const int COORDS_RoundThreeGoldFrameThreeA = 25;
        public const int COORDS_RoundThreeGoldFrameThreeB = 26;
        public const int COORDS_RoundThreeText = 27;
        public const int COORDS_RoundThreeTally = 28;
        public const int COORDS_RoundThreeTally_FontRect = 29;
        public const int COORDS_RoundTwoFrameCenter = 30;
        public const int COORDS_RoundTwoFrameRight = 31;
        public const int COORDS_RoundTwoFrameLeft = 32;
        public const int COORDS_RoundTwoFrameBottom = 33;
        public const int COORDS_RoundTwoFrameTop = 34;
        public const int COORDS_RoundTwoSymbolA = 35;
        public const int COORDS_RoundTwoSymbolB = 36;
        public const int COORDS_RoundTwoGoldFrameTwoB = 37;
        public const int COORDS_RoundTwoGoldFrameTwoA = 38;
        public const int COORDS_RoundTwoText = 39;
        public const int COORDS_RoundTwoTally = 40;
        public const int COORDS_RoundTwoTally_FontRect = 41;
        public const int COORDS_RoundOneFrameCenter = 42;
        public const int COORDS_RoundOneFrameRight = 43;
        public const int COORDS_RoundOneFrameLeft = 44;
        public const int COORDS_RoundOneFrameBottom = 45;
        public const int COORDS_RoundOneFrameTop = 46;
        public const int COORDS_RoundOneSymbolA = 47;
        public const int COORDS_RoundOneGoldFrameOneA = 48;
        public const int COORDS_RoundOneText = 49;
        public const int COORDS_RoundOneTally = 50;
        public const int COORDS_RoundOneTally_FontRect = 51;
        public const int COORDS_Round3C = 52;
        public const int COORDS_Round2C = 53;
        public const int COORDS_Round1C = 54;
        public const int COORDS_Round2B = 55;
        public const int COORDS_Round1B = 56;
        /// <summary>
        /// Frames and collect areas alternate, so each collect index is its frame's index plus 1:
        /// BonusButtonFrame3C is 57 and BonusCollect3C is 58.
        /// </summary>
        public const int COORDS_BonusButtonFrame3C = 57;
        public const int COORDS_BonusCollect3C = 58;
        public const int COORDS_BonusButtonFrame2C = 59;
        public const int COORDS_BonusCollect2C = 60;
        public const int COORDS_BonusButtonFrame1C = 61;
        public const int COORDS_BonusCollect1C = 62;
        public const int COORDS_BonusButtonFrame2B = 63;
        public const int COORDS_BonusCollect2B = 64;
        public const int COORDS_BonusButtonFrame1B = 65;
        public const int COORDS_BonusCollect1B = 66;
        /// <summary>
        /// The grave entries run from the highest number to the lowest. Each plain grave sits 5
        /// after its glow (GravesGlow01 71, Graves01 76), and each super grave sits 6 after its
        /// glow (SuperGravesGlow01 82, SuperGraves01 88), because the super set has one more entry.
        /// </summary>
        public const int COORDS_GravesGlow06 = 67;
        public const int COORDS_GravesGlow05 = 68;
        public const int COORDS_GravesGlow03 = 69;
        public const int COORDS_GravesGlow02 = 70;
        public const int COORDS_GravesGlow01 = 71;
        public const int COORDS_Graves06 = 72;
        public const int COORDS_Graves05 = 73;
        public const int COORDS_Graves03 = 74;
        public const int COORDS_Graves02 = 75;
        public const int COORDS_Graves01 = 76;
        public const int COORDS_SuperGravesGlow06 = 77;
        public const int COORDS_SuperGravesGlow05 = 78;
        public const int COORDS_SuperGravesGlow04 = 79;
        public const int COORDS_SuperGravesGlow03 = 80;
        public const int COORDS_SuperGravesGlow02 = 81;
        public const int COORDS_SuperGravesGlow01 = 82;
        public const int COORDS_SuperGraves06 = 83;
        public const int COORDS_SuperGraves05 = 84;
        public const int COORDS_SuperGraves04 = 85;
        public const int COORDS_SuperGraves03 = 86;
        public const int COORDS_SuperGraves02 = 87;
        public const int COORDS_SuperGraves01 = 88;
        public const int COORDS_PickaGraveText = 89;
        public const int COORDS_TotalWinFrame = 90;
        public const int COORDS_GraveyardBonusFrame = 91;
        public const int COORDS_SuperText = 92;
        public const int COORDS_StakeItFrame = 93;
        public const int COORDS_Plus = 94;
        public const int COORDS_BonusWinningsText = 95;
        public const int COORDS_TotalWin_FontRect = 96;
        public const int COORDS_Graveyard_FontRect = 97;
        public const int COORDS_StakeIt_FontRect = 98;
        /// <summary>
        /// The prize entries also count down, 06 first: the super prizes take 99 to 104 and the
        /// plain prizes take 105 to 109.
        /// </summary>
        public const int COORDS_PickemSuperPrize06 = 99;
        public const int COORDS_PickemSuperPrize05 = 100;
        public const int COORDS_PickemSuperPrize04 = 101;
        public const int COORDS_PickemSuperPrize03 = 102;
        public const int COORDS_PickemSuperPrize02 = 103;
        public const int COORDS_PickemSuperPrize01 = 104;
        public const int COORDS_PickemPrize06 = 105;
        public const int COORDS_PickemPrize05 = 106;
        public const int COORDS_PickemPrize03 = 107;
        public const int COORDS_PickemPrize02 = 108;
        public const int COORDS_PickemPrize01 = 109;
        public const int COORDS_DeadlySpinsButton = 110;
        public const int COORDS_DeadlySpinsRemain = 111;
        public const int COORDS_DeadlySpinsRemain_FontRect = 112;
        public const int COORDS_DeadlySpinsClickRect = 113;
        public const int COORDS_EvenDeadlierSpinsClickRect = 114;
        public const int COORDS_DeadlySpinsRepeatBetButton = 115;
        public const int COORDS_DeadlySpinsStartButton = 116;
        /// <summary>
        /// The last real index is 117, so COORDS_COUNT (118) matches the number of entries above
        /// it.
        /// </summary>
        public const int COORDS_PressStartText = 117;
        public const int COORDS_COUNT = 118;
    }

    /// <summary>
    /// The stake-it-or-leave-it free spins' names: rounds index the per-round sprite arrays (0 to
    /// 2), the stake rounds count the decisions made (the first ends at 1), and the game coords are
    /// the COORDS_ entries above that its buttons and frames sit at ("B" the two-round layout, "C"
    /// the three-round one).
    /// </summary>
    public class OohAahDraculaEnums
    {
        /// <summary>
        /// ROUNDS and FS_PICK_ROUND both run 0 to 2, so either one can index a three-entry array
        /// directly.
        /// </summary>
        public enum ROUNDS
        {
            ONE = 0,
            TWO = 1,
            THREE = 2
        }

        public enum FS_PICK_ROUND
        {
            ONE = 0,
            TWO = 1,
            THREE = 2
        }

        /// <summary>
        /// This enum starts at 1, unlike ROUNDS. Turning a stake round into a zero-based round
        /// index takes 1 off: SECOND (2) becomes ROUNDS.TWO (1).
        /// </summary>
        public enum FREE_SPIN_STAKE_ROUND
        {
            FIRST = 1,
            SECOND = 2
        }

        /// <summary>
        /// KEEP is 0, so default(FS_BUTTON_EVENTS) and an unset field of this type both read as
        /// KEEP.
        /// </summary>
        public enum FS_BUTTON_EVENTS
        {
            KEEP = 0,
            REJECT = 1
        }

        /// <summary>
        /// Each member takes its value from a COORDS_ constant, so casting it to int gives an index
        /// into the coordinate table. KEEP_PRIZE_BUTTON, for example, is 66. The ten values (52 to
        /// 66) are all distinct; if two ever became equal they would alias one value, and ToString
        /// would report only one of their names.
        /// </summary>
        public enum GAMECOORD
        {
            /// <summary>
            /// Two-round layout buttons: keep at 66 and reject at 64.
            /// </summary>
            KEEP_PRIZE_BUTTON = OohAahDraculaSlotEnums.COORDS_BonusCollect1B,
            REJECT_PRIZE_BUTTON = OohAahDraculaSlotEnums.COORDS_BonusCollect2B,
            /// <summary>
            /// Three-round layout buttons: keep at 62, and the two reject buttons at 60 and 58.
            /// </summary>
            KEEP_PRIZE_BUTTON_2_INSTALLMENTS = OohAahDraculaSlotEnums.COORDS_BonusCollect1C,
            REJECT_PRIZE_BUTTON_2_INSTALLMENTS = OohAahDraculaSlotEnums.COORDS_BonusCollect2C,
            REJECT_PRIZE_BUTTON_2_INSTALLMENTS_ROUND_2 = OohAahDraculaSlotEnums.COORDS_BonusCollect3C,
            /// <summary>
            /// The round frames reuse the Round1B, Round2B and Round1C to Round3C coordinates at 52
            /// to 56. "Prev" and "next" are only these members' names; they are not positions
            /// worked out at run time.
            /// </summary>
            FS_ONE_PREV_FRAME = OohAahDraculaSlotEnums.COORDS_Round1B,
            FS_ONE_NEXT_FRAME = OohAahDraculaSlotEnums.COORDS_Round2B,
            FS_TWO_PREV_FRAME = OohAahDraculaSlotEnums.COORDS_Round1C,
            FS_TWO_NEXT_FRAME = OohAahDraculaSlotEnums.COORDS_Round2C,
            FS_PREVTHREE_NEXT_FRAME = OohAahDraculaSlotEnums.COORDS_Round3C
        }
    }

    /// <summary>
    /// The wild selection bonus's states, from hidden through the selection, the press-start
    /// prompt and the outro.
    /// </summary>
    public enum BonusRoundState
    {
        /// <summary>
        /// Invisible is 0, so default(BonusRoundState) is Invisible. The other members are numbered
        /// implicitly 1 to 4, so BonusOutro is 4. Inserting a member renumbers every member after
        /// it, which matters wherever these values are stored or compared as numbers.
        /// </summary>
        Invisible = 0,
        RoundSelection,
        PressStartApparition,
        PressStart,
        BonusOutro
    }
}
