/*
 * Drives one slot game session: StartGame creates the controller on a new GameObject, binds it to
 * the SlotGame in the scene, sets global slot config flags and registers slot event listeners.
 * Each paid spin's bet is stored as a negative running total when it starts, non-free-spin payouts
 * add to a win total, and READY_FOR_NEW_SPIN sends both totals to the server. The success callback
 * syncs player data, ends the spin, logs telemetry, clears the per-spin totals and, during auto
 * spin, starts the next spin. A failed submission is retried, and after the last retry the spin is
 * reverted. Auto spin counts down toward a confirmation modal.
 */
using RENNOTIA.Foundation.Slot;
using UnityEngine;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot.Hydra.DoubleMoneyBurst;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Solmevio
{
    public class P4FSGSlotGameController : Singleton<P4FSGSlotGameController>
    {
		protected const float MIN_AUTO_SPIN_DELAY = 2.0f;
		protected const int AUTO_SPINS_BEFORE_CONFIRM = 50;
		/// <summary>
		/// Number of retries after a failed submission, so one spin gets at most three attempts
		/// before it is reverted: attempts go 0 to 1, then 1 to 2, and on the third failure 2 is
		/// not less than 2.
		/// </summary>
		private const int MAX_SPIN_SUBMISSION_RETRY_ATTEMPTS = 2;
		/// <summary>
		/// Seconds waited before each retry, while the loading modal says the spin is being
		/// submitted.
		/// </summary>
		private const int SPIN_REQUEST_RETRY_DELAY_SECONDS = 3;

		protected SlotGame slotGame;
		public SlotInfo slotInfo;
		/// <summary>
		/// Set true in OnSpinStartedEvent, free spins included, and cleared only in FinishSpin.
		/// </summary>
		private bool spinInProgress = false;
		protected bool autoSpinActive = false;
		/// <summary>
		/// Time.time at which a spin ended during auto spin; HandleSubmittedSpinReturnData measures
		/// from it to hold the next auto spin after a payout.
		/// </summary>
		protected float autoSpinDelayTimer;
		protected bool turboActive = false;
		/// <summary>
		/// Cleared at every spin start and set by any positive PAYOUT, free spin payouts included,
		/// so it can be true while totalCreditsWonForSpin is still 0.
		/// </summary>
		protected bool spinHadPayout = false;
		/// <summary>
		/// Index 0 is set for exactly 4 scatters and index 1 for exactly 5; both are cleared in
		/// ResetVarsForNextSpin.
		/// </summary>
		protected bool[] scatterAchievementsWonThisSpin = new bool[2];
		/// <summary>
		/// The count passed to StartAutoSpin, kept so the confirmation modal can quote it and
		/// restart with it.
		/// </summary>
		protected int spinsBetweenConfirmations;
		/// <summary>
		/// Counts down once per DoAutoSpin call; spinsBetweenConfirmations - spinsUntilConfirm + 1
		/// is the spin number sent to telemetry, e.g. 50 - 49 + 1 = 2.
		/// </summary>
		protected int spinsUntilConfirm;

        #region Event handling
        private CallbackHelper _onSpinStarted;
		private CallbackHelper _onSpinEnded;
		private CallbackHelper _onAutoSpinStarted;
		private CallbackHelper _onAutoSpinEnded;
		#endregion

		/// <summary>
		/// Zero or negative: OnSpinStartedEvent subtracts each paid bet, so readers negate it. A
		/// 250 credit bet leaves -250, and 250 is sent to the server.
		/// </summary>
		protected long totalCreditsBetForSpin = 0;
		/// <summary>
		/// Sum of PAYOUT credits outside free spins, sent as the win with the spin.
		/// </summary>
		protected long totalCreditsWonForSpin = 0;
		/// <summary>
		/// Last special award amount, kept so its telemetry can be logged once the server replies.
		/// </summary>
		protected long totalCreditsSpecialAward = 0;
		/// <summary>
		/// Counts retries of the current submission; reset only by ResetVarsForNextSpin, on success
		/// or on revert.
		/// </summary>
		protected int spinSubmissionRetryAttempts = 0;

		/// <summary>
		/// Cleared back to 0 after every spin by ResetVarsForNextSpin.
		/// </summary>
		public long creditsBetPerLine = 0;
		protected int iTriggerBigWinAfterPayout = -1;

		/// <summary>
		/// Set to the time in milliseconds whenever a spin or special award request is sent.
		/// </summary>
		protected float waitingForSpinResponseTimer;
		protected bool freeSpinsActive = false;
		protected bool bonusRoundActive = false;

        #region Achievement-related
        /// <summary>
        /// Keyed by bonus id; holds the credits paid by the last bonus or free spins round with
        /// that id in the current spin, and is cleared after each spin.
        /// </summary>
        public Dictionary<int, long> bonusAchievementValues = new Dictionary<int, long>();
		/// <summary>
		/// Keyed by special event id; sums eventData over the current spin, and is cleared after
		/// each spin.
		/// </summary>
		public Dictionary<int, long> specialAchievementValues = new Dictionary<int, long>();
        #endregion

        #region Public Static Properties
        public static bool SpinInProgress { get { return Singleton<P4FSGSlotGameController>.Instance.spinInProgress; } }
		public static bool AutoSpinActive { get { return Singleton<P4FSGSlotGameController>.Instance.autoSpinActive; } }
		public static bool TurboActive { get { return Singleton<P4FSGSlotGameController>.Instance.turboActive; } }
		public static CallbackHelper OnSpinStarted { get { return Singleton<P4FSGSlotGameController>.Instance._onSpinStarted; } }
		public static CallbackHelper OnSpinEnded { get { return Singleton<P4FSGSlotGameController>.Instance._onSpinEnded; } }
		public static CallbackHelper OnAutoSpinStarted { get { return Singleton<P4FSGSlotGameController>.Instance._onAutoSpinStarted; } }
		public static CallbackHelper OnAutoSpinEnded { get { return Singleton<P4FSGSlotGameController>.Instance._onAutoSpinEnded; } }
        #endregion

        public static bool InstanceExists()
		{
			if (Singleton<P4FSGSlotGameController>.Instance != null)
			{
				return true;
			}
			return false;
		}

		//Call somewhere at the beginning of a game to start things up
		public static void StartGame(SlotInfo slotInfo)
		{
			// AddComponent runs Awake at once, so the callback helpers exist before slotInfo and
			// slotGame are set and Init runs.
			GameObject newController = new GameObject(typeof(P4FSGSlotGameController).Name);
			var controller = newController.AddComponent<P4FSGSlotGameController>();
			controller.slotInfo = slotInfo;
			// Takes the first SlotGame found in the scene; Init and OnDestroy both use slotGame,
			// so one must be present.
			controller.slotGame = (SlotGame)Object.FindObjectOfType(typeof(SlotGame));

			controller.Init();
		}

		//This gets called when the auto spin button is pressed
		public static void StartAutoSpin(int autoSpinsBeforeConfirmationModal)
		{
			// Keeps the screen awake for as long as auto spin runs; EndAutoSpin restores the
			// system setting.
			Screen.sleepTimeout = SleepTimeout.NeverSleep;

			Singleton<P4FSGSlotGameController>.Instance.autoSpinActive = true;
			// Both start equal: spinsUntilConfirm counts down, while spinsBetweenConfirmations
			// keeps the interval. With 50, DoAutoSpin requests 50 spins and shows the modal on its
			// 51st call.
			Singleton<P4FSGSlotGameController>.Instance.spinsUntilConfirm = autoSpinsBeforeConfirmationModal;
			Singleton<P4FSGSlotGameController>.Instance.spinsBetweenConfirmations = autoSpinsBeforeConfirmationModal;
			//start the spin!
			Singleton<P4FSGSlotGameController>.Instance.DoAutoSpin();
			// Listeners hear of the start only after the first spin has been requested.
			Singleton<P4FSGSlotGameController>.Instance._onAutoSpinStarted.Invoke(Singleton<P4FSGSlotGameController>.Instance);
		}

		//This is gets called when the auto stop button is pressed. it's also called when the user attempts to cash out or something that dead ends an auto spin
		//for example: a jackpot
		public static void EndAutoSpin()
		{
			Screen.sleepTimeout = SleepTimeout.SystemSetting;

			// Clearing the flag makes DoAutoSpin return early, which also stops a pending delayed
			// Invoke and the loop in HandleSubmittedSpinReturnData.
			Singleton<P4FSGSlotGameController>.Instance.autoSpinActive = false;
			Singleton<P4FSGSlotGameController>.Instance._onAutoSpinEnded.Invoke(Singleton<P4FSGSlotGameController>.Instance);
		}

		//this is called by the turbo button
		public static void StartTurbo()
		{
			// Turbo changes which telemetry call spins use, and makes DoAutoSpin send a second
			// repeat-bet request.
			Singleton<P4FSGSlotGameController>.Instance.turboActive = true;
			
			//if auto spin is active then we just request a spin again immediately and that will trigger one
			if (Singleton<P4FSGSlotGameController>.Instance.autoSpinActive)
			{
				SlotEventDispatcher.Broadcast(new SlotEventRequestRepeatBetExternal());
			}
		}

		//this is called by the stop turbo button
		public static void EndTurbo()
		{
			Singleton<P4FSGSlotGameController>.Instance.turboActive = false;
		}

		/// <summary>
		/// All four static callback properties return the helpers created here, and each callback
		/// is invoked with this controller.
		/// </summary>
		protected override void Awake()
		{
			base.Awake();

			_onSpinStarted = new CallbackHelper(this);
			_onSpinEnded = new CallbackHelper(this);
			_onAutoSpinStarted = new CallbackHelper(this);
			_onAutoSpinEnded = new CallbackHelper(this);

		}

		//this is called from within StartGame()
        protected virtual void Init()
		{
			//All games use credits not cash
			SlotGame.CONFIG_usingCredits = true;
			//image is on our background
			SlotGame.CONFIG_drawCaseTexture = false;
			//this won't make shift+ctrl+alt+9 do anything because we disabled the option for cheating, but it's here for completeness sake
			SlotGame.CONFIG_handleCheatInputWithoutAltKey = true;
			
			//if this isn't false then game buttons get created that we don't want
			FiveReelSlotGame.CONFIG_allowCashCreditsToggle = false;

			//this would only cause issues with slot machines that were originally based of the retail software, which none of ours are
			//this prevents info messages about retail options from being shown
			TORVOVANFiveReelSlotGame.CONFIG_ShowRetailDashboardText = false;
			//this prevents buttons related to retail options from being shown
			TORVOVANFiveReelSlotGame.CONFIG_ShowRetailDashboardButtons = false;

			//turn off the games menu buttons
			TORVOVANFiveByFourSlotGame.CONFIG_NeedToDisplayMenuButtons = false;
			//usually used for games that have a denom, but ours don't show it because we don't want people to think they were gambling real money
			TORVOVANFiveByFourSlotGame.drawDenom = false;

			//so levers won't display in TORVOVAN games with tilt glass buttons
			TORVOVANMechanicalFiveReelSlotGame.CONFIG_usingJpsc = true;

			//probably gama pick plus only, but it doesn't hurt to include the flags
			WMSGPlusDeluxeSlotGame.CONFIG_UseRetailDashBoardInformationText = false;
			WMSGPlusDeluxeSlotGame.CONFIG_UseRetailDashBoardButtons = false;
			TORVOVAN5x4GPlusDeluxeSlotGame.CONFIG_UseRetailDashBoardInformationText = false;
			TORVOVAN5x4GPlusDeluxeSlotGame.CONFIG_UseRetailDashBoardButtons = false;
			
			//this makes the UI look better for 5x4 games
			TORVOVAN5x4GPlusDeluxeSlotGame.CONFIG_UseNonBaseUI = true;

			//makes the UI look better for mobile devices
			TORVOVANThreeReelMechanicalSlotGame.bUsingMobileUILayout = true;

			//hide unwanted buttons (this is HideMinus10Button, HidePlus10Button, HideMaxDenomLevelButton and HideDenomButton)
			TORVOVANColossalReelsSlotGame.CONFIG_bUseChangeDenomButton = false;

			//don't display the TORVOVAN version of the Colossal UI
			TORVOVANColossalReelsSlotGame.CONFIG_bDisplayColossalUI = false;

			//the heat meter loads with 250 credits by default, if this flag is set it will init to 0
			TORVOVANColossalReelsSlotGame.CONFIG_bDisplayInvertedHeatMeter = true;

			//hide retail menu buttons
			HydraDoubleMoneyBurstSlotGame.CONFIG_bDisplayMenuButton = false;

            //classic games need their custom settings applied manually
            if (slotGame.GetSlotType() == RENNOTIA.Foundation.Slot.SlotTypes.TORVOVAN_CLASSIC_GENERIC)
            {
                // Runs only for the classic generic slot type; other types rely on the static
                // flags set above.
                slotGame.SetCustomGameSettings();
            }

            // Loads the player's denominations as the bet list; the list is set again, with false,
            // whenever a server reply reports a level up.
            slotGame.SetBetPerLineAmounts(PlayerInfo.DenominationsPhantomArrayList, PlayerInfo.DefaultDenomination, true);

            // Listeners are attached only after config and bets are set up, so events arriving
            // later find the game ready.
            AddSlotEventListeners();

            InitalBar();
        }
        /// <summary>
        /// Also registers OnCheatEnabled with DebugManager; OnDestroy deregisters it.
        /// </summary>
        protected virtual void InitalBar() 
		{
			//initializes the top bar of the screen
			CreditAwardManager.CheckForCreditAwards();
			
			//create the top bar ui info
			var inGameDashboardPrefab = (Instantiate(Resources.Load("Prefabs/InGameDashboard", typeof(GameObject))) as GameObject);
			// Instantiate adds "(Clone)" to the name, so the plain name is restored for anything
			// that looks the dashboard up by name.
			inGameDashboardPrefab.name = "InGameDashboard";

			DebugManager.RegisterCheatEnabled(OnCheatEnabled);
		}
		/// <summary>
		/// Undoes Init: clears the unique identifier, logs the close with the slot name, and
		/// detaches every listener and the cheat callback before the base cleanup.
		/// </summary>
		protected override void OnDestroy()
		{
			//reset for any future menu systems
			SlotUtilityFunctions.SetUniqueIdentifierID(-1);

			PerformanceTracking.TrackEvent("GameController Closing: " + slotGame.GetSlotName());

			RemoveSlotEventListeners();
            DebugManager.DeregisterCheatEnabled(OnCheatEnabled);
            base.OnDestroy();
		}

		#region Event Handlers

		/// <summary>
		/// Holds every listener that was added, so RemoveSlotEventListeners detaches exactly those.
		/// Adding again without removing first would register each handler twice.
		/// </summary>
		private List<SlotEventListener> slotListenerFunctions = new List<SlotEventListener>();

		/// <summary>
		/// Registers all the slot event listeners and keeps them in a list so they can be cleaned up later
		/// </summary>
		public void AddSlotEventListeners()
		{
			//every game needs these three
			slotListenerFunctions.Add(new SlotEventListener(SlotEventTypes.SHOW_INSERT_MONEY, HandleShowInsertMoney, VetoShowInsertMoney));
			slotListenerFunctions.Add(new SlotEventListener(SlotEventTypes.SHOW_INSERT_MONEY, HandleShowInsertMoney, VetoShowInsertMoney));
			slotListenerFunctions.Add(new SlotEventListener(SlotEventTypes.SAVE_SPECIAL_DATA, HandleSaveSpecialData, null));
			
			//called after the prefab is loaded and initialized
			slotListenerFunctions.Add(new SlotEventListener(SlotEventTypes.FINISHED_LOADING, HandleFinishedLoading, null));
			
			//we use custom cash out behavior
            slotListenerFunctions.Add(new SlotEventListener(SlotEventTypes.CASH_OUT, HandleSlotCashOut, VetoSlotCashOut));

			//for achievements
			slotListenerFunctions.Add(new SlotEventListener(SlotEventTypes.SCATTER_PAY, OnScatterPay, null));
			
			//used to get credits won without including the award in the object returned by DoWinEval()
			slotListenerFunctions.Add(new SlotEventListener(SlotEventTypes.PAYOUT, OnPayout, null));

			//used to submit spin data to server
			slotListenerFunctions.Add(new SlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, OnReadyForNewSpin, null));

			//used for animating buttons / meters and for auto spin
			slotListenerFunctions.Add(new SlotEventListener(SlotEventTypes.SPIN_STARTED, OnSpinStartedEvent, null));
			slotListenerFunctions.Add(new SlotEventListener(SlotEventTypes.SPIN_ENDED, OnSpinEndedEvent, null));
			
			//used for achievements
			slotListenerFunctions.Add(new SlotEventListener(SlotEventTypes.SLOT_SPECIAL_EVENT, OnSlotSpecialEvent, null));
			
			//used for tracking whether a bonus round is active
			slotListenerFunctions.Add(new SlotEventListener(SlotEventTypes.BONUS_STARTED, OnBonusStarted, null));
			
			//used for achievements
			slotListenerFunctions.Add(new SlotEventListener(SlotEventTypes.BONUS_ENDED, OnBonusEnded, null));
			
			//used for tracking whether free spins are active
			slotListenerFunctions.Add(new SlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, OnFreeSpinsStarted, null));
			//used for achievements
			slotListenerFunctions.Add(new SlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, OnFreeSpinsEnded, null));

			//used to stop auto spin
			slotListenerFunctions.Add(new SlotEventListener(SlotEventTypes.INSUFFICIENT_FUNDS_BET, OnInsufficientFundsForSpin, null));

			//this will handle updating the credit info on the slot because the player info was modified by the server
			slotListenerFunctions.Add(new SlotEventListener(SlotEventTypes.SERVER_EVENT, HandleServerEvent, null));
			
			//this will handle updating a slot player info with special award info
			slotListenerFunctions.Add(new SlotEventListener(SlotEventTypes.SPECIAL_AWARD, HandleSpecialAward, null));

			//this adds all the needed listeners to the slot dispatcher
			foreach (SlotEventListener newListener in slotListenerFunctions)
			{
				// All listeners are built first and then attached in one pass.
				newListener.AddToDispatcher();
			}

			//used for unpausing auto spin after a modal settles
			ModalManager.OnLastModalInactive.Add(OnModalInactive);
		}

		/// <summary>
		/// Clearing the list after detaching lets a later AddSlotEventListeners start from empty;
		/// the modal callback is removed too.
		/// </summary>
		public void RemoveSlotEventListeners()
		{
			//remove all added event listeners
			foreach (SlotEventListener listener in slotListenerFunctions)
			{
				listener.RemoveFromDispatcher();
			}

			slotListenerFunctions.Clear();

			ModalManager.OnLastModalInactive.Remove(OnModalInactive);
		}

        public void HandleShowInsertMoney(SlotEvent e)
		{
			//trigger manual credit update. passes the new credit amount so the slot doesn't have to find it
			SlotEventDispatcher.Broadcast(new SlotEventInsertMoney(PlayerInfo.Credits));
		}


		/// <summary>
		/// The handler and the veto both push PlayerInfo.Credits into the slot; only the veto
		/// answers DENY.
		/// </summary>
		public VetoVote VetoShowInsertMoney(SlotEvent e)
		{
			//custom automatic credit update. passes the new credit amount so the slot doesn't have to find it
			SlotEventDispatcher.Broadcast(new SlotEventInsertMoney(PlayerInfo.Credits));
			return VetoVote.DENY;
		}

        public void HandleSaveSpecialData(SlotEvent e)
		{
            //this event can be ignored because all credit events are handled by the server
		}

		/// <summary>
		/// Ends the game load timing and sets the telemetry room. The game is reported as loaded
		/// only in the success path of GetBetData.
		/// </summary>
		public virtual void HandleFinishedLoading(SlotEvent e)
		{
			//record event in stats
			PerformanceTracking.TransactionEnd(PerformanceTracking.GameLoadTransaction);
			PerformanceTracking.TrackEvent("Game Loaded: " + slotGame.GetSlotName());

            TelemetryManager.UpdateCurrentRoom(slotInfo.AdminName, slotInfo.Category);
			GetBetData();
		}

		protected virtual void GetBetData()
		{
			// On success the server's bet list scales the game's bets before loading is marked
			// done. On error the player can exit to startup or retry, and retries have no limit.
			ApiHandler.GetBetData(
				slotInfo,
				response =>
				{
					var betAmounts = new RENNOTIA.Foundation.PhantomArrayList<long>(response.betAmounts.ToArray());
					// A null defaultBetAmount from the server falls back to the player's default
					// denomination.
					var defaultBetAmount = response.defaultBetAmount ?? PlayerInfo.DefaultDenomination;
					slotGame.ApplyBetScaling(betAmounts, defaultBetAmount);
					Play4FunLoading.GameLoaded();
				},
				error =>
				{
					DefaultModal.Show("Error", "Error getting game information. Please try again later.",
						new ButtonConfig("Exit", () => Play4FunRestart.ResetToStartup(true)),
						new ButtonConfig("Retry", () => GetBetData()),
						null);
				}
			);
		}

		public void HandleSlotCashOut(SlotEvent e)
		{
			// Cash out frees the slot's textures; the veto below always allows the cash out to
			// proceed.
			slotGame.FlushAllTextures(1f);
        }

		public VetoVote VetoSlotCashOut(SlotEvent e)
		{
			return VetoVote.ALLOW;
		}

		public virtual void OnScatterPay(SlotEvent se)
		{
			// Only exact counts set a flag: 3 or 6 scatters leave both flags false.
			SlotEventScatterPay eventInfo = (SlotEventScatterPay)se;

			//check to see if 4 scatters were hit. this is written this way so we can play around with different achievements
			if (eventInfo.symbolCount == 4) scatterAchievementsWonThisSpin[0] = true;

			//check to see if 5 scatters were hit. this is written this way so we can play around with different achievements
			if (eventInfo.symbolCount == 5) scatterAchievementsWonThisSpin[1] = true;
		}

		public void OnPayout(SlotEvent se)
		{
			SlotEventPayout eventInfo = (SlotEventPayout)se;
			var creditsPaideEvent = eventInfo.creditsPaid;

			// E.g. 100 credits paid in the base game and 40 in a free spin set spinHadPayout and
			// leave totalCreditsWonForSpin at 100.
			if (creditsPaideEvent > 0) spinHadPayout = true;

			if (eventInfo.bDoingFreeSpins == false)
			{
				totalCreditsWonForSpin += (eventInfo.creditsPaid);
			}
		}

		/// <summary>
		/// READY_FOR_NEW_SPIN is the only event that sends a finished spin to the server.
		/// </summary>
		public void OnReadyForNewSpin(SlotEvent e)
		{
			//now that this event has fired, we can give the game a new outcomes
			SubmitSpinData();
		}

		/// <summary>
		/// Called from StartAutoSpin, OnModalInactive and after each server reply. The guards run
		/// in order: auto spin off, then modal open, then the confirmation count reaching 0.
		/// </summary>
		protected void DoAutoSpin()
		{
			//make sure another spin shouldn't trigger
			if (autoSpinActive == false) return;

			//make sure a modal isn't active
			if (ModalManager.ModalIsActive) return;

			//first make sure we don't need to display the confirmation screen yet
			if (spinsUntilConfirm == 0)
			{
				// Ending first stops OnModalInactive from spinning while the question is open.
				// Continue calls StartAutoSpin and resets the count; Stop does nothing more,
				// because auto spin is already off.
				EndAutoSpin();
				DefaultModal.Show("Continue Auto-Spin?", "You'll be asked to continue every " + spinsBetweenConfirmations + " spins.",
					new ButtonConfig("Continue", () => StartAutoSpin(spinsBetweenConfirmations)),
					new ButtonConfig("Stop", () => { }),
					null);
				return;
			}

			//tell the game to spin again with the same bet as the last one by sending a request repeat bet external
			SlotEventDispatcher.Broadcast(new SlotEventRequestRepeatBetExternal());

			//this only triggers if we're in turbo mode
			if (turboActive)
			{
				// In turbo the same repeat-bet request is broadcast again 0.2 seconds later from a
				// coroutine.
				StartCoroutine(DelayTurboSpinRoutine());
			}
			// Counted once per DoAutoSpin call, after the request, not per completed spin.
			spinsUntilConfirm--;
		}

		private IEnumerator DelayTurboSpinRoutine()
        {
			yield return new WaitForSeconds(.2f);
			SlotEventDispatcher.Broadcast(new SlotEventRequestRepeatBetExternal());
		}

		public virtual void OnSpinStartedEvent(SlotEvent se)
		{
			// Cleared for free spins too, so the flag reflects only the spin now starting.
			spinHadPayout = false;
			SlotEventSpinStarted eventInfo = (SlotEventSpinStarted)se;

			if (eventInfo.bFreeSpin == false)
			{
				//a free spin doesn't take money, so we couldn't assume it was in this variable
				totalCreditsBetForSpin -= (eventInfo.totalBetAmount);
				// Telemetry priority is turbo, then auto, then manual; the first two report the
				// auto spin number and manual spins report credits, experience and level.
				if (turboActive)
				{
					TelemetryManager.TrackTurboSpinStarted(eventInfo.totalBetAmount, spinsBetweenConfirmations - spinsUntilConfirm + 1, slotInfo);
				}
				else if (autoSpinActive)
				{
					TelemetryManager.TrackAutoSpinStarted(eventInfo.totalBetAmount, spinsBetweenConfirmations - spinsUntilConfirm + 1, slotInfo);
				}
				else
				{
					TelemetryManager.TrackSlotSpinStarted(eventInfo.totalBetAmount, PlayerInfo.Credits, slotInfo, PlayerInfo.Experience, PlayerInfo.Level);
				}

				// Timing starts only for paid spins; it ends in HandleSubmittedSpinReturnData or
				// fails after the last retry.
				PerformanceTracking.TransactionBegin(PerformanceTracking.SpinInGameTransaction);
			}

			spinInProgress = true;
			_onSpinStarted.Invoke(this);
		}

		public virtual void OnSpinEndedEvent(SlotEvent se)
		{
			if (autoSpinActive)
			{
				// The end time is recorded only during auto spin, the only case that reads it.
				autoSpinDelayTimer = Time.time;
			}
		}

		public virtual void OnSlotSpecialEvent(SlotEvent se)
		{
			SlotEventSlotSpecialEvent eventInfo = (SlotEventSlotSpecialEvent)se;

			// Values add up per id: id 3 with data 10 and then 5 holds 15.
			if (specialAchievementValues.ContainsKey(eventInfo.specialEventID))
			{
				specialAchievementValues[eventInfo.specialEventID] += eventInfo.eventData;
			}
			else
			{
				specialAchievementValues.Add(eventInfo.specialEventID, eventInfo.eventData);
			}
		}

		public virtual void OnBonusStarted(SlotEvent se)
		{
			bonusRoundActive = true;
		}

		public virtual void OnBonusEnded(SlotEvent se)
		{
			bonusRoundActive = false;

			SlotEventBonusEnded eventInfo = (SlotEventBonusEnded)se;

			//this dictionary is used for achievements
			if (bonusAchievementValues.ContainsKey(eventInfo.bonusID))
			{
				// Overwrites rather than adds, so a second round with the same id in one spin
				// keeps only the later credits.
				bonusAchievementValues[eventInfo.bonusID] = eventInfo.creditsPaid;
			}
			else
			{
				bonusAchievementValues.Add(eventInfo.bonusID, eventInfo.creditsPaid);
			}
		}

		public virtual void OnFreeSpinsStarted(SlotEvent se)
		{
			freeSpinsActive = true;
		}

		public virtual void OnFreeSpinsEnded(SlotEvent se)
		{
			freeSpinsActive = false;

			SlotEventFreeSpinsEnded eventInfo = (SlotEventFreeSpinsEnded)se;

			//this dictionary is used for achievements
			if (bonusAchievementValues.ContainsKey(eventInfo.bonusID))
			{
				bonusAchievementValues[eventInfo.bonusID] = eventInfo.creditsPaid;
			}
			else
			{
				bonusAchievementValues.Add(eventInfo.bonusID, eventInfo.creditsPaid);
			}
		}

		public void OnModalInactive()
		{
			// Hooked to ModalManager.OnLastModalInactive, this resumes an auto spin that
			// DoAutoSpin skipped while a modal was open.
			if (autoSpinActive)
			{
				DoAutoSpin();
			}
		}

		public void OnInsufficientFundsForSpin(SlotEvent se)
		{
			// The coroutine ends auto spin one frame later rather than inside the event dispatch.
			StartCoroutine(DelayEndAutoSpinRoutine());
		}

		private IEnumerator DelayEndAutoSpinRoutine()
		{
			yield return null;
			EndAutoSpin();
		}

		public void HandleServerEvent(object e)
		{
			//this event is raised when the credits were changed by the server. we need to re-sync our data with the server in this case
			SlotEventServerEvent newEvent = ((SlotEventServerEvent)e);

			// Only CREDITS_CHANGE is acted on. RevertSpinChanges broadcasts that type, so a
			// reverted spin resyncs the slot's credits here.
			if (newEvent.serverEvent == ServerEventType.CREDITS_CHANGE)
			{
				//this gets the new credits info
				SlotEventDispatcher.Broadcast(new SlotEventInsertMoney(PlayerInfo.Credits));
			}
		}

		public void HandleSpecialAward(SlotEvent e)
		{
			// Marks the client as waiting and stores the award so its telemetry can run when the
			// reply arrives.
			StaticClient.SetWaitingForServerResponse(true);

			Dictionary<string, string> vars = new Dictionary<string, string>();
			vars.Add("playerID", PlayerInfo.PlayerID.ToString());
			vars.Add("adjustment", ((SlotEventSpecialAward)e).awardAmount.ToString());
			waitingForSpinResponseTimer = PhantomUtil.PhantomGetTimeMS();

			//assume a special award won't be as complex as a normal slot spin
			totalCreditsSpecialAward = ((SlotEventSpecialAward)e).awardAmount;
			ApiHandler.SpecialAward(totalCreditsSpecialAward, slotInfo.AdminName, HandleSpecialAwardReturnData, HandleApiErrors);
		}

		public void HandleSpecialAwardReturnData(ApiSpinGoodResponse data)
		{
			// The server's data replaces local player data; bets are reloaded on level up because
			// the denominations may change, and the award is logged before the totals are cleared.
			PlayerInfo.UpdateWithSpinData(data);
			if (data.didLevelUp)
			{
				slotGame.SetBetPerLineAmounts(PlayerInfo.DenominationsPhantomArrayList, PlayerInfo.DefaultDenomination, false);
			}
			TelemetryManager.TrackSlotSpecialAward(0, totalCreditsSpecialAward, PlayerInfo.Credits, slotInfo, PlayerInfo.Experience, PlayerInfo.Level, PlayerInfo.LeveledUpFlag);

			ResetVarsForNextSpin();
		}

		#endregion

		protected virtual void SubmitSpinData()
		{
			// Called on READY_FOR_NEW_SPIN and again by each retry, with the same totals, because
			// they are only cleared on success or revert. Bet -250 and win 400 send win 400 and
			// bet 250.
			StaticClient.SetWaitingForServerResponse(true);
			waitingForSpinResponseTimer = PhantomUtil.PhantomGetTimeMS();

			ApiHandler.GetCasinoSpin(totalCreditsWonForSpin, -totalCreditsBetForSpin, slotInfo.AdminName, HandleSubmittedSpinReturnData, HandleApiErrors);
		}

		/// <summary>
		/// Runs after a successful spin, after a special award and after a revert; it also clears
		/// the retry counter and the per-spin achievement data.
		/// </summary>
		public void ResetVarsForNextSpin()
		{
			//make sure credits is set back to 0 for this so it doesn't mess with the next spin
			totalCreditsBetForSpin = 0;
			totalCreditsWonForSpin = 0;

			//this is to allow for for simulating a player having a huge bet by artificially increasing this value. we need to reset it
			//so that code doesn't trigger for the next spin
			creditsBetPerLine = 0;
			spinSubmissionRetryAttempts = 0;

			//clear achievement stuff
			for (int i = 0; i < scatterAchievementsWonThisSpin.Length; i++)
			{
				scatterAchievementsWonThisSpin[i] = false;
			}
			bonusAchievementValues.Clear();
			specialAchievementValues.Clear();
		}

		public virtual void HandleSubmittedSpinReturnData(ApiSpinGoodResponse data)
		{
			// Dismisses any "Submitting spin data..." modal left by a retry.
			Play4FunLoadingModal.DismissModal();

			//this method will force all player data to be the same as the returned data. this is done
			//as a way of getting updated information that's been modified by the server, such as credits
			PlayerInfo.UpdateWithSpinData(data);

			// FinishSpin clears SpinInProgress and fires OnSpinEnded before bets are reloaded and
			// telemetry is sent.
			FinishSpin();
			if (data.didLevelUp)
			{
				slotGame.SetBetPerLineAmounts(PlayerInfo.DenominationsPhantomArrayList, PlayerInfo.DefaultDenomination, false);
			}
			// Must run before ResetVarsForNextSpin, since it reads the bet and win totals that the
			// reset clears.
			TrackSpinCompleted();
			ResetVarsForNextSpin();

			//check if this loop should continue
			if (autoSpinActive)
			{
				const float MIN_AUTO_SPIN_DELAY = 2;

				// E.g. spin ended at 10.0 s and the reply came at 10.5 s: with a payout the next
				// spin is delayed 1.5 s, without one it starts at once.
				float delayTime = Time.time - autoSpinDelayTimer;
				if (spinHadPayout == false || delayTime > MIN_AUTO_SPIN_DELAY)
				{
					DoAutoSpin();
				}
				else
				{
					float additionDelay = MIN_AUTO_SPIN_DELAY - delayTime;

					// Invoke uses the method name as a string, so renaming DoAutoSpin breaks this
					// call without a compile error.
					Invoke("DoAutoSpin", additionDelay);
				}
			}

			PerformanceTracking.TransactionEnd(PerformanceTracking.SpinInGameTransaction);
		}

		protected void TrackSpinCompleted()
		{
			if (turboActive)
			{
				// Same turbo, auto, manual priority as at spin start; the bet is negated back to a
				// positive amount.
				TelemetryManager.TrackTurboSpinCompleted(-totalCreditsBetForSpin, totalCreditsWonForSpin, spinsBetweenConfirmations - spinsUntilConfirm + 1, slotInfo);
			}
			else if (autoSpinActive)
			{
				TelemetryManager.TrackAutoSpinCompleted(-totalCreditsBetForSpin, totalCreditsWonForSpin, spinsBetweenConfirmations - spinsUntilConfirm + 1, slotInfo);
			}
			else
			{
				TelemetryManager.TrackSlotSpinCompleted(-totalCreditsBetForSpin, totalCreditsWonForSpin, PlayerInfo.Credits, slotInfo, PlayerInfo.Experience, PlayerInfo.Level, PlayerInfo.LeveledUpFlag);
			}
		}

		private void HandleApiErrors(BaseError response)
		{
			// Each entry of a standard error response is logged on its own line before the retry
			// logic runs.
			PerformanceTracking.TrackEvent("Spin error in \"good\" API response");
			if (response is ApiStandardErrorResponse)
			{
				foreach (var error in (response as ApiStandardErrorResponse).errors)
				{
					PerformanceTracking.TrackEvent(error.ToString());
				}
			}

			StartCoroutine(SpinRequestRetryOrFail());
		}

		private IEnumerator SpinRequestRetryOrFail()
        {
			// Waits one frame, then either retries after the delay or gives up.
			yield return null;
			if (spinSubmissionRetryAttempts < MAX_SPIN_SUBMISSION_RETRY_ATTEMPTS)
			{
				spinSubmissionRetryAttempts++;
				Play4FunLoadingModal.DisplayModal("Submitting spin data...");
				yield return new WaitForSeconds(SPIN_REQUEST_RETRY_DELAY_SECONDS);
				SubmitSpinData();
			}
			else
			{
				// On the final failure: mark the spin timing failed, stop auto spin, tell the
				// player the bet was refunded, dismiss the loading modal, revert the spin and
				// clear the waiting flag.
				PerformanceTracking.TransactionFail(PerformanceTracking.SpinInGameTransaction);
				EndAutoSpin();
                DefaultModal.Show("Spin Error", "There was an error with your spin. Your bet has been refunded. If this problem persists, please check your Internet connection.",
					new ButtonConfig("OK", () => { }));
				Play4FunLoadingModal.DismissModal();
                RevertSpinChanges();
                StaticClient.SetWaitingForServerResponse(false);

            }
		}

        protected virtual void OnCheatEnabled(bool isCheatEnabled)
        {
            // Passes the debug cheat toggle into the global game config.
            PhantomGame.CONFIG_IsCheatingEnabled = isCheatEnabled;
        }

		private void RevertSpinChanges()
        {
			//the spin didn't go through, so re-sync the credits shown by the slot
			SlotEventDispatcher.Broadcast(new SlotEventServerEvent(ServerEventType.CREDITS_CHANGE));
		
			// Totals are cleared before FinishSpin, so OnSpinEnded listeners see an empty spin.
			ResetVarsForNextSpin();
			FinishSpin();
        }

		protected virtual void FinishSpin()
        {
			// This is the only place SpinInProgress is cleared, so an override that skips it
			// leaves SpinInProgress true.
			spinInProgress = false;
			_onSpinEnded.Invoke(this);
		}
	}
}
