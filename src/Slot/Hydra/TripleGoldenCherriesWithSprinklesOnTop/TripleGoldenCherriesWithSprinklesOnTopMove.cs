/*
 * Holds one roll's result: spaces, prize, continue flag, trail number.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.TripleGoldenCherriesWithSprinklesOnTop
{
	public class TripleGoldenCherriesWithSprinklesOnTopMove
	{
		public int spaces = 0;
		public int prize = 0;
		public bool continueChoice;
		public int trailChoice = 0;
	}
}
