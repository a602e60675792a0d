using RENNOTIA.Foundation.Slot;
using UnityEngine;
using UnityEngine.Events;

namespace RENNOTIA.Foundation.Slot
{
    /** @brief Defines the various game dashboard buttons callable from a game's code. */
    public interface ISlotGameDashboard
    {
        /** @anchor gettersub
         * @name Win Display Properties. */
        ///@{
        long DefaultBet { get; }
        /// <summary>
        /// Selectable per-line bets; DefaultBet is one of these.
        /// </summary>
        long[] BetAmounts { get; }
        long Bankroll { get; }

        long BetPerLine { get; }

        bool IsMinBet { get; }
        bool IsDefaultBet { get; }
        bool IsMaxBet { get; }

        /// <summary>
        /// Combines BetPerLine and PlayedPaylines.
        /// </summary>
        long TotalBet { get; }

        long WinAmount { get; }

        int PlayedPaylines { get; }
        int TotalPaylines { get; }

        bool IsDoingFreeSpins { get; }
        int FreeSpinsRemaining { get; }

        /** Left message is used to display additional win information, i.e. free spins, bonuses or jackpots.
         *  @return Text displayed in the left message.
         */
        string LeftMessage { get; }

        /** Center message is used to display additional win information, i.e. free spins, bonuses or jackpots.
         *  @return Text displayed in the center message.
         */
        string CenterMessage { get; }

        /** Right message is used to display additional win information, i.e. free spins, bonuses or jackpots.
         *  @return Text displayed in the right message.
         */
        string RightMessage { get; }
        ///@}


        /** @anchor autospinsub 
    	 * @name AutoSpin Properties. */
        ///@{
        bool DashboardEnabled { get; }

        /** @return Whether or not auto spinning is currently in progress. */
        bool IsAutoSpinning { get; }

        /** @return The number of remaining auto spins that will be performed. */
        int AutoSpinsRemaining { get; }
        ///@}

        /** @anchor helpsub 
    	 * @name Payglass Properties. */
        ///@{

        /** @return Whether or not paycharts are currently being viewed. */
        bool IsViewingPaycharts { get; }

        /** Is the machien currently spinning? */
        bool IsSpinning { get; }

        /** Has the player initiated a spin (not including autospin steps)? */
        bool IsSpinInProgress { get; }

        /** Is the machien currently doing a skill stop? */
        bool IsDoingSkillStop { get; }
        ///@}

        bool UseBonusDashboard { get; set; }

        /** Sets the dashboard's visibility.
         *  @return Is the dashboard visible?
         */
        bool IsDashboardVisible { get; set; }

        /** The EnableDuringPaychartViewing property stores a flag that will, when set to true,
         * allow players to cashout and play repeat games while the paychart is visible - otherwise, any cashout or
         * play repeat call will result in the paycharts being automatically closed.
         */
        bool EnableDuringPaychartViewing { get; }

        /** It's used to toggle the visibility of slot cheat dashboard/buttons.
         * param value Whether or not to show cheats.
         * return Whether or not cheats are visible.
         */
        bool CheatsEnabled { get; set; }

        /** Inserts money into the slot. 
         *  @param bankroll Amount to inset.  A value of -1 will set the machine to its default bankroll.
         */
        void InsertMoney(long bankroll);

        /** Spins the reels (or restarts in the case of force stop) */
        void Spin();

        /** Puts the slot into auto spinning mode. 
         *  @param count The amount of auto spins to process (-1 denotes infinite spins).
         */
        void AutoSpin(int count = -1);

        /** Ends auto spinning mode once the current round has ended. */
        void StopAutoSpinning();

        /** Pauses auto spinning and associated animations, if doing. */
        void PauseAutoSpinning();

        /** Restarts auto spinning number countdown and animations, if was paused. */
        void RestartAutoSpinning();

        /** Displays the pay glass (paytable). */
        void ShowHelp();

        /** Displays the pay glass (paytable), one page before last page. */
        void PreviousHelpPage();

        /** Hides the pay glass (paytable). */
        void HideHelp();

        /** Displays the pay glass (paytable), one nexage. */
        void NextHelpPage();

        /** Cashes the player out of the current game. */
        void CashOut();

        /** Toggles the cash mode (CREDIT or CASH) */
        void ToggleCashMode();

        /** Increments the bet amount. */
        void IncrementBet();

        /** Decrements the bet amount. */
        void DecrementBet();

        /** Increments the playline count. */
        void IncrementPaylines();

        /** Decrements the playline count. */
        void DecrementPayline();

        /** Increments the bet to its max amount. */
        void MaxBet();
    };

    /// <summary>
    /// Explicit values keep the state numbers fixed if entries are reordered.
    /// </summary>
    public enum ISGSlotGameInterfaceState
    {
        Hidden = 0,
        Normal = 1,
        FreeSpin = 2,
        Bonus = 3,
        AutoSpin = 4,
        Paychart = 5,
        PaychartViewingEnabled = 6,
        PaychartViewingDisabled = 7,
    };

    /// <summary>
    /// Explicit values keep the spin phase numbers fixed; Submitting is 4.
    /// </summary>
    public enum ISGSlotGameInterfaceSpinState
    {
        Idle = 0,
        Spinning = 1,
        Stopping = 2,
        RollingUp = 3,
        Submitting = 4,
        Complete = 5,
        DoingSkillStop = 6,
    };

}
