/*
 * Tracks one special music track through three states: not playing, waiting to start, and playing.
 * StartSpecialMusic queues the sound on a PhantomSprite. Update must be called every frame; it
 * advances that sprite and moves to playing once the queued actions finish. It then queues a dummy
 * action that lasts the track's duration to mark the end. Stop and fade-out clear the queue, reset
 * the state, and act on the last sample started.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.Titanic
{
	public class TitanicSpecialMusicController
	{
		const int STATE_NOT_PLAYING = 0;
		const int STATE_WAITING_TO_START = 1;
		const int STATE_PLAYING = 2;
		
		/// <summary>
		/// Holds one of the STATE_ constants, and the two bool flags mirror it for callers.
		/// </summary>
		int							iState = 0;
		bool						bIsSpecialMusicPlaying = false;
		bool						bIsSpecialMusicWaitingToStart = false;
		float						fMusicDuration = 0.0f;
		PhantomSprite				pSprite_MusicController = new PhantomSprite();
		PhantomSample 				pSample_CurrentMusic = null;
		
		public bool 		IsSpecialMusicPlaying
		{
			get { return bIsSpecialMusicPlaying; } 
		}
		public bool			IsSpecialMusicWaitingToStart
		{
			get { return bIsSpecialMusicWaitingToStart; } 
		}
		
		
		public TitanicSpecialMusicController()
		{
			iState = STATE_NOT_PLAYING;
			bIsSpecialMusicWaitingToStart = false;
			bIsSpecialMusicPlaying = false;
		}
		
		
		public void Update()
		{
			pSprite_MusicController.Update();
			
			switch(iState)
			{	
				case STATE_WAITING_TO_START:
				{
					if(pSprite_MusicController.ActionsComplete())
					{
						iState = STATE_PLAYING;
						// For example, if playback begins at 5000 ms and the duration is 30000 ms,
						// the dummy action ends at 35000 ms, and that ending returns the state to
						// not playing.
						float fStopTime = PhantomUtil.PhantomGetTimeMS() + fMusicDuration;
						pSprite_MusicController.QueueDummyAction(fStopTime, 1.0f);
						bIsSpecialMusicPlaying = true;
						bIsSpecialMusicWaitingToStart = false;
					}
				}
				break;
				
				case STATE_PLAYING:
				{
					if(pSprite_MusicController.ActionsComplete())
					{
						iState = STATE_NOT_PLAYING;
						bIsSpecialMusicPlaying = false;
					}
				}
				break;
				
				default:
				{
					
				}
				break;
			}
		}
		
		public void StopSpecialMusic()
		{
			pSprite_MusicController.ClearActionsQueue();
			iState = STATE_NOT_PLAYING;
			bIsSpecialMusicPlaying = false;
			bIsSpecialMusicWaitingToStart = false;
			// Acts on the last sample passed to StartSpecialMusic, which is null if no music was
			// started.
			pSprite_MusicController.QueueStopSound(PhantomUtil.PhantomGetTimeMS(), pSample_CurrentMusic);
		}
		
		
		public void FadeOutSpecialMusic(float fFadeDuration)
		{
			pSprite_MusicController.ClearActionsQueue();
			iState = STATE_NOT_PLAYING;
			bIsSpecialMusicPlaying = false;
			bIsSpecialMusicWaitingToStart = false;
			pSprite_MusicController.QueueFadeOutSound(PhantomUtil.PhantomGetTimeMS(), fFadeDuration, pSample_CurrentMusic, false);
		}
		
		
		public void StartSpecialMusic(float fStartTime, PhantomSample sampleToPlay, bool bLoops,float fSampleDuration)
		{
			iState = STATE_WAITING_TO_START;
			pSprite_MusicController.QueuePlaySound(fStartTime, sampleToPlay, bLoops);
			// The duration counts from when the queued play action completes, not from fStartTime.
			fMusicDuration = fSampleDuration;
			
			bIsSpecialMusicWaitingToStart = true;
			pSample_CurrentMusic = sampleToPlay;
		}
	}	
}
