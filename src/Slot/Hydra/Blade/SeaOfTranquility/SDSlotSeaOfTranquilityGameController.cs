/*
 * Unity component that ties the generic slot game controller to SeaOfTranquilitySlotGame, which
 * the attribute requires on the same GameObject.
 */
using RENNOTIA.Foundation.Slot.Hydra;
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.Blade.SeaOfTranquility;


namespace RENNOTIA.Foundation.Slot.Hydra.Blade.SeaOfTranquility
{
	[RequireComponent(typeof(SeaOfTranquilitySlotGame))]
	public class SDSlotSeaOfTranquilityGameController : SGSlotGameController<SeaOfTranquilitySlotGame>
	{
	}
}
