using System.Collections.Generic;
using Solmevio;
using UnityEngine;
using UnityEngine.UI;

namespace RENNOTIA.Foundation.UI
{
	/// <summary>
	/// One page of game tiles. Each tile is a button with the game's tile image; a game above the
	/// player's level shows its lock.
	/// </summary>
	public class GameScrollPage : MonoBehaviour
	{
		public GameMenu menu;

		private readonly List<GameObject> tiles = new List<GameObject>();

		public IList<GameObject> Tiles
		{
			get { return tiles.AsReadOnly(); }
		}

		public void PopulatePage(GameScrollPageData data, int slotsPerPage)
		{
			foreach (GameObject tile in tiles)
			{
				Destroy(tile);
			}
			tiles.Clear();

			for (int i = 0; i < data.games.Count && i < slotsPerPage; i++)
			{
				SlotInfo game = data.games[i];
				var tile = new GameObject("Tile " + game.AdminName);
				tile.transform.SetParent(transform, false);
				Image image = tile.AddComponent<Image>();
				image.sprite = game.StandardTile;
				Button button = tile.AddComponent<Button>();
				button.onClick.AddListener(() => menu.SelectGame(game));

				var lockObject = new GameObject("Lock");
				lockObject.transform.SetParent(tile.transform, false);
				lockObject.SetActive(PlayerInfo.Level < game.LevelUnlocked);

				tiles.Add(tile);
			}
		}
	}
}
