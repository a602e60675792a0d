
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.Titanic
{
    /// <summary>
    /// The celebration levels whose thresholds the game sets: a win reaching the threshold at
    /// index i is celebrated at level i + 1.
    /// </summary>
    public enum CELEBRATION_TYPE
    {
        LEVEL_1,
        LEVEL_2,
        LEVEL_3
    }

    /// <summary>
    /// Celebrations - big win v2
    /// </summary>
    public class TitanicSlotCelebrations : HydraSlotCelebrations
    {
        // sound played when we go into big win
        PhantomSample pSample_BigWinIntro;
        // loop played when we are over XX times bet
        PhantomSample pSample_BigWinLoop;

        // The origin of the big win particles
        PhantomPoint pPoint_ParticleOrigin;

        /// <summary>
        /// Not read by any code here.
        /// </summary>
        private long i64WheelWinAmount;

        public TitanicSlotCelebrations(bool _bShowAsCash, PhantomSample bigWinIntro, 
            PhantomSample bigWinLoop, PhantomPoint _particleOrigin ) : base (_bShowAsCash)
        {
            pSample_BigWinIntro = bigWinIntro;
            pSample_BigWinLoop = bigWinLoop;

            pPoint_ParticleOrigin = _particleOrigin;

            // Made for this build: the win (in bets per line) from which each of the base's ten
            // countup durations is used.
            iWinAmounts = new int[] { 0, 1, 2, 5, 10, 20, 50, 100, 200, 500 };
		}


		public override void AddMainParticleSystem(NewPhantomParticleSystem pParticle, int celebrationLevel)
		{
			base.AddMainParticleSystem(pParticle, celebrationLevel);

			// Set its position
			pMainAreaAward_Sprite[celebrationLevel].SetMidPosition(pPoint_ParticleOrigin);
		}

        protected override void StopMainAreaCelebrations()
        {
            // remove all textures and pending texture changes
            if (pSprite_MainAreaTexture[iCurrentCelebrationLevel] != null)
            {
                // Cleared before the base stops so queued texture changes cannot reapply after the
                // celebration ends.
                pSprite_MainAreaTexture[iCurrentCelebrationLevel].ClearActionsQueue();                
            }

            base.StopMainAreaCelebrations();
        }

        protected override void HandleMainAreaTextures()
        {
            if (!m_bDoingFreeSpins)
            {
                base.HandleMainAreaTextures();
            } // don't display any fs special textures for celeabrations
        }

        protected override void InitThresholdLevels()
        {
            // With the top level at float.MaxValue, levels above 2 are never reached by threshold.
            fThresholds[(int)CELEBRATION_TYPE.LEVEL_1] = 10.0f;
            fThresholds[(int)CELEBRATION_TYPE.LEVEL_2] = 20.0f;
            fThresholds[(int)CELEBRATION_TYPE.LEVEL_3] = float.MaxValue;
        }

        protected override PhantomSample GetCelebrationSample(int iCelebrationLevel)
        {
            // Levels 0 and 1 use base sounds; level 2 and above play the big win intro.
            if (iCelebrationLevel < 2)
            {
                return base.GetCelebrationSample(iCelebrationLevel);
            }

            return pSample_BigWinIntro;
        }

        protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
        {
            base.PlayPayingOutSound(m_bDoingFreeSpins);

            if (!m_bDoingFreeSpins)
            {
                // DA_23a Big Win Slam
                if (iCurrentCelebrationLevel >= 2)
                {
                    // start the big smacker when intro has completed
                    float fInitTimeMS = PhantomUtil.PhantomGetTimeMS();
                    // Loop starts 7.7 seconds after now, meant to follow the intro.
                    qc.QueuePlaySound((float)fInitTimeMS + 7700.0f, pSample_BigWinLoop, true);
                }
            }
        }


        /// <summary>
        /// Stop all sounds for the Big Wins
        /// </summary>
        public override void  StopCelebrations()
        {
            // Stop the queue - stop the particle effects/sounds from re-activating
            qc.ClearActionsQueue();

            // Stop the actual win sounds
            base.StopCelebrations();
	
	        // Fade out sound
	        float fInitTimeMS = PhantomUtil.PhantomGetTimeMS();
            // Loop fades over 500 ms starting now.
            qc.QueueFadeOutSound(fInitTimeMS, 500, pSample_BigWinLoop, false);
		}


        protected override float GetCountupDuration(long betAmount, long totalWinAmount)
        {
            // Win counted in multiples of bet per line; a zero bet per line throws on this
            // division.
            long i64NumberOfLines = totalWinAmount / GetBetPerLine();

            iBangupSampleIndex = 0;

            // Scans from the highest tier down and keeps the first that the win reaches; if none,
            // index stays 0.
            for (int i = iWinAmounts.Length - 1; i >= 0; --i)
            {
                if (i64NumberOfLines >= iWinAmounts[i])
                {
                    iBangupSampleIndex = i;
                    break;
                }
            }

            if (iBangupSampleIndex < 0)
            {
                iBangupSampleIndex = 0;
            }
            else if (iBangupSampleIndex > iWinAmounts.Length - 1)
            {
                iBangupSampleIndex = iWinAmounts.Length - 1;
            }

            return fCountupDurations[iBangupSampleIndex];
        }
    }

};
