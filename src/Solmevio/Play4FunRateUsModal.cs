using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation.Slot;

namespace Solmevio
{
    /// <summary>
    /// Asks the player, once, whether they enjoy the game: after the casino's number of spins or on
    /// a win of the casino's multiple of the bet, once that spin is over and no other modal is
    /// open. "Yes" leads to the store rating, "No" to the feedback choices; either way the casino's
    /// credits for that answer are awarded by the server.
    /// </summary>
    public class Play4FunRateUsModal : Modal
    {
        public const string PREFAB_PATH = "Prefabs/Play4FunRateUsModal";

        /// <summary>
        /// PlayerPrefs keys: set once the player was asked, so the prompt never returns; and the
        /// spins counted toward the prompt, across sessions.
        /// </summary>
        private const string PROMPTED_KEY = "Play4FunRateUsPrompted";
        private const string SPIN_COUNT_KEY = "Play4FunRateUsSpinCount";

        public GameObject questionPanel;
        public Play4FunRateUsGood goodPanel;
        public Play4FunRateUsBad badPanel;

        private static int afterXSpins;
        private static int bigWinThreshold;
        private static long spinBet;
        private static long spinWin;
        private static bool promptDue;
        private static readonly List<SlotEventListener> listeners = new List<SlotEventListener>();

        private bool awarding;

        /// <summary>
        /// Takes the casino's rating settings and starts watching spins, unless the player was
        /// already asked. Without prompt conditions there is no prompt, as the settings modal hides
        /// its rate row then.
        /// </summary>
        public static void SetupEventListeners(ApiCasinoDataGoodResponse data)
        {
            RemoveEventListeners();
            promptDue = false;

            ApiCasinoRatingsSettingsData settings = data.ratingsSettings;
            if (settings == null || settings.promptConditions == null || PlayerPrefs.GetInt(PROMPTED_KEY, 0) != 0)
            {
                return;
            }

            Play4FunRateUsGood.creditsAwarded = settings.completedRatingCredits ?? 0;
            Play4FunRateUsBad.creditsAwarded = settings.declinedRatingCredits ?? 0;
            Play4FunRateUsBad.optionsText = settings.whatsWrongChoices ?? new List<string>();
            afterXSpins = settings.promptConditions.afterXSpins;
            bigWinThreshold = settings.promptConditions.bigWinThreshold;

            listeners.Add(new SlotEventListener(SlotEventTypes.SPIN_STARTED, OnSpinStarted, null));
            listeners.Add(new SlotEventListener(SlotEventTypes.PAYOUT, OnPayout, null));
            listeners.Add(new SlotEventListener(SlotEventTypes.SPIN_ENDED, OnSpinEnded, null));
            listeners.Add(new SlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, OnReadyForNewSpin, null));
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

        /// <summary>
        /// Free spins keep the bet of the paid spin that started them.
        /// </summary>
        private static void OnSpinStarted(SlotEvent se)
        {
            SlotEventSpinStarted eventInfo = (SlotEventSpinStarted)se;
            if (!eventInfo.bFreeSpin)
            {
                spinBet = eventInfo.totalBetAmount;
                spinWin = 0;
            }
        }

        private static void OnPayout(SlotEvent se)
        {
            spinWin += ((SlotEventPayout)se).creditsPaid;
        }

        /// <summary>
        /// A big win is a spin paying at least bigWinThreshold times its bet, e.g. 10000 on a bet of
        /// 500 for a threshold of 20.
        /// </summary>
        private static void OnSpinEnded(SlotEvent se)
        {
            int spins = PlayerPrefs.GetInt(SPIN_COUNT_KEY, 0) + 1;
            PlayerPrefs.SetInt(SPIN_COUNT_KEY, spins);

            bool enoughSpins = afterXSpins > 0 && spins >= afterXSpins;
            bool bigWin = bigWinThreshold > 0 && spinBet > 0 && spinWin >= bigWinThreshold * spinBet;
            if (enoughSpins || bigWin)
            {
                promptDue = true;
            }
        }

        private static void OnReadyForNewSpin(SlotEvent se)
        {
            if (promptDue && !ModalManager.ModalIsActive)
            {
                Show();
            }
        }

        public static void Show()
        {
            promptDue = false;
            PlayerPrefs.SetInt(PROMPTED_KEY, 1);
            PlayerPrefs.Save();
            RemoveEventListeners();

            PerformanceTracking.TrackEvent("Opening Modal: Play4FunRateUsModal");
            Utils.LoadAndInstantiatePrefab<Play4FunRateUsModal>(PREFAB_PATH);
        }

        protected override void Init()
        {
            questionPanel.SetActive(true);
            goodPanel.gameObject.SetActive(false);
            badPanel.gameObject.SetActive(false);

            base.Init();
        }

        public void OnYes()
        {
            questionPanel.SetActive(false);
            goodPanel.rootModal = this;
            goodPanel.gameObject.SetActive(true);
            goodPanel.Init();
        }

        public void OnNo()
        {
            questionPanel.SetActive(false);
            badPanel.rootModal = this;
            badPanel.gameObject.SetActive(true);
            badPanel.Init();
        }

        public void OnDontAsk()
        {
            TelemetryManager.TrackRateUsDontAsk();
            Close();
        }

        /// <summary>
        /// The server adds the credits for the answer and gives the new balance. The good panel asks
        /// again on each refocus, so only the first request is sent.
        /// </summary>
        public void AwardCredits(bool completed, int credits)
        {
            if (awarding)
            {
                return;
            }
            awarding = true;

            ApiHandler.RateUsReward(completed, response =>
            {
                PlayerInfo.Credits = response.bankroll;
                SlotEventDispatcher.Broadcast(new SlotEventServerEvent(ServerEventType.CREDITS_CHANGE));
                TelemetryManager.TrackRateUsReward(credits);
                Close();
            },
            error =>
            {
                Close();
                DefaultModal.Show("Error", error.ErrorMessage);
            });
        }

        protected override void OnCloseStart()
        {
            PerformanceTracking.TrackEvent("Closing Modal: Play4FunRateUsModal");
        }
    }
}
