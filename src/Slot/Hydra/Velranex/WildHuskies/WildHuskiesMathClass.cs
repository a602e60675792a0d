namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.WildHuskies 
{

    /// <summary>
    /// Math model implementation class for Wild Huskies
    /// </summary>
    public class WildHuskiesMathClass : PhantomMathModel
    {
        /// <summary>
        /// Number of reels in game.
        /// </summary>
        private const int NUM_REELS = 5;

        /// <summary>
        /// The number of pick bins for the picking game
        /// </summary>
        private const int NUM_PICK_BINS = 25;

        /// <summary>
        /// Number of picks available
        /// </summary>
        private const int NUM_PICKS = 3;

        /// <summary>
        /// Value defining a high enough randomization level
        /// </summary>
        private const int ENOUGH_ENTROPY = 20;

        /// <summary>
        /// Weight table used to choose which bin the prize list will be
        /// </summary>
        private PhantomWeightTable pwtPickemBinWeights;

        /// <summary>
        /// Array containing the prize lists for each of 25 bins
        /// </summary>
        private PhantomArrayList<int>[] palPickemBins;

        /// <summary>
        /// The max number of retriggers allowed
        /// </summary>
        private int iMaxRetriggers;

        /// <summary>
        /// The free spin multiplier
        /// </summary>
        private int iFSMultiplier;

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public WildHuskiesMathClass() : base()
        {
            // Index 0 holds the main reel set and 1 the free reel set, matching CreateReelProbs.
            this.iReelProbs = new int[2][][] { null, null };
            this.iReelProbsCopy = new int[2][][] { null, null };
            this.nFreeSpins = new int[NUM_REELS];
            this.nRetriggerFreeSpins = new int[NUM_REELS];
        }

        /// <summary>
        /// Initializes the value tables
        /// </summary>
        public override void InitValueTables()
        {
            iMaxRetriggers = this.mathLoader.GetValueTable("MaxRetriggers").At(0);
            iFSMultiplier = this.mathLoader.GetValueTable("FSMult").At(0);
            int i;
            for (i = 0; i < 5; i++)
			{
				// Only three bonus symbols give initial free spins; any other count from 0 to 4
				// gives none.
				this.nFreeSpins[i] = i == 3 ? this.mathLoader.GetValueTable("FreeSpins").At(0) : 0;
				// Retriggers award spins equal to the symbol count for 1 to 3 symbols, and none
				// for 0 or 4.
				if(0 < i && i < 4)
				{
					this.nRetriggerFreeSpins[i] = i;
				}
				else
				{
					this.nRetriggerFreeSpins[i] = 0;
				}
			}

			// Cycle through the every pick bin and load the prize list
			this.palPickemBins = new PhantomArrayList<int>[NUM_PICK_BINS];
			for (i = 0; i < NUM_PICK_BINS; i++)
			{
				this.palPickemBins[i] = new PhantomArrayList<int>();
				// Tables load as Pick_Bin_0 through Pick_Bin_24, replacing the empty list made
				// above.
				this.palPickemBins[i] = this.mathLoader.GetValueTable("Pick_Bin_" + i);
			}
        }

        /// <summary>
        /// Initializes the weight tables.
        /// </summary>
        public override void InitWeightTables()
        {
            this.pwtPickemBinWeights = new PhantomWeightTable();
            this.pwtPickemBinWeights = this.mathLoader.GetWeightTable("BinWeights");
        }

        /// <summary>
		/// Create a reel prob tables.
		/// </summary>
		protected override void CreateReelProbs()
		{
			string[] strReelSets = {"Main", "Free"};
            for(int j = 0; j < 2; j++)
            {
                this.iReelProbs[j] = mathLoader.GetReelProbs(strReelSets[j]);
                // A deep copy keeps the loaded weights so SetReelProbs can undo changes made to
                // iReelProbs.
                this.iReelProbsCopy[j] = new int[this.iReelProbs[j].Length][];
                for(int i = 0; i < this.iReelProbs[j].Length; i++)
                {
                    this.iReelProbsCopy[j][i] = new int[this.iReelProbs[j][i].Length];
                    for(int k = 0; k < this.iReelProbs[j][i].Length; k++)
                    {
                        this.iReelProbsCopy[j][i][k] = this.iReelProbs[j][i][k];
                    }	
                }	
            }		
		}

        /// <summary>
		/// Resets the reel probabilities to the original, ignoring any dynamic changes
		/// </summary>
		/// <param name="bDoingFreeSpins">if set to <c>true</c> doing free spins.</param>
		protected override void SetReelProbs(bool bDoingFreeSpins)
		{
			int iReelProbIndex = bDoingFreeSpins ? 1 : 0; 
			for (int i = 0; i < this.iReelProbsCopy[iReelProbIndex].Length; i++)
			{
				for (int j = 0; j < this.iReelProbsCopy[iReelProbIndex][i].Length; j++)
				{
					// Copies values into the existing arrays, so callers holding those arrays see
					// the reset.
					this.iReelProbs[iReelProbIndex][i][j] = this.iReelProbsCopy[iReelProbIndex][i][j];
				}
			}
		}

        /// <summary>
        /// Gets a list of prize values for the latest step of bonus game, randomly chosen
        /// </summary>
        public PhantomArrayList<int> GetPickemPrizeList()
        {
            // The bin list itself is returned and shuffled in place, so its order changes for
            // later calls too.
            PhantomArrayList<int> palPrizes = this.palPickemBins[this.pwtPickemBinWeights.GetRandomID()];
            for (int i = 0; i < ENOUGH_ENTROPY; i++)
            {
                palPrizes.Shuffle();
            }
            return palPrizes;
        }

        /// <summary>
		/// Gets the number of initial free spins.
		/// </summary>
		/// <returns>The number of initial free spins.</returns>
		/// <param name="nBonusSymbols">The number of bonus symbols.</param>
		public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
		{
			// A count of 5 or more, or below 0, is out of range and throws.
			return this.nFreeSpins[nBonusSymbols];
		}

        /// <summary>
		/// Gets the number of retrigger free spins.
		/// </summary>
		/// <returns>The number of retrigger free spins.</returns>
		/// <param name="nBonusSymbols">The number of bonus symbols.</param>
		public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
		{
			return this.nRetriggerFreeSpins[nBonusSymbols];
		}

        /// <summary>
        /// Gets the number of max retiggers possible
        /// </summary>
        public int GetMaxRetriggerSpins()
        {
            return iMaxRetriggers;
        }

        /// <summary>
        /// Gets the free spin multiplier
        /// </summary>
        public int GetFSMultiplier()
        {
            return iFSMultiplier;
        }

        /// <summary>
        /// Gets the set of reel sets register corresponding to the specified id
        /// </summary>
        /// <param name="iReelSetID">set id for reel prob sets.</param>
        public int[][] GetReelProbsForSet(int iReelSetID)
        {
            return this.iReelProbs[iReelSetID];
        }
    }
}
