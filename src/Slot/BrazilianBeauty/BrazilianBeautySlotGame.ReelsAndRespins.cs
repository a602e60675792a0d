/*
 * Runs the reel stage of this slot game and draws its reel screen. Each frame, the spinning-reels
 * update checks whether all five reels have stopped. During bonus 1 it also stretches the stop of
 * reels marked for a respin, and once every reel is still it moves the game to SHOWING_PAYOUTS.
 * The free-spins-triggered update waits for the current bonus's display time and then switches on
 * free spins. The flags m_bDoingFreeSpins, m_bDoingRespinBonus and bRespinThisReel are shared
 * across update, input and drawing: HandleInput clears the respin flag when it starts the bonus 3
 * transition, and the render methods read all three to choose which effects to draw.
 * InitRespinReelProbs loads a separate set of five reel strips at random start positions, and
 * GetWildMultiplier scales a payline win by how many wilds it holds.
 */
using UnityEngine;

using System;

namespace RENNOTIA.Foundation.Slot.BrazilianBeauty
{
    public partial class BrazilianBeautySlotGame : TORVOVANFiveReelSlotGame
    {
        /// <summary>
        /// Called while the reels spin. It does three things in order: it finds whether any reel is
        /// still spinning, it adds a late slow-down to respin reels during bonus 1, and once
        /// nothing is spinning it stops the spin music and moves to payouts.
        /// </summary>
        public override void UpdateSpinningReelsState()
        {
            // Check if all the reels have been stopped
            
            int i;

            // Set by scanning all five reels before the slow-down block runs, so a reel whose stop
            // is extended on this call still counts as spinning and holds off the payout switch
            // below.
            Boolean spinningReels = false;

            for (i = 0; i < 5; i++)
            {
                if (slotReels[i].IsSpinning())
                {
                    spinningReels = true;
                }
            }

            // When every reel is still, this clears the message line and starts fading out the
            // spin music. The state change waits for the second check further down.
            if (!spinningReels)
            {
                SetMessageText("", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
                spinMusic.SetFadeOut(100);
            }

            
            //Check if current bonus adds any stops
            if (GetCurrentBonusID() == 1)
            {
                // Each reel is tested on its own, so the reverse order changes nothing. A reel
                // qualifies only if it is spinning, marked in bRespinThisReel, allowed to stop,
                // within 100 ms of its planned end time, and not already slowing down.
                for (i = 4; i >= 0; i--)
                {
                    if (slotReels[i].IsSpinning() && (bRespinThisReel[i]) && slotReels[i].bOKToStopSpinning && (slotReels[i].fNorvaTixEndTime - 100) < PhantomUtil.PhantomGetTimeMS() && !slotReels[i].bDoingReelSlowDown)
                    {
                        // This sets a 1500 ms slow-down from now and pushes the end time to now +
                        // 1500. For example, an end time of 10000 with now at 9950 passes the
                        // test, since 9900 < 9950, and the new end becomes 11450. The
                        // bDoingReelSlowDown flag stops the same reel from qualifying again on the
                        // next frame and pushing its end time forward over and over.
                        slotReels[i].bDoingReelSlowDown = true;
                        slotReels[i].fReelSlowDownDuration = 1500;
                        slotReels[i].fReelSlowDownStartTime = PhantomUtil.PhantomGetTimeMS();
                        slotReels[i].fNorvaTixEndTime = PhantomUtil.PhantomGetTimeMS() + 1500;
                    }

                    
                }
            }
            


            // Runs only after all reels have stopped. It stops the storyboard music, moves to
            // SHOWING_PAYOUTS and clears the lines left from the previous spin.
            if (!spinningReels)
            {
                StopStoryboardMusic();
                m_eGameState = GameStates.SHOWING_PAYOUTS;
                ClearWinningLines();

                // During bonus 1 the payout check is skipped here, so any payout for that bonus
                // has to come from code elsewhere.
                if (this.GetCurrentBonusID() != 1)
                {
                    CheckPayoutStatus();
                }
            }
        }
        
        /// <summary>
        /// Stays in the triggered state until more time has passed since m_fStateUpdateTimer than
        /// the fTimeToShowTriggered of the bonus on top of m_CurrentBonusStack, that is, its last
        /// entry. After that it switches the game into free spins.
        /// </summary>
        public override void UpdateFreeSpinsTriggeredState()
        {
            // The comparison is a strict greater-than. With a display time of 2000 ms and a timer
            // set at 5000, the switch happens on the first frame where the clock reads past 7000.
            if ((PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer) > ((BonusInformation)(m_CurrentBonusStack.Last())).fTimeToShowTriggered)
            {
                // The state change and m_bDoingFreeSpins are set together. From this point the
                // overlay and dashboard renderers draw the free-spin sprites and the "Bonus Reels
                // In Play" message.
                m_eGameState = GameStates.SHOWING_PAYOUTS;
                m_bDoingFreeSpins = true;
                SetAllSymbolsState(SymbolStates.IDLE);
                ClearWinningLines();
                StartFreeSpinMusic();
                SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted());
                m_bShownAllWinningPaylines = true;
                // Both timers restart at the moment of the switch, so timing in the payout state
                // counts from here and not from when the bonus was triggered.
                m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
            }
        }

