/*
 * Keeps a warp's sound samples under integer ids. The id-to-file-name map given at construction
 * drives loading, SetSample stores each loaded sample after loading, and GetSample reads it during
 * play. Name and GetSample throw KeyNotFoundException for an unknown id, and so does GetSample for
 * an id whose sample was never set.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
    public class SampleLoader
    {
        private Dictionary<int, string> pSampleMap = null;
        private Dictionary<int, PhantomSample> pSamples = null;

        public SampleLoader(Dictionary<int, string> pDict)
        {
            // Keeps the caller's dictionary itself, so later changes to it show through Map and
            // Count.
            pSampleMap = pDict;
            pSamples = new Dictionary<int, PhantomSample>();
        }

        public string Name(int sampleId)
        {
            return pSampleMap[sampleId];
        }

        public PhantomSample GetSample(int sampleId)
        {
            return pSamples[sampleId];
        }

        public void SetSample(int sampleId, PhantomSample sample)
        {
            // Uses Add, so setting the same id twice throws ArgumentException.
            pSamples.Add(sampleId, sample);
        }

        /// <summary>
        /// Counts the names in the map, not the samples already loaded.
        /// </summary>
        public int Count
        {
            get
            {
                return pSampleMap.Count;
            }
        }
        public Dictionary<int, string> Map
        {
            get
            {
                return pSampleMap;
            }
        }
    }
}
