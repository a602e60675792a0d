/*
 * Reel set that layers two sets of 24 particle-based sprites, moon and wolf, over the reels and
 * plays them while winning paylines are shown one at a time. SetPaylinesToCycle starts the cycle
 * on the first winning line. UpdatePaylineCycle advances to the next line each time the cycle
 * timer sprite's queued action finishes, and EndPaylineCycle stops and hides every overlay. On
 * each shown line, a wild at payline position j plays moon sprite j and a bonus plays wolf sprite
 * j. Either one stretches that line's display time to 4000 ms.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.AwesomeReels.LoneWolf
{
    public class LoneWolfReelSet : HydraReelSet
    {

        /// <summary>
        /// Indexed by a symbol's position within the payline being shown, not by grid cell, so one
        /// sprite per position is reused from line to line.
        /// </summary>
        private PhantomSprite[] pSprites_WolfSymbols = new PhantomSprite[24];
        private PhantomSprite[] pSprites_MoonSymbols = new PhantomSprite[24];

        /// <summary>
        /// When an array is given it is read at indexes 0 to 23, so it needs at least 24 systems. A
        /// null array still yields 24 plain sprites, so Render and the cycle code can use every
        /// slot.
        /// </summary>
        public LoneWolfReelSet( NewPhantomParticleSystem[] pPart_Moon,
                                NewPhantomParticleSystem[] pPart_Wolf)
            : base()
        {
            for (int i = 0;
                     i < 24;
                     i++)
            {
                pSprites_WolfSymbols[i] = new PhantomSprite();
                if (pPart_Wolf != null)
                {
                    pSprites_WolfSymbols[i].CreateFromParticleSystem(pPart_Wolf[i]);
                }

                pSprites_MoonSymbols[i] = new PhantomSprite();
                if (pPart_Moon != null)
                {
                    pSprites_MoonSymbols[i].CreateFromParticleSystem(pPart_Moon[i]);
                }
            }
        }

        public override void Render()
        {
            // Drawn after the base render so the overlays appear on top of the reels. Every sprite
            // is updated and drawn while the set is visible, including faded-out ones.
            base.Render();

            if (bIsVisible)
            {
                for (int i = 0; i < 24; i++)
                {
                    pSprites_WolfSymbols[i].Update();
                    pSprites_WolfSymbols[i].Draw();

                    pSprites_MoonSymbols[i].Update();
                    pSprites_MoonSymbols[i].Draw();
                }
            }
        }

        public override void SetPaylinesToCycle(float delay)
        {
            // One timestamp in ms is shared by every animation and timer queued in this call, so
            // the overlays and the timer start together.
            float incomingTime = PhantomUtil.PhantomGetTimeMS();

            bCyclePaylines = true;
            fPaylineCycleDelay = delay;
            // Restarts at the first winning line; UpdatePaylineCycle increments from here.
            iCurrentWinningLineIndex = 0;
            bShownAllWinningPaylines = false;
            bool hasBonusWin = false;

            float fCycleTime = fPaylineCycleDelay;

            if (pCurrentWinningLines.Size() > 0)
            {
                if (bShouldAnimateAllWinningSymbolsAtOnce)
                {
                    StartAllWinningSymbolAnimations(incomingTime);
                }

                // Only the first line is shown here; later lines are shown by UpdatePaylineCycle.
                WinningLineInfo wInfo = pCurrentWinningLines[iCurrentWinningLineIndex];
                wInfo.SetAllWinningSymbolsToAnimate();

                // Animate symbol and line win animation
                int j;
                HydraSymbol sym;
                PhantomArrayList<HydraSymbol> payLine = wInfo.GetSymbolsInPayline();
                for (j = 0; j < payLine.Size(); j++)
                {
                    sym = payLine.At(j);

                    // Sprite slot j follows the symbol's place in the payline, so the overlay is
                    // centred on that symbol.
                    if (sym.GetIndex() == LoneWolfSlotEnums.SYMBOL_WILD)
                    {
                        pSprites_MoonSymbols[j].SetMidPosition(sym.GetMidPosition());
                        pSprites_MoonSymbols[j].SetFadeLevel(1);
                        pSprites_MoonSymbols[j].QueueStartAnimation(incomingTime);

                        hasBonusWin = true;
                    }
                    else if (sym.GetIndex() == LoneWolfSlotEnums.SYMBOL_BONUS)
                    {
                        pSprites_WolfSymbols[j].ClearActionsQueue();
                        pSprites_WolfSymbols[j].SetMidPosition(sym.GetMidPosition());
                        pSprites_WolfSymbols[j].SetFadeLevel(1);
                        pSprites_WolfSymbols[j].QueueStartAnimation(incomingTime);

                        hasBonusWin = true;
                    }
                }

                if (paylineRenderer != null)
                {
                    paylineRenderer.Reset();
                    paylineRenderer.CreatePayline(wInfo);
                }

                SetMessageText(wInfo.text, wInfo.payboxColor);

                // The display time starts as the fixed delay, or the line's longest symbol
                // animation when the rate is not constant. A wild or bonus on the line then
                // overrides either one, so a 1200 ms line with a wild still shows for 4000 ms.
                if (!bUseConstantPaylineCycleRate)
                {
                    fCycleTime = wInfo.GetLongestAnimationInPayline();
                }


                if (hasBonusWin)
                {
                    fCycleTime = 4000;
                }

                // The timer sprite's dummy action has no visuals. UpdatePaylineCycle advances once
                // it completes, so its length is the line's display time.
                pSprite_PaylineCycleTimer.ClearActionsQueue();
                pSprite_PaylineCycleTimer.QueueDummyAction(incomingTime, fCycleTime);

            }
            // Reached even with no winning lines; the index check then blocks the broadcast.
            if (bBroadcastLineInfo && iCurrentWinningLineIndex < pCurrentWinningLines.Size())
            {
                SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(pCurrentWinningLines, iCurrentWinningLineIndex, false));
            }
        }
        public override void UpdatePaylineCycle()
        {
            float incomingTime = PhantomUtil.PhantomGetTimeMS();
            bool hasBonusWin = false;

            // Update payline cycle
            if (bCyclePaylines && pSprite_PaylineCycleTimer.ActionsComplete())
            {
                // The index advances before the broadcast, so listeners get the newly reached
                // line. Once it passes the last line, all lines count as shown and nothing more is
                // queued.
                iCurrentWinningLineIndex++;

                if (bBroadcastLineInfo && iCurrentWinningLineIndex < pCurrentWinningLines.Size())
                {
                    SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(pCurrentWinningLines, iCurrentWinningLineIndex, false));
                }

                if (iCurrentWinningLineIndex > pCurrentWinningLines.Size() - 1)
                {
                    bShownAllWinningPaylines = true;
                }

                if (!bShownAllWinningPaylines)
                {
                    if (bShouldAnimateAllWinningSymbolsAtOnce)
                    {
                        StartAllWinningSymbolAnimations(incomingTime);
                    }

                    WinningLineInfo wInfo = pCurrentWinningLines[iCurrentWinningLineIndex];
                    wInfo.SetAllWinningSymbolsToAnimate();

                    int j;
                    HydraSymbol sym;
                    PhantomArrayList<HydraSymbol> payLine = wInfo.GetSymbolsInPayline();
                    for (j = 0; j < payLine.Size(); j++)
                    {
                        sym = payLine.At(j);
                        // Same overlay choice as in SetPaylinesToCycle, applied to the newly
                        // reached line.
                        if (payLine.At(j).GetIndex() == LoneWolfSlotEnums.SYMBOL_WILD)
                        {
                            pSprites_MoonSymbols[j].SetMidPosition(sym.GetMidPosition());
                            pSprites_MoonSymbols[j].SetFadeLevel(1);
                            pSprites_MoonSymbols[j].QueueStartAnimation(incomingTime);

                            hasBonusWin = true;
                        }
                        else if (payLine.At(j).GetIndex() == LoneWolfSlotEnums.SYMBOL_BONUS)
                        {
                            pSprites_WolfSymbols[j].ClearActionsQueue();
                            pSprites_WolfSymbols[j].SetMidPosition(sym.GetMidPosition());
                            pSprites_WolfSymbols[j].SetFadeLevel(1);
                            pSprites_WolfSymbols[j].QueueStartAnimation(incomingTime);

                            hasBonusWin = true;
                        }
                    }

                    if (paylineRenderer != null)
                    {
                        paylineRenderer.Reset();
                        paylineRenderer.CreatePayline(wInfo);
                    }

                    SetMessageText(wInfo.text, wInfo.payboxColor);

                    float fCycleTime = fPaylineCycleDelay;

                    if (!bUseConstantPaylineCycleRate)
                    {
                        fCycleTime = wInfo.GetLongestAnimationInPayline();
                    }

                    if (hasBonusWin)
                    {
                        fCycleTime = 4000;
                    }

                    // This branch runs only after the previous timer actions completed, so the new
                    // action is queued without clearing first.
                    pSprite_PaylineCycleTimer.QueueDummyAction(incomingTime, fCycleTime);
                }
            }
        }

        public override void EndPaylineCycle(bool bClearWinningLines)
        {
            // The base class ends the cycle first. Then all 24 slots of both sets are stopped and
            // faded to 0, whether or not they were used.
            base.EndPaylineCycle(bClearWinningLines);

            int i;
            float outgoingTime = PhantomUtil.PhantomGetTimeMS();
            for (i = 0; i < 24; i++)
            {
                // Stop symbol animations.
                pSprites_WolfSymbols[i].QueueStopAnimation(outgoingTime);
                pSprites_WolfSymbols[i].SetFadeLevel(0);
                pSprites_WolfSymbols[i].ClearActionsQueue();

                pSprites_MoonSymbols[i].QueueStopAnimation(outgoingTime);
                pSprites_MoonSymbols[i].SetFadeLevel(0);
            }
        }
    }
}
