namespace RENNOTIA.Foundation.Slot.SeaTales
{
	/// <summary>
	/// The math symbols SeaTalesGameMathTorvovan96Percent writes its strips and pays in; each
	/// value is a slot of the image-index table SeaTalesSlotGame.InitMathModel sets. The values are
	/// made for this build: each symbol takes one filled slot, the base symbols in pay order over
	/// the base images (wild, high, medium, low; CS, found only on reel 5, the wild 2x), the _2
	/// symbols the same over the free-spin images, Z_BONUS the bonus image.
	/// </summary>
	public enum SymbolImageIndices
	{
		IMAGE_INDEX_9_RED = 0,
		IMAGE_INDEX_CS = 1,
		IMAGE_INDEX_10_ORANGE = 8,
		IMAGE_INDEX_Q_ORANGE = 9,
		IMAGE_INDEX_K_ORANGE = 10,
		IMAGE_INDEX_A_HEART_BLUE = 11,
		IMAGE_INDEX_QS_BLUE = 12,
		IMAGE_INDEX_10_GREEN = 13,
		IMAGE_INDEX_A_CLUB_RED = 14,
		IMAGE_INDEX_9_HEART_TEAL = 15,
		IMAGE_INDEX_9_DIAMOND_PURPLE = 16,
		IMAGE_INDEX_7_WHITE = 17,
		IMAGE_INDEX_K_YELLOW = 18,
		IMAGE_INDEX_Z_BONUS = 10 + 2 * 16,
		IMAGE_INDEX_9_RED_2 = 7 + 8 * 16,
		IMAGE_INDEX_CS_2 = 8 + 8 * 16,
		IMAGE_INDEX_10_ORANGE_2 = 15 + 8 * 16,
		IMAGE_INDEX_Q_ORANGE_2 = 0 + 9 * 16,
		IMAGE_INDEX_K_ORANGE_2 = 1 + 9 * 16,
		IMAGE_INDEX_A_HEART_BLUE_2 = 2 + 9 * 16,
		IMAGE_INDEX_QS_BLUE_2 = 3 + 9 * 16,
		IMAGE_INDEX_10_GREEN_2 = 4 + 9 * 16,
		IMAGE_INDEX_A_CLUB_RED_2 = 5 + 9 * 16,
		IMAGE_INDEX_9_HEART_TEAL_2 = 6 + 9 * 16,
		IMAGE_INDEX_9_DIAMOND_PURPLE_2 = 7 + 9 * 16,
		IMAGE_INDEX_7_WHITE_2 = 8 + 9 * 16,
		IMAGE_INDEX_K_YELLOW_2 = 9 + 9 * 16
	}
}
