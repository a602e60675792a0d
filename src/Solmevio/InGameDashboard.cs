using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;

namespace Solmevio
{
    /// <summary>
    /// Bottom dashboard of a slot game. Slot-side state reaches it through SlotEvents (DASH_INFO,
    /// free spins, cash out) and through the static spin callbacks on P4FSGSlotGameController;
    /// player input goes back out as broadcast request events rather than direct calls.
    /// </summary>
    public class InGameDashboard : PhantomGame, ISGSlotGameInterface, ISlotGameDashboard
    {
        public enum BarButtonType { Lobby, Settings, BuyCredits, HotOffer, BetUp, BetDown, Spin, AutoSpin, GuestPlay, Login, Hide };

        [SerializeField] private CasinoTintBehaviour tintingElement = null;

        [SerializeField] private Text xpPercentText = null;
        [SerializeField] private Image xpProgressArc = null;
        [SerializeField] private Text levelText = null;
        [SerializeField] private Text creditsText = null;
        [SerializeField] private Text totalBetText = null;
        [SerializeField] private Text winText = null;
        [SerializeField] private DashboardActiveEventList activeEventList = null;
        [SerializeField] private DashboardAutoSpinOptionList autoSpinOptionList = null;
        private static readonly int[] autoSpinIncrements = new int[] { 10, 25, 50 };

        [SerializeField] private GameObject freeSpinsRemainingGameObject = null;
        [SerializeField] private Text freeSpinsRemainingText = null;

        [SerializeField] private Button backToLobbyButton = null;
        [SerializeField] private Button settingsButton = null;
        [SerializeField] private Button buyCreditsButton = null;
        [SerializeField] private Button increaseBetButton = null;
        [SerializeField] private Button decreaseBetButton = null;
        [SerializeField] private GameObject autoSpinButtonParent = null;
        [SerializeField] private Image autoSpinInactiveImage = null;
        [SerializeField] private Image autoSpinActiveImage = null;

        List<SlotEventListener> slotListenerFunctions = new List<SlotEventListener>();

        private float xpProgressPercentage;
        // still needed as individual deriving classes need to keep it
        protected bool buttonsEnabled;

        private long currentCredits = 0;
        private long currentAutoSpins;
        private bool autoSpinActive;

        /// <summary>
        /// Listeners are kept in a list so OnDestroy can remove exactly the same ones; anything
        /// added here must also be undone there, or the dispatcher keeps calling a destroyed
        /// dashboard.
        /// </summary>
        public override void Awake()
        {
            // Basic Value initialization
            slotListenerFunctions.Add(new SlotEventListener(SlotEventTypes.FINISHED_LOADING, HandleFinishedLoading));
            slotListenerFunctions.Add(new SlotEventListener(SlotEventTypes.DASH_INFO, HandleDashInfo));
            slotListenerFunctions.Add(new SlotEventListener(SlotEventTypes.INSUFFICIENT_FUNDS_BET, OnInsufficientFundsForSpin));
            slotListenerFunctions.Add(new SlotEventListener(SlotEventTypes.CASH_OUT, HandleCashOut));
            slotListenerFunctions.Add(new SlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, HandleFreeSpinsStarted));
            slotListenerFunctions.Add(new SlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, HandleFreeSpinsEnded));

            // For cross platform, the dashboard is actually the only one that needs to add or remove themselves from dispatcher.
            foreach (SlotEventListener listener in slotListenerFunctions)
            {
                // The dashboard registers itself with the dispatcher; the other parts of the slot
                // do not.
                listener.AddToDispatcher();
            }

            // These static callback lists outlive this object, so each Add here has a matching
            // Remove in OnDestroy.
            P4FSGSlotGameController.OnSpinStarted.Add(_OnSpinStarted);
            P4FSGSlotGameController.OnSpinEnded.Add(_OnSpinEnded);
            P4FSGSlotGameController.OnAutoSpinStarted.Add(OnAutoSpinStarted);
            P4FSGSlotGameController.OnAutoSpinEnded.Add(OnAutoSpinEnded);

            // Set up SlotInterface, this is how objects outside slot can call methods in the slot game
            RENNOTIA.Foundation.ISGSlotGameController interfaceScript = GameObject.Find("ParentObject").GetComponent(typeof(RENNOTIA.Foundation.ISGSlotGameController)) as RENNOTIA.Foundation.ISGSlotGameController;
            // Makes this dashboard the slot's SlotInterface, the way code outside the slot reaches
            // into the game.
            interfaceScript.SlotInterface = this;

