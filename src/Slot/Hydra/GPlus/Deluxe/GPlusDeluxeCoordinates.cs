namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe
{
	/// <summary>
	/// Lines of the G+ Deluxe coordinates file (GPlusDeluxe_UNITY), read through
	/// HydraGPlusDeluxeAssetMap.cl_GPlusDeluxeCoords by index: the reels, the win meter text, the
	/// tally text and the help page buttons.
	/// </summary>
	public enum GPlusDeluxeCoordinates
	{
		PAYGLASS				= 0,
		REELS					= 1,
		REEL_0					= 2,
		REEL_1					= 3,
		REEL_2					= 4,
		REEL_3					= 5,
		REEL_4					= 6,
		BIGWIN_TEXT_NUMBER		= 10,
		TALLY_TEXT				= 36,
		HELP_RETURN				= 46,
		HELP_NEXT				= 47,
		HELP_PREVIOUS			= 48,
		COUNT					= 49,
	}

	/// <summary>
	/// The help page buttons, in the order HydraPaychart.ActivateNavigationButton takes them.
	/// </summary>
	public enum HELP_NAVIGATION_BUTTON_IDS
	{
		PREVIOUS				= 0,
		RETURNTOGAME			= 1,
		NEXT					= 2,
	}

	/// <summary>
	/// Layout helpers of the G+ Deluxe games, whose coordinates are laid out on a screen 720 high.
	/// </summary>
	public static class utils
	{
		/// <summary>
		/// A height in pixels of the 720-high layout, as a fraction of the screen height.
		/// </summary>
		public static float Base720ConvertHeight(float fHeight)
		{
			return fHeight / 720.0f;
		}
	}
}
