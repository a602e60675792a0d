/*
 * Walks a reel strip in a loop, one stop per call, and can be told ahead of time where to stop.
 * Setting FinalStop wraps the value onto the strip and clears any queued indices.
 * SetupFinalIndices then queues a run of indices ending just past the final stop. While indices
 * are queued, GetNextIndex jumps onto the next queued index once the strip reaches a matching
 * symbol.
 */
using System;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot
{
    public class PreDeterminedIndexProvider : IIndexProvider
    {
        private int[] iArray_Stops;
        private int iFinalStop;
        private int iCurrentStop;
        /// <summary>
        /// Never assigned, so wrapping always returns to index 0.
        /// </summary>
        private int iMinStop;
        private int iMaxStop;


        private List<int> list_finalIndices;
        private int iFinalIndicesToPrecalculate;
        private int iFinalIndexOffsetFromHead;

		public PreDeterminedIndexProvider(int[] iStops, int iFinalIndexCount, int iFinalIndexOffset)
		{
			// The offset must be below the count so the queued run reaches back far enough to
			// include the final stop.
			if ( iFinalIndexOffset >= iFinalIndexCount )
			{
				throw new ArgumentOutOfRangeException( "iFinalIndexOffset", "The offset cannot be equal to or higher than iFinalIndexCount" );
			}
			
            iArray_Stops = iStops;
            iMaxStop = iArray_Stops.Length;
			iFinalIndicesToPrecalculate = iFinalIndexCount;
			iFinalIndexOffsetFromHead = iFinalIndexOffset;

            list_finalIndices = new List<int>();
        }

        public int FinalStop
        {
            set
            {
                iFinalStop = HydraUtil.Mod(value, iMaxStop);
                list_finalIndices.Clear();
            }
        }

        public int GetNextIndex()
        {
            // If the next stop shows the same symbol as the first queued index, the walk jumps to
            // that index and removes it from the queue. Otherwise it steps forward one stop.
            if (list_finalIndices.Count > 0 && iArray_Stops[GetNextPreDeterminedStop(iCurrentStop)] == iArray_Stops[list_finalIndices[0]])
            {
                iCurrentStop = list_finalIndices[0];
                list_finalIndices.RemoveAt(0);
            }
            else
            {
                iCurrentStop = GetNextPreDeterminedStop(iCurrentStop);
            }

            return iArray_Stops[iCurrentStop];
        }

        private int GetNextPreDeterminedStop(int iStop)
        {
            iStop++;
            if (iStop == iMaxStop)
                iStop = iMinStop;

            return iStop;
        }

        /// <summary>
        /// Requires at least one queued index. It counts the steps from the current stop until a
        /// stop shows the first queued symbol, then adds the run length.
        /// </summary>
        public int CalculateDistanceToFinalIndex()
        {
            int i = iCurrentStop;
            int iDistanceFromFinalIndexAfterBeingInRange = 0;
            int iFinalStopValue = iArray_Stops[list_finalIndices[0]];
            while (iArray_Stops[HydraUtil.Mod(++i, iMaxStop)] != iFinalStopValue)
            {
                iDistanceFromFinalIndexAfterBeingInRange++;
            }
            int iRemaining = iFinalIndicesToPrecalculate + iDistanceFromFinalIndexAfterBeingInRange;
            return iRemaining;
        }

        public bool CanGetNextIndex()
        {
            return (list_finalIndices.Count != 0);
        }

        /// <summary>
        /// Example: a 10-stop strip with final stop 8, count 4 and offset 2 gives start 10 and end
        /// 7, so it queues 7, 8, 9, 0. Entries are appended after any already queued.
        /// </summary>
        public void SetupFinalIndices()
        {
            int i;
            int iStartingValue = iFinalStop + iFinalIndexOffsetFromHead;
            int iEndValue = iStartingValue - (iFinalIndicesToPrecalculate - 1);

            for (i = iEndValue; i <= iStartingValue; i++)
            {
                list_finalIndices.Add(HydraUtil.Mod(i, iMaxStop));
            }
        }
    }
}
