using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// Schedules fades and stops for sound samples at given times; Update has to be called for them
    /// to progress.
    /// </summary>
    public interface IAmbientFader
    {
        // what ever sound you pass in stopps when this sound is stopped
        // or the other way around

        bool LoopsWhilePlaying { get; set; }

        /// <summary>
        /// Cancels the previous fade before a new one starts.
        /// </summary>
        void StopPreviousFade();

        void FadeOutSound(
            float _fadeStartTime,
            float _fFadeDuration,
            PhantomSample _sampleToFade
            );

        /// <summary>
        /// Playback volume is an int, while times and durations are floats.
        /// </summary>
        void FadeInSound
            (
            float _fadeStartTime,
            float _fFadeDuration,
            PhantomSample _sampleToFade,
            int _playbackVolume
            );

        void StopSound(
            PhantomSample _sampleToStop
            );

        /// <summary>
        /// Stops the sample at a future time instead of immediately.
        /// </summary>
        void StopSoundAtTime(
          float _fStopTime,
          PhantomSample _sampleToStop
          );

        void Update();
    }
}
