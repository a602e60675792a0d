using System.Collections.Generic;
using Solmevio;

namespace RENNOTIA.Foundation.UI
{
	/// <summary>
	/// The games of one lobby page. The list is copied, so the caller may reuse its own.
	/// </summary>
	public class GameScrollPageData
	{
		public readonly List<SlotInfo> games;
		public readonly SlotInfo featuredGame;
		public readonly bool isLastPage;

		public GameScrollPageData(List<SlotInfo> games, SlotInfo featuredGame, bool isLastPage)
		{
			this.games = new List<SlotInfo>(games);
			this.featuredGame = featuredGame;
			this.isLastPage = isLastPage;
		}
	}
}
