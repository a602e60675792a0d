/*
 * A single prefab-based modal with three panels (new offer, unlocked offer with a countdown, and
 * boot notice), switched by the Configure methods. Each public Show entry point creates the
 * instance through Show only when none is open, then configures it, so a modal that is already
 * open is reconfigured rather than duplicated. The countdown text ticks down locally each frame
 * from the remaining time it was given. Closing clears the static instance and, for the boot
 * variant, asks SneakPeekManager to cash the player out.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Solmevio
{
    public class SneakPeekModal : Modal
    {
        /// <summary>
        /// Non-null while a modal is open; OnCloseStart clears it so the next Show creates a fresh
        /// one.
        /// </summary>
        static SneakPeekModal instance = null;

        string sneakPeekGameName;
        long unlockTimeRemainingMillis;
        SlotInfo gameInfo;
        bool openedByUser;
        bool isBoot;

        [SerializeField]
        Image sneakPeekGameTileImage;

        [Header("New Sneak Peek UI Components")]
        [SerializeField]
        GameObject newSneakPeekContainer;
        [SerializeField]
        Graphic newSneakPeekMeterFill;

        [Header("Unlocked Sneak Peek UI Components")]
        [SerializeField]
        GameObject unlockedSneakPeekContainer;
        [SerializeField]
        Text unlockedSneakPeekTimeRemainingText;

        [Header("Boot Sneak Peek UI Components")]
        [SerializeField]
        GameObject bootSneakPeekContainer;

        static void Show(string gameName)
        {
            // The game info lookup and the telemetry run only on creation, so reusing an open
            // modal keeps the game info from when it was first created. DontDestroyOnLoad keeps
            // the modal alive across scene loads.
            if (instance == null)
            {
                instance = Utils.LoadAndInstantiatePrefab<SneakPeekModal>("Prefabs/SneakPeekModal");
                DontDestroyOnLoad(instance.gameObject);

                instance.gameInfo = instance.GetSlotInfo(gameName);

                TelemetryManager.TrackSneakPeekViewModal(true);
            }
        }

        public override void Close()
        {
            base.Close();

            // isBoot is set only by ConfigureBootSneakPeek, so only the boot variant triggers a
            // cashout when it closes.
            if (isBoot)
            {
                SneakPeekManager.BootConfirmed();
            }
        }

        public static void ShowBoot(string gameName)
        {
            Show(gameName);
            instance.ConfigureBootSneakPeek(gameName);
        }

        public static void ShowNewSneakPeek(string gameName, bool manuallySelected)
        {
            Show(gameName);
            instance.ConfigureNewSneakPeek(gameName, manuallySelected);
        }

        public static void ShowUnlockedSneakPeek(string gameName, long remainingUnlockTime, bool manuallySelected)
        {
            Show(gameName);
            instance.ConfigureUnlockedSneakPeek(gameName, remainingUnlockTime, manuallySelected);
        }

        public static void DismissModal()
        {
            if (instance != null)
            {
                instance.Close();
            }
        }

        void Update()
        {
            // Subtracts the frame time in ms; a 0.016 s frame removes 16 ms. The countdown stops
            // once the value is no longer positive.
            if (unlockTimeRemainingMillis > 0)
            {
                UpdateUnlockTimeRemaining(unlockTimeRemainingMillis - (long)(Time.deltaTime * 1000.0f));
            }
        }

        //
        // Button Press Events
        //

        public void OkayTapped()
        {
            DismissModal();
        }

        public void PlayNowTapped()
        {
            // There's a tiny chance the game speculatively loads on the lobby screen, but not until we're on the main thread, after this button is pressed.
            if (Play4FunLoading.ActiveGameName != gameInfo.AdminName)
            {
                // The load source records whether the player opened the modal from the widget or
                // it appeared automatically.
                EnterGameSource gameSource = openedByUser ? EnterGameSource.SNEAK_PEEK_WIDGET : EnterGameSource.SNEAK_PEEK_MODAL;
                Play4FunLoading.SafeLoadGame(gameInfo, gameSource);
            }

            DismissModal();
        }

        public void AcceptBootTapped()
        {
            DismissModal();
        }

        /// <summary>
        /// Resetting the instance here lets the next Show build a new modal instead of reusing one
        /// that is closing.
        /// </summary>
        protected override void OnCloseStart()
        {
            TelemetryManager.TrackSneakPeekViewModal(false);
            instance = null;
        }

        protected override float OutroAnimation()
        {
            return 0.0f;
        }

        void ConfigureBootSneakPeek(string gameName)
        {
            newSneakPeekContainer.SetActive(false);
            unlockedSneakPeekContainer.SetActive(false);
            bootSneakPeekContainer.SetActive(true);

            SetTileImage();
            isBoot = true;
        }

        void ConfigureNewSneakPeek(string gameName, bool manuallySelected)
        {
            newSneakPeekContainer.SetActive(true);
            unlockedSneakPeekContainer.SetActive(false);
            bootSneakPeekContainer.SetActive(false);

            openedByUser = manuallySelected;
            // The meter fill takes the dashboard tint color.
            newSneakPeekMeterFill.color = CasinoInfo.DashboardTintColor;

            SetTileImage();
        }

        void ConfigureUnlockedSneakPeek(string gameName, long remainingUnlockTime, bool manuallySelected)
        {
            newSneakPeekContainer.SetActive(false);
            unlockedSneakPeekContainer.SetActive(true);
            bootSneakPeekContainer.SetActive(false);

            openedByUser = manuallySelected;

            UpdateUnlockTimeRemaining(remainingUnlockTime);
            SetTileImage();
        }

        void SetTileImage()
        {
            if (gameInfo != null)
            {
                sneakPeekGameTileImage.sprite = gameInfo.StandardTile;
            }
        }
        
        /// <summary>
        /// Returns the first lookup result, or null when the lookup gives null or an empty list;
        /// SetTileImage then leaves the tile unchanged.
        /// </summary>
        SlotInfo GetSlotInfo(string gameName)
        {
            var gameNames = new System.Collections.Generic.List<string> { gameName };
            var slotInfo = SlotInfoManager.GetSlotInfoList(gameNames);

            return slotInfo != null && slotInfo.Count > 0 ? slotInfo[0] : null;
        }

        void UpdateUnlockTimeRemaining(long remainingUnlockTime)
        {
            unlockTimeRemainingMillis = remainingUnlockTime;
            // Integer division to whole seconds: 90500 ms is shown as 90 seconds.
            unlockedSneakPeekTimeRemainingText.text = string.Format("TIME TO PLAY {0}", StringUtils.ShortFormStringFromSeconds(unlockTimeRemainingMillis / 1000));
        }
    }
}
