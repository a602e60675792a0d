/*
 * A lazily created Unity singleton that holds feature switches and tuning numbers for the game as
 * public fields. Being public fields on a MonoBehaviour, they can be edited in the Unity
 * inspector.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
public class StarTrekTweaker : MonoBehaviour 
{
    public static StarTrekTweaker Instance
    {
        get
        {
            // Unity's overloaded == treats a destroyed object as null, so after the object is
            // destroyed the next access creates a fresh one.
            if (_sInstance == null)
            {
                // Create a game object with our component attached.
                GameObject go = new GameObject("StarTrekTweaker");
                
                // Bind our component to the game object.
                _sInstance = go.AddComponent<StarTrekTweaker>() as StarTrekTweaker;
            }

            // Return our singleton.
            return _sInstance;
        }
    }

    /// <summary>
    /// Set only by the Instance getter. A StarTrekTweaker added to a scene any other way is not
    /// returned by Instance.
    /// </summary>
    private static StarTrekTweaker _sInstance = null;

    //
    // Server
    //
    
    public bool enableClientRenderer = false;

    //
    // Client
    //

    public bool enableTweaking = false;

    public bool enableNebstarParticles = true;
    public bool enableReelFrames = true;

    public bool enableReelFrameAnimations = true;
    public bool enableWinWarps = true;

    public bool enableBigWinAnimation = true;
    public bool enableFiveOfAKind = true;

    public bool enableBonusGames = true;

    //
    // Misc
    //

    // Big Win Animations
    public float bigWinThreshold = 25.0f;
    public float bigWinYAdjustment = -0.059f;

    // Tally
    public float bigWinTallyY = 0.114f;
    public float bigWinTallyScale = 0.6f;
    public float jackpotSmallThreshold = 10.0f;
    public float jackpotLargeThreshold = 40.0f;
}
}
