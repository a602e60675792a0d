namespace RENNOTIA.Foundation.Slot.Hydra.SpeedSpins
{
	/// <summary>
	/// Reel set ids: the two master sets come first, in the order the games build them (base game,
	/// then free spins); then each master's mini sets, one per reel layout, the reverse helm last.
	/// The values are made for this build.
	/// </summary>
	public enum HydraSpeedSpinsReelSetIDIndices
	{
		SET_ID_BASE_GAME_MASTER_SET = 0,
		SET_ID_FS_MASTER_SET,
		SET_ID_FIRST_LINE,
		SET_ID_SECOND_LINE,
		SET_ID_THIRD_LINE,
		SET_ID_HYDRA_LINE,
		SET_ID_REVERSE_HELM,
		SET_ID_FS_FIRST_LINE,
		SET_ID_FS_SECOND_LINE,
		SET_ID_FS_THIRD_LINE,
		SET_ID_FS_HYDRA_LINE,
		SET_ID_FS_REVERSE_HELM
	}

	/// <summary>
	/// Index of a mini set within its master set, in the order the spin reaches them.
	/// </summary>
	public enum HydraSpeedSpinsReelSetIndices
	{
		SET_FIRST_LINE = 0,
		SET_SECOND_LINE,
		SET_THIRD_LINE,
		SET_HYDRA_LINE,
		SET_REVERSE_HELM,
		SET_COUNT
	}

	/// <summary>
	/// Bonus task ids of the speed spins family; the values are made for this build.
	/// </summary>
	public enum HydraSpeedSpinsBonusIDIndices
	{
		INFO_FS_TRANS_IN_A = 92,
		INFO_FS_TRANS_IN_B,
		INFO_FS_TRANS_OUT,
		INFO_FS_RETRIGGER,
		INFO_JACKPOT_LANDING
	}

	/// <summary>
	/// Places in the speed spins screen coordinates (SpeedSpinBaseScreenCoords). The reels of the
	/// first layout are the asset map's places 15 to 24 and the frame places follow Pride and Prey's; the
	/// other values are made for this build.
	/// </summary>
	public static class SSClipRectIndices
	{
		public const int CLIP_RECT_DASH_CREDIT_METER = 1;
		public const int CLIP_RECT_DASH_CREDIT_FONT_SPOT = 2;
		public const int CLIP_RECT_DASH_TOTAL_BET_METER = 3;
		public const int CLIP_RECT_DASH_WIN_METER = 4;
		public const int CLIP_RECT_DASH_WIN_FONT_SPOT = 5;
		public const int CLIP_RECT_DASH_FREE_SPINS_REMAINING_METER = 6;
		public const int CLIP_RECT_DASH_REMAINING_FONT_SPOT = 7;
		public const int CLIP_RECT_DASH_HELP_BUTTON = 8;
		public const int CLIP_RECT_CELEBRATIONS_WIN_AMOUNT = 10;
		public const int CLIP_RECT_BS_REELS_FRAME = 12;
		public const int CLIP_RECT_BS_REELS_SKINNY_FRAME_ARROW = 111;
		public const int CLIP_RECT_BS_ARROW_POSITIONS = 25;
		public const int CLIP_RECT_FS_ARROW_POSITIONS = 26;
		public const int CLIP_RECT_REELS_1 = 15;
		public const int CLIP_RECT_REELS_2 = 16;
		public const int CLIP_RECT_REELS_3 = 17;
		public const int CLIP_RECT_REELS_4 = 18;
		public const int CLIP_RECT_REELS_5 = 19;
		public const int CLIP_RECT_REELS_6 = 20;
		public const int CLIP_RECT_REELS_7 = 21;
		public const int CLIP_RECT_REELS_8 = 22;
		public const int CLIP_RECT_REELS_9 = 23;
		public const int CLIP_RECT_REELS_10 = 24;
		public const int CLIP_RECT_SKINNY_FRAME_POSITIONS_TOP_1 = 28;
		public const int CLIP_RECT_SKINNY_FRAME_POSITIONS_BOTTOM_1 = 27;
	}
	/// <summary>
	/// The free spins bonus task id of the family (made for this build, below the other bonus ids).
	/// </summary>
	public enum HydraSpeedSpinsFreeSpinIDIndices
	{
		BONUS_ID_FREE_SPINS = 91
	}

	/// <summary>
	/// The dashboard modes, buttons and elements the family's dashboard names, as the dashboard
	/// numbers them (HydraDashboardEnums); the help button is shown in normal play.
	/// </summary>
	public enum Playmode
	{
		BASEGAME = HydraDashboardEnums.MODE_Normal,
		FREESPINS = HydraDashboardEnums.MODE_Free,
		INGAME = HydraDashboardEnums.MODE_Normal
	}

	public enum DashButtonIndex
	{
		DASH_BUTTON_HELP = HydraDashboardEnums.BUTTON_Paychart
	}

	public enum DashElementID
	{
		DASH_ELEMENT_TOTALBET = HydraDashboardEnums.DASH_TotalBetMeter,
		DASH_ELEMENT_SPINSREMAINING = HydraDashboardEnums.DASH_SpinsLeftMeter,
		DASH_ELEMENT_BANKROLL = HydraDashboardEnums.DASH_BankrollMeter,
		DASH_ELEMENT_LASTWIN = HydraDashboardEnums.DASH_WinMeter
	}
}
