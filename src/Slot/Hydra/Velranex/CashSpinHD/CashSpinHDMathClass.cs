/*
 * Supplies the game's random outcomes from tables in the math loader: reel stops drawn from
 * per-reel weight tables, three money-bag prizes drawn together, and a wheel stop index with its
 * value. InitMathVars and InitWeightTables copy the value and weight tables into arrays that the
 * getters then index.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.CashSpinHD
{
	public class CashSpinHDMathClass : PhantomMathModel
	{
		private int[][] iPickemValues;

		private int[] iWheelValues;

		private PhantomWeightTable pwtPickemIndices;

		private PhantomWeightTable pwtWheelIndices;

		private PhantomWeightTable[][] pwtReelStopWeights;

		public CashSpinHDMathClass()
			: base()
		{
			iReelProbs = new int[2][][];
			iReelProbsCopy = new int[2][][];
		}

		public override void InitMathVars()
		{
			base.InitMathVars();
			iPickemValues = new int[3][];
			PhantomArrayList<int>[] valueTables = new PhantomArrayList<int>[3];
			for (int i = 0; i < 3; i++)
			{
				// The arrays are fixed at 16 and 30 slots. A table longer than that would overflow
				// them, and a shorter one leaves trailing zeros.
				iPickemValues[i] = new int[16];
				string sValueTableName = "PickemValues" + (i + 1).ToString();
				valueTables[i] = mathLoader.GetValueTable(sValueTableName);
				for (int j = 0; j < valueTables[i].Size(); j++)
				{
					iPickemValues[i][j] = valueTables[i].At(j);
				}
			}
			iWheelValues = new int[30];
			PhantomArrayList<int> valueTable = mathLoader.GetValueTable("WheelIndexValues");
			for (int k = 0; k < valueTable.Size(); k++)
			{
				iWheelValues[k] = valueTable.At(k);
			}
		}

		public override void InitWeightTables()
		{
			string sTableName = string.Empty;
			pwtPickemIndices = mathLoader.GetWeightTable("MoneyBagPickemValueWeights");
			pwtWheelIndices = mathLoader.GetWeightTable("WheelIndexWeightTable");
			pwtReelStopWeights = new PhantomWeightTable[2][];
			// Both reel sets get the same five tables, "MainWeightedReel_1" to
			// "MainWeightedReel_5".
			for (int i = 0; i < 2; i++)
			{
				pwtReelStopWeights[i] = new PhantomWeightTable[5];
				for (int j = 0; j < 5; j++)
				{
					sTableName = "MainWeightedReel_" + (j + 1).ToString();
					pwtReelStopWeights[i][j] = mathLoader.GetWeightTable(sTableName);
				}
			}
		}

		protected override void CreateReelProbs()
		{
			base.CreateReelProbs();
			iReelProbs[0] = mathLoader.GetReelProbs("Main");
			iReelProbsCopy[0] = iReelProbs[0];
		}

		protected override void CreateFreeSpinReelProbs()
		{
			iReelProbs[1] = mathLoader.GetReelProbs("Main");
			iReelProbsCopy[1] = iReelProbs[1];
		}

		protected override void SetReelProbs(bool bDoingFreeSpins)
		{
		}

		public override int GetNextReelStop(int iReelSetId, int iReel)
		{
			int iStripLength = iReelProbs[iReelSetId][iReel].Length;
			int randomID = pwtReelStopWeights[iReelSetId][iReel].GetRandomID();
			// The stop lies two positions before the weighted ID and wraps around the strip. With
			// a strip length of 20, ID 5 gives 3 and ID 0 gives 18.
			int iOffset = 2;
			return (randomID + iStripLength - iOffset) % iStripLength;
		}

		public int[][] GetReelProbsForSet(int iReelSetID)
		{
			return iReelProbs[iReelSetID];
		}

		public int[] GetMoneyBagPrizes()
		{
			// One ID picks the same row from all three pickem tables, so the three prizes stay
			// linked.
			int randomID = pwtPickemIndices.GetRandomID();
			return new int[3]
			{
				iPickemValues[0][randomID],
				iPickemValues[1][randomID],
				iPickemValues[2][randomID]
			};
		}

		public int GetWheelIndexToStopOn()
		{
			return pwtWheelIndices.GetRandomID();
		}

		public int GetWheelValue(int iWheelIndex)
		{
			return iWheelValues[iWheelIndex];
		}
	}
}