        /// <summary>
        /// Draws the full reel screen as one fixed series of layer calls: the case and banners
        /// first, then the symbol layers, then paylines, then credit and dashboard text, and
        /// finally skittles and the game overlay.
        /// </summary>
        public void RenderReelStuff()
        {
            RenderReelPlateLayer();
            RenderCaseDenomination();
            RenderGameLogoAndInfoBanners();
            RenderSlotCaseButtons();

            // The symbol layers run in sequence: pre-symbol, symbols, saved symbols, then
            // RenderSymbolOverlayLayer. The respin, flame and landing effects are therefore drawn
            // after the symbols.
            RenderPreSymbolLayer();
            RenderSymbolsLayer();
            RenderSavedSymbolsLayer();
            RenderSymbolOverlayLayer();

            // Paylines are drawn after every symbol layer, and their overlay comes after the lines
            // themselves.
            RenderPaylineLayer();
            RenderPaylineOverlayLayer();

            RenderCreditAndBetInformation();
            RenderDashboardInformationText();

            RenderSkittles();
            RenderGameOverlay();

        }

        /// <summary>
        /// Returns the win multiplier for one payline from the number of wild entries it holds. Two
        /// wilds give 9, one wild gives 3, and any other count, zero or three or more, gives 1.
        /// Only the second and fourth respin strips below contain the RS_WILD entry.
        /// </summary>
        public override int GetWildMultiplier(PhantomArrayList<Int32> paylineSymbols, int winningSymbolCount)
        {
            int numWilds = 0;

            // This counts every position in paylineSymbols that equals GetWildSymbol().
            // winningSymbolCount is never read, so wilds outside the winning run are counted as
            // well.
            for (int i = 0; i < paylineSymbols.Size(); i++)
            {
                if (paylineSymbols[i] == this.GetWildSymbol())
                {
                    numWilds++;
                }
            }

            // The checks are exact matches, so a count above two skips both branches and falls
            // through to the final return of 1.
            if (numWilds == 2)
            {
                return 9;
            }
            if (numWilds == 1)
            {
                return 3;
            }
            // Otherwise the wildMultiplier is one, similar to the default method
            return 1;
        }

