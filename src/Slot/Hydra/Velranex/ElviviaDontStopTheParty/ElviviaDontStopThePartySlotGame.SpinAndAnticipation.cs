/*
 * Per-spin presentation for a five-reel slot, as one part of a partial game class. InitCoords,
 * InitCelebrations and InitPaycharts build the reel rectangles, the per-gig help-page highlight
 * tables, the celebration manager and the paychart pages. Each reel landing goes through
 * HandleReelLandedEvent, which counts bonus and gig symbols to choose anticipation, landing
 * animations and the delay before the next reel stops. After the spin, SetupPostSpinVariables and
 * AddPrePayBonusRoundsToQueue use the same counts to schedule the pink bunny and to queue the
 * bonus rounds. Timing rests on absolute millisecond times from PhantomGetTimeMS passed to queued
 * sprite actions, and UpdateGameObjects ticks every sprite involved once per frame.
 */
using System;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.ElviviaDontStopTheParty
{
    public partial class ElviviaDontStopThePartySlotGame : HydraReelSlotGame
    {
        /// ---------- Rect Initialization ---------- ///
        protected override void InitCoords()
        {
            // The base coordinates are set up first, and everything below reads rectangles from
            // the same CoordLoader by fixed index.
            base.InitCoords();
            CoordLoader pCoords = pAssetMap_PB.pCoords;

            // Reels
            pRects_Reels = new PhantomRect[pAssetMap_PB.pPaylines.GetPaylineShapes()[0].Length];
            // The array length comes from the first payline shape, but five slots are written
            // below, so a shape shorter than five entries would throw IndexOutOfRangeException
            // here.
            pRects_Reels[0] = pCoords.GetRect(3);
            pRects_Reels[1] = pCoords.GetRect(4);
            pRects_Reels[2] = pCoords.GetRect(5);
            pRects_Reels[3] = pCoords.GetRect(6);
            pRects_Reels[4] = pCoords.GetRect(7);

            // ice block reels
            pRects_IceBlockReels = new PhantomRect[pAssetMap_PB.pPaylines.GetPaylineShapes()[0].Length];
            // Same sizing as the reel rects: one ice block rectangle per reel, in reel order 0 to
            // 4.
            pRects_IceBlockReels[0] = pCoords.GetRect(380);
            pRects_IceBlockReels[1] = pCoords.GetRect(381);
            pRects_IceBlockReels[2] = pCoords.GetRect(382);
            pRects_IceBlockReels[3] = pCoords.GetRect(383);
            pRects_IceBlockReels[4] = pCoords.GetRect(384);

            // wild bunny
            wildBunnyBaseCoords = new int[(int)WILD_BUNNY_HELPPAGE.TOTAL_PAGES];
            // Coordinate indices, not rectangles, stored per help-page stage; the array is sized
            // by TOTAL_PAGES so every stage up to that count has a slot.
            wildBunnyBaseCoords[(int)WILD_BUNNY_HELPPAGE.POP] = 15;
            wildBunnyBaseCoords[(int)WILD_BUNNY_HELPPAGE.REVEAL] = 14;
            wildBunnyBaseCoords[(int)WILD_BUNNY_HELPPAGE.CELEBRATION] = 12;
            wildBunnyBaseCoords[(int)WILD_BUNNY_HELPPAGE.FLY] = 13;

            // BASIC GIG -------------------------------------------------------------

            // BIG REELS
            pDict_GigIdsToMovingHelpHighlightCoords.Add(0, new System.Collections.Generic.List<System.Collections.Generic.Dictionary<int, int>>());
            // Each gig id maps to a list of paycode-to-coordinate dictionaries; list position 0
            // holds the big reels table and position 1 the small reels table, so lookups depend on
            // this insertion order.
            Dictionary<int, int> pPaycodeToHelpPageCoordsMap = new Dictionary<int, int>();

            // Dictionary.Add throws ArgumentException on a duplicate key, so each paycode and
            // PAYCODE_ constant must be distinct within one table.
            pPaycodeToHelpPageCoordsMap.Add(1, 198); //b1
            pPaycodeToHelpPageCoordsMap.Add(2, 197); //b1
            pPaycodeToHelpPageCoordsMap.Add(4, 199); //b2
            pPaycodeToHelpPageCoordsMap.Add(8, 200); //b2
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_FULL_TWO_BAR, 201); //b3
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_FULL_ONE_BAR, 202); //b3
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_FULL_RED_BUNNY, 203); //b4
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_FULL_PURPLE_BUNNY, 204); //b4
            pPaycodeToHelpPageCoordsMap.Add(256, 205); //b5
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_ANY_BUNNY, 206); //scatter
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_ANY_SYMBOL, 207); //any symbol

            // Gig 0 ends up with two tables: big reels at index 0, small reels at index 1.
            pDict_GigIdsToMovingHelpHighlightCoords[0].Add(pPaycodeToHelpPageCoordsMap);

            // SMALL REELS

            pPaycodeToHelpPageCoordsMap = new Dictionary<int, int>();

            pPaycodeToHelpPageCoordsMap.Add(1, 212); //b1
            pPaycodeToHelpPageCoordsMap.Add(2, 211); //b1
            pPaycodeToHelpPageCoordsMap.Add(4, 213); //b2
            pPaycodeToHelpPageCoordsMap.Add(8, 214); //b2
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_FULL_TWO_BAR, 215); //b3
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_FULL_ONE_BAR, 216); //b3
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_FULL_RED_BUNNY, 217); //b4
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_FULL_PURPLE_BUNNY, 218); //b4
            pPaycodeToHelpPageCoordsMap.Add(256, 219); //b5
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_ANY_BUNNY, 220); //scatter
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_ANY_SYMBOL, 221); //any symbol

            // After this line gig 0's list has exactly two entries.
            pDict_GigIdsToMovingHelpHighlightCoords[0].Add(pPaycodeToHelpPageCoordsMap);


            // CRAZY GIG
            pDict_GigIdsToMovingHelpHighlightCoords.Add(1, new System.Collections.Generic.List<System.Collections.Generic.Dictionary<int, int>>());

            // BIG REELS
            pPaycodeToHelpPageCoordsMap = new Dictionary<int, int>();

            pPaycodeToHelpPageCoordsMap.Add(1, 226); //b1
            pPaycodeToHelpPageCoordsMap.Add(2, 225); //b1
            pPaycodeToHelpPageCoordsMap.Add(4, 227); //b2
            pPaycodeToHelpPageCoordsMap.Add(8, 228); //b2
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_FULL_TWO_BAR, 229); //b3
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_FULL_ONE_BAR, 230); //b3
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_FULL_RED_BUNNY, 231); //b4
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_FULL_PURPLE_BUNNY, 232); //b4
            pPaycodeToHelpPageCoordsMap.Add(256, 233); //b5
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_ANY_BUNNY, 234); //scatter
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_ANY_SYMBOL, 235); //any symbol

            // Crazy gig only gets a big reels table, so index 1 is not present for gig id 1.
            pDict_GigIdsToMovingHelpHighlightCoords[1].Add(pPaycodeToHelpPageCoordsMap);

            // PERFECT GIG

            pDict_GigIdsToMovingHelpHighlightCoords.Add(2, new System.Collections.Generic.List<System.Collections.Generic.Dictionary<int, int>>());

            // BIG REELS
            pPaycodeToHelpPageCoordsMap = new Dictionary<int, int>();

            pPaycodeToHelpPageCoordsMap.Add(1, 266); //b1
            pPaycodeToHelpPageCoordsMap.Add(2, 265); //b1
            pPaycodeToHelpPageCoordsMap.Add(4, 267); //b2
            pPaycodeToHelpPageCoordsMap.Add(8, 268); //b2
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_FULL_TWO_BAR, 269); //b3
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_FULL_ONE_BAR, 270); //b3
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_FULL_RED_BUNNY, 271); //b4
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_FULL_PURPLE_BUNNY, 272); //b4
            pPaycodeToHelpPageCoordsMap.Add(256, 273); //b5
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_ANY_BUNNY, 274); //scatter
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_ANY_SYMBOL, 275); //any symbol

            // Perfect gig's big reels table sits at index 0 of its list.
            pDict_GigIdsToMovingHelpHighlightCoords[2].Add(pPaycodeToHelpPageCoordsMap);

            // SMALL REELS

            pPaycodeToHelpPageCoordsMap = new Dictionary<int, int>();

            pPaycodeToHelpPageCoordsMap.Add(1, 252); //b1
            pPaycodeToHelpPageCoordsMap.Add(2, 251); //b1
            pPaycodeToHelpPageCoordsMap.Add(4, 253); //b2
            pPaycodeToHelpPageCoordsMap.Add(8, 254); //b2
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_FULL_TWO_BAR, 255); //b3
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_FULL_ONE_BAR, 256); //b3
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_FULL_RED_BUNNY, 257); //b4
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_FULL_PURPLE_BUNNY, 258); //b4
            pPaycodeToHelpPageCoordsMap.Add(256, 259); //b5
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_ANY_BUNNY, 260); //scatter
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_ANY_SYMBOL, 261); //any symbol

            // Small reels table at index 1 for gig id 2.
            pDict_GigIdsToMovingHelpHighlightCoords[2].Add(pPaycodeToHelpPageCoordsMap);

            // Index 2 holds the same dictionary object as index 0 rather than a copy, so a change
            // made through either entry shows in both.
            pDict_GigIdsToMovingHelpHighlightCoords[2].Add(pDict_GigIdsToMovingHelpHighlightCoords[2][0]);

            // ULTIMATE GIG
            pDict_GigIdsToMovingHelpHighlightCoords.Add(3, new System.Collections.Generic.List<System.Collections.Generic.Dictionary<int, int>>());

            // BIG REELS
            pPaycodeToHelpPageCoordsMap = new Dictionary<int, int>();

            pPaycodeToHelpPageCoordsMap.Add(1, 280); //b1
            pPaycodeToHelpPageCoordsMap.Add(2, 279); //b1
            pPaycodeToHelpPageCoordsMap.Add(4, 281); //b2
            pPaycodeToHelpPageCoordsMap.Add(8, 282); //b2
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_FULL_TWO_BAR, 283); //b3
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_FULL_ONE_BAR, 284); //b3
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_FULL_RED_BUNNY, 285); //b4
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_FULL_PURPLE_BUNNY, 286); //b4
            pPaycodeToHelpPageCoordsMap.Add(256, 287); //b5
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_ANY_BUNNY, 288); //scatter
            pPaycodeToHelpPageCoordsMap.Add(PAYCODE_ANY_SYMBOL, 289); //any symbol

            // Ultimate gig, like crazy gig, has only the big reels table at index 0.
            pDict_GigIdsToMovingHelpHighlightCoords[3].Add(pPaycodeToHelpPageCoordsMap);
        }

        /// <summary>
        /// Instantiate celebrations.
        /// </summary>
        public override void InitCelebrations()
        {
            // The base call runs before the manager is replaced, so this game's celebration object
            // is the one left in pSlotCelebrationManager; HandleSpinStarted later casts it back to
            // this type.
            base.InitCelebrations();

            pSlotCelebrationManager = new ElviviaDontStopThePartyCelebrations(m_bShowAsCash, pAssetMap_PB, assetMap_HydraBase.pTexture_coloredBox, pAmbienceController_BaseBangup);
            // Threshold 1 is set to 35; the multiplication by 1.0f leaves the value unchanged.
            pSlotCelebrationManager.SetThreshold(1, 35f * 1.0f);

            pSlotCelebrationManager.InitFreeSpinSamples(
                pAssetMap_PB.pSample_FSMusicLoop,
                pAssetMap_PB.pSample_FGrollup,
                pAssetMap_PB.pSample_snap_Fg);
            // Free spin samples are handed over before the counterloop flag is turned on.
            pSlotCelebrationManager.SetUsesCounterloop(true);
        }

        // Payglass/Paychart --------------------------------------
        public override void InitPaycharts()
        {
            // A fresh paychart object replaces any earlier one each time this runs.
            m_pPaychartObject = new HydraPaychart();

            m_pPaychartObject.SetPayglassDrawRect(pAssetMap_PB.pCoords.GetRect(0));

            // One sprite per help page, added in index order, so page order in the paychart
            // follows pAEComps_HelpPages; that array needs at least m_iNumberOfPaycharts entries.
            for (int i = 0; i < m_iNumberOfPaycharts; i++)
            {
                PhantomSprite newPaychart = new PhantomSprite();

                newPaychart.CreateFromAnimatingTileMap(pAssetMap_PB.pAEComps_HelpPages[i]);

                m_pPaychartObject.AddPaychartPageSprite(newPaychart);
            }

            // The same button sample is used for opening and for each page navigation handler
            // below.
            m_pPaychartObject.SetPaychartOpenSound(pAssetMap_PB.pSample_Button_Boit);
        }

        public override void HandleNextPaychart(SlotEvent e)
        {
            // Plays only the button sample; the base handler is not called from this override.
            pAssetMap_PB.pSample_Button_Boit.Play();
        }

        public override void HandlePreviousPaychart(SlotEvent e)
        {
            // Same as the next-page handler: sound only.
            pAssetMap_PB.pSample_Button_Boit.Play();
        }

        public override void HandleReturnToGamePaychart(SlotEvent e)
        {
            // Sound only, matching the other paychart handlers.
            pAssetMap_PB.pSample_Button_Boit.Play();
        }


        // Spin Handling ------------------------------------------

        protected override void ResetSpinBasedVariables()
        {
            // Base state is reset first, then the wild positions are fetched from the math model
            // for the current mode (base or free spins).
            base.ResetSpinBasedVariables();
            pplWildPositions = (mathModel as ElviviaDontStopThePartyMathModel).GetWildList(m_bDoingFreeSpins);

            // Overlays, the payline win font and the per-spin wild dictionaries are cleared so
            // nothing from the previous spin is drawn or updated.
            ClearAnimationOverlays(null);
            pSprite_PaylineFont.SetFadeLevel(0.0f);
            pDict_MrWorldWildReelCoverSpritesIn.Clear();
            pDict_MrWorldWildReelCoverSpritesOut.Clear();
            pDict_PositionsToChangeToWild.Clear();

            // Every wild bunny timer flag goes back to false so each timer can fire again this
            // spin.
            for (int i = 0; i < bunnyTimersAlreadyComplete.Length; i++)
            {
                bunnyTimersAlreadyComplete[i] = false;
            }

            // Cleared each spin; AddPrePayBonusRoundsToQueue sets it again only when a retrigger
            // is queued.
            bRetrigger = false;
        }

        public override void HandleSpinStarted(SlotEvent e)
        {
            base.HandleSpinStarted(e);

            // && binds tighter than ||, so this reads as (not the big super gig and a gig in play
            // and pausing between free spins) or mini reels spinning.
            if (!bIsSuperGigBigNorvaTixning && DoIsGigCurrentlyBeingPlayed() && m_bPauseBetweenFreeSpins || bAreSuperGigMiniReelsSpinning)
            {
                // The moving gig help page is made fully visible for gig spins.
                pSprite_GigMovingHelpPage.SetFadeLevel(1.0f);
            }

            (pSlotCelebrationManager as ElviviaDontStopThePartyCelebrations).KillBigWinExitAnim();

            //suppress BW during free spins 
            SetAllowBigWinAnimation(!m_DoingFreeSpins);
        }


        /// <summary>
        /// Called once per reel as it lands, and it is responsible for stopping the following reel,
        /// so reels stop one after another from this chain.
        /// </summary>
        public override void HandleReelLandedEvent(int reelSetID, int reelID)
        {
            base.HandleReelLandedEvent(reelSetID, reelID);

            // The reel after the one that just landed, whose stop time is decided here.
            int nNextReelId = reelID + 1;

            // Default gap in milliseconds before the next reel stops; it is replaced by
            // fAnticipationReelStopDelay when anticipation starts.
            float nStopDelay = 200; // Duration to delay the next reel stop by. If the next reel isn't anticipating, this is set to a low value.

            // Any anticipation from the previous reel is stopped first, so at most one reel shows
            // anticipation at a time.
            DeactivateAnticipation();

            // Base time for the landing animations; each one that plays adds 400 ms, so if both
            // gig and bonus landings fire on one reel the bonus one starts 800 ms after landing.
            float fLandingSoundStartTime = PhantomUtil.PhantomGetTimeMS();

            // Despite the variable name, this is the reel set that just reported the landing, not
            // a different set.
            HydraReelSet nextReelSet = pListReelSets.At(reelSetID);

            // Gig anticipation is checked first and free game anticipation only if that fails; see
            // ShouldAnticipateNextReel.
            if (this.ShouldAnticipateNextReel(nNextReelId, nextReelSet))
            {
                ActivateAnticipationOnNextReel(nNextReelId, nextReelSet);

                nStopDelay = fAnticipationReelStopDelay;

                pAmbienceController_BaseGame.FadeInThenFadeOutAmbientSample();
            }

            // The gig landing decision and animation come from methods declared elsewhere in the
            // class.
            if (this.DoShouldPlayGigLandingSound(reelID, nextReelSet))
            {
                this.DoPlayGigLandingAnimation(reelID, nextReelSet);
                this.PlayGigLandingSound(reelID);

                // Fade the sprite in and out. No symbol callbacks for the last symbol
                int symbolIndex = reelID - 1;

                if (!bInstaSpinsEnabled)
                {
                    // The animation sprite index is reelID - 1, so a gig landing on reel 1 uses
                    // sprite 0.
                    pSprites_GigLandingAnimation[symbolIndex].SetMidPosition(
                        nextReelSet.GetSymbolMidPosition(reelID, nextReelSet.GetSymbolRowOnReel(reelID, 12)));
                    // Start 400 ms after landing, then queue a fade and animation start at that
                    // time and another fade 500 ms later.
                    fLandingSoundStartTime += 400;

                    pSprites_GigLandingAnimation[symbolIndex].QueueFade(fLandingSoundStartTime, 1.0f, 0.0f);
                    pSprites_GigLandingAnimation[symbolIndex].QueueStartAnimation(fLandingSoundStartTime);

                    pSprites_GigLandingAnimation[symbolIndex].QueueFade(fLandingSoundStartTime + 500, 0.0f, 0.0f);
                }
            }

            // Bonus landing effects stop once nine retriggers have happened, matching the
            // retrigger cap in AddPrePayBonusRoundsToQueue.
            if (this.ShouldPlayFreeGameLandingSound(reelID, nextReelSet) && numberOfRetriggers < 9)
            {
                // The free spins variant is the default; in the base game the sound plays and the
                // base variant sprite is used instead, so no landing sound plays during free
                // spins.
                PhantomSprite fgLandAnimation = pSprite_BonusFGLandingAnimation;

                if (!m_bDoingFreeSpins)
                {
                    this.PlayFreeGameLandingSound(reelID);
                    fgLandAnimation = pSprite_BonusLandingAnimation;
                }

                if (!bInstaSpinsEnabled)
                {
                    fgLandAnimation.SetMidPosition(
                        nextReelSet.GetSymbolMidPosition(reelID, nextReelSet.GetSymbolRowOnReel(reelID, 11)));
                    // Adds to the same running time as the gig block, so this can sit 400 or 800
                    // ms after landing.
                    fLandingSoundStartTime += 400;

                    fgLandAnimation.QueueFade(fLandingSoundStartTime, 1.0f, 0.0f);
                    fgLandAnimation.QueueStartAnimation(fLandingSoundStartTime);

                    fgLandAnimation.QueueFade(fLandingSoundStartTime + 500, 0.0f, 0.0f);
                }
            }

            // Reels 0 to 3 stop their successor; reel 4 is the last, so it stops nothing.
            if (reelID < 4) // set to 4 because by default, it sounds like the last reel also triggers the ANTICIPATION_TYPE_NORMAL event.
            {
                nextReelSet.StopReel(nNextReelId, nStopDelay);
            }

            // Each reel has its own stop sample, indexed by reelID.
            pAssetMap_PB.pSample_rStops[reelID].Play();
        }

        /// <summary>
        /// Runs for each winning line shown during payline cycling; during a gig it does nothing
        /// beyond the base handling.
        /// </summary>
        protected override void HandleShowWinningLine(SlotEvent e)
        {
            base.HandleShowWinningLine(e);

            if (this.DoIsGigCurrentlyBeingPlayed())
            {
                return;
            }

            SlotEventShowWinningLine slotEvent = e as SlotEventShowWinningLine;
            PhantomArrayList<HydraSymbol> fullSymbolList;

            // The line being shown now is picked by currentShowingIndex from the event's list.
            WinningLineInfo pInfo = slotEvent.winningLines.At(slotEvent.currentShowingIndex);

            float BGStart, BGEnd;
            BGStart = PhantomUtil.PhantomGetTimeMS();
            // Background and overlay effects run from now until the longest symbol animation on
            // the line ends, e.g. 1500 ms of animation gives BGEnd = BGStart + 1500.
            BGEnd = BGStart + pInfo.GetLongestAnimationInPayline();

            fullSymbolList = pInfo.GetSymbolsInPayline();

            if (!bInstaSpinsEnabled)
            {
                // A payline index of -1 marks a win with no payline; any non-negative index is a
                // real payline.
                if (pInfo.paylineIndex > -1)
                {
                    int[][] lines = pAssetMap_PB.pPaylines.GetPaylineShapes();
                    // The first entry of the payline shape is used as a 1-based payline number,
                    // hence the - 1 when indexing paylineFontRects.
                    int payline = lines[pInfo.paylineIndex][0];

                    pSprite_PaylineFont.SetDrawWithinWidth(paylineFontRects[payline - 1].w);
                    pSprite_PaylineFont.SetMidPosition(paylineFontRects[payline - 1].Center());
                    // The win amount is formatted from pennies; the third argument is true only
                    // when the bet per line is 100 or more.
                    pSprite_PaylineFont.SetText(HydraUtil.GetMoneyStringFromPennies(pInfo.creditsWon, true, m_iBetPerLine >= 100, false, 1));
                    pSprite_PaylineFont.SetFadeLevel(1.0f);
                }
                else if (pInfo.paylineIndex == -1)
                {
                    // With no payline the amount is drawn over the first symbol in the list,
                    // fitted to that symbol's width.
                    pSprite_PaylineFont.SetDrawWithinWidth(fullSymbolList.At(0).GetSymbolWidth());
                    pSprite_PaylineFont.SetMidPosition(fullSymbolList.At(0).GetMidPosition());
                    pSprite_PaylineFont.SetText(HydraUtil.GetMoneyStringFromPennies(pInfo.creditsWon, true, m_iBetPerLine >= 100, false, 1));
                    pSprite_PaylineFont.SetFadeLevel(1.0f);
                }
            }

            // Declared outside the loops because the free spins branch carries it from the winning
            // symbols loop into the hiding loop.
            int i = 0;
            if (!m_bDoingFreeSpins)
            {

                if (!bInstaSpinsEnabled)
                {
                    // Effect sprites are indexed by position in the payline, so the sprite arrays
                    // need at least winningSymbolCount entries.
                    for (; i < pInfo.winningSymbolCount; ++i)
                    {
                        HydraSymbol mySymbol = fullSymbolList.At(i);

                        //Symbol attach is spawned for all reels
                        if (this.pList_SymbolsWithBackgroundAEComp.Contains(mySymbol.GetIndex()))
                        {
                            // The queue is cleared and the animation rewound before new fades are
                            // queued, so actions from a previous line don't overlap.
                            pSprites_SymbolAttachBackground[i].ClearActionsQueue();
                            pSprites_SymbolAttachBackground[i].SetCurrentTile(0);
                            pSprites_SymbolAttachBackground[i].SetMidPosition(mySymbol.GetMidPosition());

                            // Fade in and start at BGStart, fade out and stop at BGEnd.
                            pSprites_SymbolAttachBackground[i].QueueFade(BGStart, 0.0f, 1.0f, 0.0f);
                            pSprites_SymbolAttachBackground[i].QueueStartAnimation(BGStart);

                            pSprites_SymbolAttachBackground[i].QueueFade(BGEnd, 1.0f, 0.0f, 0.0f);
                            pSprites_SymbolAttachBackground[i].QueueStopAnimation(BGEnd);
                        }

                        //First-three-reel-based overlays, animations, and particles
                        if (this.pDict_SymbolAnimationOverlays.ContainsKey(mySymbol.GetIndex()))
                        {
                            // Overlays are looked up by symbol index, then by payline position i.
                            pDict_SymbolAnimationOverlays[mySymbol.GetIndex()][i].SetMidPosition(mySymbol.GetMidPosition());
                            pDict_SymbolAnimationOverlays[mySymbol.GetIndex()][i].QueueFade(BGStart, 0.0f, 1.0f, 0.0f);
                            pDict_SymbolAnimationOverlays[mySymbol.GetIndex()][i].QueueStartAnimation(BGStart);

                            pDict_SymbolAnimationOverlays[mySymbol.GetIndex()][i].QueueFade(BGEnd, 1.0f, 0.0f, 0.0f);

                            // Particles are assumed to exist for every symbol that has an overlay,
                            // with the same symbol and position keys.
                            foreach (PhantomSprite particle in pDict_SymbolAnimationParticles[mySymbol.GetIndex()][i])
                            {
                                particle.QueueStartAnimation(BGStart);
                                particle.QueueStopAnimation(BGEnd);
                                // Particles are killed at BGEnd together with the stop, so they
                                // don't outlast the line.
                                particle.QueueKillParticles(BGEnd);
                            }
                        }
                    }
                }
            }
            else if (m_bDoingFreeSpins && !bInstaSpinsEnabled)
            {

                for (; i < pInfo.winningSymbolCount; ++i)
                {
                    HydraSymbol mySymbol = fullSymbolList.At(i);

                    // In free spins a colored box is shown on each winning symbol; the color comes
                    // from winBoxColors at fgBackgroundColorSelector.
                    pSprites_FGWinBoxesOverlays[i].SetMidPosition(mySymbol.GetMidPosition());
                    pSprites_FGWinBoxesOverlays[i].SetColor(winBoxColors[fgBackgroundColorSelector]);
                    pSprites_FGWinBoxesOverlays[i].SetFadeLevel(1.0f);
                }

                // Continues from the last winning position and hides the rest, e.g. 3 winning
                // symbols on 5 reels shows boxes 0 to 2 and hides 3 and 4.
                for (; i < nNumberOfReels; ++i)
                {
                    pSprites_FGWinBoxesOverlays[i].SetFadeLevel(0.0f);
                }
            }
        }

        /// <summary>
        /// After the base ends cycling, the mini reel outline is cleared and hidden if mini reels
        /// are spinning, and the win amount font is always hidden.
        /// </summary>
        protected override void EndPaylineCycling()
        {
            base.EndPaylineCycling();

            if (bAreSuperGigMiniReelsSpinning)
            {
                // Clearing the queue first keeps any pending fade-in from bringing the outline
                // back.
                pSprite_SuperGigMiniReelPayCycleOutline.ClearActionsQueue();
                pSprite_SuperGigMiniReelPayCycleOutline.SetFadeLevel(0.0f);
                pSprite_SuperGigMiniReelPayCycleOutline.StopAnimation();
            }

            pSprite_PaylineFont.SetFadeLevel(0);
        }

        # region Sound Changes

        /// <summary>
        /// The base game ambience fade is added on top of the storyboard music only outside free
        /// spins.
        /// </summary>
        public override void StartStoryboardMusic(float fFadeInTime)
        {
            base.StartStoryboardMusic(fFadeInTime);
            if (!m_bDoingFreeSpins)
            {
                pAmbienceController_BaseGame.FadeInThenFadeOutAmbientSample();
            }
        }

        /// <summary>
        /// Always the same intro sample for this game.
        /// </summary>
        public override PhantomSample GetIntroMusic()
        {
            return pAssetMap_PB.pSample_PBSlotIntro;   //PB_SlotIntro
        }

        #endregion


        // Accessor -----------------------------------------------

        public override void UpdateGameObjects()
        {
            // Each sprite, timer and controller here is ticked once per frame; one that is not
            // listed is not updated by this method.
            base.UpdateGameObjects();

            pSprite_FGReelCover.Update();

            pSixGigMoverList.Update();

            tallyScreenEnter.Update();
            tallyParticle.Update();
            tallyFontSprite.Update();

            pSprite_FG_ExplodingWildsMiss.Update();
            pSprite_FG_ExplodingWildsHit.Update();

            // Timer sprites are updated like the others.
            pSprite_BonusTimer.Update();
            pSprite_ShowBaseReelsTimer.Update();
            pSprite_AmbientAliveTimer.Update();
            dummyTimerSprite.Update();
            pSprite_Timer.Update();
            pSprite_FGReelShowTimer.Update();

            // One timer sprite per wild bunny.
            foreach (PhantomSprite timer in pSprites_WildBunnyTimers)
            {
                timer.Update();
            }

            pSprite_ExplodingWildTimer.Update();

            pInfotext_BaseTextures.Update();

            //Landing animations
            pSprite_BonusLandingAnimation.Update();
            // Both landing animation variants are updated, whichever was last positioned in
            // HandleReelLandedEvent.
            pSprite_BonusFGLandingAnimation.Update();

            // One gig landing sprite per eligible reel.
            foreach (PhantomSprite gigLand in pSprites_GigLandingAnimation)
            {
                gigLand.Update();
            }

            pSprite_Anticipation.Update();
            pSprite_PinkBunnyDrop.Update();
            pSprite_PinkBunnyEnter.Update();
            pSprite_Sounds.Update();
            // Both ambience controllers are ticked here, including the one handed to the
            // celebration manager.
            pAmbienceController_BaseGame.Update();
            pAmbienceController_BaseBangup.Update();

            pSprite_Retrigger.Update();
            pSprite_RetriggerParticle.Update();
            dummySoundSprite.Update();

            //Symbols & Background Anims
            foreach (int key in pDict_SymbolAnimationOverlays.Keys)
            {
                // Every overlay for every symbol index is updated, whether or not it is visible.
                foreach (PhantomSprite sprite in pDict_SymbolAnimationOverlays[key])
                {
                    sprite.Update();
                }
            }

            foreach (PhantomSprite bgSprite in pSprites_SymbolAttachBackground)
            {
                bgSprite.Update();
            }

            foreach (PhantomSprite bgSprite in pSprites_FGWinBoxesOverlays)
            {
                bgSprite.Update();
            }

            // The attach background sprites are updated a second time in the same frame.
            foreach (PhantomSprite bgSprite in pSprites_SymbolAttachBackground)
            {
                bgSprite.Update();
            }

            pSprite_PaylineFont.Update();

            // Mr. World Wild
            pSprite_WorldWild_Walk.Update();
            foreach (PhantomSprite wildWalkSprite in pSprites_WalkingWildSprites)
            {
                wildWalkSprite.Update();
            }

            // These dictionaries are cleared at each spin reset, so they only hold the current
            // spin's reel covers.
            foreach (int symbol in pDict_MrWorldWildReelCoverSpritesIn.Keys)
            {
                pDict_MrWorldWildReelCoverSpritesIn[symbol].Update();
            }

            foreach (int symbol in pDict_MrWorldWildReelCoverSpritesOut.Keys)
            {
                pDict_MrWorldWildReelCoverSpritesOut[symbol].Update();
            }

            // Ice Blast
            foreach (PhantomSprite sprite in pSprites_IceBlast)
            {
                // Ice blast sprites, one per entry in pSprites_IceBlast.
                sprite.Update();
            }

            //////////////////////////
            // Gig Stuff

            this.DoUpdateGigSprites();
            // The gig tally is updated with the penny denomination, the cash display flag and the
            // bet per line.
            pAccum_GigTally.Update(SlotMachineDenominations.PENNY, m_bShowAsCash, m_iBetPerLine);
        }

        /// <summary>
        /// Counts free game symbols on reels 0 through nLastReelIdToCheck, then returns the count
        /// only when it matches the pattern for that reel, otherwise 0.
        /// </summary>
        private int GetNumberOfConsecutiveFGSymbolsOnReelset(HydraReelSet pSet, int nLastReelIdToCheck)
        {
            int nConsecFGSymbols = 0;
            int currentReelId = 0;

            // Every visible cell of every reel up to the limit is counted, not just unbroken runs.
            for (int i = currentReelId; i <= nLastReelIdToCheck; i++)
            {
                // Rows are read from 1 to the visible row count.
                for (int j = 1; j <= pSet.GetNumberOfVisibleRowsForReel(i); j++)
                {
                    if (this.IsSymbolAFreeGameSymbol(pSet.GetSymbolImageIndex(i, j)))
                    {
                        nConsecFGSymbols++;
                    }
                }
            }

            // Reel 0 passes with one or more; reel 2 passes with exactly two; reel 4 passes with
            // exactly three, e.g. one bonus symbol on reels 0 and 2 with last reel 2 gives 2,
            // while a third one on reel 1 makes it 3 and returns 0.
            if (nLastReelIdToCheck == 0 && nConsecFGSymbols >= 1)
            {
                return nConsecFGSymbols;
            }
            else if (nLastReelIdToCheck == 2 && nConsecFGSymbols == 2)
            {
                return nConsecFGSymbols;
            }
            else if (nLastReelIdToCheck == 4 && nConsecFGSymbols == 3)
            {
                return nConsecFGSymbols;
            }
            else
            {
                // Any other reel id, or a count off the pattern, returns 0.
                return 0;
            }
        }

        private bool IsSymbolAFreeGameSymbol(int nSymbolId)
        {
            // Both bonus colors count as free game symbols.
            return (nSymbolId == (int)ElviviaDontStopThePartyMathModel.SYMBOLS.BONUS_RED ||
                nSymbolId == (int)ElviviaDontStopThePartyMathModel.SYMBOLS.BONUS_PURPLE);
        }

        private bool ShouldPinkBunnyPrecogAppear(HydraReelSet pSet)
        {
            // The pink bunny preview shows when more than one gig symbol sits on reels 0 to 3.
            return (this.DoGetNumberOfConsecutiveGigSymbolsOnReelset(pSet, 3) > 1);
        }

        private bool ShouldPinkBunnyLaunchAtReelset(HydraReelSet pSet)
        {
            // Launch needs more than two gig symbols on the same reels, so every launch case also
            // meets the preview condition.
            return (this.DoGetNumberOfConsecutiveGigSymbolsOnReelset(pSet, 3) > 2);
        }

        private float StartPinkBunnyEnterAnimation(float _fStartTime)
        {
            // Resets playback to forward if an earlier return animation left it flipped.
            if (pSprite_PinkBunnyEnter.IsAnimationPlaybackFlipped())
            {
                pSprite_PinkBunnyEnter.FlipAnimationPlayback();
            }

            if (!bInstaSpinsEnabled)
            {
                // Under insta spins the animation is not queued, but the duration is still
                // returned so callers' timing stays the same.
                pSprite_PinkBunnyEnter.QueueStartAnimation(_fStartTime);
            }

            // Callers add this duration to their start time to schedule what follows the entry.
            return pSprite_PinkBunnyEnter.GetAnimatingTileMap().GetAnimationDuration();
        }

        private void StartPinkBunnyReturnAnimation(float _fStartTime)
        {
            // The flip is queued for the start time, not done now, so an entry animation queued
            // earlier still plays forward before it.
            if (!pSprite_PinkBunnyEnter.IsAnimationPlaybackFlipped())
            {
                pSprite_PinkBunnyEnter.QueueFlipAnimationPlayback(_fStartTime);
            }
            if (!bInstaSpinsEnabled)
            {
                pSprite_PinkBunnyEnter.QueueStartAnimation(_fStartTime);
            }

        }

        private void StartPinkBunnyLaunchAnimation(float _fStartTime)
        {

            // Create the AC-130 Pink Bunny Bombardment effect.
            // Get  startTime + animationLength // animRate to get when stomp happens.

            if (!bInstaSpinsEnabled)
            {
                pSprite_PinkBunnyDrop.QueueStartAnimation(_fStartTime);

                // The drop sound is offset from the start by 35000 divided by the frame rate, so a
                // higher frame rate gives a shorter offset.
                float fSoundStartTime = _fStartTime + (float)35000 / pSprite_PinkBunnyDrop.GetAnimatingTileMap().GetFrameRate();
                pSprite_PinkBunnyDrop.QueuePlaySound(fSoundStartTime, pAssetMap_PB.pSample_Elvivia_Symbol_Drop);

                // Recorded only when the launch is really queued; without insta spins this is the
                // drop start time.
                fPinkBunnyDropStartTime = _fStartTime;
            }

        }

        private void ActivatePrecogBunnyLaunch(float _fStartTime)
        {
            // The launch starts when the entry animation ends.
            _fStartTime += StartPinkBunnyEnterAnimation(_fStartTime); // + 1.5s
            StartPinkBunnyLaunchAnimation(_fStartTime); //end time.
        }

        private void ActivatePrecogBunnyBackAndForth(float _fStartTime)
        {
            // The return starts when the entry animation ends, so the bunny comes in and then
            // plays back out.
            _fStartTime += StartPinkBunnyEnterAnimation(_fStartTime); // delay to allow waiting for reel spin animation
            StartPinkBunnyReturnAnimation(_fStartTime);
            // -1 marks that no drop is scheduled for this spin.
            fPinkBunnyDropStartTime = -1f;
        }

        private bool ShouldAnticipateNextReel(int nNextReelId, HydraReelSet pSet)
        {
            bool result = false;

            // Gig anticipation wins; free game anticipation is only checked when the gig check is
            // false.
            result = ShouldAnticipateGigFeature(nNextReelId, pSet);

            if (!result)
            {
                result = ShouldAnticipateFreeGames(nNextReelId, pSet);
            }

            return result;
        }

        private bool ShouldAnticipateGigFeature(int nNextReelId, HydraReelSet pSet)
        {
            // Only the second-to-last reel can be anticipated for gigs, e.g. reel 3 of five, and
            // only with more than one gig symbol on reels 0 to 3.
            return (this.DoGetNumberOfConsecutiveGigSymbolsOnReelset(pSet, 3) > 1
                && nNextReelId == pSet.GetNumberOfReels() - 2);
        }

        private bool ShouldAnticipateFreeGames(int nNextReelId, HydraReelSet pSet)
        {
            // Free game anticipation applies only to the last reel and never during free spins.
            if (nNextReelId != pSet.GetNumberOfReels() - 1 || m_bDoingFreeSpins)
            {
                return false;
            }

            // else run the number check
            return (this.GetNumberOfConsecutiveFGSymbolsOnReelset(pSet, 2) > 1);
        }

        /// <summary>
        /// Should we play the landing sound for a free spins symbol?
        /// </summary>
        /// <param name="nCurrentReelId"></param>
        /// <param name="pSet"></param>
        /// <returns></returns>
        private bool ShouldPlayFreeGameLandingSound(int nCurrentReelId, HydraReelSet pSet)
        {
            // Bonus symbols are checked only on reels 0, 2 and 4.
            if (nCurrentReelId != 0 && nCurrentReelId != 2 && nCurrentReelId != 4)
            {
                return false;
            }

            // A non-zero result means that reel meets its count pattern: one or more by reel 0,
            // two by reel 2, three by reel 4.
            int nConsecFGSymbols = this.GetNumberOfConsecutiveFGSymbolsOnReelset(pSet, nCurrentReelId);

            return nConsecFGSymbols > 0;
        }

        private void PlayFreeGameLandingSound(int nCurrentReelId)
        {
            // One thump sample per eligible reel; other reel ids play nothing.
            switch (nCurrentReelId)
            {
                case 0:
                    pAssetMap_PB.pSample_thump1.Play();
                    break;

                case 2:
                    pAssetMap_PB.pSample_thump3.Play();
                    break;

                case 4:
                    pAssetMap_PB.pSample_thump5.Play();
                    break;
            }
        }

        private void PlayGigLandingSound(int nCurrentReelId)
        {
            // Reels 1 to 3 map to gig landing samples 0 to 2; other reels play nothing.
            switch (nCurrentReelId)
            {
                case 1:
                    pAssetMap_PB.pSamples_GigLanding[0].Play();
                    break;
                case 2:
                    pAssetMap_PB.pSamples_GigLanding[1].Play();
                    break;
                case 3:
                    pAssetMap_PB.pSamples_GigLanding[2].Play();
                    break;
            }
        }

        private void ActivateAnticipationOnNextReel(int nNextReelId, HydraReelSet pSet)
        {
            // The sprite is centered on the next reel's clip rectangle, with y then shifted by a
            // fixed small amount.
            PhantomPoint pNextReallyPoint = pSet.GetClipRectForReel(nNextReelId).Center();
            pNextReallyPoint.y -= .010850694f;


            pSprite_Anticipation.SetMidPosition(pNextReallyPoint);


            // Animation and sound start together; the animation is skipped under insta spins but
            // the sound is not.
            this.StartAnticipationAnimation();
            this.StartAnticipationSound();
        }

        private void DeactivateAnticipation()
        {
            // Stops both, whatever the insta spin setting.
            this.StopAnticipationAnimation();
            this.StopAnticipationSound();
        }

        private void StartAnticipationAnimation()
        {
            if (!bInstaSpinsEnabled)
            {
                pSprite_Anticipation.StartAnimation();
            }
        }

        private void StopAnticipationAnimation()
        {
            pSprite_Anticipation.StopAnimation();
        }

        private void StartAnticipationSound()
        {
            // Start and stop both use this one wind-up sample.
            pAssetMap_PB.pSample_wind_up_r3.Play();
        }

        private void StopAnticipationSound()
        {
            pAssetMap_PB.pSample_wind_up_r3.Stop();
        }

        /// <summary>
        /// Stop the Pink Bunny flyby
        /// </summary>
        private void StopPinkBunnyFlyby()
        {
            // The reel set follows the mode: index 1 in free spins, 0 otherwise.
            int nCurrentReelsetId = m_bDoingFreeSpins ? 1 : 0;
            HydraReelSet pSet = pListReelSets.At(nCurrentReelsetId);

            // Set end effects for the precog bunny
            float fInterval = PhantomUtil.PhantomGetTimeMS();
            // Queues are cleared only if the preview condition holds for the current reels;
            // otherwise nothing changes.
            if (this.ShouldPinkBunnyPrecogAppear(pSet))
            {
                pSprite_PinkBunnyEnter.ClearActionsQueue();
                pSprite_PinkBunnyEnter.StopAnimation();

                pSprite_PinkBunnyDrop.ClearActionsQueue();
                pSprite_PinkBunnyDrop.StopAnimation();
                // Clearing the queue removes the pending drop sound, and a stop for that sample is
                // then queued at the current time.
                pSprite_PinkBunnyDrop.QueueStopSound(fInterval, pAssetMap_PB.pSample_Elvivia_Symbol_Drop);
            }

        }


        private int DoSetupGigSpins()
        {
            // The normal gig setup runs unless a cheat gig id other than -1 is set, in which case
            // that gig is forced with the cheat multipliers.
            ElviviaDontStopThePartyMathModel elviviaMathModel = this.mathModel as ElviviaDontStopThePartyMathModel;

            int numberOfGigSpinsMet =
                nCheatGigId == -1 ?
                elviviaMathModel.SetupGigSpins() :
                elviviaMathModel.TriggerSpecificGigWithMultipliers(nCheatGigId, pList_CheatMultipliers);

            // The cheat id and other gig cheats are reset after every call, so a cheat covers one
            // setup.
            nCheatGigId = -1;
            DoResetAllGigCheats();

            return numberOfGigSpinsMet;
        }

        private int[] DoGetGigMultipliers(int nGigCountId)
        {
            // The array length is the set count stored for this gig id.
            int[] multipliers = new int[pDict_GigIdsToGigSetCount[nGigCountId]];

            // A single-spin gig always gets multiplier 2 and does not draw from the math model.
            if (multipliers.Length == 1)
            {
                // 1-spin ultimate gig
                multipliers[0] = 2;
            }
            else
            {
                ElviviaDontStopThePartyMathModel elviviaMathModel = this.mathModel as ElviviaDontStopThePartyMathModel;

                for (int i = 0; i < multipliers.Length; i++)
                {
                    // Multipliers are drawn from the math model one per spin, in order.
                    multipliers[i] = elviviaMathModel.GetNextMultiplierForGigSpin();
                }
            }

            return multipliers;
        }

        public override void SetupPostSpinVariables()
        {
            // After the base setup, the pink bunny is scheduled from the reels that just stopped.
            base.SetupPostSpinVariables();

            int nCurrentReelsetId = m_bDoingFreeSpins ? 1 : 0;
            HydraReelSet pSet = pListReelSets.At(nCurrentReelsetId);
            float fStartTime = PhantomUtil.PhantomGetTimeMS();

            // pink bunny intro anim
            if (this.ShouldPinkBunnyPrecogAppear(pSet))
            {
                // Everything below starts fPinkBunnyStartDelay after now.
                fStartTime += fPinkBunnyStartDelay;

                if (this.ShouldPinkBunnyLaunchAtReelset(pSet))
                {
                    // When a wild bunny or Mr. World Wild round will run, only the entry is queued
                    // here and the launch is not.
                    if (this.ShouldPerformWildBunnyAction() || this.ShouldPerformMrWorldWildAction())
                    {
                        // Give time for the Wild Bunny or Mr. World Wild bonus to run first
                        StartPinkBunnyEnterAnimation(fStartTime);
                    }
                    else
                    {
                        ActivatePrecogBunnyLaunch(fStartTime);
                    }
                }
                else
                {
                    // With exactly two qualifying gig symbols the bunny comes in and goes back out
                    // without a drop.
                    ActivatePrecogBunnyBackAndForth(fStartTime);
                }

            }
        }

        /// <summary>
        /// This should check to see if we should interrupt in the middle
        /// of some kind of teasing sequence on whatever reelset is spinning.
        /// </summary>
        public override void DoSkillStop()
        {
            // The big daddy gig reelset needs to stop first
            if (this.DoIsGigCurrentlyBeingPlayed())
            {
                // During a gig, the first reel set that is active and allows it gets the skill
                // stop, and the method returns so at most one reel set is stopped per call.
                HydraReelSet pSet = null;

                // The class-level check must pass before any reel set is tried.
                if (OkayToDoSkillStop())
                {


                    for (int i = 0; i < pListReelSets.Size(); ++i)
                    {
                        pSet = pListReelSets.At(i);

                        if (pSet != null &&
                            pSet.GetIsActive() &&
                            pSet.OkayToDoSkillStop())
                        {
                            // The flag is set before the set is told to stop, with the class skill
                            // stop delay.
                            m_bDoingSkillStop = true;
                            pSet.DoSkillStop(this.m_fSkillStopDelay);
                            return;
                        }
                    }
                }
            }
            else
            {
                int nCurrentReelsetId = m_bDoingFreeSpins ? 1 : 0;
                HydraReelSet pSet = pListReelSets.At(nCurrentReelsetId);

                // Outside gigs, skill stop is ignored while the pink bunny preview condition holds
                // on the current reels.
                if (this.ShouldPinkBunnyPrecogAppear(pSet))
                {
                    return;
                }
                base.DoSkillStop();
            }
        }

        private void SetReelsetEnabled(HydraReelSet pSet, bool bEnabled)
        {
            // Active, visible and line broadcasting are always switched together.
            pSet.SetIsActive(bEnabled);
            pSet.SetIsVisible(bEnabled);
            pSet.SetDoBroadcastLineInfo(bEnabled);
        }

        public override void CalibrateNormalSpins()
        {
            base.CalibrateNormalSpins();

            // Normal spins use reel set 0; reel set 1 is the bonus set.
            HydraReelSet pSetBase = pListReelSets.At(0);
            HydraReelSet pSetBonus = pListReelSets.At(1);

            // Feature frame parts are reset and the gig overlay hidden before the reel sets are
            // swapped.
            this.ShowFeatureReelFrameComponents(true, 0, false);

            pSprite_GigBackgroundReelsetOverlay.SetFadeLevel(0f);

            // The base set is turned on and the bonus set off, so only set 0 reports lines.
            this.SetReelsetEnabled(pSetBase, true);
            this.SetReelsetEnabled(pSetBonus, false);

            pInfotext_BaseTextures.SetEnabled(true);

            // Any gig reel sets still active are shut down last.
            this.DoFullyDeactivateCurrentGigReelsets();
        }

        protected override void AddPrePayBonusRoundsToQueue(PhantomArrayList<BonusInformation> theQueue)
        {
            // Base rounds are queued first; rounds below are appended after them in the order
            // added.
            base.AddPrePayBonusRoundsToQueue(theQueue);

            if (!this.DoIsGigCurrentlyBeingPlayed())
            {
                // Wild bunny takes priority; Mr. World Wild is queued only when wild bunny is not.
                if (this.ShouldPerformWildBunnyAction())
                {
                    // The base ambience fade is skipped for wild bunny during free spins but
                    // always runs for Mr. World Wild.
                    if (!m_bDoingFreeSpins)
                    {
                        pAmbienceController_BaseGame.FadeInThenFadeOutAmbientSample();
                    }
                    AddWildBunnyBonustoQueue(theQueue);
                }
                else if (this.ShouldPerformMrWorldWildAction())
                {
                    pAmbienceController_BaseGame.FadeInThenFadeOutAmbientSample();
                    this.AddMrWorldWildBonusToQueue(theQueue);
                }

                HydraReelSet pSet = pListReelSets.At(m_bDoingFreeSpins ? 1 : 0);

                // More than two gig symbols on reels 0 to 3, the same count as the pink bunny
                // launch, queues the gig bonus after any wild round.
                if (this.DoGetNumberOfConsecutiveGigSymbolsOnReelset(pSet, 3) > 2)
                {
                    this.DoAddGigBonusToQueue(theQueue);
                }
            }
            else if (!this.bIsSuperGigBigNorvaTixning)
            {
                // In a gig that is not the big super gig, the fade multiplier round is skipped for
                // mini reel spins.
                if (!this.bAreSuperGigMiniReelsSpinning)// don't fade/detach on mini reel spins
                {
                    this.DoAddGigReelsetFadeMultiplierBonusToQueue(theQueue);
                }

                // The tally round is queued only if the latest gig spin paid.
                if (this.DoDidMostRecentGigSpinPay())
                {
                    this.DoAddGigReelsetTallyBonusToQueue(theQueue);
                }
            }
            else
            {
                // Evaluate the current super gig payline.
                this.DoAddSuperGigPaylineEvaluatorBonusToQueue(theQueue);
            }

            // A free games trigger on reel set 0 in the base game resets the retrigger count and
            // queues the transition before the free games round.
            if (this.FreeGamesBonusTriggered(0) && !m_bDoingFreeSpins)
            {
                numberOfRetriggers = 0;
                AddTransInBonusToQueue(theQueue);
                AddFreeGamesBonustoQueue(theQueue);
            }
            else if (!this.DoIsGigCurrentlyBeingPlayed() && m_bDoingFreeSpins && this.FreeGamesBonusTriggered(1) && numberOfRetriggers < 9)
            {
                // Retriggers need free spins, no gig in play, a trigger on reel set 1 and fewer
                // than nine so far, so at most nine can happen.
                numberOfRetriggers++;
                bRetrigger = true;
                AddRetriggerBonustoQueue(theQueue);
            }
        }

        public override void SetScatterPayout()
        {
            // Scatter pay is set only in the base game, on reel set 0, with the bet per line
            // passed for both bet arguments.
            if (!m_bDoingFreeSpins)
            {
                //this can be null in a SuperGig
                pListReelSets.At(0).SetScatterPayout(m_iBetPerLine, m_iBetPerLine, m_bDoingFreeSpins);
            }
        }

        public void SetFreeSpinWinScatterOffset()
        {
            // Reset to zero so the sum below is rebuilt from scratch each call.
            iFreeSpinWinOffset = 0;
            PhantomArrayList<WinningLineInfo> PnL = new PhantomArrayList<WinningLineInfo>();//reusing PnL because its only being used to calculate in this context
            int i, j;
            // Only active reel sets add to the offset.
            for (i = 0; i < pListReelSets.Size(); ++i)
            {
                if (pListReelSets.At(i).GetIsActive())
                {
                    // The list made above is replaced by each active set's dummy paylines.
                    PnL = pListReelSets.At(i).GetDummyPaylines(m_iBetPerLine, m_iBetPerLine, m_bDoingFreeSpins);
                    for (j = 0; j < PnL.Size(); ++j)
                    {
                        // The offset is the credits won summed over every dummy payline of every
                        // active set, e.g. 40 and 10 on one set give 50.
                        iFreeSpinWinOffset += PnL.At(j).creditsWon;
                    }
                }
            }
        }

    }
}
