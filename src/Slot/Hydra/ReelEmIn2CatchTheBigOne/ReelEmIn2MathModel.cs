/*
 * Math model for the game. The constructor registers the reel, weight, value and free-spin keys
 * the base class loads, and the methods draw from those tables. Reel stops come from per-reel
 * weight tables shifted by two. Line pays keep the best combination, with a separate top pay for
 * combination 0 on payline 0. The fishing bonus draws from a pond table that loses each fish once
 * drawn, falls back to a boot-or-fish consolation, and always gives id 8 for the rainbow fish; the
 * feature scales all these values by bet per line.
 */
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.ReelEmIn2CatchTheBigOne
{
  public class ReelEmIn2MathModel : HydraPhantomMathModel
  {
    private const string FISH_WEIGHTS = "Fish_Weights";

    private const string NO_FISH_CHOICE = "No_Fish_Caught_Choice";

    private const string NO_FISH_CAUGHT = "No_Fish_Caught_";

    private const string BOOT = "Boot";

    private const string FISH = "Fish";

    private const string VALUE = "Values";

    private const string REEL_WEIGHTS = "Main_Reel_Weights_R";

    private const string TOP_PAY_LINE_ONE = "TopPay_Line_One";

    private const int REEL_COUNT = 3;

    private const int TOP_LINE_PAY_ID = 0;

    /// <summary>
    /// Pond table used by GetNextFish. ResetFishPond must load it first, and each draw removes the
    /// drawn id from it.
    /// </summary>
    private PhantomWeightTable pwtFishPond;

    public ReelEmIn2MathModel()
    {
      base.bEvaluatePayoutsInMathModel = true;
      this.sReelProbKeys.Add("Main");
      this.sReelProbKeys.Add("Main");
      this.sWeightKeys.Add("Fish_Weights");
      this.sWeightKeys.Add("No_Fish_Caught_Choice");
      this.sWeightKeys.Add("No_Fish_Caught_Boot");
      this.sWeightKeys.Add("No_Fish_Caught_Fish");
      for (int i = 0; i < 3; i++)
      {
        // One weight table per reel, keyed Main_Reel_Weights_R0 to R2 and read by
        // GetRandomStopForReel.
        this.sWeightKeys.Add("Main_Reel_Weights_R" + i);
      }
      this.sValueKeys.Add("BootValues");
      this.sValueKeys.Add("FishValues");
      this.sValueKeys.Add("TopPay_Line_One");
      this.sFSKeys.Add("FSCount");
      this.sFSKeys.Add("FSCount");
    }

    /// <summary>
    /// The weight table chooses a symbol row; shifting by -2 gives the stop index. iStripLength is added
    /// before the modulo so the result stays non-negative, for example id 0 on a 30-stop reel gives
    /// 28.
    /// </summary>
    protected override int GetRandomStopForReel(int iReelSetId, int iReel)
    {
      int iOffset = -2;
      int randomID = this.GetWeightTable("Main_Reel_Weights_R" + iReel).GetRandomID();
      int iStripLength = this.iReelProbs[iReelSetId][iReel].Length;
      return (randomID + iOffset + iStripLength) % iStripLength;
    }

    public void ResetFishPond()
    {
      this.pwtFishPond = this.mathLoader.GetWeightTable("Fish_Weights");
    }

    public ReelEmIn2Prize GetNextFish()
    {
      int randomID = this.pwtFishPond.GetRandomID();
      this.pwtFishPond.Remove(randomID);
      return new ReelEmIn2Prize(randomID, this.GetArrayListValueAt("FishValues", randomID));
    }

    public ReelEmIn2Prize GetConsolation()
    {
      // Choice id 0 means a boot and reads table No_Fish_Caught_Boot and list BootValues; any
      // other id draws a fish. A boot's catch id is forced to 0, the id the feature treats as the
      // boot.
      bool bBoot = this.GetWeightTable("No_Fish_Caught_Choice").GetRandomID() == 0;
      string sKind = bBoot ? "Boot" : "Fish";
      int randomID = this.GetWeightTable("No_Fish_Caught_" + sKind).GetRandomID();
      int arrayListValueAt = this.GetArrayListValueAt(sKind + "Values", randomID);
      return new ReelEmIn2Prize(bBoot ? 0 : randomID, arrayListValueAt);
    }

    public ReelEmIn2Prize GetRainbowFish()
    {
      int iRainbowFish = 8;
      return new ReelEmIn2Prize(iRainbowFish, this.GetArrayListValueAt("FishValues", iRainbowFish));
    }

    public long GetTopPayForLineOne()
    {
      return this.GetArrayListValueAt("TopPay_Line_One", 0);
    }

    /// <summary>
    /// Keeps the highest line pay. Combination 0 on payline 0 is compared by its ordinary pay but
    /// takes the top pay, and later combinations are compared against that top pay. An empty list,
    /// or no positive pay, returns 0 and leaves iTrackedPayCombination unchanged.
    /// </summary>
    protected override long GetPayForPayline(List<int> iPossiblePayCombos, int iPayline, bool bIsPatternPay = false)
    {
      long lBestPay = 0L;
      if (iPossiblePayCombos.Count == 0)
      {
        return lBestPay;
      }
      using (List<int>.Enumerator enumerator = iPossiblePayCombos.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          int current = enumerator.Current;
          long lPay = this.palLinePayValues.At(current);
          if (lPay > lBestPay)
          {
            if (current == 0 && iPayline == 0)
            {
              lBestPay = this.GetTopPayForLineOne();
              this.iTrackedPayCombination = current;
            }
            else
            {
              lBestPay = lPay;
              this.iTrackedPayCombination = current;
            }
          }
        }
      }
      return lBestPay;
    }

    public int GetPrizeValueForFish(int iFish)
    {
      return this.GetArrayListValueAt("FishValues", iFish);
    }
  }
}
