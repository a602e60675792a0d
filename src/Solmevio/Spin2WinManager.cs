/*
 * Holds the current spin-to-win challenge from the server: the qualifying games, spin threshold,
 * qualifying bet and expiry. UpdateSpin2WinInfo stores the data, logs analytics according to the
 * modal type, and redeems any attached credit award. When the challenge has ended in success or
 * expiry, it also zeroes the timings and notifies the lobby. ShowSpin2WinModal later shows the
 * pending modal once slot info is available, then clears the modal type so an automatic show
 * happens once. On each successful game load it remembers the last qualifying game in PlayerPrefs,
 * which drives per-game spin counts, and shows a minimum-bet modal. The lobby callbacks are static
 * single slots, and a request to show the lobby's left panel is held until a callback registers.
 */
using System;
using System.Linq;
using UnityEngine;
using RENNOTIA.Foundation.Slot;

namespace Solmevio
{
    public class Spin2WinManager : LazyPersistentSingleton<Spin2WinManager>
    {
        public delegate void LobbyUpdateCallback();
        public delegate void ShowLeftMainCallback();
        
        /// <summary>
        /// The PlayerPrefs key keeps the last qualifying game across app restarts.
        /// </summary>
        const string LastPlayedGameKey = "Spin2WinLastPlayedGame";

        ApiSpin2WinData spin2WinData;
        long expiryMillis;
        long durationMillis;
        string lastPlayedGame;

        static LobbyUpdateCallback lobbyUpdateCallback;
        static ShowLeftMainCallback showLeftMainCallback;
        /// <summary>
        /// Set by GoBackToLobbyUpperLeft and consumed by the next RegisterShowLeftMainCallback.
        /// </summary>
        static bool waitingToTellLobbyToShowLeft;

        public static long EventDurationMillis
        {
            get
            {
                return Instance.durationMillis;
            }
        }

        public static long MillisRemaining
        {
            get
            {
                // Not clamped, so this goes negative after expiry or a reset; callers compare it
                // against zero.
                return Instance.expiryMillis - TimeManager.CurrentTime;
            }
        }

        public static bool IsOfferActive
        {
            get
            {
                return MillisRemaining > 0;
            }
        }

        public static long? MinBet
        {
            get
            {
                return Instance.spin2WinData == null ? null : Instance.spin2WinData.qualifyingBetAmount;
            }
        }

        /// <summary>
        /// With spinSum, spins across all games count: counters 10 and 15 against a threshold of 50
        /// give 0.5. Otherwise only the last-played game's spins count. The result is not capped at
        /// 1.
        /// </summary>
        public static float ProgressPercentage
        {
            get
            {
                if (Instance.spin2WinData == null)
                {
                    return 0;
                }
                else if (Instance.spin2WinData.spinSum)
                {
                    long count = Instance.spin2WinData.gameSpinCounter.Sum();
                    return (float)count / (float)Instance.spin2WinData.totalSpinsThreshold;
                }
                else
                {
                    return (float)SpinCount / (float)Instance.spin2WinData.totalSpinsThreshold;
                }
            }
        }

        public static long SpinCount
        {
            get
            {
                if (Instance.spin2WinData != null)
                {
                    if (Instance.spin2WinData.spinSum)
                    {
                        return Instance.spin2WinData.gameSpinCounter.Sum();
                    }
                    else if (!String.IsNullOrEmpty(Instance.lastPlayedGame) && Instance.spin2WinData.games != null)
                    {
                        foreach (var game in Instance.spin2WinData.games)
                        {
                            // Names are compared case-insensitively via ToLower; an unknown or
                            // empty last game yields 0.
                            if (game.name.ToLower() == Instance.lastPlayedGame.ToLower())
                            {
                                return game.spins;
                            }
                        }
                    }
                }

                return 0;
            }
        }

        void Start()
        {
            // Subscribing here lets each successful game load update the last qualifying game.
            Play4FunLoading.OnGameLoadSuccess += OnGameLoadSuccess;

            if (PlayerPrefs.HasKey(LastPlayedGameKey))
            {
                lastPlayedGame = PlayerPrefs.GetString(LastPlayedGameKey);
            }
        }

