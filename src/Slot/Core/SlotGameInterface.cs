using System;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The app's side of a running slot. What the slot reports through its events (the dashboard
	/// info, spins, pays, bonus rounds) is kept in the properties; the dashboard controls (bet,
	/// paylines, spin, auto spin, pay glass, cash out) go to the slot as the external request
	/// events, which the slot may veto.
	/// </summary>
	public abstract class SlotGameInterface
	{
		private bool m_bShowingCash;
		private bool m_bAutoSpinPaused;

		/// <summary>
		/// The starting values are the properties' initial values, not set through their (virtual)
		/// setters, which a subclass's events are not ready for yet.
		/// </summary>
		protected SlotGameInterface()
		{
			AddSlotEventListeners();
		}

		#region Dashboard values
		public virtual long DefaultBet { get; protected set; }
		public virtual long[] BetAmounts { get; protected set; } = new long[0];

		public virtual long Bankroll { get; protected set; }
		public virtual long BetPerLine { get; protected set; }
		public virtual long TotalBet { get; protected set; }
		public virtual long WinAmount { get; protected set; }
		public virtual int PlayedPaylines { get; protected set; }
		public virtual int TotalPaylines { get; protected set; }
		public virtual bool IsDoingFreeSpins { get; protected set; }
		public virtual int FreeSpinsRemaining { get; protected set; }
		public virtual string LeftMessage { get; protected set; } = string.Empty;
		public virtual string CenterMessage { get; protected set; } = string.Empty;
		public virtual string RightMessage { get; protected set; } = string.Empty;
		public virtual bool DashboardEnabled { get; protected set; }
		public virtual bool IsAutoSpinning { get; protected set; }
		public virtual int AutoSpinsRemaining { get; protected set; }
		public virtual bool IsViewingPaycharts { get; protected set; }
		public virtual bool IsSpinning { get; protected set; }
		public virtual bool IsSpinInProgress { get; protected set; }
		public virtual bool IsDoingSkillStop { get; protected set; }
		public virtual bool UseBonusDashboard { get; set; }
		public virtual bool IsDashboardVisible { get; set; } = true;
		public virtual bool EnableDuringPaychartViewing { get; set; }
		public virtual bool CheatsEnabled { get; set; }

		public bool IsMinBet
		{
			get { return BetAmounts.Length > 0 && BetPerLine <= BetAmounts[0]; }
		}

		public bool IsMaxBet
		{
			get { return BetAmounts.Length > 0 && BetPerLine >= BetAmounts[BetAmounts.Length - 1]; }
		}

		public bool IsDefaultBet
		{
			get { return BetPerLine == DefaultBet; }
		}
		#endregion

		#region Dashboard controls
		/// <summary>
		/// Puts the bankroll into the slot; -1 asks the slot for its own insert money dialog instead.
		/// </summary>
		public virtual void InsertMoney( long bankroll )
		{
			if( bankroll == -1 )
			{
				SlotEventDispatcher.VetoableBroadcast( new SlotEvent( SlotEventTypes.REQUEST_SHOW_INSERT_MONEY_EXTERNAL ) );
				return;
			}
			Bankroll = bankroll;
			SlotEventDispatcher.Broadcast( new SlotEventInsertMoney( bankroll ) );
		}

		/// <summary>
		/// Starts a spin at the current bet (the spin is submitted first); while the reels spin, a
		/// second press stops them at once.
		/// </summary>
		public virtual void Spin()
		{
			if( IsSpinning )
			{
				if( !IsDoingSkillStop )
				{
					IsDoingSkillStop = true;
					SlotEventDispatcher.Broadcast( new SlotEventPowerData( true ) );
				}
				return;
			}
			if( IsSpinInProgress )
			{
				return;
			}
			IsSpinInProgress = true;
			SubmitSpin();
		}

		/// <summary>
		/// Spins count times, one spin each time the slot is ready for a new one (-1 spins until
		/// stopped).
		/// </summary>
		public virtual void AutoSpin( int count = -1 )
		{
			IsAutoSpinning = true;
			AutoSpinsRemaining = count;
			m_bAutoSpinPaused = false;
			if( !IsSpinInProgress )
			{
				NextAutoSpin();
			}
		}

		public virtual void StopAutoSpinning()
		{
			IsAutoSpinning = false;
			AutoSpinsRemaining = 0;
			m_bAutoSpinPaused = false;
		}

		public virtual void PauseAutoSpinning()
		{
			if( IsAutoSpinning )
			{
				m_bAutoSpinPaused = true;
			}
		}

		public virtual void RestartAutoSpinning()
		{
			if( IsAutoSpinning && m_bAutoSpinPaused )
			{
				m_bAutoSpinPaused = false;
				if( !IsSpinInProgress )
				{
					NextAutoSpin();
				}
			}
		}

		public virtual void ShowHelp()
		{
			SlotEventDispatcher.VetoableBroadcast( new SlotEventRequestPayglassExternal() );
		}

		public virtual void PreviousHelpPage()
		{
			SlotEventDispatcher.VetoableBroadcast( new SlotEvent( SlotEventTypes.REQUEST_PAYGLASS_PREVIOUS_PAGE_EXTERNAL ) );
		}

		public virtual void NextHelpPage()
		{
			SlotEventDispatcher.VetoableBroadcast( new SlotEvent( SlotEventTypes.REQUEST_PAYGLASS_NEXT_PAGE_EXTERNAL ) );
		}

		public virtual void HideHelp()
		{
			SlotEventDispatcher.VetoableBroadcast( new SlotEventRequestPayglassReturnToGameExternal() );
		}

		public virtual void CashOut()
		{
			StopAutoSpinning();
			SlotEventDispatcher.Broadcast( new SlotEventDoCashout() );
		}

		public virtual void ToggleCashMode()
		{
			SlotEventDispatcher.Broadcast( new SlotEventSetShowCashOrCredits( !m_bShowingCash ) );
		}

		public virtual void IncrementBet()
		{
			SlotEventDispatcher.VetoableBroadcast( new SlotEventRequestBetIncrementExternal() );
		}

		public virtual void DecrementBet()
		{
			SlotEventDispatcher.VetoableBroadcast( new SlotEventRequestBetDecrementExternal() );
		}

		public virtual void IncrementPaylines()
		{
			SlotEventDispatcher.VetoableBroadcast( new SlotEventRequestLineIncrementExternal() );
		}

		public virtual void DecrementPayline()
		{
			SlotEventDispatcher.VetoableBroadcast( new SlotEventRequestLineDecrementExternal() );
		}

		public virtual void MaxBet()
		{
			SlotEventDispatcher.VetoableBroadcast( new SlotEventRequestMaxBetExternal() );
		}

		public virtual void AcknowledgeSpecialAward()
		{
			SlotEventDispatcher.Broadcast( new SlotEvent( SlotEventTypes.SPECIAL_AWARD_ACKNOWLEDGED ) );
		}
		#endregion

		#region Spins
		/// <summary>
		/// Hands the spin on to be accepted; SpinSubmitted gets the answer. Without a server to ask,
		/// it is accepted at once.
		/// </summary>
		protected virtual void SubmitSpin()
		{
			SpinSubmitted( true );
		}

		/// <summary>
		/// An accepted spin goes to the slot as a repeat of the current bet; a refused one ends the
		/// spin in progress and the auto spins.
		/// </summary>
		protected virtual void SpinSubmitted( bool submitted )
		{
			if( submitted )
			{
				if( SlotEventDispatcher.VetoableBroadcast( new SlotEventRequestRepeatBetExternal() ) == VetoVote.DENY )
				{
					IsSpinInProgress = false;
				}
			}
			else
			{
				IsSpinInProgress = false;
				StopAutoSpinning();
			}
		}

		private void NextAutoSpin()
		{
			if( AutoSpinsRemaining == 0 )
			{
				StopAutoSpinning();
				return;
			}
			if( AutoSpinsRemaining > 0 )
			{
				AutoSpinsRemaining--;
			}
			Spin();
		}
		#endregion

		#region Slot events
		private void AddSlotEventListeners()
		{
			SlotEventDispatcher.AddSlotEventListener( SlotEventTypes.DASH_INFO, HandleDashInfo );
			SlotEventDispatcher.AddSlotEventListener( SlotEventTypes.SET_DASH_TEXT, HandleSetDashText );
			SlotEventDispatcher.AddSlotEventListener( SlotEventTypes.SPIN_STARTED, HandleSpinStarted );
			SlotEventDispatcher.AddSlotEventListener( SlotEventTypes.SPIN_ENDED, HandleSpinEnded );
			SlotEventDispatcher.AddSlotEventListener( SlotEventTypes.READY_FOR_NEW_SPIN, HandleReadyForNewSpin );
			SlotEventDispatcher.AddSlotEventListener( SlotEventTypes.PAYOUT, HandlePayout );
			SlotEventDispatcher.AddSlotEventListener( SlotEventTypes.SCATTER_PAY, HandleScatterPayout );
			SlotEventDispatcher.AddSlotEventListener( SlotEventTypes.LINE_PAY, HandleLinePayout );
			SlotEventDispatcher.AddSlotEventListener( SlotEventTypes.INSUFFICIENT_FUNDS_BET, HandleInsuffientFunds );
			SlotEventDispatcher.AddSlotEventListener( SlotEventTypes.CASH_OUT, HandleCashout, HandleCashoutVeto );
			SlotEventDispatcher.AddSlotEventListener( SlotEventTypes.SPECIAL_AWARD, HandleSpecialAward );
			SlotEventDispatcher.AddSlotEventListener( SlotEventTypes.BONUS_STARTED, HandleBonusStarted );
			SlotEventDispatcher.AddSlotEventListener( SlotEventTypes.BONUS_ENDED, HandleBonusEnded );
			SlotEventDispatcher.AddSlotEventListener( SlotEventTypes.FREE_SPINS_STARTED, HandleFreeSpinsStarted );
			SlotEventDispatcher.AddSlotEventListener( SlotEventTypes.FREE_SPINS_ENDED, HandleFreeSpinsEnded );
			SlotEventDispatcher.AddSlotEventListener( SlotEventTypes.SHOW_PAYCHARTS, HandleShowPaycharts );
			SlotEventDispatcher.AddSlotEventListener( SlotEventTypes.CLOSE_PAYCHARTS, HandleClosePaycharts );
			SlotEventDispatcher.AddSlotEventListener( SlotEventTypes.TOGGLE_SHOW_CASH_CREDITS, HandleShowCashOrCredits );
		}

		/// <summary>
		/// The slot's dashboard info of each update: credits, bet, win, free spins and whether its
		/// buttons take input.
		/// </summary>
		protected virtual void HandleDashInfo( SlotEvent e )
		{
			SlotEventDashInfo info = (SlotEventDashInfo)e;
			Bankroll = info.creditsInMachine;
			BetPerLine = info.betPerLine;
			TotalBet = info.totalBetAmount;
			WinAmount = info.creditsWon;
			PlayedPaylines = (int)info.paylinesBet;
			FreeSpinsRemaining = info.numberOfFreeSpins;
			DashboardEnabled = info.buttonInputEnabled;
			CenterMessage = info.encouragementText ?? string.Empty;
			IsSpinning = info.reelsSpinning;
		}

		protected virtual void HandleSetDashText( SlotEvent e )
		{
			LeftMessage = ((SlotEventSetDashText)e).str_DashText ?? string.Empty;
		}

		public virtual void HandleSpinStarted( SlotEvent e )
		{
			SlotEventSpinStarted spin = (SlotEventSpinStarted)e;
			TotalPaylines = spin.numberOfPaylines;
			PlayedPaylines = (int)spin.paylinesBet;
			BetPerLine = spin.creditsPerLine;
			TotalBet = spin.totalBetAmount;
			IsSpinning = true;
		}

		public virtual void HandleSpinEnded( SlotEvent e )
		{
			IsSpinning = false;
			IsDoingSkillStop = false;
		}

		/// <summary>
		/// The spin and its pays are over: the next auto spin starts here.
		/// </summary>
		protected virtual void HandleReadyForNewSpin( SlotEvent e )
		{
			IsSpinInProgress = false;
			IsDoingSkillStop = false;
			Bankroll = ((SlotEventReadyForNewSpin)e).credits;
			if( IsAutoSpinning && !m_bAutoSpinPaused )
			{
				NextAutoSpin();
			}
		}

		protected virtual void HandlePayout( SlotEvent payout )
		{
		}

		protected virtual void HandleScatterPayout( SlotEvent payout )
		{
		}

		protected virtual void HandleLinePayout( SlotEvent payout )
		{
		}

		/// <summary>
		/// The bet is more than the credits: the spin does not happen, and auto spinning ends.
		/// </summary>
		protected virtual void HandleInsuffientFunds( SlotEvent e )
		{
			IsSpinInProgress = false;
			StopAutoSpinning();
		}

		protected virtual void HandleCashout( SlotEvent cashout )
		{
			StopAutoSpinning();
		}

		protected virtual VetoVote HandleCashoutVeto( SlotEvent cashout )
		{
			return VetoVote.ALLOW;
		}

		/// <summary>
		/// A special award waits for the player to acknowledge it, so auto spinning pauses until then.
		/// </summary>
		protected virtual void HandleSpecialAward( SlotEvent award )
		{
			PauseAutoSpinning();
		}

		public virtual void HandleBonusStarted( SlotEvent bonus )
		{
			UseBonusDashboard = ((SlotEventBonusStarted)bonus).bHideHUDItems;
		}

		public virtual void HandleBonusEnded( SlotEvent bonus )
		{
			UseBonusDashboard = false;
		}

		protected virtual void HandleFreeSpinsStarted( SlotEvent e )
		{
			IsDoingFreeSpins = true;
		}

		protected virtual void HandleFreeSpinsEnded( SlotEvent e )
		{
			IsDoingFreeSpins = false;
		}

		protected virtual void HandleShowPaycharts( SlotEvent e )
		{
			IsViewingPaycharts = true;
		}

		protected virtual void HandleClosePaycharts( SlotEvent e )
		{
			IsViewingPaycharts = false;
		}

		protected virtual void HandleShowCashOrCredits( SlotEvent e )
		{
			m_bShowingCash = ((SlotEventSetShowCashOrCredits)e).bShowingCash;
		}
		#endregion
	}
}
