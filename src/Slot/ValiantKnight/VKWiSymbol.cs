/*
 * Holds one slot symbol's display data (its animation and size) and its game rules: a pay table,
 * wild, scatter and bonus flags, other symbol indices it counts as, two multipliers with
 * cumulative flags, and a rank. The constructor sets only the display data, and the Set methods
 * fill in the rules afterwards for the getters to read back. The reel code above reads only the
 * height, the tile map and the second-layer animation flag.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.ValiantKnight
{
  public class VKWiSymbol
  {
    #region Members
    private int iSymbolIndex = -1;
    private AnimatingTileMap pAnimation;
    private float fSymbolWidth;
    private float fSymbolHeight;
    private bool bRendersOnSecondLayer;
    private bool bAnimatesOnSecondLayer;
    private bool bSymbolIsWild;
    private bool bIsScatterSymbol;
    private bool bIsBonusSymbol;
    /// <summary>
    /// Wilds count toward this symbol unless SetWildBehavior passes false.
    /// </summary>
    private bool bWildCountsForThisSymbol = true;
    /// <summary>
    /// Null until SetSymbolPay is called, so GetSymbolPay with a count of 1 or more needs
    /// SetSymbolPay first.
    /// </summary>
    private int[] iSymbolPay;
    private PhantomArrayList<int> pListAnyPaySymbols = new PhantomArrayList<int>();

    /// <summary>
    /// Both multipliers start at 1 and are marked cumulative until their Set methods change them.
    /// </summary>
    private int iPaylineMultiplier = 1;
    private bool bPaylineMultiplierCumulative = true;

    private int iWildOnlyMultiplier = 1;
    private bool bWildOnlyMultiplierIsCumulative = true;

    /// <summary>
    /// Stays -1 until SetSymbolRank is called.
    /// </summary>
    private int iSymbolRank = -1;
    #endregion

    #region Public_Methods
    /// <summary>
    /// The wild, scatter, bonus and second-layer flags stay false here, and the pay table stays
    /// null.
    /// </summary>
    public VKWiSymbol(int index, AnimatingTileMap animation, float width, float height)
    {
      iSymbolIndex = index;
      pAnimation = animation;
      fSymbolWidth = width;
      fSymbolHeight = height;
    }

    public void SetSymbolPay(int[] symbolPay)
    {
      // Keeps the caller's array itself, so later edits to that array change the pays.
      iSymbolPay = symbolPay;
    }

    public int GetSymbolPay(int count)
    {
      // The table is indexed from a count of one, so count n reads index n-1. For example, with
      // {0,0,5,20,100}, a count of 3 returns 5, while a count of 0 or 6 returns 0.
      if ((count == 0) || (count > iSymbolPay.Length))
        return 0;

      return iSymbolPay[count - 1];
    }

    public void SetRenderBehavior(bool rendersOnSecondLayer, bool animatesOnSecondLayer)
    {
      bRendersOnSecondLayer = rendersOnSecondLayer;
      bAnimatesOnSecondLayer = animatesOnSecondLayer;
    }

    public void SetWildBehavior(bool symbolIsWild, bool wildCountsAsThisSymbol)
    {
      bSymbolIsWild = symbolIsWild;
      bWildCountsForThisSymbol = wildCountsAsThisSymbol;
    }

    #region getters_setters

    public int GetIndex()
    {
      return iSymbolIndex;
    }

    public AnimatingTileMap GetAnimatingTileMap()
    {
      return pAnimation;
    }

    public float GetSymbolWidth()
    {
      return fSymbolWidth;
    }

    public float GetSymbolHeight()
    {
      return fSymbolHeight;
    }

    public bool DoesSymbolRenderOnSecondLayer()
    {
      return bRendersOnSecondLayer;
    }

    public bool DoesSymbolAnimateOnSecondLayer()
    {
      return bAnimatesOnSecondLayer;
    }

    public bool SymbolIsWild()
    {
      return bSymbolIsWild;
    }

    public bool WildsCountAsThis()
    {
      return bWildCountsForThisSymbol;
    }

    public void AddAnyPaySymbol(int symbolIndex)
    {
      pListAnyPaySymbols.Add(symbolIndex);
    }

    /// <summary>
    /// True when symbolToCheck equals this symbol's own index or is listed as an any-pay symbol,
    /// even when the list is empty.
    /// </summary>
    public bool SymbolCountsAsSymbol(int symbolToCheck)
    {
      if (symbolToCheck == iSymbolIndex)
        return true;

      // A linear scan of the any-pay list, so duplicate entries do no harm.
      for (int i = 0; i < pListAnyPaySymbols.Size(); ++i)
      {
        if (symbolToCheck == pListAnyPaySymbols[i])
          return true;
      }

      return false;
    }

    public void SetIsScatterSymbol(bool isScatter)
    {
      bIsScatterSymbol = isScatter;
    }

    public void SetIsBonusSymbol(bool isBonus)
    {
      bIsBonusSymbol = isBonus;
    }

    public bool IsScatterSymbol()
    {
      return bIsScatterSymbol;
    }

    public bool IsBonusSymbol()
    {
      return bIsBonusSymbol;
    }

    public void SetPaylineMultiplierBehavior(int paylineMultiplier, bool isCumulative)
    {
      iPaylineMultiplier = paylineMultiplier;
      bPaylineMultiplierCumulative = isCumulative;
    }

    public int GetPaylineMultiplier()
    {
      return iPaylineMultiplier;
    }

    public bool PaylineMultiplierIsCumulative()
    {
      return bPaylineMultiplierCumulative;
    }

    public void SetWildOnlyMultiplierBehavior(int wildOnlyMultiplier, bool isCumulative)
    {
      iWildOnlyMultiplier = wildOnlyMultiplier;
      bWildOnlyMultiplierIsCumulative = isCumulative;
    }

    public int GetWildOnlyMultiplier()
    {
      return iWildOnlyMultiplier;
    }

    public bool WildMultiplierIsCumulative()
    {
      return bWildOnlyMultiplierIsCumulative;
    }

    public void SetSymbolRank(int newRank)
    {
      iSymbolRank = newRank;
    }

    public int GetSymbolRank()
    {
      return iSymbolRank;
    }
    #endregion
    #endregion
  }
}
