/*
 * Adds Glitz-specific celebrations on top of the MoneyBurst ones. Each time a payout sound starts,
 * one of seven bang-up stinger and loop pairs is picked at random. While a big win is shown, bonus
 * bang-up samples replace that pair, and outside free spins big-win start and end sounds are
 * added. The fireworks hooks are left empty. assetMap_Glitz is public and has to be assigned
 * before any sound method runs, because every sound choice reads it.
 */
using UnityEngine;


namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurst.Glitz
{
	public class GlitzSlotCelebrations : HydraMoneyBurstSlotCelebrations
	{
        /// <summary>
        /// Assigned by the owning game in InitCelebrations after construction, so it stays null
        /// until then.
        /// </summary>
        public GlitzAssetMap assetMap_Glitz;

        // Bangup Sample Data
        private int                     CurrentCelebrationSample = 0;

        public GlitzSlotCelebrations(bool showingCash) : base(showingCash)
        {

        }

        public override void StartFreeSpinMusic()
        {
            // The loop only starts when it is not already playing, so calling this again does not
            // restart it.
            if (pSample_FreeSpinsCounter != null && !pSample_FreeSpinsCounter.IsPlaying(0))
            {
                pSample_FreeSpinsCounter.Loop(0);
                pSample_FreeSpinsCounter.SetVolume(1.0f);
            }
        }


		public override void AddMainParticleSystem(NewPhantomParticleSystem pParticle, int celebrationLevel)
		{
			base.AddMainParticleSystem(pParticle, celebrationLevel);
			// The base call registers the particle first, then the award sprite at the same level
			// is halved in scale, so celebrationLevel must index an existing entry of
			// pMainAreaAward_Sprite.
			pMainAreaAward_Sprite[celebrationLevel].SetScale(0.5f);	
		}

		public override float StartBigWinAnimation()
		{
			float fSoundTimeToRun = base.StartBigWinAnimation();
			// The big-win sample is queued on the big-win sprite at the time the base returns, and
			// only in the base game; that time is passed back unchanged.
			if(!m_bDoingFreeSpins)
				pSprite_BigWin.QueuePlaySound(fSoundTimeToRun, assetMap_Glitz.pSample_BigWin, true);
			return fSoundTimeToRun;		
		}

		protected override void StopMainAreaCelebrations()
		{
			// Big-win sounds are only touched outside free spins, which is where
			// StartBigWinAnimation queues them. The end sample plays only if a big win is on
			// screen, and that flag is read before the base call runs.
			if(!m_bDoingFreeSpins)
			{
				assetMap_Glitz.pSample_BigWin.Stop();
				if(bDisplayingBigWin)
					assetMap_Glitz.pSample_BigWinEnd.Play();
			}
			
			base.StopMainAreaCelebrations();
		}

		/// <summary>
		/// These empty overrides replace the base fireworks setup, start and stop with no-ops.
		/// </summary>
		public override void InitFireworks(AssetMap assetMap)
		{
			
		}
		protected override void StartFireworks(float fTime)
		{
			
		}
		protected override void StopFireworks()
		{
		}

		protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
		{
            // Unity's integer Random.Range excludes the upper bound, so the index is 0 to 6 and
            // both bang-up arrays need at least seven entries; it is set before the base call so
            // later stinger and loop lookups share the new index.
            CurrentCelebrationSample = Random.Range(0, 7);
			base.PlayPayingOutSound(m_bDoingFreeSpins);
		}

		protected override PhantomSample GetCelebrationStinger(int iCelebrationLevel)
		{
            // While a big win is displayed, the bonus stinger replaces the random pick;
            // iCelebrationLevel is not used here or in GetCelebrationSample.
            if (bDisplayingBigWin)
            {
                return assetMap_Glitz.pSample_Bns_BangupStinger;
            }

            return assetMap_Glitz.pSample_BangupStinger[CurrentCelebrationSample];
		}

		protected override PhantomSample GetCelebrationSample(int iCelebrationLevel)
		{
            if (bDisplayingBigWin)
            {
                return assetMap_Glitz.pSample_Bns_BangupLoop;
            }

            return assetMap_Glitz.pSample_BangupLoop[CurrentCelebrationSample];
		}

        private float CalculateTimeToAnimate(AnimatingTileMap pAnim)
        {
            return (pAnim.GetEndFrame() - pAnim.GetStartFrame()) * 1000.0f / pAnim.GetFrameRate();
        }
	}
}
