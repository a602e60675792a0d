namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe
{
	public abstract class HydraGPlusDeluxeSlotGame : HydraGPlusSlotGame
	{
	}
}
