/*
 * Turns a math loader's tables into CashSpin's random outcomes: reel stops, a set of three
 * money-bag prizes, and a wheel position with its value. InitMathVars copies the pick and wheel
 * values into fixed arrays, and InitWeightTables fetches the weight tables that pick indices into
 * them. The reel-prob methods store the "Main" strips for both reel sets, the base set at 0 and
 * free spins at 1.
 */
using RENNOTIA.Foundation.Slot.Hydra.Velranex.CashSpin;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.CashSpin
{
	public class CashSpinMathClass : PhantomMathModel
	{
		
		int[][] iPickemValues;
		int[] iWheelValues;

		PhantomWeightTable pwtPickemIndices;
		PhantomWeightTable pwtWheelIndices;
		PhantomWeightTable[][] pwtReelStopWeights;
		
		public CashSpinMathClass()
		{
			this.iReelProbs = new int[2][][];
			this.iReelProbsCopy = new int[2][][];
		}
		
		public override void InitMathVars()
		{
			base.InitMathVars();
			
			this.iPickemValues = new int[3][];
			PhantomArrayList<int>[] tempPickemValues = new PhantomArrayList<int>[3];
			for(int i=0; i < 3; i++)
			{
				// Rows are fixed at 16 entries. A "PickemValues" table with more entries would
				// overrun the row, and a shorter one leaves the remaining entries at zero.
				this.iPickemValues[i] = new int[16];
				string attribName = "PickemValues"+(i+1).ToString();
				tempPickemValues[i] = this.mathLoader.GetValueTable(attribName);
				for(int j=0; j < tempPickemValues[i].Size(); j++)
				{
					this.iPickemValues[i][j] = tempPickemValues[i].At(j);
				}
			}
			
			this.iWheelValues = new int[30];
			PhantomArrayList<int> tempWheelValues = this.mathLoader.GetValueTable("WheelIndexValues");
			for(int i=0; i < tempWheelValues.Size(); i++)
			{
				this.iWheelValues[i] = tempWheelValues.At(i);
			}
		}
		
		public override void InitWeightTables()
		{
			this.pwtPickemIndices = this.mathLoader.GetWeightTable("MoneyBagPickemValueWeights");
			this.pwtWheelIndices = this.mathLoader.GetWeightTable("WheelIndexWeightTable");
			
			// Both reel sets get the same five "MainWeightedReel" tables, one per reel.
			this.pwtReelStopWeights = new PhantomWeightTable[2][];
			for(int i=0; i < 2; i++)
			{
				this.pwtReelStopWeights[i] = new PhantomWeightTable[5];
				for(int j=0; j < 5; j++)
				{
					string attribName = "MainWeightedReel_" + (j+1).ToString();
					this.pwtReelStopWeights[i][j] = this.mathLoader.GetWeightTable(attribName);
				}
			}
		}
		
		protected override void CreateReelProbs()
		{
			base.CreateReelProbs();
			this.iReelProbs[0] = this.mathLoader.GetReelProbs("Main");
			this.iReelProbsCopy[0] = this.iReelProbs[0];
		}
		
		protected override void CreateFreeSpinReelProbs()
		{
			this.iReelProbs[1] = this.mathLoader.GetReelProbs("Main");
			this.iReelProbsCopy[1] = this.iReelProbs[1];
		}
		
		protected override void SetReelProbs( bool bDoingFreeSpins ) { }

		public override int GetNextReelStop( int iReelSetId, int iReel )
		{
			int iLength = this.iReelProbs[iReelSetId][iReel].Length;
			int iWeight = pwtReelStopWeights[iReelSetId][iReel].GetRandomID();
			int iOffset = 2;
			
			// Adding iLength keeps the sum non-negative before the modulo. With 40 stops, weight 0
			// gives (0 + 40 - 2) % 40 = 38, and weight 5 gives 3.
			return ((iWeight + iLength) - iOffset) % iLength;
		}
		
		public int[][] GetReelProbsForSet(int iReelSetID)
		{
			return this.iReelProbs[iReelSetID];
		}

		public int[] GetMoneyBagPrizes()
		{
			int idx = this.pwtPickemIndices.GetRandomID();
			// One weighted index picks the same column from all three rows, so the three prizes
			// always come as a matched set.
			int[] vals = {	this.iPickemValues[0][idx],
							this.iPickemValues[1][idx],
							this.iPickemValues[2][idx] };
			return vals;
		}
		
		public int GetWheelIndexToStopOn()
		{
			return (this.pwtWheelIndices.GetRandomID());
		}

		public int GetWheelValue(int iWheelIndex)
		{
			return this.iWheelValues[iWheelIndex];
		}
	}
}
