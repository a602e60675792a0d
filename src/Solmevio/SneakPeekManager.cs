/*
 * Tracks one server-driven sneak-peek offer: a game offered for a limited time, an animated unlock
 * progress bar, and, once unlocked, a second time window in which that game can be played.
 * UpdateSneakPeekInfo reads the server container, logs telemetry for cancelled or failed entries,
 * and then either resets all state or copies the timings from the active entry. It also sets a
 * flag that Update consumes to restart a one-second SmoothStep animation of the bar toward the new
 * percentage. The update marks the modal as pending, and ShowSneakPeekModalIfUpdated shows it
 * later. Update also broadcasts a cashout on every frame in which time has run out while the
 * player is still in the offered game.
 */
using System;
using UnityEngine;
using RENNOTIA.Foundation.Slot;

namespace Solmevio
{
    public class SneakPeekManager : LazyPersistentSingleton<SneakPeekManager>
    {
        ApiSneakPeekData cachedData;
        string unlockGameName;
        long eventDurationMillis;
        long eventConclusionMillis;
        /// <summary>
        /// Length in seconds of one bar animation; Update clamps currentLoadTime to it, so the
        /// interpolation factor runs from 0 to 1.
        /// </summary>
        float finishedTime = 1.0f;

        long unlockDurationMillis;
        long unlockConclusionMillis;

        bool updateProgressBar;
        bool awaitingDisplay;

        /// <summary>
        /// progressMin is the bar value when the current animation started; progressTarget is the
        /// server percentage on a 0–100 scale, which Update divides by 100 into unlockProgress.
        /// </summary>
        float progressMin, progressTarget;

        bool unlocked;
        float unlockProgress;

        float currentLoadTime;
        float barProgress;

        public static bool SneakPeekUnlocked { get { return Instance.unlocked; }}

        public static long EventDurationMillis
        {
            get
            {
                // While unlocked, this reports the length of the unlock window instead of the
                // offer window.
                return SneakPeekUnlocked ? Instance.unlockDurationMillis : Instance.eventDurationMillis;
            }
        }

        public static long EndTimeMillis
        {
            get
            {
                return Instance.eventConclusionMillis;
            }
        }

        /// <summary>
        /// Clamped at zero. For example, a conclusion of 10000 at a current time of 12000 gives 0,
        /// not -2000. After a reset both conclusions are 0, so IsOfferActive is false.
        /// </summary>
        public static long MillisRemaining
        {
            get
            {
                if (SneakPeekUnlocked)
                {
                    return Math.Max(Instance.unlockConclusionMillis - TimeManager.UnixTimeInMs, 0);
                }

                return Math.Max(Instance.eventConclusionMillis - TimeManager.UnixTimeInMs, 0);
            }
        }

        public static bool IsOfferActive
        {
            get
            {
                return MillisRemaining > 0;
            }
        }

        /// <summary>
        /// When unlocked, this is the fraction of the unlock window still left, counting down:
        /// 30000 ms left of 60000 gives 0.5. Otherwise it is the animated unlock progress from 0 to
        /// 1.
        /// </summary>
        public static float ProgressPercentage
        {
            get
            {
                if (SneakPeekUnlocked)
                {
                    return (float)(MillisRemaining) / Instance.unlockDurationMillis;
                }
                return Instance.unlockProgress;
            }
        }

        void Update()
        {
            // Set by UpdateSneakPeekInfo. It starts a new animation from wherever the bar
            // currently is and skips the rest of this frame, so interpolation begins on the next
            // frame.
            if (Instance.updateProgressBar)
            {
                Instance.currentLoadTime = 0;
                Instance.progressMin = barProgress;
                Instance.updateProgressBar = false;
                return;
            }

            if (!Instance.progressTarget.Equals(Instance.barProgress))
            {
                currentLoadTime += Time.deltaTime;
                if (currentLoadTime > finishedTime)
                {
                    currentLoadTime = finishedTime;
                }

                float progress = currentLoadTime / finishedTime;
                // Example: progressMin 20, target 60, 0.5 s into a 1 s animation, gives SmoothStep
                // 40, so unlockProgress becomes 0.4.
                barProgress = Mathf.SmoothStep(Instance.progressMin, Instance.progressTarget, progress);
                Instance.unlockProgress = barProgress / 100.0f;
            }

            // The cashout is sent again on each frame while the offer is expired and the offered
            // game is still the active one.
            if (MillisRemaining <= 0 && cachedData != null
                && Play4FunLoading.ActiveGameName == cachedData.gameName)
            {
                SlotEventDispatcher.Broadcast(new SlotEventDoCashout());
            }
        }

