/*
 * Configures the reveal bonus as a bonus-round task with the HUD kept, no payline or triggered
 * text, no payout task queue and 10 for both timers.
 */
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.WickedDragonHD
{
	class RevealBonusInformation: BonusInformation
	{
		/**
		 * Constructor
         */
		public RevealBonusInformation()
		{
			// General Stuff
			bHideHUDItems = false;
			bNeedsToShowPaylineInfo = false;
			bNeedToShowTriggeredText = false;

			eTaskType = BonusRoundTasks.BONUS;
			iUniqueID = (int)GameBonuses.REVEAL;

			// Timers
			fTimeToShowTriggered = 10;
			fTimeToTransitionOutOf = 10;
			m_bUsePayoutTaskQueue = false;

			line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
		}
	}
}
