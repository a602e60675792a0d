using System.Collections.Generic;

namespace RENNOTIA.Foundation {
	/// <summary>
	/// Payout data
	/// </summary>
	public class PayoutData {
		//This is the list that contains lists of integers. It represents
		//all numbers of symbols with the payout multipliers for matching
		//combination sizes.
		public List<List<int>> iHydraPayCombinations;
		
		/// <summary>
		/// Filled by other code; nothing in this class ties it to iHydraPayCombinations.
		/// </summary>
		public List<List<int>> iHydraPayCategories;

		//The payline value for each denom . . .
		public PhantomArrayList<int> palLinePayValues;

		//Pay values for the different lines . . 
		private int[] _linePayValues;
		/// <summary>
		/// Each set rebuilds palLinePayValues from the new array, so the array and the list stay in
		/// step; assigning null reaches AddRange with null.
		/// </summary>
		public int[] linePayValues {
			get {
				return _linePayValues;
			}
			set {
				_linePayValues = value;
				palLinePayValues = new PhantomArrayList<int>();
				palLinePayValues.AddRange(value);
			}
		}
		
		//Multiplier for the different lines . . .
		public PhantomArrayList<int> palTotalLinePayMultipliers;
		private int[] _excludedSymbolCategories;
		/// <summary>
		/// Setting this replaces palExcludedSymbolCatetories with a fresh copy of the values, so
		/// keep using the property rather than the field.
		/// </summary>
		public int[] excludedSymbolCategories {
			get {
				return _excludedSymbolCategories;
			}
			set {
				_excludedSymbolCategories = value;
				palExcludedSymbolCatetories = new PhantomArrayList<int>();
				palExcludedSymbolCatetories.AddRange(value);
			}
		}
		
		public PhantomArrayList<int> palExcludedSymbolCatetories;
		private int[] _totalPaylineMultiplier;
		/// <summary>
		/// Assigning this property is what fills palTotalLinePayMultipliers; writing the list
		/// directly leaves this array out of date.
		/// </summary>
		public int[] totalPaylineMultiplier {
			get {
				return _totalPaylineMultiplier;
			}
			set {
				_totalPaylineMultiplier = value;
				palTotalLinePayMultipliers = new PhantomArrayList<int>();
				palTotalLinePayMultipliers.AddRange(value);
			}
		}

		//This is the list that contains lists of integers. It represents
		//all numbers of symbols with the payout multipliers for matching
		//combination sizes.
		public List<List<int>> iHydraPatternPayCombinations;
		
		/// <summary>
		/// Unlike the line lists, the pattern lists have no array property that keeps them filled.
		/// </summary>
		public List<List<int>> iHydraPatternPayCategories;

		//The payline value for each denom . . .
		public PhantomArrayList<int> palPatternPayValues;
		
		//Multiplier for the different lines . . .
		public PhantomArrayList<int> palTotalPatternPayMultipliers;
		public PhantomArrayList<int> palExcludedPatternCatetories;
	}
}
