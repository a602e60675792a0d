namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.Empire
{
	/// <summary>
	/// Math of the game, read from its math file: the strips of the base reel set ("Main") and of
	/// the free spins reel set ("Free"), the pay table, and the pay of a line of mixed tall symbol
	/// pieces.
	/// </summary>
	public class EmpireMathClass : HydraPhantomMathModel
	{
		private const string CONST_STR_LUCIOUS_COOKIE_ANY_PAY = "LuciousCookieAnyPay";

		public EmpireMathClass() : base()
		{
			// Keys in reel set order: set 0 is the base game, set 1 the free spins.
			sReelProbKeys.Add("Main");
			sReelProbKeys.Add("Free");
			sValueKeys.Add(CONST_STR_LUCIOUS_COOKIE_ANY_PAY);
		}

		/// <summary>
		/// Pay for 1 to 5 of a kind of a line made of pieces of either tall symbol.
		/// </summary>
		public int[] GetLuciousCookieAnyPay()
		{
			PhantomArrayList<int> pPays = GetArrayList(CONST_STR_LUCIOUS_COOKIE_ANY_PAY);
			int[] iPays = new int[pPays.Size()];
			for (int i = 0; i < iPays.Length; i++)
			{
				iPays[i] = pPays.At(i);
			}
			return iPays;
		}
	}
}
