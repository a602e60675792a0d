/*
 * Runs the base Awake, sets the static touch-to-start flag, then replaces the slot's math model
 * with a new NordicSpirit96Percent.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.NordicSpirit
{
	[RequireComponent(typeof(NordicSpiritSlotGame))]
	public class SDSlotNordicSpiritGameController : SGSlotGameController<NordicSpiritSlotGame>
	{
		protected override void Awake()
		{
			base.Awake();
			
			WMSGPlusDeluxeSlotGame.CONFIG_UseTouchToStart = true;

            this.Slot.mathModel = new NordicSpirit96Percent();			
		}
	}
}
