/*
 * Runs the big-win celebration in the standard build, using a sprite built from an animating tile
 * map. HandleMainAreaTextures fades that sprite in, animates it, shrinks it and fades it out, then
 * plays the current level's main-area tile sequence. PlayPayingOutSound queues the sound changes
 * on qc. StopMainAreaCelebrations clears those queues and returns the sprite to scale 1 and
 * hidden. SetBigWinGraphics gives the sprite its tile map and position, and
 * DrawMainAreaCelebrations updates and draws it before the base drawing.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.HotHotSuperRespin
{
	public class HydraHHSRSlotCelebrations : HydraGPlusFiveByThreeSlotCelebrations
	{
		public HydraHHSRSlotCelebrations( bool showingCash) : base( showingCash ){}
		
		protected override void HandleMainAreaTextures()
		{
			float fTimeStamp = PhantomUtil.PhantomGetTimeMS();

			//Play Effect for "Mega Win"...etc.
			if( pSprite_MainAreaTexture[ iCurrentCelebrationLevel ] != null )
			{
				// Only levels that have a main-area sprite get the effect; the big-win sprite
				// fades in and starts animating at the same timestamp.
				pSprite_BigWin.QueueFade( fTimeStamp, 0.0f, 1.0f, 1.0f );
				pSprite_BigWin.QueueStartAnimation( fTimeStamp );
				// After 1437.5 ms the sprite shrinks from scale 1 to 0 over 125 ms and its
				// fade-out is queued at +125 ms, when the shrink ends.
				fTimeStamp += 1437.5f;
				pSprite_BigWin.QueueScale( fTimeStamp, 1.0f, 0.0f, 125.0f );
				pSprite_BigWin.QueueFade( fTimeStamp + 125.0f, 1.0f, 0.0f, 1.0f );
				pSprite_MainAreaTexture[ iCurrentCelebrationLevel ].ClearActionsQueue();
				pSprite_MainAreaTexture[ iCurrentCelebrationLevel ].QueueFadeFromCurrent( fTimeStamp, 1.0f, 0.0f );
	            pSprite_MainAreaTexture[ iCurrentCelebrationLevel ].QueueTileMapAnimation( fTimeStamp, 0, pSprite_MainAreaTexture[ iCurrentCelebrationLevel ].GetNumberOfTiles() - 1, 12.0f );
				// Advances the clock by the tile sequence length: at 12 tiles per second each tile
				// lasts 1000/12 ≈ 83.3 ms, so 13 tiles add 12 × 83.3 = 1000 ms before the final
				// fade to zero.
				fTimeStamp += ( ( pSprite_MainAreaTexture[ iCurrentCelebrationLevel ].GetNumberOfTiles() - 1 ) * ( 1000.0f / 12.0f ) );
				pSprite_MainAreaTexture[ iCurrentCelebrationLevel ].QueueFadeFromCurrent( fTimeStamp, 0.0f, 0.0f );
			}
		}

		protected override void StopMainAreaCelebrations()
		{
			float fTimeStamp = PhantomUtil.PhantomGetTimeMS();

			if ( pSprite_MainAreaTexture[ iCurrentCelebrationLevel ] != null )
			{
				// qc is cleared only when the level has a main-area sprite, the same branch in
				// which PlayPayingOutSound queues its sounds there.
				qc.ClearActionsQueue();
			}

			if( pSample_BigWin.IsPlaying() == true )
			{
				pSample_BigWin.Stop();
			}

			if ( pSprite_MainAreaTexture[ iCurrentCelebrationLevel ] != null )
			{
				pSprite_MainAreaTexture[ iCurrentCelebrationLevel ].ClearActionsQueue();
				// Replaces the sequence queued by HandleMainAreaTextures with a fade from the
				// current level to zero at this timestamp.
				pSprite_MainAreaTexture[ iCurrentCelebrationLevel ].QueueFade( fTimeStamp, pSprite_MainAreaTexture[ iCurrentCelebrationLevel ].GetFadeLevel(), 0.0f, 0.0f );
			}
			// Scale goes back to 1 and fade to 0, which are the starting values
			// HandleMainAreaTextures fades in and shrinks from.
			pSprite_BigWin.SetScale( 1.0f );
			pSprite_BigWin.QueueStopAnimation( fTimeStamp );
			pSprite_BigWin.SetFadeLevel( 0.0f );
			pSprite_BigWin.ClearActionsQueue();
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

				// The current level's celebration sample is faded out and the big-win sample
				// starts at the same timestamp.
				qc.QueueFadeOutSound( fTimeStamp, 0.0f, GetCelebrationSample( iCurrentCelebrationLevel ), false );

				//Play Music.
				qc.QueuePlaySound( fTimeStamp, GetBigWinSampleForCelebrationLevel(), false );
			
				//Fade in music.
				if( iCurrentCelebrationLevel != 3 )
				{
					// For every level but 3, the celebration sample is queued to fade back in 7000
					// ms after it was faded out.
					qc.QueueFadeInSound( fTimeStamp + 7000.0f, 1000.0f, GetCelebrationSample( iCurrentCelebrationLevel ), false, 100 );
				}

				fTimeStamp+= 500.0f;
			}
			else
			{
				// Levels without a main-area sprite fall back to the base sound handling.
				base.PlayPayingOutSound(m_bDoingFreeSpins);
			}
		}
		
		public void SetBigWinGraphics( AnimatingTileMap animTileMap_BigWin, PhantomPoint pPoint_BigWin )
		{
		   	// Builds the sprite from the tile map, places its middle at the given point and hides
		   	// it until HandleMainAreaTextures fades it in.
		   	pSprite_BigWin.CreateFromAnimatingTileMap( animTileMap_BigWin );
		   	pSprite_BigWin.SetMidPosition( pPoint_BigWin );
		   	pSprite_BigWin.SetFadeLevel( 0.0f );
		}
		
		public override void DrawMainAreaCelebrations()
		{
			// The big-win sprite is updated and drawn before the base celebration graphics.
			pSprite_BigWin.Update();
			pSprite_BigWin.Draw();
			
			base.DrawMainAreaCelebrations();
		}
		
		public override float GetFreeSpinMusicVolumeDuringCountup()
		{
			return(0.0f);
		}
		
		protected PhantomSprite pSprite_BigWin = new PhantomSprite();
	}
}
