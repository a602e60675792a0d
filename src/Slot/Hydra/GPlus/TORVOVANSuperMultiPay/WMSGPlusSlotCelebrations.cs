/*
 * Chooses a bangup tier from 1 to 19 from the win measured in bets per line, shifts it by one for
 * high or low bets, and maps the tier to a count-up duration. GetCountupDuration stores the tier
 * in iBangupIndex, which GetCelebrationSample, PlayPayingOutSound and StopCreditCounterLoop then
 * read, so it has to run before them. When a celebration level with a main-area sprite starts, the
 * tier's bangup is restarted under a big-win sound and bells. When the counter stops, the bangup
 * gives way to the tier's stinger and the other two sounds fade. Sounds come in through the three
 * setters, and both arrays are read at iBangupIndex - 1.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.TORVOVANSuperMultiPay
{
    public class WMSGPlusSlotCelebrations : HydraSlotCelebrations
    {
        protected PhantomSample pSample_BigWin;
        protected PhantomSample pSample_Bells;
        /// <summary>
        /// One-based tier; it is 0 until the first count-up, and StopCreditCounterLoop treats 0 as
        /// no bangup.
        /// </summary>
        protected int iBangupIndex;
        /// <summary>
        /// One slot per tier. SetBangups replaces the whole array, so a replacement needs an entry
        /// for every tier that can occur.
        /// </summary>
        protected PhantomSample[] pSample_Bangups = new PhantomSample[19];
        protected PhantomSample[] pSample_Stingers = new PhantomSample[19];

        public WMSGPlusSlotCelebrations (bool showingCash) : base(showingCash)
        {
            
        }

        protected override bool IsCounterLoop(int celebrationLevel)
        {
            return false;
        }

        protected override void InitVariables()
        {
            base.InitVariables();
        }

        protected override void InitThresholdLevels()
        {
            fThresholds[1] = 10.0f;
            fThresholds[2] = 1000000000f;
        }

        /// <summary>
        /// Ignores the level argument and returns the bangup for the stored tier, or null if that
        /// slot is empty.
        /// </summary>
        protected override PhantomSample GetCelebrationSample(int iCelebrationLevel)
        {
            if (pSample_Bangups[iBangupIndex-1] != null)
            {
                return pSample_Bangups[iBangupIndex-1];
            }
            return null;
        }

        public void SetBangups(PhantomSample[] pBangUps)
        {
            pSample_Bangups = pBangUps;
        }

        public void SetStingers(PhantomSample[] pStingers)
        {
            pSample_Stingers = pStingers;
        }

        /// <summary>
        /// A null argument keeps the sound already set, so the two sounds can be set independently.
        /// </summary>
        public void SetBigWinSounds(PhantomSample pBigWin, PhantomSample pBells)
        {
            if (pBigWin != null)
            {
                pSample_BigWin = pBigWin;
            }
            if (pBells != null)
            {
                pSample_Bells = pBells;
            }
        }

        /// <summary>
        /// Example: a win of 3000 at a bet per line of 20 gives 150 by integer division, which is
        /// above 129, so the tier is 9. A bet above two thirds of the max bet makes it 10, giving a
        /// duration of 3700. A win of 199 at 20 gives 9, which is not above 9, so the tier is 1.
        /// </summary>
        protected override float GetCountupDuration(long betAmount, long totalWinAmount)
        {
            // Check the bet amount to determine the total duration of the countup and liven level settings
            float fCountUpDuration = 0;
            // Bangup Function
            long wins = totalWinAmount/GetBetPerLine();

            iBangupIndex = 0;
            if (wins>10000000)
            {
                iBangupIndex = 19;
            }
            else if (wins > 1500)                iBangupIndex = 18;
            else if (wins > 1250)                iBangupIndex = 17;
            else if (wins > 1000)                iBangupIndex = 16;
            else if (wins > 800)                iBangupIndex = 15;
            else if (wins > 520)                iBangupIndex = 14;
            else if (wins > 281)                iBangupIndex = 13;
            else if (wins > 241)                iBangupIndex = 12;
            else if (wins > 201)                iBangupIndex = 11;
            else if (wins > 161)                iBangupIndex = 10;
            else if (wins > 129)                iBangupIndex = 9;
            else if (wins > 97)                 iBangupIndex = 8;
            else if (wins > 65)                 iBangupIndex = 7;
            else if (wins > 41)                 iBangupIndex = 6;
            else if (wins > 33)                 iBangupIndex = 5;
            else if (wins > 25)                 iBangupIndex = 4;
            else if (wins > 17)                 iBangupIndex = 3;
            else if (wins > 9)                  iBangupIndex = 2;
            else                iBangupIndex = 1;
            //bangupIndex is 1-19, should be adjusted by 1 when accessing an array

            if (betAmount > GetTotalMaxBet() * (2.0f/3.0f))
	        {
	        	// Bets in the top third of the max bet raise the tier by one and bets in the
	        	// bottom third lower it; the middle third leaves it unchanged.
	        	iBangupIndex += 1;
	        }
            else if (betAmount < GetTotalMaxBet() * (1.0f/3.0f))
            {
	    		iBangupIndex -= 1;
            }

            // Clamps the tier back into 1 to 19, so a tier-1 win at a low bet stays at 1 and the
            // array index stays within 0 to 18.
            if (iBangupIndex <= 0)
            {
                iBangupIndex = 1;
            }
            else if(iBangupIndex>19)
            {
                iBangupIndex = 19;
            }
            //bangupIndex could have been adjusted again, keep in min that the ulitmate range for it is 1->19

            switch (iBangupIndex)
            {
                // Tiers 1 and 2 give no count-up, and the default case cannot be reached after the
                // clamp.
                case 1:     fCountUpDuration = 0; break;
                case 2:     fCountUpDuration = 0; break;
                case 3:     fCountUpDuration = 450; break;
                case 4:     fCountUpDuration = 900; break;
                case 5:     fCountUpDuration = 1200; break;
                case 6:     fCountUpDuration = 1500; break;
                case 7:     fCountUpDuration = 2400; break;
                case 8:     fCountUpDuration = 2800; break;
                case 9:     fCountUpDuration = 3500; break;
                case 10:    fCountUpDuration = 3700; break;
                case 11:    fCountUpDuration = 5400; break;
                case 12:    fCountUpDuration = 6800; break;
                case 13:    fCountUpDuration = 9800; break;
                case 14:    fCountUpDuration = 15500; break;
                case 15:    fCountUpDuration = 22250; break;
                case 16:    fCountUpDuration = 28000; break;
                case 17:    fCountUpDuration = 34000; break;
                case 18:    fCountUpDuration = 39500; break;
                case 19:    fCountUpDuration = 48000; break;
                default:    break;                
            }
            return fCountUpDuration;
        }

        /// <summary>
        /// For tiers 1 to 4, the bangup is cut and its stinger played only if the bangup's current
        /// position is at least 1000 ms. Higher tiers are cut whenever the bangup is playing. The
        /// big-win and bells sounds are faded over 150 whenever they are playing, whatever the
        /// tier.
        /// </summary>
        public override void StopCreditCounterLoop()
        {
            base.StopCreditCounterLoop();
            float fWhen = PhantomUtil.PhantomGetTimeMS();
            // When we stop the credit counter, stop the bangup and fade out the big win sounds
            if (iBangupIndex>0)
            {
                if (iBangupIndex <= 4)
                {
                    if (pSample_Bangups[iBangupIndex-1] != null && pSample_Bangups[iBangupIndex-1].IsPlaying() && pSample_Bangups[iBangupIndex-1].GetCurrentPosMS() >= 1000f)
                    {
                        pSample_Bangups[iBangupIndex-1].Stop();
                        if (pSample_Stingers[iBangupIndex-1] != null)
                        {
                            pSample_Stingers[iBangupIndex-1].Play();
                        }
                    }
                }
                else if (pSample_Bangups[iBangupIndex-1] != null && pSample_Bangups[iBangupIndex-1].IsPlaying())
                {
                    pSample_Bangups[iBangupIndex-1].Stop();
                    if (pSample_Stingers[iBangupIndex-1] != null)
                    {
                        pSample_Stingers[iBangupIndex-1].Play();
                    }

                }
            }

                if (pSample_BigWin!=null && pSample_BigWin.IsPlaying())
                {
                    qc.QueueFadeOutSound(fWhen, 150f, pSample_BigWin, false);
                }
                if (pSample_Bells!=null && pSample_Bells.IsPlaying())
                {
                    qc.QueueFadeOutSound(fWhen, 150f, pSample_Bells, false);
                }
        }

        /// <summary>
        /// Only acts when the current level has a main-area sprite. The bangup is faded out at
        /// once, the big-win sound starts, the bangup fades back in over 8000, and the bells start
        /// 500 later.
        /// </summary>
        protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
        {
            base.PlayPayingOutSound(m_bDoingFreeSpins);
            float fWhen = PhantomUtil.PhantomGetTimeMS();

            if (pSprite_MainAreaTexture[iCurrentCelebrationLevel] != null)
            {
                qc.QueueFadeOutSound(fWhen, 0, GetCelebrationSample(iCurrentCelebrationLevel), false);
                qc.QueuePlaySound(fWhen, pSample_BigWin, false);
                qc.QueueFadeInSound(fWhen, 8000f, GetCelebrationSample(iCurrentCelebrationLevel), false, 100);

                fWhen += 500.0f;
                qc.QueuePlaySound(fWhen, pSample_Bells, false);
            }
        }
    }
}
