using System;

namespace RENNOTIA.Foundation
{
    /*
    * less general class to select a pseudorandom index, which cannot be the same as the previous one by definition
    */
    public class RandomWithoutRepeat
    {
        protected int iMinNumber;
        protected int iNumberItems;
        protected int iLastIndex;

        public RandomWithoutRepeat(int min, int numberOfItems)
        {
            iMinNumber = min;
            iNumberItems = numberOfItems;
            SetFirstIndex();
        }

        /// <summary>
        /// The int version of Range excludes its upper bound, so indices go from min to
        /// numberOfItems - 1, and numberOfItems is used as an exclusive bound, not as a count.
        /// </summary>
        public void SetFirstIndex() { iLastIndex = UnityEngine.Random.Range(iMinNumber, iNumberItems); }
        public int GetCurrentIndex() { return iLastIndex; }
        public int GetNextIndex()
        {
            int newRnd;
            do
            {
                newRnd = UnityEngine.Random.Range(iMinNumber, iNumberItems);
            } while (newRnd == iLastIndex && iNumberItems - iMinNumber > 1);

            iLastIndex = newRnd;
            return iLastIndex;
	    }
    }
}
