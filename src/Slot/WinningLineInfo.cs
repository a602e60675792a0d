using System.Text;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Contains information about the winning line.  This information includes the winning line type(pay line or scatter pay),
	/// the winning pay line number, the number of symbols that are winning, etc.
	/// </summary>
	public class WinningLineInfo
	{
		private List<SlotSymbolPosition> pList_SymbolPosForWinningSymbols = new List<SlotSymbolPosition>();
		
		private PhantomArrayList<HydraSymbol> symbolsInPayline = new PhantomArrayList<HydraSymbol>();	// An array of the actual slot symbols winning on this payline
		private HydraSymbol hWinningSymbol;			// The actual HydraSymbol that is winning

		/// <summary>
		/// Leaves the line empty: no winning symbol type, payline index -1, zero symbols and
		/// credits, white paybox. Clone builds on this and then copies every field over.
		/// </summary>
		public WinningLineInfo()
		{
			winningSymbolTypes = new PhantomArrayList<int>();
			symbolsOfInterest = new PhantomArrayList<SlotSymbolPosition>();
			this.winningLineType = WinningLineTypes.NORMAL_PAYLINE;
			this.paylineIndex = -1;
			this.winningSymbolCount = 0;
			this.creditsWon = 0;
			this.text = string.Empty;
			this.payboxColor = new PhantomColor(1, 1, 1, 1);
			this.isBackwardPayline = false;
		}

		/// <summary>
		/// Initializes this WinningLineInfo by collecting the information that would be required for displaying
		/// the winner on a payline.
		/// </summary>
		/// <param name="lineType"> The type of line the winning was on (EX: Payline, Multipline, Scatter ect.)</param>
		/// <param name="payline"> The index of the payline that has the win. (0 is the center line) </param>
		/// <param name="wincount"> The number of symbols the payline has that are winners</param>
		/// <param name="credits"> The amount the player is winning</param>
		/// <param name="symbolType"> The type of the symbol that is winning </param>
		/// <param name="descStr"> Any custom text that needs special display</param>
		/// <param name="color"> Color display information</param>
		public WinningLineInfo(WinningLineTypes lineType, int payline, int wincount, int credits, int symbolType, string descStr, PhantomColor color)
		{
			// Both lists are created here, so a fresh instance always holds exactly one winning
			// symbol type, the one passed in.
			winningSymbolTypes = new PhantomArrayList<int>();
			symbolsOfInterest = new PhantomArrayList<SlotSymbolPosition>();
			this.winningLineType = lineType;
			this.paylineIndex = payline;
			this.winningSymbolCount = wincount;
			this.creditsWon = credits;
			winningSymbolTypes.Add(symbolType);
			this.text = descStr;
			this.payboxColor = color;
			this.isBackwardPayline = false;
		}

		// Additional constructor that uses a default color instead of passing it in
		/// <summary>
		/// Initializes this WinningLineInfo by collecting the information that would be required for displaying
		/// the winner on a payline.  Unlike the previous constructor, this one does not use the passed in color.
		/// Rather, it sets the color of this WinningLineInfo to the default of white.
		/// </summary>
		/// <param name="lineType"> The type of line the winning was on (EX: Payline, Multipline, Scatter ect.)</param>
		/// <param name="payline"> The index of the payline that has the win. (0 is the center line) </param>
		/// <param name="wincount"> The number of symbols the payline has that are winners</param>
		/// <param name="credits"> The amount the player is winning</param>
		/// <param name="symbolType"> The type of the symbol that is winning </param>
		/// <param name="descStr"> Any custom text that needs special display</param>
		public WinningLineInfo(WinningLineTypes lineType, int payline, int wincount, int credits, int symbolType, string descStr)
		{
			winningSymbolTypes = new PhantomArrayList<int>();
			symbolsOfInterest = new PhantomArrayList<SlotSymbolPosition>();
			this.winningLineType = lineType;
			this.paylineIndex = payline;
			this.winningSymbolCount = wincount;
			this.creditsWon = credits;
			winningSymbolTypes.Add(symbolType);
			this.text = descStr;
			// White with full alpha, the same default the parameterless constructor uses.
			this.payboxColor = new PhantomColor(1, 1, 1, 1);
			this.isBackwardPayline = false;
		}
		
		// Called to indicate that the payline pays on the reverse of what you would expect
		public void PaylinePaysBackward(bool reversePayline)
		{
			// Only stores the flag; the paying order of the symbols in the payline is left as the
			// caller built it.
			isBackwardPayline = reversePayline;
		}
		
		/// <summary>
		/// Returns the first symbol in the winning symbol list.
		/// **Note that this function assumes that all winning symbols are the same.
		/// </summary>
		/// <returns>The winning symbol.</returns>
		public int GetWinningSymbol()
		{
			// The list should never be empty, but just incase.
			if (winningSymbolTypes.Size() > 0)
				return winningSymbolTypes[0];
			else
			    return -1;
		}
		
		/// <summary>
		/// Returns the winning symbol in the specified index.
		/// </summary>
		/// <returns>The winning symbol.</returns>
		public int GetWinningSymbol(int arrayPos)
		{
			// A negative arrayPos passes this check and reaches the indexer.
			if (winningSymbolTypes.Size() > arrayPos)
				return winningSymbolTypes[arrayPos];
			else
			    return -1;
		}
		
		/// <summary>
		/// Clears the winning symbols we have.
		/// </summary>
		public void ClearWinningSymbols()
		{
			winningSymbolTypes.Clear();
		}
		
		/// <summary>
		/// Adds a winning symbol to our list.
		/// </summary>
		public void AddWinningSymbol(int symbol)
		{
			winningSymbolTypes.Add(symbol);
		}

		/// <summary>
		/// Sets our winning HydraSymbol.
		/// </summary>
		public void SetWinningHydraSymbol(HydraSymbol symbol)
		{
			hWinningSymbol = symbol;
		}

		/// <summary>
		/// Gets our winning HydraSymbol.
		/// </summary>
		/// <returns></returns>
		public HydraSymbol GetWinningHydraSymbol()
		{
			return hWinningSymbol;
		}
		
		/// <summary>
		/// Returns true if the provided symbol type is equal to one of the winning symbol types.
		/// </summary>
		/// <returns></returns>
		public bool IsWinningSymbolType(int symbol)
		{
			for (int i = 0; i < winningSymbolTypes.Size(); i++)
			{
				if (winningSymbolTypes[i] == symbol)
				{
					return true;
				}
			}

			return false;
		}
		
		/// <summary>
		/// Returns whether or not the winning symbol type list is simply a list of the specified symbol.
		/// </summary>
		/// <returns></returns>
		public bool IsOnlySymbolType(int symbol)
		{
			// True only when the list holds exactly one entry and that entry is symbol; an empty
			// list, or a second type beside it, gives false.
			return winningSymbolTypes.Size() == 1 && (IsWinningSymbolType(symbol));
		}
		
		public void AddSymbolOfInterest(int reel, int row)
		{
			symbolsOfInterest.Add(new SlotSymbolPosition(reel, row));
		}
		
		public void RemoveSymbolOfInterest(int reel, int row)
		{
			// Removes just the first entry at this reel and row; a duplicate added twice stays
			// once.
			for (int i = 0; i < symbolsOfInterest.Size(); i++)
			{
				if (symbolsOfInterest[i].reel == reel && symbolsOfInterest[i].row == row)
				{
					symbolsOfInterest.RemoveAt(i);
					break;
				}
			}
		}

		// Returns the number of winning symbol types this line has
		public int GetWinningSymbolTypeCount()
		{
			return winningSymbolTypes.Size();
		}
		
		/// <summary>
		/// The the number of symbols that are of interest on this payline.  This is specifically targeting wild symbols,
		/// which can be many symbol types.
		/// </summary>
		/// <returns>The of interest count.</returns>
		public int GetSymbolsOfInterestCount()
		{ 
			return symbolsOfInterest.Size();
		}
		
		/// <summary>
		/// Gets the symbol of interest at a specific index
		/// </summary>
		/// <returns>The of interest.</returns>
		public SlotSymbolPosition GetSymbolOfInterest(int arrayPos)
		{
			if (arrayPos < symbolsOfInterest.Size())
			{
				return symbolsOfInterest[arrayPos];
			}
			
			// An out-of-range index falls back to the first entry, which still fails when the list
			// is empty.
			return symbolsOfInterest[0];
		}
		
		/// <summary>
		/// A default version to get the first symbol of interest if the array contains any elements.
		/// </summary>
		/// <returns>The symbol of interest.</returns>
		public SlotSymbolPosition GetSymbolOfInterest()
		{
			return GetSymbolOfInterest(0);
		}

		/// <summary>
		/// Makes a copy of this WinningLineInfo to return.
		/// </summary>
		/// <returns></returns>
		public WinningLineInfo Clone()
		{
			// Value fields are copied one by one below, and the HydraSymbols are cloned, so
			// changing the copy's lists does not touch this instance.
			WinningLineInfo retInfo = new WinningLineInfo();
			
			for (int i = 0; i < this.winningSymbolTypes.Size(); i++)
			{
				retInfo.winningSymbolTypes.Add(this.winningSymbolTypes[i]);
			}
			
			for (int i = 0; i < this.symbolsOfInterest.Size(); i++)
			{
				retInfo.symbolsOfInterest.Add(this.symbolsOfInterest[i]);
			}

			// symbolsInPayline starts as an empty list and only becomes null through
			// SetSymbolsInPayline(null).
			if (symbolsInPayline != null)
			{
				PhantomArrayList<HydraSymbol> symbols = new PhantomArrayList<HydraSymbol>();

				for (int i = 0; i < symbolsInPayline.Size(); i++)
				{
					symbols.Add(symbolsInPayline[i].Clone(false));
				}

				retInfo.SetSymbolsInPayline(symbols);
			}

			if (hWinningSymbol != null)
			{
				retInfo.SetWinningHydraSymbol(hWinningSymbol.Clone(false));
			}

			retInfo.winningLineType = this.winningLineType;
			retInfo.paylineIndex = this.paylineIndex;
			retInfo.winningSymbolCount = this.winningSymbolCount;
			retInfo.creditsWon = this.creditsWon;
			retInfo.text = this.text;
			retInfo.iNumberOfUniquePaylines = this.iNumberOfUniquePaylines;
			retInfo.iPaylineMultiplier = this.iPaylineMultiplier;
			retInfo.bUsePayboxes = this.bUsePayboxes;
			retInfo.pList_SymbolPosForWinningSymbols = this.pList_SymbolPosForWinningSymbols == null ? null : new List<SlotSymbolPosition>(this.pList_SymbolPosForWinningSymbols);
			retInfo.payboxColor = this.payboxColor;
			retInfo.isBackwardPayline = this.isBackwardPayline;
			retInfo.iReelSet = this.iReelSet;
			
			return retInfo;
		}

		/// <summary>
		/// Sets the specified list of symbols to represent the symbols in this payline.
		/// </summary>
		public void SetSymbolsInPayline(PhantomArrayList<HydraSymbol> hSymbols)
		{
			// Stores the caller's list itself, so later changes to that list show up here.
			symbolsInPayline = hSymbols;
		}

		/// <summary>
		/// Gets all the symbols in payline.
		/// </summary>
		public PhantomArrayList<HydraSymbol> GetSymbolsInPayline()
		{
			return symbolsInPayline;
		}

		/// <summary>
		/// Gets only the symbols in payline that are responsible for paying out.  It will not include extra scatters or wilds on the
		/// end of a winning sequence.
		/// </summary>
		public PhantomArrayList<HydraSymbol> GetPayingSymbolsInPayline()
		{
			// Grab the symbols
			PhantomArrayList<HydraSymbol> retList = new PhantomArrayList<HydraSymbol>();
			// Expects symbolsInPayline to hold at least winningSymbolCount entries in paying
			// order; the same holds for the wild checks and the animation loops below.
			for (int i = 0; i < winningSymbolCount; i++)
			{
				// Use pushback here to ensure we're not insert at the wrong spot
				retList.PushBack(symbolsInPayline[i]);
			}

			return retList;
		}

		/// <summary>
		/// Checks the current number of pays to see if there's a wild symbol in them.
		/// </summary>
		public bool ContainsAPayingWildSymbol()
		{
			// Grab the symbols			
			for (int i = 0; i < winningSymbolCount; i++)
			{
				if (symbolsInPayline[i].SymbolIsWild())
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Returns a wild symbol that is currently paying on this payline.
		/// </summary>
		/// <returns></returns>
		public HydraSymbol GetPayingWildSymbol()
		{
			// This check scans the paying symbols, and the loop after it scans them again.
			if (ContainsAPayingWildSymbol())
			{
				for (int i = 0; i < winningSymbolCount; i++)
				{
					if (symbolsInPayline[i].SymbolIsWild())
					{
						return symbolsInPayline[i];
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Sets all of the paying symbols to animate.
		/// </summary>
		public void SetAllWinningSymbolsToAnimate()
		{
			for (int i = 0; i < winningSymbolCount; i++)
			{
				symbolsInPayline[i].StartAnimation(winningLineType);
			}
		}

		/// <summary>
		/// Stops the symbol animations on all symbols.
		/// </summary>
		public void StopSymbolAnimations()
		{
			for (int i = 0; i < winningSymbolCount; i++)
			{
				symbolsInPayline[i].StopAnimation();
			}
		}

		/// <summary>
		/// Gets the longest duration to play a symbol animation on this win.
		/// </summary>
		/// <returns></returns>
		public float GetLongestAnimationInPayline()
		{
			// 1500 is both the starting value and the lower bound, so the result is never below
			// 1500 even with no paying symbols. Durations of NaN are skipped because Mathf.Max
			// with NaN would spoil the result.
			float longestDuration = 1500f;

			for (int i = 0; i < winningSymbolCount; i++)
			{
				if (!float.IsNaN(symbolsInPayline.At(i).GetAnimationDuration()))
				{
					longestDuration = Mathf.Max(longestDuration, symbolsInPayline.At(i).GetAnimationDuration());
				}
			}

			return longestDuration;
		}

		public void SetUsesPayboxes(bool bDoesUsePayboxes)
		{
			bUsePayboxes = bDoesUsePayboxes;
		}

		public void AddSlotSymbolPositionForWinningSymbol(SlotSymbolPosition pSlotSymbolPosition)
		{
			this.pList_SymbolPosForWinningSymbols.Add(pSlotSymbolPosition);
		}

		public void SetSlotSymbolPositionsForWinningSymbols(List<SlotSymbolPosition> pSlotSymbolPositions)
		{
			// Stores the caller's list itself.
			this.pList_SymbolPosForWinningSymbols = pSlotSymbolPositions;
		}

		public List<SlotSymbolPosition> GetSlotSymbolPositionsForWinningSymbols()
		{
			return this.pList_SymbolPosForWinningSymbols;
		}

		public SlotSymbolPosition GetSlotSymbolPositionForWinningSymbol(int iSymbolIndex)
		{
			if (iSymbolIndex < this.pList_SymbolPosForWinningSymbols.Count)
			{
				return this.pList_SymbolPosForWinningSymbols[iSymbolIndex];
			}
			else
			{
				// Outside the list this returns reel 0, row 0 instead of throwing.
				return new SlotSymbolPosition(0, 0);
			}
		}
		
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();

			sb.Append("WinningLineInfo for payline: " + this.paylineIndex + " From Reelset: " + iReelSet + "; Type: " + winningLineType.ToString() + "; Winning Symbol Count: " 
					+ this.winningSymbolCount.ToString() + "; Credits Won: " + this.creditsWon + "; Winning Symbol: " + this.hWinningSymbol);

			sb.Append("Payline Multiplier: " + this.iPaylineMultiplier.ToString() + "; Is Backward: " + this.isBackwardPayline.ToString() + "; Text: " + this.text
					+ "; Color: " + this.payboxColor.ToString() + "; Uses Payboxes: " + this.bUsePayboxes.ToString());

			sb.Append("; Winning Symbol Types: ");
			foreach (int symbolType in this.winningSymbolTypes)
			{
				sb.Append(symbolType.ToString() + ", ");
			}
			// Removes the trailing ", "; with an empty list this also removes the last two
			// characters of the label before it. The two removals below work the same way.
			sb.Remove(sb.Length - 2, 2);

			sb.Append("; Symbols in Payline: ");
			foreach (HydraSymbol symbol in this.symbolsInPayline)
			{
				sb.Append(symbol.ToString() + ", ");
			}
			sb.Remove(sb.Length - 2, 2);

			sb.Append("; Symbols of Interest: ");
			foreach (SlotSymbolPosition symbolPos in this.symbolsOfInterest)
			{
				sb.Append(symbolPos.ToString() + ", ");
			}
			sb.Remove(sb.Length - 2, 2);

			return sb.ToString();
		}

		public int iNumberOfUniquePaylines = 1;		// The number of unique reels that produced a win on this payline 
		public int iPaylineMultiplier = 1;			// How much to multiply the win on this payline by
		public WinningLineTypes winningLineType;	// What is the win type (pay line or scatter pay)
		public int paylineIndex;					// The index of the payline that had the win (0 is the center line)
		/// <summary>
		/// Paying helpers take exactly this many leading entries of symbolsInPayline.
		/// </summary>
		public int winningSymbolCount;				// The total number of symbols in the paying combination. (NOTE: this count includes wilds)
		public long creditsWon;						// The number of credits that this line won at its current bet level
		public PhantomArrayList<int> winningSymbolTypes;		// The symbols responsible for the win (ASSUMPTION: All winning symbols are the same)
		public PhantomArrayList<SlotSymbolPosition> symbolsOfInterest;	// An array of symbols that the game will use to determine the payline analysis (mainly for showing wild symbols)
		public string text;							// Special desc. text that is displayed instead of showing CashAmt (Used in bonus games)
		public PhantomColor payboxColor;				// Helps determine how to color the Paybox for this payline 
		public bool isBackwardPayline;				// Determines if the payline pays off of the expected direction.
		public bool bUsePayboxes = true;			// Depending on the game, we may want to use the glowing payboxes.
		public int iReelSet = 0;					// If Hydra mode is on, this tells us the index of the reel set used to produce this win.
	}
}
