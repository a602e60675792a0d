using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.QuickHitProBGFGF
{
	/// <summary>
	/// Math model: the four reel sets (0 main, 1 multiplier free spins, 2 fever, 3 locking), each
	/// set's scatter pays, the free spin count and the pick bonus's draw of prizes.
	/// </summary>
	public class QuickHitProBGFGFMathModel : HydraPhantomMathModel
	{
		private const string SCATTER_PAYS = "ScatterPays_";
		private const string PICKEM_PRIZE_COUNTS = "PickemPrizes";
		private const string FREE_GAME_COUNT = "FreeGameCount";
		private const int PRIZE_COUNT = 4;
		private const int PICKS_TO_WIN = 3;

		private string[] sReelSets = new string[]
		{
			"Main",
			"Free",
			"Fever",
			"Locking"
		};

		public QuickHitProBGFGFMathModel()
		{
			foreach (string reelSet in sReelSets)
			{
				sReelProbKeys.Add(reelSet);
				sValueKeys.Add(SCATTER_PAYS + reelSet);
			}
			sValueKeys.Add(PICKEM_PRIZE_COUNTS);
			// The same counts serve the trigger and the retrigger.
			sFSKeys.Add(FREE_GAME_COUNT);
			sFSKeys.Add(FREE_GAME_COUNT);
		}

		public int[] GetScatterPay(int iReelSetId)
		{
			return GetArrayList(SCATTER_PAYS + sReelSets[iReelSetId]).ToArray();
		}

		/// <summary>
		/// Draws the pool (prize i as often as entry i of PickemPrizes) in a random order until one
		/// prize has been drawn three times. The drawn prizes are returned in order, so the last one
		/// is the round won: 0 2x, 1 3x, 2 locking wilds, 3 fever.
		/// </summary>
		public PhantomArrayList<int> GetPickemPrizeList()
		{
			List<int> pool = new List<int>();
			for (int prize = 0; prize < PRIZE_COUNT; prize++)
			{
				for (int count = 0; count < GetArrayListValueAt(PICKEM_PRIZE_COUNTS, prize); count++)
				{
					pool.Add(prize);
				}
			}

			int[] drawnCounts = new int[PRIZE_COUNT];
			PhantomArrayList<int> prizes = new PhantomArrayList<int>();
			while (pool.Count > 0)
			{
				int index = UnityEngine.Random.Range(0, pool.Count);
				int prize = pool[index];
				pool.RemoveAt(index);
				prizes.Add(prize);
				if (++drawnCounts[prize] == PICKS_TO_WIN)
				{
					break;
				}
			}
			return prizes;
		}
	}
}
