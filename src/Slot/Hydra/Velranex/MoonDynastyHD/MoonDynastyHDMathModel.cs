using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.MoonDynastyHD
{
  /// <summary>MoonDynastyHD math model.</summary>
  public class MoonDynastyHDMathModel : HydraPhantomMathModel
  {
    /// <summary>
    /// The weight table key; it must match the name registered in sWeightKeys.
    /// </summary>
    private const string PICK_TABLE = "PickSelection";
    /// <summary>The symbol ids the game asks the model about.</summary>
    public const int SYMBOLID_WILD = MoonDynastyHDEnums.SYM_WILD;
    public const int SYMBOLID_GODDESS_BONUS = MoonDynastyHDEnums.SYM_BONUS_GIRL;
    public const int SYMBOLID_TEMPLE_BONUS = MoonDynastyHDEnums.SYM_BONUS_TEMPLE;

    /// <summary>Weight table store the posibilities for each Pickem and the type of selection.</summary>
    private PhantomWeightTable pickWeightTable;

    /// <summary>The available Pickem prizes.</summary>
    private int[] pAvailablePicks;

    /// <summary>
    /// Keys are added in order, main reels before free reels and first free spins before retrigger,
    /// so the order must stay as is.
    /// </summary>
    public MoonDynastyHDMathModel() : base()
    {
      sReelProbKeys.Add( "Main"); // reel prob key for regular game play
      sReelProbKeys.Add( "Free"); // reel prob key for free spins

      this.sWeightKeys.Add(PICK_TABLE); // Weight key for Pickem payouts

      this.sFSKeys.Add("FSCount"); // FreeSpin substate for first FreeSpin substate
      this.sFSKeys.Add("FSRetrigger"); // FreeSpin substate for FreeSpin retrigger
      this.pickWeightTable = new PhantomWeightTable();
      // Holds three prize values and starts at zeros until SetUpPossiblePicks runs.
      this.pAvailablePicks = new int[3]{0, 0, 0};
    }

    /// <summary>
    /// Set the reel probability key depends on the mode of game play.
    /// Also Setup the possible Pickem.
    /// </summary>
    /// <param name="bDoingFreeSpins">True if we are doing FreeSpins.</param>
    protected override void SetReelProbs(bool bDoingFreeSpins)
    {
      base.SetReelProbs(bDoingFreeSpins);

      // The picks are rolled only for base-game spins, so free spins keep the prizes from the last
      // base spin.
      if (!bDoingFreeSpins)
      {
        this.SetUpPossiblePicks();
      }
    }

    /// <summary>Setup all possible Pickem for current game.</summary>
    protected void SetUpPossiblePicks()
    {
      // Remove all weights in weight table
      while (this.pickWeightTable.GetTotalWeight() > 0)
      {
        // Empties the table before it is filled again; this loop stops only once the total weight
        // reaches 0.
        this.pickWeightTable.Remove(this.pickWeightTable.GetRandomID());
      }

      // e.g. 007-02-003 to 7, 2, 3
      int possibleId = GetWeightTable(PICK_TABLE).GetRandomID();
      // Splits a packed id into three 3-digit parts: for 7002003 the divisors 1, 1000 and 1000000
      // give 3, 2 and 7.
      for (int i = 0; i < 3; i++)
      {
        int divider = (int)Mathf.Pow(1000, i);
        // Each part gets weight 1. If two parts are equal, they land on the same id, and the draw
        // below removes that id, so a later draw may come from an empty table.
        pickWeightTable.Add((possibleId / divider) % 1000, 1);
      }

      // Randomly remove weight from table to select possible picks
      for (int i = 0; i < 3; i++)
      {
        // Draws without replacement, so the three values come out in random order.
        this.pAvailablePicks[i] = this.pickWeightTable.GetRandomID();
        this.pickWeightTable.Remove(this.pAvailablePicks[i]);
      }
    }

    /// <returns>
    /// The multiplier value.
    /// </returns>
    /// <param name="iBonusCount">Symbol count.</param>
    public int GetBonusPayMultiplier(int iBonusCount)
    {
      return this.GetHydraSymbolPay(MoonDynastyHDEnums.SYM_BONUS_GIRL, iBonusCount);
    }

    /// <returns>
    /// The Pickem prize list.
    /// </returns>
    public int[] GetPickemPrizeList()
    {
      // Returns a fresh copy, so a caller that writes into the array does not change the model.
      int[] defaultValue = new int[]
      {
        this.pAvailablePicks[0],
        this.pAvailablePicks[1],
        this.pAvailablePicks[2]
      };

      return defaultValue;
    }
  }
}
