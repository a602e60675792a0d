/*
 * Extends the dashboard contract with a slot game's lifecycle and notifications. It exposes state
 * and spin-state getters, load progress, and enable and visibility flags. UnityEvents report state
 * changes, loading, dashboard value updates, spins, payouts, cashout, special awards and bonuses.
 * Loading runs through DoLoad and unloading through DoUnload, and both return IEnumerator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace RENNOTIA.Foundation.Slot
{
/** @brief Represents a game within Horizon/Stratosphere.
	 * SGSlotGameInterface acts as the interface defintion for individual slot games.
	 * It provides all the base logic that will be executed to make any slot game function within Horizon/Stratosphere.
	 * It is derived from ISlotGameDashboard to allow programmatic access to all the GUI update controls (IncrementBet, Spin, etc).
	 */
public interface ISGSlotGameInterface
	: ISlotGameDashboard
	{
		ISGSlotGameInterfaceState State { get; }
		ISGSlotGameInterfaceSpinState SpinState { get; }
		SlotGame Slot { get; }
		SGSlotGameInfo Info { get; }
		bool IsLoaded { get; }
		float LoadProgress { get; }

		bool Enabled { get; set; }
		bool Visible { get; set; }

		long AccumulatedPayout { get; }
		
		/// <summary>
		/// Listeners receive the sending game along with two state values, so one listener can
		/// serve several games.
		/// </summary>
		UnityEvent<ISGSlotGameInterface, 
					ISGSlotGameInterfaceState, 
					ISGSlotGameInterfaceState> OnStateChanged { get; }
		UnityEvent<ISGSlotGameInterface, ISGSlotGameInterfaceSpinState> OnSpinStateChanged { get; }
		
		UnityEvent<ISGSlotGameInterface> OnLoadStarted { get; }
		UnityEvent<ISGSlotGameInterface, float> OnLoadProgress { get; }
		UnityEvent<ISGSlotGameInterface, Exception> OnLoadException { get; }
		UnityEvent<ISGSlotGameInterface> OnLoaded { get; }
		
		/// <summary>
		/// These value-update events pass only the new value and not the game, so a listener cannot
		/// tell from the event alone which game sent it.
		/// </summary>
		UnityEvent<long> OnBankrollUpdated { get; }
		UnityEvent<long> OnBetPerLineUpdated { get; }
		UnityEvent<long> OnTotalBetUpdated { get; }
		UnityEvent<long> OnWinAmountUpdated { get; }
		UnityEvent<int> OnPlayedPaylinesUpdated { get; }
		UnityEvent<int> OnTotalPaylinesUpdated { get; }
		UnityEvent<bool> OnIsDoingFreeSpinsUpdated { get; }
		UnityEvent<int> OnFreeSpinsRemainingUpdated { get; }
		UnityEvent<string> OnLeftMessageUpdated { get; }
		UnityEvent<string> OnCenterMessageUpdated { get; }
		UnityEvent<string> OnRightMessageUpdated { get; }
		UnityEvent<bool> OnDashboardEnabledUpdated { get; }
		UnityEvent<bool> OnIsAutoSpinningUpdated { get; }
		UnityEvent<int> OnAutoSpinsRemainingUpdated { get; }
		UnityEvent<bool> OnIsViewingPaychartsUpdated { get; }
		UnityEvent<bool> OnIsSpinningUpdated { get; }
		UnityEvent<bool> OnIsSpinInProgressUpdated { get; }
		UnityEvent<bool> OnIsDoingSkillStopUpdated { get; }
		UnityEvent<bool> OnIsDashboardVisibleUpdated { get; }

		UnityEvent<ISGSlotGameInterface> OnSpinStarted { get; }
		UnityEvent<ISGSlotGameInterface> OnSpinEnded { get; }
		
		UnityEvent<ISGSlotGameInterface, SlotLinePay> OnLinePayout { get; }
		UnityEvent<ISGSlotGameInterface, SlotScatterPay> OnScatterPayout { get; }
		UnityEvent<ISGSlotGameInterface, SlotPayout> OnPayout { get; }

		/// <summary>
		/// Along with the game, a listener receives a callback that takes a bool, which it can
		/// invoke later to report back.
		/// </summary>
		UnityEvent<ISGSlotGameInterface, UnityAction<bool>> OnDoSubmitSpin { get; }

		UnityEvent<ISGSlotGameInterface> OnInsufficentFunds { get; }

		UnityEvent<ISGSlotGameInterface> OnCashoutRequest { get; }
		UnityEvent<ISGSlotGameInterface> OnCashoutResponse { get; }
		
		UnityEvent<ISGSlotGameInterface, long> OnSpecialAward { get; }
		UnityEvent<ISGSlotGameInterface> OnSpecialAwardAcknowledged { get; }

		UnityEvent<ISGSlotGameInterface> OnBonusStarted { get; }
		UnityEvent<ISGSlotGameInterface> OnBonusEnded { get; }
		
		/// <summary>
		/// Returns IEnumerator, so it can be driven as a coroutine, for example with
		/// StartCoroutine; betAmounts may be left null.
		/// </summary>
		IEnumerator DoLoad(SGSlotGameInfo info, long bankroll = 10000000000, long bet = 100000, long[] betAmounts = null);
		/// <summary>
		/// Takes the per-line bet amounts and the default bet apart from DoLoad, so the bet table
		/// can be set outside loading.
		/// </summary>
		void SetBetPerLineAmounts(long[] denominations, long defaultBet);
        bool ShouldSlotHandleInput();
        /// <summary>
        /// Like DoLoad, returns IEnumerator so that unloading can be driven as a coroutine.
        /// </summary>
        IEnumerator DoUnload();
		void AcknowledgeSpecialAward();
	};
}
