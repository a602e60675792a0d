/*
 * Drives the gig feature's payout steps for each reelset, the super gig's multiplier and switch to
 * mini reels, and the return to the base reelplate. Gig reelsets wait in
 * pQueue_GigReelsetIdsSpinning. The front reelset spins and pays through the tally bonus, and is
 * then popped and switched off, while SetAllReelsToSpin keeps the rest idle. In the super gig the
 * big reelset is scored first: multiplier bunnies raise nCurrentSuperGigMultiplier and gold wild
 * bunnies lock reels. Once the switch flag is set, the reels are nudged, the big reelset is popped
 * and the mini reelsets are pushed onto the queue. Most steps queue timed sprite actions, park
 * pSprite_BonusTimer at their end and call CheckPayoutStatus once it is done, and every reelset
 * switched off along the way is recorded in reelsetActivators so the outro can bring it back.
 */
using UnityEngine;

using System;
using System.Collections.Generic;

using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ElviviaDontStopTheParty
{
public partial class ElviviaDontStopThePartySlotGame : HydraReelSlotGame
{
    /// <summary>
    /// Peeks at the front of the spinning queue without popping it. Reports whether that reelset's
    /// dummy paylines, evaluated at the current total bet, line bet and free-spin state, hold at
    /// least one line.
    /// </summary>
    private bool DoDidMostRecentGigSpinPay()
    {
        int nIndex = pQueue_GigReelsetIdsSpinning.First();
        ElviviaDontStopThePartyGigReelSet reelset = pListReelSets.At(nIndex) as ElviviaDontStopThePartyGigReelSet;
        PhantomArrayList<WinningLineInfo> paylines = reelset.GetDummyPaylines(GetTotalBetAmount(), m_iBetPerLine, m_bDoingFreeSpins);
        return paylines.Size() > 0;
    }
    #region Bonus Queue Functions
    /// <summary>
    /// Queues the reelset tally step with iUniqueID 504 and zero trigger-display and transition-out
    /// times. The four builders in this region differ only in that id.
    /// </summary>
    private void DoAddGigReelsetTallyBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
        BonusInformation biGigReelsetTally = new BonusInformation();
        biGigReelsetTally.fTimeToShowTriggered = 0f;
        biGigReelsetTally.fTimeToTransitionOutOf = 0f;
        biGigReelsetTally.iUniqueID = 504;
        biGigReelsetTally.eTaskType = BonusRoundTasks.BONUS;
        AddBonusToQueue(biGigReelsetTally, theQueue);
    }

    /// <summary>
    /// Same shape as the tally builder, with iUniqueID 503.
    /// </summary>
    private void DoAddGigReelsetFadeMultiplierBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
        BonusInformation biGigReelsetFade = new BonusInformation();
        biGigReelsetFade.fTimeToShowTriggered = 0f;
        biGigReelsetFade.fTimeToTransitionOutOf = 0f;
        biGigReelsetFade.iUniqueID = 503;
        biGigReelsetFade.eTaskType = BonusRoundTasks.BONUS;
        AddBonusToQueue(biGigReelsetFade, theQueue);
    }

    /// <summary>
    /// Same shape as the tally builder, with iUniqueID 507.
    /// </summary>
    private void DoAddSuperGigPaylineEvaluatorBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
        BonusInformation biSuperGigPaylineEvaluator = new BonusInformation();
        biSuperGigPaylineEvaluator.fTimeToShowTriggered = 0f;
        biSuperGigPaylineEvaluator.fTimeToTransitionOutOf = 0f;
        biSuperGigPaylineEvaluator.iUniqueID = 507;
        biSuperGigPaylineEvaluator.eTaskType = BonusRoundTasks.BONUS;
        AddBonusToQueue(biSuperGigPaylineEvaluator, theQueue);
    }

    /// <summary>
    /// Same shape as the tally builder, with iUniqueID 508.
    /// </summary>
    private void DoAddSuperGigSwitchToMiniReelsBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
    {
        BonusInformation biSuperGigSwitchToMiniReels = new BonusInformation();
        biSuperGigSwitchToMiniReels.fTimeToShowTriggered = 0f;
        biSuperGigSwitchToMiniReels.fTimeToTransitionOutOf = 0f;
        biSuperGigSwitchToMiniReels.iUniqueID = 508;
        biSuperGigSwitchToMiniReels.eTaskType = BonusRoundTasks.BONUS;
        AddBonusToQueue(biSuperGigSwitchToMiniReels, theQueue);   
    }
    #endregion

    #region Reelset Tally Bonus Functions
    /// <summary>
    /// Retires the reelset that just paid. It pops that reelset from the front of the spinning
    /// queue, so later peeks by DoDidMostRecentGigSpinPay and GigInitGigTallyBonus see the next
    /// one. It moves the help page if the current gig maps this reelset to a new page position, and
    /// it switches the reelset off.
    /// </summary>
    private void DoInitDeactivateNextGigSetBonus()
    {
        int nIndex = pQueue_GigReelsetIdsSpinning.PopFront();
        ElviviaDontStopThePartyGigReelSet pReelSet = pListReelSets.At(nIndex) as ElviviaDontStopThePartyGigReelSet;

        float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
        float fHighlightFlashTime = 250f;
        // Clearing the queues first drops any flashes still pending from the tally, so the
        // highlights settle at zero.
        pSprite_GigHelpPage_LargeHighlight.ClearActionsQueue();
        pSprite_GigHelpPage_SmallHighlight.ClearActionsQueue();
        // Each highlight fades from its current level to zero over 250 ms scaled by that level. A
        // highlight at 0.5 fades in 125 ms, and one already hidden gets a zero-length fade.
        pSprite_GigHelpPage_LargeHighlight.QueueFade(pSprite_GigHelpPage_LargeHighlight.GetFadeLevel(), 0f, fHighlightFlashTime * pSprite_GigHelpPage_LargeHighlight.GetFadeLevel());
        pSprite_GigHelpPage_SmallHighlight.QueueFade(pSprite_GigHelpPage_SmallHighlight.GetFadeLevel(), 0f, fHighlightFlashTime * pSprite_GigHelpPage_SmallHighlight.GetFadeLevel());

        // Only reelsets with an entry under the current gig move the help page. Without an entry,
        // no move and no bonus timer action are queued, and the highlight index stays put.
        if (pDict_GigIdsToMovingHelpPageCoordIndices.ContainsKey(nCurrentGigId) &&
            pDict_GigIdsToMovingHelpPageCoordIndices[nCurrentGigId].ContainsKey(nIndex))
        {
            int nNewHelpPageIndex = pDict_GigIdsToMovingHelpPageCoordIndices[nCurrentGigId][nIndex];
            float fMovingTime = pSprite_GigMovingHelpPage.QueueMoveAtSpeed(fCurrentTime, 
                                                                           pSprite_GigMovingHelpPage.GetMidPosition(),
                                                                           pAssetMap_PB.pCoords.GetMidPoint(nNewHelpPageIndex),
                                                                           fMovingHelpPageSpeed);

            if (!bInstaSpinsEnabled)
            {
                // The bonus timer is parked at the end of the move, so
                // DoUpdateDeactivateNextGigSetBonus waits until the page arrives.
                pSprite_BonusTimer.QueueDummyAction(fCurrentTime + fMovingTime, 1f);
            }

            // The highlight coordinate set advances only when the page actually moved and a
            // further set exists, so nCurrentHighlightCoordArrayIndex never runs past this gig's
            // list.
            if (fMovingTime > 0f && nCurrentHighlightCoordArrayIndex + 1 < pDict_GigIdsToMovingHelpHighlightCoords[nCurrentGigId].Count)
            {
                ++nCurrentHighlightCoordArrayIndex;
            }
        }
        
        // In the super gig, each retired reelset advances the mini reel whose pay-cycle outline
        // GigInitGigTallyBonus places next.
        if (nCurrentGigId == LootTheShipPlaySession.nSuperGigId)
        {
            ++nSuperGigCurrentMiniReelPaying;
        }
        
        pReelSet.SetIsActive(false);
        pReelSet.SetDoBroadcastLineInfo(false);

        // The activator, built with false, is kept until GigInitTransOutBonus runs it at the
        // reelplate change.
        reelsetActivators.Add(new ReelsetActivator(pReelSet, false));
    }

    /// <summary>
    /// Holds the step until the help page move timer finishes, then hands control back through
    /// CheckPayoutStatus.
    /// </summary>
    private void DoUpdateDeactivateNextGigSetBonus()
    {
        if (pSprite_BonusTimer.ActionsComplete())
        {
            CheckPayoutStatus();
        }
    }
    #endregion
    /// <summary>
    /// Chooses how the next spin starts from three inputs: the big-reel flag, the gig state, and
    /// how many reelsets are still queued compared with the full set.
    /// </summary>
    public override void SetAllReelsToSpin()
    {
        // While the super gig's big reelset is in play, the base spin handles every reel.
        if (bIsSuperGigBigNorvaTixning)
        {
            base.SetAllReelsToSpin();
        }
        else if ((DoIsGigCurrentlyBeingPlayed() && pQueue_GigReelsetIdsSpinning.Size() < pDict_GigIdsToGigSetCount[nCurrentGigId]) ||
                 (bAreSuperGigMiniReelsSpinning && pQueue_GigReelsetIdsSpinning.Size() < LootTheShipPlaySession.nNumberOfSuperGigMiniReels))
        {
            // A short queue means earlier reelsets were popped after paying. Only the new front
            // reelset is turned on, and its reel 0 is stopped after fFirstNorvaTixDuration. The
            // base spin is not called in this branch.
            int nIndex = pQueue_GigReelsetIdsSpinning.First();
            ElviviaDontStopThePartyGigReelSet pReelSet = pListReelSets.At(nIndex) as ElviviaDontStopThePartyGigReelSet;
            pReelSet.SetIsActive(true);
            pReelSet.SetDoBroadcastLineInfo(true);
            pReelSet.StopReel(0, fFirstNorvaTixDuration);
        }
        else
        {
            // With a full queue, or outside a gig, the base spin runs over all reelsets.
            base.SetAllReelsToSpin();
            if (DoIsGigCurrentlyBeingPlayed())
            {
                // A paused free-spin state is toggled here so the gig spin can go ahead.
                if (IsPausedBetweenFreeSpins())
                {
                    HandleFreeSpinsPausedToggle(null);
                }

                // Starting at 1 leaves the front reelset running. All other queued reelsets are
                // switched off and stop broadcasting line info until their turn, so with a queue
                // of 7, 8, 9 only reelset 7 stays active.
                for (int i = 1; i < pQueue_GigReelsetIdsSpinning.Size(); ++i)
                {
                    int nIndex = pQueue_GigReelsetIdsSpinning.At(i);
                    ElviviaDontStopThePartyGigReelSet pReelSet = pListReelSets.At(nIndex) as ElviviaDontStopThePartyGigReelSet;
                    pReelSet.SetIsActive(false);
                    pReelSet.SetDoBroadcastLineInfo(false);
                }
            }
        }
    }
    /// <summary>
    /// After the base calibration, reelset 0 is disabled for every free-spin session. During a gig,
    /// the line that triggered the bonus is then rebuilt from reelset 0's symbol images.
    /// </summary>
    public override void CalibrateFreeSpins()
    {
        base.CalibrateFreeSpins();
        HydraReelSet pReelSet = pListReelSets.At(0);
        SetReelsetEnabled(pReelSet, false);

        if (DoIsGigCurrentlyBeingPlayed())
        {
            ResetWinningSymbolsForGigBonus();
        }
    }
    /// <summary>
    /// Rebinds the line of the last bonus stack entry to the symbol images now on reelset 0 at each
    /// of the line's symbols-of-interest positions. The images are collected into a new list before
    /// the line is cleared, then set back as its payline symbols. The stack must hold at least one
    /// entry.
    /// </summary>
    private void ResetWinningSymbolsForGigBonus()
    {
        HydraReelSet pReelSet = pListReelSets.At(0);
        PhantomArrayList<HydraSymbol> hsWinningSymbols = new PhantomArrayList<HydraSymbol>();
        WinningLineInfo line = m_CurrentBonusStack.Last().line;
        for (int i = 0; i < line.GetSymbolsOfInterestCount(); ++i)
        {
            SlotSymbolPosition pos = line.GetSymbolOfInterest(i);
            hsWinningSymbols.Add(pReelSet.GetHydraSymbolImage(pos.reel, pos.row));
        }
        line.ClearWinningSymbols();
        line.SetSymbolsInPayline(hsWinningSymbols);
    }

    #region Gig Initialization Functions

    /// <summary>
    /// Switches off every reelset of the current gig: each becomes inactive, hidden and silent on
    /// line info. nCurrentGigId must be a key of pDict_GigReelsetIds.
    /// </summary>
    private void DoFullyDeactivateCurrentGigReelsets()
    {
        List<int> lIndices = pDict_GigReelsetIds[nCurrentGigId];
        foreach (var nIndex in lIndices)
        {
            pListReelSets.At(nIndex).SetIsActive(false);
            pListReelSets.At(nIndex).SetIsVisible(false);
            pListReelSets.At(nIndex).SetDoBroadcastLineInfo(false);
        }
    }

    /// <summary>
    /// Puts all gig and super gig state back to starting values and builds the gig dictionaries.
    /// The super gig multiplier starts at VAL_GIGSUPER_DEFAULTMULTIPLIER and is capped at
    /// VAL_GIGSUPER_MAXMULTIPLIER.
    /// </summary>
    private void DoGigInitPreAssetVariables()
    {
        // The tally accumulator starts with no sprite. GigInitGigTallyBonus binds it to each
        // reelset's tally text in turn.
        pAccum_GigTally = new CreditAccumulator(null);
        pList_CheatMultipliers = new List<int>();
        superGigReelsLocked = new List<int>();
        bIsSuperGigBigNorvaTixning = false;
        bAreSuperGigMiniReelsSpinning = false;
        nCurrentSuperGigMultiplier = VAL_GIGSUPER_DEFAULTMULTIPLIER;
        pDict_SuperGigTimerIdToMultiplierValue = new Dictionary<int, int>();
        bSuperGigMaxMultiplierReached = false;
        bSuperGigShouldSwitchToMiniNorvaTixning = false;
        nSuperGigMaxMultiplierValue = VAL_GIGSUPER_MAXMULTIPLIER;
        bSuperGigBigReelHasBeenInitialized = false;
        nSuperGigCurrentMiniReelPaying = 0;

        // GigInitGigTallyBonus multiplies every gig line win by this factor.
        GIG_LINE_BET_ADJUSTMENT = 50;
        nCheatGigId = -1;

        pAccum_GigTally.SetUsesAbbreviatedMoneyString(true);

        DoCreateGigDataStructures();
        DoSetupGigReelsetCountDictionary();
        DoSetupGigCoordIndexDictionary();

        // Paycodes are bit flags tested with & in GigInitGigTallyBonus, and this array fixes the
        // order of those tests. The two bar line codes go to the small highlight and the rest to
        // the large one. When several codes of one kind match, that highlight ends up where the
        // last matching entry in this order puts it.
        nAllPaycodes = new int[11];
        nAllPaycodes[0] = LINE_TWOONESNBAR;
        nAllPaycodes[1] = LINE_ONEONESNBAR;
        nAllPaycodes[2] = LINE_DOUBLE_GRAYSCALE_CHERRY;
        nAllPaycodes[3] = LINE_SINGLE_GRAYSCALE_CHERRY;
        nAllPaycodes[4] = PAYCODE_FULL_TWO_BAR;
        nAllPaycodes[5] = PAYCODE_FULL_ONE_BAR;
        nAllPaycodes[6] = PAYCODE_FULL_RED_BUNNY;
        nAllPaycodes[7] = PAYCODE_FULL_PURPLE_BUNNY;
        nAllPaycodes[8] = PAYCODE_FULL_ORANGE_SUPERGIG_WILD;
        nAllPaycodes[9] = PAYCODE_ANY_BUNNY;
        nAllPaycodes[10] = PAYCODE_ANY_SYMBOL;
    }

    /// <summary>
    /// Pays the front reelset without popping it. Its dummy payline wins are scaled by
    /// GIG_LINE_BET_ADJUSTMENT and summed into i64Winnings, which counts up on the reelset's tally
    /// text. The help page highlight then flashes for every paycode on the first payline until the
    /// countup ends.
    /// </summary>
    private void GigInitGigTallyBonus()
    {
        float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
        int nIndex = pQueue_GigReelsetIdsSpinning.First();
        ElviviaDontStopThePartyGigReelSet pReelSet = pListReelSets.At(nIndex) as ElviviaDontStopThePartyGigReelSet;
        PhantomArrayList<WinningLineInfo> paylines = pReelSet.GetDummyPaylines(GetTotalBetAmount(), m_iBetPerLine, m_bDoingFreeSpins);
        ElviviaDontStopThePartyCelebrations pElviviaCelebrations = pSlotCelebrationManager as ElviviaDontStopThePartyCelebrations;

        // Each line win is scaled in place before summing. Line wins of 4 and 10 credits with the
        // factor 50 give 200 + 500 = 700 in i64Winnings.
        i64Winnings = 0;
        for (int i = 0; i < paylines.Size(); ++i)
        {
            paylines.At(i).creditsWon *= GIG_LINE_BET_ADJUSTMENT;
            i64Winnings += paylines.At(i).creditsWon;
        }

        // The countup length comes from the celebration manager for this win against the total
        // bet. It also sets how long the outline and the highlight flashes run.
        float fAccumDuration = pElviviaCelebrations.GetDurationForCountup(GetTotalBetAmount(), i64Winnings);

        if (!bInstaSpinsEnabled)
        {
            pDict_GigReelsetTallySprites[nCurrentGigId][nIndex].SetFadeLevel(VAL_ALPHA_SHOW);
            pDict_GigReelsetPaylines[nCurrentGigId][nIndex].SetFadeLevel(VAL_ALPHA_SHOW);
            pDict_GigReelsetTallyTexts[nCurrentGigId][nIndex].SetFadeLevel(VAL_ALPHA_SHOW);

            // The accumulator is detached, reset, and only then bound to this reelset's tally
            // text, so the count starts from zero on the new text.
            pAccum_GigTally.SetSprite(null);
            pAccum_GigTally.Reset();
            pAccum_GigTally.SetSprite(pDict_GigReelsetTallyTexts[nCurrentGigId][nIndex]);
            pAccum_GigTally.Add(i64Winnings, fAccumDuration, fCurrentTime);

            if (nCurrentGigId == LootTheShipPlaySession.nSuperGigId)
            {
                // In the super gig, the pay-cycle outline sits over the mini reel picked by
                // nSuperGigCurrentMiniReelPaying. It animates while the countup runs and fades out
                // over 500 ms when the countup ends.
                pSprite_SuperGigMiniReelPayCycleOutline.SetMidPosition(pAssetMap_PB.pCoords.GetMidPoint(nSuperGigPayCycleOutlineCoords[nSuperGigCurrentMiniReelPaying]));
                pSprite_SuperGigMiniReelPayCycleOutline.QueueFade(fCurrentTime, VAL_ALPHA_HIDE, VAL_ALPHA_SHOW, 0f);
                pSprite_SuperGigMiniReelPayCycleOutline.QueueStartAnimation(fCurrentTime);
                pSprite_SuperGigMiniReelPayCycleOutline.QueueFade(fCurrentTime + fAccumDuration, VAL_ALPHA_SHOW, VAL_ALPHA_HIDE, 500f);
                pSprite_SuperGigMiniReelPayCycleOutline.QueueStopAnimation(fCurrentTime + fAccumDuration);
            }
        }

        // Reading the first payline needs at least one line, the same condition
        // DoDidMostRecentGigSpinPay reports. The paycode is a bit mask matched against
        // nAllPaycodes below.
        int nPaycode = GetPaycodeFromSymbolsOnPayline(paylines.At(0));
        CoordLoader pCoords = pAssetMap_PB.pCoords;

        float fHighlightFlashTime = 250f;
        float fCurrentHighlightTime = fCurrentTime;
        float fTimeToStop = fCurrentTime + fAccumDuration;

        if (!bInstaSpinsEnabled)
        {
            pSprite_GigHelpPage_LargeHighlight.ClearActionsQueue();
            pSprite_GigHelpPage_SmallHighlight.ClearActionsQueue();

            pSprite_GigHelpPage_LargeHighlight.SetFadeLevel(VAL_ALPHA_HIDE);
            pSprite_GigHelpPage_SmallHighlight.SetFadeLevel(VAL_ALPHA_HIDE);

            // Each matching paycode places its highlight from the coordinate set at
            // nCurrentHighlightCoordArrayIndex, keyed by the paycode itself.
            foreach (int n in nAllPaycodes)
            {
                if ((nPaycode & n) != 0)
                {
                    if (n == LINE_ONEONESNBAR || n == LINE_TWOONESNBAR)
                    {
                        pSprite_GigHelpPage_SmallHighlight.SetMidPosition(pCoords.GetMidPoint(pDict_GigIdsToMovingHelpHighlightCoords[nCurrentGigId][nCurrentHighlightCoordArrayIndex][n]));
                        fCurrentHighlightTime = fCurrentTime;
                        // Each pass queues a 250 ms fade in and a 250 ms fade out, and passes
                        // continue while the next one starts before the countup ends. A 1200 ms
                        // countup queues passes at 0, 500 and 1000 ms, so the last flash finishes
                        // at 1500 ms.
                        while (fCurrentHighlightTime < fTimeToStop)
                        {
                            pSprite_GigHelpPage_SmallHighlight.QueueFade(fCurrentHighlightTime, VAL_ALPHA_HIDE, VAL_ALPHA_SHOW, fHighlightFlashTime);
                            fCurrentHighlightTime += fHighlightFlashTime;
                            pSprite_GigHelpPage_SmallHighlight.QueueFade(fCurrentHighlightTime, VAL_ALPHA_SHOW, VAL_ALPHA_HIDE, fHighlightFlashTime);
                            fCurrentHighlightTime += fHighlightFlashTime;
                        }
                    }
                    else
                    {
                        // Same flash pattern on the large highlight for every paycode other than
                        // the two bar line codes.
                        pSprite_GigHelpPage_LargeHighlight.SetMidPosition(pCoords.GetMidPoint(pDict_GigIdsToMovingHelpHighlightCoords[nCurrentGigId][nCurrentHighlightCoordArrayIndex][n]));
                        fCurrentHighlightTime = fCurrentTime;
                        while (fCurrentHighlightTime < fTimeToStop)
                        {
                            pSprite_GigHelpPage_LargeHighlight.QueueFade(fCurrentHighlightTime, VAL_ALPHA_HIDE, VAL_ALPHA_SHOW, fHighlightFlashTime);
                            fCurrentHighlightTime += fHighlightFlashTime;
                            pSprite_GigHelpPage_LargeHighlight.QueueFade(fCurrentHighlightTime, VAL_ALPHA_SHOW, VAL_ALPHA_HIDE, fHighlightFlashTime);
                            fCurrentHighlightTime += fHighlightFlashTime;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Hands off to CheckPayoutStatus on every update, with no timer of its own.
    /// </summary>
    private void GigUpdateGigOneReelsetTallyBonus()
    {
        CheckPayoutStatus();
    }
    #endregion

    #region Super Gig Payline Evaluator Functions
    /// <summary>
    /// Scores the big reelset at index 0 of the current gig's reelset ids by reading one row of
    /// each unlocked mini reel. Each multiplier bunny raises the super gig multiplier with its own
    /// animation, and each gold wild bunny locks its reel and is hidden.
    /// </summary>
    private void InitSuperGigPaylineEvaluatorBonus()
    {
        int nCurrentReel;
        // Row 3 is read on every reel here and is also the row the nudge in
        // EnterSuperGigNudgeAndLockReelsState brings gold wilds to.
        int nBaseGamePayoutSet = 3;
        ElviviaDontStopThePartyGigReelSet pReelSet = pListReelSets.At(pDict_GigReelsetIds[nCurrentGigId][0]) as ElviviaDontStopThePartyGigReelSet;

        float currentTime = PhantomUtil.PhantomGetTimeMS();
        // The timer count restarts at zero, so the first multiplier hit takes wild bunny timer 0.
        nSuperGigTimersUsed = 0;

        if (!bInstaSpinsEnabled)
        {
            pDict_SuperGigTimerIdToMultiplierValue.Clear();

            // The payline is shown at +250 ms and hidden at +1250 ms, and the first multiplier
            // animation starts at +1500 ms.
            currentTime += 250;
            pSprite_SuperGigPayline.QueueFade(currentTime, VAL_ALPHA_HIDE, VAL_ALPHA_SHOW, 0f);
            currentTime += 1000;
            pSprite_SuperGigPayline.QueueFade(currentTime, VAL_ALPHA_SHOW, VAL_ALPHA_HIDE, 0f);
            currentTime += 250;
        }

        // Locked reels are skipped until the outro resets the locks. The three multiplier symbols
        // add 1, 2 and nSuperGigMultiplierIncrementThreeValue.
        for (nCurrentReel = 0; nCurrentReel < LootTheShipPlaySession.nNumberOfSuperGigMiniReels; ++nCurrentReel)
        {
            if (!pReelSet.GetReel(nCurrentReel).GetIsReelLocked())
            {
                HydraSymbol symbol = pReelSet.GetHydraSymbolImage(nCurrentReel, nBaseGamePayoutSet);

                if (symbol.GetIndex() == LootTheShipPlaySession.nIndexSuperGigMultiplierPlusOneWildBunny)
                {
                    currentTime = DoSuperGigMultiplierIncrementAndAnimation(1, nCurrentReel, symbol.GetMidPosition(), currentTime);
                }
                else if (symbol.GetIndex() == LootTheShipPlaySession.nIndexSuperGigMultiplierPlusTwoWildBunny)
                {
                    currentTime = DoSuperGigMultiplierIncrementAndAnimation(2, nCurrentReel, symbol.GetMidPosition(), currentTime);
                }
                else if (symbol.GetIndex() == LootTheShipPlaySession.nIndexSuperGigMultiplierPlusThreeWildBunny)
                {
                    currentTime = DoSuperGigMultiplierIncrementAndAnimation(LootTheShipPlaySession.nSuperGigMultiplierIncrementThreeValue, nCurrentReel, symbol.GetMidPosition(), currentTime);
                }
                else if (symbol.GetIndex() == LootTheShipPlaySession.nIndexWildGoldBunny)
                {
                    // A gold wild locks its reel. When the locked list reaches the number of mini
                    // reels, the switch to mini reels is flagged, and the wild's symbol image is
                    // then hidden.
                    pReelSet.GetReel(nCurrentReel).SetReelLocked(true);
                    superGigReelsLocked.Add(nCurrentReel);

                    if (superGigReelsLocked.Count == LootTheShipPlaySession.nNumberOfSuperGigMiniReels)
                    {
                        bSuperGigShouldSwitchToMiniNorvaTixning = true;
                    }
                    symbol.SetVisibility(false);
                }
            }
        }

        // A 500 ms tail follows the last step. Two multiplier hits that stay under the cap put the
        // bonus timer at 250 + 1000 + 250 + 1200 + 1200 + 500 = 4400 ms after the start.
        currentTime += 500f;

        if (!bInstaSpinsEnabled)
        {
            pSprite_BonusTimer.QueueDummyAction(currentTime, 1f);
        }
    }

    /// <summary>
    /// Applies one multiplier symbol and returns the time the next step may start. Once the cap has
    /// been reached it does nothing and returns fTime unchanged. Otherwise it records the new
    /// multiplier under the next timer id, plays explode particles on the reel, queues the change
    /// sound 1000 ms in, and parks that wild bunny timer 1200 ms after fTime, which is also the
    /// time returned. With insta-spins, only the multiplier changes.
    /// </summary>
    private float DoSuperGigMultiplierIncrementAndAnimation(int incrementedValue, int nReel, PhantomPoint symbolMidPos, float fTime)
    {
        if (bSuperGigMaxMultiplierReached)
        {
            return fTime;
        }
        IncrementSuperGigMultiplier(incrementedValue);
            
        if (!bInstaSpinsEnabled)
        {
            // Dictionary.Add throws on a repeated key, so this depends on the Clear and the zeroed
            // timer count in InitSuperGigPaylineEvaluatorBonus.
            pDict_SuperGigTimerIdToMultiplierValue.Add(nSuperGigTimersUsed, nCurrentSuperGigMultiplier);
            pSprites_SuperGigExplodeParticles[nReel].QueueFade(fTime, VAL_ALPHA_HIDE, VAL_ALPHA_SHOW, 0f);
            pSprites_SuperGigExplodeParticles[nReel].QueueStartAnimation(fTime);
            pSprite_Sounds.QueuePlaySound(fTime + 1000, pAssetMap_PB.pSample_gig_multiplier_change);

            fTime += 1200f;

            // The post-increment hands out timer slots in order, and
            // UpdateSuperGigPaylineEvaluatorBonus polls slots 0 up to nSuperGigTimersUsed.
            pSprites_WildBunnyTimers[nSuperGigTimersUsed++].QueueDummyAction(fTime, 1f);
        }
        return fTime;
    }

    /// <summary>
    /// Adds to the multiplier but never past nSuperGigMaxMultiplierValue. Reaching or passing the
    /// cap pins the multiplier there and sets both the max-reached flag and the switch flag. With a
    /// cap of 10 and a multiplier of 8, an increment of 3 gives 10 with both flags set, while an
    /// increment of 1 gives 9. At or above the cap, nothing changes.
    /// </summary>
    private void IncrementSuperGigMultiplier(int incrementValue)
    {
        if (nCurrentSuperGigMultiplier < nSuperGigMaxMultiplierValue)
        {
            if (nCurrentSuperGigMultiplier + incrementValue >= nSuperGigMaxMultiplierValue)
            {
                nCurrentSuperGigMultiplier = nSuperGigMaxMultiplierValue;
                bSuperGigMaxMultiplierReached = true;
				bSuperGigShouldSwitchToMiniNorvaTixning = true;
            }
            else
            {
                nCurrentSuperGigMultiplier += incrementValue;
            }
        }
    }

    /// <summary>
    /// Polls the wild bunny timers. As each one completes, the multiplier display at key 21 of the
    /// super gig's multiplier values shows the value recorded for that timer.
    /// bunnyTimersAlreadyComplete limits each timer to a single update of the display.
    /// </summary>
    private void UpdateSuperGigPaylineEvaluatorBonus()
    {
        for (int i = 0; i < nSuperGigTimersUsed; ++i)
        {
            if (pSprites_WildBunnyTimers[i].ActionsComplete() && !bunnyTimersAlreadyComplete[i])
            {
                pDict_GigReelsetMultiplierValues[LootTheShipPlaySession.nSuperGigId][21].SetCurrentTile(pDict_SuperGigTimerIdToMultiplierValue[i]);
                bunnyTimersAlreadyComplete[i] = true;
            }
        }

        // Running out of free spins also flags the switch to mini reels.
        if ( m_iNumberOfFreeSpins == 0 )
        {
            bSuperGigShouldSwitchToMiniNorvaTixning = true;
        }

        if (pSprite_BonusTimer.ActionsComplete())
        {
            CheckPayoutStatus();
        }
    }
    #endregion

    #region Super Gig Switch To Mini Reels Functions
    /// <summary>
    /// Starts the switch bonus in the nudge-and-lock substate.
    /// </summary>
    private void InitSuperGigSwitchToMiniReelsInitBonus()
    {
        SwitchToSubstate((int)BonusSubStates.SuperGigNudgeAndLockReels);
    }

    /// <summary>
    /// Each update runs the handler registered for the current substate in bonusUpdateFuncs.
    /// </summary>
    private void UpdateSuperGigSwitchToMiniReelsBonus()
    {
        bonusUpdateFuncs[nCurrentSubstate]();
    }

    /// <summary>
    /// Without the switch flag, this substate only waits 1000 ms. With the flag, it plays the max
    /// multiplier animation if the cap was hit and pops the big reelset off the spinning queue. It
    /// then nudges each unlocked reel so its nearest gold wild sits on row 3, and activates that
    /// reel's mini reelset once the shifts are done. startTime is not read, and timings start from
    /// the current time.
    /// </summary>
    private void EnterSuperGigNudgeAndLockReelsState(float startTime)
    {
        float fCurrentTime, fCurrentTotalShiftTime;
        fCurrentTime = PhantomUtil.PhantomGetTimeMS();
        fCurrentTotalShiftTime = 0f;

        if (bSuperGigShouldSwitchToMiniNorvaTixning)
        {
            // The max multiplier animation delays both the shifts and the activation timers by its
            // full length. The flag is cleared so the animation plays once.
            if (bSuperGigMaxMultiplierReached)
            {
                if (!bInstaSpinsEnabled)
                {
                    pSprite_SuperGigMaxMultiplierReached.QueueFade(fCurrentTime, VAL_ALPHA_HIDE, VAL_ALPHA_SHOW);
                    pSprite_SuperGigMaxMultiplierReached.QueueStartAnimation(fCurrentTime);
                    fCurrentTime += pSprite_SuperGigMaxMultiplierReached.GetAnimatingTileMap().GetAnimationDuration();
                    fCurrentTotalShiftTime += pSprite_SuperGigMaxMultiplierReached.GetAnimatingTileMap().GetAnimationDuration();
                }
                bSuperGigMaxMultiplierReached = false;
            }

            int nReelsetIndex = pQueue_GigReelsetIdsSpinning.PopFront();
            ElviviaDontStopThePartyGigReelSet pReelSet = pListReelSets.At(nReelsetIndex) as ElviviaDontStopThePartyGigReelSet;
            
            for (int i = 0; i < pReelSet.GetNumberOfReels(); ++i)
            {
                // Cleared for each reel so that locked reels leave null, which
                // EnterSuperGigSwitchToMiniReelsState skips.
                hsSymbolToHide[i] = null;
            
                if (!pReelSet.GetReel(i).GetIsReelLocked())
                {
                    int nCurrentReelShiftDistance;
                    int nNumberOfCoordsToShift = 100;
                    List<int> lSuperGigWildSymbolsOnCurrentReel = new List<int>();
                    // Rows 0 through the visible row count plus 1 are scanned for gold wilds.
                    for (nCurrentReelShiftDistance = 0; nCurrentReelShiftDistance < pReelSet.GetNumberOfVisibleRowsForReel(i) + 2; ++nCurrentReelShiftDistance)
                    {
                        HydraSymbol symbol = pReelSet.GetHydraSymbolImage(i, nCurrentReelShiftDistance);
                        if (symbol.GetIndex() == LootTheShipPlaySession.nIndexWildGoldBunny)
                        {
                            lSuperGigWildSymbolsOnCurrentReel.Add(nCurrentReelShiftDistance);
                        }
                    }

                    // Picks the wild nearest row 3. Only a strictly smaller distance replaces the
                    // pick, so ties go to the lower row: wilds at rows 1 and 5 are both 2 away,
                    // row 1 wins, and the reel shifts 2 coordinates backwards.
                    // nCurrentReelShiftDistance ends up holding the chosen row, and
                    // nNumberOfCoordsToShift holds the distance.
                    nCurrentReelShiftDistance = 0;
                    foreach (var wild_index in lSuperGigWildSymbolsOnCurrentReel)
                    {
                        if (wild_index < 3)  // Shift down
                        {
                            if (3 - wild_index < nNumberOfCoordsToShift)
                            {
                                nCurrentReelShiftDistance = wild_index;
                                nNumberOfCoordsToShift = 3 - wild_index;
                            }
                        }
                        else  // Shift up
                        {
                            if (wild_index - 3 < nNumberOfCoordsToShift)
                            {
                                nCurrentReelShiftDistance = wild_index;
                                nNumberOfCoordsToShift = wild_index - 3;
                            }
                        }
                    }
                    // The chosen row's symbol image is remembered so it can be hidden when the
                    // mini reels take over.
                    hsSymbolToHide[i] = pReelSet.GetHydraSymbolImage(i, nCurrentReelShiftDistance);
                    
                    if (!bInstaSpinsEnabled)
                    {
                        // Rows below index 3 shift backwards and the rest shift forwards, at a
                        // fifth of the reel's standard speed. Shifts run one reel after another,
                        // because each adds its duration to both fCurrentTime and the running
                        // total.
                        pReelSet.GetReel(i).QueueShift(fCurrentTime, nNumberOfCoordsToShift, (nCurrentReelShiftDistance - 3 < 0 ? NorvaTixDirections.BACKWARDS : NorvaTixDirections.FORWARDS), pReelSet.GetReel(i).fStandardNorvaTixSpeed / 5);
                        fCurrentTime += pReelSet.GetReel(i).GetShiftDuration();
                        fCurrentTotalShiftTime += pReelSet.GetReel(i).GetShiftDuration();
                    }

                    // The mini reelset for reel i sits at position i + 1 in the super gig's
                    // reelset ids, with position 0 being the big reelset. Its three reels get the
                    // same fixed positions used in EnterSuperGigSwitchToMiniReelsState.
                    int nLockedReelsetId = pDict_GigReelsetIds[LootTheShipPlaySession.nSuperGigId][i + 1];
                    HydraReelSet pLockedReelset = pListReelSets.At(nLockedReelsetId);

                    pLockedReelset.GetReel(0).SetReelPosition(6);
                    pLockedReelset.GetReel(1).SetReelPosition(10);
                    pLockedReelset.GetReel(2).SetReelPosition(4);
                    
                    // The mini reelset is activated after fCurrentTotalShiftTime, the summed
                    // animation and shift time so far, or at once with insta-spins.
                    ReelsetActivator activator = new ReelsetActivator(pLockedReelset, true);
                    if (!bInstaSpinsEnabled)
                    {
                        HydraTime.StartTimer(bInstaSpinsEnabled ? 1f : fCurrentTotalShiftTime, false, -1, activator.ActivateReelset);
                    }
                    else
                    {
                        activator.ActivateReelset();
                    }

                    if (!bInstaSpinsEnabled)
                    {
                        // The lock animation and particles start when this reel's shift ends, and
                        // the lock sprite fades out after one play of its animation.
                        pSprites_SuperGigReelLocked[i].QueueFade(fCurrentTime, VAL_ALPHA_HIDE, VAL_ALPHA_SHOW);
                        pSprites_SuperGigReelLocked[i].QueueStartAnimation(fCurrentTime);
                        pSprites_SuperGigReelLockedParticles[i].QueueFade(fCurrentTime, VAL_ALPHA_HIDE, VAL_ALPHA_SHOW);
                        pSprites_SuperGigReelLockedParticles[i].QueueStartAnimation(fCurrentTime);
                        pSprites_SuperGigReelLocked[i].QueueFade(fCurrentTime + pSprites_SuperGigReelLocked[i].GetAnimatingTileMap().GetAnimationDuration(), VAL_ALPHA_SHOW, VAL_ALPHA_HIDE);
                    }
                }
            }
            // From here on, spins go to the mini reels, with one free spin per mini reel.
            bIsSuperGigBigNorvaTixning = false;
            bAreSuperGigMiniReelsSpinning = true;
            m_iNumberOfFreeSpins = LootTheShipPlaySession.nNumberOfSuperGigMiniReels;
        }
        // The bonus timer ends 1000 ms after the last shift, which lets
        // UpdateSuperGigNudgeAndLockReelsState move on.
        fCurrentTime += 1000f;

        if (!bInstaSpinsEnabled)
        {
            pSprite_BonusTimer.QueueDummyAction(fCurrentTime, 1f);
        }
    }

    /// <summary>
    /// Waits for the bonus timer, then moves to the switch substate, or ends the step through
    /// CheckPayoutStatus when no switch was flagged.
    /// </summary>
    private void UpdateSuperGigNudgeAndLockReelsState()
    {
        if (pSprite_BonusTimer.ActionsComplete())
        {
            if (bSuperGigShouldSwitchToMiniNorvaTixning)
            {
                SwitchToSubstate((int)BonusSubStates.SuperGigSwitchToMiniReels);
            }
            else
            {
                CheckPayoutStatus();
            }
        }
    }

    /// <summary>
    /// Nothing is undone on leaving this substate.
    /// </summary>
    private void ExitSuperGigNudgeAndLockReelsState(float startTime)
    {
    }

    /// <summary>
    /// Hands play from the big reelset to the mini reelsets. The big reelset is switched off and
    /// recorded for the outro, and the nudged wild images are hidden. Each mini reelset gets its
    /// fixed start positions, goes onto the spinning queue, takes DoGetMultiplierForSuperGig as its
    /// payout multiplier source and is activated.
    /// </summary>
    private void EnterSuperGigSwitchToMiniReelsState(float startTime)
    {
        ElviviaDontStopThePartyGigReelSet pReelSet = pListReelSets.At(pDict_GigReelsetIds[LootTheShipPlaySession.nSuperGigId][0]) as ElviviaDontStopThePartyGigReelSet;
        reelsetActivators.Add(new ReelsetActivator(pReelSet, false));
        pReelSet.SetIsActive(false);
        pReelSet.SetDoBroadcastLineInfo(false);
        
        for (int i = 0; i < LootTheShipPlaySession.nNumberOfSuperGigMiniReels; ++i)
        {
            if (hsSymbolToHide[i] != null)
            {
                hsSymbolToHide[i].SetVisibility(false);
            }
        }
        
        // Index 0 is the big reelset, so the loop starts at 1. Pushing in list order queues the
        // first mini reelset ahead of the others.
        for (int i = 1; i < pDict_GigReelsetIds[LootTheShipPlaySession.nSuperGigId].Count; ++i)
        {
            float currentTime = startTime;
            int nReelsetIndex = pDict_GigReelsetIds[LootTheShipPlaySession.nSuperGigId][i];
            pReelSet = pListReelSets.At(nReelsetIndex) as ElviviaDontStopThePartyGigReelSet;
            pReelSet.GetReel(0).SetReelPosition(6);
            pReelSet.GetReel(1).SetReelPosition(10);
            pReelSet.GetReel(2).SetReelPosition(4);
            pQueue_GigReelsetIdsSpinning.PushBack(pReelSet.GetReelSetID());

            pReelSet.AttachGetMultiplierForPayoutDelegate(DoGetMultiplierForSuperGig);

            // Each payline flashes twice: shown at startTime, hidden at +500, shown at +1000 and
            // hidden at +1500 ms. The lookup uses nCurrentGigId while the reelset ids come from
            // the super gig's entry, so the two are expected to match here.
            pDict_GigReelsetPaylines[nCurrentGigId][nReelsetIndex].QueueFade(startTime, VAL_ALPHA_HIDE, VAL_ALPHA_SHOW);
            currentTime += 500;
            pDict_GigReelsetPaylines[nCurrentGigId][nReelsetIndex].QueueFade(currentTime, VAL_ALPHA_SHOW, VAL_ALPHA_HIDE);
            currentTime += 500;
            pDict_GigReelsetPaylines[nCurrentGigId][nReelsetIndex].QueueFade(currentTime, VAL_ALPHA_HIDE, VAL_ALPHA_SHOW);
            currentTime += 500;
            pDict_GigReelsetPaylines[nCurrentGigId][nReelsetIndex].QueueFade(currentTime, VAL_ALPHA_SHOW, VAL_ALPHA_HIDE);

            DoActivateGigReelset(pReelSet, 0);
        }

        // The bonus timer ends 2000 ms after startTime, 500 ms after the last payline fade.
        startTime += 2000;

        if ( !bInstaSpinsEnabled )
        {
            pSprite_BonusTimer.QueueDummyAction(startTime, 1f);
        }
    }
    
    private void UpdateSuperGigSwitchToMiniReelsState()
    {    
        if (pSprite_BonusTimer.ActionsComplete())
        {
            // Once the timer is done, the substate is left by switching to -1.
            SwitchToSubstate(-1);
        }
    }

    /// <summary>
    /// Leaving this substate ends the switch bonus through CheckPayoutStatus.
    /// </summary>
    private void ExitSuperGigSwitchToMiniReelsState(float startTime)
    {
        CheckPayoutStatus();
    }
    #endregion

    #region Gig Outro Functions
    /// <summary>
    /// Plays the transition out of the gig and schedules most of the outro around the animation's
    /// midpoint. At the midpoint, the intro background and every gig's tally sprites, texts,
    /// paylines and multiplier backgrounds fade, recorded reelsets are reactivated and the base
    /// reelplate returns. With a 3000 ms animation, the reelplate and the show-base-reels timer
    /// land at 1500 ms and the bonus timer at 3000 ms.
    /// </summary>
    private void GigInitTransOutBonus()
    {
        pSprite_BonusTransOut.SetFadeLevel(VAL_ALPHA_SHOW);

        #region Init Local Variables
        float fCurrentTime = PhantomUtil.PhantomGetTimeMS();
        float fTransOutTime = pSprite_BonusTransOut.GetAEComp().GetAnimationDuration();
        float fReelplateChangeTime = fTransOutTime * 0.5f;
        #endregion

        if (!bInstaSpinsEnabled)
        {
            dummySoundSprite.QueueFadeInSound(fCurrentTime, 10f, pAssetMap_PB.pSample_fregames_trans1, false, 100);
            PhantomSprite spriteIntroBackground = pDict_GigIntroSprites[nCurrentGigId];
            spriteIntroBackground.QueueFade(fCurrentTime + fReelplateChangeTime, VAL_ALPHA_SHOW, VAL_ALPHA_HIDE);

            pSprite_BonusTransOut.QueueStartAnimation(fCurrentTime);
            // These fades cover every gig in the dictionaries, not only the current one.
            foreach (int nCurrGigId in pDict_GigReelsetTallySprites.Keys)
            {
                foreach (int nCurrReelsetId in pDict_GigReelsetTallySprites[nCurrGigId].Keys)
                {
                    pDict_GigReelsetTallySprites[nCurrGigId][nCurrReelsetId].QueueFade(fCurrentTime + fReelplateChangeTime, VAL_ALPHA_SHOW, VAL_ALPHA_HIDE);
                }
            }
            foreach (int nCurrGigId in pDict_GigReelsetTallyTexts.Keys)
            {
                foreach (int nCurrReelsetId in pDict_GigReelsetTallyTexts[nCurrGigId].Keys)
                {
                    pDict_GigReelsetTallyTexts[nCurrGigId][nCurrReelsetId].QueueFade(fCurrentTime + fReelplateChangeTime, VAL_ALPHA_SHOW, VAL_ALPHA_HIDE);
                }
            }
            foreach (int nCurrGigId in pDict_GigReelsetPaylines.Keys)
            {
                foreach (int nCurrReelsetId in pDict_GigReelsetPaylines[nCurrGigId].Keys)
                {
                    pDict_GigReelsetPaylines[nCurrGigId][nCurrReelsetId].QueueFade(fCurrentTime + fReelplateChangeTime, VAL_ALPHA_SHOW, VAL_ALPHA_HIDE);
                }
            }
            foreach (int nCurrGigId in pDict_GigReelsetMultiplierBackgrounds.Keys)
            {
                foreach (int nCurrReelsetId in pDict_GigReelsetMultiplierBackgrounds[nCurrGigId].Keys)
                {
                    pDict_GigReelsetMultiplierBackgrounds[nCurrGigId][nCurrReelsetId].QueueFade(fCurrentTime + fReelplateChangeTime, VAL_ALPHA_SHOW, VAL_ALPHA_HIDE);
                }
            }   
        }
        
        // Every activator recorded by the deactivate and switch steps runs at the reelplate
        // change, or at once with insta-spins.
        foreach (var currentReelsetActivator in reelsetActivators)
        {
            if (!bInstaSpinsEnabled)
            {
                HydraTime.StartTimer(bInstaSpinsEnabled ? 1f : fReelplateChangeTime, false, -1, currentReelsetActivator.ActivateReelset);
            }
            else
            {
                currentReelsetActivator.ActivateReelset();
            }
        }

        if (!bInstaSpinsEnabled)
        {
            HydraTime.StartTimer(bInstaSpinsEnabled ? 1f : fReelplateChangeTime, false, -1, FadeBackToBaseReelplateFromTimer);
        }
        else
        {
            FadeBackToBaseReelplateFromTimer();
        }

        if (!bInstaSpinsEnabled)
        {
            pSprite_GigMovingHelpPage.QueueFade(fCurrentTime + fTransOutTime * 0.5f, VAL_ALPHA_SHOW, VAL_ALPHA_HIDE);
            pSprite_GigReelFrameFill.QueueFade(fCurrentTime + fTransOutTime * 0.5f, pSprite_GigReelFrameFill.GetFadeLevel(), VAL_ALPHA_HIDE);
            pSprite_BonusTimer.QueueDummyAction(fCurrentTime + fTransOutTime, 1f);
            pSprite_ShowBaseReelsTimer.QueueDummyAction(fCurrentTime + fTransOutTime / 2f, 1f);
        }
        
        ShowFeatureReelFrameComponents(true, 0, true);
    }

    /// <summary>
    /// Updates the transition clip rects on every update and acts on two timers separately. The
    /// midpoint timer triggers CalibrateNormalSpins, and the end timer resets the super gig state
    /// and ends the bonus.
    /// </summary>
    private void GigUpdateTransOutBonus()
    {
        DoSetRelativeClipRectsForOutro();

        if (pSprite_BonusTimer.ActionsComplete())
        {
            if (nCurrentGigId == LootTheShipPlaySession.nSuperGigId)
            {
                // The super gig's big reelset is left unlocked and randomized, and its multiplier,
                // flags and lock list go back to starting values for the next super gig.
                ElviviaDontStopThePartyGigReelSet pReelSet = pListReelSets.At(pDict_GigReelsetIds[LootTheShipPlaySession.nSuperGigId][0]) as ElviviaDontStopThePartyGigReelSet;
                pReelSet.ResetAllLockedReels();
                pReelSet.RandomizeReels();

                bSuperGigMaxMultiplierReached = false;
                bSuperGigShouldSwitchToMiniNorvaTixning = false;
                nCurrentSuperGigMultiplier = VAL_GIGSUPER_DEFAULTMULTIPLIER;

                superGigReelsLocked.Clear();
                bAreSuperGigMiniReelsSpinning = false;
            }

            // The free-spin music fades out over 300 ms.
            pSlotCelebrationManager.StopFreeSpinMusic(300f);
            SetIncreaseCountupForGig(false);
            CheckPayoutStatus();
        }

        // This is checked apart from the bonus timer, so the base reels are calibrated from the
        // midpoint on while the transition is still playing.
        if (pSprite_ShowBaseReelsTimer.ActionsComplete())
        {
            CalibrateNormalSpins();
        }
    }

    /// <summary>
    /// Keeps groups of transition layers clipped to moving windows. For the current frame, it reads
    /// a mask layer's position, builds a fixed-size rect centred there, clips that rect to the full
    /// reel rect and applies it to a group of layers. It runs every update because the mask
    /// positions change from frame to frame.
    /// </summary>
    private void DoSetRelativeClipRectsForOutro()
    {
        PhantomRect r, clip;
        r = new PhantomRect();

        int nTransOutCoordIndex_FullReel = (int)ETransOutCoords.COORD_RELATIVE_TO_FULL_REEL;

        PhantomRect fullScreenRect = pAssetMap_PB.pCoords.GetRect(nTransOutCoordIndex_FullReel);
        AnimatingAEComposition comp = pSprite_BonusTransOut.GetAEComp();
        int nFrameNumber = comp.GetCurrentFrame();
        PhantomAfterEffectsFrameInfo frameInfo;

        // The first window follows layer 4 and uses the size of pRect_TrioClipRect.
        frameInfo = comp.GetLayer(4).GetFrame(nFrameNumber);
        r = r.CreateRectFromCenterCoord(frameInfo.xPos, frameInfo.yPos, pRect_TrioClipRect.w, pRect_TrioClipRect.h);
        clip = r.ClipToRect(fullScreenRect);

        comp.GetLayer((int)ETransOutLayers.embossed_black_frame_mask).SetAnchorClipRect(clip);
        comp.GetLayer((int)ETransOutLayers.lock_mimic_1).SetAnchorClipRect(clip);
        comp.GetLayer((int)ETransOutLayers.reveal_diamond).SetAnchorClipRect(clip);
        comp.GetLayer((int)ETransOutLayers.lights_1).SetAnchorClipRect(clip);
        comp.GetLayer((int)ETransOutLayers.grunge_1).SetAnchorClipRect(clip);

        frameInfo = comp.GetLayer((int)ETransOutLayers.master_mask_silver).GetFrame(nFrameNumber);
        r = r.CreateRectFromCenterCoord(frameInfo.xPos, frameInfo.yPos, pRect_PitbullSiverRect.w, pRect_PitbullSiverRect.h);
        clip = r.ClipToRect(fullScreenRect);

        comp.GetLayer((int)ETransOutLayers.silver_hue).SetAnchorClipRect(clip);
        // Layer ranges are inclusive and follow the order of ETransOutLayers, so reordering that
        // enum changes which layers are clipped.
        for (int i = (int)ETransOutLayers.spinning_1; i <= (int)ETransOutLayers.silver_strips_part_2; ++i)
        {
            comp.GetLayer(i).SetAnchorClipRect(clip);
        }

        frameInfo = comp.GetLayer((int)ETransOutLayers.group_mask_stair_symbol).GetFrame(nFrameNumber);
        r = r.CreateRectFromCenterCoord(frameInfo.xPos, frameInfo.yPos, pRect_TranStairsRect.w, pRect_TranStairsRect.h);
        clip = r.ClipToRect(fullScreenRect);
        for (int i = (int)ETransOutLayers.transition_mimmic; i <= (int)ETransOutLayers.transition; ++i)
        {
            comp.GetLayer(i).SetAnchorClipRect(clip);
        }

        frameInfo = comp.GetLayer((int)ETransOutLayers.group_mask_mini_bunny).GetFrame(nFrameNumber);
        r = r.CreateRectFromCenterCoord(frameInfo.xPos, frameInfo.yPos, pRect_TranBunny.w, pRect_TranBunny.h);
        clip = r.ClipToRect(fullScreenRect);
        for (int i = (int)ETransOutLayers.embossed_mimmic_bunny; i <= (int)ETransOutLayers.fregames_trans_01_k_1_30fps_bunny; ++i)
        {
            comp.GetLayer(i).SetAnchorClipRect(clip);
        }

        frameInfo = comp.GetLayer((int)ETransOutLayers.group_mask_mini_bull).GetFrame(nFrameNumber);
        r = r.CreateRectFromCenterCoord(frameInfo.xPos, frameInfo.yPos, pRect_TranBull.w, pRect_TranBull.h);
        clip = r.ClipToRect(fullScreenRect);
        for (int i = (int)ETransOutLayers.embossed_mimmic_bull; i <= (int)ETransOutLayers.fregames_trans_01_k_1_30fps_bull; ++i)
        {
            comp.GetLayer(i).SetAnchorClipRect(clip);
        }

        frameInfo = comp.GetLayer((int)ETransOutLayers.group_mask_stair_symbol_silver).GetFrame(nFrameNumber);
        r = r.CreateRectFromCenterCoord(frameInfo.xPos, frameInfo.yPos, pRect_TranBunnySilver.w, pRect_TranBunnySilver.h);
        clip = r.ClipToRect(fullScreenRect);
        // The silver stair window is applied to transition_symbol_silver alone, since this range
        // holds a single value, and then to the grunge_2 through reveal_diamond_2 layers below.
        for (int i = (int)ETransOutLayers.transition_symbol_silver; i <= (int)ETransOutLayers.transition_symbol_silver; ++i)
        {
            comp.GetLayer(i).SetAnchorClipRect(clip);
        }

        for (int i = (int)ETransOutLayers.grunge_2; i <= (int)ETransOutLayers.reveal_diamond_2; ++i)
        {
            comp.GetLayer(i).SetAnchorClipRect(clip);
        }
    }

    #endregion
}
}
