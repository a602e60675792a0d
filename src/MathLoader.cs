using System;
using System.Linq;
using System.Xml.Serialization;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Class for game that loads in all the required Math info.
	/// Pertains to legacy system.
	/// </summary>
	public class MathLoader
	{
		protected JSONObject jSONObject;
		protected string jSONString;

		// Constructor.
		public MathLoader (string inputString,bool bUseOptimizedLoader = false,bool bCompareResults = false)
		{
			// Only one formatter's output is kept. Comparison mode runs only when the optimized
			// flag is false, keeps the non-optimized result, and just logs whether the two outputs
			// match.
			if (bUseOptimizedLoader)
				jSONString = FormatJSONStringOptimized (inputString);
			else if (bCompareResults)
			{
				jSONString = FormatJSONString (inputString);
				if (jSONString.Equals (FormatJSONStringOptimized (inputString)))
				{
					Debug.Log ("*******The two math loading methods yields SAME string*****");
				}
				else
				{
					Debug.Log ("*******The two math loading methods yields DIFFERENT string*****");
				}
			}
			else
				jSONString = FormatJSONString (inputString);
			// The whole definition is parsed once here; every getter reads from this object.
			jSONObject = new JSONObject (jSONString);
		}

		/// <summary>
		/// Strips whitespace that lies outside of quoted strings.
		/// </summary>
		private string FormatJSONString (string js)
		{
			//Performance timer code.
			int iStartTimerOld = DateTime.Now.Hour * 60 * 60 * 1000 + DateTime.Now.Minute * 60 * 1000 + DateTime.Now.Second * 1000 + DateTime.Now.Millisecond;
			string strOut = string.Empty;
			int i;
			// True while inside a quoted string. Every double quote flips it.
			bool b = false;
			for (i = 0; i < js.Length; i++)
			{
				switch (js [i])
				{
				// Spaces are kept only inside quotes, so `{ "a b" : 1 }` becomes `{"a b":1}`.
				case ' ':
					if (b)
						strOut += js [i];
					break;
				// Form feeds, newlines, carriage returns, vertical tabs and tabs are dropped
				// everywhere, including inside quotes.
				case '\f':
					break;
				case '\n':
					break;
				case '\r':
					break;
				case '\v':
					break;
				case '\t':
					break;
				case '"':
					b = !b;
					strOut += js [i];
					break;
				default:
					strOut += js [i];
					break;
				}
			}
			//Performance timer code.
			int oldEndTimer = DateTime.Now.Hour * 60 * 60 * 1000 + DateTime.Now.Minute * 60 * 1000 + DateTime.Now.Second * 1000 + DateTime.Now.Millisecond;
			Debug.Log ("Non-optimized Math Loading Time: " + (oldEndTimer - iStartTimerOld) + "ms");
			return strOut;
		}

		/** This method is improved version of the non-optimized method, improvement is obtained by
		 * using string builder instead of simple string, and adding consecutive range of characters instead
		 * of appending individual characters.
		 * Horizontal and vertical tabs are skippable, to match non-optimized loader **/
		private string FormatJSONStringOptimized (string js)
		{
			//Performance timer code.
			int iStartTimerOld = DateTime.Now.Hour * 60 * 60 * 1000 + DateTime.Now.Minute * 60 * 1000 + DateTime.Now.Second * 1000 + DateTime.Now.Millisecond;
			var builder = new System.Text.StringBuilder(string.Empty);
			// Start index of the pending run of kept characters, or -1 when there is none. Kept
			// runs are appended in one call instead of one character at a time.
			int copyStart = -1;
			bool b = false;
			int i;
			for (i = 0; i < js.Length; i++)
			{
				switch (js [i])
				{
				case ' ':
					// A space inside quotes joins the current run. Outside quotes it ends the run
					// and is itself skipped.
					if (b)
					{
						if (copyStart == -1)
							copyStart = i;
					}
					else if (copyStart != -1)
					{
						builder.Append (js, copyStart, i - copyStart);
						copyStart = -1;
					}
					break;
				// These are dropped even inside quotes, the same as the non-optimized version, so
				// both produce identical output.
				case '\t':
				case '\n':
				case '\v':
				case '\f':
				case '\r':
					if (copyStart != -1)
					{
						builder.Append (js, copyStart, i - copyStart);
						copyStart = -1;
					}
					break;
				case '"':
					// The quote character is itself kept, so it starts or extends a run.
					b = !b;
					if (copyStart == -1)
						copyStart = i;
					break;
				default:
					if (copyStart == -1)
						copyStart = i;
					break;
				}
			}
			// Flush the final accumulated range.
			if (copyStart != -1)
				builder.Append (js, copyStart, i - copyStart);

			string strOut = builder.ToString();
			//Performance timer code.
			int oldEndTimer = DateTime.Now.Hour * 60 * 60 * 1000 + DateTime.Now.Minute * 60 * 1000 + DateTime.Now.Second * 1000 + DateTime.Now.Millisecond;
			Debug.Log ("Optimized Math Loading Time: " + (oldEndTimer - iStartTimerOld) + "ms");
			return strOut;
		}


		/// <summary>
		/// Gets the symbol mapping by a library 
		/// </summary>
		public int GetSymbolMapping (string symbol)
		{
			JSONObject jSON = jSONObject.getObject ("SymbolMapping");
			return jSON.getInteger (symbol);
		}

		/// <summary>
		/// Gets the reel probs via a json 
		/// </summary>
		public int [][] GetReelProbs (string set)
		{
			int k, j;
			int [][] tempArray;
			// Expects ReelSets, then the named set, then ReelStrips as an array of arrays. Strips
			// may differ in length, so the result is jagged.
			JSONObject tempJSON = jSONObject.getObject ("ReelSets");
			JSONObject tempJSON2 = tempJSON.getObject (set);
			JSONObject tempJSON3 = tempJSON2.getObject ("ReelStrips");
			int reelCount = tempJSON3.list.Count;
			JSONObject [] tempArray2 = new JSONObject [reelCount];
			tempArray = new int [reelCount] [];
			for (k = 0; k < reelCount; k++)
			{
				tempArray2 [k] = tempJSON3.getIndex (k);
				int tempReelLength = tempArray2 [k].list.Count;
				tempArray [k] = new int [tempReelLength];
				for (j = 0; j < tempReelLength; j++)
				{
					// The cast truncates toward zero, so 2.9 becomes 2.
					tempArray [k] [j] = (int)tempArray2 [k].getIndex (j).f;
				}
			}
			
			return tempArray;
		}

		/// <summary>
		/// Gets the symbol pay array via a json
		/// </summary>
		public int [][] GetSymbolPayArray (int idx)
		{
			// Returns null when the key is absent, and so do the sibling getters below; callers
			// must check for null.
			if (!jSONObject.hasObject ("Paytable"))
			{
				return null;
			}
			
			return GetTwoDimensionalIntArrayFromObject (jSONObject.getObject ("Paytable"));
		}

		/// <summary>
		/// Gets the pay combination array via a json
		/// </summary>
		public int [][] GetPayCombinationArray ()
		{
			if (!jSONObject.hasObject ("PayCategoryCombinations"))
			{
				return null;
			}
			
			return GetTwoDimensionalIntArrayFromObject (jSONObject.getObject ("PayCategoryCombinations"));
		}

		/// <summary>
		/// Gets the pay category array via a json
		/// </summary>
		public int [][] GetPayCategoryArray ()
		{
			if (!jSONObject.hasObject ("PayCategories"))
			{
				return null;
			}
			
			return GetTwoDimensionalIntArrayFromObject (jSONObject.getObject ("PayCategories"));
		}

		/// <summary>
		/// Gets the pattern pay combination array via a json
		/// </summary>
		public int [][] GetPatternPayCombinationArray ()
		{
			if (!jSONObject.hasObject ("PayPatternCombinations"))
			{
				return null;
			}			
			return GetTwoDimensionalIntArrayFromObject (jSONObject.getObject ("PayPatternCombinations"));
		}

		/// <summary>
		/// Gets the pattern pay category array via a json
		/// </summary>
		public int [][] GetPatternPayCategoryArray ()
		{
			if (!jSONObject.hasObject ("PatternPayCategories"))
			{
				return null;
			}
			return GetTwoDimensionalIntArrayFromObject (jSONObject.getObject ("PatternPayCategories"));
		}

		/// <summary>
		/// Gets the weight table.
		/// </summary>
		public PhantomWeightTable GetWeightTable (string tableName)
		{
			int i;
			PhantomWeightTable table = new PhantomWeightTable ();
			JSONObject jSON = jSONObject.getObject ("WeightTables");
			JSONObject tempObj = jSON.getObject (tableName);
			// Each entry is read as a [value, weight] pair. Any elements after the second are
			// ignored.
			int noOfElements = tempObj.list.Count;
			JSONObject[] weightPair = new JSONObject[noOfElements];
			for (i = 0; i < noOfElements; i++)
			{
				weightPair [i] = tempObj.getIndex (i);
				int val = (int)weightPair [i].getIndex (0).f;
				int weight = (int)weightPair [i].getIndex (1).f;
				table.Add (val, weight);
			}
			return table;
		}

		/// <summary>
		/// Gets the weighted reel info.
		/// </summary>
		/// <returns>The weighted reel info.</returns>
		/// <param name="tableName">Table name.</param>
		public Slot.WeightedReelInfo GetWeightedReelInfo (string tableName)
		{
			// Returns null if either the WeightedReels section or the named table is missing.
			if (!jSONObject.hasObject ("WeightedReels"))
			{
				return null;
			}
			int i,j;
			PhantomWeightTable[] tables;
			PhantomWeightTable table;
			JSONObject jSON = jSONObject.getObject ("WeightedReels");
			if (!jSON.hasObject (tableName))
			{
				return null;
			}
			JSONObject tempObj = jSON.getObject (tableName);

			JSONObject weights = tempObj.getObject("Weights");
			int iTotalWeights = weights.list.Count;
			tables = new PhantomWeightTable[iTotalWeights];
			// Builds one weight table per element of Weights, in the same order.
			for (i=0;i<iTotalWeights;i++)
			{
				JSONObject weightIndex = weights.getIndex(i);
				table = new PhantomWeightTable();
				int noOfElements = weightIndex.list.Count;
				JSONObject[] weightPair = new JSONObject[noOfElements];
				for (j = 0; j < noOfElements; j++)
				{
					weightPair [j] = weightIndex.getIndex (j);
					int val = (int)weightPair [j].getIndex (0).f;
					int weight = (int)weightPair [j].getIndex (1).f;
					table.Add (val, weight);
				}
				tables[i] = table;
			}

			// Offset is stored as a number and truncated to int.
			return new Slot.WeightedReelInfo((int)tempObj.getObject("Offset").f, tables);
		}

		/// <summary>
		/// Gets the value table
		/// </summary>
		public PhantomArrayList<int> GetValueTable (string tableName)
		{
			int i;
			PhantomArrayList<int> val = new PhantomArrayList<int> ();
			JSONObject jSON = jSONObject.getObject ("ValueTables");
			JSONObject tempObj = jSON.getObject (tableName);
			int noOfElements = tempObj.list.Count;
			for (i = 0; i < noOfElements; i++)
			{
				val.Add ((int)tempObj.getIndex (i).f);
			}
			return val;
		}

		/// <summary>
		/// Gets the long value table.
		/// </summary>
		/// <returns>The long value table.</returns>
		/// <param name="tableName">Table name.</param>
		public PhantomArrayList<long> GetLongValueTable (string tableName)
		{
			int i;
			PhantomArrayList<long> val = new PhantomArrayList<long> ();
			JSONObject jSON = jSONObject.getObject ("ValueTables");
			JSONObject tempObj = jSON.getObject (tableName);
			int noOfElements = tempObj.list.Count;
			for (i = 0; i < noOfElements; i++)
			{
				// Uses each element's `l` field instead of casting `f`, unlike GetValueTable.
				val.Add (tempObj.getIndex (i).l);
			}
			return val;

		}

		/// <summary>
		/// Gets the scatter category array
		/// </summary>
		public int [][] GetScatterCategoryArray ()
		{
			if (!jSONObject.hasObject ("ScatterCategories"))
			{
				return null;
			}
			
			return GetTwoDimensionalIntArrayFromObject (jSONObject.getObject ("ScatterCategories"));
		}

		/// <summary>
		/// Gets the pay scatter pay array
		/// </summary>
		public int [][] GetPayScatterPayArray ()
		{
			if (!jSONObject.hasObject ("ScatterPays"))
			{
				return null;
			}
			
			return GetTwoDimensionalIntArrayFromObject (jSONObject.getObject ("ScatterPays"));
		}

		/// <summary>
		/// Gets the scatter combination array
		/// </summary>
		public int [][] [] GetScatterCombinationArray ()
		{
			if (!jSONObject.hasObject ("ScatterCombinations"))
			{
				return null;
			}
			
			return GetThreeDimensionalIntArrayFromObject (jSONObject.getObject ("ScatterCombinations"));
		}

		protected int [] GetIntArrayFromObject (JSONObject oFrom)
		{
			int arrSize = oFrom.list.Count;
			int[] tempArray = new int[arrSize];
			for (int i = 0; i < arrSize; ++i)
			{
				tempArray [i] = (int)oFrom.getIndex (i).f;
			}
			return tempArray;
		}

		/// <summary>
		/// Inner rows may have different lengths. An empty outer array yields an empty result, not
		/// null.
		/// </summary>
		protected int [][] GetTwoDimensionalIntArrayFromObject (JSONObject oFrom)
		{
			int k, j;
			int[][] tempArray;
			int firstSize = oFrom.list.Count;
			JSONObject[] tempArray2 = new JSONObject[firstSize];
			tempArray = new int[firstSize][];
			for (k = 0; k < firstSize; k++) {
				tempArray2[k] = oFrom.getIndex(k);
				int secondSize = tempArray2[k].list.Count;
				tempArray[k] = new int[secondSize];
				for (j = 0; j < secondSize; j++) {
					tempArray[k][j] = (int)tempArray2[k].getIndex(j).f;
				}
			}
			return tempArray;
		}

		protected int [][] [] GetThreeDimensionalIntArrayFromObject (JSONObject oFrom)
		{
			int[][][] tempArray;
			int firstSize = oFrom.list.Count;
			tempArray = new int[firstSize][][];
			for (int i = 0; i < firstSize; ++i)
			{
				// Each element must itself be an array of arrays.
				tempArray[i] = GetTwoDimensionalIntArrayFromObject (oFrom.getIndex (i));
			}
			return tempArray;
		}
	}
}
