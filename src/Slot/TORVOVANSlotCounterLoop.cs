namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The credit count-up music of the classic five-reel games: the classic counter loop (startup,
	/// loop, stinger on the next beat after Stop) with the calls the games make to switch the
	/// loop while counting, read its volume and fade it out.
	/// </summary>
	public class TORVOVANSlotCounterLoop : TORVOVANClassicSlotCounterLoop
	{
		/// <summary>
		/// Loops strLoopSFXFilename, ending with strStingerSFXFilename. When that loop is already
		/// playing it goes on without a restart and only the stinger and beat change; any other
		/// loop starts as Start would.
		/// </summary>
		public void Loop(PhantomSample strLoopSFXFilename, PhantomSample strStingerSFXFilename, float loopBeatTime)
		{
			if (strLoopSFXFilename != null && strLoopSFXFilename == pLoop && eState == SlotCreditCounterStates.LOOPING && pLoop.IsPlaying())
			{
				pStinger = strStingerSFXFilename;
				fBeatTime = loopBeatTime;
				return;
			}
			if (pLoop != null && pLoop != strLoopSFXFilename && pLoop.IsPlaying())
			{
				pLoop.Stop();
			}
			Start(strLoopSFXFilename, strStingerSFXFilename, loopBeatTime);
		}

		/// <summary>
		/// The frame's update of a game that can be paused or lose focus: the music fades down
		/// while paused or out of focus and back up when play goes on. The fade sets the samples'
		/// volume, so it waits for a loop to be given.
		/// </summary>
		public void Update(bool bPaused, bool bHasFocus)
		{
			if (pLoop == null)
			{
				return;
			}
			if (bPaused || !bHasFocus)
			{
				FadeDown();
			}
			else
			{
				FadeUp();
			}
			Update();
		}

		/// <summary>
		/// True once a loop sample has been given.
		/// </summary>
		public bool HasLoop()
		{
			return pLoop != null;
		}

		/// <summary>
		/// Volume of the loop sample, 0 to 100; 0 with no loop.
		/// </summary>
		public int GetVolume()
		{
			if (pLoop == null)
			{
				return 0;
			}
			return pLoop.GetVolume();
		}

		/// <summary>
		/// Fades the startup and loop samples out over duration ms.
		/// </summary>
		public void SetFadeOut(float duration)
		{
			if (pStartup != null && pStartup.IsPlaying())
			{
				pStartup.SetFadeOut(duration);
			}
			if (pLoop != null && pLoop.IsPlaying())
			{
				pLoop.SetFadeOut(duration);
			}
		}
	}
}
