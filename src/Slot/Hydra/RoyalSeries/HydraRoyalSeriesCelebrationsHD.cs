/*
 * Drives the Royal Series big-win and countup presentation on top of HydraSlotCelebrations.
 * GetCountupDuration picks a bangup tier from the win-to-bet ratio and stores it in iBangupIndex;
 * GetCelebrationSample and StopCreditCounterLoop later use that tier to pick or fade the matching
 * bangup sound. From celebration level 1 upwards, StartBigWin shows a reel-plate sprite that
 * RenderReelPlateTopCelebration cycles through the configured colors until
 * StopMainAreaCelebrations hides it. A flag set when free spins end lets the next payout count up
 * instantly. SetupCelebrationSprites, SetBigWinSound and SetBangups must be called before a big
 * win starts.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.RoyalSeries
{
	/// <summary>
	/// Celebration Class
	/// </summary>
	public class HydraRoyalSeriesCelebrationsHD : HydraSlotCelebrations
	{
		#region Fields

		/// <summary>
		/// True from StartBigWin until StopMainAreaCelebrations; it gates both the color cycling
		/// and the stop logic.
		/// </summary>
		protected bool 			bIsAnimatingBigWin					= false;
		/// <summary>
		/// Index in pColors_BigWinColors of the color that the last queued shift ends on.
		/// </summary>
		protected int 			iCurrentBigWinSkittleColor			= 0;
		protected PhantomColor[]	pColors_BigWinColors						= null;
		protected PhantomSprite 	pSprite_ReelPlateTopCelebration 	= new PhantomSprite();
		
		protected PhantomSample	pSample_BigWin						= null;
		/// <summary>
		/// Holds the bangups for tiers 1 to 6 in slots 0 to 5; SetBangups replaces the whole array.
		/// </summary>
		protected PhantomSample[]	pSample_Bangups						= new PhantomSample[6];
		/// <summary>
		/// Starts at -1, and GetCountupDuration sets it to a value from 1 to 6;
		/// StopCreditCounterLoop uses it only when it is above 0.
		/// </summary>
		protected int			iBangupIndex						= -1;		
				
		protected bool			 		bDoesFreeSpinWinCountupInstantly	= false;
		/// <summary>
		/// One-shot flag armed in HandleFreeSpinsEnded and cleared by whichever of
		/// GetCountupDuration or HandleSlotPaidOut sees it first.
		/// </summary>
		protected bool					bCountupThisWinInstantly			= false;

		#endregion

		public HydraRoyalSeriesCelebrationsHD(bool showingCash) : base(showingCash)
		{
		}
		
		/// <summary>
		/// The color array needs at least one entry, because slot 0 is the starting tint; the
		/// sprite stays hidden at fade 0 until StartBigWin.
		/// </summary>
		public void SetupCelebrationSprites(PhantomTexture pTexture_Whitebox, PhantomRect pRect_WhiteBoxDimensions, PhantomColor[] pColors_Input)
		{
			this.pColors_BigWinColors = pColors_Input;
			
			this.pSprite_ReelPlateTopCelebration.CreateFromPhantomTexture(pTexture_Whitebox);
			pSprite_ReelPlateTopCelebration.SetMidPosition(pRect_WhiteBoxDimensions.Center());
			pSprite_ReelPlateTopCelebration.SetDesiredDimensions(pRect_WhiteBoxDimensions.w, pRect_WhiteBoxDimensions.h);
			pSprite_ReelPlateTopCelebration.SetColor(pColors_BigWinColors[0]);
			this.pSprite_ReelPlateTopCelebration.SetFadeLevel(0.0f);
		}

		public virtual void SetBigWinSound(PhantomSample pSample)
		{
			pSample_BigWin = pSample;
		}
		
		/// <summary>
		/// Initializes the big win thresholds (x bet amount)
		/// </summary>		
		protected override void InitThresholdLevels()
		{
			// Values are multiples of the bet. Index 1 is set to a moderate value, indices 2 to 4
			// share one far larger value, and index 0 is not set here.
			fThresholds[1] = 50.00f;								//Big Win/Threshold Level 2
			fThresholds[2] = 3e+19f;								//Big Win/Threshold Level 3
			fThresholds[3] = 3e+19f;								//Big Win/Threshold Level 4
			fThresholds[4] = 3e+19f;								//Big Win/Threshold Level 5
		}

		protected override float GetCountupDuration(long betAmount, long totalWinAmount)
		{
			float fDuration = 0;
			// When the flag is armed, the win counts up with duration 0 and iBangupIndex keeps its
			// previous value.
			if (bCountupThisWinInstantly)
			{
				bCountupThisWinInstantly = false; //reset this flag
				fDuration = 0;
			}
			else
			{
				// The ratio uses GetTotalBetAmount() rather than the betAmount argument. Example:
				// a win of 100 on a total bet of 10 gives 10.0, which reaches the 8.333 branch, so
				// the tier is 4 and the duration 6000.
				var betMod = (float) totalWinAmount / (float) GetTotalBetAmount();
				iBangupIndex = 0;

				// Bounds are tested from the highest down, so a ratio lands in the first tier
				// whose lower bound it reaches; anything below 2.667 is tier 1.
				if (betMod >= 30.0f)
				{
					iBangupIndex = 6;
				} else if (betMod >= 16.667f) {
	                iBangupIndex = 5;
	            }
	            else if (betMod >= 8.333f)
	            {
	                iBangupIndex = 4;
	            }
	            else if (betMod >= 3.333f)
	            {
	                iBangupIndex = 3;
	            }
	            else if (betMod >= 2.667f)
	            {
	                iBangupIndex = 2;
	            }
	            else
	            {
	                //use default duration
	                iBangupIndex = 1;
	            }

	            // Maps each tier to a fixed countup duration; the default case shares tier 1's
	            // value.
	            switch (iBangupIndex)
				{
				case 1:
				default:
					fDuration = 292.0f;
					break;
				case 2:
					fDuration = 573.0f;
					break;
				case 3:
					fDuration = 5704.0f;
					break;
				case 4:
					fDuration = 6000.0f;
					break;
				case 5:
					fDuration = 12738.0f;
					break;
				case 6:
					fDuration = 19305.0f;
					break;
				}
				
			}

			return fDuration;

		}
		
		protected override PhantomSample GetCelebrationSample(int iCelebrationLevel)
		{
			// Tiers 1 to 6 map to slots 0 to 5. The level argument is ignored, so the result
			// depends on GetCountupDuration having already set iBangupIndex.
			if (pSample_Bangups[iBangupIndex-1] != null)
			{
				return pSample_Bangups[iBangupIndex-1];
			}
			else
			{
				return null; 
			}
		}
		
		public void SetBangups(PhantomSample[] pBangUps)
		{
			pSample_Bangups = pBangUps;
		}
		
		/// <summary>
		/// pSample_BigWin has to be set through SetBigWinSound before this is called.
		/// </summary>
		public virtual void StartBigWin()
		{
			bIsAnimatingBigWin = true;
			this.pSprite_ReelPlateTopCelebration.SetFadeLevel(1.0f);
			pSample_BigWin.Play();
		}
		
		protected override void HandleMainAreaTextures()
		{
			// Every level from 1 upwards starts the same big-win effect.
			if (iCurrentCelebrationLevel >= 1)
			{
				StartBigWin();
			}
		}

		protected override void HandleFreeSpinsStarted(SlotEvent e)
		{
			// Does not call the base handler. It seeds the win accumulator with the event's
			// offset, so the free-spin total continues from that amount.
			SlotEventFreeSpinsStarted spinsStartedEvent = (SlotEventFreeSpinsStarted) e;
			this.SetDoingFreeSpins(true);
			this.m_Accumulator_winAmount.iCurrentValue = spinsStartedEvent.iFreeSpinWinOffset;
			if (this.pSprite_WinAmount != null)
			{
				if (this.pFont_FS_WinAmount != null)
				{
					pSprite_WinAmount.SetFont(this.pFont_FS_WinAmount);
					this.pSprite_WinAmount.SetFadeLevel(1.0f);
				}
				// Uses celebration rect 1, so pList_CelebrationRects needs at least two entries;
				// the font swap and fade-in happen only when a free-spin font exists.
				this.pSprite_WinAmount.SetMidPosition(this.pList_CelebrationRects[1].Center());
				this.pSprite_WinAmount.SetDrawWithinWidth(this.pList_CelebrationRects[1].w);
			}
		}

		protected override void HandleFreeSpinsEnded(SlotEvent e)
		{
			base.HandleFreeSpinsEnded(e);	
			
			// Arms the one-shot flag only when instant free-spin countups are enabled.
			if (bDoesFreeSpinWinCountupInstantly == true)
			{
				this.bCountupThisWinInstantly = true;
			}
		}	

		protected override void HandleSlotPaidOut(int gameType, long credits, long betAmount, SlotMachineDenominations denom, bool bDreamWorld, bool bDoingFreeSpins, bool bPaidForSpin)
		{
			// When the flag is armed, base payout handling is skipped for this one payout and the
			// flag is cleared.
			if (this.bCountupThisWinInstantly == false)
			{
				base.HandleSlotPaidOut(gameType, credits, betAmount, denom, bDreamWorld, bDoingFreeSpins, bPaidForSpin);
			}
			else
			{
				this.bCountupThisWinInstantly = false;
			}
		}

		protected override void StopMainAreaCelebrations()
		{
			if(bIsAnimatingBigWin == true)
			{
				// Drops any queued shifts and returns the sprite to color 0 at fade 0, so the next
				// big win starts from the first color.
				pSprite_ReelPlateTopCelebration.ClearActionsQueue();
				pSprite_ReelPlateTopCelebration.SetColor(pColors_BigWinColors[0]);
				pSprite_ReelPlateTopCelebration.SetFadeLevel(0.0f);
				pSample_BigWin.SetFadeOut(500);
				bIsAnimatingBigWin = false;
			}
		}
		
		public virtual void RenderReelPlateTopCelebration()
		{
			float fCurTimeMS		= PhantomUtil.PhantomGetTimeMS();

			// A new 10.0 shift is queued only after the previous one completes, so the color
			// advances one step at a time. With three colors the index goes 0 to 1, 1 to 2, and
			// then 2 wraps back to 0.
			if (bIsAnimatingBigWin && pSprite_ReelPlateTopCelebration.ActionsComplete())
			{
				PhantomColor firstSkittle = pColors_BigWinColors[iCurrentBigWinSkittleColor];
				PhantomColor secondSkittle;

				//first, find out which skittle to shift to
				//if the next skittle is the last color, then switch to the first color
				if (iCurrentBigWinSkittleColor == pColors_BigWinColors.Length - 1)
				{
					secondSkittle = pColors_BigWinColors[0];
					pSprite_ReelPlateTopCelebration.QueueColorShift(fCurTimeMS, firstSkittle, secondSkittle, 10.0f);
					iCurrentBigWinSkittleColor = 0;
				}
				else
				{
					secondSkittle = pColors_BigWinColors[iCurrentBigWinSkittleColor+1];
					pSprite_ReelPlateTopCelebration.QueueColorShift(fCurTimeMS, firstSkittle, secondSkittle, 10.0f);
					iCurrentBigWinSkittleColor++;
				}

			}
			
			// Update and Draw run on every call, even when no big win is active; the sprite then
			// remains at fade 0.
			pSprite_ReelPlateTopCelebration.Update();
			pSprite_ReelPlateTopCelebration.Draw();
		}
		
		public override void StopCreditCounterLoop()
		{
			base.StopCreditCounterLoop();
			// Fades out the current tier's bangup only if the array exists and a tier has been
			// chosen; qc is cleared afterwards in either case.
			if(this.pSample_Bangups != null && iBangupIndex > 0 && this.pSample_Bangups[iBangupIndex - 1] != null)
			{
				this.pSample_Bangups[iBangupIndex - 1].SetFadeOut(500);
			}
			qc.ClearActionsQueue();
		}
		
		/// <summary>
		/// Sets whether or not Free spin wins will countup instantly
		/// </summary>
		/// <param name="bCountupInstantly"></param>
		public void SetDoesFreeSpinWinsCountupInstantly(bool bCountupInstantly)
		{
			bDoesFreeSpinWinCountupInstantly = bCountupInstantly;
		}		

		/// <summary>
		/// Plays the sound to be played during a paying out credit counter state
		/// </summary>
		/// <param name="m_bDoingFreeSpins"></param>
		protected override void PlayPayingOutSound (bool m_bDoingFreeSpins)
		{
			float fCurTimeMS	= PhantomUtil.PhantomGetTimeMS();
			
			// Levels that use a counter loop start it with a stinger and beat time; other levels
			// queue the single sample chosen by GetCelebrationSample.
			if (IsCounterLoop(iCurrentCelebrationLevel))
			{
				PhantomSample	pSampleLOOP		= GetCounterLoop(iCurrentCelebrationLevel);
				PhantomSample	pSampleSTING	= GetStinger		(iCurrentCelebrationLevel);
				float				fBeatTimeMS		= GetCounterLoopBeatTime(iCurrentCelebrationLevel);

	            if (m_pSlotCounterLoop != null && pSampleLOOP != null)
	            {
	                m_pSlotCounterLoop.Start(pSampleLOOP, pSampleSTING, fBeatTimeMS);
	            }
			}
			else
			{
				PhantomSample	pSample = GetCelebrationSample(iCurrentCelebrationLevel);
			
				if (pSample != null) 
				{
					qc.QueuePlaySound(fCurTimeMS, pSample);
				}
			}
			
		}
	}
}
