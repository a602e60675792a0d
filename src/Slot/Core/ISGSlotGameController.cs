using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// The component that runs a slot game on its object; the app hands it the interface the slot
	/// reports through.
	/// </summary>
	public interface ISGSlotGameController
	{
		ISGSlotGameInterface SlotInterface { get; set; }
	}
}
