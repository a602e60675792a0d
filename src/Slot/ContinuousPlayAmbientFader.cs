/*
 * Starts the sample playing at once, either looping or as a single play, and then expresses every
 * fade as a fade level between 0 and 1 on a private PhantomSprite. Each Update reads that level,
 * scales it by maxVolume, applies it to the current sample, and then advances the sprite. Stop
 * requests only drive the level to 0 and do not halt playback.
 */
using RENNOTIA.Foundation.Slot;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	public class ContinuousPlayAmbientFader:IAmbientFader
	{
		PhantomSprite fadeSprite;
		PhantomSample continuousSound;
		int maxVolume;
		float fCurrentFade;
		
		bool bLoopsWhilePlaying;
		public bool LoopsWhilePlaying
		{
			get{return bLoopsWhilePlaying;}
			set{bLoopsWhilePlaying = value;}
		}
		
		public ContinuousPlayAmbientFader(PhantomSample _continuousSound, int _maxPlaybackVolume, bool _loopsWhilePlaying)
		{
			fadeSprite = new PhantomSprite();
			// Because the level starts at 0, the sound begins silent until a fade-in is queued.
			fadeSprite.SetFadeLevel(0);
			continuousSound = _continuousSound;
			maxVolume = _maxPlaybackVolume;
			LoopsWhilePlaying = _loopsWhilePlaying;
			if(LoopsWhilePlaying)
			{
				_continuousSound.Loop(0);
			}
			else
			{
				_continuousSound.Play(0);
			}
		}
		
		public void StopPreviousFade()
		{
			fadeSprite.ClearActionsQueue();
		}
		
		public void FadeOutSound(float _fadeStartTime, float _fFadeDuration, PhantomSample _sampleToFade)
		{
			// Fades from the last level that Update read (fCurrentFade) down to 0.
			fadeSprite.QueueFade(_fadeStartTime, fCurrentFade, 0, _fFadeDuration);
			continuousSound = _sampleToFade;
		}
		
		public void FadeInSound(float _fadeStartTime, float _fFadeDuration, PhantomSample _sampleToFade, int _playbackVolume)
		{
			// The target level is the ratio of requested volume to maximum volume; for example, 60
			// / 100 gives 0.6. With a maxVolume of 0, this float division yields infinity or NaN
			// rather than throwing.
			fCurrentFade =(float)_playbackVolume/(float)maxVolume;
			fadeSprite.QueueFade(_fadeStartTime,fCurrentFade, _fFadeDuration);
			continuousSound = _sampleToFade;
		}
		
		public void StopSound(PhantomSample _sampleToStop)
		{
			StopPreviousFade();
			float currentFadingTime = PhantomUtil.PhantomGetTimeMS();
			// A zero-duration fade to level 0 silences the sound at this moment instead of
			// stopping it.
			fadeSprite.QueueFade(currentFadingTime, 0, 0);
		}
		
		public void StopSoundAtTime(float _fStopTime, PhantomSample _sampleToStop)
		{
			StopPreviousFade();
			fadeSprite.QueueFade(_fStopTime, 0, 0);
		}
		
		public void Update()
		{
			// The level is read before the sprite advances, so the applied volume trails the
			// sprite by one update.
			fCurrentFade = fadeSprite.GetFadeLevel();
			float currentUserPlaybackVolume = fCurrentFade * maxVolume;
			continuousSound.SetVolume(currentUserPlaybackVolume);
			
			fadeSprite.Update();
		}
	}
	
}
