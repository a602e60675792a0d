/*
 * Holds the reel strip data for the main and free-spin reel sets. Each set is loaded from the math
 * data, with a deep copy kept beside it so SetReelProbs can restore the set after in-place edits.
 * The class also fills the game's pay table and maps bonus symbol counts to starting free spins.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Blade.GreatZeus
{
	public class GreatZeusMathClass : HydraBladeMathClass
	{
		protected PhantomWeightTable pwtAwardMysteryPay;

		public GreatZeusMathClass()
		{
			// Index 0 is the main set and index 1 the free set, as in REELSET_MAIN and
			// REELSET_FREE.
			this.iReelProbs = new int[2][][];
			this.iReelProbsCopy = new int[2][][];
		}

		protected override void CreateReelProbs()
		{
			this.iReelProbs[0] = this.mathLoader.GetReelProbs("Main");
			// The copy is made element by element, so later changes to iReelProbs leave it intact.
			this.iReelProbsCopy[0] = new int[this.iReelProbs[0].Length][];
			for (int i = 0; i < this.iReelProbs[0].Length; i++)
			{
				this.iReelProbsCopy[0][i] = new int[this.iReelProbs[0][i].Length];
				for (int j = 0; j < this.iReelProbs[0][i].Length; j++)
					this.iReelProbsCopy[0][i][j] = this.iReelProbs[0][i][j];
			}
		}

		protected override void CreateFreeSpinReelProbs()
		{
			this.iReelProbs[1] = this.mathLoader.GetReelProbs("Free");
			this.iReelProbsCopy[1] = new int[this.iReelProbs[1].Length][];
			for (int i = 0; i < this.iReelProbs[1].Length; i++)
			{
				this.iReelProbsCopy[1][i] = new int[this.iReelProbs[1][i].Length];
				for (int j = 0; j < this.iReelProbs[1][i].Length; j++)
					this.iReelProbsCopy[1][i][j] = this.iReelProbs[1][i][j];
			}
		}

		protected override void SetReelProbs(bool bDoingFreeSpins)
		{
			int num;

			if (bDoingFreeSpins)
				num = 1;
			else
				num = 0;

			// Writes the copy back over the live arrays of the chosen set only.
			for (int i = 0; i < this.iReelProbs[num].Length; i++)
				for (int j = 0; j < this.iReelProbs[num][i].Length; j++)
					this.iReelProbs[num][i][j] = this.iReelProbsCopy[num][i][j];
		}


		public override void InitSymbolPays(int[][] slotGameSymbolPays)
		{
			int[][] symbolPayArray = this.mathLoader.GetSymbolPayArray(0);
		
			for (int i = 0; i < GreatZeusSlotEnums.SYMBOL_COUNT; i++)
				this.AddSymbolPay(i, symbolPayArray[i]);
		
			for (int j = 0; j < MAX_SYMBOL_COUNT; j++)
				for (int k = 0; k < this.m_iNumberOfReels; k++)
					slotGameSymbolPays[j][k] = this.GetSymbolPay(j, k);
		}

		public void ChangeFSZeusSymbolsOnReels(int[][] iCurrentReelPositions, int reel, int row)
		{
			int num = 0;
			// The stop wraps around the strip: stop 30 with row 2 on a 31-long strip gives 32 % 31
			// = 1.
			int number = (iCurrentReelPositions[reel][num] + row) % this.iReelProbs[1][reel].Length;
			this.ChangeSymbolOnReelAtStop(1, reel, number, GreatZeusSlotEnums.SYMBOL_FS_ZEUS);
		}

		public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
		{
			// 3 bonus symbols give 10 spins, 4 give 15 and 5 give 25; any other count returns -1.
			switch (nBonusSymbols)
			{
				case 3:
					return 10;
				case 4:
					return 15;
				case 5:
					return 25;
				default:
					return -1;
			}
		}
	}
}
