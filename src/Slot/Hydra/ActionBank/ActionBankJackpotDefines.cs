namespace RENNOTIA.Foundation.Slot.Hydra.ActionBank
{
	/// <summary>
	/// The layers of the jackpot pick's compositions that particle sprites replace. The layer
	/// numbers are made for this build.
	/// </summary>
	public class ActionBankJackpotDefines
	{
		/// <summary>
		/// The tick box's sparkles, on its left and right.
		/// </summary>
		public const int TICK_LAYER_ID_LEFT_SPARKLE = 0;
		public const int TICK_LAYER_ID_RIGHT_SPARKLE = 1;

		/// <summary>
		/// One anticipation and two winner sparkle layers a jackpot level in the win stack.
		/// </summary>
		public const int TOTAL_WINSTACK_PARTICLE_LAYERS = 5;

		/// <summary>
		/// The particle layer of a button's reveal composition.
		/// </summary>
		public const int BUTTON_REVEAL_AE_PARTICLE_LAYER = 0;
	}

	/// <summary>
	/// The jackpot pick's buttons and its rule: picking goes on until one level has three ticks.
	/// </summary>
	public class ActionBankJackpotObjects
	{
		public const int TOTAL_PRIZE_BUTTONS = HydraPickemBasePlayscreenView.TOTAL_PRIZE_BUTTONS;

		/// <summary>
		/// A button not picked yet.
		/// </summary>
		public const int NO_PRIZE_ID = -1;

		public const int MAX_JACKPOT_TICKS = 3;

		/// <summary>
		/// At the second tick of a level its win stack anticipation shows.
		/// </summary>
		public const int REFRESH_ANTICIPATION_JACKPOT_TICKS = 2;

		/// <summary>
		/// How long the picks not won stay shown before the pick ends.
		/// </summary>
		public const float LOST_PRIZES_PAUSE_DURATION_MS = 2000.0f;
	}
}
