/*
 * Reel set that shows winning paylines one after another. SetPaylinesToCycle resets the cycle to
 * the first winning line, draws it, sets the message text and queues a dummy action on
 * pSprite_PaylineCycleTimer. When that action has finished, UpdatePaylineCycle advances to the
 * next line and repeats the same steps. Each pause is fPaylineCycleDelay, or the line's longest
 * animation when bUseConstantPaylineCycleRate is false.
 */
using UnityEngine;


namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.Montezuma
{
    public class MontezumaReelSet : HydraReelSet
    {
        public MontezumaReelSet()
        {
        }

        public override void SetPaylinesToCycle( float delay )
        {
            float time = PhantomUtil.PhantomGetTimeMS();

            bCyclePaylines = true;
            fPaylineCycleDelay = delay;

            iCurrentWinningLineIndex = 0;
            bShownAllWinningPaylines = false;

            float pauseTime = fPaylineCycleDelay;

            // With no winning lines nothing is drawn and no timer action is queued, although the
            // cycle flags above are still set.
            if ( pCurrentWinningLines.Size() > 0 && pCurrentWinningLines.Size() > 0 )
            {
                // Start all win animations
                if ( bShouldAnimateAllWinningSymbolsAtOnce == true )
                {
                    StartAllWinningSymbolAnimations( time );
                }

                WinningLineInfo currentWinningLineInfo = pCurrentWinningLines[ iCurrentWinningLineIndex ];
                if ( paylineRenderer != null )
                {
                    paylineRenderer.Reset();
                    paylineRenderer.CreatePayline( currentWinningLineInfo );
                }

                SetMessageText( currentWinningLineInfo.text, currentWinningLineInfo.payboxColor );

                if ( bUseConstantPaylineCycleRate == false )
                {
                    pauseTime = currentWinningLineInfo.GetLongestAnimationInPayline();
                }

                // Clearing first drops any pause left over from an earlier cycle, so the first
                // line waits exactly pauseTime.
                pSprite_PaylineCycleTimer.ClearActionsQueue();
                pSprite_PaylineCycleTimer.QueueDummyAction( time, pauseTime );
            }

            // The size check stops index 0 from being broadcast when the list is empty.
            if (bBroadcastLineInfo && iCurrentWinningLineIndex < pCurrentWinningLines.Size()) {
                SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(pCurrentWinningLines, iCurrentWinningLineIndex, false));
            }
        }



        public override void UpdatePaylineCycle()
        {
            float time = PhantomUtil.PhantomGetTimeMS();

            if ( bCyclePaylines )
            {
                if ( pSprite_PaylineCycleTimer.ActionsComplete() )
                {
                    iCurrentWinningLineIndex++;

                    if (bBroadcastLineInfo && iCurrentWinningLineIndex < pCurrentWinningLines.Size()) {
                        SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(pCurrentWinningLines, iCurrentWinningLineIndex, false));
                    }

                    // With three lines the index steps to 1, then 2, then 3, which is past the
                    // last index of 2 and marks all lines shown. No further action is queued after
                    // that, and the index does not wrap back to the first line.
                    if ( iCurrentWinningLineIndex > pCurrentWinningLines.Size() - 1 )
                    {
                        bShownAllWinningPaylines = true;
                    }

                    if ( bShownAllWinningPaylines == false )
                    {
                        // Start all win animations
                        if ( bShouldAnimateAllWinningSymbolsAtOnce == true )
                        {
                            StartAllWinningSymbolAnimations( time );
                        }

                        WinningLineInfo currentWinningLineInfo = pCurrentWinningLines[ iCurrentWinningLineIndex ];
                        if ( paylineRenderer != null )
                        {
                            paylineRenderer.Reset();
                            paylineRenderer.CreatePayline( currentWinningLineInfo );
                        }

                        SetMessageText( currentWinningLineInfo.text, currentWinningLineInfo.payboxColor );
                        float pauseTime = fPaylineCycleDelay;
                        if ( bUseConstantPaylineCycleRate == false )
                        {
                            pauseTime = currentWinningLineInfo.GetLongestAnimationInPayline();
                        }
                        
                        // The timer's previous action has already completed, so this one is queued
                        // without clearing first.
                        pSprite_PaylineCycleTimer.QueueDummyAction( time, pauseTime );
                    }
                }
            }
        }
    }
}