        public static void UpdateSpin2WinInfo(ApiSpin2WinData spin2WinData)
        {
            if (spin2WinData == null)
            {
                Instance.spin2WinData = null;
                Instance.expiryMillis = 0;
                Instance.durationMillis = 0;
                Spin2WinModal.DismissModal();
                return;
            }

            Instance.spin2WinData = spin2WinData;

            if (spin2WinData.modal != null)
            {
                switch (spin2WinData.modal)
                {
                    case Spin2WinModalType.start:
                        UpsightManager.TrackSpin2WinStart(spin2WinData);
                        break;
                    case Spin2WinModalType.congrats:
                        UpsightManager.TrackSpin2WinSuccess(spin2WinData);
                        break;
                    case Spin2WinModalType.expired:
                        UpsightManager.TrackSpin2WinFailed(spin2WinData);
                        break;
                }
            }

            // The data object is kept, but the timings are zeroed so IsOfferActive becomes false
            // and IsSpin2WinGame matches nothing.
            if (spin2WinData.modal == Spin2WinModalType.congrats || spin2WinData.modal == Spin2WinModalType.expired)
            {
                Instance.expiryMillis = 0;
                Instance.durationMillis = 0;
                Instance.spin2WinData.name = null;

                if (lobbyUpdateCallback != null)
                {
                    lobbyUpdateCallback();
                }
            }
            else
            {
                Instance.expiryMillis = spin2WinData.expiresMillis;
                // Timestamps are in seconds: start 1000 and end 4600 give 3600000 ms.
                Instance.durationMillis = (spin2WinData.endTimestamp - spin2WinData.startTimestamp) * 1000;
            }

            if (spin2WinData.awardData != null)
            {
                CreditAwardManager.RedeemCreditAward(spin2WinData.awardData.awardId);
            }
        }

        public static void ShowSpin2WinModal(bool manuallyOpened = false)
        {
            // Returns early without clearing the modal type, so a later call can still show it.
            if (!SlotInfoManager.IsInfoAvailable())
            {
                return;
            }

            if (Instance.spin2WinData != null && (Instance.spin2WinData.modal != null || manuallyOpened))
            {
                Spin2WinModal.Show(Instance.spin2WinData);
                // Clearing the type stops further automatic shows; manual opens still work because
                // manuallyOpened bypasses the check.
                Instance.spin2WinData.modal = null;
            }
        }

        public static void Spin2WinThreeGamePlayNow()
        {
            // only available from inside a lobby
            if (showLeftMainCallback != null)
            {
                showLeftMainCallback();
            }
            else
            {
                // Without a lobby callback, the request is flagged and the player is cashed out of
                // the game; the lobby delivers it when it registers.
                GoBackToLobbyUpperLeft();
            }
        }

        public static void GoBackToLobbyUpperLeft()
        {
            waitingToTellLobbyToShowLeft = true;
            SlotEventDispatcher.Broadcast(new SlotEventDoCashout());
        }

        void OnGameLoadSuccess(string gameName)
        {
            if (spin2WinData != null && IsOfferActive)
            {
                // On the first case-insensitive match, the name is stored and the minimum-bet
                // modal is offered; ShowMinBet does nothing if a modal is already open or the bet
                // is not positive.
                foreach (var game in spin2WinData.games)
                {
                    if (game.name.ToLower() == gameName.ToLower())
                    {
                        lastPlayedGame = gameName;
                        PlayerPrefs.SetString(LastPlayedGameKey, gameName);

                        Spin2WinModal.ShowMinBet(spin2WinData);
                        break;
                    }
                }
            }
        }

        public static bool IsSpin2WinGame(SlotInfo slotInfo)
        {
            if (Instance.spin2WinData != null && Instance.spin2WinData.games != null && IsOfferActive)
            {
                foreach (var game in Instance.spin2WinData.games)
                {
                    if (game.name.ToLower() == slotInfo.AdminName.ToLower())
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Replaces any earlier callback; passing null stops notifications, since callers check for
        /// null.
        /// </summary>
        public static void RegisterLobbyUpdateCallback(LobbyUpdateCallback cb)
        {
            lobbyUpdateCallback = cb;
        }

        public static void RegisterShowLeftMainCallback(ShowLeftMainCallback cb)
        {
            showLeftMainCallback = cb;

            // A pending left-panel request is delivered to the new callback at once and cleared,
            // so it fires only once.
            if (waitingToTellLobbyToShowLeft)
            {
                waitingToTellLobbyToShowLeft = false;
                cb();
            }
        }
    }
}
