/*
 * Shows winning paylines one at a time. SetPaylinesToCycle resets to the first line and shows it.
 * UpdatePaylineCycle moves to the next line each time the timer sprite's queued dummy action
 * completes. ShowNextPayline makes the line's symbols blink twice, sets the message text, restarts
 * the timer and may broadcast the line. StopCurrentPayline halts the line being shown and clears
 * the timer.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ChinaRiverHD
{
	public class ChinaRiverHDReelSet : HydraReelSet
	{
		public ChinaRiverHDReelSet()
		{
		}

		/// <summary>
		/// One flag drives activity, visibility and line broadcasts together.
		/// </summary>
		public void SetSpinning(bool spinning)
		{
			SetIsActive(spinning);
			SetIsVisible(spinning);
			SetDoBroadcastLineInfo(spinning);
		}

		public override void SetPaylinesToCycle(float delay)
		{
			bCyclePaylines = true;
			fPaylineCycleDelay = delay;
			iCurrentWinningLineIndex = 0;
			bShownAllWinningPaylines = false;
			ShowNextPayline();
		}

		public override void UpdatePaylineCycle()
		{
			if (bCyclePaylines && pSprite_PaylineCycleTimer.ActionsComplete())
			{
				iCurrentWinningLineIndex++;
				// Past the last line nothing new is queued, and the all-shown flag is set.
				if (!ShowNextPayline())
				{
					bShownAllWinningPaylines = true;
				}
			}
		}

		public virtual void StopCurrentPayline()
		{
			// An out-of-range index does nothing, for example after the last line has been passed.
			if (iCurrentWinningLineIndex >= 0 && iCurrentWinningLineIndex < pCurrentWinningLines.Size())
			{
				WinningLineInfo winningLineInfo = pCurrentWinningLines.At(iCurrentWinningLineIndex);
				for (int i = 0; i < winningLineInfo.winningSymbolCount; i++)
				{
					HydraSymbol hydraSymbol = winningLineInfo.GetSymbolsInPayline().At(i);
					hydraSymbol.StopAnimation();
					hydraSymbol.EndAllActions();
					// Setting full fade level restores symbols that a blink may have left dimmed.
					hydraSymbol.pSprite_Controller.SetFadeLevel(1f);
				}
				pSprite_PaylineCycleTimer.ClearActionsQueue();
			}
		}

		protected virtual bool ShowNextPayline()
		{
			bool result = false;
			if (iCurrentWinningLineIndex < pCurrentWinningLines.Size())
			{
				float fTime = PhantomUtil.PhantomGetTimeMS();
				float fCycleDelay = fPaylineCycleDelay;
				// Blink times are fractions of the delay. With 2000, fades are queued at 250
				// (out), 500 (in), 750 (out) and 1000 (in), all within the first half of the
				// delay.
				float fFirstFadeOut = fCycleDelay * (1f / 8f);
				float fFirstFadeIn = fCycleDelay * (1f / 4f);
				float fSecondFadeOut = fCycleDelay * (3f / 8f);
				float fSecondFadeIn = fCycleDelay * (1f / 2f);
				WinningLineInfo winningLineInfo = pCurrentWinningLines.At(iCurrentWinningLineIndex);
				result = true;
				winningLineInfo.SetAllWinningSymbolsToAnimate();
				for (int i = 0; i < winningLineInfo.winningSymbolCount; i++)
				{
					HydraSymbol hydraSymbol = winningLineInfo.GetSymbolsInPayline().At(i);
					if (hydraSymbol.GetAnimatingTileMap() != null)
					{
						// Ending earlier actions and resetting to full fade keeps a previous blink
						// from leaving the symbol dim.
						hydraSymbol.EndAllActions();
						hydraSymbol.pSprite_Controller.SetFadeLevel(1f);
						hydraSymbol.AddHydraActionToQueue(new HydraSymbolActionFadeSymbol(fTime + fFirstFadeOut, 50f, 1f, 0f, 0f));
						hydraSymbol.AddHydraActionToQueue(new HydraSymbolActionFadeSymbol(fTime + fFirstFadeIn, 50f, 0f, 1f, 0f));
						hydraSymbol.AddHydraActionToQueue(new HydraSymbolActionFadeSymbol(fTime + fSecondFadeOut, 50f, 1f, 0f, 0f));
						hydraSymbol.AddHydraActionToQueue(new HydraSymbolActionFadeSymbol(fTime + fSecondFadeIn, 50f, 0f, 1f, 0f));
					}
				}
				SetMessageText(winningLineInfo.text, winningLineInfo.payboxColor);
				if (!bUseConstantPaylineCycleRate)
				{
					// Unless a constant rate is set, a line stays up at least as long as its
					// longest symbol animation.
					fCycleDelay = Mathf.Max(fPaylineCycleDelay, winningLineInfo.GetLongestAnimationInPayline());
				}
				pSprite_PaylineCycleTimer.ClearActionsQueue();
				// UpdatePaylineCycle waits for this dummy action to complete before it advances.
				pSprite_PaylineCycleTimer.QueueDummyAction(fTime, fCycleDelay);
				if (bBroadcastLineInfo)
				{
					SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(pCurrentWinningLines, iCurrentWinningLineIndex, false));
				}
			}
			return result;
		}
	}
}
