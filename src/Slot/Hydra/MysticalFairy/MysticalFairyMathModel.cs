/*
 * Supplies the Mystical Fairy bonus outcomes from named weight tables and value lists held by the
 * base math model. The constructor registers each key string with the base model, and every getter
 * later looks tables up by those same strings. Pickem lists mostly follow one convention: a
 * positive entry becomes a prize value with type 0, and a zero or negative entry becomes a prize
 * type code with value 0. The caterpillar bonus builds a three-digit multiplier by placing three
 * drawn numbers into hundreds, tens and units, in an order drawn from a fourth table.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MysticalFairy {
/// <summary>
/// A derived math model that implements the necessary functions required for Mystical Fairy
/// </summary>
public class MysticalFairyMathModel : HydraPhantomMathModel
{
  #region Helper Constants
  
  private const string _STR_REEL_MAIN = "Main";
  private const string _STR_REEL_FREE = "Free";
  
  private const string _STR_WEIGHT_MUSHROOM_BONUS = "MushroomBonus";
  private const string _STR_WEIGHT_BIG_MULTIPLIER = "BigMultiplier";
  private const string _STR_WEIGHT_CATERPILLAR_BONUS_WINNER = "CaterpillarBonusWinner";
  private const string _STR_WEIGHT_CATERPILLAR_BIG_NUMBER = "CaterpillarBigNumber";
  private const string _STR_WEIGHT_CATERPILLAR_MEDIUM_NUMBER = "CaterpillarMediumNumber";
  private const string _STR_WEIGHT_CATERPILLAR_SMALL_NUMBER = "CaterpillarSmallNumber";
  private const string _STR_WEIGHT_MOON_BONUS_BIG_POT = "MoonBonusBigPot";
  
  private const string _STR_VALUE_MUSHROOM_BONUS_LIST = "MushroomBonusList";
  private const string _STR_VALUE_MOON_BONUS_FAIRY_PICKEM = "MoonBonusFairyPickem";
  private const string _STR_VALUE_MOON_BONUS_LITTLE_POT = "MoonBonusLittlePot";
  private const string _STR_VALUE_NUMBER_OF_FREE_SPINS = "NumberFreeSpins";
  
  /// <summary>
  /// Negative codes stored in the mushroom list; only the big-multiplier code is swapped for a
  /// drawn value here, and the others pass through as prize types.
  /// </summary>
  private const int _INT_MUSHROOM_3X_MULTIPLIER = -1;
  private const int _INT_MUSHROOM_BIG_MULTIPLIER = -2;
  private const int _INT_MUSHROOM_FREE_SPINS = -3;
  private const int _INT_MUSHROOM_FAIRY_BONUS = -4;
  /// <summary>
  /// Number of prizes in the mushroom pickem: one awarded prize plus two fillers.
  /// </summary>
  private const int _INT_MUSHROOM_PICKEM_SIZE = 3;
  
  /// <summary>
  /// Arrangement IDs from the caterpillar winner table; the letters give which of the big, medium
  /// and small draws fills the hundreds, tens and units places.
  /// </summary>
  private const int _INT_CATERPILLAR_BMS = 0;
  private const int _INT_CATERPILLAR_BSM = 1;
  private const int _INT_CATERPILLAR_MBS = 2;
  private const int _INT_CATERPILLAR_MSB = 3;
  private const int _INT_CATERPILLAR_SBM = 4;
  private const int _INT_CATERPILLAR_SMB = 5;
  private const int _INT_CATERPILLAR_TOP_MULT = 100;
  private const int _INT_CATERPILLAR_MID_MULT = 10;
  
  #endregion
  
  /// <summary>
  /// Adds every reel, weight and value key used by the getters below to the base model's key lists.
  /// </summary>
  public MysticalFairyMathModel() : base()
  {
    sReelProbKeys.Add(_STR_REEL_MAIN);
    sReelProbKeys.Add(_STR_REEL_FREE);
    
    sWeightKeys.Add(_STR_WEIGHT_MUSHROOM_BONUS);
    sWeightKeys.Add(_STR_WEIGHT_BIG_MULTIPLIER);
    sWeightKeys.Add(_STR_WEIGHT_CATERPILLAR_BONUS_WINNER);
    sWeightKeys.Add(_STR_WEIGHT_CATERPILLAR_BIG_NUMBER);
    sWeightKeys.Add(_STR_WEIGHT_CATERPILLAR_MEDIUM_NUMBER);
    sWeightKeys.Add(_STR_WEIGHT_CATERPILLAR_SMALL_NUMBER);
    sWeightKeys.Add(_STR_WEIGHT_MOON_BONUS_BIG_POT);
    
    sValueKeys.Add(_STR_VALUE_MUSHROOM_BONUS_LIST);
    sValueKeys.Add(_STR_VALUE_MOON_BONUS_FAIRY_PICKEM);
    sValueKeys.Add(_STR_VALUE_MOON_BONUS_LITTLE_POT);
    sValueKeys.Add(_STR_VALUE_NUMBER_OF_FREE_SPINS);
  }
  
  public PhantomPickemPrizeList GetMagicMushroomBonusAward()
  {
    int iReturnedValue = 0;
    int iTotalVariations = 4;
    // The drawn variation is the one index excluded from the award draw below, not the awarded
    // index.
    int iVariation = GetWeightTable(_STR_WEIGHT_MUSHROOM_BONUS).GetRandomID();
    // Drawn once and used for every big-multiplier entry, so the award and the fillers show the
    // same number.
    int randomBigNum = GetWeightTable(_STR_WEIGHT_BIG_MULTIPLIER).GetRandomID();
    List<int> listPickemPrizes = new List<int>();
    
    PhantomPickemPrizeList pickemList = new PhantomPickemPrizeList();
    PhantomPickemPrizeList pickemListFinal = new PhantomPickemPrizeList();
    
    // Equal-weight table over indices 0 to 3; removing iVariation leaves three equally likely
    // award indices, e.g. iVariation 2 leaves 0, 1 and 3.
    PhantomWeightTable weightTable = new PhantomWeightTable();
    
    for(int iIndex = 0; iIndex < iTotalVariations; iIndex++)
    {
      weightTable.Add(iIndex,1);
    }
    
    weightTable.Remove(iVariation);
    int iRandomAssetListIndex = weightTable.GetRandomID();
    // The award is the list entry at the chosen index, with the big-multiplier code replaced by
    // randomBigNum.
    if(GetArrayListValueAt(_STR_VALUE_MUSHROOM_BONUS_LIST, iRandomAssetListIndex) == _INT_MUSHROOM_BIG_MULTIPLIER)
    {
      iReturnedValue = randomBigNum;
    }
    else
    {
      iReturnedValue = GetArrayListValueAt(_STR_VALUE_MUSHROOM_BONUS_LIST, iRandomAssetListIndex); 
    }
    
    // Collects every other list entry as a filler candidate, again swapping the big-multiplier
    // code for randomBigNum.
    for(int iIndex = 0; iIndex < GetArrayList(_STR_VALUE_MUSHROOM_BONUS_LIST).Count;iIndex++)
    {
      if(iIndex != iRandomAssetListIndex)
      {
        if(GetArrayListValueAt(_STR_VALUE_MUSHROOM_BONUS_LIST, iIndex) == _INT_MUSHROOM_BIG_MULTIPLIER)
        {
          listPickemPrizes.Add(randomBigNum);
        }
        else
        {
          listPickemPrizes.Add(GetArrayListValueAt(_STR_VALUE_MUSHROOM_BONUS_LIST, iIndex));
        }
      }
    }
    
    for(int iIndex = 0; iIndex < listPickemPrizes.Count; iIndex++)
    {
      if(listPickemPrizes[iIndex] > 0)
      {
        pickemList.AddPrize(listPickemPrizes[iIndex], 0);
      }
      else
      {
        pickemList.AddPrize(0, listPickemPrizes[iIndex]);
      }
    }
    // Shuffling before the fillers are taken makes which two non-awarded entries appear random.
    pickemList.Shuffle();
    
    // The award is placed first in the returned list.
    if(iReturnedValue > 0)
    {
      pickemListFinal.AddPrize(iReturnedValue, 0);
    }
    else
    {
      pickemListFinal.AddPrize(0, iReturnedValue);
    }
    
    // Starts at 1 because slot 0 already holds the award, so two candidates are taken.
    for(int iIndex = 1; iIndex < _INT_MUSHROOM_PICKEM_SIZE; iIndex++)
    {
      pickemListFinal.AddPrize((int)pickemList.CheckNext().iPrizeValue, pickemList.GetNext().iPrizeType);
    }
    return pickemListFinal;
  }
  
  public int GetNumberOfFreeSpins()
  {
    // Only the first entry of the free-spins list is used.
    return GetArrayListValueAt(_STR_VALUE_NUMBER_OF_FREE_SPINS, 0);
  }
  
  public int GetButterflyBonus()
  {
    int iReturnValue = 0;
    
    int iRandomBigNumber = GetWeightTable(_STR_WEIGHT_CATERPILLAR_BIG_NUMBER).GetRandomID();
    int iRandomMediumNumber = GetWeightTable(_STR_WEIGHT_CATERPILLAR_MEDIUM_NUMBER).GetRandomID();
    int iRandomSmallNumber = GetWeightTable(_STR_WEIGHT_CATERPILLAR_SMALL_NUMBER).GetRandomID();
    int iRandomArrangement = GetWeightTable(_STR_WEIGHT_CATERPILLAR_BONUS_WINNER).GetRandomID();
    
    // Example: big 7, medium 4, small 2 with arrangement MBS (2) gives 100*4 + 10*7 + 2 = 472. An
    // arrangement ID outside 0 to 5 leaves the result at 0.
    if(iRandomArrangement == _INT_CATERPILLAR_BMS)
    { 
      iReturnValue = _INT_CATERPILLAR_TOP_MULT * iRandomBigNumber + _INT_CATERPILLAR_MID_MULT * iRandomMediumNumber + iRandomSmallNumber;
    }
    else if(iRandomArrangement == _INT_CATERPILLAR_BSM)
    {
      iReturnValue = _INT_CATERPILLAR_TOP_MULT * iRandomBigNumber + _INT_CATERPILLAR_MID_MULT * iRandomSmallNumber + iRandomMediumNumber;
    }
    else if(iRandomArrangement == _INT_CATERPILLAR_MBS)
    {
      iReturnValue = _INT_CATERPILLAR_TOP_MULT * iRandomMediumNumber + _INT_CATERPILLAR_MID_MULT * iRandomBigNumber + iRandomSmallNumber;
    }
    else if(iRandomArrangement == _INT_CATERPILLAR_MSB)
    {
      iReturnValue = _INT_CATERPILLAR_TOP_MULT * iRandomMediumNumber + _INT_CATERPILLAR_MID_MULT * iRandomSmallNumber + iRandomBigNumber;
    }
    else if(iRandomArrangement == _INT_CATERPILLAR_SBM)
    {
      iReturnValue = _INT_CATERPILLAR_TOP_MULT * iRandomSmallNumber + _INT_CATERPILLAR_MID_MULT * iRandomBigNumber + iRandomMediumNumber;
    }
    else if(iRandomArrangement == _INT_CATERPILLAR_SMB)
    {
      iReturnValue = _INT_CATERPILLAR_TOP_MULT * iRandomSmallNumber + _INT_CATERPILLAR_MID_MULT * iRandomMediumNumber + iRandomBigNumber;
    }
    
    return iReturnValue;

  }
  
  public PhantomPickemPrizeList GetFairyLandPickemPrizes()
  {
    PhantomPickemPrizeList prizeList = new PhantomPickemPrizeList();
    for(int iIndex = 0; iIndex < GetArrayList(_STR_VALUE_MOON_BONUS_FAIRY_PICKEM).Size(); iIndex++)
    {
      if(GetArrayListValueAt(_STR_VALUE_MOON_BONUS_FAIRY_PICKEM,iIndex) > 0)
      {
        prizeList.AddPrize(GetArrayListValueAt(_STR_VALUE_MOON_BONUS_FAIRY_PICKEM,iIndex), 0);
      }
      else
      {
        prizeList.AddPrize(0, GetArrayListValueAt(_STR_VALUE_MOON_BONUS_FAIRY_PICKEM,iIndex));
      }
    }
    prizeList.Shuffle();
    return prizeList;
  }
  
  public PhantomPickemPrizeList GetStarsInTheSkyPrizes()
  {
    // One outlier value is drawn per call, so every non-positive slot in the little-pot list
    // receives the same value.
    int iOutlierMultiplierValue = GetWeightTable(_STR_WEIGHT_MOON_BONUS_BIG_POT).GetRandomID();
    PhantomPickemPrizeList prizeList = new PhantomPickemPrizeList();
    
    for(int iIndex = 0; iIndex < GetArrayList(_STR_VALUE_MOON_BONUS_LITTLE_POT).Size(); iIndex++)
    {
      // Unlike the other pickem lists, non-positive entries here become value prizes of type 0
      // rather than type codes.
      if(GetArrayListValueAt(_STR_VALUE_MOON_BONUS_LITTLE_POT,iIndex) > 0)
      {
        prizeList.AddPrize(GetArrayListValueAt(_STR_VALUE_MOON_BONUS_LITTLE_POT,iIndex), 0);
      }
      else
      {
        prizeList.AddPrize(iOutlierMultiplierValue, 0);
      }
    }
    prizeList.Shuffle();
    return prizeList;
  }
}

}
