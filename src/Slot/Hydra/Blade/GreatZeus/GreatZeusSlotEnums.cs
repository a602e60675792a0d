/*
 * Integer constants for reel set indexes, symbol ids and bonus stages.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Blade.GreatZeus
{
	public class GreatZeusSlotEnums
	{
		/// <summary>
		/// Reel set indexes, used as the first index of iReelProbs in GreatZeusMathClass.
		/// </summary>
		public const int REELSET_MAIN = 0;
		public const int REELSET_FREE = 1;
		public const int REELSET_COUNT = 2;
		/// <summary>
		/// Symbol ids run from 0 to 14; SYMBOL_COUNT is 15 and bounds the pay loop in
		/// InitSymbolPays.
		/// </summary>
		public const int SYMBOL_WILD = 0;
		public const int SYMBOL_ZEUS = 1;
		public const int SYMBOL_HERA = 2;
		public const int SYMBOL_PEGASUS = 3;
		public const int SYMBOL_THRONE = 4;
		public const int SYMBOL_SHIP = 5;
		public const int SYMBOL_URN = 6;
		public const int SYMBOL_ACE = 7;
		public const int SYMBOL_KING = 8;
		public const int SYMBOL_QUEEN = 9;
		public const int SYMBOL_JACK = 10;
		public const int SYMBOL_BONUS = 11;
		public const int SYMBOL_RED_ZEUS = 12;
		public const int SYMBOL_FS_ZEUS = 13;
		public const int SYMBOL_RESPIN = 14;
		public const int SYMBOL_COUNT = 15;

		/// <summary>
		/// Bonus stage codes from 98 to 600, distinct from each other and from the symbol ids.
		/// </summary>
		public const int BONUS_FINISH_HITS = 98;
		public const int BONUS_FS_INTRO = 99;
		public const int BONUS_TRANS_IN = 100;
		public const int BONUS_FREE_SPINS = 200;
		public const int BONUS_TRANS_OUT = 300;
		public const int BONUS_ONE_RESPIN = 400;
		public const int BONUS_ZEUS_CREATION = 500;
		public const int BONUS_SHOW_BONUS_GUARANTEE = 600;
	}
}
