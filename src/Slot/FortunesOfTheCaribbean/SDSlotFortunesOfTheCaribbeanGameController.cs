/*
 * Configures the slot game when the component wakes by running base setup, then setting two static
 * flags and installing a fixed math model.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.FortunesOfTheCaribbean
{
	[RequireComponent(typeof(FortunesOfTheCaribbeanSlotGame))]
	public class SDSlotFortunesOfTheCaribbeanGameController : SGSlotGameController<FortunesOfTheCaribbeanSlotGame>
	{
		protected override void Awake()
		{
			// Base setup runs first, so the assignments below win over any values it writes to the
			// same fields.
			base.Awake();
			TORVOVANMoneyBurstSlotGame.CONFIG_usingJpscFormat = true;
			FortunesOfTheCaribbeanSlotGame.drawReelplateMeters = false;
			Slot.mathModel = new FortunesOfTheCaribbeanMathTorvovan92Percent();
		}
	}
}
