/*
 * Drives a credit counter sound as a small state machine: Start plays an optional startup sample
 * or the loop, Update must run each frame to hand over from startup to loop and to apply fades,
 * and Stop waits for the next loop beat before playing the stinger and fading the rest out. Beat
 * timing counts from fEnderTimer, which Start sets when playback begins. FadeDown and FadeUp share
 * fFadeStartTime with Update, which turns elapsed time into a volume for the held samples.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	public class TORVOVANClassicSlotCounterLoop
	{
		// State variables
		protected SlotCreditCounterStates	eState;
		protected float						fEnderTimer;
		protected float 					fFadeLoopDelay;
		protected float						fBeatTime;
		protected float						fCueTime;
		protected float						fFadeStartTime;
		protected bool						bFadingDown;
		protected bool						bFadingUp;
		protected int						iEnderBeatPoint;
		protected PhantomSample				pStartup;
		protected PhantomSample				pLoop;
		protected PhantomSample				pStinger;

		public TORVOVANClassicSlotCounterLoop(){
			pStartup = null;
			pLoop = null;
			pStinger = null;
			eState = SlotCreditCounterStates.IDLE;
			fEnderTimer = PhantomUtil.PhantomGetTimeMS();
			fBeatTime = 125.0f;
			fFadeLoopDelay = 100.0f;
			iEnderBeatPoint = 0;		
			fFadeStartTime = 0.0f;
			bFadingDown = false;
			bFadingUp = false;		
			
		}
		public void SetFadeLoopDelay(float delay)
		{
			fFadeLoopDelay = delay;
		}
		public void Update ()
		{
			float currentTime = PhantomUtil.PhantomGetTimeMS();
			int vol = 100;
			
			if( bFadingDown || bFadingUp )
			{
				// Volume moves one step per 2 ms, so a full fade takes 200 ms; for example, 80 ms
				// after FadeDown gives 40, which is inverted below to 60.
				vol = (int)((currentTime - fFadeStartTime) / 2.0f);
				
				if( vol > 100 )
				{
					vol = 100;
				}
				
				if( vol < 0 )
				{
					vol = 0;
				}
				
				if( bFadingDown )
				{
					vol = 100 - vol;
				}
				else if( vol == 100 )
				{
					bFadingUp = false;
				}
				
				SetVolume( vol );
			}
			
			switch(eState){
				case SlotCreditCounterStates.IDLE:
					break;
				case SlotCreditCounterStates.LOOPING:
					// Only a startup sample needs a handover, and the IsPlaying check keeps the
					// loop from restarting every frame.
					if(pStartup != null && !pLoop.IsPlaying())
					{
						if(!pStartup.IsPlaying() || pStartup.GetCurrentPosMS() > fCueTime )
						{
							pLoop.Loop(100);
						}
					}
					break;
				case SlotCreditCounterStates.PLAYING_STINGER:
					// check if we have to finish the stinger
					if (PhantomUtil.PhantomGetTimeMS() - fEnderTimer >= (iEnderBeatPoint+1)*fBeatTime ){
						eState = SlotCreditCounterStates.IDLE;
						if (pStinger != null){
							// The stinger takes the current fade volume, so it stays silent while
							// faded down.
							pStinger.Play ( vol );
						}
						if(pStartup != null && pStartup.IsPlaying())
						{
							pStartup.SetFadeOut(fFadeLoopDelay);
						}
						if (pLoop.IsPlaying()){
                            pLoop.SetFadeOut(fFadeLoopDelay); 
                        }
					}
					break;
			}	
		}
		public void Start(PhantomSample strLoopSFXFilename, PhantomSample strStingerSFXFilename, float loopBeatTime){
			pStartup = null;
			pLoop = strLoopSFXFilename;
			pStinger = strStingerSFXFilename;
			if (pLoop != null ){
				if(bFadingDown)
				{
					// A start time of zero makes the fade already complete, so a start during
					// FadeDown begins muted and stays at 0.
					fFadeStartTime = 0.0f;
					pLoop.Loop(0);							
				}
				else
				{
					pLoop.Loop();
				}
				eState = SlotCreditCounterStates.LOOPING;
				fBeatTime = loopBeatTime;
				fEnderTimer = PhantomUtil.PhantomGetTimeMS();
			}
		}
		public void Start(PhantomSample strStartupSFXFilename, PhantomSample strLoopSFXFilename, PhantomSample strStingerSFXFilename, float cueTime, float loopBeatTime){
			Start ( strStartupSFXFilename, strLoopSFXFilename, strStingerSFXFilename, cueTime, loopBeatTime, 0 );
		}
		public void Start(PhantomSample strStartupSFXFilename, PhantomSample strLoopSFXFilename, PhantomSample strStingerSFXFilename, float cueTime, float loopBeatTime, int sampleType )
		{		
			pStartup = strStartupSFXFilename;
			pLoop = strLoopSFXFilename;
			pStinger = strStingerSFXFilename;
			// Both samples are needed; otherwise the fields are replaced but the state is left as
			// it was.
			if (pLoop != null && pStartup != null){
				// The loop is cued 30 ms before the given cue time.
				fCueTime = cueTime - 30.0f;
				if(bFadingDown)
				{
					fFadeStartTime = 0.0f;
					pStartup.Play(0);							
				}
				else
				{
					pStartup.Play();
				}				
				eState = SlotCreditCounterStates.LOOPING;
				fBeatTime = loopBeatTime;
				fEnderTimer = PhantomUtil.PhantomGetTimeMS();
			}
		}
		/// <summary>
		/// True from Start until the stinger has been played.
		/// </summary>
		public bool IsPlaying()
		{
			return eState != SlotCreditCounterStates.IDLE;
		}
		public void Stop(){
			if (pLoop != null){
				if (eState == SlotCreditCounterStates.LOOPING){
					eState = SlotCreditCounterStates.PLAYING_STINGER;
					iEnderBeatPoint = (int)((PhantomUtil.PhantomGetTimeMS() - fEnderTimer)/fBeatTime);
				}
			}

		}
		public void SetFadeIn(float duration){
			if( eState == SlotCreditCounterStates.LOOPING )
			{
				if( pStartup != null)
				{
					pStartup.SetFadeIn(duration, 100, 1);                    
				} 
				else
				{
					pLoop.SetFadeIn(duration, 100, 2);                    
				}
				if(pStinger != null)
				{
					pStinger.SetVolume( 100 );
				}
			}
		}
		public void SetVolume(int vol){
			if(pStartup != null )
			{
				pStartup.SetVolume(vol);
			}            
			// The loop has no null check, so this needs a loop sample from Start.
			pLoop.SetVolume(vol);
			if(pStinger != null)
			{
				pStinger.SetVolume(vol);
            }
        }
        public void FadeDown()
        {
			if(!bFadingDown)
			{
				fFadeStartTime = PhantomUtil.PhantomGetTimeMS();
				bFadingDown = true;
				bFadingUp = false;				
			}
		}
		public void FadeUp()
		{
			// Only a running fade down is reversed; the restarted timer makes Update raise the
			// volume from 0 to 100 over 200 ms.
			if(bFadingDown)
			{
				fFadeStartTime = PhantomUtil.PhantomGetTimeMS();
				bFadingDown = false;
				bFadingUp = true;			
			}
		}
	}

}
