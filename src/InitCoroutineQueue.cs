/*
 * Runs queued initialization coroutines one after another on a singleton and tracks loading
 * progress. Add starts a coroutine only when it becomes the sole entry. Each queued coroutine is
 * expected to finish by calling EndInitCoroutine, which removes an entry via PopFront and starts
 * the next. Increment and ShouldYield let long steps report progress and decide when to yield,
 * keeping each frame near LOADING_MAX_FRAME_TIME.
 */
using UnityEngine;
using System;
using System.Collections;

namespace RENNOTIA.Foundation
{
public class InitCoroutineQueue : SGMonoBehaviourSingleton<InitCoroutineQueue>
{
    protected int maxProgress;
    protected int progressCounter;
    protected PhantomArrayList<IEnumerator> initCoroutineQueue = new PhantomArrayList<IEnumerator>();

    public static bool CONFIG_USE_TIMED_LOADING_YIELDS = true;
    /// <summary>
    /// About 33 milliseconds, in seconds to match Time.realtimeSinceStartup.
    /// </summary>
    public static float LOADING_MAX_FRAME_TIME = 1.0f / 30.0f;
    private float timeOfLastYield { get; set; }

    
    public InitCoroutineQueue() : base() { }

    public static void Init(MonoBehaviour newParent)
    {
        Instance.maxProgress = 0;
        Instance.progressCounter = 0;
        Instance.timeOfLastYield = Time.realtimeSinceStartup;
    }
    
    public static int Size()
    {
        return Instance.initCoroutineQueue.Count;
    }
    
    public static void Start()
    {
        if (Instance.initCoroutineQueue.Count > 0)
        {
            Instance.StartCoroutine(Instance.initCoroutineQueue.First());
        }
    }

    public static bool EndInitCoroutine()
    {
        Instance.initCoroutineQueue.PopFront();
        Start();
        return ShouldYield();
    }
    
    public static void Clear()
    {
        Instance.initCoroutineQueue.Clear();
        Instance.timeOfLastYield = Time.realtimeSinceStartup;
    }
    
    public static void Add(IEnumerator initCoroutine)
    {
        Add(initCoroutine, 0);
    }
    
    public static void Add(IEnumerator initCoroutine, int size)
    {
        Instance.maxProgress += size;
        Instance.initCoroutineQueue.Add(initCoroutine);
        
        if (Instance.initCoroutineQueue.Count == 1)
        {
            // Resets the yield clock so that time which passed before this entry was queued does
            // not make its first ShouldYield return true at once.
            Instance.timeOfLastYield = Time.realtimeSinceStartup;
            Start();
        }
    }
    
    public static bool Increment()
    {
        ++Instance.progressCounter;
        return ShouldYield();
    }
    
    public static bool ShouldYield()
    {
        // With timed yields off this always returns true. Otherwise it returns true only after
        // more than the frame budget has passed, and each true resets the clock.
        if (!InitCoroutineQueue.CONFIG_USE_TIMED_LOADING_YIELDS ||
             Time.realtimeSinceStartup - Instance.timeOfLastYield > InitCoroutineQueue.LOADING_MAX_FRAME_TIME)
         {
             Instance.timeOfLastYield = Time.realtimeSinceStartup;
             return true;
         }
        
        return false;
    }
    
    public static float Progress()
    {
        if (Instance.maxProgress == 0) return 0f;
        // The ratio is clamped to 0..1: 50 steps of 200 gives 0.25, and counts past the total give
        // 1.
        return Math.Max(0f, Math.Min(1f, (float)Instance.progressCounter/(float)Instance.maxProgress));
    }
    
    private void OnDestroy()
    {
        initCoroutineQueue.Clear();
        StopAllCoroutines();
    }
}
}
