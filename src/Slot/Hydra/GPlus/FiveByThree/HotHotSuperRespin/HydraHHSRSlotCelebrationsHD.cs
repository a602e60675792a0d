/*
 * Runs the big-win celebration in the HD build, where the big-win sprite is built from a particle
 * system instead of a tile map. HandleMainAreaTextures runs the particle animation for 3000 ms,
 * then stops it, kills its particles and plays the current level's main-area tile sequence. The
 * sound handling matches the standard build, and so does the update and draw order.
 * StopMainAreaCelebrations stops the particles and hides the main-area sprite.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.HotHotSuperRespin
{
	public class HydraHHSRSlotCelebrationsHD : HydraGPlusFiveByThreeSlotCelebrations
	{
		public HydraHHSRSlotCelebrationsHD( bool showingCash) : base( showingCash ){}

		protected override void HandleMainAreaTextures()
		{
			float fTimeStamp = PhantomUtil.PhantomGetTimeMS();

			//Play Effect for "Mega Win"...etc.
			if( pSprite_MainAreaTexture[ iCurrentCelebrationLevel ] != null )
			{
				pSprite_BigWin.QueueStartAnimation( fTimeStamp );
				// The particle effect runs 3000 ms; its stop, its particle kill and the start of
				// the main-area sequence all share that timestamp.
				fTimeStamp += 3000.0f;
				pSprite_BigWin.QueueStopAnimation( fTimeStamp );
				pSprite_BigWin.QueueKillParticles( fTimeStamp );
				pSprite_MainAreaTexture[ iCurrentCelebrationLevel ].ClearActionsQueue();
				pSprite_MainAreaTexture[ iCurrentCelebrationLevel ].QueueFadeFromCurrent( fTimeStamp, 1.0f, 0.0f );
	            pSprite_MainAreaTexture[ iCurrentCelebrationLevel ].QueueTileMapAnimation( fTimeStamp, 0, pSprite_MainAreaTexture[ iCurrentCelebrationLevel ].GetNumberOfTiles() - 1, 12.0f );
				// At 12 tiles per second a 25-tile sprite adds 24 × 83.3 = 2000 ms, so it is
				// hidden 5000 ms after the start.
				fTimeStamp += ( ( pSprite_MainAreaTexture[ iCurrentCelebrationLevel ].GetNumberOfTiles() - 1 ) * ( 1000.0f / 12.0f ) );
				pSprite_MainAreaTexture[ iCurrentCelebrationLevel ].QueueFadeFromCurrent( fTimeStamp, 0.0f, 0.0f );
			}
		}

		protected override void StopMainAreaCelebrations()
		{
			float fTimeStamp = PhantomUtil.PhantomGetTimeMS();

			if ( pSprite_MainAreaTexture[ iCurrentCelebrationLevel ] != null )
			{
				// qc is cleared only in the branch where PlayPayingOutSound queues sounds on it.
				qc.ClearActionsQueue();
			}

			if( pSample_BigWin.IsPlaying() == true )
			{
				pSample_BigWin.Stop();
			}

			if ( pSprite_MainAreaTexture[ iCurrentCelebrationLevel ] != null )
			{
				pSprite_MainAreaTexture[ iCurrentCelebrationLevel ].ClearActionsQueue();
				pSprite_MainAreaTexture[ iCurrentCelebrationLevel ].QueueFade( fTimeStamp, pSprite_MainAreaTexture[ iCurrentCelebrationLevel ].GetFadeLevel(), 0.0f, 0.0f );
			}
			// The sprite's queue is cleared first, so the stop and particle kill queued after it
			// remain pending.
			pSprite_BigWin.ClearActionsQueue();
			pSprite_BigWin.QueueStopAnimation( fTimeStamp );
			pSprite_BigWin.QueueKillParticles( fTimeStamp );
		}
		
		protected override void PlayPayingOutSound( bool m_bDoingFreeSpins )
		{
			float fTimeStamp = PhantomUtil.PhantomGetTimeMS();

			if( pSprite_MainAreaTexture[ iCurrentCelebrationLevel ] != null )
			{
				//Fade out music.
				if(m_bDoingFreeSpins == true && pSample_FreeSpinsMusic != null)
				{
					 pSample_FreeSpinsMusic.SetVolume(1.0f);
				}

				// Fades out the level's celebration sample and starts the big-win sample at the
				// same timestamp.
				qc.QueueFadeOutSound( fTimeStamp, 0.0f, GetCelebrationSample( iCurrentCelebrationLevel ), false );

				//Play Music.
				qc.QueuePlaySound( fTimeStamp, GetBigWinSampleForCelebrationLevel(), false );
			
				//Fade in music.
				if( iCurrentCelebrationLevel != 3 )
				{
					// For every level but 3, the celebration sample fades back in 7000 ms later.
					qc.QueueFadeInSound( fTimeStamp + 7000.0f, 1000.0f, GetCelebrationSample( iCurrentCelebrationLevel ), false, 100 );
				}

				fTimeStamp+= 500.0f;
			}
			else
			{
				// Levels without a main-area sprite use the base sound handling.
				base.PlayPayingOutSound(m_bDoingFreeSpins);
			}
		}
		
		public void SetBigWinGraphics( NewPhantomParticleSystem pParticleSystem, PhantomPoint pPoint_BigWin )
		{
		   	pSprite_BigWin.CreateFromParticleSystem( pParticleSystem );
		   	// Unlike the standard build, no fade level is set here; the sprite is only built and
		   	// placed.
		   	pSprite_BigWin.SetMidPosition( pPoint_BigWin );
		}
		
		public override void DrawMainAreaCelebrations()
		{
			pSprite_BigWin.Update();
			pSprite_BigWin.Draw();
			
			base.DrawMainAreaCelebrations();
		}
		
		public override float GetFreeSpinMusicVolumeDuringCountup()
		{
			// Free-spin music volume during the count-up is 0.
			return(0.0f);
		}
		
		protected PhantomSprite pSprite_BigWin = new PhantomSprite();
	}
}
