/*
 * Holds integer IDs shared by this slot's code: two reel sets, five reels with three visible rows,
 * fourteen symbols, bonus stages and tally substates, and index ranges for effect, layer and
 * coordinate tables. HeavenlyRichesMathModel uses the same symbol numbers when it treats 8 through
 * 11 as envelopes.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.HeavenlyRiches
{
	public class HeavenlyRichesSlotEnums
	{
		/// <summary>
		/// GetNextReelStop uses 0 for the main weighted reels and any other value for the free-spin
		/// reels.
		/// </summary>
		public const int REEL_SET_MAIN = 0;
		public const int REEL_SET_FREE = 1;
		public const int REEL_SET_COUNT = 2;
		/// <summary>
		/// Matches the five main and five free-spin weighted reel tables the math model registers.
		/// </summary>
		public const int NUM_REELS = 5;
		public const int NUM_ROWS_VISIBLE = 3;
		public const int SYMBOL_WILD = 0;
		public const int SYMBOL_A = 1;
		public const int SYMBOL_B = 2;
		public const int SYMBOL_C = 3;
		public const int SYMBOL_D = 4;
		public const int SYMBOL_E = 5;
		public const int SYMBOL_F = 6;
		public const int SYMBOL_G = 7;
		/// <summary>
		/// Symbols 8 to 11 are the envelopes. On reel 0 with envelopes off, the math model swaps
		/// them to 5, 6, 7 and 7 in that order.
		/// </summary>
		public const int SYMBOL_H_ENVELOPE_JACK_RIGHT = 8;
		public const int SYMBOL_I_ENVELOPE_TEN_RIGHT = 9;
		public const int SYMBOL_J_ENVELOPE_NINE_LEFT = 10;
		public const int SYMBOL_K_ENVELOPE_NINE_RIGHT = 11;
		public const int SYMBOL_SCATTER = 12;
		public const int SYMBOL_BONUS = 13;
		/// <summary>
		/// Each _COUNT value in this class is one past the last ID in its group.
		/// </summary>
		public const int SYMBOL_COUNT = 14;
		public const int BONUS_INIT = 0;
		public const int BONUS_FOAK = 1;
		public const int BONUS_TRANSIN = 2;
		public const int BONUS_TRANSOUT = 3;
		public const int BONUS_FREESPINS = 4;
		/// <summary>
		/// Stage values skip 5, so BONUS_COUNT of 10 is one past the highest ID rather than the
		/// number of stages.
		/// </summary>
		public const int BONUS_TALLY = 6;
		public const int BONUS_RETRIGGER = 7;
		public const int BONUS_RED_ENVELOPE = 8;
		public const int BONUS_SCATTERPAY = 9;
		public const int BONUS_COUNT = 10;
		/// <summary>
		/// Substates run through the transition-in steps first, then the tally steps.
		/// </summary>
		public const int SUBSTATE_INIT = 0;
		public const int SUBSTATE_TRANS_IN_ANIMATE = 1;
		public const int SUBSTATE_TRANS_IN_WAIT = 2;
		public const int SUBSTATE_TRANS_IN_CLICKED = 3;
		public const int SUBSTATE_TRANS_IN_END = 4;
		public const int SUBSTATE_TALLY_START = 5;
		public const int SUBSTATE_TALLY_COUNTUP = 6;
		public const int SUBSTATE_TALLY_FADEOUT = 7;
		public const int SUBSTATE_TALLY_END = 8;
		public const int SUBSTATE_COUNT = 9;
		public const int FREE_GAMES_RED_TRAIL_INTRO_ONE = 0;
		public const int FREE_GAMES_RED_TRAIL_INTRO_TWO = 1;
		public const int FREE_GAMES_RED_TRAIL_OUTRO_ONE = 2;
		public const int FREE_GAMES_RED_TRAIL_OUTRO_TWO = 3;
		public const int FREE_GAMES_RED_TRAIL_CREDIT_OUT_ONE = 4;
		public const int FREE_GAMES_RED_TRAIL_CREDIT_OUT_TWO = 5;
		/// <summary>
		/// Each yellow-spark range includes its start and excludes its end: 0 to 3 for the intro, 4
		/// to 7 for the outro and 8 to 11 for credit-out, four entries each.
		/// </summary>
		public const int FREE_GAMES_YELLOW_SPARKS_INTRO_START = 0;
		public const int FREE_GAMES_YELLOW_SPARKS_INTRO_END_EXCL = 4;
		public const int FREE_GAMES_YELLOW_SPARKS_OUTRO_START = 4;
		public const int FREE_GAMES_YELLOW_SPARKS_OUTRO_END_EXCL = 8;
		public const int FREE_GAMES_YELLOW_SPARKS_CREDOUT_START = 8;
		public const int FREE_GAMES_YELLOW_SPARKS_CREDOUT_END_EXCL = 12;
		/// <summary>
		/// Layer indices: 0 to 3 are yellow sparks, 4 and 5 red trails, and 6 the outro, while the
		/// shower and fireworks use 14 and 15.
		/// </summary>
		public const int LAYERS_RedEnvelope_RedPacketIntro_ATTACH_YellowSparksEFX1 = 0;
		public const int LAYERS_RedEnvelope_RedPacketIntro_ATTACH_YellowSparksEFX2 = 1;
		public const int LAYERS_RedEnvelope_RedPacketIntro_ATTACH_YellowSparksEFX3 = 2;
		public const int LAYERS_RedEnvelope_RedPacketIntro_ATTACH_YellowSparksEFX4 = 3;
		public const int LAYERS_RedEnvelope_RedPacketIntro_ATTACH_RedTrailEFX1 = 4;
		public const int LAYERS_RedEnvelope_RedPacketIntro_ATTACH_RedTrailEFX2 = 5;
		public const int LAYERS_RedEnvelope_RedPacketOut_ATTACH_EnvelopeOutroEFX = 6;
		public const int LAYERS_RedEnvelope_RedPacketIntro_ATTACH_EnvelopeShowerEFX = 14;
		public const int LAYERS_RedEnvelope_RedPacketIntro_ATTACH_GreenFireworksEFX = 15;
		/// <summary>
		/// Index 0 is the center, and 1 to 5 give one entry per reel, matching NUM_REELS.
		/// </summary>
		public const int COORDS_CenterCoord = 0;
		public const int COORDS_BSReelA = 1;
		public const int COORDS_BSReelB = 2;
		public const int COORDS_BSReelC = 3;
		public const int COORDS_BSReelD = 4;
		public const int COORDS_BSReelE = 5;
		public const int COORDS_RedPacketFontRect = 6;
		public const int COORDS_SampleSymSize = 7;
		public const int COORDS_PressToStartClickRect = 8;
		public const int COORDS_TallyFontRect = 9;
		public const int COORDS_COUNT = 10;
	}
}
