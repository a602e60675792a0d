/*
 * Loads weight tables and stop lists from the JSON that the MathLoader base has parsed. The
 * constructor sizes two groups of 175 slots and then fills them from two JSON keys, keeping in
 * each slot a weighted table and a plain list of the same values in the same order. It also fills
 * 175 dictionaries of stop lists keyed by number.
 */
using System;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.OohAahDracula
{
  public class OohAahDraculaMathLoader : MathLoader
  {
    public PhantomWeightTable[][] pwtWeightContainer;
    public List<long>[][] dArrayContainer;
    public Dictionary<long, List<long>>[] iFSStops;
    public const int FS_TOTAL_WON = 0;
    public const int FS_SPIN_WON = 1;
    private const int WILD_COMBO_COUNT = 175;
    private const int WEIGHT_TABLE_COUNT = 2;
    private string[] sWeightIds;

    /// <summary>
    /// The base constructor runs first, so jSONObject is already parsed when both init methods run
    /// here.
    /// </summary>
    public OohAahDraculaMathLoader(string inputString, bool bUseOptimizedLoader = true, bool bCompareResults = false)
      : base(inputString, bUseOptimizedLoader, bCompareResults)
    {
      this.sWeightIds = new string[2]{ "OohAahFSPayArray", "OohAahPayForFSSpin" };
      this.pwtWeightContainer = new PhantomWeightTable[2][]{ new PhantomWeightTable[175], new PhantomWeightTable[175] };
      this.dArrayContainer = new List<long>[2][]{ new List<long>[175], new List<long>[175] };
      for (int index = 0; index < 2; ++index)
      {
        this.pwtWeightContainer[index] = new PhantomWeightTable[175];
        this.dArrayContainer[index] = new List<long>[175];
      }
      this.InitFSWinningsTables();
      this.InitStopsList();
    }

    public void InitFSWinningsTables()
    {
      
      // Each of the 175 entries is a list of [value, weight] pairs, read as floats and truncated
      // to int. Example: [[100, 5], [250, 1]] gives a table with 100 weighted 5 and 250 weighted
      // 1, plus a value list [100, 250].
      for (int index1 = 0; index1 < 2; ++index1)
      {
        JSONObject jsonObject1 = this.jSONObject.getObject(this.sWeightIds[index1]);
        for (int index2 = 0; index2 < 175; ++index2)
        {
          this.pwtWeightContainer[index1][index2] = new PhantomWeightTable();
          this.dArrayContainer[index1][index2] = new List<long>();
          JSONObject jsonTable = jsonObject1.getIndex(index2);
          int count = jsonTable.list.Count;
          for (int index4 = 0; index4 < count; ++index4)
          {
            int iValue = (int) jsonTable.getIndex(index4).getIndex(0).f;
            int iWeight = (int) jsonTable.getIndex(index4).getIndex(1).f;
            this.pwtWeightContainer[index1][index2].Add(iValue, iWeight);
            this.dArrayContainer[index1][index2].Add((long) iValue);
          }
        }
      }
    }

    /// <summary>
    /// Each of the 175 entries is an object whose numeric-string keys map to arrays of longs; {"3":
    /// [10, 12]} gives iFSStops[i][3] = [10, 12]. Convert.ToInt32 throws on a non-numeric key, and
    /// Add throws when two keys convert to the same number, such as "3" and "03".
    /// </summary>
    public void InitStopsList()
    {
      string key = "OohAahStops";
      JSONObject jsonObject1 = this.jSONObject.getObject(key);
      this.iFSStops = new Dictionary<long, List<long>>[175];
      for (int index1 = 0; index1 < 175; ++index1)
      {
        this.iFSStops[index1] = new Dictionary<long, List<long>>();
        JSONObject jsonStops = jsonObject1.getIndex(index1);
        for (int index3 = 0; index3 < jsonStops.list.Count; ++index3)
        {
          string s = jsonStops.keys[index3];
          int key1 = Convert.ToInt32(s);
          JSONObject jsonObject2 = jsonStops.getObject(s);
          this.iFSStops[index1].Add((long) key1, new List<long>());
          for (int index4 = 0; index4 < jsonObject2.list.Count; ++index4)
            this.iFSStops[index1][(long) key1].Add(jsonObject2.getIndex(index4).l);
        }
      }
    }
  }
}
