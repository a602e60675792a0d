using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.KoozaCyriMex
{
	/// <summary>
	/// Plays and fades ambient music around win celebrations, and picks a celebration level from
	/// the win-to-bet ratio.
	/// </summary>
	public class KoozaCyriMexCelebrations : HydraSlotCelebrations 
	{
		KoozaCyriMexAssetMap pAssetMap;
		PhantomSample pSample_BaseGameStinger;
		AmbientMusicController controller;
		AmbientMusicController pAmbientMusicController;
        /// <summary>
        /// The stinger is taken from the asset map here, so assetMap_KCDS must be non-null when
        /// constructed.
        /// </summary>
        public KoozaCyriMexCelebrations(bool showingCash, KoozaCyriMexAssetMap assetMap_KCDS, AmbientMusicController _controller) : base(showingCash)
		{
            pAssetMap = assetMap_KCDS;
			pSample_BaseGameStinger = pAssetMap.pSample_Kooza_BG_CR_Stop;
            controller = _controller;
			
		}
		
		/// <summary>
		/// Base game only: the music fades in, then the second controller plays for 50000 before
		/// fading out. pAmbientMusicController is set only by SetAmbientMusicController and must be
		/// set before this runs.
		/// </summary>
		protected override void PlayPayingOutSound(bool m_bDoingFreeSpins)
		{
			base.PlayPayingOutSound(m_bDoingFreeSpins);
			if(m_bDoingFreeSpins == false)
			{
				controller.FadeInThenFadeOutAmbientSample();
				pAmbientMusicController.PlayBackDurationBeforeFadingOut = 50000;
				pAmbientMusicController.FadeInThenFadeOutAmbientSample();
			}
		}

        /// <summary>
        /// In the base game the stinger plays and the ambient music stops as the credit count ends.
        /// </summary>
        public override void StopCreditCounterLoop()
		{
			base.StopCreditCounterLoop();
			if(m_bDoingFreeSpins == false)
			{
				pSample_BaseGameStinger.Play();
				controller.StopAmbientMusic();
			}
		}

		protected override void StopMainAreaCelebrations()
		{
			base.StopMainAreaCelebrations();
			// this is to shorten the feature stings for 4 and 5-scatter fs stings
			pAmbientMusicController.PlayBackDurationBeforeFadingOut = 4000;
			// Also needs pAmbientMusicController to be set, and runs in both base game and free
			// spins.
			pAmbientMusicController.FadeInThenFadeOutAmbientSample();
		}
		
        void PlayDelayedBangup()
        {
            controller.FadeInThenFadeOutAmbientSample();
        }

		public void SetAmbientMusicController(AmbientMusicController ambientMusicController)
		{
			pAmbientMusicController = ambientMusicController;
		}
		
        public int GetSlotCelebrationLevel(long betAmount, long winAmount)
        {
            return GetPayoutThreshold(betAmount, winAmount);
        }
        /// <summary>
        /// Maps win / bet to a level from 0 to 9 by the nine ascending entries of fThresholds (a win
        /// reaching the last is at level 9).
        /// Both of the first two bands give 0. For example, a win of 500 on a bet of 100 gives
        /// 5.000001, whose level is the index of the first threshold above it minus one. A bet of 0
        /// gives infinity or NaN; NaN fails every test and gives 9.
        /// </summary>
        protected override int GetPayoutThreshold(long betAmount, long winAmount)
        {
            int iAuditCeleb = 0;

            //calculate the actual win threshold based on the lines bet and the running wins

            float percent = (float)winAmount / (float)betAmount;
            // Nudges exact multiples such as 10.0 that float division leaves just under a
            // threshold up into the higher band.
            percent += 0.000001f;   // for rounding error protection
            if (percent < fThresholds[0]) { iAuditCeleb = 0; }
            else if (percent < fThresholds[1]) { iAuditCeleb = 0; }
            else if (percent < fThresholds[2]) { iAuditCeleb = 1; }
            else if (percent < fThresholds[3]) { iAuditCeleb = 2; }
            else if (percent < fThresholds[4]) { iAuditCeleb = 3; }
            else if (percent < fThresholds[5]) { iAuditCeleb = 4; }
            else if (percent < fThresholds[6]) { iAuditCeleb = 5; }
            else if (percent < fThresholds[7]) { iAuditCeleb = 6; }
            else if (percent < fThresholds[8]) { iAuditCeleb = 7; }
            else { iAuditCeleb = 9; }

            return iAuditCeleb;
        }
		
		/// <summary>
		/// Main-area particles are skipped during free spins.
		/// </summary>
		protected override void HandleMainAreaParticles()
		{
			if(m_bDoingFreeSpins == false)
				base.HandleMainAreaParticles();
		}
	}
}
