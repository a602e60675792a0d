namespace RENNOTIA.Foundation.Slot.ValiantKnight
{
	using UnityEngine;

	using SlotGame = ValiantKnightSlotGame;

	/// <summary>
	/// Awake sets mathModel on the SlotGame component, so it must sit on the same object.
	/// </summary>
	[RequireComponent(typeof(SlotGame))]
	public class ValiantKnightGameController : SGSlotGameController<SlotGame> 
	{
		[SerializeField] SGSlotGameSubregionRect m_freeSpinsSubregionRect;

		protected SGSlotGameSubregionRect FreeSpinsSubregionRect
		{
			get { return this.m_freeSpinsSubregionRect; }
		}

		#region Unity Lifecycle

		protected override void Awake()
		{
			base.Awake();

			// Setup static properties.
			TORVOVANFiveReelSlotGame.drawSlotInPaycharts = false;
			// These are static flags, so they change behaviour for every slot game instance, not
			// just this one.
			TORVOVANFiveReelSlotGame.useHelpScreenSubRegion = true;
			VKWMSSuperMultiPaySlotGame.CONFIG_bUseSuperMultiPayDashboardUI = false;
		
			// Setup the game instance.
			this.Slot.mathModel = new ValiantKnight96Percent();
			
			// Add event listeners.
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SLOT_SPECIAL_EVENT, OnSlotSpecialEvent);
		}
		
		/// <summary>
		/// Removing the listener here stops the dispatcher from calling back into a destroyed
		/// controller.
		/// </summary>
		protected override void OnDestroy()
		{
			base.OnDestroy();
			
			// Remove event listeners.
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SLOT_SPECIAL_EVENT, OnSlotSpecialEvent);
		}

		#endregion

		#region SlotEvent Handling

		/// <summary>
		/// The cast assumes only SlotEventSlotSpecialEvent arrives for SLOT_SPECIAL_EVENT. IDs
		/// other than 98 and 99 leave the subregion unchanged.
		/// </summary>
		private void OnSlotSpecialEvent(SlotEvent slotEvent)
		{
			SlotEventSlotSpecialEvent se = (SlotEventSlotSpecialEvent)slotEvent;
			if (se.specialEventID == 98) 
			{
				// We're about to start the Free Spins - use the Free Spins specific sub-region
				this.SubregionRect = this.FreeSpinsSubregionRect.Current;
			}
			else if (se.specialEventID == 99) 
			{
				// Back to regular play - use the default camera settings
				this.SubregionRect = this.AspectSubregionRect.Current;
			}
		}

		#endregion
	}
}
