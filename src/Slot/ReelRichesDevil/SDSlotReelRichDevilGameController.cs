/*
 * Switches the view for bonus 1. When that bonus starts, the dashboard is hidden and the bonus
 * subregion rect is used; when it ends, the dashboard returns with the aspect subregion rect.
 * Listeners are added in Awake and removed in OnDestroy.
 */
using System;
using UnityEngine;
using RENNOTIA.Foundation.UI;

namespace RENNOTIA.Foundation.Slot.ReelRichesDevil
{
	/// <summary>
	/// Unity keeps a ReelRichDevilSlotGame on the same GameObject as this controller.
	/// </summary>
	[RequireComponent(typeof(ReelRichDevilSlotGame))]
	public class SDSlotReelRichDevilGameController : SGSlotGameController<ReelRichDevilSlotGame>
	{
		[SerializeField]
		private SGSlotGameSubregionRect m_bonusSubregionRect = default(SGSlotGameSubregionRect);

		protected SGSlotGameSubregionRect BonusSubregionRect
		{
			get { return this.m_bonusSubregionRect; }
		}

		protected SGSlotGameSubregionRect Current
		{
			get;
			set;
		}

		protected override void Awake()
		{
			base.Awake();
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_STARTED, new SlotEventDispatcher.EventHandler(this.OnBonusStarted));
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_ENDED, new SlotEventDispatcher.EventHandler(this.OnBonusEnded));
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
            // A new delegate for the same instance and method compares equal to the one added in
            // Awake, so it identifies that listener.
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.BONUS_STARTED, new SlotEventDispatcher.EventHandler(this.OnBonusStarted));
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.BONUS_ENDED, new SlotEventDispatcher.EventHandler(this.OnBonusEnded));
		}

		protected override void UpdateProjection()
		{
			base.UpdateProjection();
		}

		public void OnBonusStarted(SlotEvent se)
		{
			SlotEventBonusStarted slotEventBonusStarted = se as SlotEventBonusStarted;
			// Any other bonus ID leaves the dashboard and subregion as they are.
			if (slotEventBonusStarted.bonusID == 1)
			{
				base.SlotInterface.IsDashboardVisible = false;
				base.SubregionRect = this.BonusSubregionRect.Current;
			}
		}

		public void OnBonusEnded(SlotEvent se)
		{
			SlotEventBonusEnded slotEventBonusEnded = se as SlotEventBonusEnded;
			if (slotEventBonusEnded.bonusID == 1)
			{
				base.SlotInterface.IsDashboardVisible = true;
				base.SubregionRect = this.AspectSubregionRect.Current;
			}
		}
	}
}
