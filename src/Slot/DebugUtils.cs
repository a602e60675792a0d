namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Counter steps for the QA windows (the pay-test window): each step moves a value by one and
	/// wraps it at its bounds, telling the caller when it wrapped.
	/// </summary>
	public static class DebugUtils
	{
		/// <summary>
		/// Raises value by one. Past maxValue it wraps to 0 and true is returned (the overflow).
		/// </summary>
		public static bool Increment( ref int value, int maxValue )
		{
			value++;
			if( value > maxValue )
			{
				value = 0;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Lowers value by one. Below minValue it wraps to maxValue, so 0 in 0..19 becomes 19.
		/// </summary>
		public static void Decrement( ref int value, int minValue, int maxValue )
		{
			value--;
			if( value < minValue )
			{
				value = maxValue;
			}
		}

		/// <summary>
		/// Moves symbol to the next value in minValue..maxValue that is not in skipSymbols. Past
		/// maxValue it wraps to the start of the range and true is returned. Where every value of
		/// the range is skipped, symbol is left at the last value tried.
		/// </summary>
		public static bool IncrementSymbol( ref int symbol, int minValue, int maxValue, int[] skipSymbols )
		{
			bool bWrapped = false;
			for( int tries = minValue; tries <= maxValue; tries++ )
			{
				symbol++;
				if( symbol > maxValue )
				{
					symbol = minValue;
					bWrapped = true;
				}
				if( System.Array.IndexOf( skipSymbols, symbol ) < 0 )
				{
					break;
				}
			}
			return bWrapped;
		}
	}
}
