/*
 * Plain data record for one bonus round task, filled by other code and read back when building
 * payline animations and payout events. Its public fields hold the task type, the winning line,
 * flags for which payout events to add and whether HUD items hide, and two display timings. Each
 * instance also owns a queue of further BonusInformation tasks and a list of saved winning lines.
 * The constructor creates both lists empty, and the getters return those same list objects, so
 * additions made through them change this instance.
 */
using System;

namespace RENNOTIA.Foundation.Slot
{
	public class BonusInformation
	{
        public BonusRoundTasks	eTaskType;
		public WinningLineInfo  line;                       // winnings info

		// for payline animation/payline win data creation
		public bool				bValidForBonusMultiplierPower;
		public bool				bAddPaylinePayoutsEvent;
		public bool				bAddScatterPayoutsEvent;
		public bool				bAddBonusOnlyPayoutEvent;
		public bool				bHideHUDItems;
        public float            fTimeToShowTriggered;       // time before bonus symbol is tapped before transitioning
        public float            fTimeToTransitionOutOf;     // time bonus triggered text is shown before transitioning

        public bool             bNeedsToShowPaylineInfo;    // from previous code - some very legacy stuff
        public int              iUniqueID;                  // from previous code - some very legacy stuff
        public int              iFreeSpinCount;             // from previous code - some very legacy stuff

        /// <summary>
        /// Entries are themselves BonusInformation, so a queued task carries its own nested queue
        /// and saved winnings.
        /// </summary>
        public PhantomArrayList<BonusInformation> m_TaskQueue;
        public bool							    m_bSetPayoutTasks;
        public bool                             m_bUsePayoutTaskQueue;

        public PhantomArrayList<WinningLineInfo> m_SavedBonusWinnings;

        public bool         bNeedToShowTriggeredText;
        public bool         bNeedToShowFreeSpinsRemainText;

        public String sBonusTriggerEncouragementText;

        public BonusInformation()
        {
            eTaskType                   = BonusRoundTasks.BONUS;

            bValidForBonusMultiplierPower = false;
            fTimeToShowTriggered        = 3000.0f;
            fTimeToTransitionOutOf      = 3000.0f;

            line = new WinningLineInfo();
            bAddPaylinePayoutsEvent     = false;
            bAddScatterPayoutsEvent     = false;
            bAddBonusOnlyPayoutEvent    = false;
            // Unlike the payout event flags, which start false, HUD hiding starts enabled.
            bHideHUDItems               = true;
            bNeedsToShowPaylineInfo     = false;

            iUniqueID = 0;
            iFreeSpinCount = 0;

            m_TaskQueue                 = new PhantomArrayList<BonusInformation>();
            m_SavedBonusWinnings        = new PhantomArrayList<WinningLineInfo>();
            // Payout tasks count as set from the start, and PayoutTasksSet is the only method here
            // that changes this; m_bUsePayoutTaskQueue stays false until a caller sets it.
            m_bSetPayoutTasks           = true;
            m_bUsePayoutTaskQueue       = false;


            bNeedToShowTriggeredText    = true;
            bNeedToShowFreeSpinsRemainText = true;
		}

        public void PayoutTasksSet(bool bDone)
        {
            m_bSetPayoutTasks = bDone;
        }
	
		public PhantomArrayList<BonusInformation> GetTaskQueue()
		{
			return m_TaskQueue;
		}
	
		public PhantomArrayList<WinningLineInfo> GetPaylineList()
		{
			return m_SavedBonusWinnings;
		}
	}
}
