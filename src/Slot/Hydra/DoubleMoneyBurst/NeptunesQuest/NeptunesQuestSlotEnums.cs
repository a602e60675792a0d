/*
 * Integer ids for this game's symbols, its one bonus and its screen coordinate slots. The symbol
 * ids form four blocks of twelve in the same order: plain symbols 0 to 11, then the WILD variants
 * 12 to 23, TOP 24 to 35 and BOT 36 to 47. Six numbered wilds follow, then the bonus and the bonus
 * wild. Each COUNT constant is one past the last id in its group, so it works as a loop bound.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.NeptunesQuest
{
	public class NeptunesQuestSlotEnums
	{
		public const int SYMBOL_WILD = 0;
		public const int SYMBOL_NEPTUNE = 1;
		public const int SYMBOL_WOMAN = 2;
		public const int SYMBOL_BULL = 3;
		public const int SYMBOL_TRIDENT = 4;
		public const int SYMBOL_FISH = 5;
		public const int SYMBOL_SHELL = 6;
		public const int SYMBOL_STARFISH = 7;
		public const int SYMBOL_ACE = 8;
		public const int SYMBOL_KING = 9;
		public const int SYMBOL_QUEEN = 10;
		public const int SYMBOL_JACK = 11;
		/// <summary>
		/// This starts the WILD block, where an id is the base id plus 12; for example, SHELL 6
		/// becomes 18.
		/// </summary>
		public const int SYMBOL_WILD_WILD = 12;
		public const int SYMBOL_NEPTUNE_WILD = 13;
		public const int SYMBOL_WOMAN_WILD = 14;
		public const int SYMBOL_BULL_WILD = 15;
		public const int SYMBOL_TRIDENT_WILD = 16;
		public const int SYMBOL_FISH_WILD = 17;
		public const int SYMBOL_SHELL_WILD = 18;
		public const int SYMBOL_STARFISH_WILD = 19;
		public const int SYMBOL_ACE_WILD = 20;
		public const int SYMBOL_KING_WILD = 21;
		public const int SYMBOL_QUEEN_WILD = 22;
		public const int SYMBOL_JACK_WILD = 23;
		/// <summary>
		/// In the TOP block an id is the base id plus 24; for example, ACE 8 becomes 32.
		/// </summary>
		public const int SYMBOL_WILD_TOP = 24;
		public const int SYMBOL_NEPTUNE_TOP = 25;
		public const int SYMBOL_WOMAN_TOP = 26;
		public const int SYMBOL_BULL_TOP = 27;
		public const int SYMBOL_TRIDENT_TOP = 28; 
		public const int SYMBOL_FISH_TOP = 29;
		public const int SYMBOL_SHELL_TOP = 30;
		public const int SYMBOL_STARFISH_TOP = 31;
		public const int SYMBOL_ACE_TOP = 32;
		public const int SYMBOL_KING_TOP = 33;
		public const int SYMBOL_QUEEN_TOP = 34;
		public const int SYMBOL_JACK_TOP = 35;
		/// <summary>
		/// In the BOT block an id is the base id plus 36; for example, JACK 11 becomes 47.
		/// </summary>
		public const int SYMBOL_WILD_BOT = 36;
		public const int SYMBOL_NEPTUNE_BOT = 37;
		public const int SYMBOL_WOMAN_BOT = 38;
		public const int SYMBOL_BULL_BOT = 39;
		public const int SYMBOL_TRIDENT_BOT = 40;
		public const int SYMBOL_FISH_BOT = 41;
		public const int SYMBOL_SHELL_BOT = 42;
		public const int SYMBOL_STARFISH_BOT = 43;
		public const int SYMBOL_ACE_BOT = 44;
		public const int SYMBOL_KING_BOT = 45;
		public const int SYMBOL_QUEEN_BOT = 46;
		public const int SYMBOL_JACK_BOT = 47;
		public const int SYMBOL_WILD_ONE = 48;
		public const int SYMBOL_WILD_TWO = 49;
		public const int SYMBOL_WILD_THR = 50;
		public const int SYMBOL_WILD_FOU = 51;
		public const int SYMBOL_WILD_FIV = 52;
		public const int SYMBOL_WILD_SIX = 53;
		public const int SYMBOL_BONUS = 54;
		public const int SYMBOL_BONUS_WILD = 55;
		/// <summary>
		/// This is one past BONUS_WILD 55, and NeptunesQuestMathClass.InitSymbolPays reads this
		/// many pay rows, so adding a symbol means adding a pay row for it.
		/// </summary>
		public const int SYMBOL_COUNT = 56;
		
		public const int BONUS_KRAKEN = 0;
		
		/// <summary>
		/// These are indices into a separate coordinate list, and COORDS_COUNT 13 is one past the
		/// last one.
		/// </summary>
		public const int COORDS_FSReelPlate = 0;
		public const int COORDS_BaseReelPlate = 1;
		public const int COORDS_InfoText = 2;
		public const int COORDS_Square1 = 3;
		public const int COORDS_Square2 = 4;
		public const int COORDS_Square3 = 5;
		public const int COORDS_Square4 = 6;
		public const int COORDS_Bubble01_LeftSTART = 7;
		public const int COORDS_Bubble02START = 8;
		public const int COORDS_Bubble01_RightSTART = 9;
		public const int COORDS_Bubble01_LeftEND = 10;
		public const int COORDS_Bubble02END = 11;
		public const int COORDS_Bubble01_RightEND = 12;
		public const int COORDS_COUNT = 13;
	}
}
