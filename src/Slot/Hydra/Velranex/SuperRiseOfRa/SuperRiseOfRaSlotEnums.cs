/*
 * Defines the shared integer ids for the game: symbols, free-spin options, screen coordinate
 * slots, reel sets, pick choices, tally phases, bonus and substate ids, and animation layer
 * indices. Most groups run contiguously from 0, and their _COUNT or _Count constant is one past
 * the last id, so it can size an array indexed by the group. The math model relies on these values
 * directly, so renumbering one affects the values it draws and maps.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.SuperRiseOfRa {
	public class SuperRiseOfRaSlotEnums {
		public const int SYMBOL_WILD = 0;
		public const int SYMBOL_OB_TOP = 1;
		public const int SYMBOL_OB_MID_HIGH = 2;
		public const int SYMBOL_OB_MID_LOW = 3;
		public const int SYMBOL_OB_BOT = 4;
		public const int SYMBOL_A = 5;
		public const int SYMBOL_B = 6;
		public const int SYMBOL_C = 7;
		public const int SYMBOL_D = 8;
		public const int SYMBOL_E = 9;
		public const int SYMBOL_F = 10;
		public const int SYMBOL_G = 11;
		public const int SYMBOL_H = 12;
		public const int SYMBOL_I = 13;
		public const int SYMBOL_J = 14;
		public const int SYMBOL_BONUS = 15;
		/// <summary>
		/// The four envelope ids must stay adjacent, in this order, because
		/// SuperRiseOfRaMathModel.IsProgSymbol tests the range from QUEEN_R to TEN_L.
		/// </summary>
		public const int SYMBOL_ENV_QUEEN_R = 16;
		public const int SYMBOL_ENV_JACK_R = 17;
		public const int SYMBOL_ENV_TEN_R = 18;
		public const int SYMBOL_ENV_TEN_L = 19;
		public const int SYMBOL_BONUS_WILD = 20;
		public const int SYMBOL_ENV_L_WILD = 21;
		public const int SYMBOL_ENV_R_WILD = 22;

		/// <summary>
		/// Equals the highest symbol id, 22, plus one.
		/// </summary>
		public const int SYMBOL_Count = 23;

		/// <summary>
		/// These four ids run from 0 to 3 with no count constant.
		/// </summary>
		public const int SIX_FREE_SPINS = 0;
		public const int TEN_FREE_SPINS = 1;
		public const int FIFTEEN_FREE_SPINS = 2;
		public const int THIRTY_FREE_SPINS = 3;

		/// <summary>
		/// These two trigger counts are plain thresholds, not ids.
		/// </summary>
		public const int NUMBER_OF_SYMBOLS_TO_TRIGGER_FREE_SPINS = 3;
		public const int NUMBER_OF_RED_ENVELOPES_TO_TRIGGER = 2;

		public const int COORDS_BackgroundCoord = 0;
		public const int COORDS_FSBackground = 1;
		public const int COORDS_InfoText_FS_Right = 2;
		public const int COORDS_InfoText_FS_Left = 3;
		public const int COORDS_InfoText_Base_Left = 4;
		public const int COORDS_InfoText_Base_RightTwo = 5;
		public const int COORDS_InfoText_Base_LeftTwo = 6;
		public const int COORDS_InfoText_Base_Right = 7;
		public const int COORDS_PickUmGreen_ClickRect = 8;
		public const int COORDS_PickUmBlue_ClickRect = 9;
		public const int COORDS_PickUmPurple_ClickRect = 10;
		public const int COORDS_PickUmYellow_ClickRect = 11;
		public const int COORDS_ReelPlate = 12;
		/// <summary>
		/// The reel coordinate slots run backwards, with reel 5 at 13 and reel 1 at 17, so a reel's
		/// slot cannot be computed as a base plus its reel number.
		/// </summary>
		public const int COORDS_Reel_5 = 13;
		public const int COORDS_Reel_4 = 14;
		public const int COORDS_Reel_3 = 15;
		public const int COORDS_Reel_2 = 16;
		public const int COORDS_Reel_1 = 17;
		public const int COORDS_SymbolSize_278x186 = 18;
		public const int COORDS_JewelRect = 19;
		public const int COORDS_FS_InfoText_MultiplierRect = 20;
		public const int COORDS_FS_TallyFontRect = 21;
		public const int COORDS_FS_JackpotFontRect = 22;

		/// <summary>
		/// Equals the highest coordinate slot, 22, plus one.
		/// </summary>
		public const int COORDS_COUNT = 23;

		/// <summary>
		/// Matches the position in the math model's sReelSets array, where 0 is "Main" and 1 is
		/// "Free".
		/// </summary>
		public const int REELSET_BaseGame = 0;
		public const int REELSET_FreeSpins = 1;

		public const int REELSET_Count = 2;

		/// <summary>
		/// Matches REEL_COUNT in the math model; ROWS_Count matches its VISIBLE_ROW_COUNT.
		/// </summary>
		public const int REELS_Count = 5;

		public const int ROWS_Count = 4;

		/// <summary>
		/// The order here differs from the order of the pick click-rect coordinates, which start
		/// with green, so a pick id cannot be used directly as a coordinate offset.
		/// </summary>
		public const int PICKUM_BLUE = 0;
		public const int PICKUM_GREEN = 1;
		public const int PICKUM_PURPLE = 2;
		public const int PICKUM_YELLOW = 3;
		public const int PICKUM_STILL = 4;
		
		/// <summary>
		/// Counts all five ids, including PICKUM_STILL, not only the four colours.
		/// </summary>
		public const int PICKUM_COUNT = 5;

		public const int TALLY_ENTER = 0;
		public const int TALLY_STAY = 1;
		public const int TALLY_EXIT = 2;

		/// <summary>
		/// Covers the three tally phases, 0 to 2.
		/// </summary>
		public const int TALLY_COUNT = 3;

		/// <summary>
		/// Bonus ids start at 100, which keeps them apart from the substate ids below.
		/// </summary>
		public const int BONUS_ExpandingWilds = 100;
		public const int BONUS_FS_Pick = 101;
		public const int BONUS_FS_Spins = 102;
		public const int BONUS_FS_WAIT = 103;
		public const int BONUS_RETRIGGER = 104;
		public const int BONUS_TRANS_OUT = 105;
		public const int BONUS_TRANS_OUT_WAIT = 106;
		public const int BONUS_RED_ENVELOPE = 107;

		/// <summary>
		/// Substates start at 1 and skip 0, so -1 marks an invalid substate.
		/// </summary>
		public const int SUBSTATE_INVALID = -1;
		public const int SUBSTATE_INTRO = 1;
		public const int SUBSTATE_SETUP = 2;
		public const int SUBSTATE_WAIT_FOR_PICK = 3;
		public const int SUBSTATE_END_GAME = 4;

		/// <summary>
		/// Layer indices for one animation. The wing layers are not in wing-number order, so a wing
		/// layer cannot be found by adding its number to a base.
		/// </summary>
		public const int LAYERS_SymbolAnimations_WildSymbolLand_WildSymbol = 0;
		public const int LAYERS_SymbolAnimations_WildSymbolLand_FullNoMoon = 1;
		public const int LAYERS_SymbolAnimations_WildSymbolLand_DarkMoon = 2;
		public const int LAYERS_SymbolAnimations_WildSymbolLand_FullBG = 3;
		public const int LAYERS_SymbolAnimations_WildSymbolLand_FullBG_2 = 4;
		public const int LAYERS_SymbolAnimations_WildSymbolLand_Wing3 = 5;
		public const int LAYERS_SymbolAnimations_WildSymbolLand_Wing4 = 6;
		public const int LAYERS_SymbolAnimations_WildSymbolLand_Wing5 = 7;
		public const int LAYERS_SymbolAnimations_WildSymbolLand_Wing6 = 8;
		public const int LAYERS_SymbolAnimations_WildSymbolLand_Wing7 = 9;
		public const int LAYERS_SymbolAnimations_WildSymbolLand_Wing8 = 10;
		public const int LAYERS_SymbolAnimations_WildSymbolLand_Wing9 = 11;
		public const int LAYERS_SymbolAnimations_WildSymbolLand_Wing10 = 12;
		public const int LAYERS_SymbolAnimations_WildSymbolLand_Wing2 = 13;
		public const int LAYERS_SymbolAnimations_WildSymbolLand_Wing1 = 14;
		public const int LAYERS_SymbolAnimations_WildSymbolLand_Wing3_2 = 15;
		public const int LAYERS_SymbolAnimations_WildSymbolLand_Wing4_2 = 16;
		public const int LAYERS_SymbolAnimations_WildSymbolLand_Wing5_2 = 17;
		public const int LAYERS_SymbolAnimations_WildSymbolLand_Wing6_2 = 18;
		public const int LAYERS_SymbolAnimations_WildSymbolLand_Wing7_2 = 19;
		public const int LAYERS_SymbolAnimations_WildSymbolLand_Wing8_2 = 20;
		public const int LAYERS_SymbolAnimations_WildSymbolLand_Wing9_2 = 21;
		public const int LAYERS_SymbolAnimations_WildSymbolLand_Wing10_2 = 22;
		public const int LAYERS_SymbolAnimations_WildSymbolLand_Wing2_2 = 23;
		public const int LAYERS_SymbolAnimations_WildSymbolLand_Wing1_2 = 24;
		public const int LAYERS_SymbolAnimations_WildSymbolLand_ScarabBody = 25;
		public const int LAYERS_SymbolAnimations_WildSymbolLand_WildSymbol_2 = 26;
		public const int LAYERS_SymbolAnimations_WildSymbolLand_ATTACH_WildExplodeEFX = 27;

		/// <summary>
		/// Equals the last layer index, 27, plus one.
		/// </summary>
		public const int LAYERS_SymbolAnimations_WildSymbolLand_COUNT = 28;

		public const int LAYERS_SymbolAnimations_WildSymbolD_ATTACH_Symbol = 0;

		/// <summary>
		/// This animation has a single layer, at index 0.
		/// </summary>
		public const int LAYERS_SymbolAnimations_WildSymbolD_COUNT = 1;

		public const int LAYERS_RedEnvelopeSuperRiseofRA_RedPacketIntro_ATTACH_FollowFlame2EFX = 0;
		public const int LAYERS_RedEnvelopeSuperRiseofRA_RedPacketIntro_ATTACH_FollowFlameEFX = 1;
		public const int LAYERS_RedEnvelopeSuperRiseofRA_RedPacketIntro_FlyingDragon = 2;
		public const int LAYERS_RedEnvelopeSuperRiseofRA_RedPacketIntro_FlyingDragon2 = 3;
		public const int LAYERS_RedEnvelopeSuperRiseofRA_RedPacketIntro_FlyingDragon3 = 4;
		public const int LAYERS_RedEnvelopeSuperRiseofRA_RedPacketIntro_FlyingDragon4 = 5;
		public const int LAYERS_RedEnvelopeSuperRiseofRA_RedPacketIntro_EnvelopeBG = 6;
		public const int LAYERS_RedEnvelopeSuperRiseofRA_RedPacketIntro_EnvelopeBG2 = 7;
		public const int LAYERS_RedEnvelopeSuperRiseofRA_RedPacketIntro_ATTACH_RedRainEFX = 8;
		public const int LAYERS_RedEnvelopeSuperRiseofRA_RedPacketIntro_RedEnvelope = 9;
		public const int LAYERS_RedEnvelopeSuperRiseofRA_RedPacketIntro_ATTACH_FireWorksSplashEFX = 10;
		public const int LAYERS_RedEnvelopeSuperRiseofRA_RedPacketIntro_RedEnvelopeTally = 11;
		public const int LAYERS_RedEnvelopeSuperRiseofRA_RedPacketIntro_ATTACH_JackpotFont = 12;
		public const int LAYERS_RedEnvelopeSuperRiseofRA_RedPacketIntro_ATTACH_FireWorksEFX = 13;
		public const int LAYERS_RedEnvelopeSuperRiseofRA_RedPacketIntro_Won = 14;
		public const int LAYERS_RedEnvelopeSuperRiseofRA_RedPacketIntro_You = 15;
		public const int LAYERS_RedEnvelopeSuperRiseofRA_RedPacketIntro_Won2 = 16;
		public const int LAYERS_RedEnvelopeSuperRiseofRA_RedPacketIntro_You2 = 17;
		public const int LAYERS_RedEnvelopeSuperRiseofRA_RedPacketIntro_EnvelopeBG3 = 18;
		public const int LAYERS_RedEnvelopeSuperRiseofRA_RedPacketIntro_EnvelopeBG4 = 19;
		public const int LAYERS_RedEnvelopeSuperRiseofRA_RedPacketIntro_RedEnvelope2 = 20;

		/// <summary>
		/// Equals the last red-envelope layer index, 20, plus one.
		/// </summary>
		public const int LAYERS_RedEnvelopeSuperRiseofRA_RedPacketIntro_COUNT = 21;
	}
}
