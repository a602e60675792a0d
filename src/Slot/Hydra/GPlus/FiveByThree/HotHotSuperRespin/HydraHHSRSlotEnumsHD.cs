/*
 * HD counterpart of the game constants. Tile counts, reel sets, Flamey slots, bonus id and
 * sub-states keep the same values, but the coordinate indexes cover only the reel frame, the five
 * reels and a sample symbol, so COORDS_COUNT is 7.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.HotHotSuperRespin
{
	public class HydraHHSRSlotEnumsHD
	{
		public const int FIRE_FRAME_TILE_COUNT = 17;
		public const int BONUS_REELS_COUNT = 3;
		
		public const int REEL_SET_MAIN = 0;
		public const int REEL_SET_FREE = 1;
		public const int REEL_SET_COUNT = 2;

		public const int COORDS_ReelFrame = 0;
		public const int COORDS_Reel1 = 1;
		public const int COORDS_Reel2 = 2;
		public const int COORDS_Reel3 = 3;
		public const int COORDS_Reel4 = 4;
		public const int COORDS_Reel5 = 5;
		public const int COORDS_SampleSymbol = 6;
		/// <summary>
		/// One past the last coordinate index (6).
		/// </summary>
		public const int COORDS_COUNT = 7;
		
		public const int FLAMEY_APPEARS = 0;
		public const int FLAMEY_IDLE = 1;
		public const int FLAMEY_RUN = 2;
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
