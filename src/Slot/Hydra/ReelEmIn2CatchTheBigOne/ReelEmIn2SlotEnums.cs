/*
 * Holds the integer IDs for a three-reel slot game with a fishing bonus: reels, bonuses, symbols,
 * coord entries, layer attach parents, layers, fish and per-phase states. It also holds enums that
 * name subsets of these IDs. Each enum member takes its value from a constant here, so a cast
 * between the member and the constant keeps the number.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.ReelEmIn2CatchTheBigOne
{
	public class ReelEmIn2SlotEnums
	{
		// reel & row sets
		public const int NUM_REELS = 3;
		public const int NUM_ROWS = 5;

		// bonus IDs
		public const int BONUS_ID_TRANSIN = 0;
		public const int BONUS_ID_FREESPINS = 1;
		public const int BONUS_ID_TRANSOUT = 2;
		public const int BONUS_ID_FISHING_FEATURE = 3;

		// symbol list
		public const int SYMBOL_WILD = 0;
		public const int SYMBOL_GREENSEVEN = 1;
		public const int SYMBOL_BLUESEVEN = 2;
		public const int SYMBOL_TRIPLEBAR = 3;
		public const int SYMBOL_DOUBLEBAR = 4;
		public const int SYMBOL_BAR = 5;

		public const int SYMBOL_LUREGREENSEVEN = 6;
		public const int SYMBOL_LURETRIPLEBAR = 7;
		public const int SYMBOL_LUREDOUBLEBAR = 8;
		public const int SYMBOL_LUREBAR = 9;

		public const int SYMBOL_BONUS = 10;
		public const int SYMBOL_BLANK = 11;
		public const int SYMBOL_COUNT = 12;

		// animation reel sets
		public const int REEL_SET_MAIN = 0;
		public const int REEL_SET_COUNT = 1;

		// coords
		public const int COORDS_Reel3 = 0;
		public const int COORDS_Reel2 = 1;
		public const int COORDS_Reel1 = 2;
		public const int COORDS_Symbol = 3;
		public const int COORDS_PaylineShadow = 4;
		public const int COORDS_ReelClipRect = 5;
		public const int COORDS_Infotext = 6;
		public const int COORDS_BonusStart = 7;
		public const int COORDS_BonusStartGlow = 8;
		public const int COORDS_FishNewspaperSmallA = 9; 
		public const int COORDS_FishNewspaperSmallB = 10;
		public const int COORDS_FishNewspaperSmallC = 11;
		public const int COORDS_FishNewspaperSmallD = 12;
		public const int COORDS_FishNewspaperSmallE = 13;
		public const int COORDS_FishNewspaperSmallF = 14;
		public const int COORDS_FishNewspaperSmallG = 15;
		public const int COORDS_NewspaperTallyFontRect = 16;
		public const int COORDS_WalleyeTallyFontRect = 17;
		public const int COORDS_SuckerTallyFontRect = 18;
		public const int COORDS_PanTallyFontRect = 19;
		public const int COORDS_GuppyTallyFontRect = 20;
		public const int COORDS_GarrTallyFontRect = 21;
		public const int COORDS_CatfishTallyFontRect = 22;
		public const int COORDS_BassTallyFontRect = 23;
		public const int COORDS_ProgressiveBar = 24;
		public const int COORDS_PanAwardedText = 25;
		public const int COORDS_GuppyAwardedText = 26;
		public const int COORDS_SuckerAwardedText = 27;
		public const int COORDS_WalleyeAwardedText = 28;
		public const int COORDS_BassAwardedText = 29;
		public const int COORDS_GarrAwardedText = 30;
		public const int COORDS_CatfishAwardedText = 31;
		public const int COORDS_RainbowAwardedText = 32;
		public const int COORDS_AwardFont = 33;

		public const int COORDS_COUNT = 34;
		//screen ATTACH PARENT IDS

		public const int LAYERS_ATTACH_BassSwim = 14;
		public const int LAYERS_ATTACH_BassBite = 15;
		public const int LAYERS_ATTACH_Coords_BassTally = 16; 
		
		public const int LAYERS_ATTACH_CatfishSwim = 17;
		public const int LAYERS_ATTACH_CatfishBite = 18;
		public const int LAYERS_ATTACH_Coords_CatfishTally = 19; 
		
		public const int LAYERS_ATTACH_GarrSwim = 20;
		public const int LAYERS_ATTACH_GarrBite = 21;
		public const int LAYERS_ATTACH_Coords_GarrTally = 22;
		
		public const int LAYERS_ATTACH_GuppySwim = 23;
		public const int LAYERS_ATTACH_GuppyBite = 24;
		public const int LAYERS_ATTACH_Coords_GuppyTally = 25;

		public const int LAYERS_ATTACH_PanSwim = 26;
		public const int LAYERS_ATTACH_PanBite = 27;
		public const int LAYERS_ATTACH_Coords_PanTally = 28;

		public const int LAYERS_ATTACH_SuckerSwim = 29;
		public const int LAYERS_ATTACH_SuckerBite = 30;
		public const int LAYERS_ATTACH_Coords_SuckerTally = 31;

		public const int LAYERS_ATTACH_WalleyeSwim = 32;
		public const int LAYERS_ATTACH_WalleyeBite = 33;
		public const int LAYERS_ATTACH_Coords_WalleyeTally = 34;

		//Layers
		public const int LAYERS_Feature_BootAward_Tally = 0;
		public const int LAYERS_Feature_BassAward_Tally = 0;
		public const int LAYERS_Feature_CatfishAward_Tally = 0;
		public const int LAYERS_Feature_GuppyAward_Tally = 0;
		public const int LAYERS_Feature_GarrAward_Tally = 0;
		public const int LAYERS_Feature_RainbowAward_Tally = 0;
		public const int LAYERS_Feature_PanAwarded_Tally = 0;
		public const int LAYERS_Feature_SuckerAward_Tally = 0;
		public const int LAYERS_Feature_WalleyeAward_Tally = 0;

		//fish

		public const int FISH_BOOT = 0;
		public const int FISH_GUPPY = 1;
		public const int FISH_SUCKERFISH = 2;
		public const int FISH_GAR = 3;
		public const int FISH_CATFISH = 4;
		public const int FISH_PANFISH = 5;
		public const int FISH_WALLEYE = 6;
		public const int FISH_BASS = 7;
		public const int FISH_RAINBOWTROUT = 8;
		public const int FISH_COUNT = 9;

		// states
		public const int STATE_INITIAL = 0;

		public const int STATE_TRANSIN_STARTANIMATION = 1;
		public const int STATE_TRANSIN_WAITINGFORINPUT = 2;
		public const int STATE_TRANSIN_FINISHED = 3;

		public const int STATE_FISHING_ANIMATION = 1;
		public const int STATE_FISHING_COUNTINGUP = 2;
		public const int STATE_FISHING_MOVINGDOWN = 3;
		public const int STATE_FISHING_RESETTING = 4;

		public const int STATE_TRANSOUT_WAITINGFORPAYOUT = 1;
		public const int STATE_TRANSOUT_STARTANIMATING = 2;
		public const int STATE_TRANSOUT_FINISHANIMATING = 3;

		/// <summary>
		/// ReelEmIn2SlotCelebrations does not read these; it declares its own private music-change
		/// states, where fading out is also 1 and swapping songs is also 2.
		/// </summary>
		public const int STATE_FREESPINMUSIC_FADINGOUT = 1;
		public const int STATE_FREESPINMUSIC_CHANGINGMUSIC = 2; 
	}

	/// <summary>
	/// The catches of the fishing feature; the values are the FISH_ constants above.
	/// </summary>
	public enum Fish
	{
		/// <summary>
		/// (Fish)ReelEmIn2SlotEnums.FISH_BASS is Fish.Bass and (int)Fish.Rainbow is 8; FISH_COUNT
		/// has no member.
		/// </summary>
		Boot = ReelEmIn2SlotEnums.FISH_BOOT,
		Guppy = ReelEmIn2SlotEnums.FISH_GUPPY,
		Sucker = ReelEmIn2SlotEnums.FISH_SUCKERFISH,
		Garr = ReelEmIn2SlotEnums.FISH_GAR,
		Catfish = ReelEmIn2SlotEnums.FISH_CATFISH,
		Pan = ReelEmIn2SlotEnums.FISH_PANFISH,
		Walleye = ReelEmIn2SlotEnums.FISH_WALLEYE,
		Bass = ReelEmIn2SlotEnums.FISH_BASS,
		Rainbow = ReelEmIn2SlotEnums.FISH_RAINBOWTROUT
	}

	/// <summary>
	/// The three bonus songs, one of which the free spins pick.
	/// </summary>
	public enum pickedSong
	{
		Song1 = 0,
		Song2 = 1,
		Song3 = 2
	}

	/// <summary>
	/// The coord entries the game places its reels, symbols and info text at; the values are the
	/// COORDS_ constants above.
	/// </summary>
	public enum Positions
	{
		/// <summary>
		/// Only five of the 34 coord entries have members: the three reels, SYMBOL_SIZE at 3 and
		/// REEL_INFO_TEXT at 6.
		/// </summary>
		REEL_3_POSITION = ReelEmIn2SlotEnums.COORDS_Reel3,
		REEL_2_POSITION = ReelEmIn2SlotEnums.COORDS_Reel2,
		REEL_1_POSITION = ReelEmIn2SlotEnums.COORDS_Reel1,
		SYMBOL_SIZE = ReelEmIn2SlotEnums.COORDS_Symbol,
		REEL_INFO_TEXT = ReelEmIn2SlotEnums.COORDS_Infotext
	}

	/// <summary>
	/// The fish symbols that tease the bonus: the bonus symbol, and in free spins the four lure
	/// symbols (6 to 9).
	/// </summary>
	public enum SymbolIDs
	{
		/// <summary>
		/// Only three symbols are listed: lure IDs 6 and 9 and the bonus symbol 10. Lure IDs 7 and
		/// 8 have no member.
		/// </summary>
		TEAL_YELLOW_BAND_FISH = ReelEmIn2SlotEnums.SYMBOL_LUREGREENSEVEN,
		YELLOW_FISH = ReelEmIn2SlotEnums.SYMBOL_LUREBAR,
		BABY_SUN_FISH = ReelEmIn2SlotEnums.SYMBOL_BONUS
	}

	/// <summary>
	/// The game's reel sets.
	/// </summary>
	public enum ReelSetID
	{
		MAIN = ReelEmIn2SlotEnums.REEL_SET_MAIN
	}
}
