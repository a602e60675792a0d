namespace RENNOTIA.Foundation.Slot.Hydra.Blade.ReelIntensity.HotMoltenMoney
{
	/// <summary>
	/// The dashboard pieces the game draws, named by what they show, as the dashboard's own ids
	/// (HydraDashboardEnums): the help button opens the paycharts, the backgrounds are dash
	/// elements and the meters are text fields.
	/// </summary>
	public static class DashboardDrawable
	{
		public const int HELP_BUTTON = HydraDashboardEnums.BUTTON_Paychart;

		public const int CREDIT_BACKGROUND = HydraDashboardEnums.DASH_BankrollMeter;
		public const int WIN_BACKGROUND = HydraDashboardEnums.DASH_WinMeter;
		public const int BET_BACKGROUND = HydraDashboardEnums.DASH_TotalBetMeter;
		public const int FREE_SPIN_NUMBER_BACKGROUND = HydraDashboardEnums.DASH_SpinsLeftMeter;

		public const int WIN_METER = HydraDashboardEnums.TEXT_WinAmount;
		public const int CREDIT_METER = HydraDashboardEnums.TEXT_Credits;
		public const int FREE_SPIN_NUMBER = HydraDashboardEnums.TEXT_FreeSpinsRemaining;
	}
}
