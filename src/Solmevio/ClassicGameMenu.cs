using System.Collections.Generic;
using RENNOTIA.Foundation.UI;
using UnityEngine;


namespace Solmevio
{

    /// <summary>
    /// Lobby page holding only Classic-category games, four per page, with the last page saved
    /// across sessions.
    /// </summary>
    public class ClassicGameMenu : GameMenu
    {
        private const int SLOTS_PER_PAGE = 4;

        protected override int CurrentPage
        {
            get
            {
                int page = PlayerPrefs.GetInt("Play4FunClassicLobbyPage");
                // Example: a saved page 5 with only 3 pages returns page 2.
                page = Mathf.Clamp(page, 0, NumberOfPages - 1); // Protect against additional/removed pages in this session
                return page;
            }
            set
            {
                int page = Mathf.Clamp(value, 0, NumberOfPages - 1); // Protect against additional/removed pages in this session
                PlayerPrefs.SetInt("Play4FunClassicLobbyPage", page);
            }
        }

        //Pick out the classic slots and break them up into n-sized lists
        public override List<GameScrollPageData> Paginate(List<SlotInfo> gameList)
        {
            List<GameScrollPageData> splitLists = new List<GameScrollPageData>();
            var currentList = new List<SlotInfo>();

            // Non-classic games are skipped, but the end-of-list check still runs on them, so
            // classic games left over still form a final page.
            for (int i = 0; i < gameList.Count; i++)
            {
                SlotInfo slotInfo = gameList[i];
                if (slotInfo.Category == GameCategory.Classic)
                {
                    currentList.Add(slotInfo);

                }

                // A full page ends here even at the last index, so a count that is an exact
                // multiple of four has no page flagged last, and an empty last page is never
                // added.
                var shouldPageBreak = currentList.Count >= SLOTS_PER_PAGE;
                if (shouldPageBreak)
                {
                    // The list is cleared right after the page is built, so each page must hold
                    // its own copy.
                    splitLists.Add(new GameScrollPageData(currentList, null, false));
                    currentList.Clear();
                }
                //If we have reached the end of the gameList we need to make sure all games left over
                //are set in the chunkList
                else if (i == gameList.Count - 1)
                {
                    splitLists.Add(new GameScrollPageData(currentList, null, true));
                    currentList.Clear();
                }

            }

            return splitLists;

        }

        protected override void PopulatePage(int pageIndex, bool addToRight)
        {
            var page = pageArray[pageIndex];
            page.PopulatePage(chunkList[pageIndex], SLOTS_PER_PAGE);
        }
    }
}
