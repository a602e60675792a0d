/*
 * Requires an AmazonQueenSlotGame on the same object and, after the base Awake, gives that slot
 * its math model.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.AmazonQueen
{
    [RequireComponent(typeof(AmazonQueenSlotGame))]
    public class SDSlotAmazonQueenGameController : SGSlotGameController<AmazonQueenSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();
            Slot.mathModel = new AmazonQueenMathTorvovan96Percent();
        }
    }
}
