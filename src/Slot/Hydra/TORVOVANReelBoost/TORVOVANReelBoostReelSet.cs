/*
 * Hydra reel set that orders winning lines by symbol count and picks each payline's colour by that
 * count.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.TORVOVANReelBoost
{
	public class TORVOVANReelBoostReelSet : HydraReelSet
	{
		protected override void HandleBonusStarted(SlotEvent e)
		{
			SlotEventBonusStarted event_bonusStarted = (SlotEventBonusStarted)e;
			if (event_bonusStarted.bonusID != 96 &&
				event_bonusStarted.bonusID != 98 &&
				event_bonusStarted.bonusID != 99)
			{

			}
				
		}

		/// <summary>
		/// Collects lines in passes from count 6 down to 3, keeping input order within a count, so
		/// counts [3, 5, 3, 6] come out as [6, 5, 3, 3]. Lines with a count outside 3 to 6 are not
		/// copied.
		/// </summary>
		public override PhantomArrayList<WinningLineInfo> ReSortWinningLines(PhantomArrayList<WinningLineInfo> pList_Lines)
        {
            PhantomArrayList<WinningLineInfo> pLines = new PhantomArrayList<WinningLineInfo>();
            pLines.Clear();

			int i;
          	for (var iCount = 6; iCount >= 3; iCount--)
			{
				for (i = 0; i < pList_Lines.Size(); i++)
				{
					if (pList_Lines[i].winningSymbolCount == iCount)
					{
						pLines.Add(pList_Lines[i]);
					}
				}
			}

            return pLines;
        }

        public override PhantomColor GetPaylineColor(WinningLineInfo payline)
		{
			// Uses the symbol count directly as the index into pActivePaylineColors.
			return pActivePaylineColors[payline.winningSymbolCount];
		}
		public TORVOVANReelBoostReelSet():base()
		{
		}
	}
}
