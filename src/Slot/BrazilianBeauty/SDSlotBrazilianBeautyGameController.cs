/*
 * Unity component that needs a BrazilianBeautySlotGame on its GameObject and, after base setup in
 * Awake, sets two static format flags on that game.
 */
namespace RENNOTIA.Foundation.Slot.BrazilianBeauty
{
	using UnityEngine;

	[RequireComponent (typeof (BrazilianBeautySlotGame))]
	public class SDSlotBrazilianBeautyGameController : SGSlotGameController<BrazilianBeautySlotGame>
	{
		public SDSlotBrazilianBeautyGameController () : base ()
		{
		}

		protected override void Awake()
		{
			base.Awake();
			BrazilianBeautySlotGame.CONFIG_transitionCompensatesForReelOffset = true;
            BrazilianBeautySlotGame.CONFIG_usingJPSCFormat = true;
        }
	}
}
