namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.InvadersPlanetMoolah
{
	// The game's bonus rounds, named for the stats; each is the cascading bonus type it runs as.
	public enum BonusIDs
	{
		invaders_from_planet_moolah_freespins_main = HydraCommonSlotEnums.BONUS_FREE_SPINS,
		invaders_from_planet_moolah_bigbonustrigger = HydraCommonSlotEnums.BONUS_TRANS_OUT,
		invaders_from_planet_moolah_freespins_retrigger = HydraCommonSlotEnums.BONUS_RETRIGGER,
		invaders_from_planet_moolah_bigwincelebration = HydraCascadingSlotGameEnums.BONUS_TALLY,
	}

	// The dashboard meters, elements and buttons the game activates, as the dashboard's own indices.
	public enum EDashBoardMeters
	{
		e_DashBoardMeter_Money_Bankroll = HydraDashboardEnums.TEXT_Credits,
		e_DashBoardMeter_Money_TotalBet = HydraDashboardEnums.TEXT_TotalBet,
		e_DashBoardMeter_100_FreeSpinsPlayed_Left = HydraDashboardEnums.TEXT_FreeSpinsRemaining,
	}

	public enum EDashBoardElements
	{
		e_DashBoardElement_CreditsMeter = HydraDashboardEnums.DASH_BankrollMeter,
		e_DashBoardElement_TotalBetThisRound = HydraDashboardEnums.DASH_TotalBetMeter,
		e_DashBoardElement_BetResultMeter = HydraDashboardEnums.DASH_WinMeter,
		e_DashBoardElement_FreeSpins_Left = HydraDashboardEnums.DASH_SpinsLeftMeter,
	}

	public enum EDashBoardButtons
	{
		e_DashBoardButton_Help = HydraDashboardEnums.BUTTON_Paychart,
	}
}
