/*
 * Swaps the game's display region around bonus rounds, hiding the dashboard and using the bonus
 * rectangle while a bonus runs, then restoring both when it ends; reduced graphics are switched on
 * at startup.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.SuperJackpotParty
{
    [RequireComponent(typeof(SuperJackpotPartySlotGame))]
	public class SDSlotSuperJackpotPartyGameController : SGSlotGameController<SuperJackpotPartySlotGame>
	{
		#region [inspector]
		[SerializeField] private SGSlotGameSubregionRect m_bonusSubRegionRect;
		#endregion [inspector]

		protected SGSlotGameSubregionRect BonusSubRegionRect { get { return m_bonusSubRegionRect; } }

		#region [override]
		protected override void Awake() 
		{
			base.Awake();

			// Static flag, so it applies to every game of this type, not just this instance.
			SuperJackpotPartySlotGame.CONFIG_useReducedGraphics = true;
		}

		protected override void UpdateProjection()
		{
			base.UpdateProjection();
		}

		#region [msg]
		public void OnBonusStarted(SlotEvent se) 
		{
			SlotInterface.IsDashboardVisible = false;

			SubregionRect = BonusSubRegionRect.Current;
		}

		public void OnBonusEnded(SlotEvent se) 
		{
			SlotInterface.IsDashboardVisible = true;

			// Resets to the aspect rectangle's current value, not to whatever region was active
			// before the bonus.
			SubregionRect = AspectSubregionRect.Current;
		}
		#endregion [msg]
		#endregion [override]
	}
}
