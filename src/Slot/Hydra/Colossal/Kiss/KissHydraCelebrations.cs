namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Kiss
{
	/// <summary>
	/// Kiss's celebrations: the colossal family's, with the big, super and mega win plates, and
	/// two listeners told when a big win celebration starts and stops (the logo's flames and
	/// speakers follow them).
	/// </summary>
	public class KissHydraCelebrations : HydraColossalSlotCelebrations
	{
		public delegate void CelebrationDelegate();

		private CelebrationDelegate pDelegate_Started;
		private CelebrationDelegate pDelegate_Stopped;
		private bool bCelebrating;

		public KissHydraCelebrations(bool showingCash) : base(showingCash, false)
		{
		}

		public void SetCelebrationStartedAndStoppedDelegates(CelebrationDelegate pStarted, CelebrationDelegate pStopped)
		{
			pDelegate_Started = pStarted;
			pDelegate_Stopped = pStopped;
		}

		/// <summary>
		/// Draws the win plates added so far additively (or not).
		/// </summary>
		public void SetAdditiveSprites(bool bAdditive)
		{
			for (int i = 0; i < NUM_CELEBRATION_LEVELS; i++)
			{
				if (pSprite_MainAreaTexture[i] != null)
				{
					pSprite_MainAreaTexture[i].SetAdditive(bAdditive);
				}
			}
		}

		/// <summary>
		/// Starts the celebration of a level as a win of that level would.
		/// </summary>
		public void BeginCelebration(int iCelebrationLevel)
		{
			iCurrentCelebrationLevel = iCelebrationLevel;
			HandleMainAreaCelebrations();
		}

		public void EndCelebration(int iCelebrationLevel)
		{
			StopMainAreaCelebrations();
		}

		protected override void HandleMainAreaCelebrations()
		{
			base.HandleMainAreaCelebrations();

			if (iCurrentCelebrationLevel >= BIG_WIN_LEVEL && !bCelebrating)
			{
				bCelebrating = true;
				if (pDelegate_Started != null)
				{
					pDelegate_Started();
				}
			}
		}

		protected override void StopMainAreaCelebrations()
		{
			base.StopMainAreaCelebrations();

			if (bCelebrating)
			{
				bCelebrating = false;
				if (pDelegate_Stopped != null)
				{
					pDelegate_Stopped();
				}
			}
		}
	}
}
