/*
 * Moves the cash spin game's display region between its normal rect and a serialized wheel rect in
 * response to SET_SUBREGION_RECT slot events. It hides the slot dashboard while moving toward the
 * wheel rect and shows it again when moving back. The listener is added in Awake and removed in
 * OnDestroy.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.CashSpin 
{
	using UnityEngine;

	[RequireComponent(typeof(CashSpinSlotGame))]
	public class HDSlotCashSpinGameController : SGSlotGameController<CashSpinSlotGame>
	{
		[SerializeField] private SGSlotGameSubregionRect m_wheelSubregionRect;
		protected SGSlotGameSubregionRect AspectWheelSubregionRect { get { return m_wheelSubregionRect; } }

		protected override	void   Awake()			{	base.Awake();
														
														SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SET_SUBREGION_RECT, HandleSetSubRegionRect);
													}

		protected override	void   OnDestroy()		{	base.OnDestroy();
														
														SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SET_SUBREGION_RECT, HandleSetSubRegionRect);
													}




		/// <summary>
		/// Expects a SlotEventSetSubRegionRect; event IDs other than 0 and 1 are ignored.
		/// </summary>
		protected			void HandleSetSubRegionRect(SlotEvent e) 
		{
			SlotEventSetSubRegionRect eSetSubRegionRect = e as SlotEventSetSubRegionRect;
			float fInterp = eSetSubRegionRect.fInterp;

			switch (eSetSubRegionRect.iEventID) 
			{
				//handle rect shrink
				case 0:
				
					SlotInterface.IsDashboardVisible = false;
					SubregionRect = AspectSubregionRect.Lerp(AspectWheelSubregionRect, fInterp);
					break;
					
				//handle rect expand.
				case 1:
				
					SlotInterface.IsDashboardVisible = true;
					SubregionRect = AspectWheelSubregionRect.Lerp(AspectSubregionRect, fInterp);
					break;
			}
		}
		


	}
}
