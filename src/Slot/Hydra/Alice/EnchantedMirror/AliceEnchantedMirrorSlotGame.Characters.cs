/*
 * Runs the characters' random bonuses as small state machines, each keyed by an integer state
 * field. An Init method picks the outcome from the math model or a cheat value, then queues fades,
 * sounds and animations on sprites at times it builds by adding up PlayOnce durations. Each Update
 * method returns early until that bonus's dummy timer sprite has emptied its action queue, then
 * runs one step and queues the timer for the next one. The Queen and the Mad Hatter wait for
 * button handlers, which record the pick and move the state forward. With insta spins all
 * durations are zero and most bonuses skip straight to their final state. The Clear methods hide
 * the sprites and reset the state to 0 for the next spin.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Alice.EnchantedMirror
{
    /// <summary>
    /// The random bonuses of the characters. During the spin (its reels spin on until the
    /// character is done, then stop one after another): the Cheshire Cat's wilds on random spots,
    /// Alice's full reel wilds and the caterpillar's multiplier (paid on the spin's wins, the
    /// caterpillar leaves before the payout). After the reels land, before the payout: the Queen of
    /// Hearts' cards (the picked card's suit turns wild) and the Mad Hatter's teacups (cakes raise
    /// the multiplier until the diamond or the white rabbit ends the picks and pays).
    /// </summary>
    public partial class AliceEnchantedMirrorSlotGame : HydraReelSlotGame
    {
        // the caterpillar's multiplier tiles' values, in the asset map's tile order
        private static readonly int[] CATERPILLAR_MULTIPLIERS = new int[] { 2, 3, 4, 5, 6, 7, 8, 9, 10, 15 };
        // the symbols each card suit turns wild (hearts, spades, clubs, diamonds)
        private static readonly int[] QUEEN_SUIT_SYMBOLS = new int[] { 9, 8, 10, 11 };
        /// <summary>
        /// Milliseconds to hold a finished step before the next one, and extra hold time after Mad
        /// Hatter prizes.
        /// </summary>
        private const float CHARACTER_STEP_TIME = 1000.0f;

        private float GetTileMapDuration(PhantomSprite pSprite)
        {
            // With insta spins every chained time collapses onto the same moment. Otherwise the
            // animation runs at 16 tiles per second, so 24 tiles give 1500 ms.
            return bInstaSpinsEnabled ? 0.0f : pSprite.GetNumberOfTiles() * 1000.0f / 16.0f;
        }

        // Plays a character's animation once at full fade from the given time; gives its length.
        private float PlayOnce(PhantomSprite pSprite, float fTime)
        {
            // Rewinding to tile 0 lets the same sprite replay from the start on every bonus.
            pSprite.SetCurrentTile(0);
            // A 1 ms fade from 0 to 1 shows the sprite almost at once, at the same time as its
            // animation starts.
            pSprite.QueueFade(fTime, 0.0f, 1.0f, 1.0f);
            pSprite.QueueStartAnimation(fTime);
            // Callers add this to fTime so that the next step is queued after this animation ends.
            return GetTileMapDuration(pSprite);
        }

        private void StopFirstReel()
        {
            // Stops reel 0 with no delay; the bonuses call this as their last step before the
            // reels land.
            GetCurrentlyActiveSet().StopReel(0, 0.0f);
        }

        /////////////////////////////////////////////////////////////////////////// CHESHIRE CAT
        protected void InitCheshireCatBonus()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            // A cheat value of 0 or more replaces the math model's wild count.
            int iWilds = iCheatForcedCheshireCatNumberOfWilds >= 0 ? iCheatForcedCheshireCatNumberOfWilds : (mathModel as AliceEnchantedMirrorMathModel).GetNumberOfCheshireWilds();

            // The placement loop only ever sets spots to true, so spots left from the last spin
            // must be cleared first.
            ClearCheshireCatWildLocations();
            // There are only 5 reels x 3 rows = 15 spots and the loop counts only new ones, so
            // without the cap a count above 15 would loop forever.
            for (int i = 0; i < Mathf.Min(iWilds, 15); )
            {
                // Reel 0 to 4 and row 1 to 3, because the integer Random.Range excludes its upper
                // bound.
                int iReel = Random.Range(0, 5);
                int iRow = Random.Range(1, 4);
                // A spot that was drawn before is drawn again and does not count, so iWilds
                // distinct spots end up marked.
                if (!bCheshireCatWildLocations[iReel][iRow])
                {
                    bCheshireCatWildLocations[iReel][iRow] = true;
                    i++;
                }
            }

            // With insta spins the spots are still chosen, so PlayCheshireCatShrugging still turns
            // them wild, but no animation is queued.
            if (bInstaSpinsEnabled)
            {
                iCheshireCatBonusState = 4;
                return;
            }

            StopStoryboardMusic(150.0f);
            assetMap_Common.pSample_CheshireCatMusic_LOOP.SetFadeIn(500.0f, 100, 2);
            pSprite_CheshireCatBackground.QueueFade(fTime, 0.0f, 1.0f, 500.0f);
            fTime += PlayOnce(pSprite_CheshireCatLickAndFly, fTime);
            // A zero-length action at the end of the entrance makes the timer complete only once
            // the lick-and-fly animation has finished.
            pSprite_CheshireCatDummyTimer.QueueDummyAction(fTime, 0.0f);
            iCheshireCatBonusState = 1;
        }

        /// <summary>
        /// After the cat's entrance its tail whips over every wild spot, then the reels stop.
        /// </summary>
        protected void UpdateCheshireCatBonus()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            // Each state runs only once its timer is empty, so every step waits for the one before
            // it.
            if (!pSprite_CheshireCatDummyTimer.ActionsComplete())
            {
                return;
            }

            switch (iCheshireCatBonusState)
            {
            case 1:
                pSprite_CheshireCatLickAndFly.QueueFade(fTime, 1.0f, 0.0f, 250.0f);
                for (int iReel = 0; iReel < 5; iReel++)
                {
                    for (int iRow = 1; iRow < 4; iRow++)
                    {
                        if (bCheshireCatWildLocations[iReel][iRow])
                        {
                            PhantomSprite pTail = pSprites_CheshireCatTailWhip[iReel][iRow];
                            // The tail sprite for each spot is moved onto that reel position's
                            // symbol in the set that is active now.
                            pTail.SetMidPosition(GetCurrentlyActiveSet().GetSymbolMidPosition(iReel, iRow));
                            pTail.QueuePlaySound(fTime, assetMap_Common.pSample_CheshireCatTailWild);
                            PlayOnce(pTail, fTime);
                            // Each tail fades out over 250 ms once its whip animation has ended.
                            pTail.QueueFade(fTime + GetTileMapDuration(pTail), 1.0f, 0.0f, 250.0f);
                        }
                    }
                }
                // The background stays up for one step time after the whips before state 2 clears
                // it.
                pSprite_CheshireCatDummyTimer.QueueDummyAction(fTime, CHARACTER_STEP_TIME);
                iCheshireCatBonusState = 2;
                break;
            case 2:
                pSprite_CheshireCatBackground.QueueFade(fTime, 1.0f, 0.0f, 500.0f);
                // State 4 then waits until all reels have landed, when PlayCheshireCatShrugging is
                // called.
                StopFirstReel();
                iCheshireCatBonusState = 4;
                break;
            }
        }

        /// <summary>
        /// All reels have landed: the cat shrugs and its wild spots that show no mirror turn wild.
        /// </summary>
        protected void PlayCheshireCatShrugging(float fTime)
        {
            HydraReelSet set = GetCurrentlyActiveSet();
            for (int iReel = 0; iReel < 5; iReel++)
            {
                for (int iRow = 1; iRow < 4; iRow++)
                {
                    // Spots that landed on a mirror symbol keep that symbol; only the other marked
                    // spots are set to type 0 and get the wild animation.
                    if (bCheshireCatWildLocations[iReel][iRow] && !SymbolIsMirror(set.GetHydraSymbolImage(iReel, iRow).GetIndex()))
                    {
                        set.SetSymbolType(iReel, iRow, 0);
                        PlayCheshireCatTheRestOfWildAnimation(fTime, iReel, iRow);
                    }
                }
            }

            if (!bInstaSpinsEnabled)
            {
                fTime += PlayOnce(pSprite_CheshireCatStanding, fTime);
                pSprite_CheshireCatStanding.QueueFade(fTime, 1.0f, 0.0f, 250.0f);
                assetMap_Common.pSample_CheshireCatMusicEnd.Play();
            }
            // Ambient music comes back even with insta spins, since the skipped intro never had
            // its storyboard music stopped.
            FadeInAmbientMusic(500.0f);
            // State 5 marks the cat as done for this spin until ClearCheshireCatWildGraphics sets
            // it back to 0.
            iCheshireCatBonusState = 5;
        }

        protected void PlayCheshireCatTheRestOfWildAnimation(float fTime, int iReel, int iRow)
        {
            PhantomSprite pWild = pSprites_CheshireCatWilds[iReel][iRow];
            // The wild sprite is moved onto the symbol it covers each time it plays.
            pWild.SetMidPosition(GetCurrentlyActiveSet().GetSymbolMidPosition(iReel, iRow));
            PlayOnce(pWild, fTime);
        }

        protected void ClearCheshireCatWildLocations()
        {
            for (int i = 0; i < 5; i++)
            {
                // Resets every row of the reel to false; all five reel arrays are cleared.
                System.Array.Clear(bCheshireCatWildLocations[i], 0, bCheshireCatWildLocations[i].Length);
            }
        }

        protected void ClearCheshireCatWildGraphics()
        {
            for (int i = 0; i < 5; i++)
            {
                for (int j = 0; j < pSprites_CheshireCatWilds[i].Length; j++)
                {
                    // The tail whip sprites are reset in the same pass, since they share the reel
                    // and row layout of the wilds.
                    pSprites_CheshireCatWilds[i][j].ClearActionsQueue();
                    pSprites_CheshireCatWilds[i][j].SetFadeLevel(0.0f);
                    pSprites_CheshireCatTailWhip[i][j].ClearActionsQueue();
                    pSprites_CheshireCatTailWhip[i][j].SetFadeLevel(0.0f);
                }
            }
            iCheshireCatBonusState = 0;
        }

        /////////////////////////////////////////////////////////////////////////// ALICE'S WILDS
        protected void InitAliceWildsBonus()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            bool[] bReels = (mathModel as AliceEnchantedMirrorMathModel).GetAliceReelBoolArray();
            // A cheat value above 0 replaces the math model's reels with the first N reels; for
            // example 2 gives reels 0 and 1.
            if (iCheatForcedAliceNumberOfFullReelWilds > 0)
            {
                for (int i = 0; i < 5; i++)
                {
                    bReels[i] = i < iCheatForcedAliceNumberOfFullReelWilds;
                }
            }

            // This resets both counters to 0, which must happen before the loop below counts the
            // chosen reels.
            ClearAliceWildLocations();
            for (int i = 0; i < 5; i++)
            {
                bAliceFullReelWildLocations[i] = bReels[i];
                if (bReels[i])
                {
                    iAliceNumberOfFullReelWilds++;
                    for (int iRow = 1; iRow < 4; iRow++)
                    {
                        // A full reel wild covers rows 1 to 3 of that reel.
                        bAliceWildLocations[i][iRow] = true;
                    }
                }
            }

            bAliceShouldStopSamples = false;
            if (bInstaSpinsEnabled)
            {
                // With insta spins every reel counts as already shown and state 6 skips the
                // one-by-one reveal.
                iAliceNumberOfFullReelWildsShown = iAliceNumberOfFullReelWilds;
                iAliceWildsBonusState = 6;
                return;
            }

            StopStoryboardMusic(150.0f);
            pSprites_AliceFeatureMusicController[0].QueueFade(fTime, 0.0f, 1.0f, 500.0f);
            // The music part loops from silence while its controller sprite fades in.
            assetMap_Common.pSamples_AliceFeatureMusicPart[0].SetVolume(0.0f);
            assetMap_Common.pSamples_AliceFeatureMusicPart[0].Loop();
            pSprite_AliceWildsBackground.QueueFade(fTime, 0.0f, 1.0f, 500.0f);
            fTime += PlayOnce(pSprite_AliceBonus, fTime);
            // The timer completes when Alice's entrance animation has ended.
            pSprite_AliceWildsDummyTimer.QueueDummyAction(fTime, 0.0f);
            iAliceWildsBonusState = 1;
        }

        /// <summary>
        /// Alice shows her full reel wilds one reel after another, then the reels stop.
        /// </summary>
        protected void UpdateAliceWildsBonus()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            // Only states 1 and 2 do work here; the other states wait for the reels or for the
            // clear.
            if (!pSprite_AliceWildsDummyTimer.ActionsComplete() || iAliceWildsBonusState < 1 || iAliceWildsBonusState > 2)
            {
                return;
            }

            if (iAliceWildsBonusState == 1)
            {
                // The white flash plays once, on leaving state 1.
                pSprite_WhiteFlash.QueueFade(fTime, 1.0f, 0.0f, 300.0f);
                iAliceWildsBonusState = 2;
            }

            int iShown = 0;
            for (int i = 0; i < 5; i++)
            {
                // This finds the selected reel whose rank among the selected reels equals the
                // number shown so far; with reels 1 and 3 selected and one shown, reel 1 has rank
                // 0 and is passed, and reel 3 has rank 1 and is shown.
                if (bAliceFullReelWildLocations[i] && iShown++ == iAliceNumberOfFullReelWildsShown)
                {
                    PhantomSprite pWild = pSprites_AliceFullReelWilds[i];
                    pWild.SetMidPosition(GetRectForReel(GetCurrentlyActiveSetID(), i).Center());
                    // The first, second and third reel get their own sound; the fourth and fifth
                    // reuse the third.
                    pWild.QueuePlaySound(fTime, assetMap_Common.pSamples_AliceWildLevel[Mathf.Min(iAliceNumberOfFullReelWildsShown, 2)]);
                    // The timer waits for this reel's animation, so one reel is shown each time
                    // the timer completes.
                    pSprite_AliceWildsDummyTimer.QueueDummyAction(fTime, PlayOnce(pWild, fTime));
                    iAliceNumberOfFullReelWildsShown++;
                    return;
                }
            }

            // Reached only once every selected reel has been shown, or at once when none were
            // selected.
            StopFirstReel();
            iAliceWildsBonusState = 6;
        }

        protected void PlayAliceBackgroundFadeOut(float fTime)
        {
            if (!bInstaSpinsEnabled)
            {
                pSprite_AliceWildsBackground.QueueFade(fTime, 1.0f, 0.0f, 500.0f);
                pSprites_AliceFeatureMusicController[0].QueueFade(fTime, 1.0f, 0.0f, 500.0f);
            }
            // The music part is stopped only when bAliceShouldStopSamples is set;
            // InitAliceWildsBonus clears it, so this depends on code elsewhere setting it.
            if (bAliceShouldStopSamples)
            {
                assetMap_Common.pSamples_AliceFeatureMusicPart[0].Stop();
            }
            FadeInAmbientMusic(500.0f);
        }

        protected void PlayAliceFading(float fTime)
        {
            if (!bInstaSpinsEnabled)
            {
                pSprite_AliceBonus.QueueFade(fTime, 1.0f, 0.0f, 500.0f);
                assetMap_Common.pSample_en_US_A_Spectacular.Play();
            }
        }

        protected void PlayAliceShrinking(float fTime)
        {
            if (!bInstaSpinsEnabled)
            {
                // Alice fades out over 100 ms while her exit animation starts at the shrinking
                // start point, and the exit then fades out over 250 ms.
                pSprite_AliceBonus.QueueFade(fTime, 1.0f, 0.0f, 100.0f);
                pSprite_AliceExit.SetMidPosition(cl_AliceCommon.GetMidPoint(AliceCommonSlotEnums.COORDS_AliceShrinkingStartPoint));
                fTime += PlayOnce(pSprite_AliceExit, fTime);
                pSprite_AliceExit.QueueFade(fTime, 1.0f, 0.0f, 250.0f);
            }
        }

        protected void SlowDownReel(int iReel)
        {
            HydraSlotReel reel = GetCurrentlyActiveSet().GetReel(iReel);
            // The reel gets the time its slowdown started and is asked to stop after its own
            // slowdown duration.
            reel.fReelSlowDownStartTime = PhantomUtil.PhantomGetTimeMS();
            reel.bDoingReelSlowDown = true;
            GetCurrentlyActiveSet().StopReel(iReel, reel.fReelSlowDownDuration);
        }

        protected void ClearAliceWildLocations()
        {
            // Both counters go back to 0, because InitAliceWildsBonus counts up from them.
            iAliceNumberOfFullReelWilds = 0;
            iAliceNumberOfFullReelWildsShown = 0;
            for (int i = 0; i < 5; i++)
            {
                bAliceFullReelWildLocations[i] = false;
                System.Array.Clear(bAliceWildLocations[i], 0, bAliceWildLocations[i].Length);
            }
        }

        protected void ClearAliceWildGraphics()
        {
            for (int i = 0; i < pSprites_AliceFullReelWilds.Length; i++)
            {
                pSprites_AliceFullReelWilds[i].ClearActionsQueue();
                pSprites_AliceFullReelWilds[i].SetFadeLevel(0.0f);
                // Rewinding the full reel wild sprites keeps a later reveal from starting
                // mid-animation.
                pSprites_AliceFullReelWilds[i].SetCurrentTile(0);
            }
            pSprite_AliceBonus.SetFadeLevel(0.0f);
            pSprite_AliceExit.SetFadeLevel(0.0f);
            iAliceWildsBonusState = 0;
        }

        /////////////////////////////////////////////////////////////////////////// CATERPILLAR
        protected void InitCaterpillarBonus()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            // A cheat value of 0 or more replaces the math model's pick; the value is a tile
            // index, not the multiplier itself.
            int iTile = iCheatForcedCaterpillarMultiplier >= 0 ? iCheatForcedCaterpillarMultiplier : (mathModel as AliceEnchantedMirrorMathModel).GetCaterpillarMultiplier();
            // The tile is clamped to a valid index, so out-of-range values use the first or last
            // multiplier.
            iTile = Mathf.Clamp(iTile, 0, AliceCommonSlotEnums.CATERPILLAR_MULTI_TILE_COUNT - 1);
            // The tile index maps to the multiplier in the same order as the tiles: tile 0 gives
            // x2, tile 3 gives x5 and tile 9 gives x15.
            iCaterpillarMultiplierValue = CATERPILLAR_MULTIPLIERS[iTile];
            // The multiplier sprite shows the matching tile, already set before it fades in at
            // state 2.
            pSprite_CaterpillarMultiplier.SetCurrentTile(iTile);

            if (bInstaSpinsEnabled)
            {
                // With insta spins the value is chosen but no steps play; state 4 waits for the
                // reels.
                iCaterpillarBonusState = 4;
                return;
            }

            StopStoryboardMusic(150.0f);
            assetMap_Common.pSample_CaterpillarMusic.SetFadeIn(500.0f, 100, 2);
            pSprite_CaterpillarBackground.QueueFade(fTime, 0.0f, 1.0f, 500.0f);
            fTime += PlayOnce(pSprite_CaterpillarWalk, fTime);
            // The timer completes when the walk-in has ended.
            pSprite_CaterpillarDummyTimer.QueueDummyAction(fTime, 0.0f);
            iCaterpillarBonusState = 1;
        }

        /// <summary>
        /// The caterpillar walks in, blows its smoke and shows its multiplier; then the reels stop.
        /// </summary>
        protected void UpdateCaterpillarBonus()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            if (!pSprite_CaterpillarDummyTimer.ActionsComplete())
            {
                return;
            }

            switch (iCaterpillarBonusState)
            {
            case 1:
                assetMap_Common.pSample_CaterpillarInhaleExhale.Play();
                // The timer waits for the whole smoke animation before state 2 reveals the
                // multiplier.
                pSprite_CaterpillarDummyTimer.QueueDummyAction(fTime, PlayOnce(pSprite_CaterpillarSmoke, fTime));
                iCaterpillarBonusState = 2;
                break;
            case 2:
                pSprite_CaterpillarSmoke.QueueFade(fTime, 1.0f, 0.0f, 250.0f);
                pSprite_CaterpillarMultiplier.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
                pSprite_CaterpillarMultiplier.QueuePlaySound(fTime, assetMap_Common.pSample_CaterpillarMultiplier);
                // The multiplier stays on screen for one step time before the reels are stopped.
                pSprite_CaterpillarDummyTimer.QueueDummyAction(fTime, CHARACTER_STEP_TIME);
                iCaterpillarBonusState = 3;
                break;
            case 3:
                pSprite_CaterpillarBackground.QueueFade(fTime, 1.0f, 0.0f, 500.0f);
                // State 4 marks the caterpillar as done while the reels land.
                StopFirstReel();
                iCaterpillarBonusState = 4;
                break;
            }
        }

        protected void AddCaterpillarEndBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            AddBonusToQueue(GetBonus(BONUS_CATERPILLAR_END), theQueue);
        }

        /// <summary>
        /// This is queued as a separate bonus after the reels land, so the caterpillar leaves
        /// before the payout.
        /// </summary>
        protected void InitCaterpillarEndBonus()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            // With insta spins nothing is queued, so the empty timer lets
            // UpdateCaterpillarEndBonus go on to the payout at once.
            if (bInstaSpinsEnabled)
            {
                return;
            }

            pSprite_CaterpillarWalk.QueueFade(fTime, 1.0f, 0.0f, 250.0f);
            // The walk sprite fades while the exit plays; fTime moves to the end of the exit so
            // that the stinger and fade follow it.
            fTime += PlayOnce(pSprite_CaterpillarExit, fTime);
            pSprite_CaterpillarExit.QueuePlaySound(fTime, assetMap_Common.pSample_CaterpillarDisappearsStinger);
            pSprite_CaterpillarExit.QueueFade(fTime, 1.0f, 0.0f, 250.0f);
            assetMap_Common.pSample_CaterpillarMusic.SetFadeOut(500.0f, 0, 2);
            // The extra 250 ms waits for the exit fade to finish before the payout check.
            pSprite_CaterpillarDummyTimer.QueueDummyAction(fTime, 250.0f);
        }

        protected void UpdateCaterpillarEndBonus()
        {
            if (pSprite_CaterpillarDummyTimer.ActionsComplete())
            {
                FadeInAmbientMusic(500.0f);
                // This runs on every update once the timer is empty, so it depends on the bonus
                // flow leaving this bonus after the payout check.
                CheckPayoutStatus();
            }
        }

        protected void ClearCaterpillarMultipliers()
        {
            // 1 is the neutral multiplier used when the caterpillar did not appear.
            iCaterpillarMultiplierValue = 1;
        }

        protected void ClearCaterpillarGraphics()
        {
            pSprite_CaterpillarMultiplier.ClearActionsQueue();
            pSprite_CaterpillarMultiplier.SetFadeLevel(0.0f);
            pSprite_CaterpillarWalk.SetFadeLevel(0.0f);
            iCaterpillarBonusState = 0;
        }

        /////////////////////////////////////////////////////////////////////////// QUEEN OF HEARTS
        protected void AddQueenBonusToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            AddBonusToQueue(GetBonus(BONUS_QUEEN), theQueue);
        }

        protected void InitQueenBonus()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            bDoingRandomBonus = true;
            // -1 means no card has been picked and no suit chosen yet.
            iQueenPickedCard = -1;
            iQueenWildSuit = -1;
            palQueenCardSuits = (mathModel as AliceEnchantedMirrorMathModel).GetCardSuitValues();
            // This makes the first step of state 1 open the buttons; a random pick under insta
            // spins comes only on a later update.
            bQueenJustEnteredWaitForPick = true;

            for (int i = 0; i < pButtons_QueenSoldiers.Length; i++)
            {
                pButtons_QueenSoldiers[i].SetEnabled(true);
                // The cheat labels show each card's suit before the player picks.
                pSprites_CHEATQueenCardsRevealFlagFont[i].SetText(SuitName(palQueenCardSuits.At(i)));
            }

            // With insta spins no timer is queued, so state 1 runs on the next update.
            if (!bInstaSpinsEnabled)
            {
                StopStoryboardMusic(150.0f);
                assetMap_Common.pSample_QueenOfHeartsMusic_LOOP.SetFadeIn(500.0f, 100, 2);
                pSprite_QueenBackground.QueueFade(fTime, 0.0f, 1.0f, 500.0f);
                fTime += PlayOnce(pSprite_QueenWalk, fTime);
                for (int i = 0; i < pSprites_QueenCardsWalk.Length; i++)
                {
                    // The cards march in only after the Queen's walk has ended, at the fTime moved
                    // forward above.
                    pSprites_QueenCardsWalk[i].QueuePlaySound(fTime, assetMap_Common.pSample_QueenTroopsMarchInSHORT);
                    PlayOnce(pSprites_QueenCardsWalk[i], fTime);
                }
                pSprite_QueenPickACard.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
                pSprite_QueenPickACard.QueuePlaySound(fTime, assetMap_Common.pSample_en_US_Q_PickACardAndOffWItsHead_MM);
                // The timer completes when the Queen has finished walking in.
                pSprite_QueenDummyTimer.QueueDummyAction(fTime, 0.0f);
            }
            iQueenBonusState = 1;
        }

        /// <summary>
        /// The player picks one of four cards; its suit's symbols on the reels turn wild.
        /// </summary>
        protected void UpdateQueenBonus()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            if (!pSprite_QueenDummyTimer.ActionsComplete())
            {
                return;
            }

            switch (iQueenBonusState)
            {
            case 1:
                // The first pass opens the buttons and stays in state 1; the pick then comes from
                // HandleQueenSoldierPicked, or from a random card under insta spins.
                if (bQueenJustEnteredWaitForPick)
                {
                    pButtonPalette_QueenSoldiers.SetActive(true);
                    bQueenJustEnteredWaitForPick = false;
                }
                else if (bInstaSpinsEnabled)
                {
                    ButtonEvent be = new ButtonEvent();
                    // Any card from 0 to Length-1, since the integer Random.Range excludes its
                    // upper bound.
                    be.eventID = Random.Range(0, pButtons_QueenSoldiers.Length);
                    HandleQueenSoldierPicked(be);
                }
                break;
            case 2:
                // The wild reveal's voice length moves fTime forward, so the step time starts when
                // the voice ends.
                fTime += PlayQueenSuitTurnsWild(fTime);
                if (!bInstaSpinsEnabled)
                {
                    pSprite_QueenDummyTimer.QueueDummyAction(fTime, CHARACTER_STEP_TIME);
                }
                iQueenBonusState = 3;
                break;
            case 3:
                if (!bInstaSpinsEnabled)
                {
                    pSprite_QueenBackground.QueueFade(fTime, 1.0f, 0.0f, 500.0f);
                    pSprite_QueenWalk.QueueFade(fTime, 1.0f, 0.0f, 500.0f);
                    pSprite_QueenPickACard.QueueFade(fTime, 1.0f, 0.0f, 500.0f);
                    for (int i = 0; i < 4; i++)
                    {
                        pSprites_QueenCardsWalk[i].QueueFade(fTime, 1.0f, 0.0f, 500.0f);
                        pSprites_QueenCardsRevealFlag[i].QueueFade(fTime, 1.0f, 0.0f, 500.0f);
                        pSprites_QueenCardsRevealGrey[i].QueueFade(fTime, 1.0f, 0.0f, 500.0f);
                        pSprites_QueenCardsRevealFlagFont[i].QueueFade(fTime, 1.0f, 0.0f, 500.0f);
                        pSprites_QueenCardsRevealGreyFont[i].QueueFade(fTime, 1.0f, 0.0f, 500.0f);
                    }
                    assetMap_Common.pSample_QueenOfHeartsMusic_LOOP.SetFadeOut(500.0f, 0, 2);
                }
                FadeInAmbientMusic(500.0f);
                iQueenBonusState = 4;
                // The payout check comes after state 4, so the payout sees the Queen as done and
                // the suit symbols already wild.
                CheckPayoutStatus();
                break;
            }
        }

        protected void HandleQueenSoldierPicked(ButtonEvent be)
        {
            // Only one pick counts: outside state 1, or once a card is set, the event is ignored.
            if (iQueenBonusState != 1 || iQueenPickedCard >= 0)
            {
                return;
            }

            // The button's event ID is the card index 0 to 3, used to look up that card's suit.
            iQueenPickedCard = be.eventID;
            iQueenWildSuit = palQueenCardSuits.At(iQueenPickedCard);
            pButtonPalette_QueenSoldiers.SetActive(false);
            for (int i = 0; i < pButtons_QueenSoldiers.Length; i++)
            {
                pButtons_QueenSoldiers[i].SetEnabled(false);
            }
            // The next update after the timer completes plays the reveal.
            iQueenBonusState = 2;
        }

        /// <summary>
        /// The picked card shows its suit, the others turn grey; every symbol of the suit on the
        /// reels becomes wild under a crown.
        /// </summary>
        private float PlayQueenSuitTurnsWild(float fTime)
        {
            // Always the main reel set, not whichever set is active.
            HydraReelSet set = pListReelSets.At((int)AliceCommon.ReelSets.MAIN);
            // The suit value indexes the symbol table; for example suit 2 turns symbol 10 wild.
            int iSymbol = QUEEN_SUIT_SYMBOLS[iQueenWildSuit];
            int iWilds = 0;
            // Rows 1 to 3 are checked on every reel of the set, as in the other bonuses.
            for (int iReel = 0; iReel < set.GetNumberOfReels(); iReel++)
            {
                for (int iRow = 1; iRow < 4; iRow++)
                {
                    HydraSymbol symbol = set.GetHydraSymbolImage(iReel, iRow);
                    if (symbol.GetIndex() == iSymbol)
                    {
                        // The symbol keeps its picture but behaves as wild; a crown fades in over
                        // it.
                        symbol.SetWildBehavior(true, true);
                        pSprites_QueenWild[iReel][iRow].SetMidPosition(set.GetSymbolMidPosition(iReel, iRow));
                        pSprites_QueenWild[iReel][iRow].QueueFade(fTime, 0.0f, 1.0f, 250.0f);
                        iWilds++;
                    }
                }
            }

            for (int i = 0; i < 4; i++)
            {
                // The picked card uses the flag sprites and the others use the grey ones.
                PhantomSprite pFont = i == iQueenPickedCard ? pSprites_QueenCardsRevealFlagFont[i] : pSprites_QueenCardsRevealGreyFont[i];
                pFont.SetText(SuitName(palQueenCardSuits.At(i)));
                pFont.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
                PlayOnce(i == iQueenPickedCard ? pSprites_QueenCardsRevealFlag[i] : pSprites_QueenCardsRevealGrey[i], fTime);
            }
            // The picked card's label then shows the suit and the wild count, for example "CLUBS
            // 3".
            pSprites_QueenCardsRevealFlagFont[iQueenPickedCard].SetText(SuitName(iQueenWildSuit) + " " + iWilds);

            if (bInstaSpinsEnabled)
            {
                return 0.0f;
            }
            assetMap_Common.pSamples_en_US_Q_AreNowWild[iQueenWildSuit].Play();
            // The length of the suit's voice line is the time the next step waits.
            return assetMap_Common.pSamples_en_US_Q_AreNowWild[iQueenWildSuit].GetSampleLength();
        }

        private static string SuitName(int iSuit)
        {
            switch (iSuit)
            {
            case AliceCommonSlotEnums.QUEEN_CARD_TYPE_HEART:
                return "HEARTS";
            case AliceCommonSlotEnums.QUEEN_CARD_TYPE_SPADE:
                return "SPADES";
            case AliceCommonSlotEnums.QUEEN_CARD_TYPE_CLUB:
                return "CLUBS";
            default:
                // Any value that is not hearts, spades or clubs shows as diamonds.
                return "DIAMONDS";
            }
        }

        protected void ClearQueenWildsGraphics()
        {
            for (int i = 0; i < pSprites_QueenWild.Length; i++)
            {
                for (int j = 0; j < pSprites_QueenWild[i].Length; j++)
                {
                    pSprites_QueenWild[i][j].ClearActionsQueue();
                    pSprites_QueenWild[i][j].SetFadeLevel(0.0f);
                }
            }
            // State 0 lets the next Queen bonus start again from InitQueenBonus.
            iQueenBonusState = 0;
        }

        /////////////////////////////////////////////////////////////////////////// MAD HATTER
        protected int GetMadHatterCoordIndexForTeacup(int k) { return AliceCommonSlotEnums.COORDS_Teacup1 + k; }
        protected int GetMadHatterCoordIndexForPrize(int k) { return AliceCommonSlotEnums.COORDS_CakeGrey_01 + k; }
        protected int GetMadHatterCoordIndexForRabbit(int k) { return AliceCommonSlotEnums.COORDS_HatterBonusRabbit_01 + k; }
        // the multiplier sprites are 3x, 5x, 10x; their places are listed 10x first
        protected int GetMadHatterCoordIndexForMultiplier(int k) { return AliceCommonSlotEnums.COORDS_HatterMultiplier_3x - k; }

        /// <summary>
        /// The math model's prize list gives each teacup its prize: cakes, diamonds and the white
        /// rabbit, whose cup the bonus remembers.
        /// </summary>
        protected void SetupMadHatterPrizeValues()
        {
            // Only the first iMadHatterPrizes.Length entries are used; if several are rabbits, the
            // last one is remembered.
            PhantomArrayList<int> prizes = (mathModel as AliceEnchantedMirrorMathModel).GetHatterPrizeList();
            // The cake count starts at 0 because HandleMadHatterTeacupPicked counts up from it.
            iMadHatterNumberOfCakes = 0;
            for (int k = 0; k < iMadHatterPrizes.Length; k++)
            {
                iMadHatterPrizes[k] = prizes.At(k);
                if (iMadHatterPrizes[k] == AliceCommonSlotEnums.MH_PRIZE_RABBIT)
                {
                    iMadHatterStoredWhiteRabbitLocation = k;
                }
            }
        }

        protected void SetupMadHatterGraphics()
        {
            for (int k = 0; k < AliceCommonSlotEnums.MH_NUM_OF_TEA_CUPS; k++)
            {
                pSprites_MadHatterCups[k].SetFadeLevel(0.0f);
                pSprites_MadHatterPrizesGrey[k].SetFadeLevel(0.0f);
                pSprites_MadHatterRabbits[k].SetFadeLevel(0.0f);
                pSprites_MadHatterDiamonds[k].SetFadeLevel(0.0f);
                pSprites_MadHatterPrizeFont[k].SetFadeLevel(0.0f);
                pSprites_MadHatterKeepPicking[k].SetFadeLevel(0.0f);
                // The cheat view dims cupcake cups to 0.3 so that the cups that end the picks
                // stand out.
                pSprites_CHEATMadHatterPrizes[k].SetFadeLevel(iMadHatterPrizes[k] == AliceCommonSlotEnums.MH_PRIZE_CUPCAKE ? 0.3f : 1.0f);
            }
            for (int k = 0; k < pSprites_MadHatterCakes.Length; k++)
            {
                pSprites_MadHatterCakes[k].SetFadeLevel(0.0f);
            }
            for (int k = 0; k < pSprites_MadHatterMultipliers.Length; k++)
            {
                pSprites_MadHatterMultipliers[k].SetFadeLevel(0.0f);
            }
        }

        protected void HandleMadHatterTeacupPicked(ButtonEvent be)
        {
            int k = be.eventID;
            // Picks are taken only for a valid cup that is still enabled, and only in states 2 and
            // 4, the states that wait for a pick.
            if (k < 0 || k >= pButtons_MadHatterTeacups.Length || !pButtons_MadHatterTeacups[k].GetEnabled() || (iMadHatterBonusState != 2 && iMadHatterBonusState != 4))
            {
                return;
            }

            // The cup is disabled so that the same cup cannot be picked twice.
            pButtons_MadHatterTeacups[k].SetEnabled(false);
            iMadHatterTeacupPickedID = k;
            iMadHatterPickedPrizeType = iMadHatterPrizes[k];
            iMadHatterNumberOfTeacupsPicked++;

            if (iMadHatterPickedPrizeType == AliceCommonSlotEnums.MH_PRIZE_CUPCAKE)
            {
                iMadHatterNumberOfCakes++;
                // The thresholds are checked from the highest down, so the largest multiplier
                // reached wins; a count that reaches the 5x threshold but not the 10x one sets 5x.
                if (iMadHatterNumberOfCakes >= AliceCommonSlotEnums.MH_NUM_OF_CAKES_TO_GIVE_10x)
                {
                    iMadHatterMultiplierValue = AliceCommonSlotEnums.MH_MULTI_10x;
                }
                else if (iMadHatterNumberOfCakes >= AliceCommonSlotEnums.MH_NUM_OF_CAKES_TO_GIVE_5x)
                {
                    iMadHatterMultiplierValue = AliceCommonSlotEnums.MH_MULTI_5x;
                }
                else if (iMadHatterNumberOfCakes >= AliceCommonSlotEnums.MH_NUM_OF_CAKES_TO_GIVE_3x)
                {
                    iMadHatterMultiplierValue = AliceCommonSlotEnums.MH_MULTI_3x;
                }
            }
            else
            {
                // the diamond or the rabbit ends the picks: its pay times the cakes' multiplier
                AliceEnchantedMirrorMathModel math = mathModel as AliceEnchantedMirrorMathModel;
                int iPay = iMadHatterPickedPrizeType == AliceCommonSlotEnums.MH_PRIZE_RABBIT ? math.GetRabbitPay() : math.GetDiamondPay();
                // The product is built as a long so it cannot overflow an int; a pay of 50 with a
                // 10x multiplier and 25 per line gives 12500.
                m_i64BonusWinAmount = (long)iPay * iMadHatterMultiplierValue * m_iBetPerLine;
                // Every cup is switched off, so no pick is taken after the one that ended the
                // bonus.
                pButtonPalette_MadHatterTeacups.SetActive(false);
                for (int i = 0; i < pButtons_MadHatterTeacups.Length; i++)
                {
                    pButtons_MadHatterTeacups[i].SetEnabled(false);
                }
            }

            if (!bInstaSpinsEnabled)
            {
                assetMap_Common.pSample_MadHatterTouchItem.Play();
            }
            // State 3 hands control back to the bonus flow to play this pick's result.
            iMadHatterBonusState = 3;
        }

        protected float PlayMadHatterIntro(float fTime)
        {
            float fStart = fTime;
            assetMap_Common.pSample_MadHatterAppears.Play();
            pSprite_MadHatterBackground.QueueFade(fTime, 0.0f, 1.0f, 500.0f);
            pSprite_MadHatterTable.QueueFade(fTime, 0.0f, 1.0f, 500.0f);
            // fTime moves to the end of the intro, where the blinking Hatter and the cups take
            // over.
            fTime += PlayOnce(pSprite_MadHatterIntro, fTime);
            pSprite_MadHatterIntro.QueueFade(fTime, 1.0f, 0.0f, 100.0f);
            pSprite_MadHatterBlinks.QueueFade(fTime, 0.0f, 1.0f, 100.0f);
            for (int k = 0; k < AliceCommonSlotEnums.MH_NUM_OF_TEA_CUPS; k++)
            {
                pSprites_MadHatterCups[k].QueueFade(fTime, 0.0f, 1.0f, 250.0f);
            }
            // The elapsed intro time plus the 250 ms cup fade-in is what the caller waits.
            return fTime - fStart + 250.0f;
        }

        protected float PlayPickATeacupAnimAndVoice(float fTime)
        {
            if (bInstaSpinsEnabled)
            {
                return 0.0f;
            }

            PhantomSample pVoice = iMadHatterNumberOfTeacupsPicked == 0 ? assetMap_Common.pSample_en_US_MH_PickATeacup : assetMap_Common.pSample_en_US_MH_PickAgain;
            pSprite_MadHatterPickATeacup.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
            pSprite_MadHatterArmOut.QueueFade(fTime, 0.0f, 1.0f, 100.0f);
            // The arm goes back after one step time while the prompt stays up.
            pSprite_MadHatterArmOut.QueueFade(fTime + CHARACTER_STEP_TIME, 1.0f, 0.0f, 100.0f);
            pSprite_MadHatterVoiceTimer.QueuePlaySound(fTime, pVoice);
            // the prompt comes again after a while without a pick
            return pVoice.GetSampleLength() + 8000.0f;
        }

        protected float PlayMadHatterTeacupExplosion(float fTime)
        {
            int k = iMadHatterTeacupPickedID;
            if (bInstaSpinsEnabled)
            {
                // With insta spins the cup just vanishes and no effect plays.
                pSprites_MadHatterCups[k].SetFadeLevel(0.0f);
                return 0.0f;
            }

            pSprite_MadHatterPickATeacup.QueueFade(fTime, 1.0f, 0.0f, 250.0f);
            pSprites_MadHatterCups[k].QueueFade(fTime, 1.0f, 0.0f, 100.0f);
            // The disappear effect plays at the cup, and its length is the time the caller waits.
            float fDuration = PlayOnce(pSprites_MadHatterCupDisappearFX[k], fTime);
            pSprites_MadHatterCupDisappearFX[k].QueueFade(fTime + fDuration, 1.0f, 0.0f, 100.0f);
            return fDuration;
        }

        /// <summary>
        /// The found cake flies from its cup to the table; every third, fifth and seventh cake
        /// lights the multiplier it gives.
        /// </summary>
        protected float PlayMadHatterCakeFlying(float fTime)
        {
            // The cake count is already raised by the pick, so the first cake uses index 0; the
            // clamp keeps extra cakes on the last sprite.
            int iCake = Mathf.Clamp(iMadHatterNumberOfCakes - 1, 0, AliceCommonSlotEnums.MH_NUM_OF_CAKES - 1);
            PhantomSprite pCake = pSprites_MadHatterCakes[iCake];
            PhantomPoint pptStart = cl_AliceCommon.GetMidPoint(GetMadHatterCoordIndexForTeacup(iMadHatterTeacupPickedID));
            PhantomPoint pptEnd = cl_AliceCommon.GetMidPoint(AliceCommonSlotEnums.COORDS_Cake1End + iCake);
            pCake.SetMidPosition(pptStart);
            pCake.QueueFade(fTime, 0.0f, 1.0f, 100.0f);
            // The cake flies from the picked cup to its table place in 500 ms, which is also the
            // time returned.
            pCake.QueueMove(fTime, pptStart, pptEnd, 500.0f);
            pSprites_MadHatterKeepPicking[iMadHatterTeacupPickedID].QueueFade(fTime, 0.0f, 1.0f, 250.0f);

            // Maps the multiplier to its sprite index, 3x to 0, 5x to 1 and 10x to 2; -1 means no
            // multiplier yet.
            int iMulti = iMadHatterMultiplierValue == AliceCommonSlotEnums.MH_MULTI_10x ? 2 : iMadHatterMultiplierValue == AliceCommonSlotEnums.MH_MULTI_5x ? 1 : iMadHatterMultiplierValue == AliceCommonSlotEnums.MH_MULTI_3x ? 0 : -1;
            // A multiplier is revealed only while its sprite is still hidden, so cakes that keep
            // the same multiplier do not replay it; the reveal waits 500 ms, until the cake lands.
            if (iMulti >= 0 && pSprites_MadHatterMultipliers[iMulti].GetFadeLevel() == 0.0f)
            {
                pSprites_MadHatterMultipliers[iMulti].QueuePlaySound(fTime + 500.0f, assetMap_Common.pSample_MadHatterMultiplierReveal);
                PlayOnce(pSprites_MadHatterMultipliers[iMulti], fTime + 500.0f);
            }
            return 500.0f;
        }

        protected float PlayMadHatterRandomPraise(float fTime)
        {
            // The clapping lasts exactly as long as the praise line, and that length is returned.
            PhantomSample pPraise = assetMap_Common.pSamples_en_US_MH_Praise[rwor_MadHatterPraise.GetNextIndex()];
            pSprite_MadHatterClapping.QueueFade(fTime, 0.0f, 1.0f, 100.0f);
            pSprite_MadHatterClapping.QueuePlaySound(fTime, pPraise);
            pSprite_MadHatterClapping.QueueFade(fTime + pPraise.GetSampleLength(), 1.0f, 0.0f, 100.0f);
            return pPraise.GetSampleLength();
        }

        private float PlayMadHatterPrizeAppear(float fTime, PhantomSprite pPrize, PhantomSample pSample)
        {
            int k = iMadHatterTeacupPickedID;
            // The win text is set even with insta spins, so the amount still shows on the cup.
            pSprites_MadHatterPrizeFont[k].SetText(HydraUtil.GetMoneyStringFromPennies(m_i64BonusWinAmount, false, false, true, 1));
            if (bInstaSpinsEnabled)
            {
                return 0.0f;
            }
            pSprite_MadHatterCoversFace.QueueFade(fTime, 0.0f, 1.0f, 100.0f);
            pPrize.QueuePlaySound(fTime, pSample);
            float fDuration = PlayOnce(pPrize, fTime);
            // The amount fades in once the prize animation ends; the caller waits that long plus
            // one step time.
            pSprites_MadHatterPrizeFont[k].QueueFade(fTime + fDuration, 0.0f, 1.0f, 250.0f);
            return fDuration + CHARACTER_STEP_TIME;
        }

        protected float PlayMadHatterDiamondAppear(float fTime)
        {
            return PlayMadHatterPrizeAppear(fTime, pSprites_MadHatterDiamonds[iMadHatterTeacupPickedID], assetMap_Common.pSample_MadHatterKeySparkle);
        }

        protected float PlayMadHatterRabbitAppear(float fTime)
        {
            // The rabbit is moved to the place for the picked cup before it plays.
            pSprites_MadHatterRabbits[iMadHatterTeacupPickedID].SetMidPosition(cl_AliceCommon.GetMidPoint(GetMadHatterCoordIndexForRabbit(iMadHatterTeacupPickedID)));
            return PlayMadHatterPrizeAppear(fTime, pSprites_MadHatterRabbits[iMadHatterTeacupPickedID], assetMap_Common.pSample_en_US_MH_NowLookAtThatYouFoundTheWhiteRabbit);
        }

        /// <summary>
        /// The cups not picked open and show their prizes in grey.
        /// </summary>
        protected float PlayMadHatterGreyPrizesAppear(float fTime)
        {
            for (int k = 0; k < AliceCommonSlotEnums.MH_NUM_OF_TEA_CUPS; k++)
            {
                // Cups still enabled were never picked; cups other than the last pick that are
                // still visible are covered too, and both kinds turn into grey prizes.
                if (pButtons_MadHatterTeacups[k].GetEnabled() || (k != iMadHatterTeacupPickedID && pSprites_MadHatterCups[k].GetFadeLevel() > 0.0f))
                {
                    pSprites_MadHatterCups[k].QueueFade(fTime, 1.0f, 0.0f, 250.0f);
                    pSprites_MadHatterPrizesGrey[k].QueueFade(fTime, 0.0f, 1.0f, 250.0f);
                }
            }
            // Two seconds in all, one step time plus 1000 ms, so the grey prizes can be seen.
            return CHARACTER_STEP_TIME + 1000.0f;
        }

        protected float PlayMadHatterEverythingFades(float fTime)
        {
            pSprite_MadHatterBackground.QueueFade(fTime, 1.0f, 0.0f, 500.0f);
            pSprite_MadHatterTable.QueueFade(fTime, 1.0f, 0.0f, 500.0f);
            pSprite_MadHatterBlinks.QueueFade(fTime, 1.0f, 0.0f, 500.0f);
            pSprite_MadHatterCoversFace.QueueFade(fTime, 1.0f, 0.0f, 500.0f);
            for (int k = 0; k < AliceCommonSlotEnums.MH_NUM_OF_TEA_CUPS; k++)
            {
                pSprites_MadHatterCups[k].QueueFade(fTime, 0.0f, 500.0f);
                pSprites_MadHatterPrizesGrey[k].QueueFade(fTime, 0.0f, 500.0f);
                pSprites_MadHatterRabbits[k].QueueFade(fTime, 0.0f, 500.0f);
                pSprites_MadHatterDiamonds[k].QueueFade(fTime, 0.0f, 500.0f);
                pSprites_MadHatterPrizeFont[k].QueueFade(fTime, 0.0f, 500.0f);
                pSprites_MadHatterKeepPicking[k].QueueFade(fTime, 0.0f, 500.0f);
            }
            for (int k = 0; k < pSprites_MadHatterCakes.Length; k++)
            {
                pSprites_MadHatterCakes[k].QueueFade(fTime, 0.0f, 500.0f);
            }
            for (int k = 0; k < pSprites_MadHatterMultipliers.Length; k++)
            {
                pSprites_MadHatterMultipliers[k].QueueFade(fTime, 0.0f, 500.0f);
            }
            // Ambient music returns together with the fade, and the 500 ms returned matches the
            // fade time.
            FadeInAmbientMusic(500.0f);
            return 500.0f;
        }
    }
}
