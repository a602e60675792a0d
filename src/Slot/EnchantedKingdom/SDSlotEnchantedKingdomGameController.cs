/*
 * Drives the Enchanted Kingdom slot game on the same object, turning off slot drawing in paycharts
 * on wake and switching to the free-spins subregion whenever the game's static bonus-scaling flag
 * is set.
 */
using UnityEngine;


namespace RENNOTIA.Foundation.Slot.EnchantedKingdom
{
	[RequireComponent(typeof(EnchantedKingdomSlotGame))]
	public class SDSlotEnchantedKingdomGameController : SGSlotGameController<EnchantedKingdomSlotGame>
	{
		#region Serialized Fields

		[SerializeField] private SGSlotGameSubregionRect m_freeSpinsSubregionRect;

		#endregion

		#region Properties

		protected SGSlotGameSubregionRect FreeSpinsSubregionRect
		{
			get { return m_freeSpinsSubregionRect; }
		}

		#endregion

		#region Events

		protected override void Awake()
		{
			base.Awake();

            TORVOVANFiveReelSlotGame.drawSlotInPaycharts = false;
		}

		protected override void UpdateProjection()
		{
			base.UpdateProjection();

			if (EnchantedKingdomSlotGame.scaleForBonus)
			{
				// Runs after the base projection so the free-spins rect overrides the subregion it
				// set.
				SubregionRect = FreeSpinsSubregionRect.Current;
			}
		}

		#endregion
	}
}
