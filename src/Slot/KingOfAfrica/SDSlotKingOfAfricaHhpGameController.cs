using UnityEngine;

namespace RENNOTIA.Foundation.Slot.KingOfAfrica
{
	[RequireComponent(typeof(KingOfAfricaHhpSlotGame))]
	public class SDSlotKingOfAfricaHhpGameController : SGSlotGameController<KingOfAfricaHhpSlotGame>
    {
        #region Start & End SD Methods
        protected override void Awake()
        {
            base.Awake();
            
            this.Slot.mathModel = new KingOfAfricaHhpMathTorvovan96Percent();
            // CONFIG_mobile is static, so this sets it for every TORVOVANHotHotPennySlotGame, not
            // just this controller's game.
            TORVOVANHotHotPennySlotGame.CONFIG_mobile = true;
        }
        #endregion
    }
}
