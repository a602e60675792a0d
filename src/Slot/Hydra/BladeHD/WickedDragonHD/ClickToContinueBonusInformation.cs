/*
 * Configures the click-to-continue bonus as a bonus-round task that keeps the HUD visible, shows
 * no payline or triggered text, skips the payout task queue and uses 10 for both transition
 * timers.
 */
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.WickedDragonHD
{
	class ClickToContinueBonusInformation : BonusInformation
	{
		/**
		 * Constructor
         */
		public ClickToContinueBonusInformation()
		{
			// General Stuff
			bHideHUDItems = false;
			bNeedsToShowPaylineInfo = false;
			bNeedToShowTriggeredText = false;

			eTaskType = BonusRoundTasks.BONUS;
			iUniqueID = (int)GameBonuses.CLICK_TO_CONTINUE;

			// Timers
			fTimeToShowTriggered = 10;
			fTimeToTransitionOutOf = 10;
			m_bUsePayoutTaskQueue = false;

			line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
		}
	}
}
