/*
 * Sets how long a win count-up lasts and which sound goes with it, based on how many whole times
 * the total bet the win is. GetCountupDuration sorts the win into a bangup index from 1 to 16 and
 * stores it in iBangupIndex; GetCelebrationSample, PlayPayingOutSound and StopCreditCounterLoop
 * then read that stored index, so the duration has to be computed before the sound methods run.
 * The samples themselves come in through SetBangups and SetBigWinSample.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.GARRETRA.EightyEightFortunes {

public class EightyEightFortunesCelebrations : HydraSlotCelebrations {

    /// <summary>
    /// State shared between the count-up and the sound methods: 16 selects the big-win sample, 1 to
    /// 15 select an entry in pSample_Bangups, and 0 is its value before any count-up.
    /// </summary>
    protected int iBangupIndex;

    /// <summary>
    /// Played whenever the stored index is 16 or the celebration level is 1 or above.
    /// </summary>
    protected PhantomSample pSample_BigWin = new PhantomSample();
	/// <summary>
	/// Replaced as a whole by SetBangups; entries 0 to 14 match bangup indexes 1 to 15.
	/// </summary>
	protected PhantomSample[] pSample_Bangups = new PhantomSample[15];

	// -------------------------------------------------------------------------------- //

	public EightyEightFortunesCelebrations(bool showingCash) : base(showingCash) {
	}

	// -------------------------------------------------------------------------------- //

	protected override bool IsCounterLoop(int celebrationLevel) { return false; }

	// -------------------------------------------------------------------------------- //

    protected override void InitVariables() {
		base.InitVariables();
    }

	// -------------------------------------------------------------------------------- //

	protected override void InitThresholdLevels() {
		// 20.0 is the same ratio at which GetCountupDuration switches to index 16 and the big-win
		// sample.
		fThresholds[1] = 20.0f;
		fThresholds[2] = 3e+22f;
	}

    // -------------------------------------------------------------------------------- //

    public virtual int GetPayoutLevel(long betAmount, long winAmount)
    {
        return GetPayoutThreshold(betAmount, winAmount);
    }

    // -------------------------------------------------------------------------------- //

    protected override float GetCountupDuration(long betAmount, long totalWinAmount) {
        float duration = 0.0f;

		// Integer division drops the remainder, so a win of 1550 on a total bet of 100 gives 15,
		// and any win below the total bet gives 0 and index 1.
		long countUpRatio = totalWinAmount / GetTotalBetAmount();
        iBangupIndex = 0;
		// Some ratios share a step with the one below: 6, 8, 11, 13 and 15 fall through, so 15
		// lands in the >= 14 branch, giving index 11 and a duration of 13036.
		if(countUpRatio >= 20) {
			iBangupIndex = 16;
		} else if(countUpRatio >= 19) {
			iBangupIndex = 15;
		} else if(countUpRatio >= 18) {
			iBangupIndex = 14;
		} else if(countUpRatio >= 17) {
			iBangupIndex = 13;
		} else if(countUpRatio >= 16) {
			iBangupIndex = 12;
		} else if(countUpRatio >= 14) {
			iBangupIndex = 11;
		} else if(countUpRatio >= 12) {
			iBangupIndex = 10;
		} else if(countUpRatio >= 10) {
			iBangupIndex = 9;
		} else if(countUpRatio >= 9) {
			iBangupIndex = 8;
		} else if(countUpRatio >= 7) {
			iBangupIndex = 7;
		} else if(countUpRatio >= 5) {
			iBangupIndex = 6;
		} else if(countUpRatio >= 4) {
			iBangupIndex = 5;
		} else if(countUpRatio >= 3) {
			iBangupIndex = 4;
		} else if(countUpRatio >= 2) {
			iBangupIndex = 3;
		} else if(countUpRatio >= 1) {
			iBangupIndex = 2;
		} else {
			iBangupIndex = 1;
		}
		// The default label shares case 1, though every index the chain above can produce has its
		// own case.
		switch(iBangupIndex) {
			case 1:
			default:
				duration = 1275.0f;
				break;
			case 2:
				duration = 2005.0f;
				break;
			case 3:
				duration = 2495.0f;
				break;
			case 4:
				duration = 3495.0f;
				break;
			case 5:
				duration = 4504.0f;
				break;
			case 6:
				duration = 6500.0f;
				break;
			case 7:
				duration = 7114.0f;
				break;
			case 8:
				duration = 7410.0f;
				break;
			case 9:
				duration = 8501.0f;
				break;
			case 10:
				duration = 10020.0f;
				break;
			case 11:
				duration = 13036.0f;
				break;
			case 12:
				duration = 15017.0f;
				break;
			case 13:
				duration = 18733.0f;
				break;
			case 14:
				duration = 20056.0f;
				break;
			case 15:
				duration = 30007.0f;
				break;
			case 16:
				duration = 45343.0f;
				break;
		}

		return duration;
    }
    
    // -------------------------------------------------------------------------------- //

    protected override PhantomSample GetCelebrationSample(int iCelebrationLevel) {
		// Index 16 always returns the big-win sample; otherwise the stored index minus one selects
		// the bangup entry, and an empty entry gives null.
		if(iBangupIndex == 16) {
			return pSample_BigWin;
		}
		if( pSample_Bangups[iBangupIndex - 1] != null ) {
			return pSample_Bangups[iBangupIndex - 1];
		}
		return null;
    }

	// -------------------------------------------------------------------------------- //

	public void SetBangups(PhantomSample[] pBangUps) {
		pSample_Bangups = pBangUps;
	}

    // -------------------------------------------------------------------------------- //

    public void SetBigWinSample(PhantomSample pBigWinSample) {
		pSample_BigWin = pBigWinSample;
	}

	// -------------------------------------------------------------------------------- //

    protected override void PlayPayingOutSound(bool m_bDoingFreeSpins) {
		PhantomSample pSample_CelebrationLoop_Current = GetCelebrationSample(iCurrentCelebrationLevel);

		// Below celebration level 1 the bangup for the stored index plays unless the win reached
		// index 16; at level 1 or above only the big-win sample plays.
		if ( iCurrentCelebrationLevel < 1 ) {			
			if ( iBangupIndex != 16 ) {
				pSample_CelebrationLoop_Current.Play();
			}
		} else {
			pSample_BigWin.Play();
		}
    }

	// -------------------------------------------------------------------------------- //

    public override void StopCreditCounterLoop() {
		// The base stop runs first; then the sample picked by the stored index is stopped if it is
		// playing, which for index 16 is the big-win sample, and index 0 skips this step.
		base.StopCreditCounterLoop();

		if(iBangupIndex > 0) {
			PhantomSample pSample_CelebrationLoop_Current = GetCelebrationSample(iBangupIndex);
			if( pSample_CelebrationLoop_Current.IsPlaying() ) {
				pSample_CelebrationLoop_Current.Stop();
			}
		}
    }

	// -------------------------------------------------------------------------------- //

} // End class EightyEightFortunesCelebrations

} // end namespace
