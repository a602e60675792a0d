/*
 * Gives reel stop positions for the main and free-spin reel sets by drawing from per-reel weight
 * tables. The constructor registers reel, free-spin and weight-table keys with the base model.
 * GetNextReelStop picks the table for the set and reel, draws an ID, and moves it two stops back
 * around the reel.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.PharaohsDreamHD
{
	public class PharaohsDreamHDMathModel : HydraPhantomMathModel
	{
		private const string CONST_STR_REEL_KEY_MAIN = "Main";

		private const string CONST_STR_REEL_KEY_FREE = "Free";

		private const string CONST_STR_NUM_FREE_SPINS = "NumFreeSpins";

		private string[] str_MainReelWeights = new string[5];

		private string[] str_FSReelWeights = new string[5];

		public PharaohsDreamHDMathModel()
		{
			str_MainReelWeights[0] = "MainReelStopWeightsR_1";
			str_MainReelWeights[1] = "MainReelStopWeightsR_2";
			str_MainReelWeights[2] = "MainReelStopWeightsR_3";
			str_MainReelWeights[3] = "MainReelStopWeightsR_4";
			str_MainReelWeights[4] = "MainReelStopWeightsR_5";
			str_FSReelWeights[0] = "FSReelStopWeightsR_1";
			str_FSReelWeights[1] = "FSReelStopWeightsR_2";
			str_FSReelWeights[2] = "FSReelStopWeightsR_3";
			str_FSReelWeights[3] = "FSReelStopWeightsR_4";
			str_FSReelWeights[4] = "FSReelStopWeightsR_5";
			sReelProbKeys.Add("Main");
			sReelProbKeys.Add("Free");
			sFSKeys.Add("NumFreeSpins");
			sFSKeys.Add("NumFreeSpins");
			// Weight keys go in interleaved: main reel 1, free reel 1, main reel 2, and so on up
			// to reel 5.
			for (int i = 0; i < str_MainReelWeights.Length; i++)
			{
				sWeightKeys.Add(str_MainReelWeights[i]);
				sWeightKeys.Add(str_FSReelWeights[i]);
			}
		}

		public override int GetNextReelStop(int iReelSetId, int iReel)
		{
			// The drawn ID is moved two stops back and wrapped. On a 30-stop reel, ID 5 gives 3
			// and ID 0 gives (0 - 2 + 30) % 30 = 28. Adding reelLength keeps the sum non-negative
			// for IDs of 0 or more on reels of at least two stops.
			int stopOffset = -2;
			string tableName = string.Empty;
			// iReel must lie in 0 to 4, the length of both weight-name arrays.
			switch (iReelSetId)
			{
			case 0:
				tableName = str_MainReelWeights[iReel];
				break;
			case 1:
				tableName = str_FSReelWeights[iReel];
				break;
			}
			int randomID = GetWeightTable(tableName).GetRandomID();
			int reelLength = GetReelProbsForSet(iReelSetId)[iReel].Length;
			return (randomID + stopOffset + reelLength) % reelLength;
		}
	}
}
