namespace RENNOTIA.Foundation.Slot.GorillaChief
{
	/// <summary>
	/// The math symbols GorillaChiefMathTorvovan96Percent writes its strips, pays and reveal table
	/// in; each value is a slot of the image-index table GorillaChief.InitMathModel sets (the
	/// BaseMathSymbols ids). The values are made for this build: each symbol takes one filled slot,
	/// in pay order over the game's images (WILD_2 the wild, TOPGORILLAJACKPOT the gorilla and the
	/// rest in turn, BONUS_COIN the bonus, EMPTY the reveal symbol). They are ints, not an enum
	/// type, because the math indexes its table with them as they stand.
	/// </summary>
	public static class SYMBOL
	{
		public const int WILD_2 = (int)PhantomMathModel.BaseMathSymbols.SYMBOL_WILD;
		public const int TOPGORILLAJACKPOT = (int)PhantomMathModel.BaseMathSymbols.SYMBOL_A;
		public const int WILD_1 = (int)PhantomMathModel.BaseMathSymbols.SYMBOL_B;
		public const int YEL_GOLDEN_GORILLA_5X = (int)PhantomMathModel.BaseMathSymbols.SYMBOL_C;
		public const int GOLD_GOLDEN_GORILLA = (int)PhantomMathModel.BaseMathSymbols.SYMBOL_D;
		public const int YEL_GOLD_RING = (int)PhantomMathModel.BaseMathSymbols.SYMBOL_E;
		public const int YEL_GOLD_STAR = (int)PhantomMathModel.BaseMathSymbols.SYMBOL_F;
		public const int YEL_GOLD_SQUIGGLE = (int)PhantomMathModel.BaseMathSymbols.SYMBOL_G;
		public const int GRN_GORILLA4X = (int)PhantomMathModel.BaseMathSymbols.SYMBOL_H;
		public const int GRN_GORILLA3X = (int)PhantomMathModel.BaseMathSymbols.SYMBOL_I;
		public const int GRN_GORILLA2X = (int)PhantomMathModel.BaseMathSymbols.SYMBOL_J;
		public const int BONUS_COIN = (int)PhantomMathModel.BaseMathSymbols.SYMBOL_BONUS;
		public const int EMPTY = (int)PhantomMathModel.BaseMathSymbols.SYMBOL_SPECIAL_ON_REEL_FEATURE;
	}
}
