
/*
 * Integer constants shared by the Glitz game: symbol indices, the pick-em bonus ID, pick-em state
 * values, and indices into the transition and Glitz coordinate lists.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurst.Glitz
{
	public class GlitzSlotEnums
	{
	    /// <summary>
	    /// Symbol indices run 0 to 12, and SYMBOL_COUNT sizes the game's per-symbol arrays and
	    /// bounds its symbol init loops.
	    /// </summary>
	    public const int SYMBOL_WILD = 0;
	    public const int SYMBOL_HI1 = 1;
	    public const int SYMBOL_HI2 = 2;
	    public const int SYMBOL_HI3 = 3;
	    public const int SYMBOL_MID1 = 4;
	    public const int SYMBOL_MID2 = 5;
	    public const int SYMBOL_MID3 = 6;
	    public const int SYMBOL_MID4 = 7;
	    public const int SYMBOL_LOW1 = 8;
	    public const int SYMBOL_LOW2 = 9;
	    public const int SYMBOL_LOW3 = 10;
	    public const int SYMBOL_LOW4 = 11;
	    public const int SYMBOL_SCAT = 12;
	    public const int SYMBOL_COUNT = 13;

	    /// <summary>
	    /// The game compares this ID against GetCurrentBonusID to start and update the pick-em, and
	    /// stores it in the queued BonusInformation.
	    /// </summary>
	    public const int BONUS_PICKEM = 98;

	    public const int PICKEM_NONE = 0;
	    public const int PICKEM_CURTAINS_CLOSING = 1;
	    public const int PICKEM_CURTAINS_OPENING = 2;
	    public const int PICKEM_WAIT_FOR_PICK = 3;
	    public const int PICKEM_SELECTED = 4;

	    /// <summary>
	    /// Only one transition coordinate exists, so its count is 1.
	    /// </summary>
	    public const int TRANSITION_COORDS_PickScreen			=	0;
	    public const int TRANSITION_COORDS_Count				=	1;

	    /// <summary>
	    /// The game centres the infotext sprites on COORDS_Infotext and the retrigger sprite on
	    /// COORDS_5MoreSpins.
	    /// </summary>
	    public const int COORDS_Infotext 				= 0;
	   public const int COORDS_5MoreSpins 				= 1;

	   public const int COORDS_TallyScreen				=2;
	   public const int COORDS_Tally_FontRect			=3;

		/// <summary>
		/// Jewel boxes come in pairs, the box at an even index and its click rect at the next one,
		/// numbered from 11 at index 4 down to 1 at index 24; box n sits at 26 - 2n and its click
		/// rect at 27 - 2n.
		/// </summary>
		public const int COORDS_JewelBox11 				= 4;
		public const int COORDS_JewleBoxClickRect11		= 5;
		public const int COORDS_JewelBox10				= 6;
		public const int COORDS_JewleBoxClickRect10		= 7;
		public const int COORDS_JewelBox9				= 8;
		public const int COORDS_JewleBoxClickRect9		= 9;
		public const int COORDS_JewelBox8				= 10;
		public const int COORDS_JewleBoxClickRect8		= 11;
		public const int COORDS_JewelBox7				= 12;
		public const int COORDS_JewleBoxClickRect7		= 13;
		public const int COORDS_JewelBox6				= 14;
		public const int COORDS_JewleBoxClickRect6		= 15;
		public const int COORDS_JewelBox5 				= 16;
		public const int COORDS_JewleBoxClickRect5		= 17;
		public const int COORDS_JewelBox4				= 18;
		public const int COORDS_JewleBoxClickRect4		= 19;
		public const int COORDS_JewelBox3				= 20;
		public const int COORDS_JewleBoxClickRect3		= 21;
		public const int COORDS_JewelBox2				= 22;
		public const int COORDS_JewleBoxClickRect2		= 23;
		public const int COORDS_JewelBox1				= 24;
		public const int COORDS_JewleBoxClickRect1 		= 25;
		public const int COORDS_PickAJewelBoxText		= 26;

		/// <summary>
		/// One more than the highest index, 26.
		/// </summary>
		public const int COORDS_COUNT					= 27;
	}
}
