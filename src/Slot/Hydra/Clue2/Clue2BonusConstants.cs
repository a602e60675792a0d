namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
	/// <summary>
	/// Bonus ids of the game's queue, as UpdateBonus routes them.
	/// </summary>
	public static class Clue2BonusConstants
	{
		public const int INDIVIDUAL_REELSET_TRANS_IN = 101;

		// one room spin each, reel 0 to reel 4 in order
		public const int COLONEL_SINGLE_SPIN = 102;
		public const int GREEN_SINGLE_SPIN = 103;
		public const int PLUM_SINGLE_SPIN = 104;
		public const int YELLOW_SINGLE_SPIN = 105;
		public const int SCARLET_SINGLE_SPIN = 106;

		public const int DETECTIVE_PICKEM_BONUS = 107;
		public const int FREE_SPINS_BONUS = 108;
		public const int SINGLE_REELSET_TRANS_OUT = 109;
		public const int INDIVIDUAL_REELSET_TRANS_OUT = 110;

		// the room effects of reel sets 2 to 5
		public const int INDIVIDUAL_ROOM_EFFECT = 111;
		public const int INDIVIDUAL_ROOM_EFFECT_2 = 112;
		public const int INDIVIDUAL_ROOM_EFFECT_3 = 113;
		public const int INDIVIDUAL_ROOM_EFFECT_4 = 114;

		public const int PROGRESSIVE_PAY = 115;

		public const int FREESPINS_TRANSIN = 130;
		public const int FREESPINS_TRANSITION_TO_NEXT_REELSET = 131;
		public const int FREESPINS_PICKEM = 132;
		public const int FREESPINS_TRANSOUT = 133;
		public const int CHEAT_IN_EFFECT = 134;
		public const int SHOW_JACKPOT_BANNER = 136;
	}
}
