using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// The rows one payline crosses, one entry a reel. Rows run from 1 (the top visible row), as in
    /// the PaylineConfiguration_* tables the shapes are taken from.
    /// </summary>
    public class PaylineShape
    {
        public int[] paylineIndexes;

        public PaylineShape(params int[] indexes)
        {
            paylineIndexes = indexes;
        }

        public int GetRowForReel(int reel)
        {
            return paylineIndexes[reel];
        }
    }
}
