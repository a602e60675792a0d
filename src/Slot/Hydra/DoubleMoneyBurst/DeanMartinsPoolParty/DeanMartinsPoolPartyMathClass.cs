/*
 * Rewrites the reel strips each spin so that every mystery symbol shows one randomly drawn symbol.
 * The base ("Main") and free ("Free") strips are loaded once together with deep copies.
 * SetReelProbs draws a replacement from the weight table for the current mode and rebuilds the
 * live strip from the copy, so the mystery positions survive every spin. InitWeightTables must run
 * before SetReelProbs. The class also sets how many free spins are awarded.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst.DeanMartinsPoolParty
{
	/// <summary>
	/// Dean Martins pool party math class.
	/// </summary>
	public class DeanMartinsPoolPartyMathClass : HydraDoubleMoneyBurstMathClass
	{
		/// <summary>
		/// Replacement symbol for the current spin; SetTempClump writes it and GetClumpSymbol reads
		/// it.
		/// </summary>
		protected int iTempClump;
		/// <summary>
		/// Index 0 holds the base-game table and index 1 the free-spin table, matching gameIndex.
		/// </summary>
		private PhantomWeightTable[] pwt_SymbolChoiceIndex;

		public DeanMartinsPoolPartyMathClass() : base()
		{	
		}

		public override void InitWeightTables()
		{
			base.InitWeightTables();

			pwt_SymbolChoiceIndex = new PhantomWeightTable[2];

			pwt_SymbolChoiceIndex[0] = mathLoader.GetWeightTable("Myst_SymbolReplacement");
			pwt_SymbolChoiceIndex[1] = mathLoader.GetWeightTable("Myst_SymbolReplacement_FS");
		}

		protected override void CreateReelProbs()
		{
			iReelProbs[0] = mathLoader.GetReelProbs("Main");
			
			// Without this untouched copy, the first replacement would overwrite the mystery IDs
			// in the live strip for good.
			iReelProbsCopy[0] = new int[iReelProbs[0].Length][];
			
			for(int i=0; i<iReelProbs[0].Length; i++)
			{
				iReelProbsCopy[0][i] = new int[iReelProbs[0][i].Length];
				
				for(int j=0; j<iReelProbs[0][i].Length; j++)
				{
					iReelProbsCopy[0][i][j] = iReelProbs[0][i][j];
				}
			}
		}
		
		protected override void CreateFreeSpinReelProbs()
		{
			iReelProbs[1] = mathLoader.GetReelProbs("Free");
			
			iReelProbsCopy[1] = new int[iReelProbs[1].Length][];
			
			for(int i=0; i<iReelProbs[1].Length; i++)
			{
				iReelProbsCopy[1][i] = new int[iReelProbs[1][i].Length];
				
				for(int j=0; j<iReelProbs[1][i].Length; j++)
				{
					iReelProbsCopy[1][i][j] = iReelProbs[1][i][j];
				}
			}
		}

		protected override void SetReelProbs(bool bDoingFreeSpins)
		{
			base.SetReelProbs(bDoingFreeSpins);

			int reel, ind;
			int gameIndex = bDoingFreeSpins ? 1 : 0;

			// The draw happens once before the loop, so every mystery on every reel gets the same
			// symbol.
			SetTempClump(bDoingFreeSpins);

			for(reel = 0; reel < iReelProbs[gameIndex].Length; reel++)
			{
				for(ind = 0; ind < iReelProbs[gameIndex][reel].Length; ind++)
				{
					// Each position is read from the copy and written to the live strip; any
					// non-mystery ID passes through unchanged.
					iReelProbs[gameIndex][reel][ind] = GetClumpSymbol(iReelProbsCopy[gameIndex][reel][ind], reel);
				}
			}
		}

		/// <summary>
		/// Picks the symbol that replaces the mystery symbol.
		/// </summary>
		protected void SetTempClump(bool bDoingFreeSpins)
		{
			int gameIndex = bDoingFreeSpins ? 1 : 0;
			int id = pwt_SymbolChoiceIndex[gameIndex].GetRandomID();

			iTempClump = id;
		}
		
		protected override int GetClumpSymbol(int iClumpIndex, int iReelSetId)
		{
			int iSymbol;
			
			if (IsClumpSymbol(iClumpIndex))
			{
				iSymbol = iTempClump;
			}
			else
			{
				iSymbol = iClumpIndex;
			}
			
			return iSymbol;
		}
		
		protected bool IsClumpSymbol(int iClumpIndex)
		{
			return (iClumpIndex == DeanMartinsPoolPartySlotEnums.SYMBOL_MYSTERY);
		}
		
		/// <summary>
		/// One to four bonus symbols give 5 spins and five to seven give 20; any other count,
		/// including 0 or 8 and above, gives 0.
		/// </summary>
		public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
		{
			switch (nBonusSymbols)
			{
			case 1:
			case 2:
			case 3:
			case 4:
				{
					return 5;
				}
			case 5:
			case 6:
			case 7:
			{
				return 20;
			}
			default:
				{
					return 0;
				}
			}
		}
		
		/// <summary>
		/// The award is a flat 5 spins whatever the bonus symbol count.
		/// </summary>
		public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
		{
			return 5;
		}
	}
}
