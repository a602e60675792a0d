/*
 * Shared math for KnightsKeep variants: the paytable, reel-stop picks and a cluster-symbol
 * mechanism. Subclasses supply the weight tables through the abstract init methods.
 * SetRandomClusterSymbol draws one symbol ID from the base or free-spin weights into
 * iSymbolCluster, and SetFreeSpinFullReelClumps then fills each reel flagged in a bitmask entirely
 * with that symbol. SetRandomClusterSymbol must therefore run first, or the reels are filled with
 * -1.
 */
using RENNOTIA.Foundation.Slot.Hydra.TORVOVANReelBoost;


namespace RENNOTIA.Foundation.Slot.Hydra.TORVOVANReelBoost.KnightsKeep
{
	public abstract class KnightsKeepMathClass : TORVOVANReelBoostMathClass
	{
		public const int NUM_REELS = 6;
		
		/// <summary>
		/// Only the outer dimension, two reel sets indexed by iReelSetId, is allocated here. The
		/// per-reel tables must be assigned before GetNextReelStop reads them.
		/// </summary>
		protected PhantomWeightTable[][] pwtReelStripWeights = new PhantomWeightTable[2][];
		protected PhantomWeightTable pwtSymbolReplacementWeights;
		protected PhantomWeightTable pwtFreeSpinSymbolReplacementWeights;
		protected PhantomWeightTable pwtFreeSpinFullReelClump;
		/// <summary>
		/// Stays at -1 until SetRandomClusterSymbol runs.
		/// </summary>
		protected int iSymbolCluster = -1;
		
		protected abstract void InitMainReelStripWeights();
		protected abstract void InitFreeSpinReelStripWeights();
		protected abstract void InitFreeSpinFullReelClumpWeights();
		
		protected void SetFreeSpinFullReelClumps(int[][] tempReelStrips, int binRep)
		{
			// Bit i of binRep selects reel i; for example, binRep 5 (binary 101) overwrites reels
			// 0 and 2 in place. Bits above bit 5 are ignored.
			for (int i = 0; i < NUM_REELS; i++)
			if (((binRep >> i) & 1) == 1)
			{
				for (int j = 0; j < tempReelStrips[i].Length; j++)
				{
					tempReelStrips[i][j] = GetRandomClusterSymbol();
				}
			}
		}
		
		public override void InitSymbolPays(int[][] slotGameSymbolPays)
		{
			// Each symbol gets six values, matching NUM_REELS, and the first two are zero for
			// every symbol.
			AddSymbolPay(symbolImageIndices[MysterySymbol.WILD],    new int[]{0,0,6,16,100,800});
			AddSymbolPay(symbolImageIndices[High.HI2],              new int[]{0,0,4,12, 80,600});
			AddSymbolPay(symbolImageIndices[High.HI1],              new int[]{0,0,4,10, 60,500});
			AddSymbolPay(symbolImageIndices[High.HI3],              new int[]{0,0,2,8,  50,400});
			AddSymbolPay(symbolImageIndices[Mid.MID1],              new int[]{0,0,2,6,  40,300});
			AddSymbolPay(symbolImageIndices[Mid.MID2],              new int[]{0,0,2,6,  40,200});
			AddSymbolPay(symbolImageIndices[Low.LOW1],              new int[]{0,0,2,6,  30,160});
			AddSymbolPay(symbolImageIndices[Low.LOW2],              new int[]{0,0,2,6,  20,140});
			AddSymbolPay(symbolImageIndices[Low.LOW3],              new int[]{0,0,2,6,  20,120});
			AddSymbolPay(symbolImageIndices[Low.LOW4],              new int[]{0,0,2,6,  20,100});
			AddSymbolPay(symbolImageIndices[Bonus.BONUS1],          new int[]{0,0,2,10, 50,100});
			// Fills the caller's array for every symbol index and reel, so it must be at least
			// MAX_SYMBOL_COUNT by m_iNumberOfReels.
			for (int i = 0; i < MAX_SYMBOL_COUNT; i++)
			{
				for (int j = 0; j < m_iNumberOfReels; j++)
				{
					slotGameSymbolPays[i][j] = GetSymbolPay(i,j);
				}
			}
		}
		
		public virtual void SetRandomClusterSymbol(bool areTheseFreeSpinReels)
		{
			if (!areTheseFreeSpinReels)
			{
				iSymbolCluster = pwtSymbolReplacementWeights.GetRandomID();
			}
			else
			{
				iSymbolCluster = pwtFreeSpinSymbolReplacementWeights.GetRandomID();
			}
		}
		
		public virtual int GetRandomClusterSymbol()
		{
			return iSymbolCluster;
		}
		
		public override int GetNextReelStop(int iReelSetId, int iReel)
		{
			// Adding Length before the modulo keeps the stop in the range 0 to Length-1 for any ID
			// down to -Length. With a strip length of 40, ID -1 gives 39 and ID 40 gives 0.
			return (pwtReelStripWeights[iReelSetId][iReel].GetRandomID() + iReelProbs[iReelSetId][iReel].Length) % iReelProbs[iReelSetId][iReel].Length;
		}
	}
}
