/*
 * Splits a list of SlotInfo games into chunks of six and builds one GameScrollPage object per
 * chunk under pageContainer, showing only the current page. SetGames destroys the old pages,
 * rebuilds chunkList through Paginate, fills each new page through PopulatePage and then re-shows
 * the clamped current page. NextPage and PreviousPage step one page, and SelectGame either loads a
 * game or shows a locked notice.
 */
using System.Collections.Generic;
using Solmevio;
using UnityEngine;

namespace RENNOTIA.Foundation.UI
{
	/// <summary>
	/// A lobby menu: the games split into pages, one page shown at a time. A tile starts its game,
	/// or tells the level it unlocks at when the player is below it.
	/// </summary>
	public class GameMenu : MonoBehaviour
	{
		private const int SLOTS_PER_PAGE = 6;

		public GameScrollPage pagePrefab;
		public RectTransform pageContainer;

		protected List<GameScrollPageData> chunkList = new List<GameScrollPageData>();
		protected List<GameScrollPage> pageArray = new List<GameScrollPage>();

		private int currentPage;

		/// <summary>
		/// Both the getter and the setter clamp, so the stored index stays usable after the page
		/// count shrinks. With no pages the upper bound is Max(-1, 0) = 0. Example: with 3 pages,
		/// setting 5 stores 2 and setting -1 stores 0.
		/// </summary>
		protected virtual int CurrentPage
		{
			get { return Mathf.Clamp(currentPage, 0, Mathf.Max(NumberOfPages - 1, 0)); }
			set { currentPage = Mathf.Clamp(value, 0, Mathf.Max(NumberOfPages - 1, 0)); }
		}

		protected int NumberOfPages
		{
			get { return chunkList.Count; }
		}

		public int PageCount
		{
			get { return NumberOfPages; }
		}

		public int ShownPage
		{
			get { return CurrentPage; }
		}

		public IList<GameScrollPage> Pages
		{
			// A read-only wrapper over the live list, so callers see later rebuilds but cannot add
			// or remove pages.
			get { return pageArray.AsReadOnly(); }
		}

		public void SetGames(List<SlotInfo> games)
		{
			foreach (GameScrollPage page in pageArray)
			{
				// Destroy is deferred to the end of the frame, so for that frame the old pages
				// still exist alongside the new ones.
				Destroy(page.gameObject);
			}
			pageArray.Clear();

			chunkList = Paginate(games);
			for (int i = 0; i < chunkList.Count; i++)
			{
				// Without a prefab, a bare object carrying a GameScrollPage is made, so there is
				// still one page object per chunk.
				GameScrollPage page = pagePrefab != null ? Instantiate(pagePrefab) : new GameObject("Page").AddComponent<GameScrollPage>();
				page.name = "Page " + i;
				page.menu = this;
				// Passing false keeps the page's local position, rotation and scale instead of its
				// world placement. With no container, the menu's own transform becomes the parent.
				page.transform.SetParent(pageContainer != null ? pageContainer : transform, false);
				pageArray.Add(page);
				// This must come after pageArray.Add, because PopulatePage indexes pageArray by i.
				PopulatePage(i, true);
			}
			ShowPage(CurrentPage);
		}

		/// <summary>
		/// All games in the server's order, six to a page.
		/// </summary>
		public virtual List<GameScrollPageData> Paginate(List<SlotInfo> gameList)
		{
			var pages = new List<GameScrollPageData>();
			for (int i = 0; i < gameList.Count; i += SLOTS_PER_PAGE)
			{
				// The last chunk takes whatever is left. Example: 14 games give chunks of 6, 6 and
				// 2, and only the third chunk gets true, because 12 + 2 >= 14.
				int count = Mathf.Min(SLOTS_PER_PAGE, gameList.Count - i);
				pages.Add(new GameScrollPageData(gameList.GetRange(i, count), null, i + count >= gameList.Count));
			}
			return pages;
		}

		protected virtual void PopulatePage(int pageIndex, bool addToRight)
		{
			pageArray[pageIndex].PopulatePage(chunkList[pageIndex], SLOTS_PER_PAGE);
		}

		public void NextPage()
		{
			// The setter clamps, so NextPage on the last page stays there instead of wrapping;
			// PreviousPage on the first page behaves the same way.
			ShowPage(CurrentPage + 1);
		}

		public void PreviousPage()
		{
			ShowPage(CurrentPage - 1);
		}

		public void SelectGame(SlotInfo game)
		{
			PerformanceTracking.TrackEvent("Lobby: game selected " + game.AdminName);
			// A sneak peek opens a locked game for a while.
			if (PlayerInfo.Level >= game.LevelUnlocked || SneakPeekManager.IsGameUnlockedBySneakPeek(game.AdminName))
			{
				Play4FunLoading.LoadGame(game, EnterGameSource.LOBBY, null);
			}
			else
			{
				DefaultModal.Show("Game Locked", "Play other slot games to level up. You'll unlock this game at level " + game.LevelUnlocked + ".");
			}
		}

		private void ShowPage(int pageIndex)
		{
			// Assigning through the property clamps the index before each page index is compared
			// with it.
			CurrentPage = pageIndex;
			for (int i = 0; i < pageArray.Count; i++)
			{
				pageArray[i].gameObject.SetActive(i == CurrentPage);
			}
		}
	}
}
