using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Solmevio
{
    /// <summary>
    /// Level-up modal: the new level, the level-up bonus and the tiles of the games the level
    /// unlocked. The bonus is already in the balance the spin reply gave; this only shows it.
    /// </summary>
    public class Play4FunLevelUp : Modal
    {
        public const string PREFAB_PATH = "Prefabs/Play4FunLevelUp";

        [Tooltip("Assign to text object that will display the new level")]
        public Text levelUpText;

        [Tooltip("Assign to text object that will display the level-up bonus")]
        public Text creditsText;

        [Tooltip("Tiles for the unlocked games; extra tiles are hidden")]
        public Image[] unlockedGameImages;

        public static void Show(long levelUpCredits, List<SlotInfo> unlockList)
        {
            PerformanceTracking.TrackEvent("Opening Modal: Play4FunLevelUp");

            Play4FunLevelUp instance = Utils.LoadAndInstantiatePrefab<Play4FunLevelUp>(PREFAB_PATH);
            instance.Configure(levelUpCredits, unlockList);

            TelemetryManager.TrackLevelUp(levelUpCredits);
        }

        protected override void OnCloseStart()
        {
            PerformanceTracking.TrackEvent("Closing Modal: Play4FunLevelUp");
        }

        private void Configure(long levelUpCredits, List<SlotInfo> unlockList)
        {
            levelUpText.text = PlayerInfo.Level.ToString();

            if (creditsText != null)
            {
                creditsText.text = StringUtils.FormatCreditsString(levelUpCredits);
            }

            if (unlockedGameImages != null)
            {
                // Tiles and unlocked games are paired by index, as the store pairs its buttons.
                for (int i = 0; i < unlockedGameImages.Length; i++)
                {
                    bool hasGame = unlockList != null && i < unlockList.Count;
                    unlockedGameImages[i].gameObject.SetActive(hasGame);
                    if (hasGame)
                    {
                        unlockedGameImages[i].sprite = unlockList[i].StandardTile;
                    }
                }
            }
        }
    }
}
