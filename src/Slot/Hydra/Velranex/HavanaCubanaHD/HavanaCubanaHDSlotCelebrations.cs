/*
 * Drives win celebrations: bangup sample choice and countup length scaled by the win per line,
 * big-win sounds, main-area sprite and particle fades, and an early skill stop. GetCountupDuration
 * sets iBangupSampleIndex, which GetCelebrationSample, DoSkillStop and StopCreditCounterLoop then
 * use to index the array given to SetBangups. SetBigWinSounds must supply both samples before
 * StopMainAreaCelebrations runs, since that method calls them without null checks.
 * bDoingSkillStop, set by DoSkillStop and reset through SetSkillStop, stops StopCreditCounterLoop
 * from queueing its own slower fade.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.HavanaCubanaHD
{
	public class HavanaCubanaHDSlotCelebrations : HydraSlotCelebrations
	{
		#region Protected Members
		
		// extra samples
		private PhantomSample[] pSamples_Bangup;
		protected PhantomSample pSample_BigWin, pSample_Bells, pSample_CoinBills;

		// animations
		protected PhantomSprite pSprite_BigWinParticleSys = new PhantomSprite();
		/// <summary>
		/// One centre rect per celebration level. HandleMainAreaTextures indexes this array by
		/// iCurrentCelebrationLevel, so that level must stay below 9.
		/// </summary>
		protected PhantomRect[] pRects_CelebrationCountupRects = new PhantomRect[9];
	    protected float[] stingerTimes = new float[] { 959, 2165, 2600, 4381, 9686, 26107, 35000, 80172, 160922, 0 };
		protected int iBangupIndex = 0;
		protected bool bUseFullAnimations = false;
		protected bool bDoingSkillStop = false;

		#endregion

		public HavanaCubanaHDSlotCelebrations(bool showingCash) : base(showingCash)
		{	
		}

		protected override void InitVariables()
		{
			base.InitVariables();
			
			// initialize countup rects
			for(int iLevel = 0; iLevel < 9; iLevel++)
			{
				// Every level starts with the same placeholder rect. The countup sprite is later
				// centred on the entry for its level.
				pRects_CelebrationCountupRects[iLevel] = new PhantomRect(1f, 1f, 1f, 1f);
			}
			
			// start bangup at last level we use (will need to be changed in the middle of countup if we get into a bigger level)
			this.iBangupSampleIndex = 0;
			
			// initialize win amounts
			// these should be the minimum win amounts for each bangup
			// must be wins on the first frame
			// first should be 0
            iWinAmounts = new int[] {
                0,
                9, 
                25, 
                41, 
                97, 
                161, 
                241, 
                520, 
                1250, 
                10000000}; // start last one at a ridiculous number
															
			// Must have as many entries as iWinAmounts, because GetCountupDuration uses one index
			// for both arrays.
			fCountupDurations = new float[] {
			959,	//	4
			2165, 	//	10
			2600,	//	26
			4381,	//	62
			9686,	//	310
			26107,	//	805
			35000,	//	2815
			80172,	//	9132
			160922,	//	52965
			0
            };
		}

        public void SetBangups(PhantomSample[] pSamples)
        {
            this.pSamples_Bangup = pSamples;
        }
        
        protected override PhantomSample GetCelebrationSample(int iCelebrationLevel)
        {
            // Ignores the level argument and plays the sample picked by the last
            // GetCountupDuration call.
            return pSamples_Bangup[this.iBangupSampleIndex];
        }
        
        public virtual bool IsCelebrationPossible(long betAmount, long winAmount)
        {
            // True when the base's GetPayoutThreshold returns any value other than 0.
            return (GetPayoutThreshold(betAmount,winAmount) != 0);
        }
        
		protected override bool IsCounterLoop(int celebrationLevel)
		{
			// there will be no counter loops for this game
			return false;
		}
		
		/// <summary>
		/// Does not call the base version. Only entries 1 and 2 of fThresholds are written here.
		/// </summary>
		protected override void InitThresholdLevels()
        {
            // don't want celebrations on "normal" wins
            fThresholds[1] = 25f;
            
            // set big win at high eneough level that it won't be used
            fThresholds[2] = 1000000f;

        }

        public override void InitCelebrationCountupFont(PhantomFont pCountupFont, PhantomRect pRect)
        {
            base.InitCelebrationCountupFont(pCountupFont, pRect);
            // Runs after the base setup, so the 0.85 scale is applied on top of what the base
            // configured.
            pSprite_CelebrationCountup.SetScale(0.85f);
        }

        public void SetBigWinSounds(PhantomSample pBigWin, PhantomSample pCoinBills)
		{
			// Null arguments are skipped, so an earlier sample is kept rather than cleared.
			if (pBigWin != null)
			{
				pSample_BigWin = pBigWin;
			}
			if (pCoinBills != null)
			{
				pSample_CoinBills = pCoinBills;
			}
		}

        public void DoSkillStop()
        {
			// Set first, so the overridden StopCreditCounterLoop will skip its 1000 ms fade while
			// this flag stays true.
			bDoingSkillStop = true;

            // fade down counter loop
            base.StopCreditCounterLoop();
            // The queue is cleared before the 300 ms fade is added, so the fade survives.
            qc.ClearActionsQueue();

			if (pSamples_Bangup[this.iBangupSampleIndex] != null)
			{
				qc.QueueFadeOutSound(PhantomUtil.PhantomGetTimeMS(), 300f, pSamples_Bangup[this.iBangupSampleIndex], false);
			}

			// Restores the free-spin music, which PlayPayingOutSound drops to volume 1 during the
			// countup.
			if (m_bDoingFreeSpins)
				pSample_FreeSpinsMusic.SetVolume(100f);
		}

		public void SetSkillStop(bool doingSkillStop)
		{
			bDoingSkillStop = doingSkillStop;
		}

        public override void StopCreditCounterLoop()
        {
			base.StopCreditCounterLoop();

			if (pSamples_Bangup[this.iBangupSampleIndex] != null && !bDoingSkillStop)
			{
				qc.QueueFadeOutSound(PhantomUtil.PhantomGetTimeMS(), 1000f, pSamples_Bangup[this.iBangupSampleIndex], false);
			}

			if (m_bDoingFreeSpins)
				pSample_FreeSpinsMusic.SetVolume(100f);
        }
        
        protected override void PlayPayingOutSound(bool bDoingFreeSpins)
        {
            if (bDoingFreeSpins)
            {
                // Drops the free-spin music at the start of the payout. StopCreditCounterLoop and
                // DoSkillStop raise it back to 100.
                pSample_FreeSpinsMusic.SetVolume( 1 );
            }
            
            float startTime = PhantomUtil.PhantomGetTimeMS();
            
			// Big-win path, taken only in the base game when a main-area sprite exists for this
			// level. The bangup is cut instantly, the big-win sample plays, and the bangup fades
			// back in over 1000 ms after 3900 or 9000 ms.
			if (pSprite_MainAreaTexture[iCurrentCelebrationLevel] != null && !bDoingFreeSpins)
			{
				qc.QueueFadeOutSound(startTime, 0f, GetCelebrationSample(iCurrentCelebrationLevel), false);
				qc.QueuePlaySound(startTime, GetBigWinSampleForCelebrationLevel(), false);
				qc.QueueFadeInSound(startTime + GetBangupFadeInDurationForCelebrationLevel(), 1000f, GetCelebrationSample(iCurrentCelebrationLevel), false, 100);
				startTime += 500;
			}
			else if (bDoingFreeSpins)
			{
				// freespins we don't want a hard cut between song and bangups
				FadeInFreeSpinMusicCounter(50f);
				// Volume is passed as an int, so any fractional part of the countup volume is
				// dropped.
				FadeOutFreeSpinMusic(500f, (int)GetFreeSpinMusicVolumeDuringCountup());
			}
            else if (IsCounterLoop(iCurrentCelebrationLevel))
            {
				PhantomSample counterLoop = GetCounterLoop(iCurrentCelebrationLevel);
	            PhantomSample stinger = GetStinger(iCurrentCelebrationLevel);
				if (m_pSlotCounterLoop != null && counterLoop != null)
				{
					m_pSlotCounterLoop.Start(counterLoop, stinger, GetCounterLoopBeatTime(iCurrentCelebrationLevel));
				}
            }
            else
            {
				PhantomSample celebrationSample = GetCelebrationSample(iCurrentCelebrationLevel);
				if (celebrationSample != null)
					qc.QueuePlaySound(startTime,celebrationSample);
            }
        }


		protected override void HandleMainAreaTextures()
		{
			bool hasCelebrationSprite = false;
			float startTime = PhantomUtil.PhantomGetTimeMS();
			if (pSprite_MainAreaTexture[iCurrentCelebrationLevel] != null)
			{
				// Fades from the sprite's current level to fully visible in 0 ms, so it appears at
				// once.
				pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueFade(startTime, pSprite_MainAreaTexture[iCurrentCelebrationLevel].GetFadeLevel(), 1f, 0f);

				pSprite_BigWinParticleSys.QueueFade(startTime, pSprite_BigWinParticleSys.GetFadeLevel(), 1f, 0f);

				// Level 1 also restarts the sprite animation, and kills old particles before
				// starting new ones so the burst begins fresh.
				if (iCurrentCelebrationLevel == 1)
				{
					// extra sparkler animation for the tv
					pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueStartAnimation(startTime);
					// extra particle system for the tv
					pSprite_BigWinParticleSys.QueueKillParticles(startTime);
					pSprite_BigWinParticleSys.QueueStartAnimation(startTime);
				}
				hasCelebrationSprite = true;
			}
			
			// The countup text is moved and faded in over 250 ms only when a celebration sprite
			// was shown.
			if (hasCelebrationSprite && pSprite_CelebrationCountup != null)
			{		
				pSprite_CelebrationCountup.ClearActionsQueue();	
				pSprite_CelebrationCountup.SetMidPosition(pRects_CelebrationCountupRects[iCurrentCelebrationLevel].Center());
				pSprite_CelebrationCountup.QueueFade(startTime, 0f, 1f, 250f); 
			}
		}
		

        protected override void StopMainAreaCelebrations()
        {
			bool hasCelebrationSprite = false;
			float startTime = PhantomUtil.PhantomGetTimeMS();

			// Throws if SetBigWinSounds has not supplied both samples, since neither field is
			// null-checked here.
			if (pSample_BigWin.IsPlaying())
				pSample_BigWin.Stop();
			
			if (pSample_CoinBills.IsPlaying())
				pSample_CoinBills.Stop();

			pSprite_BigWinParticleSys.QueueFade(startTime, pSprite_BigWinParticleSys.GetFadeLevel(), 0f, 0f);
			pSprite_BigWinParticleSys.QueueKillParticles(startTime);

			// Without full animations, cleanup is left entirely to the base version.
			if (bUseFullAnimations)
			{
				if (pSprite_MainAreaTexture[iCurrentCelebrationLevel] != null)
				{
					// delay if we have multiple animations
					if (iCurrentCelebrationLevel == 1)
						startTime += 187.5f;	// delay if we have multiple animations

					pSprite_MainAreaTexture[iCurrentCelebrationLevel].QueueFade(startTime, pSprite_MainAreaTexture[iCurrentCelebrationLevel].GetFadeLevel(), 0f, 0f); 
					hasCelebrationSprite = true;
				}
				
				if (hasCelebrationSprite && pSprite_CelebrationCountup != null)
				{ 	
					pSprite_CelebrationCountup.QueueFade(startTime, 1f, 0f, 250f); 
				} 
			}
			else
	        {
				base.StopMainAreaCelebrations();
	        }
        }
        
		#region Stravaganza functions
        public void SetBigWinsUseAnimations(bool bShouldUseAnims)
        {
            bUseFullAnimations = bShouldUseAnims;
        }

		public PhantomSample GetBigWinSampleForCelebrationLevel()
        {   
            // Both branches return pSample_BigWin, so level does not change the sample.
            if (iCurrentCelebrationLevel == 1)
                return pSample_BigWin;
            else
                return pSample_BigWin;
        }
        
        public float GetBangupFadeInDurationForCelebrationLevel()
        {  
            // Used in PlayPayingOutSound as the delay before the bangup fades back in after the
            // big-win sample starts.
            if (iCurrentCelebrationLevel == 1)
                return 3900f;
            else
                return 9000f;
        }
        
        public override void AddMainParticleSystem(PhantomParticleSystem pParticle, int celebrationLevel)
        {
			base.AddMainParticleSystem(pParticle, celebrationLevel);
						
			// Centres the sprite after the base has added it. HandleMainAreaParticles later moves
			// it to 0.5, 0.7.
			pMainAreaAward_Sprite[celebrationLevel].SetMidPosition(0.5f,0.5f);
        }
        
        public void AddMainAreaTileMap(PhantomTileMap pTileMap, int celebrationLevel, PhantomRect pRect)
        {
            // Setting a sprite for a level is what enables the big-win path in PlayPayingOutSound
            // and HandleMainAreaTextures.
            pRect_MainAreaTexture[celebrationLevel] = pRect;
			pSprite_MainAreaTexture[celebrationLevel] = new PhantomSprite(pTileMap);
			pSprite_MainAreaTexture[celebrationLevel].SetMidPosition(pRect_MainAreaTexture[celebrationLevel].Center());
			// Starts invisible until HandleMainAreaTextures fades it in.
			pSprite_MainAreaTexture[celebrationLevel].SetFadeLevel(0f);
		}

		public void AddMainAreaAnimatingTileMap(AnimatingTileMap pAnimTileMap, int celebrationLevel, PhantomRect pRect)
        {
            pRect_MainAreaTexture[celebrationLevel] = pRect;
			pSprite_MainAreaTexture[celebrationLevel] = new PhantomSprite(pAnimTileMap);
			pSprite_MainAreaTexture[celebrationLevel].SetMidPosition(pRect_MainAreaTexture[celebrationLevel].Center());
			pSprite_MainAreaTexture[celebrationLevel].SetFadeLevel(0f);
		}

        public void AddCustomParticleSystemForBigWin(NewPhantomParticleSystem pParticleSys, PhantomRect pRect)
		{
			pSprite_BigWinParticleSys.CreateFromParticleSystem(pParticleSys);
			pSprite_BigWinParticleSys.SetMidPosition(pRect.Center());
			// Hidden until HandleMainAreaTextures fades it to 1.
			pSprite_BigWinParticleSys.SetFadeLevel(0f);
		}

		protected override void HandleMainAreaParticles()
        {
            // particle system should start at very beginning

            float startTime = PhantomUtil.PhantomGetTimeMS();

            // play initial particle systems

            if (pMainAreaAward_Sprite[iCurrentCelebrationLevel] != null)
            {
				pMainAreaAward_Sprite[iCurrentCelebrationLevel].SetMidPosition(0.5f, 0.7f);

				// delay

				startTime += 4000;
				
				// repeat the coin animation and sound every 2 seconds
                for(int i=0; i<200; i++)
                {
                    // After the 4000 ms delay this queues 200 repeats 2000 ms apart, so the last
                    // one starts 4000 + 199 × 2000 = 402000 ms after the call.
                    // StopWinMeterCelebrations clears these queued actions.
                    pMainAreaAward_Sprite[iCurrentCelebrationLevel].QueueStartAnimation(startTime);
                    pMainAreaAward_Sprite[iCurrentCelebrationLevel].QueuePlaySound(startTime, pSample_CoinBills);
                    startTime += 2000;
                }
            }
        }
		
		protected override void StopWinMeterCelebrations()
		{
			// won't look right if some of these fade out slower then others
			// just kill them quickly
			for (int index = 0; index < 10; index++)
			{
				// Loops over indices 0 to 9, so pMainAreaAward_Sprite must have at least 10
				// entries.
				if (pMainAreaAward_Sprite[index] != null)
				{
					pMainAreaAward_Sprite[index].ClearActionsQueue();
				}
			}
			
			base.StopWinMeterCelebrations();
		}
		#endregion

		protected override float GetCountupDuration(long betAmount, long totalWinAmount)
        {
			// GetBetPerLine must be nonzero, or this long division throws.
			long lineAmount = totalWinAmount / GetBetPerLine();

            iBangupSampleIndex = 0;
			// Scans from the top level down and keeps the first index whose minimum is exceeded. A
			// line amount of 30 fails 41 and passes 25, giving index 2 and 2600 ms. Amounts 0 to 9
			// give index 0, since 9 > 9 is false.
			for (int win = this.iWinAmounts.Length - 1; win >= 0; win--)
			{
				if (lineAmount > this.iWinAmounts[win])
				{
					iBangupSampleIndex = win;					
					break;
				}
			}
			// Clamps the index to 0 through iWinAmounts.Length - 1.
			if (this.iBangupSampleIndex <= 0)
				this.iBangupSampleIndex = 0;
			else if (this.iBangupSampleIndex > (this.iWinAmounts.Length - 1))
				this.iBangupSampleIndex = this.iWinAmounts.Length - 1;

			// Free spins always count up for 2600 ms, but the bangup index set above is still used
			// to pick the sample.
			if (m_bDoingFreeSpins)
				return 2600f;

            return this.fCountupDurations[this.iBangupSampleIndex];
        }
		
		public override void DrawMainAreaCelebrations()
        {
            // The big-win particles are updated and drawn on every call, before the base draws.
            pSprite_BigWinParticleSys.Update();
			pSprite_BigWinParticleSys.Draw();

            base.DrawMainAreaCelebrations();
        }
    }
}
