using System;
using System.Collections;
using UnityEngine;

namespace Solmevio
{
    /// <summary>
    /// The general purpose collect animation (daily bonus, credit awards). The credits are handed
    /// over through the callback when the animation has played, then the animation removes itself.
    /// </summary>
    public class Play4FunCollectBonus : MonoBehaviour
    {
        public const string PREFAB_PATH = "Prefabs/Play4FunCollectBonus";

        [Tooltip("Seconds the collect animation plays before the credits are handed over")]
        public float animationDuration = 2.0f;

        [Tooltip("Optional animator playing the coin shower")]
        public Animator animator;

        private Action onCollected;

        public static void Show(Action onCollected)
        {
            PerformanceTracking.TrackEvent("Opening: Play4FunCollectBonus");

            Play4FunCollectBonus instance = Utils.LoadAndInstantiatePrefab<Play4FunCollectBonus>(PREFAB_PATH);
            instance.onCollected = onCollected;
        }

        private IEnumerator Start()
        {
            if (animator != null)
            {
                animator.SetTrigger("Collect");
            }

            yield return new WaitForSeconds(animationDuration);

            if (onCollected != null)
            {
                onCollected();
            }

            Destroy(gameObject);
        }
    }
}
