/*
 * Integer constants that number the states and indices of a wheel bonus, its tally backgrounds and
 * multipliers, a community pick phase and a chance pick-em phase. They are plain ints rather than
 * an enum, so callers compare or switch on raw values. Each group counts up by one, most from 0.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyCoolNights {
public class MonopolyWheelBonusEnums 
{
		/// <summary>
		/// Wheel states run 0 to 6 in the order listed, from INIT to END.
		/// </summary>
		public const int WHEELSTATE_INIT = 0;
		public const int WHEELSTATE_SPINNING = 1;
		public const int WHEELSTATE_SPIN_STOPPED = 2;
		public const int WHEELSTATE_TALLY = 3;
		public const int WHEELSTATE_GO_RESPIN_FLASH = 4;
		public const int WHEELSTATE_GO_RESPIN_INIT = 5;
		public const int WHEELSTATE_END = 6;
		
		public const int TALLY_BG_CHANCE = 0;
		public const int TALLY_BG_CHEST	= 1;
		public const int TALLY_BG_REGULAR = 2;
		
		/// <summary>
		/// These are indices, not multiplier values: TALLY_MULTIS_10X is 6, not 10, so anything
		/// indexed by them must follow this order of 15 entries.
		/// </summary>
		public const int TALLY_MULTIS_1X = 0;
		public const int TALLY_MULTIS_2X = 1;
		public const int TALLY_MULTIS_3X = 2;
		public const int TALLY_MULTIS_4X = 3;
		public const int TALLY_MULTIS_5X = 4;
		public const int TALLY_MULTIS_7X = 5;
		public const int TALLY_MULTIS_10X = 6;
		public const int TALLY_MULTIS_14X = 7;
		public const int TALLY_MULTIS_15X = 8;
		public const int TALLY_MULTIS_20X = 9;
		public const int TALLY_MULTIS_25X = 10;
		public const int TALLY_MULTIS_30X = 11;		
		public const int TALLY_MULTIS_50X = 12;
		public const int TALLY_MULTIS_100X = 13;
		public const int TALLY_MULTIS_200X = 14;
		
		/// <summary>
		/// Community states start at 1, so 0 is not one of them.
		/// </summary>
		public const int COMMUNITY_STATE_INTRO = 1; // Intro FS + Trigger dialog
		public const int COMMUNITY_STATE_WAIT_FOR_PICK = 2; // Waiting for players to pick a prize
		public const int COMMUNITY_STATE_REVEAL_PICKED_PRIZE = 3; // Reveal player's choice
		public const int COMMUNITY_STATE_REVEAL_OTHER_PRIZES = 4; // Reveal remaining after animations after differnet timing after a pick
		public const int COMMUNITY_STATE_AWARD_ALL_ANIM = 5; // Award all animation
		public const int COMMUNITY_STATE_AWAIT_END = 6; // Wait for graphics to finish up.
		
		/// <summary>
		/// Negative, so it falls outside the non-negative ranges of every other group here.
		/// </summary>
		public const int PRIZE_AWARD_ALL = -4;
		
		/// <summary>
		/// Chance states run 0 to 5 in the order listed.
		/// </summary>
		public const int CHANCESTATE_INIT = 0;
		public const int CHANCESTATE_DROP_CARDS = 1;
		public const int CHANCESTATE_PICKEM_INPUT = 2;
		public const int CHANCESTATE_PICKEM_SHOW_PRIZES = 3;
		public const int CHANCESTATE_PICKEM_SHOW_TALLY = 4;
		public const int CHANCESTATE_END_PICKEM = 5;
}
}
