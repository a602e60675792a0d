/*
 * Shared integer constants for the game: bonus ids, a five-reel by four-row grid, reel-set ids,
 * symbol ids, coordinate slots and layer numbers for attaching effects to animations. The math
 * model uses the same -1 clump index and the same five-reel layout.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.WinningHearts
{
	public class WinningHeartsSlotEnums
	{
		/// <summary>
		/// Bonus ids run from 0 to 6 without gaps.
		/// </summary>
		public const int BONUS_ID_BIGWIN = 0;
		public const int BONUS_ID_HUGEWIN = 1;
		public const int BONUS_ID_FOAK = 2;
		public const int BONUS_ID_FREESPINS = 3;
		public const int BONUS_ID_RETRIGGER = 4;
		public const int BONUS_ID_TRANS = 5;
		public const int BONUS_ID_TALLY = 6;

		public const int NUM_REELS = 5;
		public const int NUM_ROWS = 4;
		
		public const int REEL_SET_MAIN = 0;
		public const int REEL_SET_FREE = 1;
		public const int REEL_SET_COUNT = 1; 
		
		/// <summary>
		/// Not a drawn symbol: GetHydraClumpSymbol returns the weighted clump pick for this index,
		/// and SYMBOL_COUNT leaves it out.
		/// </summary>
		public const int SYMBOL_CLUMP = -1;
		public const int SYMBOL_WILD = 0;
		public const int SYMBOL_WILD_2X = 1;
		public const int SYMBOL_WILD_5X = 2;
		public const int SYMBOL_A = 3;
		public const int SYMBOL_B = 4;
		public const int SYMBOL_C = 5;
		public const int SYMBOL_D = 6;
		public const int SYMBOL_E = 7;
		public const int SYMBOL_F = 8;
		public const int SYMBOL_G = 9;
		public const int SYMBOL_H = 10;
		public const int SYMBOL_I = 11;
		public const int SYMBOL_BONUS = 12;
		public const int SYMBOL_COUNT = 13;

		/// <summary>
		/// Coordinate slots run from 0 to 8, and the reel entries run backwards, Reel5 at 2 down to
		/// Reel1 at 6, so a reel number cannot be added to a base slot to find its entry.
		/// </summary>
		public const int COORDS_GameWindow = 0;
		public const int COORDS_ReelFrameClipRect = 1;
		public const int COORDS_Reel5 = 2;
		public const int COORDS_Reel4 = 3;
		public const int COORDS_Reel3 = 4;
		public const int COORDS_Reel2 = 5;
		public const int COORDS_Reel1 = 6;
		public const int COORDS_SampleSymbol = 7;
		public const int COORDS_TallyFontRect = 8;
		/// <summary>
		/// Equals the number of slots, 0 through 8.
		/// </summary>
		public const int COORDS_COUNT = 9;

		/// <summary>
		/// Each name pairs an animation with an effect attached to it, and the value is the layer
		/// number for that pairing. Equal values in different animations therefore don't clash; for
		/// example, 3 is used both for the last free game and for tally-in.
		/// </summary>
		public const int LAYERS_FG_LastFreeGame_ATTACH_LastFreeGameEFX = 3;
		public const int LAYERS_FG_PlusAdditional_ATTACH_FG_Number1 = 4;
		public const int LAYERS_FG_PlusAdditional_ATTACH_FG_Number2 = 5;
		public const int LAYERS_FG_TallyIn_ATTACH_TallyFont = 3;
		public const int LAYERS_FG_TallyOut_ATTACH_TallyFont = 2;
		public const int LAYERS_FG_TransIn_ATTACH_FG_NumberFG = 17;
		public const int LAYERS_FG_TransIn_ATTACH_FGShowerEFX = 18;
		public const int LAYERS_FG_TransOut_ATTACH_FGShowerEFX = 6;
		public const int LAYERS_FG_TransOut_ATTACH_FGTransOutEFX = 7;
		public const int LAYERS_SYM_A_ATTACH_SymAFlareEFX = 1;
		public const int LAYERS_SYM_BonusLanding_ATTACH_BonusLandingEFX = 1;
		public const int LAYERS_SYM_BonusTrigger_ATTACH_BonusTriggerEFX = 8;
		public const int LAYERS_SYM_FG2x_ATTACH_MultiplierSymEFX = 3;
		public const int LAYERS_SYM_FG5x_ATTACH_MultiplierSymEFX = 3;
		public const int LAYERS_SYM_F_ATTACH_RoyalSparksEFX = 2;
		public const int LAYERS_SYM_G_ATTACH_RoyalSparksEFX = 2;
		public const int LAYERS_SYM_H_ATTACH_RoyalSparksEFX = 2;
		public const int LAYERS_SYM_I_ATTACH_RoyalSparksEFX = 2;
		public const int LAYERS_SYM_J_ATTACH_RoyalSparksEFX = 2;
		public const int LAYERS_Win_BigWin_ATTACH_BigHeartEFX = 2;
		public const int LAYERS_Win_BigWin_ATTACH_BigHeartEFX2 = 3;
		public const int LAYERS_Win_BigWin_ATTACH_FiveOfAKindEFX = 8;
		public const int LAYERS_Win_BigWin_ATTACH_FiveOfAKindEFX2 = 9;
		public const int LAYERS_Win_BigWin_ATTACH_BigEndingEFX = 11;
		public const int LAYERS_Win_FiveOfAKind_ATTACH_FiveOfAKindEFX = 15;
		public const int LAYERS_Win_FiveOfAKind_ATTACH_FiveOfAKindEFX2 = 16;
		public const int LAYERS_Win_HugeWin_ATTACH_FGTransOutEFX = 3;
		public const int LAYERS_Win_HugeWin_ATTACH_HugeWinEFX = 10;
	}
}
