/*
 * Fades the AudioSource on the same GameObject in or out, one fixed step per wait, as coroutines
 * the caller starts. The fadingIn and fadingOut flags are shared, so starting one fade clears the
 * other's flag and a running opposite loop stops at its next step.
 */
using UnityEngine;
using System.Collections;

namespace RENNOTIA.Foundation
{
    public class AudioFade : MonoBehaviour
    {
        private bool fadingOut;
        private bool fadingIn;
        private float desiredVol;

        // Unity Variables
        public float fadeTimeMS = 1000;
        public float updateInterval = 0.05f;
        
        public void Update()
        {
        }

        public IEnumerator FadeIn(float finalVol)
        {
            fadingIn = true;
            fadingOut = false;

            desiredVol = finalVol;

            AudioSource audioSource = GetComponent<AudioSource>();
            audioSource.volume = 0;

            if (!audioSource.isPlaying)
                audioSource.Play();

            while (fadingIn && audioSource.volume < desiredVol)
            {
                // The step is updateInterval over the fade time in seconds. With 0.05 and 1000 ms,
                // each 0.05 s wait adds 0.05, so reaching 1.0 takes about 20 steps.
                audioSource.volume = audioSource.volume + (updateInterval / (fadeTimeMS / 1000));
                yield return new WaitForSeconds(updateInterval);
            }

            fadingIn = false;
        }

        public IEnumerator FadeOut(bool pauseAfterFade)
        {
            fadingIn = false;
            fadingOut = true;


            AudioSource audioSource = GetComponent<AudioSource>();

            while (fadingOut && audioSource.volume > 0)
            {
                audioSource.volume = audioSource.volume - (updateInterval / (fadeTimeMS / 1000));
                yield return new WaitForSeconds(updateInterval);
            }

            // The pause is skipped if a FadeIn started meanwhile, because FadeIn clears fadingOut.
            if (fadingOut && pauseAfterFade)
                audioSource.Pause();

            fadingOut = false;
        }
    }
}
