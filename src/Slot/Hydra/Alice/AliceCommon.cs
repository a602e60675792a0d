namespace RENNOTIA.Foundation.Slot.Hydra.Alice
{
	/// <summary>
	/// The ids the Alice games share: their reel sets, the rects of their reels, the places of
	/// their bonus characters on the screen (slots of the common coordinate table, whose layout
	/// AliceCommonSlotEnums gives), the rows a reel can show and the random bonuses a spin can
	/// start. Which common slot each screen place takes is made for this build.
	/// </summary>
	public class AliceCommon
	{
		public enum ReelSets
		{
			MAIN = 0,
			BONUS = 1
		}

		/// <summary>
		/// The reel rects, first reel to fifth (the table holds the reels in reverse).
		/// </summary>
		public enum Rects
		{
			REEL_THAT_CAUSES_DOOR		= AliceCommonSlotEnums.COORDS_Reel1,
			REEL_THAT_REVEALS_WILDS1	= AliceCommonSlotEnums.COORDS_Reel2,
			REEL_THAT_REVEALS_WILDS3	= AliceCommonSlotEnums.COORDS_Reel3,
			REEL_THAT_REVEALS_WILDS5	= AliceCommonSlotEnums.COORDS_Reel4,
			REEL_THAT_PICKEMS_START		= AliceCommonSlotEnums.COORDS_Reel5
		}

		public enum ScreenCoords
		{
			CHESHIRE_CAT_BACKGROUND		= AliceCommonSlotEnums.COORDS_BonusBackgrounds,
			CHESHIRE_CAT				= AliceCommonSlotEnums.COORDS_CatLickAndFlyAnims,
			CHESHIRE_CAT_TOP			= AliceCommonSlotEnums.COORDS_CatShrugAnim,
			ALICE_BONUS					= AliceCommonSlotEnums.COORDS_AliceBonusCharacter,
			CATERPILLAR_WALK			= AliceCommonSlotEnums.COORDS_CaterpillarIntro,
			CATERPILLAR_SMOKE			= AliceCommonSlotEnums.COORDS_CaterpillarSmokes,
			CATERPILLAR_EXIT			= AliceCommonSlotEnums.COORDS_CaterpillarExit,
			CATERPILLAR_MULTIPLIER		= AliceCommonSlotEnums.COORDS_CaterpillarBonusMultipliers,
			QUEEN_HEARTS_WALK			= AliceCommonSlotEnums.COORDS_QueenEnters,
			QUEEN_HEARTS_TITLE			= AliceCommonSlotEnums.COORDS_PickACard,
			MAD_HATTER_TABLE			= AliceCommonSlotEnums.COORDS_HatterBonusIntro,
			MAD_HATTER_SITTING			= AliceCommonSlotEnums.COORDS_HatterBonusCharacter,

			QUEEN_CARD_WALK_01			= AliceCommonSlotEnums.COORDS_CardWalk1,
			QUEEN_CARD_WALK_02			= AliceCommonSlotEnums.COORDS_CardWalk2,
			QUEEN_CARD_WALK_03			= AliceCommonSlotEnums.COORDS_CardWalk3,
			QUEEN_CARD_WALK_04			= AliceCommonSlotEnums.COORDS_CardWalk4,
			QUEEN_CARD_REVEAL_START_01	= AliceCommonSlotEnums.COORDS_CardReveal1,
			QUEEN_CARD_REVEAL_START_02	= AliceCommonSlotEnums.COORDS_CardReveal2,
			QUEEN_CARD_REVEAL_START_03	= AliceCommonSlotEnums.COORDS_CardReveal3,
			QUEEN_CARD_REVEAL_START_04	= AliceCommonSlotEnums.COORDS_CardReveal4,
			QUEEN_CARD_REVEAL_GREY_01	= AliceCommonSlotEnums.COORDS_CardRevealGrey1,
			QUEEN_CARD_REVEAL_GREY_02	= AliceCommonSlotEnums.COORDS_CardRevealGrey2,
			QUEEN_CARD_REVEAL_GREY_03	= AliceCommonSlotEnums.COORDS_CardRevealGrey3,
			QUEEN_CARD_REVEAL_GREY_04	= AliceCommonSlotEnums.COORDS_CardRevealGrey4,
			QUEEN_CARD_REVEAL_GREY_FONT_01	= AliceCommonSlotEnums.COORDS_CreyCardFontRect1,
			QUEEN_CARD_REVEAL_GREY_FONT_02	= AliceCommonSlotEnums.COORDS_CreyCardFontRect2,
			QUEEN_CARD_REVEAL_GREY_FONT_03	= AliceCommonSlotEnums.COORDS_CreyCardFontRect3,
			QUEEN_CARD_REVEAL_GREY_FONT_04	= AliceCommonSlotEnums.COORDS_CreyCardFontRect4,
			QUEEN_CARD_REVEAL_FLAG_01	= AliceCommonSlotEnums.COORDS_CardFlag1,
			QUEEN_CARD_REVEAL_FLAG_02	= AliceCommonSlotEnums.COORDS_CardFlag2,
			QUEEN_CARD_REVEAL_FLAG_03	= AliceCommonSlotEnums.COORDS_CardFlag3,
			QUEEN_CARD_REVEAL_FLAG_04	= AliceCommonSlotEnums.COORDS_CardFlag4,
			QUEEN_CARD_REVEAL_FLAG_FONT_01	= AliceCommonSlotEnums.COORDS_CardFlagFontRect1,
			QUEEN_CARD_REVEAL_FLAG_FONT_02	= AliceCommonSlotEnums.COORDS_CardFlagFontRect2,
			QUEEN_CARD_REVEAL_FLAG_FONT_03	= AliceCommonSlotEnums.COORDS_CardFlagFontRect3,
			QUEEN_CARD_REVEAL_FLAG_FONT_04	= AliceCommonSlotEnums.COORDS_CardFlagFontRect4
		}

		public enum Common
		{
			/// <summary>
			/// The rows a reel holds: the row above the window and the three it shows.
			/// </summary>
			MAX_REEL_DISPLAY_COUNT = 4
		}

		/// <summary>
		/// The random bonuses a spin can start, as the math model's mystery feature table draws
		/// them (Alice's wilds 1 and the Cheshire Cat's 3 play during the spin with the
		/// caterpillar's 5).
		/// </summary>
		public enum RandomBonus
		{
			MAD_HATTER_INTRO	= 2,
			QUEEN_HEARTS_INTRO	= 4,
			CATERPILLAR_INTRO	= 5
		}
	}
}
