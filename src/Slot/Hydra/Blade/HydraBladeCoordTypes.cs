namespace RENNOTIA.Foundation.Slot.Hydra.Blade
{
	/// <summary>
	/// The Blade coordinate list's entries by what a game puts in them; the values are the family's
	/// HydraBladeSlotGameEnums.COORDS_BLADE_* indices.
	/// </summary>
	public enum COORD_TYPES_BLADE
	{
		REEL_FRAME = HydraBladeSlotGameEnums.COORDS_BLADE_REELPLATE_MAX,
		GLOBAL_REEL_CENTER = HydraBladeSlotGameEnums.COORDS_BLADE_REELPLATE_MIN,
		WINSTACK_READOUT = HydraBladeSlotGameEnums.COORDS_BLADE_WINSTACK_PANEL,
		PANEL_LEFT = HydraBladeSlotGameEnums.COORDS_BLADE_LEFT_LINE_PANEL,
		PANEL_RIGHT = HydraBladeSlotGameEnums.COORDS_BLADE_RIGHT_LINE_PANEL,
		METER_BANKROLL_AREA = HydraBladeSlotGameEnums.COORDS_BLADE_CREDITS_METER_BACKGROUND,
		METER_BANKROLL_FONTRECT = HydraBladeSlotGameEnums.COORDS_BLADE_CREDITS_METER_TEXT,
		METER_TOTALBET_AREA = HydraBladeSlotGameEnums.COORDS_BLADE_TOTAL_BET_BACKGROUND,
		METER_TOTALBET_FONTRECT = HydraBladeSlotGameEnums.COORDS_BLADE_TOTAL_BET_TEXT,
		METER_WIN_FONTRECT = HydraBladeSlotGameEnums.COORDS_BLADE_WIN_METER_TEXT,
		BUTTON_HELP = HydraBladeSlotGameEnums.COORDS_BLADE_HELP_MENU_BUTTON,
		GG_PAYS_TEXT_AREA = HydraBladeSlotGameEnums.COORDS_BLADE_WINSTACK_PAYS,
		GG_READOUT_WINPAY_TEXT = HydraBladeSlotGameEnums.COORDS_BLADE_WINSTACK_PAY_FONT,
		BUTTON_DENOM = HydraBladeSlotGameEnums.COORDS_BLADE_DENOM_BUTTON,
		PANEL_FREE_SPINS_TEXT = HydraBladeSlotGameEnums.COORDS_BLADE_WINSTACK_MINIREEL_TEXT,
	}

	/// <summary>
	/// The Hydra base coordinate list's entries (HydraReelSlotGame.COORDS_HYDRA_REELPLATE and
	/// COORDS_HYDRA_DASHBOARD_MESSAGE_MAIN).
	/// </summary>
	public enum COORD_TYPES_BASE
	{
		REEL_PLATE = 0,
		DASHBOARD_MSG = 1,
	}

	/// <summary>
	/// The paychart coordinate list's entries, in the order HydraReelSlotGame activates the
	/// navigation buttons: previous, return to game, next. Closing the paychart returns to the game.
	/// </summary>
	public enum COORD_TYPES_PAYCHART
	{
		BACK_BUTTON_CLICKRECT = 0,
		RETURN_BUTTON_CLICKRECT = 1,
		CLOSE_BUTTON_CLICKRECT = 1,
		NEXT_BUTTON_CLICKRECT = 2,
	}

	/// <summary>
	/// Dashboard layers (HydraDashboardEnums.MODE_*) and the elements a Blade game activates on them.
	/// </summary>
	public enum DASHBOARD_ELEMENTS
	{
		LAYER_NORMALGAME = HydraDashboardEnums.MODE_Normal,
		LAYER_FREESPINSGAME = HydraDashboardEnums.MODE_Free,
		ID_BUTTON_HELP = HydraDashboardEnums.BUTTON_Paychart,
		ID_BUTTON_DENOM = HydraDashboardEnums.BUTTON_DenomChange,
		ID_METER_FREESPINS = HydraDashboardEnums.TEXT_FreeSpinsRemaining,
		ID_BUTTON_FREESPINS = HydraDashboardEnums.DASH_SpinsLeftMeter,
	}
}

namespace RENNOTIA.Foundation.Slot.Hydra
{
	/// <summary>
	/// The paychart navigation button spots, as HydraPaychart.ActivateNavigationButton numbers
	/// them: previous page, close (return to game), next page.
	/// </summary>
	public enum NAV_BUTTON_SPOTS
	{
		BACK = 0,
		CLOSE = 1,
		FORWARD = 2,
	}
}
