/*
 * Generic slot game controller typed to AliceEnchantedMirrorSlotGame, which Unity requires on the
 * same GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra.Alice.EnchantedMirror
{
	[RequireComponent(typeof(AliceEnchantedMirrorSlotGame))]
	public class SDSlotAliceEnchantedMirrorGameController : SGSlotGameController<AliceEnchantedMirrorSlotGame>
	{

	}
}
