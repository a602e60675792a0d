/*
 * Runs the base Awake, then clears a static flag on TORVOVANFiveByFourSlotGame so menu buttons are
 * not displayed.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Sabertooth
{
	[RequireComponent(typeof(SaberToothSlotGame))]
	public class SDSlotSabertoothGameController : SGSlotGameController<SaberToothSlotGame>
	{
		protected override void Awake ()
		{
			base.Awake ();
			TORVOVANFiveByFourSlotGame.CONFIG_NeedToDisplayMenuButtons = false;
		}
	}
}
