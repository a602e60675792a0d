
/*
 * Drives win celebrations for this slot. Each payout gets a level (0, 1 or 2) from its win-to-bet
 * ratio, and a bangup index from 1 to 11 from the win per line and the bet's share of the max bet.
 * HandleSlotPaidOut stores the level, gets the countup duration (which also sets the bangup index
 * and the big-win flags), feeds the win meter accumulator, starts the visuals and then plays
 * sound. The sound overrides all read the shared bangup index, so they rely on GetCountupDuration
 * having run for the current win. Setup methods supply sounds, sprites, tile maps and countup
 * positions before any payout.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.JackpotBlockParty
{
	/** \ingroup PhantomUsage
	*  @class JackpotBlockPartyCelebrations
	*   This class handles celebrations
	*
	*/
	public class JackpotBlockPartyCelebrations : HydraSlotCelebrations
	{
		// method declarations
		
		/**	JackpotBlockPartyCelebrations
		 * 		
		 *	Constructor
		**/
		public JackpotBlockPartyCelebrations(bool showingCash) : base (showingCash)
		{
		}
		
		protected PhantomTexture pTexture_BW_BigWinMeter;
		protected PhantomTexture pTexture_BW_BigWinText;
		protected PhantomTexture pTexture_BW_SuperBigWinText;
		
		protected PhantomSample pSample_BigWin;
		protected PhantomSample pSample_SuperBigWin;
		protected PhantomSample pSample_BigWinStart;
		
		protected PhantomSample pSample_Bells;
		
		protected PhantomSample pSample_BonusBangupSound;
		
		protected PhantomSprite pSprite_BigWinMeter;
		protected PhantomRect	pRect_BigWinText;
		protected bool bShouldPlayBigWinSample;
		protected bool bShouldPlaySuperBWSample;
		
		/// <summary>
		/// Read at iBangupIndex-1, so only slots 0 to 10 are used. SetBangups replaces the whole
		/// array, and any array passed in needs at least 11 entries.
		/// </summary>
		protected PhantomSample[] pSample_Bangups = new PhantomSample[ 19 ];
		protected PhantomSample[] pSample_Stingers = new PhantomSample[ 19 ];
		
		/// <summary>
		/// One countup position per celebration level. Each starts as the 1x1 rect made in
		/// InitVariables until AddMainAreaCelebrationCountup replaces it.
		/// </summary>
		protected PhantomRect[] pRects_CelebrationCountupRects = new PhantomRect[9];
		
		/// <summary>
		/// Starts at 0 and is set to a value from 1 to 11 by GetCountupDuration. Index 1 means a
		/// win with no counter loop and no stinger.
		/// </summary>
		protected int iBangupIndex;
		
		protected bool bDoesBangupSyncWithFreeSpinMusic;
		
		//--------------------
		//protected overrides
		//--------------------
		
		protected override void InitVariables()
		{
			base.InitVariables();
			
			for (int i = 0; i < 9; i++)
			{
				// Fills every slot so that HandleMainAreaTextures can read Center() for any level
				// without a null check.
				pRects_CelebrationCountupRects[i] = new PhantomRect(1,1,1,1);
			}
		}
		
		public void InitBonusBangup(PhantomSample pSample_BonusBangup)
		{
			this.pSample_BonusBangupSound = pSample_BonusBangup;
		}
		
		protected override void InitThresholdLevels()
		{
			// Only thresholds 1 and 2 are set here. GetPayoutThreshold maps anything below index 1
			// to level 0 anyway.
			this.fThresholds[1] = 25f;
			this.fThresholds[2] = 100f;
		}
		
		protected override int GetPayoutThreshold(long betAmount, long winAmount)
		{
			int iPayoutThreshold = 0;
			// Float division: a bet of 50 and a win of 2000 give 40, which is at least 25 and
			// below 100, so level 1. A zero bet gives infinity or NaN, and both fail every test
			// and reach level 2.
			float ratio = (float)winAmount / (float)betAmount;
			if(ratio < fThresholds[0])
			{
				iPayoutThreshold = 0;
			}
			else if(ratio < fThresholds[1])
			{
				iPayoutThreshold = 0;
			}
			else if(ratio < fThresholds[2])
			{
				iPayoutThreshold = 1;
			}
			else
			{
				iPayoutThreshold = 2;	
			}
			
			return iPayoutThreshold;
		}
		
		public override void InitCelebrationCountupFont(PhantomFont pCountupFont, PhantomRect pRect)
		{
			base.InitCelebrationCountupFont(pCountupFont, pRect);
		}
		
		public void SetBangups(PhantomSample[] pBangUps)
		{
			pSample_Bangups = pBangUps;
		}
		
		public void SetStingers(PhantomSample[] pStingers)
		{
			pSample_Stingers = pStingers;
		}
		
		public void SetBigWinSounds(PhantomSample pBigWin, PhantomSample pSuperBigWin, PhantomSample pBigWinStart)
		{
			// A null argument leaves the earlier sample in place, so a later call can replace one
			// sound without touching the others.
			if (pBigWin != null)
			{
				this.pSample_BigWin = pBigWin;
			}
			if (pSuperBigWin != null)
			{
				this.pSample_SuperBigWin = pSuperBigWin;
			}
			if (pBigWinStart != null)
			{
				this.pSample_BigWinStart = pBigWinStart;
			}
		}
		
		protected override void HandleSlotPaidOut(int gameType, long credits, long betAmount, 
												  SlotMachineDenominations denom, bool bDreamWorld, 
												  bool bDoingFreeSpins, bool bPaidForSpin)
		{
			// The level must be stored before GetCountupDuration runs, because that method chooses
			// the big-win flags from the current level.
			iCurrentCelebrationLevel = GetPayoutThreshold(betAmount, credits);
			
			/** adjust countup for Features **/
			//0. Get CURRENT time
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();

			//1. Get the Win Per Spin
			float fDurationOfCountup = GetCountupDuration(betAmount, credits);
			
			//5. Prepare the amount and speed.  
			//	Since this is the start of a new win, nothing else will be happening on the Win Meter
			//	So, tell the Accumulator to add the pWinObject->fWinAmount at the speed of fSpeed and 
			//	start the countup at fCurrentTime.
			if(GetCurrentCelebrationLevel() == 0)
			{
				m_Accumulator_winAmount.Add(credits, fDurationOfCountup, fCurrentTime);
			}
			else
			{
				// Big wins replace the bangup duration with the level's long fade-in length, 39584
				// for level 1 and 39845 for level 2.
				m_Accumulator_winAmount.Add(credits, GetBangupFadeInDurationForCelebrationLevel(), fCurrentTime);
			}
			if(GetShowCelebrations())
			{
				this.HandleMainAreaCelebrations();

				// Win Meter - Set Celebration
				HandleWinMeterCelebrations();
			}

			// Runs even when celebrations are hidden, so the payout sound always plays.
			PlayPayingOutSound(bDoingFreeSpins);			
		}

		protected override float GetCountupDuration(long betAmount, long totalWinAmount)
		{
			float fDurationOfCountup = 0.0f;			
			// Integer division, so the remainder is dropped. A bet per line of zero would throw.
			// Example: a win of 600 at 10 per line gives 60, which is above 41, so index 6.
			long lWinPerLine = totalWinAmount / GetBetPerLine();
			
			iBangupIndex = 0;

			if(lWinPerLine > 10000000)
			{
				iBangupIndex = 11;
			}
			else if(lWinPerLine > 161) //232 3x
			{
				iBangupIndex = 10;	
			}
			else if(lWinPerLine > 129) //192 4x
			{
				iBangupIndex = 9;	
			}
			else if(lWinPerLine > 97)
			{
				iBangupIndex = 8;	
			}
			else if(lWinPerLine > 65)  //150ish 2x
			{
				iBangupIndex = 7;
			}
			else if(lWinPerLine > 41)
			{
				iBangupIndex = 6;	
			}
			else if(lWinPerLine > 33)
			{
				iBangupIndex = 5;	
			}
			else if(lWinPerLine > 25)  //50 2x
			{
				iBangupIndex = 4;
			}
			else if(lWinPerLine > 17)
			{
				iBangupIndex = 3;	
			}
			else if(lWinPerLine > 9)
			{
				iBangupIndex = 2;	
			}
			else iBangupIndex = 1;		
			
			// Bets above two thirds of the max bet move the index up one step, and bets below one
			// third move it down one. Continuing the example, a high bet turns index 6 into 7, a
			// duration of 11382.
			if( betAmount > GetTotalMaxBet() * 0.6666667f )
			{
				iBangupIndex++;
			}
			else if( betAmount < GetTotalMaxBet()*0.33333334f )
			{
				iBangupIndex--;
			}
			
			// The clamp keeps the result between 1 and 11 after the bet adjustment. Without it,
			// the adjustment could give 0 or 12, and the array reads at iBangupIndex-1 would go
			// out of range.
			if( iBangupIndex <= 0 )
			{
				iBangupIndex = 1;
			}
			else if( iBangupIndex > 11 )
			{
				iBangupIndex = 11;
			}
			
			// Levels 1 and 2 set their own flag and clear the other. Both flags are cleared when
			// the level is 0.
			if(GetCurrentCelebrationLevel() == 1)
			{
				bShouldPlayBigWinSample = true;
				bShouldPlaySuperBWSample = false;
			}
			else if (GetCurrentCelebrationLevel() == 2)
			{
				bShouldPlayBigWinSample = false;
				bShouldPlaySuperBWSample = true;
			}
			else
			{
				bShouldPlayBigWinSample = false;
				bShouldPlaySuperBWSample = false;
			}

			switch(iBangupIndex)
			{
			// The clamp above makes default unreachable. Index 1 gives a duration of 0, so the win
			// lands at once.
			default:
			case 1:
				fDurationOfCountup = 0.0f;
				break;

			case 2: 
				fDurationOfCountup = 967;
				break;

			case 3:
				fDurationOfCountup = 1735;
				break;
				
			case 4:
				fDurationOfCountup = 2375;
				break;

			case 5:
				fDurationOfCountup = 5240;
				break;

			case 6:
				fDurationOfCountup = 7538;
				break;

			case 7: 
				fDurationOfCountup = 11382;
				break;

			case 8: 
				fDurationOfCountup = 10653;
				break;

			case 9: 
				fDurationOfCountup = 12917;
				break;

			case 10:
				fDurationOfCountup = 16526;
				break;

			case 11:
				fDurationOfCountup = 20245;
				break;
			}
			
			return fDurationOfCountup;
		}

		public override void StopCreditCounterLoop()
		{
			base.StopCreditCounterLoop();
			
			// Index 1 never starts a counter loop (see IsCounterLoop), so there is nothing to stop
			// and no stinger to play.
			if(iBangupIndex == 1)
			{
			}
			else if( pSample_Bangups[iBangupIndex-1] != null &&
				pSample_Bangups[iBangupIndex-1].IsPlaying())
			{
				pSample_Bangups[iBangupIndex-1].Stop();
				
				if(pSample_Stingers[iBangupIndex-1] != null)
				{
					pSample_Stingers[iBangupIndex-1].Play();
				}
			}
		}
		
		protected override PhantomSample GetCelebrationSample(int iCelebrationLevel)
		{
			// The level argument is ignored. The sample comes only from the bangup index, which
			// must already be 1 or higher.
			if (pSample_Bangups[iBangupIndex-1] != null)
			{
				return pSample_Bangups[iBangupIndex-1];	
			}
			else
			{
				return null;
			}
		}
		
		protected override bool IsCounterLoop(int celebrationLevel)
		{
			// Only the smallest bangup index skips the loop. The celebration level passed in plays
			// no part.
			if(iBangupIndex == 1)
			{
				return false;
			}
			else 
			{
				return true;
			}
		}

		protected override PhantomSample GetCounterLoop(int iCelebrationLevel)
		{
			if(pSample_Bangups[iBangupIndex-1] != null)
			{
				return pSample_Bangups[iBangupIndex-1];
			}
			else
			{
				return null;
			}
		}

		protected override PhantomSample GetStinger(int iCelebrationLevel)
		{
			// The null check runs first, but index 1 still gets no stinger even if slot 0 holds
			// one.
			if (pSample_Stingers[iBangupIndex-1] != null && iBangupIndex != 1)
			{
				return pSample_Stingers[iBangupIndex-1];	
			}
			else
			{
				return null;
			}
		}
		
		protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
		{
			float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
			
			if( IsCounterLoop(iCurrentCelebrationLevel) == true )
			{
				
				PhantomSample pSample = GetCounterLoop(iCurrentCelebrationLevel);
				PhantomSample pSample_Stinger = GetStinger(iCurrentCelebrationLevel);
				
				// The big-win samples are only reached when the bangup index is not 1. They are
				// played without null checks, so SetBigWinSounds must have supplied all three for
				// levels 1 and 2.
				if( bShouldPlayBigWinSample )
				{
					// Play a start then the BIG WIN
					pSample_BigWinStart.Play();
					pSample_BigWin.Play();
				}
				else if( bShouldPlaySuperBWSample )
				{
					// Play a start then the Super BIG WIN
					pSample_BigWinStart.Play();
					pSample_SuperBigWin.Play();
				}
				else if(m_pSlotCounterLoop != null && pSample != null)
				{
					m_pSlotCounterLoop.Start( pSample, pSample_Stinger, GetCounterLoopBeatTime(iCurrentCelebrationLevel));
				}
			}
			else
			{
				PhantomSample pSample = GetCelebrationSample(iCurrentCelebrationLevel);
				if(pSample != null)
				{
					// Index 1 plays its single sample through the queue instead of through the
					// counter loop.
					qc.QueuePlaySound( fCurrentTime, pSample );
				}
			} 
		}
		
		public void SwitchToBonusGraphics()
		{
			if (pFont_FS_WinAmount != null)
			{
				pSprite_WinAmount.SetFont(pFont_FS_WinAmount);	
			}
			
			// The position is set even when no bonus font exists. Entry 1 of the celebration rects
			// is the bonus position and entry 0 is the normal one.
			pSprite_WinAmount.SetMidPosition(pList_CelebrationRects.At(1).Center());
		}
		
		public void SwitchToNormalGraphics()
		{
			if (pFont_WinAmount != null)
			{
				pSprite_WinAmount.SetFont(pFont_WinAmount);	
			}
			
			pSprite_WinAmount.SetMidPosition(pList_CelebrationRects.At(0).Center());
		}
		
		public void AddPickemWinningsToWinMeter(long lAmount, float fTime, bool bInstaSpinsEnabled)
		{
			float fSpeed;
			// With insta spins the duration is 0. The amount is added at once, and the bangup
			// sound is queued to start and stop at the same time.
			if (bInstaSpinsEnabled)
			{
				fSpeed = 0;
			}
			else
			{
				fSpeed = 1000;
			}
			
			m_Accumulator_winAmount.Add(lAmount, fSpeed, fTime);
			
			PlayBonusPickemBagnup(fTime, fSpeed);
		}
		
		protected void PlayBonusPickemBagnup(float fTime, float fDuration)
		{
			// Clears every sound pending on this queue, including one queued by
			// PlayPayingOutSound, before the bangup is scheduled.
			qc.ClearActionsQueue();
			
			qc.QueuePlaySound( fTime, pSample_BonusBangupSound, true);
			
			// The stop time is the start time plus the same duration given to the accumulator, so
			// the sound ends when the count-up ends.
			fTime += fDuration;
			qc.QueueStopSound( fTime, pSample_BonusBangupSound );
		}
		
		protected float GetCountupDurationForPickemWinnings(long lWinningAmount)
		{
			// The ratio is a whole number. A win of 450 on a total bet of 50 gives 9, which picks
			// sixSeconds (7000). A ratio of 5.9 becomes 5 and falls to twoPointFive. A zero total
			// bet would throw.
			long lWinratio = lWinningAmount / GetTotalBetAmount();

			float eightSeconds = 10000.0f;
			float sixSeconds = 7000.0f;
			float threeSeconds = 4000.0f;
			float twoPointFive = 3000.0f;
			float twoSeconds = 2000.0f;
			float oneAndAHalf = 1500.0f;
			float oneSecond = 500.0f;
			
			float countUpTime = 0.0f;
			
			if ( lWinratio > 10 )
			{
				countUpTime = eightSeconds;
				
			}
			else if ( lWinratio > 8 )
			{
				countUpTime = sixSeconds;	
			}
			else if ( lWinratio > 5 )
			{
				countUpTime = threeSeconds;	
			}
			else if ( lWinratio > 4 )
			{
				countUpTime = twoPointFive;	
				
			}
			else if ( lWinratio > 3 )
			{
				countUpTime = twoSeconds;	
				
			}
			else if ( lWinratio > 2 )
			{
				countUpTime = oneAndAHalf;	
				
			}
			else
			{
				countUpTime = oneSecond;
			}
			
			return countUpTime;
		}
		
		protected override void HandleMainAreaTextures()
		{
			bool  bCouldDrawCelebrationCountup = false;
			float fTimeStart  = PhantomUtil.PhantomGetTimeMS();
			
			if(pSprite_MainAreaTexture[iCurrentCelebrationLevel] != null)
			{
				// Big wins first bring in the meter: a 250 fade from its current level up to full,
				// and a scale from 0 to 1 over 400. The level's texture and the countup then start
				// 500 later.
				if(iCurrentCelebrationLevel >= 1)
				{
					pSprite_BigWinMeter.QueueFade( fTimeStart,
												 pSprite_BigWinMeter.GetFadeLevel(), 
												 1.0f, 250 );
					pSprite_BigWinMeter.QueueScale( fTimeStart, 
												  0.0f,
												  1.0f ,
												  400);
					
					fTimeStart += 500;
				}
				
				
				pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueFade( fTimeStart, 
					pSprite_MainAreaTexture[iCurrentCelebrationLevel].GetFadeLevel(), 
					1.0f, 250 );
				
				bCouldDrawCelebrationCountup = true;
			}
			
			// The countup is shown only when the level has a main area texture. It is moved to
			// that level's rect and faded in at the same start time as the texture.
			if(bCouldDrawCelebrationCountup && pSprite_CelebrationCountup != null)
			{					
				pSprite_CelebrationCountup.ClearActionsQueue();
				pSprite_CelebrationCountup.SetMidPosition(pRects_CelebrationCountupRects[iCurrentCelebrationLevel].Center());
				pSprite_CelebrationCountup.QueueFade(fTimeStart, 0f, 1f, 250.0f);
			}
		}
		
		protected override void StopMainAreaCelebrations()
		{
			float fTime = PhantomUtil.PhantomGetTimeMS();
			
			// Clearing first drops any pending fade-in or scale, so they cannot run after this
			// fade-out.
			pSprite_BigWinMeter.ClearActionsQueue();
			pSprite_BigWinMeter.QueueFade( fTime, 
									 pSprite_BigWinMeter.GetFadeLevel(), 
									 0.0f, 250 );
			
			if( pSample_BigWin.IsPlaying() )
			{
				pSample_BigWin.Stop();	
			}
			if( pSample_SuperBigWin.IsPlaying() )
			{
				pSample_SuperBigWin.Stop();
			}
			if( pSample_BigWinStart.IsPlaying() )
			{
				pSample_BigWinStart.Stop();
			}
			// The base stop runs last, after this class has stopped its own meter and big-win
			// sounds.
			base.StopMainAreaCelebrations();
		}
		
		public void SetBigWinsUseAnimations(bool bShouldUseAnims)
		{
		}
		
		public bool GetDoesBangupSyncWithFreeSpinMusic()
		{
			return false;
		}
		
		public PhantomSample GetBigWinSampleForCelebrationLevel()
		{
			if (GetCurrentCelebrationLevel() == 1)
			{
				return pSample_BigWin;
			}
			else if (GetCurrentCelebrationLevel() == 2)
			{
				return pSample_SuperBigWin;
			}
			
			return null;
		}
		
		public float GetBangupFadeInDurationForCelebrationLevel()
		{
			if(iCurrentCelebrationLevel == 1)
			{
				return 39584f;	
			}
			else if (iCurrentCelebrationLevel == 2)
			{
				return 39845;
			}
			
			return 9000.0f;
		}
		
		public int GetBigWinLastFrame()
		{
			return 0;
		}
		
		public void AddBigWinMeterSprite(PhantomSprite pSprite_In, PhantomRect pRect_In)
		{
			pSprite_BigWinMeter = pSprite_In;
			pSprite_BigWinMeter.SetMidPosition(pRect_In.Center());
			// The meter starts invisible. HandleMainAreaTextures fades it in for big wins, and
			// StopMainAreaCelebrations fades it out.
			pSprite_BigWinMeter.SetFadeLevel(0.0f);
		}
		
		public void RenderBigWinFrame()
		{
				// The sprite is not null-checked, so AddBigWinMeterSprite must be called before
				// any draw.
				pSprite_BigWinMeter.Update();
				pSprite_BigWinMeter.Draw();	
		}
		
		public override void DrawMainAreaCelebrations()
		{						
			// The meter is drawn before the base celebrations, so they are drawn over it.
			RenderBigWinFrame();
			
			base.DrawMainAreaCelebrations();
		}
		
		public override void AddMainParticleSystem(PhantomParticleSystem pParticle, int celebrationLevel)
		{
			base.AddMainParticleSystem(pParticle, celebrationLevel);
			// This replaces any position the base call gave the level's award sprite with a fixed
			// one at (0.5, 0.485).
			pMainAreaAward_Sprite[celebrationLevel].SetMidPosition(0.5f, 0.485f);
		}
		
		public void AddMainAreaTileMap(PhantomTileMap pTileMap, int celebrationLevel, PhantomRect pRect)
		{
			
			pRect_MainAreaTexture[celebrationLevel] = pRect;
			
			// Replaces any sprite the level already had. It starts at fade 0 so
			// HandleMainAreaTextures can fade it in.
			pSprite_MainAreaTexture[celebrationLevel] = new PhantomSprite(pTileMap);
			pSprite_MainAreaTexture[celebrationLevel].SetMidPosition(pRect_MainAreaTexture[celebrationLevel].Center());
			pSprite_MainAreaTexture[celebrationLevel].SetFadeLevel(0.0f);			
		}
		
		public void AddMainAreaAnimatingTileMap(AnimatingTileMap pAnimTileMap, int celebrationLevel, PhantomRect pRect)
		{
			pRect_MainAreaTexture[celebrationLevel] = pRect;
			
			pSprite_MainAreaTexture[celebrationLevel] = new PhantomSprite(pAnimTileMap);
			pSprite_MainAreaTexture[celebrationLevel].SetMidPosition(pRect_MainAreaTexture[celebrationLevel].Center());
			pSprite_MainAreaTexture[celebrationLevel].SetFadeLevel(0.0f);
		}
		
		public void AddMainAreaCelebrationCountup( int iCelebrationLevel, PhantomRect pRectPosition )
		{
			pRects_CelebrationCountupRects[iCelebrationLevel] = pRectPosition;
		}
	}
}
