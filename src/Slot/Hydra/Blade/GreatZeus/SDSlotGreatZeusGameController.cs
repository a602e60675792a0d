/*
 * Unity controller that requires a GreatZeusSlotGame component and, after the base Awake, gives
 * its slot a GreatZeus96Percent math model.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Blade.GreatZeus
{
	[UnityEngine.RequireComponent(typeof(GreatZeusSlotGame))]
	public class SDSlotGreatZeusGameController : SGSlotGameController<GreatZeusSlotGame>
	{
		protected override void Awake()
		{
			base.Awake();
			this.Slot.mathModel = new GreatZeus96Percent();
		}
	}
}
