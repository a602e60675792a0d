/*
 * Integer constants shared by the game: reel set ids, symbol numbers for the base and free symbol
 * lists, and indices into the coordinate loader's rectangles. Symbol numbers index the symbol
 * arrays, the math pays and the landing effect dictionary, so the numbers carry the meaning. Some
 * coordinate indices are read by offset, so those runs must stay consecutive.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.MermaidsDream
{
	public class MermaidsDreamSlotGameEnums
	{
		/// <summary>
		/// Only REELSET_FREE is tested; the game treats any other id as the main set.
		/// </summary>
		public const int REELSET_MAIN = 0;
		public const int REELSET_FREE = 1;
		public const int REELSET_COUNT = 2;
		/// <summary>
		/// Base symbols are 0 to 20. The ship and waterfall A/B pairs are linked as tall pieces in
		/// InitSymbolLists.
		/// </summary>
		public const int SYMBOL_BASE_SHIPA = 0;
		public const int SYMBOL_BASE_SHIPB = 1;
		public const int SYMBOL_BASE_MERMAIDA = 2;
		public const int SYMBOL_BASE_MERMAIDB = 3;
		public const int SYMBOL_BASE_MERMAIDC = 4;
		public const int SYMBOL_BASE_MERMAIDD = 5;
		public const int SYMBOL_BASE_MERMAIDE = 6;
		public const int SYMBOL_BASE_MERMAIDF = 7;
		public const int SYMBOL_BASE_MERMAIDG = 8;
		public const int SYMBOL_BASE_MERMAIDH = 9;
		public const int SYMBOL_BASE_PARROT = 10;
		public const int SYMBOL_BASE_CLOWNFISH = 11;
		public const int SYMBOL_BASE_WATERLILIES = 12;
		public const int SYMBOL_BASE_CONCH = 13;
		public const int SYMBOL_BASE_A = 14;
		public const int SYMBOL_BASE_K = 15;
		public const int SYMBOL_BASE_Q = 16;
		public const int SYMBOL_BASE_J = 17;
		public const int SYMBOL_BASE_10 = 18;
		public const int SYMBOL_BASE_WATERFALLA = 19;
		public const int SYMBOL_BASE_WATERFALLB = 20;
		/// <summary>
		/// This equals the first free number, so the free list's first 21 places hold the base
		/// symbols and free numbers start at 21.
		/// </summary>
		public const int SYMBOL_BASE_COUNT = 21;
		/// <summary>
		/// Adding 21 to a base ship or mermaid number gives its free counterpart, as with 0 → 21
		/// and 9 → 30. From the parrot on the offset grows, because the parrot and clownfish each
		/// have two free pieces: 10 → 31 and 32, 12 → 35, 19 → 42.
		/// </summary>
		public const int SYMBOL_FREE_SHIPA = 21;
		public const int SYMBOL_FREE_SHIPB = 22;
		public const int SYMBOL_FREE_MERMAIDA = 23;
		public const int SYMBOL_FREE_MERMAIDB = 24;
		public const int SYMBOL_FREE_MERMAIDC = 25;
		public const int SYMBOL_FREE_MERMAIDD = 26;
		public const int SYMBOL_FREE_MERMAIDE = 27;
		public const int SYMBOL_FREE_MERMAIDF = 28;
		public const int SYMBOL_FREE_MERMAIDG = 29;
		public const int SYMBOL_FREE_MERMAIDH = 30;
		public const int SYMBOL_FREE_PARROTA = 31;
		public const int SYMBOL_FREE_PARROTB = 32;
		public const int SYMBOL_FREE_CLOWNFISHA = 33;
		public const int SYMBOL_FREE_CLOWNFISHB = 34;
		public const int SYMBOL_FREE_WATERLILIES = 35;
		public const int SYMBOL_FREE_CONCH = 36;
		public const int SYMBOL_FREE_A = 37;
		public const int SYMBOL_FREE_K = 38;
		public const int SYMBOL_FREE_Q = 39;
		public const int SYMBOL_FREE_J = 40;
		public const int SYMBOL_FREE_10 = 41;
		public const int SYMBOL_FREE_WATERFALLA = 42;
		public const int SYMBOL_FREE_WATERFALLB = 43;
		/// <summary>
		/// This is the free list's length and the upper bound of the free win stack's symbols.
		/// </summary>
		public const int SYMBOL_FREE_COUNT = 44;
		/// <summary>
		/// Rectangle indices into the asset map's coordinate loader.
		/// </summary>
		public const int COORDS_Background = 0;
		public const int COORDS_ReelFrame = 1;
		public const int COORDS_Reel1 = 2;
		public const int COORDS_Reel2 = 3;
		public const int COORDS_Reel3 = 4;
		public const int COORDS_Reel4 = 5;
		public const int COORDS_Reel5 = 6;
		/// <summary>
		/// Cell rectangles for the main and the free symbols, read in InitSymbolLists.
		/// </summary>
		public const int COORDS_Symbol_272x180 = 7;
		public const int COORDS_FSAwardedTally_TransCorners = 8;
		public const int COORDS_FSAwardedFont_ = 9;
		public const int COORDS_FSBackground = 10;
		public const int COORDS_FSReelFrame = 11;
		public const int COORDS_FSLinePanel_Left = 12;
		/// <summary>
		/// The free set's first reel, which GetFirstReelCoord returns for REELSET_FREE.
		/// </summary>
		public const int COORDS_FSReel1 = 13;
		public const int COORDS_FSReel2 = 14;
		public const int COORDS_FSReel3 = 15;
		public const int COORDS_FSReel4 = 16;
		public const int COORDS_FSReel5 = 17;
		public const int COORDS_Symbol_272x90 = 18;
		public const int COORDS_RetriggerAwarded = 19;
		public const int COORDS_AdditionalFS_FontRect = 20;
		public const int COORDS_FSMermaidsDreamlogo = 21;
		public const int COORDS_WinstackPanel = 22;
		public const int COORDS_WinstackReelFrame = 23;
		/// <summary>
		/// Read as WinStackReel1 + i and WinStackBonus1 + i for reels 0 to 4, so each run must stay
		/// five consecutive numbers.
		/// </summary>
		public const int COORDS_WinStackReel1 = 24;
		public const int COORDS_WinStackReel2 = 25;
		public const int COORDS_WinStackReel3 = 26;
		public const int COORDS_WinStackReel4 = 27;
		public const int COORDS_WinStackReel5 = 28;
		public const int COORDS_WinStackBonus1 = 29;
		public const int COORDS_WinStackBonus2 = 30;
		public const int COORDS_WinStackBonus3 = 31;
		public const int COORDS_WinStackBonus4 = 32;
		public const int COORDS_WinStackBonus5 = 33;
		/// <summary>
		/// The mini symbol coordinates run in reverse, from _19 at 34 down to _00 at 53. Only _00
		/// is read, as the mini cell's size.
		/// </summary>
		public const int COORDS_WinstackMiniSymbol_19 = 34;
		public const int COORDS_WinstackMiniSymbol_18 = 35;
		public const int COORDS_WinstackMiniSymbol_17 = 36;
		public const int COORDS_WinstackMiniSymbol_16 = 37;
		public const int COORDS_WinstackMiniSymbol_15 = 38;
		public const int COORDS_WinstackMiniSymbol_14 = 39;
		public const int COORDS_WinstackMiniSymbol_13 = 40;
		public const int COORDS_WinstackMiniSymbol_12 = 41;
		public const int COORDS_WinstackMiniSymbol_11 = 42;
		public const int COORDS_WinstackMiniSymbol_10 = 43;
		public const int COORDS_WinstackMiniSymbol_09 = 44;
		public const int COORDS_WinstackMiniSymbol_08 = 45;
		public const int COORDS_WinstackMiniSymbol_07 = 46;
		public const int COORDS_WinstackMiniSymbol_06 = 47;
		public const int COORDS_WinstackMiniSymbol_05 = 48;
		public const int COORDS_WinstackMiniSymbol_04 = 49;
		public const int COORDS_WinstackMiniSymbol_03 = 50;
		public const int COORDS_WinstackMiniSymbol_02 = 51;
		public const int COORDS_WinstackMiniSymbol_01 = 52;
		public const int COORDS_WinstackMiniSymbol_00 = 53;
		public const int COORDS_LinesFont_FontRect = 54;
		public const int COORDS_WinstackPays = 55;
		public const int COORDS_MinireelText_ = 56;
		public const int COORDS_LinesFont_FiftyPercent_FontRect = 57;
		public const int COORDS_WinstackGoodluck = 58;
		public const int COORDS_MermaidsDreamlogo = 59;
		public const int COORDS_WinstackCenterText_ = 60;
		public const int COORDS_WSFSTotal_FontRect = 61;
		public const int COORDS_BonusAwardedText = 62;
		public const int COORDS_TouchAnyButtonToStart = 63;
		public const int COORDS_FSAwardedText = 64;
		public const int COORDS_HelpBG_Center = 65;
		public const int COORDS_HelpBG_Right = 66;
		public const int COORDS_HelpBG_Left = 67;
		public const int COORDS_Page0603 = 68;
		public const int COORDS_Page0602 = 69;
		public const int COORDS_Page0601 = 70;
		public const int COORDS_Help_BonusGInfo = 71;
		public const int COORDS_Help_BonusGuarantee = 72;
		public const int COORDS_Help_TextUnderPaylines = 73;
		public const int COORDS_Help_Paylines = 74;
		public const int COORDS_Help_PayLineInfo = 75;
		public const int COORDS_Help_02_04 = 76;
		public const int COORDS_Help_02_03 = 77;
		public const int COORDS_Help_02_02 = 78;
		public const int COORDS_Help_FSBonus = 79;
		public const int COORDS_Help_SymbolsThree = 80;
		public const int COORDS_Help_SymbolsTwo = 81;
		public const int COORDS_Help_ContNextPage = 82;
		public const int COORDS_Help_LineInfo = 83;
		public const int COORDS_Help_WildOnlyText = 84;
		public const int COORDS_Help_SymbolsOne = 85;
		public const int COORDS_Help_InfoText = 86;
		public const int COORDS_Help_Paytable = 87;
		public const int COORDS_Help_Logo = 88;
		/// <summary>
		/// One more than the last coordinate index.
		/// </summary>
		public const int COORDS_COUNT = 89;
	}
}