        /// <summary>
        /// Called once per frame from RenderReelStuff. It draws the free-spin beauty sprites, the
        /// respin overlays and fire, the sun-god flames, and the symbol-landing sprites, and it
        /// hides a landing sprite once its animation ends.
        /// </summary>
        public override void RenderSymbolOverlayLayer()
        {
            // Updated before the respin loop reads its mid-position. That way the clip value used
            // for respin reels follows where this control is on the current frame.
            pRespinOverlayRectControl.Update();
            if (m_bDoingFreeSpins)
            {
                for (int i = 0; i < 5; i++)
                {
                    m_pBeautyLandSprite[i].Update();
                    m_pBeautyLandSprite[i].Draw(); 
                }
                m_pBonusBeautySprite.Update();
                m_pBonusBeautySprite.Draw();
            }


            // Each reel has a 3-cell grid of overlays, [i, j], and one fire sprite. All fifteen
            // overlays are drawn only while m_bDoingRespinBonus is set.
            if (m_bDoingRespinBonus)
            {
                for (int i = 0; i < 5; i++)
                {
                    for (int j = 0; j < 3; j++)
                    {
                        // Reels marked for a respin take the fourth clip value from the moving
                        // overlay control. All other reels use the fixed value .5472222f. The
                        // first three values are the same for every reel.
                        if (bRespinThisReel[i])
                        {
                            DrawUtils.SetClipRect(new PhantomRect(.21875f, .13055556f, .5640625f, pRespinOverlayRectControl.GetMidPosition().y));
                        }
                        else
                        {
                            DrawUtils.SetClipRect(new PhantomRect(.21875f, .13055556f, .5640625f, .5472222f));
                        }
                        m_pRespinOverlay[i, j].Update();
                        m_pRespinOverlay[i, j].Draw();
                        // The clip is cleared after each overlay cell. Without this it would stay
                        // on and cut off the fire sprite and everything drawn after it.
                        DrawUtils.UnSetClipRect();
                    }
                    // The fire sprite is drawn outside the clip, once per reel, after that reel's
                    // three overlay cells.
                    m_pRespinFireSprite[i].Update();
                    m_pRespinFireSprite[i].Draw(); 
                }
            }

            // The sun-god flames are drawn for all five reels on every frame, whatever the spin or
            // bonus state.
            for (int i = 0; i < 5; i++)
            {
                m_pSunGodFlameSprite[i].Update();
                m_pSunGodFlameSprite[i].Draw();

            }

            // Landing sprites are updated and drawn first. A landing sprite is then hidden only
            // when three things are true: its queued actions are done, it is still visible, and
            // the matching m_pSymbolLandAnimTilemap has stopped animating. This keeps a finished
            // landing effect from staying on screen.
            for (int i = 0; i < 5; i++)
            {
                m_pSymbolLandSprite[i].Update();
                m_pSymbolLandSprite[i].Draw();

                if (m_pSymbolLandSprite[i].ActionsComplete())
                {
                    if (m_pSymbolLandSprite[i].GetFadeLevel() > 0)
                    {
                        if (!m_pSymbolLandAnimTilemap[i].IsAnimating())
                        {
                            m_pSymbolLandSprite[i].SetFadeLevel(0.0f);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resets visuals before a new spin. The base cleanup runs first, then the five-of-a-kind
        /// sprite is hidden.
        /// </summary>
        public override void PreSpinCleanUp()
        {
            base.PreSpinCleanUp();
            fiveOfAKindSprite.SetVisible(false);
            
            // During free spins the five beauty-land sprites are drawn every frame by
            // RenderSymbolOverlayLayer. Stopping their animation and fading them to zero here is
            // what clears the previous spin's effect.
            if (m_bDoingFreeSpins)
            {
                for (int i = 0; i < 5; i++)
                {
                    m_pBeautyLandSprite[i].QueueStopAnimation(PhantomUtil.PhantomGetTimeMS());
                    m_pBeautyLandSprite[i].SetFadeLevel(0.0f);

                }
            }
        }

        /// <summary>
        /// Replaces the five reel strips with the respin (RS_) symbol set and puts each reel at a
        /// random start index. Strip lengths are 38, 38, 43, 41 and 43.
        /// </summary>
        public void InitRespinReelProbs()
        {
            // Each strip is a circular list of symbol ids, and the numbered comments give each
            // entry's index. If you add or remove entries, the count passed to InitReelStrip and
            // the bound given to Random.Range below must change with them.
            int[] reelStrip1 = new int[] {
                                          /*  0 */ BRAZILIAN_BEAUTY_SYMBOL_RS_BEAUTY,
                                          /*  1 */ BRAZILIAN_BEAUTY_SYMBOL_RS_DRUMS,
                                          /*  2 */ BRAZILIAN_BEAUTY_SYMBOL_RS_LOGO,
                                          /*  3 */ BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS,   
                                          /*  4 */ BRAZILIAN_BEAUTY_SYMBOL_RS_DRUMS,
                                          /*  5 */ BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD, 
                                          /*  6 */ BRAZILIAN_BEAUTY_SYMBOL_RS_HEADDRESS,
                                          /*  7 */ BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS,   
                                          /*  8 */ BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD,
                                          /*  9 */ BRAZILIAN_BEAUTY_SYMBOL_RS_NECKLACE, 
                                          /* 10 */ BRAZILIAN_BEAUTY_SYMBOL_RS_CITY,
                                          /* 11 */ BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD,   
                                          /* 12 */ BRAZILIAN_BEAUTY_SYMBOL_RS_NECKLACE,
                                          /* 13 */ BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS, 
                                          /* 14 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLUTE,
                                          /* 15 */ BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD,   
                                          /* 16 */ BRAZILIAN_BEAUTY_SYMBOL_RS_HEADDRESS,
                                          /* 17 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLOWER, 
                                          /* 18 */ BRAZILIAN_BEAUTY_SYMBOL_RS_NECKLACE,
                                          /* 19 */ BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS,   
                                          /* 20 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLUTE,
                                          /* 21 */ BRAZILIAN_BEAUTY_SYMBOL_RS_HEADDRESS, 
                                          /* 22 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLOWER,
                                          /* 23 */ BRAZILIAN_BEAUTY_SYMBOL_RS_BEAUTY,   
                                          /* 24 */ BRAZILIAN_BEAUTY_SYMBOL_RS_DRUMS,
                                          /* 25 */ BRAZILIAN_BEAUTY_SYMBOL_RS_NECKLACE, 
                                          /* 26 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLOWER,
                                          /* 27 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLUTE,   
                                          /* 28 */ BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD,
                                          /* 29 */ BRAZILIAN_BEAUTY_SYMBOL_RS_CITY, 
                                          /* 30 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLOWER,
                                          /* 31 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLUTE,   
                                          /* 32 */ BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS,
                                          /* 33 */ BRAZILIAN_BEAUTY_SYMBOL_RS_NECKLACE, 
                                          /* 34 */ BRAZILIAN_BEAUTY_SYMBOL_RS_CITY,
                                          /* 35 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLUTE,   
                                          /* 36 */ BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS,
                                          /* 37 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLOWER,  
            };
            // On the second strip, RS_WILD sits at indices 9 and 13. The only other strip with
            // wilds is the fourth, at indices 20 and 24.
            int[] reelStrip2 = new int[] { /*  0 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLOWER,
                                          /*  1 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLUTE,
                                          /*  2 */ BRAZILIAN_BEAUTY_SYMBOL_RS_LOGO,
                                          /*  3 */ BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS,   
                                          /*  4 */ BRAZILIAN_BEAUTY_SYMBOL_RS_DRUMS,
                                          /*  5 */ BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD, 
                                          /*  6 */ BRAZILIAN_BEAUTY_SYMBOL_RS_NECKLACE,
                                          /*  7 */ BRAZILIAN_BEAUTY_SYMBOL_RS_HEADDRESS,   
                                          /*  8 */ BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD,
                                          /*  9 */ BRAZILIAN_BEAUTY_SYMBOL_RS_WILD, 
                                          /* 10 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLUTE,
                                          /* 11 */ BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS,   
                                          /* 12 */ BRAZILIAN_BEAUTY_SYMBOL_RS_HEADDRESS,
                                          /* 13 */ BRAZILIAN_BEAUTY_SYMBOL_RS_WILD, 
                                          /* 14 */ BRAZILIAN_BEAUTY_SYMBOL_RS_DRUMS,
                                          /* 15 */ BRAZILIAN_BEAUTY_SYMBOL_RS_CITY,   
                                          /* 16 */ BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD,
                                          /* 17 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLOWER, 
                                          /* 18 */ BRAZILIAN_BEAUTY_SYMBOL_RS_BEAUTY,
                                          /* 19 */ BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD,   
                                          /* 20 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLUTE,
                                          /* 21 */ BRAZILIAN_BEAUTY_SYMBOL_RS_NECKLACE, 
                                          /* 22 */ BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD,
                                          /* 23 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLUTE,   
                                          /* 24 */ BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS,
                                          /* 25 */ BRAZILIAN_BEAUTY_SYMBOL_RS_NECKLACE, 
                                          /* 26 */ BRAZILIAN_BEAUTY_SYMBOL_RS_CITY,
                                          /* 27 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLOWER,   
                                          /* 28 */ BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD,
                                          /* 29 */ BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS, 
                                          /* 30 */ BRAZILIAN_BEAUTY_SYMBOL_RS_NECKLACE,
                                          /* 31 */ BRAZILIAN_BEAUTY_SYMBOL_RS_BEAUTY,   
                                          /* 32 */ BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD,
                                          /* 33 */ BRAZILIAN_BEAUTY_SYMBOL_RS_NECKLACE, 
                                          /* 34 */ BRAZILIAN_BEAUTY_SYMBOL_RS_HEADDRESS,
                                          /* 35 */ BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD,   
                                          /* 36 */ BRAZILIAN_BEAUTY_SYMBOL_RS_DRUMS,
                                          /* 37 */ BRAZILIAN_BEAUTY_SYMBOL_RS_CITY,
            };
            int[] reelStrip3 = new int[]
                                     {          /*  0 */              BRAZILIAN_BEAUTY_SYMBOL_RS_FLUTE,
                                                /*  1 */              BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD,
                                                /*  2 */              BRAZILIAN_BEAUTY_SYMBOL_RS_LOGO,
                                                /*  3 */              BRAZILIAN_BEAUTY_SYMBOL_RS_BEAUTY,   
                                                /*  4 */              BRAZILIAN_BEAUTY_SYMBOL_RS_DRUMS,
                                                /*  5 */              BRAZILIAN_BEAUTY_SYMBOL_RS_LOGO, 
                                                /*  6 */              BRAZILIAN_BEAUTY_SYMBOL_RS_NECKLACE,
                                                /*  7 */              BRAZILIAN_BEAUTY_SYMBOL_RS_FLUTE,   
                                                /*  8 */              BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD,
                                                /*  9 */              BRAZILIAN_BEAUTY_SYMBOL_RS_HEADDRESS, 
                                                /* 10 */              BRAZILIAN_BEAUTY_SYMBOL_RS_FLOWER,
                                                /* 11 */              BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD,   
                                                /* 12 */              BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS,
                                                /* 13 */              BRAZILIAN_BEAUTY_SYMBOL_RS_DRUMS, 
                                                /* 14 */              BRAZILIAN_BEAUTY_SYMBOL_RS_CITY,
                                                /* 15 */              BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD,   
                                                /* 16 */              BRAZILIAN_BEAUTY_SYMBOL_RS_DRUMS,
                                                /* 17 */              BRAZILIAN_BEAUTY_SYMBOL_RS_HEADDRESS, 
                                                /* 18 */              BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD,
                                                /* 19 */              BRAZILIAN_BEAUTY_SYMBOL_RS_DRUMS,   
                                                /* 20 */              BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS,
                                                /* 21 */              BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD,
                                                /* 22 */              BRAZILIAN_BEAUTY_SYMBOL_RS_NECKLACE, 
                                                /* 23 */              BRAZILIAN_BEAUTY_SYMBOL_RS_CITY,
                                                /* 24 */              BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD,   
                                                /* 25 */              BRAZILIAN_BEAUTY_SYMBOL_RS_NECKLACE,
                                                /* 26 */              BRAZILIAN_BEAUTY_SYMBOL_RS_FLOWER, 
                                                /* 27 */              BRAZILIAN_BEAUTY_SYMBOL_RS_FLUTE,
                                                /* 28 */              BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD,   
                                                /* 29 */              BRAZILIAN_BEAUTY_SYMBOL_RS_NECKLACE,
                                                /* 30 */              BRAZILIAN_BEAUTY_SYMBOL_RS_HEADDRESS, 
                                                /* 31 */              BRAZILIAN_BEAUTY_SYMBOL_RS_CITY,
                                                /* 32 */              BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD,   
                                                /* 33 */              BRAZILIAN_BEAUTY_SYMBOL_RS_FLOWER,
                                                /* 34 */              BRAZILIAN_BEAUTY_SYMBOL_RS_HEADDRESS, 
                                                /* 35 */              BRAZILIAN_BEAUTY_SYMBOL_RS_NECKLACE,
                                                /* 36 */              BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD,
                                                /* 37 */              BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS, 
                                                /* 38 */              BRAZILIAN_BEAUTY_SYMBOL_RS_BEAUTY,
                                                /* 39 */              BRAZILIAN_BEAUTY_SYMBOL_RS_NECKLACE,
                                                /* 40 */              BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD,   
                                                /* 41 */              BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS,
                                                /* 42 */              BRAZILIAN_BEAUTY_SYMBOL_RS_NECKLACE,
            };
            int[] reelStrip4 = new int[] {/*  0 */ BRAZILIAN_BEAUTY_SYMBOL_RS_NECKLACE,
                                          /*  1 */ BRAZILIAN_BEAUTY_SYMBOL_RS_HEADDRESS,
                                          /*  2 */ BRAZILIAN_BEAUTY_SYMBOL_RS_LOGO,
                                          /*  3 */ BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS,   
                                          /*  4 */ BRAZILIAN_BEAUTY_SYMBOL_RS_DRUMS,
                                          /*  5 */ BRAZILIAN_BEAUTY_SYMBOL_RS_LOGO, 
                                          /*  6 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLOWER,
                                          /*  7 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLUTE,   
                                          /*  8 */ BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD,
                                          /*  9 */ BRAZILIAN_BEAUTY_SYMBOL_RS_DRUMS, 
                                          /* 10 */ BRAZILIAN_BEAUTY_SYMBOL_RS_CITY,
                                          /* 11 */ BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD,   
                                          /* 12 */ BRAZILIAN_BEAUTY_SYMBOL_RS_NECKLACE,
                                          /* 13 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLOWER, 
                                          /* 14 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLUTE,
                                          /* 15 */ BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS,   
                                          /* 16 */ BRAZILIAN_BEAUTY_SYMBOL_RS_CITY,
                                          /* 17 */ BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD, 
                                          /* 18 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLOWER,
                                          /* 19 */ BRAZILIAN_BEAUTY_SYMBOL_RS_HEADDRESS,   
                                          /* 20 */ BRAZILIAN_BEAUTY_SYMBOL_RS_WILD,
                                          /* 21 */ BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD, 
                                          /* 22 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLUTE,
                                          /* 23 */ BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS,   
                                          /* 24 */ BRAZILIAN_BEAUTY_SYMBOL_RS_WILD,
                                          /* 25 */ BRAZILIAN_BEAUTY_SYMBOL_RS_CITY, 
                                          /* 26 */ BRAZILIAN_BEAUTY_SYMBOL_RS_NECKLACE,
                                          /* 27 */ BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS,   
                                          /* 28 */ BRAZILIAN_BEAUTY_SYMBOL_RS_BEAUTY,
                                          /* 29 */ BRAZILIAN_BEAUTY_SYMBOL_RS_HEADDRESS, 
                                          /* 30 */ BRAZILIAN_BEAUTY_SYMBOL_RS_DRUMS,
                                          /* 31 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLUTE,   
                                          /* 32 */ BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS,
                                          /* 33 */ BRAZILIAN_BEAUTY_SYMBOL_RS_NECKLACE, 
                                          /* 34 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLOWER,
                                          /* 35 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLUTE,  
                                          /* 36 */ BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD,
                                          /* 37 */ BRAZILIAN_BEAUTY_SYMBOL_RS_NECKLACE, 
                                          /* 38 */ BRAZILIAN_BEAUTY_SYMBOL_RS_HEADDRESS,
                                          /* 39 */ BRAZILIAN_BEAUTY_SYMBOL_RS_BEAUTY, 
                                          /* 40 */ BRAZILIAN_BEAUTY_SYMBOL_RS_DRUMS,
            };
            int[] reelStrip5 = new int[] { /*  0 */ BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD,
                                          /*  1 */ BRAZILIAN_BEAUTY_SYMBOL_RS_HEADDRESS,
                                          /*  2 */ BRAZILIAN_BEAUTY_SYMBOL_RS_DRUMS,
                                          /*  3 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLOWER,  
                                          /*  4 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLUTE,
                                          /*  5 */ BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS,
                                          /*  6 */ BRAZILIAN_BEAUTY_SYMBOL_RS_DRUMS,
                                          /*  7 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLUTE, 
                                          /*  8 */ BRAZILIAN_BEAUTY_SYMBOL_RS_NECKLACE,
                                          /*  9 */ BRAZILIAN_BEAUTY_SYMBOL_RS_LOGO,
                                          /* 10 */ BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS,
                                          /* 11 */ BRAZILIAN_BEAUTY_SYMBOL_RS_HEADDRESS, 
                                          /* 12 */ BRAZILIAN_BEAUTY_SYMBOL_RS_LOGO,
                                          /* 13 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLUTE,
                                          /* 14 */ BRAZILIAN_BEAUTY_SYMBOL_RS_DRUMS,
                                          /* 15 */ BRAZILIAN_BEAUTY_SYMBOL_RS_BEAUTY,   
                                          /* 16 */ BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS,
                                          /* 17 */ BRAZILIAN_BEAUTY_SYMBOL_RS_DRUMS,
                                          /* 18 */ BRAZILIAN_BEAUTY_SYMBOL_RS_CITY, 
                                          /* 19 */ BRAZILIAN_BEAUTY_SYMBOL_RS_NECKLACE,
                                          /* 20 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLOWER,
                                          /* 21 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLUTE,
                                          /* 22 */ BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS,
                                          /* 23 */ BRAZILIAN_BEAUTY_SYMBOL_RS_NECKLACE, 
                                          /* 24 */ BRAZILIAN_BEAUTY_SYMBOL_RS_BEAUTY,
                                          /* 25 */ BRAZILIAN_BEAUTY_SYMBOL_RS_CITY,  
                                          /* 26 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLOWER,
                                          /* 27 */ BRAZILIAN_BEAUTY_SYMBOL_RS_DRUMS,  
                                          /* 28 */ BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD,
                                          /* 29 */ BRAZILIAN_BEAUTY_SYMBOL_RS_HEADDRESS, 
                                          /* 30 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLUTE,
                                          /* 31 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLOWER,  
                                          /* 32 */ BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS,
                                          /* 33 */ BRAZILIAN_BEAUTY_SYMBOL_RS_DRUMS, 
                                          /* 34 */ BRAZILIAN_BEAUTY_SYMBOL_RS_HEADDRESS,
                                          /* 35 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLOWER,   
                                          /* 36 */ BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD,
                                          /* 37 */ BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS, 
                                          /* 38 */ BRAZILIAN_BEAUTY_SYMBOL_RS_CITY,
                                          /* 39 */ BRAZILIAN_BEAUTY_SYMBOL_RS_DRUMS,   
                                          /* 40 */ BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD,
                                          /* 41 */ BRAZILIAN_BEAUTY_SYMBOL_RS_FLUTE,
                                          /* 42 */ BRAZILIAN_BEAUTY_SYMBOL_RS_BEAUTY,
            };



            // The second argument is the strip length and must equal the array's entry count. Here
            // it is 38 for the first strip.
            slotReels[0].InitReelStrip(reelStrip1, 38);
            // UnityEngine.Random.Range(int, int) leaves out its upper bound, so the start position
            // is a valid index from 0 to 37 for a 38-entry strip.
            slotReels[0].SetReelPosition(UnityEngine.Random.Range(0, 38));

            slotReels[1].InitReelStrip(reelStrip2, 38);
            slotReels[1].SetReelPosition(UnityEngine.Random.Range(0, 38));

            slotReels[2].InitReelStrip(reelStrip3, 43);
            slotReels[2].SetReelPosition(UnityEngine.Random.Range(0, 43));

            slotReels[3].InitReelStrip(reelStrip4, 41);
            slotReels[3].SetReelPosition(UnityEngine.Random.Range(0, 41));

            slotReels[4].InitReelStrip(reelStrip5, 43);
            slotReels[4].SetReelPosition(UnityEngine.Random.Range(0, 43));
        }

        /// <summary>
        /// Adds one click action to the base input handling. During bonus 3, a released click
        /// starts the slide-out transition for the bonus intro, but only while the intro sprites
        /// sit at rest in their expected positions.
        /// </summary>
        public override void HandleInput()
        {
            // The base handler always runs first, before any of the bonus-specific checks below.
            base.HandleInput();

            // GetMouseButtonUp(0) is true only on the frame the primary button is released, so
            // holding the button down does nothing.
            if (Input.GetMouseButtonUp(0))
            {
                if (GetCurrentBonusID() == 3)
                {
                    // Exact float matches gate this branch: the infill must be at x .5 and the
                    // lower bar at x 1.1328125. The infill is moved away from .5 below, so once
                    // the transition starts, later clicks fail this check and cannot start it
                    // again.
                    if (m_pInfillSprite1.GetMidPosition().x == .5f)
                    {
                        if (m_pLowerBarSprite.GetMidPosition().x == 1.1328125f)
                        {

                            m_pSampleBaseToFreeTransition.Play();
                            m_pSampleButtonPress.Play();
                            // The respin bonus flag is cleared first. RenderSymbolOverlayLayer
                            // stops drawing the respin overlays and fire on the next frame.
                            m_bDoingRespinBonus = false;
                            
                            // These five free-spin announcement pieces are hidden at once, with no
                            // fade: the purple strip, the message fire, the announce sprite and
                            // the three number sprites.
                            m_pPurpleStripSprite.SetFadeLevel(0.0f);
                            m_pFSMessageFireSprite.SetFadeLevel(0.0f);
                            m_pFreeSpinAnnounceSprite.SetFadeLevel(0.0f);

                            m_pFreeSpinNumAnnounceSprite[0].SetFadeLevel(0.0f);
                            m_pFreeSpinNumAnnounceSprite[1].SetFadeLevel(0.0f);
                            m_pFreeSpinNumAnnounceSprite[2].SetFadeLevel(0.0f);

                            // Three position sets depend on the config flags. The non-JPSC
                            // compensated y values are each 0.05 larger than the uncompensated
                            // ones, the same amount as the symbol offset set at the end. In every
                            // case each sprite keeps its y while sliding.
                            if (CONFIG_transitionCompensatesForReelOffset)
                            {
                                // Each sprite is first snapped to centre x .5. Then an 800 ms move
                                // is queued: the upper bar goes to x -.1328125, and the infill and
                                // top award text go to x 1.1328125.
                                if (CONFIG_usingJPSCFormat)
                                {
                                    m_pUpperBarSprite.SetMidPosition(.5f, .15069444f);
                                    m_pInfillSprite1.SetMidPosition(.5f, .48055556f);
                                    m_pTopAwardTextSprite.SetMidPosition(.5f, .59166664f);

                                    m_pUpperBarSprite.QueueMove(PhantomUtil.PhantomGetTimeMS(), new PhantomPoint(-.1328125f, .15069444f), 800);
                                    m_pInfillSprite1.QueueMove(PhantomUtil.PhantomGetTimeMS(), new PhantomPoint(1.1328125f, .48055556f), 800);
                                    m_pTopAwardTextSprite.QueueMove(PhantomUtil.PhantomGetTimeMS(), new PhantomPoint(1.1328125f, .59166664f), 800);
                                }
                                else
                                {
                                    m_pUpperBarSprite.SetMidPosition(.5f, .15069444f);
                                    m_pInfillSprite1.SetMidPosition(.5f, .5076389f);
                                    m_pTopAwardTextSprite.SetMidPosition(.5f, .6513889f);

                                    m_pUpperBarSprite.QueueMove(PhantomUtil.PhantomGetTimeMS(), new PhantomPoint(-.1328125f, .15069444f), 800);
                                    m_pInfillSprite1.QueueMove(PhantomUtil.PhantomGetTimeMS(), new PhantomPoint(1.1328125f, .5076389f), 800);
                                    m_pTopAwardTextSprite.QueueMove(PhantomUtil.PhantomGetTimeMS(), new PhantomPoint(1.1328125f, .6513889f), 800);
                                }
                            }
                            else
                            {
                                // These are the positions used when the transition does not make
                                // up for the reel offset. They use the same 800 ms moves and the
                                // same target x values as the branches above.
                                m_pUpperBarSprite.SetMidPosition(.5f, .10069445f);
                                m_pInfillSprite1.SetMidPosition(.5f, .4576389f);
                                m_pTopAwardTextSprite.SetMidPosition(.5f, .6013889f);

                                m_pUpperBarSprite.QueueMove(PhantomUtil.PhantomGetTimeMS(), new PhantomPoint(-.1328125f, .10069445f), 800);
                                m_pInfillSprite1.QueueMove(PhantomUtil.PhantomGetTimeMS(), new PhantomPoint(1.1328125f, .4576389f), 800);
                                m_pTopAwardTextSprite.QueueMove(PhantomUtil.PhantomGetTimeMS(), new PhantomPoint(1.1328125f, .6013889f), 800);
                            }

                            // The start button is recentred, and the slide sound is queued on the
                            // infill so it plays with the move. The top award text fades from 1 to
                            // 0 over 250 ms while it slides.
                            m_pBonusStartButtonSprite.SetMidPosition(.5f, .69166666f);
                            m_pInfillSprite1.QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), m_pSampleSlideSFX);
                            m_pTopAwardTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1.0f, 0.0f, 250);
                            // The start button's old actions are cleared before new ones are
                            // queued. Otherwise earlier queued animations would run ahead of the
                            // new tile animation.
                            m_pBonusStartButtonSprite.ClearActionsQueue();
                            m_pBonusStartButtonSprite.QueueTileMapAnimation(PhantomUtil.PhantomGetTimeMS(), m_pBonusStartButtonSprite.GetCurrentTile(), BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS, 16.0f);
                            m_pBonusStartButtonSprite.SetFadeLevel(1.0f);
                            // The 800 ms dummy action lasts as long as the slides. The lighting
                            // loop, top meter and remaining-count sprite are shown at once, and
                            // the count resets to tile 0.
                            m_pBonusStartButtonSprite.QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 800);
                            m_pLightingLoopSprite.SetFadeLevel(1.0f);
                            m_pLightingLoopSprite.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
                            m_pBonusTopMeterSprite.SetFadeLevel(1.0f);
                            m_pRemainingGirlCountSprite.SetCurrentTile(0);
                            m_pRemainingGirlCountSprite.SetFadeLevel(1.0f);
                            m_pCurrentPrizeTextSprite.SetFadeLevel(0.0f);
                            // The prize text starts hidden and fades in over 100 ms, starting 800
                            // ms from now, so it appears only after the slides finish.
                            m_pCurrentPrizeTextSprite.QueueFade(PhantomUtil.PhantomGetTimeMS() + 800, 0.0f, 1.0f, 100);

                            // The prize text is set to the credit string for a zero amount, using
                            // the current denomination and bet per line. The display switches
                            // between credits and currency depending on CONFIG_usingCredits.
                            m_pCurrentPrizeTextSprite.SetText(PhantomSlotUtil.GetCreditsString(0L, m_eCurrentDenomination,
                                                                                              !SlotGame.CONFIG_usingCredits, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
                            //Set the symbol offset to 5%
                            SlotUtilityFunctions.SetSymbolOffset(new PhantomPoint(0, (float)0.05));
                            // The skittle renderer's left and right draw offsets take the same
                            // 0.05 vertical shift as the symbols, so both line up in the bonus
                            // layout.
                            skittleRenderer.SetDrawRectOffsetL(0, (float)0.05);
                            skittleRenderer.SetDrawRectOffsetR(0, (float)0.05);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Draws the denomination outside free spins. It then picks one message from the game
        /// state, places it by free-spin mode, and draws the two text layers.
        /// </summary>
        public override void RenderDashboardInformationText()
        {
            // The denomination is drawn only when free spins are off and drawDenom is set. A fixed
            // one-cent setup draws the single large graphic instead of looking up the atlas.
            if (!m_bDoingFreeSpins && TORVOVANFiveReelSlotGame.drawDenom)
            {
                // The carnaval themed slots have the large 1 cent denomination text
                if (TORVOVANFiveReelSlotGame.denomFixedAtOneCent)
                {
                    largeOneCent.DrawMid(.33046874f, .77708334f);
                }
                else
                {
                    // Scans the 17 denomination entries and draws the atlas rectangle of the first
                    // one that matches. If the current denomination matches none of them, nothing
                    // is drawn.
                    for (int i = 0; i < 17; i++)
                    {
                        if (m_eCurrentDenomination == denomValues[i])
                        {
                            torvovanAtlas.Draw(denomDrawRects[i], denomUVRects[i]);
                            // The break stops the scan at the first match, so even if a value
                            // appeared twice in denomValues, only one graphic would be drawn.
                            break;
                        }
                    }
                }
            }



            // Shows the winning line overlay if we are showing payouts and have some winning lines to show
            if (m_eGameState == GameStates.SHOWING_PAYOUTS && currentWinningLines.Size() >= 1)
            {
                // Shows the text and paybox colour of the winning line at
                // m_iCurrentWinningLineIndex. That index must be within currentWinningLines. If
                // SHOWING_PAYOUTS has no lines, the chain moves on to the branches below.
                SetMessageText(((WinningLineInfo)currentWinningLines[m_iCurrentWinningLineIndex]).text, ((WinningLineInfo)currentWinningLines[m_iCurrentWinningLineIndex]).payboxColor);
            }

            else if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
            {
                SetMessageText("BONUS!", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
            }

            else if (m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
            {
                SetMessageText("BONUS!", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
            }

            else if (m_eGameState == GameStates.SPINNING_REELS && !m_bDoingFreeSpins)
            {
                SetMessageText("Good Luck!", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
            }
            else if (m_bDoingFreeSpins)
            {
                // Reached in any state not matched above while free spins are on. For example,
                // SPINNING_REELS during free spins shows this text, because the "Good Luck!"
                // branch requires free spins to be off.
                SetMessageText(("Bonus Reels In Play"), new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
            }
            else
            {
                SetMessageText("", new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
            }
            // The message is moved to (.3, .795) during free spins and to (.5, .745) otherwise.
            // This runs every frame after the text has been chosen.
            if (m_bDoingFreeSpins)
            {
                SetMessagePosition(.3f, .795f);
            }
            else
            {
                SetMessagePosition(.5f, .745f);
            }

            // The stroke layer is drawn before the centre text, so the centre text is drawn last
            // and sits over it.
            torvovanMessageStrokeText.Draw();
            torvovanMessageCenterText.Draw();
        }

    }

}
