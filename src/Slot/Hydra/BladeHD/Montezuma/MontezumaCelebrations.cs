/*
 * Extends the HD celebration sequence with handling for the free-spins music. A timer sprite holds
 * queued stop and play actions for that music. Update ticks the timer, fades the intro music while
 * a fade is running, and then writes fFreeSpinsMusicVolume to the free-spins music on every frame.
 * The countup and paying-out hooks lower that volume to 1, and StopCreditCounterLoop sets it back
 * to 100, so the music ducks under the credit countup.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.Montezuma
{
	public class MontezumaCelebrations : HydraBladeSlotCelebrationsHD
	{
		protected PhantomSample pSample_FreeSpinsIntroMusic;
		protected PhantomSprite soundTimer = new PhantomSprite();
		
		protected float fFreeSpinsMusicVolume = 100;
		
		public MontezumaCelebrations( bool showingCash, bool countupFreeSpinsInstantly ) : base( showingCash, countupFreeSpinsInstantly )
		{
		}
		
		public virtual void SetFreeSpinsIntroMusic( PhantomSample pSample_FreeSpinsIntroMusic )
		{
			this.pSample_FreeSpinsIntroMusic = pSample_FreeSpinsIntroMusic;
		}
		
		public virtual void QueueStartFreeSpinMusic( float fTime )
		{
			// Does nothing when the music is missing or already playing. Otherwise both actions
			// are queued for the same time fTime, the stop first and then the play.
			if( pSample_FreeSpinsMusic != null && !pSample_FreeSpinsMusic.IsPlaying() )
			{
				pSample_FreeSpinsMusic.SetSampleType( PhantomSample.PHANTOM_SAMPLE_TYPE_MUSIC );
				soundTimer.QueueStopSound( fTime, pSample_FreeSpinsMusic );
				soundTimer.QueuePlaySound( fTime, pSample_FreeSpinsMusic, true );
			}
		}
		
		public override void Update()
		{
			soundTimer.Update();
			
			if(pSprite_FreeSpinCounterController != null || pSprite_FreeSpinMusicController != null)
			{
				UpdateFreeSpinIntroMusicVolume();
			}
			
			if(pSample_FreeSpinsMusic != null)
			{
				pSample_FreeSpinsMusic.SetVolume(fFreeSpinsMusicVolume);
			}
			
			base.Update();
		}
		
		protected void UpdateFreeSpinIntroMusicVolume()
		{
			float fVol = 0;
			
			if(bFadingFSMusic)
			{
				if(pSprite_FreeSpinMusicController != null && !pSprite_FreeSpinMusicController.ActionsComplete())
				{
					// The fade level is scaled to a 0 to 100 volume, so 0.35 gives 35; any value
					// at or below 0 is held at 0.
					fVol = pSprite_FreeSpinMusicController.GetFadeLevel() * 100;
					if(fVol <= 0)
					{
						fVol = 0;
					}
					if(pSample_FreeSpinsIntroMusic != null)
					{
						pSample_FreeSpinsIntroMusic.SetVolume(fVol);
					}
				}
				else
				{
					// The fade ends once the controller is gone or has finished its actions, and
					// the intro music is then set to fFinalFreeSpinVolume.
					bFadingFSMusic = false;
					if(pSample_FreeSpinsIntroMusic != null)
					{
						pSample_FreeSpinsIntroMusic.SetVolume(fFinalFreeSpinVolume);
					}
				}
			}
		}
		
		protected override float GetCountupDuration( long betAmount, long totalWinAmount )
		{
			if( m_bDoingFreeSpins && pSample_FreeSpinsIntroMusic != null )
			{
				pSample_FreeSpinsIntroMusic.SetVolume( 1 );
				fFreeSpinsMusicVolume = 1 ;
			}
			return base.GetCountupDuration( betAmount, totalWinAmount );
		}
		
		public override void StopCreditCounterLoop()
		{
			base.StopCreditCounterLoop();
			
			if( m_bDoingFreeSpins && pSample_FreeSpinsIntroMusic != null )
			{
				pSample_FreeSpinsIntroMusic.SetVolume( 100 );
				fFreeSpinsMusicVolume = 100 ;
			}
		}
		
		protected override void PlayPayingOutSound( bool m_bDoingFreeSpins )
		{
			// Iphone seems to not always drop down the volume of the free spins music when playing the creditin music so we manually
			// set it here
			if( m_bDoingFreeSpins && pSample_FreeSpinsIntroMusic != null )
			{
				pSample_FreeSpinsIntroMusic.SetVolume( 1 );
				fFreeSpinsMusicVolume = 1 ;
			}
			
			base.PlayPayingOutSound( m_bDoingFreeSpins );
		}
		
		public override void StopFreeSpinMusic( float fadeOutDuration )
		{
			base.StopFreeSpinMusic( fadeOutDuration );
			// Clearing the timer drops any start queued by QueueStartFreeSpinMusic, so music
			// stopped here is not started again by a pending action.
			soundTimer.ClearActionsQueue();
			
			if( pSample_FreeSpinsIntroMusic != null && pSample_FreeSpinsIntroMusic.IsPlaying() )
			{
				pSample_FreeSpinsIntroMusic.SetFadeOut( fadeOutDuration );
			}
		}
	}
}
