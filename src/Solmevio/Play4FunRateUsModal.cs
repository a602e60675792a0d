using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation.Slot;

namespace Solmevio
{
    /// <summary>
    /// Rate-us prompt. It asks whether the player enjoys the game and opens the good panel (rate
    /// in the store) or the bad panel (what is wrong); both end in the casino's rating reward. The
    /// prompt comes once, after a big win or after the casino's number of spins in a session,
    /// whichever is first, and never again once the reward has been given on this device.
    /// </summary>
    public class Play4FunRateUsModal : Modal
    {
        public const string PREFAB_PATH = "Prefabs/Play4FunRateUs";

        /// <summary>
        /// PlayerPrefs key set once the rating reward has been given, so the prompt never returns.
        /// </summary>
        private const string RESOLVED_KEY = "Play4FunRateUsModal.Resolved";

        [Tooltip("The enjoy question with its yes and no buttons")]
        public GameObject questionRoot;
        public Play4FunRateUsGood goodPanel;
        public Play4FunRateUsBad badPanel;

        private static ApiCasinoRatingsPromptConditionsData promptConditions;
        private static List<SlotEventListener> listeners = new List<SlotEventListener>();
        private static int sessionSpins;
        private static bool promptDue;

        private bool awarding;

        /// <summary>
        /// Takes the casino's ratings settings and starts watching spins. Without prompt
        /// conditions the prompt is off, as the settings modal hides its rate row then.
        /// </summary>
        public static void SetupEventListeners(ApiCasinoDataGoodResponse data)
        {
            RemoveEventListeners();
            sessionSpins = 0;
            promptDue = false;

            ApiCasinoRatingsSettingsData settings = data.ratingsSettings;
            if (settings == null || settings.promptConditions == null)
            {
                return;
            }

            Play4FunRateUsBad.optionsText = settings.whatsWrongChoices ?? new List<string>();
            Play4FunRateUsBad.creditsAwarded = settings.declinedRatingCredits ?? 0;
            Play4FunRateUsGood.creditsAwarded = settings.completedRatingCredits ?? 0;
            promptConditions = settings.promptConditions;

            if (PlayerPrefs.GetInt(RESOLVED_KEY, 0) == 1)
            {
                return;
            }

            listeners.Add(new SlotEventListener(SlotEventTypes.SPIN_STARTED, HandleSpinStarted));
            listeners.Add(new SlotEventListener(SlotEventTypes.PAYOUT, HandlePayout));
            listeners.Add(new SlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, HandleReadyForNewSpin));
            foreach (SlotEventListener listener in listeners)
            {
                listener.AddToDispatcher();
            }
        }

        private static void RemoveEventListeners()
        {
            foreach (SlotEventListener listener in listeners)
            {
                listener.RemoveFromDispatcher();
            }
            listeners.Clear();
        }

        private static void HandleSpinStarted(SlotEvent e)
        {
            sessionSpins++;
            if (promptConditions.afterXSpins > 0 && sessionSpins >= promptConditions.afterXSpins)
            {
                promptDue = true;
            }
        }

        /// <summary>
        /// A big win is a paid spin winning at least bigWinThreshold times its bet, e.g. 20 times
        /// a bet of 500 for a threshold of 20.
        /// </summary>
        private static void HandlePayout(SlotEvent e)
        {
            SlotEventPayout payout = (SlotEventPayout)e;
            if (promptConditions.bigWinThreshold > 0 && payout.creditsBet > 0 &&
                payout.creditsPaid >= (long)promptConditions.bigWinThreshold * payout.creditsBet)
            {
                promptDue = true;
            }
        }

        /// <summary>
        /// The prompt waits until the spin has ended and no other modal is open.
        /// </summary>
        private static void HandleReadyForNewSpin(SlotEvent e)
        {
            if (promptDue && !ModalManager.ModalIsActive)
            {
                promptDue = false;
                RemoveEventListeners();
                Show();
            }
        }

        public static void Show()
        {
            PerformanceTracking.TrackEvent("Opening Modal: Play4FunRateUs");
            Utils.LoadAndInstantiatePrefab<Play4FunRateUsModal>(PREFAB_PATH);
        }

        protected override void Init()
        {
            questionRoot.SetActive(true);
            goodPanel.gameObject.SetActive(false);
            badPanel.gameObject.SetActive(false);
            goodPanel.rootModal = this;
            badPanel.rootModal = this;

            base.Init();
        }

        public void OnYes()
        {
            questionRoot.SetActive(false);
            goodPanel.gameObject.SetActive(true);
            goodPanel.Init();
        }

        public void OnNo()
        {
            questionRoot.SetActive(false);
            badPanel.gameObject.SetActive(true);
            badPanel.Init();
        }

        public void OnDontAsk()
        {
            TelemetryManager.TrackRateUsDontAsk();
            PlayerPrefs.SetInt(RESOLVED_KEY, 1);
            PlayerPrefs.Save();
            Close();
        }

        /// <summary>
        /// Asks the server for the rating reward (completed for the good panel, declined for the
        /// bad one) and takes the bankroll it answers. The good panel may ask again on each
        /// refocus, so only the first request is sent.
        /// </summary>
        public void AwardCredits(bool completed, int creditsAwarded)
        {
            if (awarding)
            {
                return;
            }
            awarding = true;

            ApiHandler.RateUsReward(completed, response =>
            {
                PlayerInfo.Credits = response.bankroll;
                PlayerPrefs.SetInt(RESOLVED_KEY, 1);
                PlayerPrefs.Save();

                TelemetryManager.TrackRateUsReward(creditsAwarded);
                SlotEventDispatcher.Broadcast(new SlotEventServerEvent(ServerEventType.CREDITS_CHANGE));

                if (this != null)
                {
                    Close();
                }
            }, error =>
            {
                awarding = false;
                DefaultModal.Show("Error", error.ErrorMessage);
                if (this != null)
                {
                    Close();
                }
            });
        }

        protected override void OnCloseStart()
        {
            PerformanceTracking.TrackEvent("Closing Modal: Play4FunRateUs");
        }
    }
}
