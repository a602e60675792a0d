/*
 * Drives the cycling display of winning paylines for this reel set. SetPaylinesToCycle starts a
 * cycle at the first winning line. UpdatePaylineCycle, called repeatedly, moves to the next line
 * each time the payline cycle timer sprite has run out of queued actions. Both methods share the
 * current line index, the done flag and that timer, and each line they show makes its symbols
 * blink through queued fade actions. SetSymbolsToBeVisable cancels those actions and restores full
 * opacity.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.WildHuskies {


public class WildHuskiesReelSet : HydraReelSet {

public WildHuskiesReelSet() 
{
}

public override void SetPaylinesToCycle( float delay ) {
      // All fade start times and the timer action are offsets from this one time sample, so the
      // blinks of one line stay in step.
      float fTimeMS = PhantomUtil.PhantomGetTimeMS();

      // setup winning paylines cycling
      //
      bCyclePaylines = true;
      fPaylineCycleDelay = delay;
      iCurrentWinningLineIndex = 0;
      bShownAllWinningPaylines = false;

      int i;
      // Starts as the fixed cycle delay and is replaced below by the line's longest animation
      // unless a constant cycle rate is requested.
      float adjustedDelay = fPaylineCycleDelay;

      // show the first winning paylines
      //
      if (pCurrentWinningLines.Size() > (0) ) {
        WinningLineInfo pLineInfo = pCurrentWinningLines[iCurrentWinningLineIndex];
        pLineInfo.SetAllWinningSymbolsToAnimate();
        //action time, duration, start fade, end fade level
        for(i = 0; i < pLineInfo.winningSymbolCount; ++i) {
            // Only symbols with an index from 1 to 9 blink; index 0 and index 10 or above still
            // animate but get no fades.
            if (pLineInfo.GetSymbolsInPayline().At(i).GetIndex() > (0) && pLineInfo.GetSymbolsInPayline().At(i).GetIndex() < (10)) {
              // Four fades are queued: out at +400 ms, back in at +600 ms, out at +1200 ms and
              // back in at +1400 ms, so each symbol blinks twice.
              pLineInfo.GetSymbolsInPayline().At(i).AddHydraActionToQueue((new HydraSymbolActionFadeSymbol(fTimeMS + (400), (250), (1), (0.0f), (200))));
              pLineInfo.GetSymbolsInPayline().At(i).AddHydraActionToQueue((new HydraSymbolActionFadeSymbol(fTimeMS + (600), (250), (0.0f), (1), (200))));
              pLineInfo.GetSymbolsInPayline().At(i).AddHydraActionToQueue((new HydraSymbolActionFadeSymbol(fTimeMS + (1200), (250), (1), (0.0f), (200))));
              pLineInfo.GetSymbolsInPayline().At(i).AddHydraActionToQueue((new HydraSymbolActionFadeSymbol(fTimeMS + (1400), (250), (0.0f), (1), (200))));
            }
        }
        SetMessageText(pLineInfo.text, pLineInfo.payboxColor);
        if (bUseConstantPaylineCycleRate == false) {
          adjustedDelay = pLineInfo.GetLongestAnimationInPayline();
        }
        // Clearing first drops any timer action left over from an earlier cycle, so only the new
        // delay decides when UpdatePaylineCycle advances.
        pSprite_PaylineCycleTimer.ClearActionsQueue();
        pSprite_PaylineCycleTimer.QueueDummyAction(fTimeMS, adjustedDelay);
      }

      // With an empty list, index 0 is not below size 0, so nothing is broadcast and no timer
      // action is queued.
      if (bBroadcastLineInfo && iCurrentWinningLineIndex < pCurrentWinningLines.Size()) {
        SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(pCurrentWinningLines, iCurrentWinningLineIndex, false));
      }
    }

public override void UpdatePaylineCycle() {
      float fTimeMS = PhantomUtil.PhantomGetTimeMS();

      if (bCyclePaylines && pSprite_PaylineCycleTimer.ActionsComplete()) {
        // The index moves before any bounds check. With 3 lines, the next two calls show indices 1
        // and 2, then index 3 exceeds 2 and marks the cycle as done.
        iCurrentWinningLineIndex++;
        if (bBroadcastLineInfo && iCurrentWinningLineIndex < pCurrentWinningLines.Size()) {
          SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(pCurrentWinningLines, iCurrentWinningLineIndex, false));
        }

        if (iCurrentWinningLineIndex > pCurrentWinningLines.Size() - (1)) {
          bShownAllWinningPaylines = true;
        }

        if (bShownAllWinningPaylines == false) {
          int i;
          // show the next winning paylines
          //
          WinningLineInfo pLineInfo = pCurrentWinningLines[iCurrentWinningLineIndex];
            pLineInfo.SetAllWinningSymbolsToAnimate();
          //action time, duration, start fade, end fade level
          for(i = 0; i < pLineInfo.winningSymbolCount; ++i) {
                if (pLineInfo.GetSymbolsInPayline().At(i).GetIndex() > (0) && pLineInfo.GetSymbolsInPayline().At(i).GetIndex() < (10)) {
              pLineInfo.GetSymbolsInPayline().At(i).AddHydraActionToQueue((new HydraSymbolActionFadeSymbol(fTimeMS + (400), (250), (1), (0.0f), (200))));
              pLineInfo.GetSymbolsInPayline().At(i).AddHydraActionToQueue((new HydraSymbolActionFadeSymbol(fTimeMS + (600), (250), (0.0f), (1), (200))));
              pLineInfo.GetSymbolsInPayline().At(i).AddHydraActionToQueue((new HydraSymbolActionFadeSymbol(fTimeMS + (1200), (250), (1), (0.0f), (200))));
              pLineInfo.GetSymbolsInPayline().At(i).AddHydraActionToQueue((new HydraSymbolActionFadeSymbol(fTimeMS + (1400), (250), (0.0f), (1), (200))));
            }
          }
          SetMessageText(pLineInfo.text, pLineInfo.payboxColor);
          float adjustedDelay = fPaylineCycleDelay;
          if (bUseConstantPaylineCycleRate == false) {
            adjustedDelay = pLineInfo.GetLongestAnimationInPayline();
          }
            // No clear is needed here because this branch only runs once the timer's actions are
            // complete; after the last line nothing is queued.
            pSprite_PaylineCycleTimer.QueueDummyAction(fTimeMS, adjustedDelay);
        }
      }
    }

//symbols need to be always visable not SetVisable
public void SetSymbolsToBeVisable() {
  for(int i = 0; i < pListReels.Size(); i++) {
    // Rows run from 1 to iVisibleRowCount inclusive.
    for(int j = 1; j <= pListReels[i].iVisibleRowCount; j++) {
      // Ending and clearing the queued actions before setting the fade level keeps pending blink
      // fades from dimming the symbol again.
      GetHydraSymbolImage(i, j).EndAllActions();
      GetHydraSymbolImage(i, j).pSprite_Controller.ClearActionsQueue();
      GetHydraSymbolImage(i, j).pSprite_Controller.SetFadeLevel(1);
    }
  }
}

}
}//end namespace
