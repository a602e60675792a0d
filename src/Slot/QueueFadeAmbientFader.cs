/*
 * Turns each request into a timed sound action queued on a private PhantomSprite, which carries
 * out the actions when its Update runs. StopPreviousFade clears that queue, and both stop methods
 * clear it first, so the stop becomes the only queued action. The pause flag is fixed per instance
 * and passed to every fade-out.
 */
using RENNOTIA.Foundation.Slot;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	public class QueueFadeAmbientFader:IAmbientFader
	{
		PhantomSprite fadeTimer;
		bool bPauseAfterFade;
		bool bLoopsWhilePlaying;
		public bool LoopsWhilePlaying
		{
			get{return bLoopsWhilePlaying;}
			set{bLoopsWhilePlaying = value;}
		}
		
		public QueueFadeAmbientFader(bool _bPauseAfterFade)
		{
			fadeTimer = new PhantomSprite();
			bPauseAfterFade = _bPauseAfterFade;
		}
		
		public void StopPreviousFade()
		{
			fadeTimer.ClearActionsQueue();
		}
		
		public void FadeOutSound(float _fadeStartTime, float _fFadeDuration, PhantomSample _sampleToFade)
		{
			fadeTimer.QueueFadeOutSound(_fadeStartTime, _fFadeDuration, _sampleToFade, bPauseAfterFade);
		}
		
		public void FadeInSound(float _fadeStartTime, float _fFadeDuration, PhantomSample _sampleToFade, int _playbackVolume)
		{
			// LoopsWhilePlaying is read when the fade is queued, so changing it later does not
			// affect fades already queued.
			fadeTimer.QueueFadeInSound(_fadeStartTime, _fFadeDuration, _sampleToFade, LoopsWhilePlaying, _playbackVolume);
		}
		
		public void StopSound(PhantomSample _sampleToStop)
		{
			StopPreviousFade();
			float currentFadingTime = PhantomUtil.PhantomGetTimeMS();
			fadeTimer.QueueStopSound( currentFadingTime, _sampleToStop);
		}
		
		public void StopSoundAtTime(float _fStopTime, PhantomSample _sampleToStop)
		{
			StopPreviousFade();
			fadeTimer.QueueStopSound(_fStopTime, _sampleToStop);
		}
		
		public void Update()
		{
			fadeTimer.Update();
		}
	}
	
}
