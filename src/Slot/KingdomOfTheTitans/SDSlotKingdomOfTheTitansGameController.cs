/*
 * On wake, runs base setup, then turns on the JPSC format flag and installs a fixed math model on
 * the slot.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.KingdomOfTheTitans
{
	[RequireComponent(typeof(KingdomOfTheTitansSlotGame))]
	public class SDSlotKingdomOfTheTitansGameController : SGSlotGameController<KingdomOfTheTitansSlotGame>
	{
		protected override void Awake()
		{
			base.Awake();
			// The flag is static, so setting it here applies to every KingdomOfTheTitansSlotGame,
			// not just this one.
			KingdomOfTheTitansSlotGame.usingJPSCFormat = true;
			Slot.mathModel = new KingdomOfTheTitansMathTorvovan96Percent();
		}
	}
}
