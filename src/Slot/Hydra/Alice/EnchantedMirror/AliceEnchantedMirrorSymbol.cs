namespace RENNOTIA.Foundation.Slot.Hydra.Alice.EnchantedMirror
{
	/// <summary>
	/// The card turns of the mirror bonus, the index of the asset map's card turn and card flag
	/// animations: the higher card dropping or disappearing, the lower card dropping or
	/// disappearing. The values are made for this build (0 to 3, as the asset map's arrays ask).
	/// </summary>
	public enum Symbol
	{
		HOR = 0,
		HIR = 1,
		LOR = 2,
		LIR = 3
	}
}
