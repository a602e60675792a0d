/*
 * Picks integer IDs at random in proportion to their integer weights. Add and Remove keep a
 * running total up to date, so GetRandomID can draw one number and walk the list once.
 */
using UnityEngine;

namespace RENNOTIA.Foundation
{
  public class PhantomWeightTable
  {
    public struct WeightStruct
    {
      public int uniqueID;
      public int weight;
    }

    public   PhantomWeightTable()
    {
      totalWeight = 0;
      weightsList = new PhantomArrayList<WeightStruct>(); 
      weightsList.Clear();
    }

    /// <summary>
    /// Duplicate IDs are accepted as separate entries; Remove and the lookups act on the first
    /// match.
    /// </summary>
    public void Add(int uniqueID, int weight)
    {
      WeightStruct myStruct;
      myStruct = new WeightStruct();
      myStruct.uniqueID = uniqueID;
      myStruct.weight = weight;
      weightsList.Add(myStruct);
      totalWeight += weight;
    }

    public void Remove(int uniqID)
    {
      bool bFound = false;
      
      for(int i=0; i < weightsList.Count && (bFound == false); i++)
      {
        if(weightsList[i].uniqueID == uniqID)
        {
          bFound = true;
          totalWeight -= weightsList[i].weight;
          weightsList.RemoveAt(i);
        }
        
      }
    }

    public int GetTotalWeight()
    {
      return totalWeight;
    }

    public int GetWeightForUniqueID(int uniqID)
    {
      bool bFound = false;
      for(int i=0; i < weightsList.Count && (bFound == false); i++)
      {
        if(weightsList[i].uniqueID == uniqID)
        {
          bFound = true;
          return weightsList[i].weight;
        }
      }

      // -1 signals an ID that is not in the table.
      return -1;
    }
    
    public int GetRandomID()
    {
        int returnID = -1;
        int weightTrack = 0;
        int randomValue;

        // Random.Range on ints excludes the upper bound, so the draw is 0 to totalWeight−1 and the
        // first entry whose running sum exceeds it wins. Example: weights 2 and 3 give a total of
        // 5; draws 0–1 pick the first entry and draws 2–4 the second. With no entries, -1 is
        // returned.
        randomValue = UnityEngine.Random.Range(0, totalWeight);
        bool bFound = false;
        for(int i=0; i<weightsList.Count && (bFound == false); i++)
        {
            weightTrack += weightsList[i].weight;
            if(weightTrack > randomValue)
            {
                bFound = true;
                returnID = weightsList[i].uniqueID;
            }
        }
        return returnID;
    }
    
    public int GetNumberOfItems()
    {
        return weightsList.Count;
    }
    
    public PhantomWeightTable Clone()
    {
        // The copy is rebuilt through Add, so its total matches.
        PhantomWeightTable newWeightTable = new PhantomWeightTable();
        for(int i = 0; i < weightsList.Count; i++)
        {
            newWeightTable.Add(weightsList[i].uniqueID, weightsList[i].weight);
        }
        
        return newWeightTable;
    }

    private int totalWeight;
    private PhantomArrayList<WeightStruct> weightsList;
  };
};
