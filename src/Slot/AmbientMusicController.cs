/*
 * Drives one ambient sample through fade-in, fade-out and stop requests. Each request is stamped
 * with the current time from PhantomUtil.PhantomGetTimeMS and handed to an IAmbientFader, which by
 * default is a QueueFadeAmbientFader built from the constructor's pause and loop flags. The stored
 * durations and volume are reused by the parameterless fade methods, while the OverDuration
 * variants take an explicit duration. Update must be called regularly so the fader can advance its
 * queued fades.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	public class AmbientMusicController
	{

		PhantomSprite pSprite_AmbientMusicController;
		PhantomSample pSample_AmbientSound;
		float fFadeInDuration;
		float fFadeOutDuration;
		int nPlaybackVolume;
		float fPlaybackDurationBeforeFadingOut;

		/// <summary>
		/// Receives every fade and stop request. Setting FadeController only swaps the reference,
		/// so fades queued on the previous fader are not carried over.
		/// </summary>
		IAmbientFader fadeController;

		public IAmbientFader FadeController
		{
			set{fadeController = value;}
		}

		public PhantomSample AmbientSound
		{
			set{pSample_AmbientSound = value;}
		}

		public float FadeInDuration
		{
			set{fFadeInDuration = value;}
		}
		
		public float FadeOutDuration
		{
			set{fFadeOutDuration = value;}
		}
		
		public float PlayBackDurationBeforeFadingOut
		{
			set{fPlaybackDurationBeforeFadingOut = value;}
		}
		
		public AmbientMusicController(PhantomSample ambientSample, float fadeInDuration, float fadeOutDuration, bool loopsWhilePlaying, int playbackVolume, float playbackDurationBeforeFadingOut, bool pauseAmbienceAfterFadeOut)
		{
			pSprite_AmbientMusicController = new PhantomSprite();
			// The pause flag is fixed when the fader is built, and the loop flag is set afterwards
			// through the interface property.
			fadeController = new QueueFadeAmbientFader(pauseAmbienceAfterFadeOut);
			fadeController.LoopsWhilePlaying = loopsWhilePlaying;
			pSample_AmbientSound = ambientSample;
			fFadeInDuration = fadeInDuration;
			fFadeOutDuration = fadeOutDuration;
			nPlaybackVolume = playbackVolume;
			fPlaybackDurationBeforeFadingOut = playbackDurationBeforeFadingOut;
		}

		public void FadeInThenFadeOutAmbientSample()
		{
			// The fade-in and the fade-out are both timed from this single timestamp, so the
			// fade-out starts at now + fPlaybackDurationBeforeFadingOut; for example, 10000 plus
			// 5000 gives 15000.
			float currentFadingTime = PhantomUtil.PhantomGetTimeMS();
			// The playing state is read from this controller's own sprite, not from the fader.
			bool bAmbienceIsPlaying = !pSprite_AmbientMusicController.ActionsComplete();

			// Clearing queued fades first keeps an earlier scheduled fade-out from cutting into
			// the new playback window.
			fadeController.StopPreviousFade();
			
			//If there is not an ambient sound playing right now fade into the current ambient sound
			if(!bAmbienceIsPlaying)
			{
				fadeController.FadeInSound(currentFadingTime, fFadeInDuration, pSample_AmbientSound, nPlaybackVolume);
			}
			
			//Fade out after the amount of time specified
			fadeController.FadeOutSound((currentFadingTime + fPlaybackDurationBeforeFadingOut), fFadeOutDuration, pSample_AmbientSound);
		}

		public void FadeInAmbience()
		{
			// Uses the duration given at construction or set later through FadeInDuration.
			FadeInAmbienceOverDuration(fFadeInDuration);
		}
		
		public void FadeInAmbienceOverDuration(float fDuration)
		{
			float currentFadingTime = PhantomUtil.PhantomGetTimeMS();
			fadeController.FadeInSound(currentFadingTime, fDuration, pSample_AmbientSound, nPlaybackVolume);
		}

		public void FadeOutAmbience()
		{
			FadeOutAmbienceOverDuration(fFadeOutDuration);
		}

		public void FadeOutAmbienceOverDuration(float fDuration)
		{
			float currentFadingTime = PhantomUtil.PhantomGetTimeMS();
			fadeController.FadeOutSound(currentFadingTime, fDuration, pSample_AmbientSound);
		}

		public void StopAmbientMusic()
		{
			fadeController.StopPreviousFade();
			fadeController.StopSound(pSample_AmbientSound);
		}
		
		/// <summary>
		/// _fStopTime is passed through unchanged, so it must be on the same clock as
		/// PhantomGetTimeMS.
		/// </summary>
		public void StopAmbientMusicAtTime(float _fStopTime)
		{
			fadeController.StopPreviousFade();
			fadeController.StopSoundAtTime(_fStopTime, pSample_AmbientSound);
		}
		
		public void StopPreviousFade()
		{
			fadeController.StopPreviousFade();
		}
		
		/// <summary>
		/// No queued fade or stop advances unless this is called.
		/// </summary>
		public void Update()
		{
			fadeController.Update();
		}
	}
}
