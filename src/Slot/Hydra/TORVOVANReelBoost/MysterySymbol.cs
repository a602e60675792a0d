namespace RENNOTIA.Foundation.Slot.Hydra.TORVOVANReelBoost
{
	/// <summary>
	/// The math symbol ids (PhantomMathModel.BaseMathSymbols) of a reel boost game's symbols by
	/// their rank: the wild, three high, two mid and four low symbols and the bonus. The ids are
	/// the ones the game maps to its images: wild 0, the nine face and suit symbols 8 to 16, bonus 42.
	/// </summary>
	public static class MysterySymbol
	{
		public const int WILD = (int)PhantomMathModel.BaseMathSymbols.SYMBOL_WILD;
	}

	public static class High
	{
		public const int HI2 = (int)PhantomMathModel.BaseMathSymbols.SYMBOL_A;
		public const int HI1 = (int)PhantomMathModel.BaseMathSymbols.SYMBOL_B;
		public const int HI3 = (int)PhantomMathModel.BaseMathSymbols.SYMBOL_C;
	}

	public static class Mid
	{
		public const int MID1 = (int)PhantomMathModel.BaseMathSymbols.SYMBOL_D;
		public const int MID2 = (int)PhantomMathModel.BaseMathSymbols.SYMBOL_E;
	}

	public static class Low
	{
		public const int LOW1 = (int)PhantomMathModel.BaseMathSymbols.SYMBOL_F;
		public const int LOW2 = (int)PhantomMathModel.BaseMathSymbols.SYMBOL_G;
		public const int LOW3 = (int)PhantomMathModel.BaseMathSymbols.SYMBOL_H;
		public const int LOW4 = (int)PhantomMathModel.BaseMathSymbols.SYMBOL_I;
	}

	public static class Bonus
	{
		public const int BONUS1 = (int)PhantomMathModel.BaseMathSymbols.SYMBOL_BONUS;
	}
}
