/*
 * Integer constants for the standard build: animation tile counts, reel-set indexes, indexes into
 * the screen-coordinate table, slots of the three Flamey animations, the bonus id and the bonus
 * sub-state values.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.HotHotSuperRespin
{
	public class HydraHHSRSlotEnums
	{
		/// <summary>
		/// Last frame index of each fire-reel animation; the asset map plays frames 0 to 17, which
		/// covers all 18 FireReels names.
		/// </summary>
		public const int FIRE_FRAME_TILE_COUNT = 17;
		/// <summary>
		/// Number of bonus-hit animations; the asset map's fire-reel loop runs to this plus one,
		/// giving 4.
		/// </summary>
		public const int BONUS_REELS_COUNT = 3;
		
		public const int REEL_SET_MAIN = 0;
		public const int REEL_SET_FREE = 1;
		/// <summary>
		/// Matches the two reel probability tables HydraHHSRMathClass allocates, indexed by
		/// REEL_SET_MAIN (0) and REEL_SET_FREE (1).
		/// </summary>
		public const int REEL_SET_COUNT = 2;
		
		public const int COORDS_ReelPlate_800x600 = 0;
		public const int COORDS_Reelframe = 1;
		public const int COORDS_FreeSpinsDash = 2;
		public const int COORDS_BaseDash = 3;
		public const int COORDS_HelpButton = 4;
		public const int COORDS_Message_FontRect = 5;
		public const int COORDS_Credits_FontRect = 6;
		public const int COORDS_Bet_FontRect = 7;
		public const int COORDS_Win_FontRect = 8;
		public const int COORDS_FreeSpinsRemaining_FontRect = 9;
		public const int COORDS_Reel1 = 10;
		public const int COORDS_Reel2 = 11;
		public const int COORDS_Reel3 = 12;
		public const int COORDS_Reel4 = 13;
		public const int COORDS_Reel5 = 14;
		public const int COORDS_FlameAppearsAnim = 15;
		public const int COORDS_FlameyIdleAnim = 16;
		public const int COORDS_FlameyRunAnim = 17;
		public const int COORDS_FlameyRunAnimcopy = 18;
		public const int COORDS_BigWin = 19;
		public const int COORDS_TransitionText = 20;
		public const int COORDS_WinText = 21;
		public const int COORDS_StartBonus = 22;
		public const int COORDS_FireMeterLeft = 23;
		public const int COORDS_FireMeterRight = 24;
		public const int COORDS_Retrigger = 25;
		public const int COORDS_HelpInterface = 26;
		public const int COORDS_Next = 27;
		public const int COORDS_Previous = 28;
		public const int COORDS_ReturnToGame = 29;
		/// <summary>
		/// One past the last coordinate index (29), so it can size a 30-entry table.
		/// </summary>
		public const int COORDS_COUNT = 30;
		
		public const int FLAMEY_APPEARS = 0;
		public const int FLAMEY_IDLE = 1;
		public const int FLAMEY_RUN = 2;
		/// <summary>
		/// Equals the length of pAnimTileMaps_FlameyAnimations, whose slots are the three indexes
		/// above.
		/// </summary>
		public const int FLAMEY_COUNT = 3;
		
		//This line is one the highest entry number in Bonuses.unity3d + 1
		public const int BONUS_HHSR = 199;

		// Sub States
		public const int SUBSTATE_INITIAL_STATE = 0;
		public const int SUBSTATE_HHSR_TRIGGER_SPIN = 1;
		public const int SUBSTATE_HHSR_FIRST_RESPIN = 2;
		public const int SUBSTATE_HHSR_SECOND_RESPIN = 3;
		public const int SUBSTATE_HHSR_FLAMEY_ANIMATION = 4;
		public const int SUBSTATE_HHSR_FLAMEY_EXIT = 5;
	}
}
