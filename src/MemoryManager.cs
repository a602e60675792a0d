/*
 * Counts references to each Unity object. Each increment adds one.
 */
using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation
{
    public class MemoryManager
    {
        private Dictionary<Object, int> referenceCounter = new Dictionary<Object, int>();

        public void IncrementReferenceCount(Object unityObj)
        {
            if (referenceCounter.ContainsKey(unityObj))
            {
                referenceCounter[unityObj]++;
            }
            else
            {
                referenceCounter.Add(unityObj, 1);
            }
        }

        public bool DecrementReferenceCount(Object unityObj)
        {
            bool destroyed = false;

            // If the count is above 1, a decrement lowers it and returns false. At 1, the entry is
            // removed and the method returns true. An object that was never counted throws
            // KeyNotFoundException. Nothing is destroyed here.
            if (referenceCounter[unityObj] > 1)
            {
                referenceCounter[unityObj]--;
            }
            else
            {
                referenceCounter.Remove(unityObj);
                destroyed = true;
            }

            return destroyed;
        }
    }
}
