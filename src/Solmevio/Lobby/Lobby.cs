using System.Collections.Generic;
using RENNOTIA.Foundation.UI;
using UnityEngine;

namespace Solmevio
{
	/// <summary>
	/// The lobby scene's root: fetches the games list and fills the main and classic menus; only
	/// the menu of the current type is shown.
	/// </summary>
	public class Lobby : MonoBehaviour
	{
		public GameMenu mainMenu;
		public GameMenu classicMenu;

		private LobbyMenuType menuType = LobbyMenuType.MAIN_LOBBY;

		public LobbyMenuType MenuType
		{
			get { return menuType; }
		}

		public List<SlotInfo> Games { get; private set; }

		private void Start()
		{
			ChangeLobbyMenuType(menuType);
			LoadGames();
		}

		private void LoadGames()
		{
			SlotInfoManager.GetGames(games =>
			{
				Games = games;
				PerformanceTracking.TrackEvent("Lobby: " + games.Count + " games");
				mainMenu.SetGames(games);
				if (classicMenu != null)
				{
					classicMenu.SetGames(games);
				}
			},
			error =>
			{
				DefaultModal.Show("Error", "Unable to get the games list.",
					new ButtonConfig("Exit", () => Play4FunRestart.ResetToStartup(true)),
					new ButtonConfig("Retry", LoadGames),
					null);
			});
		}

		public void ChangeLobbyMenuType(LobbyMenuType type)
		{
			menuType = type;
			mainMenu.gameObject.SetActive(type == LobbyMenuType.MAIN_LOBBY);
			if (classicMenu != null)
			{
				classicMenu.gameObject.SetActive(type == LobbyMenuType.CLASSIC_REELS);
			}
		}
	}
}
