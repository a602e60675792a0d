namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.VanHelsing
{
	/// <summary>
	/// The game's symbol ids, reel sets and symbol tables. The ids are those its math model and
	/// game read by number: on the normal reels the wild, Helsing A to D (four tall), Dracula A to D
	/// (four tall), eight single symbols, the bonus (two tall) and the four clump placeholders; on
	/// the colossal reels the same from 23, the Helsing and Dracula runs eight tall. The ids the
	/// code does not show (names, tile order) are made for this build.
	/// </summary>
	public class VanHelsingSlotEnums
	{
		public enum GameState
		{
			MAIN = 0,
			FREESPINS = 1,
		}

		public enum SymbolType
		{
			WILD = 0,
			HELSING_A = 1,
			HELSING_B = 2,
			HELSING_C = 3,
			HELSING_D = 4,
			DRACULA_A = 5,
			DRACULA_B = 6,
			DRACULA_C = 7,
			DRACULA_D = 8,
			VAMPIRESS = 9,
			VICTIM = 10,
			WATER = 11,
			BATS = 12,
			SPADE = 13,
			CLUB = 14,
			HEART = 15,
			DIAMOND = 16,
			BONUS1 = 17,
			BONUS2 = 18,
			CLUMP1 = 19,
			CLUMP2 = 20,
			CLUMP3 = 21,
			CLUMP4 = 22,
		}

		public enum ColossalType
		{
			WILD = 23,
			HELSING_1 = 24,
			HELSING_8 = 31,
			DRACULA_1 = 32,
			DRACULA_8 = 39,
			VAMPIRESS = 40,
			VICTIM = 41,
			WATER = 42,
			BATS = 43,
			SPADE = 44,
			CLUB = 45,
			HEART = 46,
			DIAMOND = 47,
			BONUS1 = 48,
			BONUS2 = 49,
			CLUMP1 = 50,
			CLUMP2 = 51,
			CLUMP3 = 52,
			CLUMP4 = 53,
			CLUMP5 = 54,
			CLUMP6 = 55,
			CLUMP7 = 56,
			CLUMP8 = 57,
		}

		/// <summary>
		/// The symbols as the pay table names them: the bonus on the colossal reels, which lands
		/// with the normal reels' bonuses to make three.
		/// </summary>
		public enum SymbolPaytable
		{
			BONUS_THREE = ColossalType.BONUS1,
		}

		/// <summary>
		/// The first and last id of each tall symbol: Helsing, Dracula and the bonus on the normal
		/// and on the colossal reels.
		/// </summary>
		public static readonly int[][] TALL_SYMBOL_LIST = new int[][]
		{
			new int[] { 1, 4 },
			new int[] { 5, 8 },
			new int[] { 17, 18 },
			new int[] { 24, 31 },
			new int[] { 32, 39 },
			new int[] { 48, 49 },
		};

		/// <summary>
		/// The ids of the normal and colossal symbol sheets' tiles, in tile order.
		/// </summary>
		public static readonly int[] MAIN_NORMAL_SYMBOLS = new int[] { 2, 3, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 0 };
		public static readonly int[] COLOSSAL_NORMAL_SYMBOLS = new int[] { 25, 26, 27, 28, 29, 30, 32, 33, 34, 35, 36, 37, 38, 39, 40, 41, 42, 43, 44, 45, 46, 47, 23 };

		/// <summary>
		/// The ids drawn each from an oversized sheet of its own: the tall symbols' ends and the
		/// bonus' two halves.
		/// </summary>
		public static readonly int[] MAIN_OVERSIZED_SYMBOLS = new int[] { 1, 4, 17, 18 };
		public static readonly int[] COLOSSAL_OVERSIZED_SYMBOLS = new int[] { 24, 31, 48, 49 };
	}
}
