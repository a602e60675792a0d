namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.InvadersPlanetMoolah
{
	/// <summary>
	/// The game's math. The reel strips, pays and odds are made for this build: symbols 0 (wild)
	/// to 8 on plain strips, pays for 3 to 5 of a kind per credit bet per line, the any-pay group
	/// (4 to 8) paying below its lowest member.
	/// </summary>
	public class InvadersPlanetMoolah96Percent : InvadersPlanetMoolahMathClass
	{
		private static readonly int[][] iStrips =
		{
			new int[] {1, 4, 7, 2, 5, 8, 0, 3, 6, 4, 1, 7, 5, 2, 8, 6, 3, 4, 5, 6},
			new int[] {2, 5, 8, 3, 6, 0, 4, 7, 1, 5, 2, 8, 6, 3, 7, 4, 1, 5, 6, 7},
			new int[] {3, 6, 0, 4, 7, 1, 5, 8, 2, 6, 3, 0, 7, 4, 1, 5, 8, 6, 7, 8},
			new int[] {4, 7, 1, 5, 8, 2, 6, 0, 3, 7, 4, 1, 8, 5, 2, 6, 3, 7, 8, 4},
			new int[] {5, 8, 2, 6, 0, 3, 7, 1, 4, 8, 5, 2, 6, 3, 0, 7, 4, 8, 5, 6},
		};

		// Pays by symbol for 1 to 5 of a kind.
		private static readonly int[][] iPays =
		{
			new int[] {0, 0, 50, 200, 1000},
			new int[] {0, 0, 40, 150, 500},
			new int[] {0, 0, 30, 100, 300},
			new int[] {0, 0, 25, 75, 200},
			new int[] {0, 0, 15, 40, 100},
			new int[] {0, 0, 10, 30, 80},
			new int[] {0, 0, 8, 25, 60},
			new int[] {0, 0, 6, 20, 50},
			new int[] {0, 0, 5, 15, 40},
		};

		private static readonly int[] iAnyPay = {0, 0, 3, 10, 25};

		public override void InitSymbolPays(int[][] slotGameSymbolPays)
		{
			for (int i = 0; i < iPays.Length && i < slotGameSymbolPays.Length; i++)
			{
				System.Array.Copy(iPays[i], slotGameSymbolPays[i], System.Math.Min(iPays[i].Length, slotGameSymbolPays[i].Length));
			}
		}

		// Both reel sets (base and free spins) spin the same strips.
		public int[][] GetReelProbsForSet(int iReelSetID)
		{
			return iStrips;
		}

		public int[] GetAnySymbolPay(int iSymbol)
		{
			return iAnyPay;
		}

		public int GetNumberOfRandomlyTriggeredFreeSpins()
		{
			return 8;
		}

		// One reel in 50 turns wild.
		public override bool GetShouldWeDoFullReelWild(int iReelSetID, int iReel)
		{
			return UnityEngine.Random.Range(0, 50) == 0;
		}

		// One losing spin in 100 starts the random free spins.
		public override bool GetShouldWeDoRandomFreeSpins()
		{
			return UnityEngine.Random.Range(0, 100) == 0;
		}
	}
}
