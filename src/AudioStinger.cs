using UnityEngine;
using System.Collections;

namespace RENNOTIA.Foundation
{
    public class AudioStinger : MonoBehaviour
    {
        // Unity Variables
        public AudioClip stingerClip;
        public float bpm;

        public void Update()
        {
        }

        public IEnumerator DoStinger()
        {
            AudioSource audioSource = GetComponent<AudioSource>();

            // Beat index is time times beats per second; at 120 bpm and 3.4 s that gives beat 6.
            int startingBeat = (int)(audioSource.time * (bpm / 60));
            int currentBeat = (int)(audioSource.time * (bpm / 60));
            

            // Polls until the next beat boundary so the stinger starts on the beat; the resolution
            // is the 50 ms poll.
            while (currentBeat <= startingBeat)
            {
                currentBeat = (int)(audioSource.time * (bpm / 60));
                yield return new WaitForSeconds(0.05f); // Wait for 1/20th a second, then check again. The music only needs to change when on the beat, so this shouldn't matter unless the song is super fast.
            }

            audioSource.Stop();
            audioSource.PlayOneShot(stingerClip);
        }
    }
}
