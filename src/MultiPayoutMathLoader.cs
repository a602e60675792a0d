/*
 * Turns each entry of the multiData array in the parsed math JSON into a PayoutData, filling int
 * arrays and per-row category lists through the base class helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Class for game that loads in all the required Math info to support multiple payout tables.
	/// Pertains to legacy system.
	/// </summary>
	public class MultiPayoutMathLoader : MathLoader
	{
		/// <summary>
		/// Only the input string is passed, so the base uses its non-optimized whitespace stripping
		/// and logs no comparison.
		/// </summary>
		public MultiPayoutMathLoader (string inputString) : base (inputString)
		{
		}

		/// <summary>
		/// Gets the multiple pay data.
		/// </summary>
		/// <returns>The multi payout data.</returns>
		public PayoutData [] GetMultiPayoutData ()
		{
			JSONObject jsonData = jSONObject.getObject ("multiData");
			int numberOfPayoutData = jsonData.list.Count;
			PayoutData [] payoutDataArray = new PayoutData [numberOfPayoutData];
			JSONObject payoutDataJSON;
			PayoutData newPayoutData;
			// Output keeps the JSON order: entry i of multiData becomes payoutDataArray[i].
			for (int i = 0; i < numberOfPayoutData; ++i)
			{
				payoutDataJSON = jsonData.getIndex (i);
				newPayoutData = new PayoutData ();
				newPayoutData.linePayValues = GetIntArrayFromObject (payoutDataJSON.getObject ("linePayValues"));
				newPayoutData.totalPaylineMultiplier = GetIntArrayFromObject (payoutDataJSON.getObject ("totalPaylineMultiplier"));
				newPayoutData.excludedSymbolCategories = GetIntArrayFromObject (payoutDataJSON.getObject ("excludedSymbolCategories"));
				newPayoutData.iHydraPayCombinations = MakeCategoryListFromArray (GetTwoDimensionalIntArrayFromObject (payoutDataJSON.getObject ("iHydraPayCombinations")));
				newPayoutData.iHydraPayCategories = MakeCategoryListFromArray (GetTwoDimensionalIntArrayFromObject (payoutDataJSON.getObject ("iHydraPayCategories")));

				payoutDataArray [i] = newPayoutData;
			}
			return payoutDataArray;
		}

		/// <summary>
		/// Copies each row into a new list, so [[1,2],[3]] becomes two lists holding 2 and 1
		/// values; rows keep their order.
		/// </summary>
		public List<List<int>> MakeCategoryListFromArray (int [] [] arrayIn)
		{
			List<List<int>> returnList = new List<List<int>> ();
			// Count() on an array is the LINQ extension and gives its length.
			int iLength = arrayIn.Count();
			for (int i = 0; i < iLength; ++i)
			{
				returnList.Add (arrayIn [i].ToList ());
			}
			return returnList;
		}
	}
}
