using RENNOTIA.Foundation.Slot.Hydra.TORVOVANReelBoost;

namespace RENNOTIA.Foundation.Slot.Hydra.TORVOVANReelBoost.KnightsKeep
{
	/// <summary>
	/// The reel strips and weights of the six reels. The values are made for this build: plain
	/// strips of the game's math symbols (wild 0, the nine face and suit symbols 8 to 16, bonus 42)
	/// with a wild and a bonus on each, every stop equally likely; in the free spins a few reels
	/// may turn into one symbol from top to bottom (the full reel clumps).
	/// </summary>
	public class KnightsKeep96Percent : KnightsKeepMathClass
	{
		private static readonly int[][] MAIN_STRIPS = new int[][]
		{
			new int[] { 8, 13, 16, 42, 11, 15, 9, 14, 12, 16, 0, 13, 10, 15, 14, 12, 16, 9, 13, 15 },
			new int[] { 9, 14, 15, 11, 42, 16, 13, 8, 12, 15, 14, 0, 16, 10, 13, 12, 15, 14, 11, 16 },
			new int[] { 10, 15, 12, 16, 13, 0, 14, 11, 42, 13, 16, 8, 15, 12, 14, 9, 16, 13, 15, 14 },
			new int[] { 11, 16, 14, 8, 15, 13, 42, 12, 16, 0, 15, 9, 14, 13, 10, 16, 12, 15, 13, 14 },
			new int[] { 12, 13, 16, 9, 14, 15, 10, 0, 13, 16, 42, 14, 11, 15, 12, 8, 16, 13, 14, 15 },
			new int[] { 13, 16, 15, 10, 12, 14, 0, 11, 16, 15, 8, 13, 42, 14, 9, 12, 15, 16, 14, 13 },
		};

		private static readonly int[][] FREE_STRIPS = new int[][]
		{
			new int[] { 13, 8, 16, 0, 14, 9, 15, 12, 42, 16, 10, 13, 15, 11, 14, 12, 16, 0, 13, 15 },
			new int[] { 14, 16, 9, 13, 0, 15, 12, 10, 16, 42, 14, 11, 13, 15, 8, 16, 12, 14, 0, 15 },
			new int[] { 15, 12, 16, 8, 14, 0, 13, 11, 15, 16, 42, 12, 9, 14, 13, 10, 16, 0, 15, 14 },
			new int[] { 16, 14, 0, 12, 15, 9, 13, 16, 42, 11, 14, 15, 10, 12, 8, 16, 13, 0, 14, 15 },
			new int[] { 12, 15, 13, 0, 16, 10, 14, 42, 12, 9, 15, 16, 11, 13, 0, 14, 8, 15, 16, 13 },
			new int[] { 16, 13, 14, 11, 0, 15, 12, 16, 9, 42, 13, 14, 8, 15, 10, 0, 16, 12, 13, 14 },
		};

		/// <summary>The strips as built, so each spin starts from them again.</summary>
		private int[][][] iReelStripsAsBuilt = new int[2][][];

		public KnightsKeep96Percent()
		{
		}

		public override void InitWeightTables()
		{
			base.InitWeightTables();
			this.InitMainReelStripWeights();
			this.InitFreeSpinReelStripWeights();
			this.InitFreeSpinFullReelClumpWeights();

			// The symbols a full reel clump may be: the face and suit symbols, the lower ones more often.
			this.pwtSymbolReplacementWeights = new PhantomWeightTable();
			this.pwtFreeSpinSymbolReplacementWeights = new PhantomWeightTable();
			for (int iMathID = (int)PhantomMathModel.BaseMathSymbols.SYMBOL_A; iMathID <= (int)PhantomMathModel.BaseMathSymbols.SYMBOL_I; iMathID++)
			{
				int iWeight = 1 + iMathID - (int)PhantomMathModel.BaseMathSymbols.SYMBOL_A;
				this.pwtSymbolReplacementWeights.Add(this.symbolImageIndices[iMathID], iWeight);
				this.pwtFreeSpinSymbolReplacementWeights.Add(this.symbolImageIndices[iMathID], iWeight);
			}
		}

		protected override void InitMainReelStripWeights()
		{
			this.pwtReelStripWeights[0] = this.GetEvenStopWeights(MAIN_STRIPS);
		}

		protected override void InitFreeSpinReelStripWeights()
		{
			this.pwtReelStripWeights[1] = this.GetEvenStopWeights(FREE_STRIPS);
		}

		/// <summary>Bit i fills reel i: mostly no reel, now and then one of the middle reels or two.</summary>
		protected override void InitFreeSpinFullReelClumpWeights()
		{
			this.pwtFreeSpinFullReelClump = new PhantomWeightTable();
			this.pwtFreeSpinFullReelClump.Add(0, 80);
			this.pwtFreeSpinFullReelClump.Add(4, 5);
			this.pwtFreeSpinFullReelClump.Add(8, 5);
			this.pwtFreeSpinFullReelClump.Add(16, 5);
			this.pwtFreeSpinFullReelClump.Add(12, 3);
			this.pwtFreeSpinFullReelClump.Add(24, 2);
		}

		private PhantomWeightTable[] GetEvenStopWeights(int[][] strips)
		{
			PhantomWeightTable[] pTables = new PhantomWeightTable[NUM_REELS];
			for (int iReel = 0; iReel < NUM_REELS; iReel++)
			{
				pTables[iReel] = new PhantomWeightTable();
				for (int iStop = 0; iStop < strips[iReel].Length; iStop++)
				{
					pTables[iReel].Add(iStop, 1);
				}
			}
			return pTables;
		}

		/// <summary>
		/// Creating builds the set's strips from the math symbols' images; afterwards each spin puts
		/// them back as built, and a free spin may fill some reels with one symbol. The strips are
		/// changed in place, as the reels hold them.
		/// </summary>
		protected override void SetupReelStrips(bool bCreating, bool bFreeSpins)
		{
			int iSetID = bFreeSpins ? 1 : 0;
			if (bCreating)
			{
				int[][] strips = bFreeSpins ? FREE_STRIPS : MAIN_STRIPS;
				this.iReelProbs[iSetID] = new int[NUM_REELS][];
				this.iReelStripsAsBuilt[iSetID] = new int[NUM_REELS][];
				for (int iReel = 0; iReel < NUM_REELS; iReel++)
				{
					this.iReelProbs[iSetID][iReel] = new int[strips[iReel].Length];
					for (int iStop = 0; iStop < strips[iReel].Length; iStop++)
					{
						this.iReelProbs[iSetID][iReel][iStop] = this.symbolImageIndices[strips[iReel][iStop]];
					}
					this.iReelStripsAsBuilt[iSetID][iReel] = (int[])this.iReelProbs[iSetID][iReel].Clone();
				}
				return;
			}

			for (int iReel = 0; iReel < NUM_REELS; iReel++)
			{
				System.Array.Copy(this.iReelStripsAsBuilt[iSetID][iReel], this.iReelProbs[iSetID][iReel], this.iReelProbs[iSetID][iReel].Length);
			}

			if (bFreeSpins)
			{
				int binRep = this.pwtFreeSpinFullReelClump.GetRandomID();
				if (binRep != 0)
				{
					this.SetRandomClusterSymbol(true);
					this.SetFreeSpinFullReelClumps(this.iReelProbs[iSetID], binRep);
				}
			}
		}
	}
}
