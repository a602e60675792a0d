/*
 * Speed-spins reel set for PrideAndPrey. When a winning line is shown, it picks which mini info
 * label to display and writes the matching amount to the meter.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.SpeedSpins.PrideAndPrey
{
	public class PrideAndPreyReelSet : HydraSpeedSpinsReelSet
	{
		public PrideAndPreyReelSet() : base()
		{
		}
		
		protected override void HandleNewWinningLine(SlotEvent e)
		{
			SlotEventShowWinningLine pEvent = (SlotEventShowWinningLine)e;
			
			//Display the miniInfoWindow values.
			if (pEvent.winningLines.Size() > 0 && bIsActive)
			{
				// Nothing is shown when there are no winning lines or the set is inactive.
				// Otherwise the type of the line currently being shown picks tile 0 to 3 and the
				// amount.
				long lAmountToDisplay = 0;
				// A payline win with a real payline index shows the sum across all winning lines:
				// line wins of 5, 10 and 20 credits show 35, not just the current line.
				if (pEvent.winningLines[pEvent.currentShowingIndex].winningLineType == WinningLineTypes.PAYLINE && pEvent.winningLines[pEvent.currentShowingIndex].paylineIndex != -1)
				{
					pSprite_SpeedSpinsFrameMiniInfoText.SetCurrentTile(1);
					pSprite_SpeedSpinsFrameMiniInfoText.SetFadeLevel(1);
	
					for(int i = 0; i < pEvent.winningLines.Size(); i++)
					{
						lAmountToDisplay += pEvent.winningLines[i].creditsWon;
					}
				}
				else if (pEvent.winningLines[pEvent.currentShowingIndex].winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS && pCurrentPicturePay == null)
				{
					pSprite_SpeedSpinsFrameMiniInfoText.SetCurrentTile(0);
					pSprite_SpeedSpinsFrameMiniInfoText.SetFadeLevel(1);
					lAmountToDisplay = pEvent.winningLines[pEvent.currentShowingIndex].creditsWon;
				}
				else if (pEvent.winningLines[pEvent.currentShowingIndex].winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS && pCurrentPicturePay != null)
				{
					pSprite_SpeedSpinsFrameMiniInfoText.SetCurrentTile(2);
					pSprite_SpeedSpinsFrameMiniInfoText.SetFadeLevel(1);
					lAmountToDisplay = pEvent.winningLines[pEvent.currentShowingIndex].creditsWon;
				}
	            else
	            {
					// Any other case, including a payline with index -1, shows tile 3 with
					// lInitiatingSpinValue instead of a line win.
					pSprite_SpeedSpinsFrameMiniInfoText.SetCurrentTile(3);
					pSprite_SpeedSpinsFrameMiniInfoText.SetFadeLevel(1f);
					lAmountToDisplay = lInitiatingSpinValue;
	            }
				
				pSprite_MeterText.SetFadeLevel(1);
				pSprite_MeterText.SetText(PrideAndPreyUtil.MoneyStringFromPennies(lAmountToDisplay, (m_iBetPerLine >= 100), false, 1, m_iBetPerLine));
			}
		}		
	}
}
