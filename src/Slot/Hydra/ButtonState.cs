namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// Index of a button's texture for each of its states, in the four-texture arrays the asset
	/// maps fill and HydraPaychart.ActivateNavigationButton reads (0 is the button at rest).
	/// </summary>
	public enum ButtonState
	{
		MOUSE_OVER = 1,
		CLICK = 2,
		UNCLICKABLE = 3
	}
}