            Enabled = true;
            Visible = true; // Indicates dashboard visibility itself, not whether it's behind another panel
        }

        public virtual void Start()
        {
            // Tints the elements before the auto-spin cells are built below.
            tintingElement.ColorizeElements();

            // The list has to be active while cells are added so its enlarging layout sizes
            // correctly; it is hidden again once they exist.
            autoSpinOptionList.gameObject.SetActive(true); // Because of how the enlarging list works it has to be temporarily active for it to work correctly
            // One cell per count in autoSpinIncrements (10, 25, 50); each cell starts auto-spin
            // with its own count.
            foreach (int autoSpinIncrement in autoSpinIncrements)
            {
                autoSpinOptionList.AddCell(autoSpinIncrement, (int increment) =>
                {
                    P4FSGSlotGameController.StartAutoSpin(increment);
                });
            }
            autoSpinOptionList.gameObject.SetActive(false);
        }

        /// <summary>
        /// Undoes everything Awake registered, in the same groups.
        /// </summary>
        private void OnDestroy()
        {
            foreach (SlotEventListener listener in slotListenerFunctions)
            {
                listener.RemoveFromDispatcher();
            }

            // The controller may already be gone during scene teardown, so its callback lists are
            // only touched if an instance still exists.
            if (P4FSGSlotGameController.InstanceExists())
            {
                P4FSGSlotGameController.OnSpinStarted.Remove(_OnSpinStarted);
                P4FSGSlotGameController.OnSpinEnded.Remove(_OnSpinEnded);
                P4FSGSlotGameController.OnAutoSpinStarted.Remove(OnAutoSpinStarted);
                P4FSGSlotGameController.OnAutoSpinEnded.Remove(OnAutoSpinEnded);
            }

            // Turns cheats back off when the dashboard goes away, since they are switched on from
            // Settings.
            DebugManager.SetCheatEnabled(false); // Disable cheats if this game dashboard was probably where you enabled them
        }

        #region Events
        /// <summary>
        /// When auto-spin is running the buttons stay locked between spins; OnAutoSpinEnded unlocks
        /// them once the whole run is over.
        /// </summary>
        private void _OnSpinEnded()
        {
            if (!autoSpinActive) // Auto spin will handle if necessary
            {
                backToLobbyButton.interactable = true;
                settingsButton.interactable = true;
                buyCreditsButton.interactable = true;

                increaseBetButton.interactable = true;
                decreaseBetButton.interactable = true;
            }
        }

        /// <summary>
        /// Locks navigation, purchase and bet buttons for the length of each spin.
        /// </summary>
        private void _OnSpinStarted()
        {
            backToLobbyButton.interactable = false;
            settingsButton.interactable = false;
            buyCreditsButton.interactable = false;
            increaseBetButton.interactable = false;
            decreaseBetButton.interactable = false;

            // Each further spin in an auto-spin run is counted here; the first one is counted in
            // OnAutoSpinStarted.
            if (autoSpinActive)
            {
                ++currentAutoSpins;
            }
        }

        /// <summary>
        /// Opens the purchase modal. The bet buttons are unlocked one frame later so the player can
        /// lower the bet instead.
        /// </summary>
        public virtual void OnInsufficientFundsForSpin(SlotEvent se)
        {
            BuyCreditsModal.Show(BuyCreditsDisplayReason.OUT_OF_CREDITS, Play4FunLoading.ActiveGameName);
            StartCoroutine(DelayActivateButtonsRoutine());
        }

        /// <summary>
        /// Called when an auto-spin run begins; keeps the buttons locked and swaps the auto-spin
        /// icon to its active image.
        /// </summary>
        private void OnAutoSpinStarted()
        {
            autoSpinActive = true;

            backToLobbyButton.interactable = false;
            settingsButton.interactable = false;
            buyCreditsButton.interactable = false;

            autoSpinActiveImage.gameObject.SetActive(true);
            autoSpinInactiveImage.gameObject.SetActive(false);
            HideAutoSpinOptionsMenu();

            // Counts the run's first spin, then the rest are counted in _OnSpinStarted; the count
            // goes back to 0 in OnAutoSpinEnded.
            ++currentAutoSpins;

            // Make sure the bet buttons can't be clicked in freespins
            increaseBetButton.interactable = false;
            decreaseBetButton.interactable = false;
        }

        /// <summary>
        /// Bet buttons come back right away. Lobby, settings and purchase wait if a spin is still
        /// running, in which case _OnSpinEnded unlocks them.
        /// </summary>
        private void OnAutoSpinEnded()
        {
            autoSpinActive = false;

            increaseBetButton.interactable = true;
            decreaseBetButton.interactable = true;

            autoSpinActiveImage.gameObject.SetActive(false);
            autoSpinInactiveImage.gameObject.SetActive(true);

            currentAutoSpins = 0;

            if (!P4FSGSlotGameController.SpinInProgress)
            {
                backToLobbyButton.interactable = true;
                settingsButton.interactable = true;
                buyCreditsButton.interactable = true;
            }
        }

        /// <summary>
        /// Event shortcuts are built once the slot has finished loading.
        /// </summary>
        private void HandleFinishedLoading(SlotEvent e)
        {
            SetUpEvents();
        }

        public void HandleFreeSpinsStarted(SlotEvent e)
        {
            ShowFreeSpins(true);
        }

        public void HandleFreeSpinsEnded(SlotEvent e)
        {
            ShowFreeSpins(false);
        }

        /// <summary>
        /// Handles the slot's per-update dashboard data. The cast assumes DASH_INFO always carries
        /// a SlotEventDashInfo; anything else would be null here and throw.
        /// </summary>
        private void HandleDashInfo(SlotEvent e)
        {
            SlotEventDashInfo evt = e as SlotEventDashInfo;

            // "n0" gives whole numbers with group separators, for example 1250000 becomes
            // "1,250,000" in an en-US culture.
            string totalBet = evt.totalBetAmount.ToString("n0");
            string winAmt = evt.creditsWon.ToString("n0");
            string remainingFreeSpins = evt.numberOfFreeSpins.ToString("n0");

            // Only changed credit values are redrawn. While currentCredits is still 0 (the first
            // update or an empty balance) the value is set directly; after that, the accumulator
            // animates from the shown text to the new value.
            if (currentCredits != evt.creditsInMachine)
            {
                if (currentCredits > 0)
                {
                    NumericalTextAccumulator.Create(creditsText, creditsText.text, evt.creditsInMachine, true);
                }
                else
                {
                    creditsText.text = StringUtils.FormatCreditsString(evt.creditsInMachine);
                }
                currentCredits = evt.creditsInMachine;
            }

            levelText.text = PlayerInfo.Level.ToString();
            xpProgressPercentage = PlayerInfo.XpPercentage;
            // XpPercentage is used as a fraction from 0 to 1 for the arc fill; for display it is
            // scaled and rounded, for example 0.456 becomes "46%".
            xpPercentText.text = string.Format("{0}%", Mathf.RoundToInt(xpProgressPercentage * 100).ToString());
            xpProgressArc.fillAmount = xpProgressPercentage;
            
            // Bar buttons accept input only when the slot allows input, the dashboard is being
            // drawn, and no server reply is pending. HandleButton checks this flag.
            buttonsEnabled = evt.buttonInputEnabled && evt.drawingDash && !StaticClient.GetWaitingForServerResponse();

            totalBetText.text = totalBet;
            winText.text = winAmt;
            freeSpinsRemainingText.text = remainingFreeSpins;
        }
        #endregion

        /// <summary>
        /// Adds one shortcut cell for each promotion that has time left. Each cell is tinted with
        /// the casino's dashboard colors and opens that promotion's modal when clicked.
        /// </summary>
        private void SetUpEvents()
        {
            if (HotOfferManager.MillisRemaining > 0)
            {
                activeEventList.AddCell(ActiveEventDisplay.ActiveEventType.HOT_OFFER, CasinoInfo.DashboardTintColor, (DashboardColorScheme)CasinoInfo.DashboardBackgroundColorEnum, () =>
                {
                    HotOfferManager.ShowHotOfferIfActive(true);
                });
            }

            if(SneakPeekManager.MillisRemaining > 0)
            {
                activeEventList.AddCell(ActiveEventDisplay.ActiveEventType.SNEAK_PEEK, CasinoInfo.DashboardTintColor, (DashboardColorScheme)CasinoInfo.DashboardBackgroundColorEnum, () =>
                {
                    SneakPeekManager.ForceShowSneakPeekModal();
                });
            }

            if(Spin2WinManager.MillisRemaining > 0)
            {
                activeEventList.AddCell(ActiveEventDisplay.ActiveEventType.SPIN_2_WIN, CasinoInfo.DashboardTintColor, (DashboardColorScheme)CasinoInfo.DashboardBackgroundColorEnum, () =>
                {
                    Spin2WinManager.ShowSpin2WinModal(false);
                });
            }
        }

        /// <summary>
        /// Waits one frame before unlocking the bet buttons, so this runs after whatever else
        /// handles the insufficient-funds event in the same frame.
        /// </summary>
        private IEnumerator DelayActivateButtonsRoutine()
        {
            yield return null;

            increaseBetButton.interactable = true;
            decreaseBetButton.interactable = true;
        }

        /// <summary>
        /// The free-spin counter replaces the auto-spin button for the length of free spins, and
        /// any open option list is closed.
        /// </summary>
        private void ShowFreeSpins(bool showingSpins)
        {
            freeSpinsRemainingGameObject.SetActive(showingSpins);
            autoSpinButtonParent.SetActive(!showingSpins);

            HideAutoSpinOptionsMenu();
        }

        /// <summary>
        /// Turns off the active state of the auto spin options. This can be useful when clicking elsewhere on the screen.
        /// </summary>
        private void HideAutoSpinOptionsMenu()
        {
            autoSpinOptionList.gameObject.SetActive(false);
        }

        #region BarButtonMethods
        public void HidePlay4FunBar() { }
        /// <summary>
        /// Leaving goes through a cashout event to the slot. HandleCashOut then does the lobby load
        /// and teardown once the slot answers with CASH_OUT.
        /// </summary>
        public void LoadPlay4FunLobby()
        {
            // need to send an event to the player from the slot first
            SlotEventDispatcher.Broadcast(new SlotEventDoCashout());
        }

        private void ShowSettings()
        {
            Play4FunSettings.Show();
            DebugManager.SetCheatEnabled(true);
        }

        /// <summary>
        /// Loads the lobby, records the exit, then destroys the dashboard, which runs OnDestroy and
        /// its unregistering.
        /// </summary>
        private void HandleCashOut(SlotEvent se)
        {
            Play4FunLoading.LoadLobby();
            TelemetryManager.TrackExitGame();
            Destroy(gameObject);
        }

        public void HandleBuyCreditsButton()
        {
            HandleButton(BarButtonType.BuyCredits);
        }

        public void HandleLobbyButton()
        {
            HandleButton(BarButtonType.Lobby);
        }

        public void HandleSettingsButton()
        {
            HandleButton(BarButtonType.Settings);
        }

        public void HandleHotOfferButton()
        {
            HandleButton(BarButtonType.HotOffer);
        }

        public void HandleBetUpButton()
        {
            HandleButton(BarButtonType.BetUp);
        }

        public void HandleBetDownButton()
        {
            HandleButton(BarButtonType.BetDown);
        }

        public void HandleSpinButton()
        {
            HandleButton(BarButtonType.Spin);
        }

        /// <summary>
        /// This button is not gated by buttonsEnabled. During auto-spin it ends the run; otherwise
        /// it opens or closes the count list.
        /// </summary>
        public void HandleAutoSpinButton()
        {
            if (P4FSGSlotGameController.AutoSpinActive)
            {
                P4FSGSlotGameController.EndAutoSpin();
            }
            else
            {
                autoSpinOptionList.gameObject.SetActive(!autoSpinOptionList.gameObject.activeSelf);
            }
        }

        /// <summary>
        /// Each derived class will call this when the respective button is pressed.
        /// </summary>
        public virtual void HandleButton(BarButtonType button)
        {
            if (!buttonsEnabled)
            {
                return;
            }

            switch (button)
            {
                case BarButtonType.Lobby:
                    LoadPlay4FunLobby();
                    break;
                case BarButtonType.Settings:
                    ShowSettings();
                    break;
                case BarButtonType.BuyCredits:
                    BuyCreditsModal.Show(BuyCreditsDisplayReason.STANDARD, Play4FunLoading.ActiveGameName);
                    break;
                case BarButtonType.HotOffer:
                    HotOfferManager.ShowHotOfferIfActive(true);
                    break;
                // Bet and spin requests go to the slot as events, and the auto-spin option list is
                // closed along with them.
                case BarButtonType.BetUp:
                    SlotEventDispatcher.Broadcast(new SlotEventRequestBetIncrementExternal());
                    HideAutoSpinOptionsMenu();
                    break;
                case BarButtonType.BetDown:
                    SlotEventDispatcher.Broadcast(new SlotEventRequestBetDecrementExternal());
                    HideAutoSpinOptionsMenu();
                    break;
                case BarButtonType.Spin:
                    SlotEventDispatcher.Broadcast(new SlotEventRequestRepeatBetExternal());
                    HideAutoSpinOptionsMenu();
                    break;
                default:
                    break;
            }
        }
        #endregion


        #region Irrelevant - Implementing ISGSlotGameInterface
        public long DefaultBet { get; private set; }

        /// <summary>
        /// List of possible bet amounts in set denominations.
        /// </summary>
        public long[] BetAmounts { get; private set; }

        /// <summary>
        /// Returns how much credit is in the machine.
        /// </summary>
        public long Bankroll { get; private set; }

        /// <summary>
        /// Returns the bet per line without multiplying by the number of played paylines.
        /// </summary>
        public long BetPerLine { get; private set; }

        /// <summary>
        /// Returns True when the current bet per line is the minimum in BetAmounts.
        /// </summary>
        public bool IsMinBet { get; private set; }

        /// <summary>
        /// Returns True when the current bet per line is the default bet.
        /// </summary>
        public bool IsDefaultBet { get; private set; }

        /// <summary>
        /// Returns True when the current bet per line is the maximum in BetAmounts.
        /// </summary>
        public bool IsMaxBet { get; private set; }

        /// <summary>
        /// Returns the BetPerLine multiplied by PlayedPaylines.
        /// </summary>
        public long TotalBet { get; private set; }

        /// <summary>
        /// Returns how much credit has been won.
        /// </summary>
        public long WinAmount { get; private set; }

        /// <summary>
        /// Returns how many paylines are currently played.
        /// </summary>
        public int PlayedPaylines { get; private set; }

        /// <summary>
        /// Returns how many paylines the game has.
        /// </summary>
        public int TotalPaylines { get; private set; }

        /// <summary>
        /// Returns True when a free spin round is active.
        /// </summary>
        public bool IsDoingFreeSpins { get; private set; }

        /// <summary>
        /// Returns how many free spins remain.
        /// </summary>
        public int FreeSpinsRemaining { get; private set; }

        /// <summary>
        /// Returns the message displayed in the bottom left of the dashboard.
        /// </summary>
        public string LeftMessage { get; private set; }

        /// <summary>
        /// Returns the message displayed in the bottom center of the dashboard.
        /// </summary>
        public string CenterMessage { get; private set; }

        /// <summary>
        /// Returns the message displayed in the bottom right of the dashboard.
        /// </summary>
        public string RightMessage { get; private set; }

        /// <summary>
        /// Returns True if the dashboard buttons can currently be pressed.
        /// </summary>
        public bool DashboardEnabled { get; private set; }

        /// <summary>
        /// Returns True when auto spinning is active.
        /// </summary>
        public bool IsAutoSpinning { get; private set; }

        /// <summary>
        /// Returns the number of auto spins remaining.
        /// 0 indicates auto spinning has stopped.
        /// A negative number indicates auto spinning until manually stopped.
        /// </summary>
        public int AutoSpinsRemaining { get; private set; }

        /// <summary>
        /// Returns true when the player has opt'ed to view help information.
        /// </summary>
        public bool IsViewingPaycharts { get; private set; }

        /// <summary>
        /// Returns true if currently in the process of playing a predetermined outcome.
        /// </summary>
        public bool IsSpinning { get; private set; }

        /// <summary>
        /// Returns true if the PRNG has been called and PopulateReelsImmediate has not yet been called to end the spin.
        /// </summary>
        public bool IsSpinInProgress { get; private set; }

        /// <summary>
        /// Returns true if the game is performing skill stop graphics.
        /// </summary>
        public bool IsDoingSkillStop { get; private set; }

        /// <summary>
        /// Indicates whether dashboard should be incorporated by slot prefab.
        /// </summary>
        public bool UseBonusDashboard { get; set; }

        /// <summary>
        /// Indicates if ths slot dashboard is visible or not.
        /// </summary>
        public bool IsDashboardVisible { get; set; }

        /// <summary>
        /// Determins whether or not dashboard is enabled while player is viewing paycharts.
        /// </summary>
        public bool EnableDuringPaychartViewing { get; private set; }

        /// <summary>
        /// Determines whether cheats have been enabled by the user.
        /// </summary>
        public bool CheatsEnabled { get; set; }

        /// <summary>
        /// Add credit to the machine.
        /// </summary>
        /// <param name="bankroll">The amount of money to add to the bankroll.</param>
        public void InsertMoney(long bankroll)
        {
            return;
        }

        /// <summary>
        /// Spin the reels once.
        /// </summary>
        public void Spin()
        {
            return;
        }

        /// <summary>
        /// Start auto spinning.
        /// </summary>
        /// <param name="count">How many times to auto spin. 
        /// A value of zero indicates to spin once.
        /// A value of negative one indicates to spins infinitely.</param>
        public void AutoSpin(int count = -1)
        {
            return;
        }

        /// <summary>
        /// Stop auto spinning.
        /// </summary>
        public void StopAutoSpinning()
        {
            return;
        }

        /// <summary>
        /// Stop auto spinning without clearing information. Data can be saved while spinning is paused for viewing paycharts.
        /// </summary>
        public void PauseAutoSpinning()
        {
            return;
        }

        /// <summary>
        /// Resume auto spinning that was paused.
        /// </summary>
        public void RestartAutoSpinning()
        {
            return;
        }

        /// <summary>
        /// Display the help.
        /// </summary>
        public void ShowHelp()
        {
            return;
        }

        /// <summary>
        /// Display the previous help page if available.
        /// </summary>
        public void PreviousHelpPage()
        {
            return;
        }

        /// <summary>
        /// Hide the help.
        /// </summary>
        public void HideHelp()
        {
            return;
        }

        /// <summary>
        /// Display the next help page if available.
        /// </summary>
        public void NextHelpPage()
        {
            return;
        }

        /// <summary>
        /// Cash out the remaining credit.
        /// </summary>
        public void CashOut()
        {
            return;
        }

        /// <summary>
        /// Toggle whether game is being played with cash or fun.
        /// </summary>
        public void ToggleCashMode()
        {
            return;
        }

        /// <summary>
        /// Attempt to increase the bet by one increment.
        /// </summary>
        public void IncrementBet()
        {
            return;
        }

        /// <summary>
        /// Attempt to decrease the bet by one increment.
        /// </summary>
        public void DecrementBet()
        {
            return;
        }

        /// <summary>
        /// Attempt to increase the number of paylines.
        /// </summary>
        public void IncrementPaylines()
        {
            return;
        }

        /// <summary>
        /// Attempt to decrease the number of paylines.
        /// </summary>
        public void DecrementPayline()
        {
            return;
        }

        /// <summary>
        /// Bet the maximum.
        /// </summary>
        public void MaxBet()
        {
            return;
        }

        /// <summary>
        /// Settings that indicate the current state of the game.
        /// </summary>
        public ISGSlotGameInterfaceState State { get; private set; }

        /// <summary>
        /// Settings that indicate the current interface state of the game during spinning.
        /// </summary>
        public ISGSlotGameInterfaceSpinState SpinState { get; private set; }

        /// <summary>
        /// The interactable game object.
        /// </summary>
        public SlotGame Slot { get; private set; }

        /// <summary>
        /// Information for this specific game.
        /// </summary>
        public SGSlotGameInfo Info { get; private set; }

        /// <summary>
        /// Returns true when the game is loaded and ready to play.
        /// </summary>
        public bool IsLoaded { get; private set; }

        /// <summary>
        /// Returns a float value ranging from zero to one relative to how far into loading the game is.
        /// </summary>
        public float LoadProgress { get; private set; }

        /// <summary>
        /// Control hiding and showing the Interface.
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Control the visibility of the Interface.
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// Returns how much credit has been won.
        /// </summary>
        public long AccumulatedPayout { get; private set; }

        /// <summary>
        /// Called when the state of the game has been updated.
        /// This does not include the spin state
        /// Arguments are, sender, old state, new state.
        /// </summary>
        public UnityEngine.Events.UnityEvent<ISGSlotGameInterface, ISGSlotGameInterfaceState, ISGSlotGameInterfaceState> OnStateChanged { get; private set; }

        /// <summary>
        /// Called when the spin state of the game has been updated.
        /// </summary>
        public UnityEngine.Events.UnityEvent<ISGSlotGameInterface, ISGSlotGameInterfaceSpinState> OnSpinStateChanged { get; private set; }

        /// <summary>
        /// Called when the loading of the game has started.
        /// </summary>
        public UnityEngine.Events.UnityEvent<ISGSlotGameInterface> OnLoadStarted { get; private set; }

        /// <summary>
        /// Called during game loading with how near to finished the game is.
        /// </summary>
        public UnityEngine.Events.UnityEvent<ISGSlotGameInterface, float> OnLoadProgress { get; private set; }

        /// <summary>
        /// Called if there is an exception while loading the game.
        /// </summary>
        public UnityEngine.Events.UnityEvent<ISGSlotGameInterface, System.Exception> OnLoadException { get; private set; }

        /// <summary>
        /// Call when the game has finished loading.
        /// </summary>
        public UnityEngine.Events.UnityEvent<ISGSlotGameInterface> OnLoaded { get; private set; }

        /// <summary>
        /// Indicates the amount of credit in the machine has changed.
        /// </summary>
        public UnityEngine.Events.UnityEvent<long> OnBankrollUpdated { get; private set; }

        /// <summary>
        /// Indicates the amount of bet per line has changed.
        /// </summary>
        public UnityEngine.Events.UnityEvent<long> OnBetPerLineUpdated { get; private set; }

        /// <summary>
        /// Indicates the amount of total bet has changed.
        /// </summary>
        public UnityEngine.Events.UnityEvent<long> OnTotalBetUpdated { get; private set; }

        /// <summary>
        /// Indicates the number of credit won has changed.
        /// </summary>
        public UnityEngine.Events.UnityEvent<long> OnWinAmountUpdated { get; private set; }

        /// <summary>
        /// Indicates the number of paylines played has changed.
        /// </summary>
        public UnityEngine.Events.UnityEvent<int> OnPlayedPaylinesUpdated { get; private set; }

        /// <summary>
        /// Indicates the total number of paylines the game has has changed.
        /// </summary>
        public UnityEngine.Events.UnityEvent<int> OnTotalPaylinesUpdated { get; private set; }

        /// <summary>
        /// Indicates free spins have been started or ended/
        /// </summary>
        public UnityEngine.Events.UnityEvent<bool> OnIsDoingFreeSpinsUpdated { get; private set; }

        /// <summary>
        /// Indicates the number of free spins has changed.
        /// </summary>
        public UnityEngine.Events.UnityEvent<int> OnFreeSpinsRemainingUpdated { get; private set; }

        /// <summary>
        /// Indicates how the the message displayed bottom left has changed.
        /// </summary>
        public UnityEngine.Events.UnityEvent<string> OnLeftMessageUpdated { get; private set; }

        /// <summary>
        /// Indicates how the the message displayed bottom center has changed.
        /// </summary>
        public UnityEngine.Events.UnityEvent<string> OnCenterMessageUpdated { get; private set; }

        /// <summary>
        /// Indicates how the the message displayed bottom right has changed.
        /// </summary>
        public UnityEngine.Events.UnityEvent<string> OnRightMessageUpdated { get; private set; }

        /// <summary>
        /// Indicates dashboard buttons have been enabled or disabled.
        /// </summary>
        public UnityEngine.Events.UnityEvent<bool> OnDashboardEnabledUpdated { get; private set; }

        /// <summary>
        /// Indicates auto spinning has been started or ended.
        /// </summary>
        public UnityEngine.Events.UnityEvent<bool> OnIsAutoSpinningUpdated { get; private set; }

        /// <summary>
        /// Indicates the number of auto spins remaining has changed.
        /// </summary>
        public UnityEngine.Events.UnityEvent<int> OnAutoSpinsRemainingUpdated { get; private set; }

        /// <summary>
        /// Indicates help had been enabled or disabled.
        /// </summary>
        public UnityEngine.Events.UnityEvent<bool> OnIsViewingPaychartsUpdated { get; private set; }

        /// <summary>
        /// Indicates that spinning has started or ended.
        /// </summary>
        public UnityEngine.Events.UnityEvent<bool> OnIsSpinningUpdated { get; private set; }

        /// <summary>
        /// Indicates that spinning is actively happening with player input locked.
        /// </summary>
        public UnityEngine.Events.UnityEvent<bool> OnIsSpinInProgressUpdated { get; private set; }

        /// <summary>
        /// Indictes that the game has transitioned to/from skill stops.
        /// </summary>
        public UnityEngine.Events.UnityEvent<bool> OnIsDoingSkillStopUpdated { get; private set; }

        /// <summary>
        /// Not currently %100% working, do not use.
        /// </summary>
        public UnityEngine.Events.UnityEvent<bool> OnIsDashboardVisibleUpdated { get; private set; }

        /// <summary>
        /// Indicates a spin (whether regular or special) has started.
        /// </summary>
        public UnityEngine.Events.UnityEvent<ISGSlotGameInterface> OnSpinStarted { get; private set; }

        /// <summary>
        /// Indicates a spin (whether regular or special) has ended.
        /// </summary>
        public UnityEngine.Events.UnityEvent<ISGSlotGameInterface> OnSpinEnded { get; private set; }

        /// <summary>
        /// Indidates that line pays are being displayed?
        /// </summary>
        public UnityEngine.Events.UnityEvent<ISGSlotGameInterface, SlotLinePay> OnLinePayout { get; private set; }

        /// <summary>
        /// Indicates a scatter pay has been displayed.
        /// </summary>
        public UnityEngine.Events.UnityEvent<ISGSlotGameInterface, SlotScatterPay> OnScatterPayout { get; private set; }

        /// <summary>
        /// Indicates a regular slot pay has been displayed.
        /// </summary>
        public UnityEngine.Events.UnityEvent<ISGSlotGameInterface, SlotPayout> OnPayout { get; private set; }

        /// <summary>
        /// Called before animating the spin, if the action mid spin, chose to ignore.
        /// </summary>
        public UnityEngine.Events.UnityEvent<ISGSlotGameInterface, UnityEngine.Events.UnityAction<bool>> OnDoSubmitSpin { get; private set; }

        /// <summary>
        /// Called when there is insufficient funds do it.
        /// </summary>
        public UnityEngine.Events.UnityEvent<ISGSlotGameInterface> OnInsufficentFunds { get; private set; }

        /// <summary>
        /// Called when cash out has been requested.
        /// </summary>
        public UnityEngine.Events.UnityEvent<ISGSlotGameInterface> OnCashoutRequest { get; private set; }

        /// <summary>
        /// Called when cash out has completed.
        /// </summary>
        public UnityEngine.Events.UnityEvent<ISGSlotGameInterface> OnCashoutResponse { get; private set; }

        /// <summary>
        /// Called when a special award has started displaying.
        /// </summary>
        public UnityEngine.Events.UnityEvent<ISGSlotGameInterface, long> OnSpecialAward { get; private set; }

        /// <summary>
        /// Called when a special award has finished displaying.
        /// </summary>
        public UnityEngine.Events.UnityEvent<ISGSlotGameInterface> OnSpecialAwardAcknowledged { get; private set; }

        /// <summary>
        /// Called when a bonus round starts.
        /// </summary>
        public UnityEngine.Events.UnityEvent<ISGSlotGameInterface> OnBonusStarted { get; private set; }

        /// <summary>
        /// Called when a bonus round ends.
        /// </summary>
        public UnityEngine.Events.UnityEvent<ISGSlotGameInterface> OnBonusEnded { get; private set; }

        /// <summary>
        /// Loads a game from provided information.
        /// </summary>
        /// <param name="info">The information for the game to load.</param>
        /// <param name="bankroll">If not informed with SetBankroll prior to starting a game, the starting amount of credit in the machine. Otherwise ignored.</param>
        /// <param name="bet">If not informed with SetBet prior to starting a game, the starting bet per line. Otherwise ignored.</param>
        /// <param name="betAmounts">A list of all possible bet amounts per line. If not informed with SetBetPerLineAmounts prior to starting a game, the starting bet per line. Otherwise ignored.</param>
        public System.Collections.IEnumerator DoLoad(SGSlotGameInfo info, long bankroll = 10000000000, long bet = 100000, long[] betAmounts = null)
        {
            return null;
        }

        /// <summary>
        /// Set the denominations to be used and defaults or overwrites those that are in code (not yet).
        /// </summary>
        /// <param name="denominations">A list of denominations.</param>
        /// <param name="defaultBet">The default denomination to use with this list.</param>
        public void SetBetPerLineAmounts(long[] denominations, long defaultBet)
        {
            return;
        }

        /// <summary>
        /// Returns true if the game should interpret mouse input.
        /// </summary>
        /// <returns></returns>
        public bool ShouldSlotHandleInput()
        {
            return true;
        }

        /// <summary>
        /// Unloads the prefab of a game currently in the interface so a new game can be loaded.
        /// </summary>
        public System.Collections.IEnumerator DoUnload()
        {
            return null;
        }

        /// <summary>
        /// Call when bonus winning is being displayed to close the window.
        /// </summary>
        public void AcknowledgeSpecialAward()
        {
            return;
        }
        #endregion
    }
}
