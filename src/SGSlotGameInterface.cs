/*
 * Wraps a SlotGame prefab in a facade that reports its state through UnityEvents. The DoLoad
 * coroutine instantiates the prefab from Resources, seeds the bankroll and bet denominations,
 * hands this object to the prefab's controller, and reports progress each frame until the slot's
 * assets are loaded. After that, each overridden property setter stores a changed value and fires
 * one matching event. Free spin, auto spin, paychart and bonus dashboard flags also recompute a
 * single State, while spin and skill-stop flags drive SpinState. DoUnload destroys the slot and
 * clears Info so DoLoad can run again.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections;
using RENNOTIA.Foundation.Slot;
using System;
using RENNOTIA.Foundation;
using UnityEngine.Purchasing;

namespace RENNOTIA.Foundation
{
	public class SGSlotGameInterface : SlotGameInterface, ISGSlotGameInterface, ISlotGameDashboard
	{
		// Properties-------------------------------
		#region Properties
		protected virtual void UpdateState()
		{
			// Set the current state, eaither if bonus, freespins, 
			if(UseBonusDashboard)
				State = ISGSlotGameInterfaceState.Bonus;
			else if(IsDoingFreeSpins)
				State = ISGSlotGameInterfaceState.FreeSpin;
			else if(IsViewingPaycharts)
				State = EnableDuringPaychartViewing ? ISGSlotGameInterfaceState.PaychartViewingEnabled : ISGSlotGameInterfaceState.PaychartViewingDisabled;
			else if(IsAutoSpinning)
				State = ISGSlotGameInterfaceState.AutoSpin;
			else							State = ISGSlotGameInterfaceState.Normal;
		}

		// Slot Properties--------------------------
		public SlotGame Slot { get; protected set; }
		public SGSlotGameInfo Info { get; protected set; }
		/// <summary>
		/// False before DoLoad assigns Slot, while assets are still loading, and again after
		/// DoUnload clears Slot.
		/// </summary>
		public bool IsLoaded { get { return (Slot != null) && Slot.doneLoadingAssets; } }
		public float LoadProgress { get; protected set; }

		// Interface Properties---------------------
		private ISGSlotGameInterfaceState m_state;
		/// <summary>
		/// Fires only when the value differs. The event runs before m_state is updated, so
		/// listeners get (this, new, old), and State still returns the old value during the
		/// callback.
		/// </summary>
		public ISGSlotGameInterfaceState State { 
			get { return m_state; }
			private set{
				if(value != State) {
					OnStateChanged.Invoke(this, value, m_state);
					m_state = value;
				}
			} 
		}
		private ISGSlotGameInterfaceSpinState m_spinState;
		/// <summary>
		/// Unlike State, this stores the value before invoking, so listeners reading SpinState see
		/// the new value, and no previous value is passed.
		/// </summary>
		public ISGSlotGameInterfaceSpinState SpinState
		{
			get { return m_spinState; }
			private set{
				if(value != SpinState) {
					m_spinState = value;
					OnSpinStateChanged.Invoke(this, value);
				}
			} 
		}

		private bool m_enabled;
		public bool Enabled
		{
			get { return m_enabled; }
			set { m_enabled = value; }
		}
		public bool Visible { get; set; }
		/// <summary>
		/// The sum of creditsPaid from payouts outside free spins since the last SpinSubmitted.
		/// DoLoad and SpinSubmitted reset it to zero.
		/// </summary>
		public long AccumulatedPayout { 
			get{ return accumulatedPayout; } 
			set{ accumulatedPayout = value; } 
		}
		long accumulatedPayout;

		#endregion Properties
		// Events and State-------------------------
		#region Events
		private class BoolEvent : UnityEvent<bool> {}
		/// <summary>
		/// These private concrete subclasses exist because the generic UnityEvent types are
		/// abstract. The constructor creates one of each, while the public properties expose only
		/// the generic base type.
		/// </summary>
		private class IntEvent : UnityEvent<int> {}
		private class FloatEvent : UnityEvent<float> {}
		private class LongEvent : UnityEvent<long> {}
		private class StringEvent : UnityEvent<string> {}
		private class StateChangeEvent : UnityEvent<ISGSlotGameInterface, ISGSlotGameInterfaceState, ISGSlotGameInterfaceState> {}
		private class SpinStateChangeEvent : UnityEvent<ISGSlotGameInterface, ISGSlotGameInterfaceSpinState> {}
		private class InterfaceEvent : UnityEvent<ISGSlotGameInterface> {}
		private class LoadProgressEvent : UnityEvent<ISGSlotGameInterface, float> {}
		private class LoadExceptionEvent : UnityEvent<ISGSlotGameInterface, Exception> {}
		private class SubmitSpinEvent : UnityEvent<ISGSlotGameInterface, UnityAction<bool>> {}
		private class LinePayEvent : UnityEvent<ISGSlotGameInterface, SlotLinePay> {}
		private class ScatterPayEvent : UnityEvent<ISGSlotGameInterface, SlotScatterPay> {}
		private class PayoutEvent : UnityEvent<ISGSlotGameInterface, SlotPayout> {}
		private class SpecialAwardEvent : UnityEvent<ISGSlotGameInterface, long> {}

		// Universal slot
		public UnityEvent<ISGSlotGameInterface, 	ISGSlotGameInterfaceState, 		ISGSlotGameInterfaceState > 	OnStateChanged { get; private set; }
		/// <summary>
		/// The setters are private, so outside code can add and remove listeners but cannot replace
		/// an event object.
		/// </summary>
		public UnityEvent<ISGSlotGameInterface, 	ISGSlotGameInterfaceSpinState 	> 								OnSpinStateChanged { get; private set; }
		public UnityEvent<ISGSlotGameInterface > 																		OnLoadStarted { get; private set; }
		public UnityEvent<ISGSlotGameInterface, 	float 							> 								OnLoadProgress { get; private set; }
		public UnityEvent<ISGSlotGameInterface, 	System.Exception 				> 								OnLoadException { get; private set; }
		public UnityEvent<ISGSlotGameInterface > 																		OnLoaded { get; private set; }
		// Slot Interface Events
		public UnityEvent<long> 																						OnBankrollUpdated   		{ get; private set; }
		public UnityEvent<long> 																						OnBetPerLineUpdated 		{ get; private set; }
		public UnityEvent<long> 																						OnTotalBetUpdated   		{ get; private set; }
		public UnityEvent<long> 																						OnWinAmountUpdated   		{ get; private set; }
		public UnityEvent<int> 																							OnPlayedPaylinesUpdated		{ get; private set; }
		public UnityEvent<int> 																							OnTotalPaylinesUpdated		{ get; private set; }
		public UnityEvent<bool> 																						OnIsDoingFreeSpinsUpdated	{ get; private set; }
		public UnityEvent<int> 																							OnFreeSpinsRemainingUpdated	{ get; private set; }
		public UnityEvent<string> 																						OnLeftMessageUpdated		{ get; private set; }
		public UnityEvent<string>																						OnCenterMessageUpdated		{ get; private set; }
		public UnityEvent<string>																						OnRightMessageUpdated		{ get; private set; }
		public UnityEvent<bool>			 																				OnDashboardEnabledUpdated	{ get; private set; }
		public UnityEvent<bool>			 																				OnIsAutoSpinningUpdated		{ get; private set; }
		public UnityEvent<int> 																							OnAutoSpinsRemainingUpdated	{ get; private set; }
		public UnityEvent<bool>			 																				OnIsViewingPaychartsUpdated	{ get; private set; }
		public UnityEvent<bool> 																						OnIsSpinningUpdated			{ get; private set; }
		public UnityEvent<bool> 																						OnIsSpinInProgressUpdated	{ get; private set; }
		public UnityEvent<bool>																							OnIsDoingSkillStopUpdated	{ get; private set; }
		public UnityEvent<bool>																							OnUseBonusDashboardUpdated	{ get; private set; }
		public UnityEvent<bool>																							OnIsDashboardVisibleUpdated	{ get; private set; }
		public UnityEvent<ISGSlotGameInterface > 																		OnSpinStarted				{ get; private set; }
		public UnityEvent<ISGSlotGameInterface > 																		OnSpinEnded					{ get; private set; }
		public UnityEvent<ISGSlotGameInterface, SlotLinePay > 															OnLinePayout 				{ get; private set; }
		public UnityEvent<ISGSlotGameInterface, SlotScatterPay > 														OnScatterPayout				{ get; private set; }
		public UnityEvent<ISGSlotGameInterface, SlotPayout > 															OnPayout					{ get; private set; }
		public UnityEvent<ISGSlotGameInterface, UnityAction<bool> > 													OnDoSubmitSpin				{ get; private set; }
		public UnityEvent<ISGSlotGameInterface > 																		OnInsufficentFunds			{ get; private set; }
		public UnityEvent<ISGSlotGameInterface > 																		OnCashoutRequest			{ get; private set; }
		public UnityEvent<ISGSlotGameInterface > 																		OnCashoutResponse			{ get; private set; }
		public UnityEvent<ISGSlotGameInterface, long >																	OnSpecialAward				{ get; private set; }
		public UnityEvent<ISGSlotGameInterface > 																		OnSpecialAwardAcknowledged	{ get; private set; }
		public UnityEvent<ISGSlotGameInterface > 																		OnBonusStarted				{ get; private set; }
		public UnityEvent<ISGSlotGameInterface > 																		OnBonusEnded				{ get; private set; }
		#endregion Events

		// Loading and Construction-----------------
		#region Loading
		public SGSlotGameInterface(SlotGame slot = null) {
			// Slot may be null here. It stays null until DoLoad assigns the prefab's component,
			// and SetBetPerLineAmounts and DoUnload both call into Slot.
			Slot = slot;

			// Every event is created here, before any setter can run. The setters call Invoke
			// without checking for null.
			OnStateChanged				= new StateChangeEvent();
			OnSpinStateChanged			= new SpinStateChangeEvent();
			OnLoadStarted				= new InterfaceEvent();
			OnLoadProgress				= new LoadProgressEvent();
			OnLoadException				= new LoadExceptionEvent();
			OnLoaded					= new InterfaceEvent();

			// Slot Interface Events
			OnBankrollUpdated			= new LongEvent();
			OnBetPerLineUpdated			= new LongEvent();
			OnTotalBetUpdated			= new LongEvent();
			OnWinAmountUpdated			= new LongEvent();
			OnPlayedPaylinesUpdated		= new IntEvent();
			OnTotalPaylinesUpdated		= new IntEvent();
			OnIsDoingFreeSpinsUpdated	= new BoolEvent();
			OnFreeSpinsRemainingUpdated	= new IntEvent();
			OnLeftMessageUpdated		= new StringEvent();
			OnCenterMessageUpdated		= new StringEvent();
			OnRightMessageUpdated		= new StringEvent();
			OnDashboardEnabledUpdated	= new BoolEvent();
			OnIsAutoSpinningUpdated		= new BoolEvent();
			OnAutoSpinsRemainingUpdated	= new IntEvent();
			OnIsViewingPaychartsUpdated	= new BoolEvent();
			OnIsSpinningUpdated			= new BoolEvent();
			OnIsSpinInProgressUpdated	= new BoolEvent();
			OnIsDoingSkillStopUpdated	= new BoolEvent();
			OnUseBonusDashboardUpdated	= new BoolEvent();
			OnIsDashboardVisibleUpdated	= new BoolEvent();
			OnSpinStarted				= new InterfaceEvent();
			OnSpinEnded					= new InterfaceEvent();
			OnLinePayout				= new LinePayEvent();
			OnScatterPayout				= new ScatterPayEvent();
			OnPayout					= new PayoutEvent();
			OnDoSubmitSpin				= new SubmitSpinEvent();
			OnInsufficentFunds			= new InterfaceEvent();
			OnCashoutRequest			= new InterfaceEvent();
			OnCashoutResponse			= new InterfaceEvent();
			OnSpecialAward				= new SpecialAwardEvent();
			OnSpecialAwardAcknowledged	= new InterfaceEvent();
			OnBonusStarted				= new InterfaceEvent();			
			OnBonusEnded				= new InterfaceEvent();
		}


		/// <summary>
		/// Default bet for DoLoad when the caller passes none. It goes to SetBetPerLineAmounts
		/// together with the denomination list.
		/// </summary>
		private const long _DEFAULT_BET = (long)10000;

		/// <summary>
		/// Ascending denomination list that DoLoad uses when its betAmounts argument is null.
		/// </summary>
		private static readonly long[] _DEFAULT_BET_AMOUNTS_PENNIES = new[] { 10L, 25L, 50L, 100L, 200L, 500L, 1000L, 1500L, 2000L, 
			2500L, 5000L, 10000L, 15000L, 20000L, 25000L, 30000L, 50000L, 75000L, 
			100000L, 150000L, 200000L, 250000L, 300000L, 350000L, 400000L, 450000L, 
			500000L, 550000L, 600000L, 650000L, 700000L, 750000L, 800000L, 850000L, 
			900000L, 950000L, 1000000L, 1050000L, 1100000L, 1150000L, 1200000L, 
			1250000L, 1300000L, 1350000L, 1400000L, 1450000L, 1500000L, 1550000L, 
			1600000L, 1650000L };

		/// <summary>
		/// A coroutine that must be iterated, for example by StartCoroutine, to get past the first
		/// frame. Slot must be set before InsertMoney and SetBetPerLineAmounts run, because the bet
		/// setup calls into Slot.
		/// </summary>
		public IEnumerator DoLoad(SGSlotGameInfo info, long bankroll = (long)10000000000, long bet = _DEFAULT_BET, long[] betAmounts = null)
		{
			// A non-null Info means a slot is already loaded. This branch raises OnLoadException
			// and stops without changing any state.
			if(Info != null) {
				OnLoadException.Invoke(this, new SGException("Cannot Load Two Slots Simultaniously.  Currently loaded slot \""+Info.Name+"\"."));
				yield break;
			}
			
			// Store the current slot that's playing
			Info = info;

			// The snapshot is taken before the prefab is instantiated, so the slot's own cameras
			// are not included. ShouldSlotHandleInput raycasts only through these earlier cameras.
			NonSlotCameras = new Camera[Camera.allCamerasCount];
			Camera.allCameras.CopyTo(NonSlotCameras, 0);

			OnLoadStarted.Invoke(this);

			// Load the slot game object and options for this device

			var prefab = Resources.Load(info.SlotPrefabResourcesPath) as GameObject;
			var instance = GameObject.Instantiate(prefab);
			instance.name = "ParentObject";

			// Slot is replaced with the component on the new instance, discarding any slot passed
			// to the constructor.
			Slot = instance.GetComponent<SlotGame>();

			InsertMoney(bankroll);
			// The null fallback lets callers omit the denomination list. The given bet is passed
			// as the default either way.
			SetBetPerLineAmounts(betAmounts ?? _DEFAULT_BET_AMOUNTS_PENNIES, bet);

			// assign accumulated amount paid out to 0
			AccumulatedPayout = 0;

			var controller = instance.GetIComponent<ISGSlotGameController>();
			controller.SlotInterface = this;

			// Wait for the slot to load
			while(!Slot.doneLoadingAssets) {
				// Polls once per frame and fires OnLoadProgress every frame, even when the
				// progress value has not changed.
				LoadProgress = InitCoroutineQueue.Progress();
				OnLoadProgress.Invoke(this, LoadProgress);
				
				yield return null;
			}

			// The slot is enabled only after its assets finish loading, and OnLoaded follows. If
			// loading never finishes, this loop keeps yielding.
			Slot.enabled = true;
			OnLoaded.Invoke(this);
		}
		
		/// <summary>
		/// Stores both values on the interface and passes them to Slot, so a loaded Slot is a
		/// precondition.
		/// </summary>
		public virtual void SetBetPerLineAmounts(long[] denominations, long defaultBet)
		{
			DefaultBet = defaultBet;
			BetAmounts = denominations;
			Slot.SetBetPerLineAmounts(new PhantomArrayList<long>(denominations), defaultBet);
		}
		
		// Gets if the slot machine should be able to accept input
		public virtual bool ShouldSlotHandleInput()
		{
			// If there is anything in NonSlotCameras blocks input for them.
			// Else do not deny any input
			if(NonSlotCameras != null) {
				// Casts a ray from the mouse position through each camera captured in DoLoad. Any
				// 2D collider hit denies slot input. Before DoLoad the array is null, so all input
				// is allowed.
				foreach(var cam in NonSlotCameras) {
					Ray ray = cam.ScreenPointToRay(Input.mousePosition);

					// Physics2D.Raycast takes Vector2 arguments, so the ray's z components are
					// dropped. A miss returns a hit whose collider is null.
					if(Physics2D.Raycast(ray.origin, ray.direction).collider != null)
						return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Requires a loaded Slot. Clearing Info is what lets a later DoLoad pass its guard. Unity
		/// defers the Destroy call until the end of the frame.
		/// </summary>
		public IEnumerator DoUnload()
		{
			Slot.FlushAllTextures();

			// Destroy the slot object.
			UnityEngine.Object.Destroy(Slot.gameObject);
			Info = null;

			// Reset all parent fields
			Slot = null;

			// And we're done
			yield break;
		}

		#endregion Loading



		// Slot Nuts and Bolts----------------------
		#region Web and Data Logic
		public override long Bankroll { 
			// Only the setter is overridden; the getter comes from the base class. Like each
			// setter below, it ignores equal values, and it stores before invoking, so listeners
			// read the new value.
			protected set { if(value != base.Bankroll) { base.Bankroll = value; OnBankrollUpdated.Invoke(value); } } 
		}
		public override long BetPerLine { 
			protected set { if(value != base.BetPerLine) { base.BetPerLine = value; OnBetPerLineUpdated.Invoke(value); } } 
		}
		public override long TotalBet { 
			protected set { if(value != base.TotalBet) { base.TotalBet = value; OnTotalBetUpdated.Invoke(value); } } 
		}
		public override long WinAmount { 
			protected set { if(value != base.WinAmount) { base.WinAmount = value; OnWinAmountUpdated.Invoke(value); } } 
		}
		public override int PlayedPaylines { 
			protected set { if(value != base.PlayedPaylines) { base.PlayedPaylines = value; OnPlayedPaylinesUpdated.Invoke(value); } } 
		}
		public override int TotalPaylines { 
			protected set { if(value != base.TotalPaylines) { base.TotalPaylines = value; OnTotalPaylinesUpdated.Invoke(value); } } 
		}
		public override bool IsDoingFreeSpins { 
			// UpdateState runs before this flag's own event, so OnStateChanged fires before
			// OnIsDoingFreeSpinsUpdated. The same order holds for auto spin, paycharts and the
			// bonus dashboard.
			protected set { if(value != base.IsDoingFreeSpins) { base.IsDoingFreeSpins = value; UpdateState(); OnIsDoingFreeSpinsUpdated.Invoke(value); } } 
		}

		/// <summary>
		/// get the free spins remaining
		/// </summary>
		/// <value>The free spins remaining.</value>
		public override int FreeSpinsRemaining { 
			protected set { if(value != base.FreeSpinsRemaining) { base.FreeSpinsRemaining = value; OnFreeSpinsRemainingUpdated.Invoke(value); } } 
		}
		public override string LeftMessage { 
			protected set { if(value != base.LeftMessage) { base.LeftMessage = value; OnLeftMessageUpdated.Invoke(value); } } 
		}
		public override string CenterMessage { 
			protected set { if(value != base.CenterMessage) { base.CenterMessage = value; OnCenterMessageUpdated.Invoke(value); } } 
		}
		public override string RightMessage { 
			protected set { if(value != base.RightMessage) { base.RightMessage = value; OnRightMessageUpdated.Invoke(value); } } 
		}
		public override bool DashboardEnabled { 
			protected set { if(value != base.DashboardEnabled) { base.DashboardEnabled = value; OnDashboardEnabledUpdated.Invoke(value); } } 
		}
		public override bool IsAutoSpinning { 
			protected set { if(value != base.IsAutoSpinning) { base.IsAutoSpinning = value; UpdateState(); OnIsAutoSpinningUpdated.Invoke(value); } } 
		}
		public override int AutoSpinsRemaining { 
			protected set { if(value != base.AutoSpinsRemaining) { base.AutoSpinsRemaining = value; OnAutoSpinsRemainingUpdated.Invoke(value); } } 
		}
		public override bool IsViewingPaycharts { 
			protected set { if(value != base.IsViewingPaycharts) { base.IsViewingPaycharts = value; UpdateState(); OnIsViewingPaychartsUpdated.Invoke(value); } } 
		}
		public override bool IsSpinning { 
			protected set { 
				// Update the spinning state
				if(value != base.IsSpinning) { 
					base.IsSpinning = value; 
					// True maps to Spinning and false to Complete. For example: IsSpinning true
					// gives Spinning, IsDoingSkillStop true gives DoingSkillStop, then IsSpinning
					// false gives Complete.
					SpinState = value ? ISGSlotGameInterfaceSpinState.Spinning : ISGSlotGameInterfaceSpinState.Complete;
					OnIsSpinningUpdated.Invoke(value);
				}
			} 
		}
		public override bool IsSpinInProgress { 
			protected set { if(value != base.IsSpinInProgress) { base.IsSpinInProgress = value; OnIsSpinInProgressUpdated.Invoke(value); } } 
		}
		public override bool IsDoingSkillStop { 
			protected set { 
				// Update the skillstop state (Done after so that Complete is there, the starting is overridden by this)
				if(value != base.IsDoingSkillStop) {
					base.IsDoingSkillStop = value; 
					// Clearing skill stop leaves SpinState as it is. Only setting it overrides the
					// spin state.
					SpinState = value ? ISGSlotGameInterfaceSpinState.DoingSkillStop : SpinState; 
					OnIsDoingSkillStopUpdated.Invoke(value); 
				}
			} 
		}
		public override bool UseBonusDashboard { 
			// This setter has no access modifier, unlike the protected ones above. Code outside
			// the class can therefore switch State to Bonus.
			set { if(value != base.UseBonusDashboard) { base.UseBonusDashboard = value; UpdateState(); OnUseBonusDashboardUpdated.Invoke(value); } } 
		}
		public override bool IsDashboardVisible 
		{ 
			set { if(value != base.IsDashboardVisible) { base.IsDashboardVisible = value; if(OnIsDashboardVisibleUpdated != null) OnIsDashboardVisibleUpdated.Invoke(value); } }
		}

		public override void CashOut()
		{
			base.CashOut();
			// Raises the request only. OnCashoutResponse comes later, from HandleCashout.
			OnCashoutRequest.Invoke(this);
		}
		
		public sealed override void HandleSpinStarted(SlotEvent e)
		{
			base.HandleSpinStarted(e);
			OnSpinStarted.Invoke(this);
		}
		
		public override void HandleSpinEnded(SlotEvent e)
		{
			base.HandleSpinEnded(e);
			OnSpinEnded.Invoke(this);
		}

		/// <summary>
		/// OnDoSubmitSpin is always non-null after the constructor, so listeners get SpinSubmitted
		/// as the callback that ends submission. SpinState stays Submitting until that callback
		/// runs.
		/// </summary>
		protected sealed override void SubmitSpin() {

			SpinState = ISGSlotGameInterfaceSpinState.Submitting;

			if(OnDoSubmitSpin != null)
				OnDoSubmitSpin.Invoke(this, SpinSubmitted);
			else
				SpinSubmitted(true);
		}
		/// <summary>
		/// Resets the payout total and returns to Idle whether submitted is true or false.
		/// </summary>
		protected sealed override void SpinSubmitted(bool submitted) {
			base.SpinSubmitted(submitted);

			// Reset accumulated payout every spinmm
			AccumulatedPayout = 0;

			SpinState = ISGSlotGameInterfaceSpinState.Idle;
		}

		/// <summary>
		/// Payouts made during free spins skip the base handling, the accumulation and OnPayout
		/// entirely. For example, paid payouts of 500 and then 300 leave AccumulatedPayout at 800
		/// until the next SpinSubmitted.
		/// </summary>
		protected sealed override void HandlePayout(SlotEvent payout) {
			var p = payout as SlotEventPayout;

			// Freespin payouts are reported combined
			if(!p.bDoingFreeSpins) {
				base.HandlePayout(payout);
				AccumulatedPayout += p.creditsPaid;

				OnPayout.Invoke(this, new SlotPayout(p));
			}
		}
		
		protected sealed override void HandleScatterPayout(SlotEvent payout) {
			
			base.HandleScatterPayout(payout);
			// The base handler runs first, then listeners get the event wrapped as a
			// SlotScatterPay.
			OnScatterPayout.Invoke(this, new SlotScatterPay(payout as SlotEventScatterPay));
        }
		
		protected sealed override void HandleLinePayout(SlotEvent payout) {
			
			base.HandleLinePayout(payout);
			// Same order as the scatter handler, with the event wrapped as a SlotLinePay.
			OnLinePayout.Invoke(this, new SlotLinePay(payout as SlotEventLinePay));
		}

		
		protected sealed override void HandleInsuffientFunds(SlotEvent cashout) {
			base.HandleInsuffientFunds(cashout);
			
			OnInsufficentFunds.Invoke(this);
        }
		
		protected sealed override void HandleCashout(SlotEvent cashout) {
			base.HandleCashout(cashout);
			
			// Answers the request raised by CashOut, after the base handler has run.
			OnCashoutResponse.Invoke(this);
        }
		/// <summary>
		/// Not sealed, unlike the other handlers, so subclasses can change the veto result.
		/// </summary>
		protected override VetoVote HandleCashoutVeto(SlotEvent cashout) {
            return base.HandleCashoutVeto(cashout);
        }
		
		protected sealed override void HandleSpecialAward(SlotEvent award) {
			base.HandleSpecialAward(award);
			SlotEventSpecialAward specialAward = award as SlotEventSpecialAward;
			// Listeners receive only the award amount taken from the event.
			OnSpecialAward.Invoke(this, specialAward.awardAmount);
		}
		
		public sealed override void HandleBonusStarted(SlotEvent bonus) {
			base.HandleBonusStarted(bonus);
			OnBonusStarted.Invoke(this);
		}

		public sealed override void HandleBonusEnded(SlotEvent bonus) {
			base.HandleBonusEnded(bonus);
			OnBonusEnded.Invoke(this);
		}

		#endregion Web and Data Logic


		/// <summary>
		/// Filled by DoLoad from the cameras present before loading. The public setter lets callers
		/// change which cameras can block input.
		/// </summary>
		public Camera[] NonSlotCameras { get; set; }
	}
}