        /// <summary>
        /// The cancelled and failed entries are logged before the active entry is checked, so they
        /// are tracked even when the state is then reset.
        /// </summary>
        public static void UpdateSneakPeekInfo(ApiSneakPeekContainer sneakPeekData)
        {
            if (sneakPeekData == null)
            {
                ResetSneakPeekData();
                return;
            }
            
            if (sneakPeekData.cancelledSneakPeek != null)
            {
                TelemetryManager.TrackSneakPeekCancelled(sneakPeekData.cancelledSneakPeek);
            }
            
            if (sneakPeekData.failedSneakPeek != null)
            {
                TelemetryManager.TrackSneakPeekFailed(sneakPeekData.failedSneakPeek);
            }

            if (sneakPeekData.activeSneakPeek == null)
            {
                ResetSneakPeekData();
                return;
            }
            
            ApiSneakPeekData activeSneakPeek = sneakPeekData.activeSneakPeek;

            // Captured before the fields are overwritten, so the change in unlocked state can be
            // detected below.
            bool wasUnlocked = SneakPeekUnlocked;

            Instance.progressTarget = activeSneakPeek.progressPercentage;
            Instance.updateProgressBar = true;

            Instance.cachedData = activeSneakPeek;
            Instance.unlockGameName = activeSneakPeek.gameName;
            // The server durations are in seconds; 3600 becomes 3600000 ms.
            Instance.eventDurationMillis = (activeSneakPeek.offerDuration * 1000);
            Instance.eventConclusionMillis = activeSneakPeek.offerExpiryDate != null ? (long)activeSneakPeek.offerExpiryDate : 0;
            Instance.unlockDurationMillis = (activeSneakPeek.unlockDuration * 1000);
            Instance.unlockConclusionMillis = activeSneakPeek.unlockExpiryDate != null ? (long)activeSneakPeek.unlockExpiryDate : 0;
            // Unlocked depends only on whether an unlock expiry is present.
            Instance.unlocked = activeSneakPeek.unlockExpiryDate != null;

            // showUser takes precedence and tracks a start. Otherwise a success is tracked only
            // when the unlocked state differs from its value before this update. Both paths leave
            // the modal pending.
            if (activeSneakPeek.showUser)
            {
                Instance.awaitingDisplay = true;
                TelemetryManager.TrackSneakPeekStart(Instance.cachedData);
            }
            else if (wasUnlocked != SneakPeekUnlocked)
            {
                Instance.awaitingDisplay = true;
                TelemetryManager.TrackSneakPeekSuccess(Instance.cachedData);
            }
        }

        /// <summary>
        /// The boot check runs before the fields are cleared, because it needs both the unlocked
        /// flag and cachedData. progressTarget, barProgress and awaitingDisplay are left as they
        /// are.
        /// </summary>
        static void ResetSneakPeekData()
        {
            if (SneakPeekUnlocked)
            {
                Instance.BootUserFromSneakPeekGame();
            }

            Instance.cachedData = null;
            Instance.unlockGameName = null;
            Instance.unlockProgress = 0.0f;
            Instance.progressMin = 0.0f;
            Instance.eventDurationMillis = 0;
            Instance.eventConclusionMillis = 0;
            Instance.unlockDurationMillis = 0;
            Instance.unlockConclusionMillis = 0;
            Instance.unlocked = false;
        }

        public static void ShowSneakPeekModalIfUpdated()
        {
            if (Instance.awaitingDisplay)
            {
                Instance._ShowSneakPeekModal();
            }
        }

        public static void ForceShowSneakPeekModal()
        {
            Instance._ShowSneakPeekModal(true);
        }

        /// <summary>
        /// This matches only while unlocked and only for the exact game name from the last update.
        /// </summary>
        public static bool IsGameUnlockedBySneakPeek(string gameName)
        {
            return SneakPeekUnlocked && (Instance.unlockGameName == gameName);
        }

        /// <summary>
        /// The unlocked variant is used once timeUnlockStarted is set; the new-offer variant is
        /// used only while time remains. Automatic shows are skipped when the player is already in
        /// the offered game, but awaitingDisplay is still cleared whenever data exists, even if
        /// nothing was shown.
        /// </summary>
        void _ShowSneakPeekModal(bool manuallySelected = false)
        {
            if (cachedData != null)
            {
                if (cachedData.timeUnlockStarted != null)
                {
                    if (manuallySelected || Instance.unlockGameName != Play4FunLoading.ActiveGameName)
                    {
                        SneakPeekModal.ShowUnlockedSneakPeek(cachedData.gameName, MillisRemaining, manuallySelected);
                    }
                }
                else if (MillisRemaining > 0)
                {
                    if (manuallySelected || Instance.unlockGameName != Play4FunLoading.ActiveGameName)
                    {
                        SneakPeekModal.ShowNewSneakPeek(cachedData.gameName, manuallySelected);
                    }
                }

                awaitingDisplay = false;
            }
        }

        void BootUserFromSneakPeekGame()
        {
            // This only fires when unlocked. ResetSneakPeekData calls it only when unlocked,
            // before the cached data is cleared.
            if (SneakPeekUnlocked && Play4FunLoading.ActiveGameName == cachedData.gameName)
            {
                SlotEventDispatcher.Broadcast(new SlotEventDoCashout());
            }
        }

        /// <summary>
        /// Broadcasts unconditionally; SneakPeekModal.Close calls it when the boot variant is
        /// closed.
        /// </summary>
        public static void BootConfirmed()
        {
            SlotEventDispatcher.Broadcast(new SlotEventDoCashout());
        }
    }
}
