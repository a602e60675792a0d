/*
 * Controller for the required slot game component; on Awake, it runs the base setup and then gives
 * the game its math model.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.AmazonQueen2
{
    using UnityEngine;
    using UnityEngine.Purchasing;

    [RequireComponent(typeof(AmazonQueen2SlotGame))]
    public class SDSlotAmazonQueen2GameController : SGSlotGameController<AmazonQueen2SlotGame>
    {
        protected override void Awake()
        {
            base.Awake();
            // Set after base.Awake, so this overrides any mathModel the base assigned.
            Slot.mathModel = new AmazonQueen2MathClass();
        }
    }
}
