/*
 * Defines integer IDs for one slot game's reel sets, progressive tiers, symbols and layout
 * rectangles. Each group is a chain in which every constant is the previous one plus one. Because
 * of the chaining, a constant's value depends on its position: inserting, removing or reordering
 * an entry shifts every later value in that chain, including its COUNT. The two symbol chains form
 * one numbering: base symbols take 0–20 and free-spin symbols continue at 21–43. The coordinate
 * chain runs 0–101, with COORDS_COUNT at 102. Its trailing brace comments hold four numbers per
 * entry, which the code never reads.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Blade.LanternFestival
{
    /// <summary>
    /// Every member is a const int, so other code reads them as LanternFesitvalSlotGameEnums.NAME.
    /// The compiler copies const values into the code that uses them, so any change here needs
    /// those users recompiled.
    /// </summary>
    public class LanternFesitvalSlotGameEnums
    {
        /// <summary>
        /// MAIN is 0 and FREE is 1, so REELSET_COUNT comes to 2 and can serve as the length of an
        /// array indexed by reel-set ID.
        /// </summary>
        public const int REELSET_MAIN = 0;
        public const int REELSET_FREE = REELSET_MAIN + 1;
        public const int REELSET_COUNT = REELSET_FREE + 1;

        /// <summary>Reels in each set; reel 4 is the last.</summary>
        public const int REELS_COUNT = 5;

        /// <summary>
        /// The three progressive tiers start at 100 rather than 0, giving WHITE 100, YELLOW 101 and
        /// ORANGE 102. This chain is separate from the symbol and coordinate chains.
        /// </summary>
        public const int PROGRESSIVES_WHITE = 100;
        public const int PROGRESSIVES_YELLOW = PROGRESSIVES_WHITE + 1;
        public const int PROGRESSIVES_ORANGE = PROGRESSIVES_YELLOW + 1;

        /// <summary>
        /// Base symbol IDs start at 0, and the firecracker pair takes 0 and 1.
        /// </summary>
        public const int SYMBOL_BASE_FIRECRACKERSA = 0;
        public const int SYMBOL_BASE_FIRECRACKERSB = SYMBOL_BASE_FIRECRACKERSA + 1;

        /// <summary>
        /// The eight dragon variants A through H take IDs 2 through 9.
        /// </summary>
        public const int SYMBOL_BASE_DRAGONA = SYMBOL_BASE_FIRECRACKERSB + 1;
        public const int SYMBOL_BASE_DRAGONB = SYMBOL_BASE_DRAGONA + 1;
        public const int SYMBOL_BASE_DRAGONC = SYMBOL_BASE_DRAGONB + 1;
        public const int SYMBOL_BASE_DRAGOND = SYMBOL_BASE_DRAGONC + 1;
        public const int SYMBOL_BASE_DRAGONE = SYMBOL_BASE_DRAGOND + 1;
        public const int SYMBOL_BASE_DRAGONF = SYMBOL_BASE_DRAGONE + 1;
        public const int SYMBOL_BASE_DRAGONG = SYMBOL_BASE_DRAGONF + 1;
        public const int SYMBOL_BASE_DRAGONH = SYMBOL_BASE_DRAGONG + 1;

        /// <summary>
        /// FORTRESS is 10, LION 11, FLOWER 12 and FOOD 13. The base set has a single fortress and a
        /// single lion, where the free set has A and B variants of each.
        /// </summary>
        public const int SYMBOL_BASE_FORTRESS = SYMBOL_BASE_DRAGONH + 1;
        public const int SYMBOL_BASE_LION = SYMBOL_BASE_FORTRESS + 1;
        public const int SYMBOL_BASE_FLOWER = SYMBOL_BASE_LION + 1;
        public const int SYMBOL_BASE_FOOD = SYMBOL_BASE_FLOWER + 1;
        

        /// <summary>
        /// The card ranks follow, from A at 14 to 10 at 18.
        /// </summary>
        public const int SYMBOL_BASE_A = SYMBOL_BASE_FOOD + 1;
        public const int SYMBOL_BASE_K = SYMBOL_BASE_A + 1;
        public const int SYMBOL_BASE_Q = SYMBOL_BASE_K + 1;
        public const int SYMBOL_BASE_J = SYMBOL_BASE_Q + 1;
        public const int SYMBOL_BASE_10 = SYMBOL_BASE_J + 1;

        /// <summary>
        /// ENVELOPEA is 19 and ENVELOPEB is 20, the last base IDs.
        /// </summary>
        public const int SYMBOL_BASE_ENVELOPEA = SYMBOL_BASE_10 + 1;
        public const int SYMBOL_BASE_ENVELOPEB = SYMBOL_BASE_ENVELOPEA + 1;

        /// <summary>
        /// SYMBOL_BASE_COUNT is 21, one past the last base ID, and it is also the value where
        /// free-spin IDs begin.
        /// </summary>
        public const int SYMBOL_BASE_COUNT = SYMBOL_BASE_ENVELOPEB + 1;

        //////////////////////////////////
        public const int SYMBOL_FREE_FIRECRACKERSA = SYMBOL_BASE_COUNT;
        /// <summary>
        /// Free IDs start at SYMBOL_BASE_COUNT rather than 0, so FIRECRACKERSA is 21 and
        /// FIRECRACKERSB is 22. Subtracting SYMBOL_BASE_COUNT gives a zero-based position within
        /// the free set.
        /// </summary>
        public const int SYMBOL_FREE_FIRECRACKERSB = SYMBOL_FREE_FIRECRACKERSA + 1;

        /// <summary>
        /// The free dragons A through H take IDs 23 through 30.
        /// </summary>
        public const int SYMBOL_FREE_DRAGONA = SYMBOL_FREE_FIRECRACKERSB + 1;
        public const int SYMBOL_FREE_DRAGONB = SYMBOL_FREE_DRAGONA + 1;
        public const int SYMBOL_FREE_DRAGONC = SYMBOL_FREE_DRAGONB + 1;
        public const int SYMBOL_FREE_DRAGOND = SYMBOL_FREE_DRAGONC + 1;
        public const int SYMBOL_FREE_DRAGONE = SYMBOL_FREE_DRAGOND + 1;
        public const int SYMBOL_FREE_DRAGONF = SYMBOL_FREE_DRAGONE + 1;
        public const int SYMBOL_FREE_DRAGONG = SYMBOL_FREE_DRAGONF + 1;
        public const int SYMBOL_FREE_DRAGONH = SYMBOL_FREE_DRAGONG + 1;

        /// <summary>
        /// Unlike the base set, fortress and lion each have two variants here: FORTRESSA 31,
        /// FORTRESSB 32, LIONA 33 and LIONB 34, then FLOWER 35 and FOOD 36. This extra pair is why
        /// the free chain is two longer than the base chain.
        /// </summary>
        public const int SYMBOL_FREE_FORTRESSA = SYMBOL_FREE_DRAGONH + 1;
        public const int SYMBOL_FREE_FORTRESSB = SYMBOL_FREE_FORTRESSA + 1;
        public const int SYMBOL_FREE_LIONA = SYMBOL_FREE_FORTRESSB + 1;
        public const int SYMBOL_FREE_LIONB = SYMBOL_FREE_LIONA + 1;
        public const int SYMBOL_FREE_FLOWER = SYMBOL_FREE_LIONB + 1;
        public const int SYMBOL_FREE_FOOD = SYMBOL_FREE_FLOWER + 1;


        /// <summary>
        /// The free card ranks run from A at 37 to 10 at 41.
        /// </summary>
        public const int SYMBOL_FREE_A = SYMBOL_FREE_FOOD + 1;
        public const int SYMBOL_FREE_K = SYMBOL_FREE_A + 1;
        public const int SYMBOL_FREE_Q = SYMBOL_FREE_K + 1;
        public const int SYMBOL_FREE_J = SYMBOL_FREE_Q + 1;
        public const int SYMBOL_FREE_10 = SYMBOL_FREE_J + 1;

        public const int SYMBOL_FREE_ENVELOPEA = SYMBOL_FREE_10 + 1;
        public const int SYMBOL_FREE_ENVELOPEB = SYMBOL_FREE_ENVELOPEA + 1;

        /// <summary>
        /// SYMBOL_FREE_COUNT is 44, which is one past the highest ID across both sets, not the
        /// number of free symbols. The free set itself holds 23 entries (44 − 21).
        /// </summary>
        public const int SYMBOL_FREE_COUNT = SYMBOL_FREE_ENVELOPEB + 1;

        /// <summary>
        /// Coordinate IDs form their own chain from 0, and the brace comments beside them do not
        /// affect any value. The base layout takes background 0, reel frame 1, mask 2 and the five
        /// _80 reel columns 3 through 7.
        /// </summary>
        public const int COORDS_Background = 0;       //{ 0, 0, 1024, 704 },
        public const int COORDS_Reelframe = COORDS_Background + 1;       //{ 93, 36, 1264, 704},
        public const int COORDS_Reels_Mask_80 = COORDS_Reelframe + 1; // { 98, 40, 1259, 671 },
        public const int COORDS_Reel1_80 = COORDS_Reels_Mask_80 + 1;       //{ 101, 43, 265, 671},
        public const int COORDS_Reel2_80 = COORDS_Reel1_80 + 1;       // { 269, 43, 434, 671 },
        public const int COORDS_Reel3_80 = COORDS_Reel2_80 + 1;       //{ 437, 43, 602, 671},
        public const int COORDS_Reel4_80 = COORDS_Reel3_80 + 1;       // { 605, 43, 771, 671 },
        public const int COORDS_Reel5_80 = COORDS_Reel4_80 + 1;       //{ 775, 43, 934, 671},

        /// <summary>
        /// The line panels take 8 and 9. The free-spin group then runs from BackgroundFS at 10
        /// through FSSymbol_170x56 at 16.
        /// </summary>
        public const int COORDS_LinePanel_Left = COORDS_Reel5_80 + 1;       //{ 685, 735, 143, 16},
        public const int COORDS_LinePanel_Right = COORDS_LinePanel_Left + 1;       //{ 867, 735, 143, 16},


        public const int COORDS_BackgroundFS = COORDS_LinePanel_Right + 1;       //{ 0, 512, 1024, 768},       
        public const int COORDS_FSLinePanel_Left = COORDS_BackgroundFS + 1;       //{ 685, 786, 143, 16},
        public const int COORDS_FSLinePanel_Right = COORDS_FSLinePanel_Left + 1;       //{ 867, 786, 143, 16},
        public const int COORDS_FSReelFrame = COORDS_FSLinePanel_Right + 1;       //{ 93, 35, 1264, 644},
        public const int COORDS_FSSymbolOutline = COORDS_FSReelFrame + 1;       //{ 2, 728, 36, 38},
        public const int COORDS_FSSymbolShadow = COORDS_FSSymbolOutline + 1;       //{ 42, 772, 32, 37},
        public const int COORDS_FSSymbol_170x56 = COORDS_FSSymbolShadow + 1;       //{ 2, 671, 64, 56},
        /// <summary>
        /// The help screen and its three buttons take 17 through 20.
        /// </summary>
        public const int COORDS_HelpScreen01 = COORDS_FSSymbol_170x56 + 1;       //{ 0, 0, 1024, 705},
        public const int COORDS_PreviousButton = COORDS_HelpScreen01 + 1;       //{ 881, 73, 60, 60},
        public const int COORDS_ReturnToGameButton = COORDS_PreviousButton + 1;       //{ 831, 663, 180, 31},
        public const int COORDS_NextButton = COORDS_ReturnToGameButton + 1;       //{ 963, 73, 60, 60},
        public const int COORDS_Frame_Winstack = COORDS_NextButton + 1;       //{ 507, 735, 175, 123},
        public const int COORDS_MiniReelFrame = COORDS_Frame_Winstack + 1;       // { 507, 735, 175, 111 },
        /// <summary>
        /// The five win-stack symbol slots take 23–27, and the five win-stack reels take 28–32.
        /// Both follow reel order, so the zero-based slot n is WinStackSymbol1 + n.
        /// </summary>
        public const int COORDS_WinStackSymbol1 = COORDS_MiniReelFrame + 1;       //{ 2, 725, 41, 16},
        public const int COORDS_WinStackSymbol2 = COORDS_WinStackSymbol1 + 1;       //{ 2, 725, 41, 16},
        public const int COORDS_WinStackSymbol3 = COORDS_WinStackSymbol2 + 1;       //{ 2, 725, 41, 16},
        public const int COORDS_WinStackSymbol4 = COORDS_WinStackSymbol3 + 1;       //{ 2, 725, 41, 16},
        public const int COORDS_WinStackSymbol5 = COORDS_WinStackSymbol4 + 1;       //{ 2, 725, 41, 16},
        public const int COORDS_WinStackReel1 = COORDS_WinStackSymbol5 + 1;       //{ 2, 16, 41, 55},
        public const int COORDS_WinStackReel2 = COORDS_WinStackReel1 + 1;       //{ 45, 16, 41, 55},
        public const int COORDS_WinStackReel3 = COORDS_WinStackReel2 + 1;       //{ 88, 16, 41, 55},
        public const int COORDS_WinStackReel4 = COORDS_WinStackReel3 + 1;       //{ 131, 16, 41, 55},
        public const int COORDS_WinStackReel5 = COORDS_WinStackReel4 + 1;       //{ 175, 16, 40, 55},
        public const int COORDS_Symbol_21x14 = COORDS_WinStackReel5 + 1;       //{ 306, 725, 21, 14},
       
        public const int COORDS_MiniReelText = COORDS_Symbol_21x14 + 1;       //{ 829, 667, 183, 34},

        public const int COORDS_TouchAnyButtonToStart = COORDS_MiniReelText + 1;      //{ 508, 599, 508, 84},
        public const int COORDS_FreeSpinsAwarded = COORDS_TouchAnyButtonToStart + 1; //{ 7, 723, 507, 126},
        public const int COORDS_BonusAwarded = COORDS_FreeSpinsAwarded + 1; //{ 517, 725, 487, 124},

        public const int COORDS_FSAwarded_FontRect = COORDS_BonusAwarded + 1;       //{ 375, 532, 276, 48},
        public const int COORDS_Pays_FontRect = COORDS_FSAwarded_FontRect + 1;       //{ 215, 753, 60, 29},
        public const int COORDS_Lines_FontRect = COORDS_Pays_FontRect + 1;       //{ 816, 753, 60, 29},

        /// <summary>
        /// The jackpot entries are ORANGE 41, YELLOW 42 and WHITE 43. This puts orange first, the
        /// reverse of the PROGRESSIVES chain, where WHITE is lowest.
        /// </summary>
        public const int COORDS_ORANGEJACKPOT = COORDS_Lines_FontRect + 1;       //{ 274, 532, 78, 49},
        public const int COORDS_YELLOWJACKPOT = COORDS_ORANGEJACKPOT + 1;       //{ 196, 532, 78, 49},
        public const int COORDS_WHITEJACKPOT = COORDS_YELLOWJACKPOT + 1;       //{ 118, 532, 78, 49},
        public const int COORDS_Pays_WinStack = COORDS_WHITEJACKPOT + 1;       //{ 356, 725, 41, 16},
        public const int COORDS_WinStackCenterText = COORDS_Pays_WinStack + 1;       //{ 780, 754, 115, 28},
        public const int COORDS_Logo = COORDS_WinStackCenterText + 1;       //{ 638, 504, 339, 216},
        public const int COORDS_FSAwarded = COORDS_Logo + 1;       //{ 405, 536, 121, 40},
        public const int COORDS_AdditionalFSAwarded = COORDS_FSAwarded + 1;       //{ 2, 775, 398, 30},
        public const int COORDS_AFSBonusFont_Fontrect = COORDS_AdditionalFSAwarded + 1;       //{ 871, 78, 80, 90},

        /// <summary>
        /// This second set of reel columns takes 50–54, separate from the _80 columns at 3–7.
        /// </summary>
        public const int COORDS_Reel1 = COORDS_AFSBonusFont_Fontrect + 1;       //{ 106, 43, 282, 661},
        public const int COORDS_Reel2 = COORDS_Reel1 + 1;       //{ 283, 43, 461, 661},
        public const int COORDS_Reel3 = COORDS_Reel2 + 1;       //{ 460, 43, 638, 661},
        public const int COORDS_Reel4 = COORDS_Reel3 + 1;       //{ 637, 43, 816, 661},
        public const int COORDS_Reel5 = COORDS_Reel4 + 1;       //{ 815, 43, 934, 661},
        
        
        //This rect is used when drawing the symbol shadow,
        //when instead we want to draw the symbol black.
        public const int COORDS_SymbolShadow = COORDS_Reel5 + 1;       //  { 46, 772, 34, 35 },
        /// <summary>
        /// SymbolBlack follows SymbolShadow (55) at 56, then SymbolOutline 57, Symbol_170X112 58
        /// and Reels_Mask 59.
        /// </summary>
        public const int COORDS_SymbolBlack = COORDS_SymbolShadow + 1;
        public const int COORDS_SymbolOutline = COORDS_SymbolBlack + 1;
        public const int COORDS_Symbol_170X112 = COORDS_SymbolOutline + 1;       //{ 2, 618, 64, 52},
        
        public const int COORDS_Reels_Mask = COORDS_Symbol_170X112 + 1;       //{ 109, 70, 266, 393},

        /// <summary>
        /// The frame top and the left/right border pairs for each colour take 60–66, and the three
        /// must-award pieces take 67–69.
        /// </summary>
        public const int COORDS_FrameTop = COORDS_Reels_Mask + 1;       
        public const int COORDS_YellowBoarderRight = COORDS_FrameTop + 1;       

        public const int COORDS_YellowBoarderLeft = COORDS_YellowBoarderRight + 1;
        public const int COORDS_WhiteBoarderRight = COORDS_YellowBoarderLeft + 1;

        public const int COORDS_WhiteBoarderLeft = COORDS_WhiteBoarderRight + 1;
        public const int COORDS_OrangeBoarderRight = COORDS_WhiteBoarderLeft + 1;

        public const int COORDS_OrangeBoarderLeft = COORDS_OrangeBoarderRight + 1;
        public const int COORDS_MustAwardByLeft = COORDS_OrangeBoarderLeft + 1;

        public const int COORDS_MustAwardCenter = COORDS_MustAwardByLeft + 1;
        public const int COORDS_MustAwardByRight = COORDS_MustAwardCenter + 1;

        /// <summary>
        /// The minor and grand award pairs take 70–75, in the colour order orange, white, yellow.
        /// </summary>
        public const int COORDS_MinorAwardOrange = COORDS_MustAwardByRight + 1;
        public const int COORDS_GrandAwardOrange = COORDS_MinorAwardOrange + 1;

        public const int COORDS_MinorAwardWhite = COORDS_GrandAwardOrange + 1;
        public const int COORDS_GrandAwardWhite = COORDS_MinorAwardWhite + 1;

        public const int COORDS_MinorAwardYellow = COORDS_GrandAwardWhite + 1;
        public const int COORDS_GrandAwardYellow = COORDS_MinorAwardYellow + 1;


        /// <summary>
        /// The large font rects are yellow 76, white 77 and orange 78, while the small ones are
        /// orange 79, white 80 and yellow 81. Because the colour order differs between the two
        /// triples, one shared per-colour offset cannot address both.
        /// </summary>
        public const int COORDS_Yellow_FontRect = COORDS_GrandAwardYellow + 1;
        public const int COORDS_White_FontRect = COORDS_Yellow_FontRect + 1;
        public const int COORDS_Orange_FontRect = COORDS_White_FontRect + 1;

        public const int COORDS_OrangeSmall_FontRect = COORDS_Orange_FontRect + 1;
        public const int COORDS_WhiteSmall_FontRect = COORDS_OrangeSmall_FontRect + 1;
        public const int COORDS_YellowSmall_FontRect = COORDS_WhiteSmall_FontRect + 1;
        /// <summary>
        /// The meter and button entries continue from SpinsRemaining at 82 through FreeSpinsPlayed
        /// at 90.
        /// </summary>
        public const int COORDS_SpinsRemaining = COORDS_YellowSmall_FontRect + 1;

        public const int COORDS_Credits = COORDS_SpinsRemaining + 1;
        public const int COORDS_SmallWinGlow = COORDS_Credits + 1;

        public const int COORDS_SmallWinFlash = COORDS_SmallWinGlow + 1;
        public const int COORDS_Win = COORDS_SmallWinFlash + 1;
        public const int COORDS_TotalBet = COORDS_Win + 1;

        public const int COORDS_MenuButtonA = COORDS_TotalBet + 1;
        public const int COORDS_MenuButtonB = COORDS_MenuButtonA + 1;
        public const int COORDS_FreeSpinsPlayed = COORDS_MenuButtonB + 1;


        /// <summary>
        /// The big-win entries and the dashboard font rects take 91 through 99.
        /// </summary>
        public const int COORDS_BigWinGlow = COORDS_FreeSpinsPlayed + 1;
        public const int COORDS_BigWinFlash = COORDS_BigWinGlow + 1;
        public const int COORDS_BigWinMeter = COORDS_BigWinFlash + 1;
        public const int COORDS_WinMeter_FontRect = COORDS_BigWinMeter  + 1;
        public const int COORDS_DashSpinsRemaining_FontRectcopy = COORDS_WinMeter_FontRect + 1;
        public const int COORDS_DashCredits_FontRect = COORDS_DashSpinsRemaining_FontRectcopy + 1;
        public const int COORDS_DashWin_FontRect = COORDS_DashCredits_FontRect + 1;
        public const int COORDS_DashTotalBet_FontRect = COORDS_DashWin_FontRect + 1;
        public const int COORDS_DashFreeSpinsRemaining_FontRect = COORDS_DashTotalBet_FontRect + 1;

        /// <summary>
        /// Transition is 100 and its font rect is 101. The value 100 also appears as
        /// PROGRESSIVES_WHITE, which belongs to a different chain.
        /// </summary>
        public const int COORDS_Transition = COORDS_DashFreeSpinsRemaining_FontRect + 1; 
        public const int COORDS_Transition_Fontrect = COORDS_Transition + 1; 


        /// <summary>
        /// COORDS_COUNT is 102, one past the last ID, which sizes a table of rectangles indexed by
        /// these constants.
        /// </summary>
        public const int COORDS_COUNT = COORDS_Transition_Fontrect + 1;
    }
}
