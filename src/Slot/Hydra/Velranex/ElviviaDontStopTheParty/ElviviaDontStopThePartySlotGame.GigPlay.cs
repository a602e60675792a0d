/*
 * Runs the gig feature of the slot game: it builds the gig symbol tables and reel sets at startup,
 * queues the bonus entries when gig symbols land on the first reel set, schedules the timed intro
 * that reveals each gig reel set with its multiplier, and updates and draws the gig sprites every
 * frame. DoSetupLayersForGig and DoGigInitReelSets fill dictionaries that DoInitGigTransInBonus
 * later reads, and DoAddGigBonusToQueue sets nCurrentGigId, which picks the gig that the intro
 * shows. DoInitGigTransInBonus pushes reel set ids into pQueue_GigReelsetIdsSpinning, whose head
 * then drives AreAnyReelsSpinning and the help page position. A pick-em cheat window collects
 * multipliers, forces fixed stops on reel set 0 and fires a repeat bet.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ElviviaDontStopTheParty
{
    using System.Collections.Generic;
    using UnityEngine;

    public partial class ElviviaDontStopThePartySlotGame : HydraReelSlotGame
    {
        /// <summary>
        /// Builds four symbol arrays, for the four, six/nine, super and super-mini layouts. Because
        /// i and symbolRect are passed by ref, the caller sees their final values: i ends at 25
        /// (the mini array's length) and symbolRect ends as coord rect 37. Every symbol in an array
        /// takes its width and height from that array's one coord rect.
        /// </summary>
        private void DoGigInitSymbolLists(ref int i, ref PhantomRect symbolRect, HydraPhantomMathModel hpMM)
        {
            // Game specific init code that can't be moved to HydraMathModel yet
            this.pSymbolsFourGig = new HydraSymbol[25];
            symbolRect = pAssetMap_PB.pCoords.GetRect(193);

            for (i = 0; i < this.pSymbolsFourGig.Length; i++)
            {
                // Indices 0 to 18 all map to animation 0, and higher indices step up by one. For
                // example, i = 20 gives 20 - 18 = 2, and i = 23 gives 5, so pAnims_FourGigSymbols
                // needs at least six entries.
                int themeSymbolIndex = Mathf.Max(0, i - 18);
                // The last entry (index 24) gets no animation, so the animation list is never read
                // at index 6.
                AnimatingTileMap symbolAnimation = i == (this.pSymbolsFourGig.Length - 1) ? null : this.pAssetMap_PB.pAnims_FourGigSymbols[themeSymbolIndex];
                this.pSymbolsFourGig[i] = new HydraSymbol(i, symbolAnimation, symbolRect.w, symbolRect.h);
                // Pays come from the math model by the same index as the symbol id.
                this.pSymbolsFourGig[i].SetSymbolPay(hpMM.GetHydraSymbolPays(i));
            }

            // Symbols 0 and 18 become wild. Both of them resolve to animation 0 in the loop above.
            this.pSymbolsFourGig[0].SetWildBehavior(true, true);
            this.pSymbolsFourGig[18].SetWildBehavior(true, true);

            // Follows the same pattern as the four-gig array, but sized from coord rect 167 and
            // animated from pAnims_SixNineGigSymbols.
            this.pSymbolsSixNineGig = new HydraSymbol[25];
            symbolRect = pAssetMap_PB.pCoords.GetRect(167);

            for (i = 0; i < this.pSymbolsSixNineGig.Length; i++)
            {
                int themeSymbolIndex = Mathf.Max(0, i - 18);
                AnimatingTileMap symbolAnimation = i == (this.pSymbolsSixNineGig.Length - 1) ? null : this.pAssetMap_PB.pAnims_SixNineGigSymbols[themeSymbolIndex];
                this.pSymbolsSixNineGig[i] = new HydraSymbol(i, symbolAnimation, symbolRect.w, symbolRect.h);
                this.pSymbolsSixNineGig[i].SetSymbolPay(hpMM.GetHydraSymbolPays(i));
            }

            this.pSymbolsSixNineGig[0].SetWildBehavior(true, true);
            this.pSymbolsSixNineGig[18].SetWildBehavior(true, true);

            // The super array has 29 entries. It sets no pays and no wild behaviour, unlike the
            // other three arrays.
            this.pSymbolsSuperGig = new HydraSymbol[29];
            symbolRect = pAssetMap_PB.pCoords.GetRect(35);

            for (i = 0; i < this.pSymbolsSuperGig.Length; i++)
            {
                // Index 25 is built without a tile-map animation. Instead it gets an AE
                // composition whose clip rect is placed relative to coord rect 30.
                if (i == 25)
                {
                    pSymbolsSuperGig[i] = new HydraSymbol(i, null, symbolRect.w, symbolRect.h);
                    AnimatingAEComposition symbolAnimationClone = pAssetMap_PB.pAEComp_GIGLayout_SuperGIGSmallReelSymbol_AECompData.Clone() as AnimatingAEComposition;
                    PhantomRect buttonRect = pAssetMap_PB.pCoords.GetRect(30);
                    symbolAnimationClone.CreateRelativeClipRect(buttonRect);
                    pSymbolsSuperGig[i].SetAECompAsSymbolAnimation(symbolAnimationClone);
                }
                else
                {
                    // This mapping uses an offset of 23. Indices 0 to 23 give 0, 24 gives 1, and
                    // 26 to 28 give 3 to 5. Because index 25 takes the branch above, animation
                    // slot 2 is never read.
                    int themeSymbolIndex = Mathf.Max(0, i - 23);
                    AnimatingTileMap symbolAnimation = this.pAssetMap_PB.pAnims_SuperGigSymbols[themeSymbolIndex];
                    this.pSymbolsSuperGig[i] = new HydraSymbol(i, symbolAnimation, symbolRect.w, symbolRect.h);
                }
            }

            // Unlike the four and six/nine arrays, every mini entry gets an animation, including
            // the last. Max(0, 24 - 18) = 6, so pAnims_SuperGigMiniSymbols needs at least seven
            // entries.
            this.pSymbolsSuperGigMini = new HydraSymbol[25];
            symbolRect = pAssetMap_PB.pCoords.GetRect(37);

            for (i = 0; i < this.pSymbolsSuperGigMini.Length; i++)
            {
                int themeSymbolIndex = Mathf.Max(0, i - 18);
                AnimatingTileMap symbolAnimation = this.pAssetMap_PB.pAnims_SuperGigMiniSymbols[themeSymbolIndex];
                this.pSymbolsSuperGigMini[i] = new HydraSymbol(i, symbolAnimation, symbolRect.w, symbolRect.h);
                this.pSymbolsSuperGigMini[i].SetSymbolPay(hpMM.GetHydraSymbolPays(i));
            }

            this.pSymbolsSuperGigMini[0].SetWildBehavior(true, true);
            this.pSymbolsSuperGigMini[18].SetWildBehavior(true, true);
        }

        /// <summary>
        /// For each gig id, appends that gig's reel sets to pListReelSets and records their list
        /// indices in pDict_GigReelsetIds[gigId]. The recorded index is the list size taken before
        /// DoGigInitReelset runs, so the ids line up only if each call appends exactly one set. For
        /// example, with 5 sets already present and a gig of 4 variants, the ids recorded are 5, 6,
        /// 7 and 8.
        /// </summary>
        private void DoGigInitReelSets(ElviviaDontStopThePartyMathModel dstpmm)
        {
            // A single row of three-per-reel hints is passed unchanged to every gig reel set built
            // here.
            int[][] dStripLengthHints = new int[1][];
            dStripLengthHints[0] = new int[] { 3, 3, 3 };

            int iGigVariantIDCounter;
            int iGigSetCounter, iGigId, targetSetId;
            HydraSymbol[] symbols;
            List<int> tempSetList = new List<int>();
            int[][] reelProbs;

            foreach (int gigId in pDict_GigIdsToGigSetCount.Keys)
            {
                iGigId = gigId;

                int gigReelRegularSetID = DoGetGigReelsetEnumFromGigId(iGigId);
                // Every variant of one gig shares the reel probabilities of that gig's regular
                // set.
                reelProbs = dstpmm.GetReelProbsForSet(gigReelRegularSetID);
                iGigSetCounter = DoGetGigReelsetCountFromGigId(iGigId);
                symbols = DoGetSymbolsFromGigId(iGigId);

                tempSetList = new List<int>();
                // The list is placed in the dictionary before it is filled, so the Adds below show
                // up through the dictionary entry.
                pDict_GigReelsetIds.Add(iGigId, tempSetList);

                for (iGigVariantIDCounter = 0; iGigVariantIDCounter < iGigSetCounter; ++iGigVariantIDCounter)
                {
                    // targetSetId and the value added to tempSetList are the same number, both
                    // read before the new set is appended.
                    targetSetId = pListReelSets.Size();
                    tempSetList.Add(pListReelSets.Size());
                    DoGigInitReelset(iGigId, iGigVariantIDCounter, targetSetId, m_iBetPerLine, symbols, dStripLengthHints, null, reelProbs);

                    // Links each new gig set to the regular set id for reel stop substitution in
                    // the math model.
                    dstpmm.SetReelStopSubstituteForGigReelset(targetSetId, gigReelRegularSetID);
                }

                // Gig 3 also gets extra reel sets. They are built with gig 4's count and symbols
                // and gig 0's probabilities, and they are appended to gig 3's list after its own
                // sets. This counter runs from 1 to the count inclusive, not from 0.
                if (iGigId == 3)
                {
                    // initializing outside of the dictionary. just for starting up the necessary reelsets for it.
                    iGigSetCounter = DoGetGigReelsetCountFromGigId(4);
                    symbols = DoGetSymbolsFromGigId(4);

                    for (iGigVariantIDCounter = 1; iGigVariantIDCounter <= iGigSetCounter; ++iGigVariantIDCounter)
                    {
                        targetSetId = pListReelSets.Size();
                        tempSetList.Add(pListReelSets.Size());
                        // This yields the same value on every pass. It replaces the id read for
                        // gig 3 above, so these sets substitute stops from gig 0's regular set.
                        gigReelRegularSetID = DoGetGigReelsetEnumFromGigId(0);
                        reelProbs = dstpmm.GetReelProbsForSet(gigReelRegularSetID);
                        DoGigInitReelset(iGigId, iGigVariantIDCounter, targetSetId, m_iBetPerLine, symbols, dStripLengthHints, null, reelProbs);

                        dstpmm.SetReelStopSubstituteForGigReelset(targetSetId, gigReelRegularSetID);
                    }
                }
            }
        }

        /// <summary>
        /// Advances every gig sprite by one frame, walking each nested dictionary by gig id and
        /// then by reel set id. Several sprites updated here, such as the landing sprites, the
        /// super gig payline and the particles, are not drawn by DoDrawGigSprites.
        /// </summary>
        private void DoUpdateGigSprites()
        {
            foreach (int index in this.pDict_GigLandingSprites.Keys)
            {
                this.pDict_GigLandingSprites[index].Update();
            }

            this.pSprite_GigSymbolTrans.Update();

            foreach (int index in this.pDict_GigIntroSprites.Keys)
            {
                this.pDict_GigIntroSprites[index].Update();
            }

            this.pSprite_GigIntroConfetti.Update();

            foreach (int gigId in this.pDict_GigReelsetTallySprites.Keys)
            {
                foreach (int setId in this.pDict_GigReelsetTallySprites[gigId].Keys)
                {
                    this.pDict_GigReelsetTallySprites[gigId][setId].Update();
                }
            }

            foreach (int gigId in this.pDict_GigReelsetTallyTexts.Keys)
            {
                foreach (int setId in this.pDict_GigReelsetTallyTexts[gigId].Keys)
                {
                    this.pDict_GigReelsetTallyTexts[gigId][setId].Update();
                }
            }

            foreach (int gigId in this.pDict_GigReelsetPaylines.Keys)
            {
                foreach (int setId in this.pDict_GigReelsetPaylines[gigId].Keys)
                {
                    this.pDict_GigReelsetPaylines[gigId][setId].Update();
                }
            }

            foreach (int gigId in this.pDict_GigReelsetMultiplierBackgrounds.Keys)
            {
                foreach (int setId in this.pDict_GigReelsetMultiplierBackgrounds[gigId].Keys)
                {
                    this.pDict_GigReelsetMultiplierBackgrounds[gigId][setId].Update();
                }
            }

            foreach (PhantomSprite particle in this.pSprites_SuperGigExplodeParticles)
            {
                particle.Update();
            }

            foreach (PhantomSprite lockedSprite in this.pSprites_SuperGigReelLocked)
            {
                lockedSprite.Update();
            }

            foreach (PhantomSprite particle in this.pSprites_SuperGigReelLockedParticles)
            {
                particle.Update();
            }

            this.pSprite_GigMovingHelpPage.Update();
            this.pSprite_GigHelpPage_LargeHighlight.Update();
            this.pSprite_GigHelpPage_SmallHighlight.Update();
            this.pSprite_BonusTransOut.Update();
            this.pSprite_GigReelFrameFill.Update();
            this.pSprite_GigBackgroundReelsetOverlay.Update();
            this.pSprite_SuperGigPayline.Update();
            this.pSprite_SuperGigMaxMultiplierReached.Update();
            this.pSprite_SuperGigMiniReelPayCycleOutline.Update();
        }

        /// <summary>
        /// Counts how many reels in a row, starting at reel 1, show a gig symbol in a visible row.
        /// Reel 0 is never checked, and rows are read from 1 to the visible row count inclusive.
        /// For example, gig symbols on reels 1, 2 and 4 give 1, then 2, then no change at reel 3,
        /// and at reel 4 the test is 2 + 1 = 3, which is not 4, so the result stays 2.
        /// </summary>
        private int DoGetNumberOfConsecutiveGigSymbolsOnReelset(HydraReelSet pSet, int nLastReelIdToCheck)
        {
            int nSymbols = 0;
            //The set was STOPPED on!
            //we need to know if there were exact consecutive symbols
            int s = 1;

            for (int r = s; r <= nLastReelIdToCheck; ++r)
            {
                for (int i = 1; i <= pSet.GetNumberOfVisibleRowsForReel(r); ++i)
                {
                    if (DoIsSymbolIdAGigSymbol(pSet.GetSymbolImageIndex(r, i)))
                    {
                        // The count goes up only while it equals r - 1, that is, while every
                        // earlier reel matched. This also stops a second gig symbol on the same
                        // reel from counting twice, because by then nSymbols + 1 equals r + 1.
                        nSymbols += ((nSymbols + 1) == r) ? 1 : 0;
                    }
                }
            }
            return nSymbols;
        }

        private bool DoIsSymbolIdAGigSymbol(int nSymbolId)
        {
            // Symbol ids 12 and 15 are the ones treated as gig symbols, both for the landing
            // checks and for the bonus highlight.
            return nSymbolId == 12 || nSymbolId == 15;
        }

        private bool DoShouldPlayGigLandingSound(int nCurrentReelId, HydraReelSet pSet)
        {
            int nSymbols = DoGetNumberOfConsecutiveGigSymbolsOnReelset(pSet, nCurrentReelId);
            // True only when every reel from 1 up to the current reel has a gig symbol. For reel 0
            // the count is 0, so this always returns false there. For example, reel 2 with hits on
            // reels 1 and 2 gives 2 == 2, which is true.
            return (nSymbols > 0 && nSymbols == nCurrentReelId);
        }

        private void DoPlayGigLandingSound(int nSampleIndex)
        {
            // nSampleIndex must be a valid index into pSamples_GigLanding.
            this.pAssetMap_PB.pSamples_GigLanding[nSampleIndex].Play();
        }

        /// <summary>
        /// Finds the first visible row on the reel that holds symbol 12 (symbol 15 is not searched
        /// for). If none is found, the loop leaves targetRow at the visible row count plus one, for
        /// example 4 on a three-row reel.
        /// </summary>
        private void DoPlayGigLandingAnimation(int nReelId, HydraReelSet pSet)
        {
            int targetRow = 1;
            for (; targetRow <= pSet.GetNumberOfVisibleRowsForReel(nReelId); targetRow++)
            {
                if (pSet.GetSymbolImageIndex(nReelId, targetRow) == 12)
                {
                    break;
                }
            }

            float currentTime = PhantomUtil.PhantomGetTimeMS();
            // The landing effect starts 300 ms after the call.
            currentTime += 300f;

            if (!bInstaSpinsEnabled)
            {
                pDict_GigLandingSprites[nReelId].SetMidPosition(pSet.GetSymbolMidPosition(nReelId, targetRow));
                // Queues a fade-in at the start time, starts the animation then, and fades out
                // once the tile-map animation's duration has passed. With InstaSpins on, nothing
                // is queued at all.
                pDict_GigLandingSprites[nReelId].QueueFade(currentTime, 0, 1f, 0f);
                pDict_GigLandingSprites[nReelId].QueueStartAnimation(currentTime);
                currentTime += pDict_GigLandingSprites[nReelId].GetAnimatingTileMap().GetAnimationDuration();
                pDict_GigLandingSprites[nReelId].QueueFade(currentTime, 1f, 0f, 0f);
            }
        }

        /// <summary>
        /// Queues two entries: 500 as a plain bonus and 501 as free spins with the awarded count.
        /// The super gig (id 3) awards 9 spins; any other gig awards its reel set count.
        /// nCurrentGigId, set here, is what DoInitGigTransInBonus later uses.
        /// </summary>
        private void DoAddGigBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // we need to check the first reel set for the gig symbols, and create a win to highlight accordingly.
            HydraReelSet pSet = this.pListReelSets.At(0);

            nCurrentGigId = DoSetupGigSpins();

            // Gig Variant (actual number of spins between the regular GIG wins.)
            int numberOfSpinsToAward = nCurrentGigId == 3 ? 9 : pDict_GigIdsToGigSetCount[nCurrentGigId];

            BonusInformation bonus = new BonusInformation();
            bonus.iUniqueID = 500;
            bonus.fTimeToShowTriggered = (0.0f);
            bonus.fTimeToTransitionOutOf = (0.0f);
            bonus.eTaskType = BonusRoundTasks.BONUS;
            AddBonusToQueue(bonus, theQueue);

            // "Free Spins" count text display...
            bonus = new BonusInformation();
            bonus.iUniqueID = 501;
            bonus.bNeedToShowFreeSpinsRemainText = (false);
            bonus.fTimeToShowTriggered = (0.0f);
            bonus.fTimeToTransitionOutOf = (0);
            bonus.iFreeSpinCount = numberOfSpinsToAward;
            bonus.eTaskType = BonusRoundTasks.FREE_SPINS;
            PhantomArrayList<HydraSymbol> symbolsInPayline = new PhantomArrayList<HydraSymbol>();
            // Walks every symbol of reel set 0. Each gig symbol is collected, and its reel and row
            // are marked on the bonus line so the highlight covers it.
            HydraReelSetIterator pIterator = new HydraReelSetIterator(pSet, false);

            while (pIterator.GetNext())
            {
                if (DoIsSymbolIdAGigSymbol(pIterator.pSymbol.GetIndex()))
                {
                    symbolsInPayline.Add(pIterator.pSymbol);
                    bonus.line.AddSymbolOfInterest(pIterator.iReelID, pIterator.iRowID);
                }
            }

            // The first gig symbol in iterator order becomes the winning symbol, and the count is
            // the number collected.
            bonus.line.SetWinningHydraSymbol(symbolsInPayline.First());
            bonus.line.winningSymbolCount = symbolsInPayline.Size();
            bonus.line.SetSymbolsInPayline(symbolsInPayline);
            // Adding the line to reel set 0 shows the gig trigger the same way a regular win is
            // shown.
            pSet.AddWinningLine(bonus.line);

            AddBonusToQueue(bonus, theQueue);
        }

        /// <summary>
        /// Schedules the whole gig intro from the current time. First a pink bunny drop wait, then
        /// the symbol transition, then after its duration plus 1750 ms the gig background,
        /// per-variant reel activation and multipliers, then bells, paylines and the help page. A
        /// dummy action on pSprite_BonusTimer marks the end, and DoUpdateGigTransInBonus polls for
        /// it. Example: with 1500 ms of drop left and a 3000 ms symbol transition, the background
        /// starts at now + 1500 + 3000 + 1750 = now + 6250.
        /// </summary>
        private void DoInitGigTransInBonus()
        {
            // This gap separates the end of the symbol transition from the gig background. It is
            // also added again to the reel frame fill time.
            float fTimeBetweenSets = 1750f;
            int iGigSetId = nCurrentGigId;
            // During free spins the base reel set at index 1 is used, otherwise the one at index
            // 0.
            int targetReelsetSetIndex = m_bDoingFreeSpins ? 1 : 0;
            //for gigs, the activeReelSetListIndex is based on the target base reelset.
            // that's because the behavior does not allow selecting different sets during a free spins round
            // and thus does not need to create more activeReelSetList objects
            HydraReelSet targetReelset = pListReelSets.At(targetReelsetSetIndex);
            PhantomSprite gigFeatureBgTransition = pDict_GigIntroSprites[iGigSetId];
            AnimatingAEComposition gigFeatureBgAnim = gigFeatureBgTransition.GetAEComp();
            float currentTimeMS = PhantomUtil.PhantomGetTimeMS();
            float fTransitionStartTime = currentTimeMS;
            float fTimeForPinkbunnyDrop = 0f;
            // The activator list is cleared so that only this call's target reel set is activated.
            reelsetActivators.Clear();
            SetIncreaseCountupForGig(true);
            nCurrentHighlightCoordArrayIndex = 0;
            // Finished moves are dropped before gig 1 adds new movers below.
            pSixGigMoverList.RemoveFinishedMoves();

            // The bunny launch needs both the reel set check and at least one of the two wild
            // actions.
            if (ShouldPinkBunnyLaunchAtReelset(targetReelset))
            {
                if (ShouldPerformWildBunnyAction() || ShouldPerformMrWorldWildAction())
                {
                    StartPinkBunnyLaunchAnimation(currentTimeMS);
                }
            }

            // The super gig sets its flag and starts paying from mini reel 0.
            if (iGigSetId == 3)
            {
                bIsSuperGigBigNorvaTixning = true;
                nSuperGigCurrentMiniReelPaying = 0;
            }

            // During a skill stop the drop wait stays 0, so the transition starts at once.
            // Otherwise the wait is whatever remains of the drop animation, clamped at 0. For
            // example, a 2000 ms drop with 500 ms elapsed waits 1500 ms, and one with 2500 ms
            // elapsed waits 0.
            if (!m_bDoingSkillStop)
            {
                float elapsedPinkBunnyTime = (currentTimeMS - fPinkBunnyDropStartTime);
                fTimeForPinkbunnyDrop = Mathf.Max(0f, (pSprite_PinkBunnyDrop.GetAnimatingTileMap().GetAnimationDuration() - elapsedPinkBunnyTime));
                fTransitionStartTime += fTimeForPinkbunnyDrop;
            }

            // Indexed by gigVariantId below, so it needs at least as many entries as the gig has
            // reel sets.
            int[] multipliersForGigReelset = DoGetGigMultipliers(iGigSetId);
            reelsetActivators.Add(new ReelsetActivator(targetReelset, false));

            SetFreeSpinWinScatterOffset();

            // The timer delays are relative to now. The offset is applied when the drop ends, and
            // the music and ShowDancingGirl start at the transition start, which is the same delay
            // unless a skill stop made it 0. With InstaSpins on, only the offset is applied, and
            // right away.
            if (!bInstaSpinsEnabled)
            {
                HydraTime.StartTimer(fTimeForPinkbunnyDrop, false, -1, SetFreeSpinOffsetWhenIWantTo);
                HydraTime.StartTimer((fTransitionStartTime - currentTimeMS), false, -1, pSlotCelebrationManager.StartFreeSpinMusic);
                HydraTime.StartTimer((fTransitionStartTime - currentTimeMS), false, -1, ShowDancingGirl);
            }
            else
            {
                SetFreeSpinOffsetWhenIWantTo();
            }

            foreach (ReelsetActivator reelsetActivator in this.reelsetActivators)
            {
                //checks for InstaSpins
                if (!bInstaSpinsEnabled)
                {
                    // Within this branch the delay evaluates to the drop wait plus 100 ms, so the
                    // reel set activates just after the drop.
                    HydraTime.StartTimer((bInstaSpinsEnabled ? 1f : fTimeForPinkbunnyDrop + 100), false, -1,
                       reelsetActivator.ActivateReelset);
                }
                else
                {
                    reelsetActivator.ActivateReelset();
                }
            }

            // setup symbol transition
            DoSetupAeCompForGigIntroSymbolTransition(pSprite_GigSymbolTrans.GetAEComp(), pDict_GigIntroSymbolLayers[0], targetReelset);
            // setup gig transition
            DoSetupAeCompForGigIntro(gigFeatureBgAnim, targetReelset, multipliersForGigReelset, pDict_GigIntroMultiplierLayers[iGigSetId], pDict_GigIntroSetLayers[iGigSetId]);

            //We shouldn't see this stuff with InstaSpins enabled
            if (!bInstaSpinsEnabled)
            {
                // setup gig symbol transition
                pSprite_GigSymbolTrans.QueueFade(fTransitionStartTime, 0f, 1f, 0f);
                // The symbol transition fade, animation, confetti, intro sample and the stop of
                // the ambient music all share the same start time.
                pSprite_GigSymbolTrans.QueueStartAnimation(fTransitionStartTime);
                pSprite_GigIntroConfetti.QueueStartAnimation(fTransitionStartTime);
                pSprite_Sounds.QueuePlaySound(fTransitionStartTime, pAssetMap_PB.pDict_GigIntroSamples[iGigSetId]);
                pAmbienceController_BaseGame.StopAmbientMusicAtTime(fTransitionStartTime);

                // setup gig transition
                fTransitionStartTime += (pSprite_GigSymbolTrans.GetAEComp().GetAnimationDuration() + fTimeBetweenSets);
                // From here on, fTransitionStartTime marks the gig background start. Under
                // InstaSpins it is never advanced and stays at the drop-adjusted start.
                gigFeatureBgTransition.QueueFade(fTransitionStartTime, 0, 1f, 0);
                // The frame is reset to 0 so that a repeat gig plays the background from the
                // start.
                gigFeatureBgTransition.GetAnimatingTileMap().SetCurrentFrame(0);
                gigFeatureBgTransition.QueueStartAnimation(fTransitionStartTime);
                this.pSlotCelebrationManager.InitFreeSpinSamples(pAssetMap_PB.pSample_DontStopTheParty, pAssetMap_PB.pSample_Gig_rollup_loop, pAssetMap_PB.pSample_snap_Gig);
            }


            // Both timing arrays are per gig and indexed by variant, in ms relative to the
            // background start.
            float[] afAfterGigSymbolTransOutReelAppearTime = pDict_GigReelAppearTimes[iGigSetId];
            float[] afAfterGigSymbolTransOutMultAppearTime = pDict_GigMultiplierAppearTimes[iGigSetId];
            // Only this many reel sets are set up below. For gig 3, the extra sets built from gig
            // 4's count in DoGigInitReelSets are beyond this count and are not touched here.
            int totalGigSets = pDict_GigIdsToGigSetCount[iGigSetId];
            int reelSetID;
            HydraReelSet currentGigReelSet;
            CoordLoader pCoords = pAssetMap_PB.pCoords;

            // little misc stuff
            float timeForReelExpansion = 1000f;
            // Handles are cleared so that only movers added in this call are started below.
            pList_MoverHandles.Clear();
            // update the background anim to show the correct values.
            float timeForCurrentGigTransitionEnd = gigFeatureBgAnim.GetAnimationDuration();

            if (!bInstaSpinsEnabled)
            {
                // The frame fill fades in over 1000 ms, starting 1750 ms after the background
                // start plus the first variant's reel appear time.
                pSprite_GigReelFrameFill.QueueFade(
                    fTransitionStartTime + fTimeBetweenSets + afAfterGigSymbolTransOutReelAppearTime[0], 0f, 1f, timeForReelExpansion);
            }

            // setup reel regions - note that every reel set is pre enabled at startup, so we want at this moment
            // to properly set their positions within the custom area / set the valid multipliers NOW and show them
            // later...
            for (int gigVariantId = 0; gigVariantId < totalGigSets; ++gigVariantId)
            {
                List<PhantomRect> sourceReelRectList = new List<PhantomRect>();
                List<PhantomRect> targetReelRectList = new List<PhantomRect>();

                // The queue receives the set's own reel set id. AreAnyReelsSpinning passes the
                // queue head straight to pListReelSets.At, so that id has to match the set's list
                // index. The queue is not cleared in this method.
                currentGigReelSet = pListReelSets.At(pDict_GigReelsetIds[iGigSetId][gigVariantId]);
                reelSetID = currentGigReelSet.GetReelSetID();
                pQueue_GigReelsetIdsSpinning.PushBack(reelSetID);

                if (iGigSetId != 3)
                {
                    // Fixed start positions for the first three reels. Every non-super gig set is
                    // assumed to have at least three reels.
                    currentGigReelSet.GetReel(0).SetReelPosition(6);
                    currentGigReelSet.GetReel(1).SetReelPosition(10);
                    currentGigReelSet.GetReel(2).SetReelPosition(4);

                    // The delay equals the drop wait plus the symbol transition plus 1750 ms,
                    // which is the background start, plus this variant's reel appear time.
                    DoActivateGigReelset(currentGigReelSet,
                        pSprite_GigSymbolTrans.GetAEComp().GetAnimationDuration() + fTimeBetweenSets +
                        afAfterGigSymbolTransOutReelAppearTime[gigVariantId] + fTimeForPinkbunnyDrop);
                }
                else
                {
                    // In the super gig, only the first reel set is activated here.
                    if (gigVariantId == 0)
                    {
                        DoActivateGigReelset(currentGigReelSet,
                            pSprite_GigSymbolTrans.GetAEComp().GetAnimationDuration() + fTimeBetweenSets +
                            afAfterGigSymbolTransOutReelAppearTime[gigVariantId] + fTimeForPinkbunnyDrop);
                    }
                }

                // Attaches a payout multiplier delegate built from this variant's multiplier.
                DoSetupGigMultiplierDelegate(currentGigReelSet, multipliersForGigReelset[gigVariantId]);

                // calc reel expansion
                for (int reelId = 0; reelId < currentGigReelSet.GetNumberOfReels(); ++reelId)
                {
                    // Each reel's source and target rects come from coord indices keyed by gig,
                    // variant and reel. The reel's clip rect starts at the source rect.
                    int sourceCoordIndex = pDict_GigReelRectCoordIndices[iGigSetId][gigVariantId][reelId];
                    PhantomRect rect = pCoords.GetRect(sourceCoordIndex);
                    sourceReelRectList.Add(rect);

                    int targetCoordIndex = pDict_GigReelRectCoordEndIndices[iGigSetId][gigVariantId][reelId];
                    targetReelRectList.Add(pCoords.GetRect(targetCoordIndex));
                    currentGigReelSet.GetReel(reelId).SetClipRect(rect.Clone());
                }

                // Only gig 1 moves its reels from the source rects to the target rects. The
                // mover's handle is kept so it can be started after the loop.
                if (iGigSetId == 1)
                {
                    ReelsetMover mover = new ReelsetMover(currentGigReelSet, sourceReelRectList, targetReelRectList);
                    pList_MoverHandles.Add(this.pSixGigMoverList.AddMover(mover));
                }

                if (!bInstaSpinsEnabled)
                {
                    // setup multiplier background / text.
                    // set the multiplier tile
                    pDict_GigReelsetMultiplierValues[iGigSetId][reelSetID].SetCurrentTile(
                        GigGetTileIndexForMultiplier(multipliersForGigReelset[gigVariantId]));

                    // The multiplier background loops and starts at its start coord.
                    pDict_GigReelsetMultiplierBackgrounds[iGigSetId][reelSetID].GetAEComp().SetLoopFlag(true);

                    pDict_GigReelsetMultiplierBackgrounds[iGigSetId][reelSetID].SetMidPosition(
                        pCoords.GetMidPoint(pDict_GigIdsToGigMultiplierCoordIndices[iGigSetId][gigVariantId]));

                    if (iGigSetId == 1)
                    {
                        // For gig 1, the intro background fades out when its animation ends, and
                        // each multiplier background moves to its end coord over 1000 ms, at the
                        // same time the reel movers start. The fade is queued again on every
                        // variant at the same time.
                        gigFeatureBgTransition.QueueFade(
                         fTransitionStartTime + timeForCurrentGigTransitionEnd, 1f, 0f, 0f);

                        pDict_GigReelsetMultiplierBackgrounds[iGigSetId][reelSetID].QueueMove(fTransitionStartTime + timeForCurrentGigTransitionEnd,
                        pDict_GigReelsetMultiplierBackgrounds[iGigSetId][reelSetID].GetMidPosition(),
                            pCoords.GetMidPoint(pDict_GigIdsToGigMultiplierEndCoordIndices[iGigSetId][gigVariantId]), 1000f);
                    }

                    // The looping end frame is set per gig.
                    pDict_GigReelsetMultiplierBackgrounds[iGigSetId][reelSetID].GetAEComp().
                           SetEndFrame(pDict_MultiplierLoopingEndFrame[iGigSetId]);

                    // The multiplier background fades in and starts animating at the background
                    // start plus this variant's multiplier appear time.
                    pDict_GigReelsetMultiplierBackgrounds[iGigSetId][reelSetID].QueueFade(
                        fTransitionStartTime + afAfterGigSymbolTransOutMultAppearTime[gigVariantId], 0f, 1f, 0f);

                    pDict_GigReelsetMultiplierBackgrounds[iGigSetId][reelSetID].QueueStartAnimation(
                        fTransitionStartTime + afAfterGigSymbolTransOutMultAppearTime[gigVariantId]);
                }
            }

            //moving to middle...
            if (pList_MoverHandles.Count > 0)
            {

                // The reel movers start either immediately with a 1 ms duration under InstaSpins,
                // or when the intro background animation ends, taking 1000 ms.
                for (int i = 0; i < pList_MoverHandles.Count; ++i)
                {
                    if (bInstaSpinsEnabled)
                    {
                        this.pList_MoverHandles[i].Item.Start(PhantomUtil.PhantomGetTimeMS(), 1f);
                    }
                    else
                    {
                        this.pList_MoverHandles[i].Item.Start(fTransitionStartTime + timeForCurrentGigTransitionEnd, 1000f);
                    }


                }
                // The 1000 ms move is added to the end time only when movers exist, which in
                // practice means gig 1.
                timeForCurrentGigTransitionEnd += 1000f;
            }

            // This works as a cursor that advances as each bell and payline is scheduled.
            float customGigAdditionalTime = timeForCurrentGigTransitionEnd;
            float timeForAllPaylinesToAppear = 1000f;

            // For a gig with n sets, the bells ring 240 ms apart, then each payline shows for 1000
            // ms, starting 250 ms apart. Example with 4 sets and intro end E: bells at E, E+240,
            // E+480 and E+720, paylines from E+960, E+1210, E+1460 and E+1710, and the cursor ends
            // at E+1960.
            if (iGigSetId != 3)
            {
                // play sounds and do payline activation
                for (int gigVariantId = 0; gigVariantId < totalGigSets; ++gigVariantId)
                {
                    pSprite_Sounds.QueuePlaySound(fTransitionStartTime + customGigAdditionalTime,
                        pAssetMap_PB.pSample_gig_multiplier_bell);

                    customGigAdditionalTime += 240f;
                }

                for (int gigVariantId = 0; gigVariantId < totalGigSets; ++gigVariantId)
                {
                    reelSetID = pDict_GigReelsetIds[iGigSetId][gigVariantId];
                    pDict_GigReelsetPaylines[iGigSetId][reelSetID].QueueFade(
                        fTransitionStartTime + customGigAdditionalTime, 0f, 1f, 0f);

                    pDict_GigReelsetPaylines[iGigSetId][reelSetID].QueueFade(
                        fTransitionStartTime + customGigAdditionalTime + timeForAllPaylinesToAppear, 1f, 0f, 0f);

                    customGigAdditionalTime += 250f;
                }
            }
            else
            {
                // The super gig shows its one shared payline once instead of one payline per set.
                pSprite_SuperGigPayline.QueueFade(fTransitionStartTime + customGigAdditionalTime, 0f, 1f, 0f);
                pSprite_SuperGigPayline.QueueFade(fTransitionStartTime + customGigAdditionalTime + timeForAllPaylinesToAppear, 1f, 0f, 0f);
                customGigAdditionalTime += 250f;
            }

            // This equals the cursor plus 1000 ms. In the 4-set example it gives E+2960.
            timeForCurrentGigTransitionEnd += ((customGigAdditionalTime - timeForCurrentGigTransitionEnd) + timeForAllPaylinesToAppear);

            if (pDict_GigIdsToMovingHelpPageCoordIndices.ContainsKey(nCurrentGigId))
            {
                // The help page coord is keyed by the reel set id at the head of the spinning
                // queue, which the loop above has just filled.
                int helpPageCoordId = pDict_GigIdsToMovingHelpPageCoordIndices[nCurrentGigId][pQueue_GigReelsetIdsSpinning.First()];
                this.pSprite_GigMovingHelpPage.SetMidPosition(this.pAssetMap_PB.pCoords.GetMidPoint(helpPageCoordId));

                // The super gig positions the help page but neither fades it in nor extends the
                // time. For the other gigs the fade duration is always added, even when the fade
                // is skipped because of a pause between free spins.
                if (nCurrentGigId != 3)
                {
                    if (!this.m_bPauseBetweenFreeSpins)
                    {
                        this.pSprite_GigMovingHelpPage.QueueFade(fTransitionStartTime + timeForCurrentGigTransitionEnd,
                        0, 1f, fMovingHelpPageFadeInDuration);
                    }
                    timeForCurrentGigTransitionEnd += fMovingHelpPageFadeInDuration;
                }
            }

            // Under InstaSpins no dummy action is queued on pSprite_BonusTimer in this method.
            if (!bInstaSpinsEnabled)
            {
                // dummy action to get all the events done...
                pSprite_BonusTimer.QueueDummyAction(fTransitionStartTime + timeForCurrentGigTransitionEnd, 1f);
            }

        }

        /// <summary>
        /// Runs on the timer set at the transition start. It shows the reelset overlay at full and
        /// hides the base info text.
        /// </summary>
        private void ShowDancingGirl()
        {
            this.pSprite_GigBackgroundReelsetOverlay.SetFadeLevel(1f);
            this.ShowFeatureReelFrameComponents(false, 0, true);

            // Use the feature win text instead
            pInfotext_BaseTextures.SetEnabled(false);
        }

        private void SetFreeSpinOffsetWhenIWantTo()
        {
            // The manager must be a ElviviaDontStopThePartyCelebrations. Otherwise the as cast
            // yields null and the call throws, as in the two setters below.
            ElviviaDontStopThePartyCelebrations theCelebrationsAsICalledThem = this.pSlotCelebrationManager as ElviviaDontStopThePartyCelebrations;
            // iFreeSpinWinOffset is read when this runs, which for the timed path is when the drop
            // wait ends, not when the timer was scheduled.
            theCelebrationsAsICalledThem.SetTheFreeSpinOffsetByHand(iFreeSpinWinOffset);
        }

        private void SetAllowBigWinAnimation(bool bAllow)
        {
            ElviviaDontStopThePartyCelebrations theCelebrationsAsICalledThem = this.pSlotCelebrationManager as ElviviaDontStopThePartyCelebrations;
            theCelebrationsAsICalledThem.AllowBigWinAnimation(bAllow);
        }

        private void SetIncreaseCountupForGig(bool bAllow)
        {
            ElviviaDontStopThePartyCelebrations theCelebrationsAsICalledThem = this.pSlotCelebrationManager as ElviviaDontStopThePartyCelebrations;
            theCelebrationsAsICalledThem.IncreaseCountupForGig(bAllow);
        }

        /// <summary>
        /// The multiplier is fixed for this reel set at the time the delegate is built.
        /// </summary>
        private void DoSetupGigMultiplierDelegate(HydraReelSet gigSet, int nMultiplier)
        {
            gigSet.AttachGetMultiplierForPayoutDelegate(DoGetMultiplierForGig(nMultiplier));
        }

        private void DoUpdateGigTransInBonus()
        {
            // CheckPayoutStatus runs only once every action queued on the bonus timer sprite,
            // including the final dummy action, has finished.
            if (pSprite_BonusTimer.ActionsComplete())
            {
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Fills the tile tables that DoInitGigTransInBonus hands to the AE setup. The symbol layer
        /// lives under key 0, multiplier layers under gig ids 0 to 3, and set layers under gig ids
        /// 0 to 3. This method has to run before the gig intro reads those dictionaries.
        /// </summary>
        private void DoSetupLayersForGig()
        {
            // hack to init a 2d array that is [5][5] to be set to 0 as default...
            int[][] anTileReserves = new int[5][];

            // Column 0 of every row stays at the default 0, and only columns 1 to 4 are assigned
            // below.
            for (int i = 0; i < anTileReserves.Length; ++i)
            {
                anTileReserves[i] = new int[5];
            }

            // there will always be enough set tiles for this anim - 5x5 grid of tiles
            anTileReserves[0][1] = 21;
            anTileReserves[0][2] = 20;
            anTileReserves[0][3] = 19;
            anTileReserves[0][4] = 18;

            anTileReserves[1][1] = 17;
            // This slot uses the pay code constant instead of a literal like the rest of the grid.
            anTileReserves[1][2] = PAYCODE_FULL_TWO_BAR;
            anTileReserves[1][3] = 15;
            anTileReserves[1][4] = 14;

            anTileReserves[2][1] = 13;
            anTileReserves[2][2] = 12;
            anTileReserves[2][3] = 11;
            anTileReserves[2][4] = 10;

            anTileReserves[3][1] = 9;
            anTileReserves[3][2] = 8;
            anTileReserves[3][3] = 7;
            anTileReserves[3][4] = 6;

            anTileReserves[4][1] = 5;
            anTileReserves[4][2] = 4;
            anTileReserves[4][3] = 3;
            anTileReserves[4][4] = 2;

            this.pDict_GigIntroSymbolLayers.Add(0, anTileReserves);

            // The multiplier layer lengths are 4, 6, 9 and 1 for gigs 0 to 3, matching the
            // multiplier counts that the cheat buttons accept for each gig.
            int[] anSetTileReserves = new int[4];
            anSetTileReserves[0] = 11;
            anSetTileReserves[1] = 10;
            anSetTileReserves[2] = 9;
            anSetTileReserves[3] = 8;
            pDict_GigIntroMultiplierLayers.Add(0, anSetTileReserves);
            anSetTileReserves = new int[6];
            anSetTileReserves[0] = 23;
            anSetTileReserves[1] = 22;
            anSetTileReserves[2] = 21;
            anSetTileReserves[3] = 20;
            anSetTileReserves[4] = 19;
            anSetTileReserves[5] = 18;
            pDict_GigIntroMultiplierLayers.Add(1, anSetTileReserves);
            anSetTileReserves = new int[9];
            anSetTileReserves[0] = 26;
            anSetTileReserves[1] = 25;
            anSetTileReserves[2] = 24;
            anSetTileReserves[3] = 23;
            anSetTileReserves[4] = 22;
            anSetTileReserves[5] = 21;
            anSetTileReserves[6] = 20;
            anSetTileReserves[7] = 19;
            anSetTileReserves[8] = 18;
            pDict_GigIntroMultiplierLayers.Add(2, anSetTileReserves);
            anSetTileReserves = new int[1];
            anSetTileReserves[0] = 2;
            pDict_GigIntroMultiplierLayers.Add(3, anSetTileReserves);

            anSetTileReserves = new int[6];
            anSetTileReserves[0] = 17;
            anSetTileReserves[1] = 15;
            anSetTileReserves[2] = 13;
            anSetTileReserves[3] = 11;
            anSetTileReserves[4] = 9;
            anSetTileReserves[5] = 7;
            // Only gig 1 has set layers. The null entries keep lookups by gig id from failing for
            // gigs 0, 2 and 3.
            pDict_GigIntroSetLayers.Add(1, anSetTileReserves);
            pDict_GigIntroSetLayers.Add(0, null);
            pDict_GigIntroSetLayers.Add(2, null);
            pDict_GigIntroSetLayers.Add(3, null);
        }

        /// <summary>
        /// Draws the intro, transition, tally, payline, multiplier background and help page sprites
        /// in this sequence each frame.
        /// </summary>
        private void DoDrawGigSprites()
        {
            foreach (int index in pDict_GigIntroSprites.Keys)
            {
                pDict_GigIntroSprites[index].Draw();
            }

            pSprite_GigSymbolTrans.Draw();
            pSprite_GigIntroConfetti.Draw();
            pSprite_SuperGigMiniReelPayCycleOutline.Draw();

            foreach (int gigId in this.pDict_GigReelsetTallySprites.Keys)
            {
                foreach (int setId in this.pDict_GigReelsetTallySprites[gigId].Keys)
                {
                    this.pDict_GigReelsetTallySprites[gigId][setId].Draw();
                }
            }

            foreach (int gigId in this.pDict_GigReelsetTallyTexts.Keys)
            {
                foreach (int setId in this.pDict_GigReelsetTallyTexts[gigId].Keys)
                {
                    this.pDict_GigReelsetTallyTexts[gigId][setId].Draw();
                }
            }

            foreach (int gigId in this.pDict_GigReelsetPaylines.Keys)
            {
                foreach (int setId in this.pDict_GigReelsetPaylines[gigId].Keys)
                {
                    this.pDict_GigReelsetPaylines[gigId][setId].Draw();
                }
            }

            foreach (int gigId in this.pDict_GigReelsetMultiplierBackgrounds.Keys)
            {
                foreach (int setId in this.pDict_GigReelsetMultiplierBackgrounds[gigId].Keys)
                {
                    this.pDict_GigReelsetMultiplierBackgrounds[gigId][setId].Draw();
                }
            }

            this.pSprite_GigMovingHelpPage.Draw();
            this.pSprite_GigHelpPage_LargeHighlight.Draw();
            this.pSprite_GigHelpPage_SmallHighlight.Draw();
        }

        /// <summary>
        /// Adds three multiplier buttons, all wired to AddMultiplier, and three action buttons.
        /// Button 3 starts disabled; AddMultiplier, StartGig and ClearMults later switch its state
        /// and text.
        /// </summary>
        private void DoInitGigCheats()
        {
            string[] multipliers = { "2x", "3x", "4x" };

            pCheatWindow.AddPickemCheatWindow();

            for (int i = 0; i < multipliers.Length; i++)
            {
                pCheatWindow.AddPickemCheatButton(multipliers[i], new HydraPhantomButton.HandleButtonEvent(AddMultiplier), 0, false);
            }

            pCheatWindow.AddPickemCheatButton("Not Yet", new HydraPhantomButton.HandleButtonEvent(StartGig), -1, true);
            pCheatWindow.AddPickemCheatButton("Clear", new HydraPhantomButton.HandleButtonEvent(ClearMults), -1, true);
            pCheatWindow.AddPickemCheatButton("Super Gig", new HydraPhantomButton.HandleButtonEvent(StartSuperGig), -1, true);
            pCheatWindow.SetPickemButtonActive(pCheatWindow.GetActiveWindow(), 3, false);
        }

        /// <summary>
        /// Only acts in window 0 while no cheat gig is pending. The pick is eventID + 2, so event 0
        /// gives a 2x multiplier. At most 9 picks are stored. Counts of 4, 6 or 9 enable button 3
        /// labelled with that gig; any other count disables it and shows "Nope". For example, a
        /// fifth pick disables it and a sixth enables "6 Gig".
        /// </summary>
        private void AddMultiplier(ButtonEvent e)
        {
            string name;
            int id = e.eventID;
            int pick = id + 2;

            if (pCheatWindow.GetActiveWindow() == 0 && nCheatGigId == -1)
            {
                name = e.controlName;
                int mults = pList_CheatMultipliers.Count;

                if (mults < 9)
                {
                    pList_CheatMultipliers.Add(pick);
                    pCheatWindow.AddPickemPickedText(name);
                }

                switch (pList_CheatMultipliers.Count)
                {
                    case 4:
                        pCheatWindow.SetPickemButtonActive(pCheatWindow.GetActiveWindow(), 3, true);
                        pCheatWindow.SetPickemButtonText(pCheatWindow.GetActiveWindow(), 3, "4 Gig");
                        break;
                    case 6:
                        pCheatWindow.SetPickemButtonActive(pCheatWindow.GetActiveWindow(), 3, true);
                        pCheatWindow.SetPickemButtonText(pCheatWindow.GetActiveWindow(), 3, "6 Gig");
                        break;
                    case 9:
                        pCheatWindow.SetPickemButtonActive(pCheatWindow.GetActiveWindow(), 3, true);
                        pCheatWindow.SetPickemButtonText(pCheatWindow.GetActiveWindow(), 3, "9 Gig");
                        break;
                    default:
                        pCheatWindow.SetPickemButtonActive(pCheatWindow.GetActiveWindow(), 3, false);
                        pCheatWindow.SetPickemButtonText(pCheatWindow.GetActiveWindow(), 3, "Nope");
                        break;
                }
            }
        }

        private void StartGig(ButtonEvent e)
        {
            pCheatWindow.SetPickemButtonActive(pCheatWindow.GetActiveWindow(), 3, false);
            pCheatWindow.SetPickemButtonText(pCheatWindow.GetActiveWindow(), 3, "Not Yet");
            pCheatWindow.HidePickemCheatMenu();
            DoSetStopsToGig();

            // Counts of 4, 6 and 9 map to gig ids 0, 1 and 2. Any other count leaves nCheatGigId
            // unchanged.
            switch (pList_CheatMultipliers.Count)
            {
                case 4:
                    nCheatGigId = 0;
                    break;
                case 6:
                    nCheatGigId = 1;
                    break;
                case 9:
                    nCheatGigId = 2;
                    break;
            }

            // Firing a repeat bet spins with the forced stops set just above.
            FireAction(SlotActions.PLAY_REPEAT_BET);
        }

        private void StartSuperGig(ButtonEvent e)
        {
            // The super gig cheat uses a single stored multiplier of 3 and gig id 3.
            pList_CheatMultipliers.Clear();
            pList_CheatMultipliers.Add(3);
            pCheatWindow.SetPickemButtonActive(pCheatWindow.GetActiveWindow(), 3, false);
            pCheatWindow.SetPickemButtonText(pCheatWindow.GetActiveWindow(), 3, "Not Yet");
            pCheatWindow.HidePickemCheatMenu();
            DoSetStopsToGig();
            nCheatGigId = 3;
            FireAction(SlotActions.PLAY_REPEAT_BET);
        }

        private void ClearMults(ButtonEvent e)
        {
            // nCheatGigId is left as it is, so a pending cheat gig still blocks AddMultiplier.
            if (pCheatWindow.GetActiveWindow() == 0)
            {
                pCheatWindow.RemovePickemPickedText();
                pList_CheatMultipliers.Clear();
                pCheatWindow.ResetTextOnWindow(0);
                pCheatWindow.SetPickemButtonActive(pCheatWindow.GetActiveWindow(), 3, false);
                pCheatWindow.SetPickemButtonText(pCheatWindow.GetActiveWindow(), 3, "Not Yet");
            }
        }

        private void DoSetStopsToGig()
        {
            // One forced stop per reel for five reels. Reel set 0 must have at most five reels, or
            // the loop indexes past the table.
            int[][] stops =
            {
                new int[1],
                new int[1],
                new int[1],
                new int[1],
                new int[1]
            };

            HydraReelSet pSet = this.pListReelSets.At(0);

            stops[0][0] = 0;
            stops[1][0] = 176;
            stops[2][0] = 10;
            stops[3][0] = 156;
            stops[4][0] = 0;

            for (int i = 0; i < pSet.GetNumberOfReels(); i++)
            {
                // The reels are positioned first, and then the same stops are registered as the
                // set's cheat stops.
                pSet.GetReel(i).SetReelPosition(stops[i][0]);
            }

            pSet.CheatAllReels(stops);
            pSet.SetReelsToCheat();
        }

        private void DoResetAllGigCheats()
        {
            // ClearMults never reads its event argument, so passing null works.
            ClearMults(null);
        }

        private bool DoIsGigCurrentlyBeingPlayed()
        {
            int nBonusID = GetCurrentBonusID();
            // 501 is the free spin entry queued by DoAddGigBonusToQueue; 502 is also counted as a
            // gig in progress.
            return nBonusID == 501 || nBonusID == 502;
        }

        private bool DoAreThereAnyGigSpinsLeft()
        {
            return m_iNumberOfFreeSpins > 0;
        }

        /// <summary>
        /// During a gig, only the reel set at the head of the spinning queue is checked, and it
        /// counts only if it is active and a reel is spinning. The queue must hold at least one id
        /// at this point.
        /// </summary>
        protected override bool AreAnyReelsSpinning()
        {
            if (DoIsGigCurrentlyBeingPlayed())
            {
                int i = GetFirstSpinningGigReelSetId();
                HydraReelSet pSet = pListReelSets.At(i);
                return pSet.GetIsActive() && pSet.AnyReelIsSpinning();
            }

            return base.AreAnyReelsSpinning();
        }

        private int GetFirstSpinningGigReelSetId()
        {
            return pQueue_GigReelsetIdsSpinning.First();
        }

        /// <summary>
        /// After a pay during a gig, queues the 505 entry that is tied to the first gig reel set.
        /// </summary>
        private void DoGigAddPostPayBonuses(PhantomArrayList<BonusInformation> theQueue)
        {
            if (DoIsGigCurrentlyBeingPlayed())
            {
                DoAddDeactivateFirstGigReelsetBonusToQueue(theQueue);
            }
        }

        /// <summary>
        /// Queues entry 506 as a plain bonus with zero show and transition times.
        /// </summary>
        private void DoAddGigTransOutBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bonus = new BonusInformation();
            bonus.fTimeToShowTriggered = (0.0f);
            bonus.fTimeToTransitionOutOf = (0.0f);
            bonus.iUniqueID = 506;
            bonus.eTaskType = BonusRoundTasks.BONUS;
            AddBonusToQueue(bonus, theQueue);
        }

        /// <summary>
        /// Queues entry 505 as a plain bonus with zero show and transition times.
        /// </summary>
        private void DoAddDeactivateFirstGigReelsetBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            BonusInformation bonus = new BonusInformation();
            bonus.iUniqueID = 505;
            bonus.eTaskType = BonusRoundTasks.BONUS;
            bonus.fTimeToShowTriggered = (0.0f);
            bonus.fTimeToTransitionOutOf = (0.0f);
            AddBonusToQueue(bonus, theQueue);
        }
    }
}
