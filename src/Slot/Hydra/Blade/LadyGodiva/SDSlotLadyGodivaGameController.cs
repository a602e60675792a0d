/*
 * Unity component that requires a LadyGodivaSlotGame on the same object and, after the base Awake,
 * gives its slot a LadyGodivaMathClass math model.
 */
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.Blade.LadyGodiva;

namespace RENNOTIA.Foundation.Slot.Hydra.Blade.LadyGodiva
{
	[UnityEngine.RequireComponent(typeof(LadyGodivaSlotGame))]
	public class SDSlotLadyGodivaGameController : SGSlotGameController<LadyGodivaSlotGame>
	{
		protected override void Awake()
		{
			base.Awake();
			this.Slot.mathModel = new LadyGodivaMathClass();
		}
	}
}
