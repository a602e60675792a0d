/*
 * Loads the level-up modal prefab, fills its texts with the current level, the bonus as a credits
 * string and the unlocked games' names, then reports the bonus to telemetry.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Solmevio
{
	/// <summary>
	/// Tells the player the level just reached, the level-up bonus and the games it unlocked.
	/// </summary>
	public class Play4FunLevelUp : Modal
	{
		public Text levelUpText;
		public Text bonusText;
		public Text unlockedGamesText;

		public static void Show(long levelUpBonus, List<SlotInfo> unlockedGames)
		{
			Play4FunLevelUp modal = Utils.LoadAndInstantiatePrefab<Play4FunLevelUp>("Prefabs/Play4FunLevelUp");
			// Reads the level at the time of the call, so the player's new level must be set
			// before Show.
			modal.levelUpText.text = PlayerInfo.Level.ToString();
			if (modal.bonusText != null)
			{
				modal.bonusText.text = levelUpBonus.FormatCreditsString();
			}
			if (modal.unlockedGamesText != null)
			{
				// A null list leaves the text empty; two games show as their display names joined
				// by ", ".
				modal.unlockedGamesText.text = unlockedGames == null ? string.Empty : string.Join(", ", unlockedGames.Select(game => game.DisplayName));
			}
			TelemetryManager.TrackLevelUp(levelUpBonus);
		}
	}
}
