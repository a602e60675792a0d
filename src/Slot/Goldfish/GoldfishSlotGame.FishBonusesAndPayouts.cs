/*
 * Builds the fish-bonus graphics and sounds, decides how each spin is paid, and runs the green
 * fish pick-a-bubble bonus. DoPaylinePayouts sends a spin to one of three paths: super-scatter pay
 * during the blue super-scatter bonus, base pay plus a possible consolation prize during gold free
 * spins, or plain base pay. The green bonus is a state machine held in m_iGreenBonusSubGameState.
 * InitGreenFishBonus sets state 4, UpdateGreenFishBonus moves it through 5 to 6,
 * HandleGreenFishPick moves it from 6 to 7, and UpdateGreenFishBonus then goes through 8, 9 and 10
 * back to 0. Each step waits for queued sprite or pSprTimer actions to complete. When
 * bInstaSpinsEnabled is set, the animations are skipped and the bonus ends as soon as state 7 is
 * processed. Winning lines are kept in separate saved lists for base play and free spins, and
 * after the bonus they are reloaded with the bonus line appended.
 */
using System.Linq;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Goldfish
{
    public partial class GoldfishSlotGame : TORVOVANFiveReelSlotGame{
	    ////////////////////////////////
        ////////////////////////////////
        //////// FISHBONUS /////////////
        ////////////////////////////////
        ////////////////////////////////  
        private void InitBlueFishBonusGraphics()
        {
                // The 1280x720 reference size is passed to every tile map and texture built in
                // this method. Mid positions below are 0..1 screen fractions, so a pixel
                // coordinate is divided by a reference height.
                int screenWidth = 1280;
                int screenHeight = 720;
                
                pTileMap_BlueFishEnters = new PhantomTileMap(jsonData, "BlueFishAnim_", screenWidth, screenHeight);
                // The animating tile map is built on the same tile map for both of its source
                // arguments. The sprite starts at fade level 0, so it stays invisible until a
                // queued fade brings it in.
                pSprite_BlueFishEnters = new PhantomSprite(new AnimatingTileMap(pTileMap_BlueFishEnters,pTileMap_BlueFishEnters, 0, 0 , 91, 16f, true, 0f, 65, 65));
                pSprite_BlueFishEnters.SetMidPositionXY( 0.5f, 0.45f);
                pSprite_BlueFishEnters.SetFadeLevel(0f);

                pTileMap_SuperScaterSpin = new PhantomTileMap(jsonData, "SuperScatterSpin_", screenWidth, screenHeight);
                pSprite_SuperScaterSpin = new PhantomSprite(pTileMap_SuperScaterSpin);
                // This y position is a pixel value divided by 660, not by the 720 used for the
                // screen height above.
                pSprite_SuperScaterSpin.SetMidPositionXY(0.5f, 289f/660f);
                
                pTileMap_BonusCredits = new PhantomTileMap(jsonData, "BonusCredits_", screenWidth, screenHeight);
                pSprite_BonusCredits = new PhantomSprite(pTileMap_BonusCredits);
                // mobileYPixelOffset is scaled by 660 and shifts this sprite down from screen
                // centre. The credits text and the green fish positions use the same shift, so
                // they stay lined up with it.
                pSprite_BonusCredits.SetMidPositionXY(0.5f, .5f + mobileYPixelOffset/660f);

                pTexture_Awarded = new PhantomTexture(jsonData, "Awarded", screenWidth, screenHeight);
                pSprite_Awarded = new PhantomSprite(pTexture_Awarded);
                pSprite_Awarded.SetMidPositionXY(0.4993421f, 0.6159091f);
                pSprite_Awarded.SetFadeLevel(0f);

                pTexture_BonusComplete = new PhantomTexture(jsonData, "BonusComplete", screenWidth, screenHeight);
                pSprite_BonusComplete = new PhantomSprite(pTexture_BonusComplete);
                pSprite_BonusComplete.SetMidPositionXY(640f/1280f, 360f/720f);

              
                
                
                
                // The text sprite starts empty and uses the bowl digit font; its digits are set
                // later. SetDrawWithinWidth(0.35f) keeps long credit strings within that fraction
                // of the screen width.
                pSprite_CreditsWon = new PhantomSprite( string.Empty,pFontBowlDigits);
                pSprite_CreditsWon.SetMidPositionXY(0.5f,0.45f + mobileYPixelOffset/660f);
                pSprite_CreditsWon.SetDrawWithinWidth(0.35f);

              

                // The spin count text starts empty and faded out, and it sits above the
                // "Spin"/"Spins" textures placed at the same x below.
                pSprite_NumberOfSpins = new PhantomSprite(string.Empty, pFontBowlDigits);
                pSprite_NumberOfSpins.SetMidPositionXY(0.5f,186f/720f);
                pSprite_NumberOfSpins.SetFadeLevel(0f);

                pTexture_Spin = new PhantomTexture(jsonData, "Spin", screenWidth, screenHeight);
                pSprite_Spin = new PhantomSprite(pTexture_Spin);
                pSprite_Spin.SetMidPositionXY(640f/1280f, 331f/660f);
                pSprite_Spin.SetFadeLevel(0f);

                pTexture_Spins = new PhantomTexture(jsonData, "Spins", screenWidth, screenHeight);
                pSprite_Spins = new PhantomSprite(pTexture_Spins);
                pSprite_Spins.SetMidPositionXY(640f/1280f, 331f/660f);
                pSprite_Spins.SetFadeLevel(0f);

                pTexture_SuperScatterTop = new PhantomTexture(jsonData, "superscattertop", screenWidth, screenHeight);
                pSprite_SuperScatterTop = new PhantomSprite(pTexture_SuperScatterTop);
                pSprite_SuperScatterTop.SetMidPositionXY(640f/1280f, 50f/660f);
                // This sprite is hidden with SetVisible(false) rather than a fade level, so fade
                // actions alone will not show it.
                pSprite_SuperScatterTop.SetVisible(false);

                // These three timer sprites and the multiplier text are created with empty text
                // and are not positioned here.
                pSprBlueFishTimer = new PhantomSprite(string.Empty, pFontCreditMeter);
                pSprBlueFishFadeoutTimer = new PhantomSprite(string.Empty, pFontCreditMeter);
                pSprBlueFishPalleteTimer = new PhantomSprite(string.Empty, pFontCreditMeter);
                pTextMultiplier = new PhantomText(pFontCreditMeter);
                pSprite_TextMultiplier = new PhantomSprite(string.Empty, pFontCreditMeter);
                pSprite_TextMultiplier.SetMidPositionXY(0.906f,0.81f);
                
                
               
                
                // pSampleSpinMusic must already have at least eight slots, or this loop throws
                // IndexOutOfRangeException.
                for (int i = 0; i < 8;i++){
                        pSampleSpinMusic[i] = new PhantomSample();
                }
                // Each slot gets its own reel sound from the asset bundle, so the slot index picks
                // which track plays.
                pSampleSpinMusic[0].LoadSound(bundle, "reel02");
                pSampleSpinMusic[1].LoadSound(bundle, "reel04");
                pSampleSpinMusic[2].LoadSound(bundle, "reel05");
                pSampleSpinMusic[3].LoadSound(bundle, "reel06");
                pSampleSpinMusic[4].LoadSound(bundle, "reel07");
                pSampleSpinMusic[5].LoadSound(bundle, "reel08");
                pSampleSpinMusic[6].LoadSound(bundle, "reel09");
                pSampleSpinMusic[7].LoadSound(bundle, "reel10");
                
                 pSampleSalsaIntro = new PhantomSample();
                 pSampleSalsaIntro.LoadSound(bundle, "SALSA_INTRO");
                 
                 pSampleSalsaLoop = new PhantomSample();
                 pSampleSalsaLoop.LoadSound(bundle, "SALSA_LOOP");
                 
                 pSampleSuperScatterSpinSound = new PhantomSample();
                 pSampleSuperScatterSpinSound.LoadSound(bundle, "SUPER_SCATTER_SPIN");
        }

        /// <summary>
        /// Draws the blue fish bonus sprites in the order listed. Unlike RenderFreeSpinReelPlate,
        /// it calls no Update, so these sprites must be advanced somewhere else.
        /// </summary>
        public void RenderBlueFishBonus() {
            
            
            pSprite_BlueFishEnters.Draw();
            pSprite_SuperScaterSpin.Draw();
            pSprite_NumberOfSpins.Draw();
            pSprite_Awarded.Draw();
            pSprite_BonusCredits.Draw();
            pSprite_Spin.Draw();
            pSprite_Spins.Draw();
            pSprite_CreditsWon.Draw();
        }

        public void RenderFreeSpinReelPlate(){
        
                // Each sprite is updated before it is drawn, so queued actions move forward by one
                // step per render.
                pSprite_SuperScatterTop.Update();
                pSprite_SuperScatterTop.Draw();
                pSprite_TextMultiplier.Update();
                pSprite_TextMultiplier.Draw();
        
        }
     
     
     
        /// <summary>
        /// The current bonus takes priority: a blue super-scatter bonus always uses super-scatter
        /// pay, even during gold free spins. SetGoldConsolationPayout calls base.DoPaylinePayouts
        /// itself, so base pay is not run twice.
        /// </summary>
        public override void DoPaylinePayouts()
        {
            if(GetCurrentBonusID() == GOLDFISH_BONUS_BLUE_SUPERSCATTER) {
                SetSuperScatterPayout();
            }else if(m_bDoingFreeSpins && bGoldFreeSpins) {
                SetGoldConsolationPayout();
            }else {
                base.DoPaylinePayouts();
            }
        }
        
        /// <summary>
        /// Pays scatters anywhere on the grid as one line with paylineIndex -1. Example: 3
        /// scatters, a table payout of 5 and a total bet of 50 give 250. A payline multiplier of 2
        /// makes that 500, which is then multiplied again by GetMultiplierForPayout and
        /// m_iPowerMultiplier to give creditsWon.
        /// </summary>
        public override void SetScatterPayout()
        {
            WinningLineInfo winLine = new WinningLineInfo();

            int totalScatterSymbolsOnReels = GetTotalNumberOfSymbolsOnReels(GetScatterSymbol());
            // The count is clamped to 0..5 so the pay table lookup never gets a count outside that
            // range.
            if(totalScatterSymbolsOnReels < 0)
                totalScatterSymbolsOnReels = 0;
            if(totalScatterSymbolsOnReels > 5)
                totalScatterSymbolsOnReels = 5;
            // This uses the total bet, not the per-line bet used by the super-scatter and
            // consolation payouts.
            long payout = (GetSymbolPayout(GetScatterSymbol(), totalScatterSymbolsOnReels) * (GetTotalBetAmount(false)));//cents
            
            payout *= GetMultiplierForPayline(-1);

            // A zero payout, for example too few scatters for the pay table, adds no line and
            // broadcasts nothing.
            if (payout > 0)
            {//a scatter of this type was hit on one of he reels
                winLine.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                winLine.paylineIndex = -1;
                winLine.creditsWon = payout * GetMultiplierForPayout()*m_iPowerMultiplier;
                winLine.winningSymbolCount = totalScatterSymbolsOnReels;
                winLine.ClearWinningSymbols();
                winLine.AddWinningSymbol(GetScatterSymbol());
                winLine.payboxColor = SlotUtilityFunctions.GetScatterPayboxColor(m_eSlotType);
                // Rows are scanned from 1 up to and including the row count, so row index 0 is
                // never highlighted.
                for (int reel = 0; reel < m_iNumberOfReels; reel++)
                {
                    for (int symbol = 1; symbol <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); symbol++)
                    {
                        if (GetSymbolImageIndex(reel, symbol) == GetScatterSymbol())
                        {
                            winLine.AddSymbolOfInterest(reel, symbol);
                        }
                    }
                }

                winLine.text = GetScatterPaidText(winLine.creditsWon);
                AddWinningLine(winLine);
                // The event carries the clamped count and the credits after all multipliers.
                SlotEventDispatcher.Broadcast(new SlotEventScatterPay(totalScatterSymbolsOnReels, m_bDoingFreeSpins, winLine.creditsWon));
            }

        }
        
        /// <summary>
        /// Runs normal payline pay first, then replaces the result with a consolation prize when
        /// the gold free spin paid nothing. It checks the free-spin and gold flags again, so
        /// calling it outside gold free spins behaves like base pay with bGoldGotConsolation
        /// cleared.
        /// </summary>
        public void SetGoldConsolationPayout()
        {
            base.DoPaylinePayouts(); 
            // GetTotalWinAmount() < 1 means no line paid. A spin with three or more bonus symbols
            // gets no consolation even when it paid nothing.
            if(m_bDoingFreeSpins && bGoldFreeSpins && GetTotalWinAmount() < 1 && (GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) < 3))
            {
                // Any lines left by base pay paid nothing in this branch, so clearing them leaves
                // the consolation as the only line.
                ClearWinningLines();

                WinningLineInfo winLine = new WinningLineInfo();

                winLine.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                winLine.paylineIndex = -1;
                winLine.payboxColor = SlotUtilityFunctions.GetScatterPayboxColor(m_eSlotType);
                // Consolation scales with the per-line bet. Example: a prize of 10 at 25 per line
                // gives 250.
                winLine.creditsWon = GetGoldFishConsolationPrize();
                winLine.winningSymbolCount = 0;
                winLine.ClearWinningSymbols();
                winLine.text = "Consolation Prize: " + PhantomSlotUtil.GetCreditsString(winLine.creditsWon, m_eCurrentDenomination, m_bShowAsCash, false, m_iBetPerLine < 100, m_iBetPerLine);
                AddWinningLine(winLine);
                SlotEventDispatcher.Broadcast(new SlotEventScatterPay(0, m_bDoingFreeSpins, winLine.creditsWon));
                // The flag is set on both branches, so it always describes the latest call.
                bGoldGotConsolation = true;
            }
            else
            {
                bGoldGotConsolation = false;
            }
        }
        
        /// <summary>
        /// In the super-scatter bonus, each symbol id 0..9 pays as a scatter based on how many
        /// reels show it. The payout is GetSymbolPayout(symbol, reels) times the per-line bet, then
        /// multiplied by GetMultiplierForPayout and m_iPowerMultiplier. If no symbol paid and fewer
        /// than three bonus symbols landed, a blue fish consolation line is added instead.
        /// </summary>
        public void SetSuperScatterPayout()
        {
            bool wonSuperScatter = false;
            int numSymbols = 0;
            // Only symbol ids 0 through 9 are checked; higher ids never pay here.
            for (int symbol = 0; symbol < 10; symbol++)
            {
                WinningLineInfo winLine = new WinningLineInfo();
                // numSymbols is reset for each symbol, so counts never carry over from one symbol
                // to the next.
                numSymbols = 0;
                if (GetTotalNumberOfSymbolsOnReels(symbol) != 0)
                {
                    for (int iReel = 0; iReel < m_iNumberOfReels; iReel++)
                    {
                        // This counts reels, not cells. A symbol showing twice on reel 0 and once
                        // on reel 3 gives numSymbols = 2.
                        if (GetNumberOfSymbolsOnReel(iReel, symbol, true) > 0)
                        {
                            numSymbols++;
                        }
                    }
                    long payout = GetSymbolPayout(symbol, numSymbols) * m_iBetPerLine;
                   
                    if (payout > 0)
                    {//a scatter of this type was hit on one of he reels
                        wonSuperScatter = true;
                        winLine.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                        winLine.paylineIndex = -1;
                        winLine.payboxColor = SlotUtilityFunctions.GetScatterPayboxColor(m_eSlotType);
                        winLine.creditsWon = payout * GetMultiplierForPayout()*m_iPowerMultiplier;
                        winLine.winningSymbolCount = numSymbols;
                        winLine.ClearWinningSymbols();
                        winLine.AddWinningSymbol(symbol);
    
                        // Reels where the symbol itself appears (third argument false) have its
                        // cells highlighted. Other reels fall back to highlighting any wild cells,
                        // if that reel has wilds.
                        for (int iReel = 0; iReel < m_iNumberOfReels; iReel++)
                        {
                            if (GetNumberOfSymbolsOnReel(iReel, symbol, false) > 0)
                            {
                                for (int row = 1; row <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); row++)
                                {
                                    if (GetSymbolImageIndex(iReel, row) == symbol)
                                    {
                                        winLine.AddSymbolOfInterest(iReel, row);
                                    }
                                }
                            }
                            else if (GetNumberOfSymbolsOnReel(iReel, GetWildSymbol(), true) > 0)
                            {
                                for (int row = 1; row <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType); row++)
                                {
                                    if (GetSymbolImageIndex(iReel, row) == GetWildSymbol())
                                    {
                                        winLine.AddSymbolOfInterest(iReel, row);
                                    }
                                }
                            }
                        }

                        winLine.text = "Scatter Pay " + PhantomSlotUtil.GetCreditsString(winLine.creditsWon, m_eCurrentDenomination, m_bShowAsCash, false, m_iBetPerLine < 100, m_iBetPerLine);
                        // Several symbols can pay on the same spin, and each one adds its own line
                        // and event.
                        AddWinningLine(winLine);
                        SlotEventDispatcher.Broadcast(new SlotEventScatterPay(numSymbols, m_bDoingFreeSpins, winLine.creditsWon));
                    }
                }
            }
            // wonSuperScatter is set only when some symbol paid a positive amount. Three or more
            // bonus symbols block the consolation.
            if (!wonSuperScatter && GetTotalNumberOfSymbolsOnReels(GetBonusSymbol()) < 3)
            {
                WinningLineInfo winLine = new WinningLineInfo();

                winLine.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                winLine.paylineIndex = -1;
                winLine.payboxColor = SlotUtilityFunctions.GetScatterPayboxColor(m_eSlotType);
                winLine.creditsWon = GetBlueFishConsolationPrize();
                winLine.winningSymbolCount = 0;
                winLine.ClearWinningSymbols();
                winLine.text = "Consolation Prize: " + PhantomSlotUtil.GetCreditsString(winLine.creditsWon, m_eCurrentDenomination, m_bShowAsCash, false, m_iBetPerLine < 100, m_iBetPerLine);
                AddWinningLine(winLine);
                // numSymbols still holds the reel count from the last loop pass, which is symbol
                // 9, or 0 if symbol 9 is absent.
                SlotEventDispatcher.Broadcast(new SlotEventScatterPay(numSymbols, m_bDoingFreeSpins, winLine.creditsWon));
            }
        }

      
 
        /// <summary>
        /// Both consolation prizes are a configured unit value times m_iBetPerLine.
        /// </summary>
        private long GetGoldFishConsolationPrize()
        {
            return iGoldFishConsolationPrize * m_iBetPerLine;
        }
        
        private long GetBlueFishConsolationPrize()
        {
            return iBlueFishConsolationPrize * m_iBetPerLine;
        }

        /// <summary>
        /// Walks the reels from left to right along the payline's rows and stops at the first
        /// mismatch. It returns true only when every reel matches. Example: with 5 reels and
        /// matches on reels 0 to 3, the count of 4 is not 5, so it returns false. A negative
        /// paylineIndex breaks on the first reel and returns false, unless m_iNumberOfReels is 0.
        /// </summary>
        public bool DoesPaylineContainMaxWinningSymbolsOfType(int symbolType, int paylineIndex)
        {
            int reel;
            int numWinningSymbolsOnPayline = 0;
            for (reel = 0; reel < m_iNumberOfReels; reel++)
            {
                // The paylineIndex >= 0 test comes first, so GetPaylineShape is never called with
                // a negative index.
                if (paylineIndex >= 0 && GetSymbolImageIndex(reel, SlotUtilityFunctions.GetPaylineShape(paylineIndex, m_eSlotType).GetRowForReel(reel)) == symbolType)
                {
                    numWinningSymbolsOnPayline++;
                }
                else
                {
                    break;
                }

            }
            return numWinningSymbolsOnPayline == m_iNumberOfReels;
        }
        
        /// <summary>
        /// Handles one pick in the green bonus. It acts only in state 6 and moves straight to 7, so
        /// later clicks are ignored. Plain prizes are multiplied by the per-line bet and credited
        /// here. An award-all pick is credited later in UpdateGreenFishBonus state 7, where the
        /// other cells' prizes are summed.
        /// </summary>
        public void HandleGreenFishPick(ButtonEvent e)
        {
          
            float now = PhantomUtil.PhantomGetTimeMS();
            // The pop runs from the idle frame to the end frame inclusive at 16 frames per second.
            // With idle 3 and end 20 from InitGreenFishBonusCoords, that is 18 frames, or 1125 ms.
            float fishbubblepopDuration = (1000f * ((float)iGreenFishBubblePopEndFrame - iGreenFishBubblePopIdleFrame + 1)/16f);
            int i = 0;
            long creditWon = 0;
            if(m_iGreenBonusSubGameState == 6) {
                m_iGreenBonusSubGameState = 7;
                // Moves both award-all sprites to the cell whose shuffled prize is the award-all
                // value. Bubble cell i uses shared coordinate 8+i. If several cells hold that
                // value, the last one wins.
                for(i = 0; i < 9; i++) {
                    if(mathModel.GetGreenFishBonusPrizeValueAt(i) == mathModel.GetGreenFishBonusAwardAll()) {
                        pSpr_GreenFishAwardAll.SetMidPosition(pList_SharedBonusCoords[8+i].Center());
                        pSpr_GreenFishAwardAllGray.SetMidPosition(pList_SharedBonusCoords[8+i].Center());
                    }
                }
                for(i = 0; i < 9; i++) {
                    // A real click works in both modes. With insta spins, the event id picks the
                    // cell directly.
                    if(pButton_GreenFishButton[i].WasClicked() 
                        || ((bInstaSpinsEnabled) && (e.eventID == i))) {
                        // The chosen index is stored for state 7, which skips that cell when
                        // revealing the rest.
                        iIndexHoldingSelectedPrize = i;
                        creditWon = mathModel.GetGreenFishBonusPrizeValueAt(i);
                        if(!bInstaSpinsEnabled)
                        {
                            pSpr_GreenFishBubblePop[i].QueueTileMapAnimation(now, iGreenFishBubblePopIdleFrame ,iGreenFishBubblePopEndFrame, 16f);
                            
                            // State 7 in UpdateGreenFishBonus waits for this timer action, so the
                            // reveal of the other bubbles starts only after this pop.
                            pSprTimer.QueueDummyAction(
                                    now,
                                    fishbubblepopDuration
                                    );      
                            
                                int timerbeforestartingpopsound = 9;
                                // The pop sound starts 9 frames into the pop at 16 frames per
                                // second, which is 562.5 ms after the pick.
                                float indivstart = (timerbeforestartingpopsound * 1000) / 16f; 
                                
                          pSpr_GreenFishBubblePop[i].QueuePlaySound( now + indivstart, pSample_BubblePop);    
                        }
                        
                        // The award-all value works as a marker in the prize table and is never
                        // multiplied or added as credits.
                        if(creditWon != mathModel.GetGreenFishBonusAwardAll()) {
                            // Example: a prize of 5 at 20 per line adds 100 to
                            // m_i64BonusWinAmount.
                            creditWon = creditWon * m_iBetPerLine;
                            m_i64BonusWinAmount += creditWon;
                            if(!bInstaSpinsEnabled)
                            {
                                pSpr_GreenFishAwardFont[i].SetText(PhantomSlotUtil.GetCreditsString(creditWon, m_eCurrentDenomination, m_bShowAsCash, false, m_iBetPerLine < 100, m_iBetPerLine));
                                pSpr_GreenFishAwardFont[i].SetScale(0);
                                // The prize text is set to scale 0 and then fades and scales in
                                // over 150 ms, starting halfway through the pop, about 562 ms in.
                                pSpr_GreenFishAwardFont[i].QueueFade(now + (fishbubblepopDuration/2), 0, 1, 150);
                                pSpr_GreenFishAwardFont[i].QueueScale(now + (fishbubblepopDuration/2), 0, 1, 150);  
                            }                              
                        } else {
                            if(!bInstaSpinsEnabled)
                            {
                                pSpr_GreenFishAwardAll.SetScale(0);
                                // The award-all graphic starts 150 ms before the pop ends, so it
                                // is fully shown when the pop finishes.
                                pSpr_GreenFishAwardAll.QueueFade(now + fishbubblepopDuration - 150, 0, 1, 150);
                                pSpr_GreenFishAwardAll.QueueScale(now + fishbubblepopDuration - 150, 0, 1, 150); 
                            }
                        }
                        if(!bInstaSpinsEnabled)
                        {
                            pSprPickABubble.QueueFade(now, 1, 0, 250);
                            // The button palette is turned off and hidden so no second cell can be
                            // picked.
                            pPalette_GreenFishGame.SetActive(false);
                            pPalette_GreenFishGame.SetVisible(false);   
                        }
                        // Only the first matching cell is handled for each event.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Starts the green bonus. Prize values are shuffled, and when cheats are enabled outside
        /// insta mode they are reinitialised instead. Animation and sound are queued on the
        /// entering fish sprite at times in milliseconds from now. In insta mode it picks a random
        /// cell and goes straight through state 6 into HandleGreenFishPick.
        /// </summary>
        private void InitGreenFishBonus()
        {
            float now = PhantomUtil.PhantomGetTimeMS();
            mathModel.ShuffleGreenFishPrizeValues();

            if ((PhantomGame.CONFIG_IsCheatingEnabled) && (!bInstaSpinsEnabled))
            {
                mathModel.InitGreenFishBonusPrizeValues();
            }
            
            m_iGreenBonusSubGameState = 4;
            float frameRate = 16f;
            if(!bInstaSpinsEnabled)
            {
                pSpr_GreenFishEnters.SetFadeLevel(1f);
                pSpr_GreenFishEnters.SetCurrentTile(0);
                pSpr_GreenFishEnters.QueueTileMapAnimation(now, 0, 52, frameRate);
                pSpr_GreenFishEnters.QueueFadeOutSound(now,0, pSample_TimpRoll, false);
                pSpr_GreenFishEnters.QueuePlaySound(now, pSample_FishDive);  
                
                // 4000 / 16 makes the bubbles drop 250 ms after the fish starts entering.
                float arrowfallstart  = 4000f/frameRate ; //offset of bubbles to show up when arrow falls
                
                AnimateDropBubbles(now+arrowfallstart, pList_SharedBonusCoords[2].Center());
                float timetostartaudio = 10000f/frameRate;
                // now moves forward 625 ms, so the intro and the music below are queued relative
                // to that point.
                now += timetostartaudio;
                                                          
                pSpr_GreenFishEnters.QueuePlaySound(now, pSample_RedGreenIntro);
                // The music loop starts 1724 ms after the intro sound starts.
                now +=1724;//NOTE a concrete time after the two frames for the pick sounds to end.
                pSpr_GreenFishEnters.QueuePlaySound(now, pSample_RedGreenMusic, true);
            }
            else
            {
                ButtonEvent e = new ButtonEvent();
                // UnityEngine.Random.Range(int, int) excludes its upper bound, so the id is 0 to
                // 8, one per bubble button.
                e.eventID = Random.Range(0,9);
                // The state is set to 6 first because HandleGreenFishPick ignores events in any
                // other state.
                m_iGreenBonusSubGameState = 6;
                HandleGreenFishPick(e);
            }
        }
        
        /// <summary>
        /// Advances every green bonus sprite once per call, including all nine bubble, prize and
        /// gray prize sprites. Their queued actions only move forward through this method.
        /// </summary>
        private void UpdateGreenFishBonusSprites()
        {
            pPalette_GreenFishGame.Update(); 
            pSpr_GreenFishEnters.Update();
            pSpr_GreenFishIdles.Update();
            pSpr_GreenFishBonusCreditsAwarded.Update();
            pSpr_GreenFishBonusCreditsFont.Update();
            pSpr_GreenFishAwardAll.Update();
            pSpr_GreenFishAwardAllGray.Update();
            for(int i = 0; i < 9; i++) {
                pSpr_GreenFishBubblePop[i].Update();
                pSpr_GreenFishAwardFont[i].Update();
                pSpr_GreenFishAwardFontGray[i].Update();
            }
        }
        
        private void AnimateGreenFishBubblesComingIntoFishBowl(float fTime)
        {//i believe 3 frame bubbles at 14-25f is basically meant to simulate a bit of water blurriness as the bubbles go from the arrow into the few
            // fTime grows by a random 25 to 75 ms for each bubble after the first. Each pop
            // animation also adds i times that bubble's random value. Example: with 50 for bubble
            // 1, it appears at fTime+50 and starts animating at fTime+100.
            float randomTime;
            for(int i = 0; i < 9; i++) {
                randomTime = Random.Range(25f,75f); 
                if(i != 0) 
                fTime += randomTime;
                pSpr_GreenFishBubblePop[i].SetFadeLevel(0f); 
                pSpr_GreenFishBubblePop[i].SetCurrentTile(0);
                // A zero-length fade makes the bubble fully visible at once at its staggered time.
                pSpr_GreenFishBubblePop[i].QueueFade(fTime,0f,1f,0f);
 
                 // Only the intro frames up to the idle frame play here; the frames from idle to
                 // end are the pop played on a pick.
                 pSpr_GreenFishBubblePop[i].QueueTileMapAnimation(fTime + (i*randomTime), iGreenFishBubblePopStartFrame ,iGreenFishBubblePopIdleFrame,16f);
            }
        }
        
        private void ResetGreenFishBonusGraphics()
        {
            // Only the idle fish is faded out; other green sprites are cleared by their own fades
            // in states 8 and 9.
            pSpr_GreenFishIdles.SetFadeLevel(0f);
        }
        
        /// <summary>
        /// Plays the credits-awarded animation (tiles 0 to 11) with a cymbal and fades the bonus
        /// music out over 3000 ms. 750 ms later, the running total m_i64BonusWinAmount appears as
        /// text, so every prize must already be added before this call.
        /// </summary>
        private void AnimateGreenFishAward(float fTime) {
            pSpr_GreenFishBonusCreditsAwarded.SetFadeLevel(0f);
            pSpr_GreenFishBonusCreditsAwarded.SetCurrentTile(0);
            pSpr_GreenFishBonusCreditsAwarded.QueueFade(fTime,0f,1f,0f);
            pSpr_GreenFishBonusCreditsAwarded.QueueTileMapAnimation(fTime,0,11,16f);
            pSpr_GreenFishBonusCreditsAwarded.QueuePlaySound(fTime,pSample_CymRoll);
            pSpr_GreenFishIdles.QueueFadeOutSound(fTime, 3000f, pSample_RedGreenMusic, false);
            float delayAfterFishSwimAway = 750f;
            fTime += delayAfterFishSwimAway;
            pSpr_GreenFishBonusCreditsFont.SetText(PhantomSlotUtil.GetCreditsString(m_i64BonusWinAmount, m_eCurrentDenomination, m_bShowAsCash, false, m_iBetPerLine < 100, m_iBetPerLine));
            pSpr_GreenFishBonusCreditsFont.SetFadeLevel(0f);
            pSpr_GreenFishBonusCreditsFont.QueueFade(fTime,0f,1f,0f);
        }
        
        /// <summary>
        /// Resets the pick-a-bubble graphic to its first tile, moves it to pPoint and plays tiles 0
        /// to 9 from fTime.
        /// </summary>
        private void AnimatePickABubbleGraphic(float fTime, PhantomPoint pPoint) {
            pSprPickABubble.SetCurrentTile(0);
            pSprPickABubble.QueueFadeFromCurrent(fTime,1f,0f);
            pSprPickABubble.SetMidPosition(pPoint);
            pSprPickABubble.QueueTileMapAnimation(fTime,0,9,16f);
        }
        
        /// <summary>
        /// Runs the green bonus state machine once per frame. Each state waits for either the
        /// entering sprite or pSprTimer to report ActionsComplete, then queues the next step. State
        /// 4 waits for the entrance and state 5 waits 2000 ms before opening picks. State 6 waits
        /// for HandleGreenFishPick, and 7 reveals the other cells. State 8 clears them and shows
        /// the total, 9 moves the bowl and fish away, and 10 settles the payout and returns to 0.
        /// </summary>
        private void UpdateGreenFishBonus() {
            UpdateGreenFishBonusSprites();      
             float now = PhantomUtil.PhantomGetTimeMS();
                    
            if(m_iGreenBonusSubGameState == 4){
                // In this state the entering fish sprite, not pSprTimer, decides when the intro is
                // over.
                if(pSpr_GreenFishEnters.ActionsComplete()) {
                    m_iGreenBonusSubGameState = 5;
                    if(!bInstaSpinsEnabled)
                    {
                        pSpr_GreenFishEnters.SetFadeLevel(0f);
                        pSpr_GreenFishIdles.SetFadeLevel(1f);
                        pSpr_GreenFishIdles.SetMidPosition(pPoint_GreenFishStartIdlePosition);
                        pSpr_GreenFishIdles.QueueStartAnimation(now);
                        AnimatePickABubbleGraphic(now, pList_SharedBonusCoords[5].Center());
                        AnimateGreenFishBubblesComingIntoFishBowl(now);
                        pSprTimer.QueueDummyAction(
                                        now, 
                                        2000
                                        );//time for the number of times the cymbal sfx rolls before the arrow shoots
                    }

                }
            } else if(m_iGreenBonusSubGameState == 5) {
                if(pSprTimer.ActionsComplete()) {
                    m_iGreenBonusSubGameState = 6;
                    // Enabling the button palette is what makes state 6 accept picks.
                    pPalette_GreenFishGame.SetActive(true);
                    pPalette_GreenFishGame.SetVisible(true);
                    pPalette_GreenFishGame.Update();
                }
            }else if(m_iGreenBonusSubGameState == 7) {
                if(pSprTimer.ActionsComplete()) {
                    m_iGreenBonusSubGameState = 8;
                    // Reveals each cell not chosen. If the pick was award-all, every other plain
                    // prize is multiplied by the bet, added and popped. Otherwise the other prizes
                    // are shown in gray without being credited. Example: award-all with other
                    // prizes adding up to 30 at 10 per line adds 300.
                    int iChosenPrize = mathModel.GetGreenFishBonusPrizeValueAt(iIndexHoldingSelectedPrize);
                    for(int i = 0; i < 9; i++) {
                        int iPrize = mathModel.GetGreenFishBonusPrizeValueAt(i);
                        if(i != iIndexHoldingSelectedPrize) {
                            if(iPrize != mathModel.GetGreenFishBonusAwardAll()) {
                                if(iChosenPrize == mathModel.GetGreenFishBonusAwardAll()) {
                                    m_i64BonusWinAmount += iPrize * m_iBetPerLine;
                                    if(!bInstaSpinsEnabled)
                                    {
                                        pSpr_GreenFishBubblePop[i].QueueTileMapAnimation(now, iGreenFishBubblePopIdleFrame ,iGreenFishBubblePopEndFrame, 16f);
                                                            
                                        int timerbeforestartingpopsound = 9;
                                        float indivstart = (timerbeforestartingpopsound * 1000) / 16f;   
                                        pSpr_GreenFishBubblePop[i].QueuePlaySound(now + indivstart, pSample_BubblePop);      
                                        
                                        float individualfishbubblepopduration = (1000f * 
                                            ((float)iGreenFishBubblePopEndFrame - iGreenFishBubblePopIdleFrame + 1)/16f);
                                        
                                         pSprTimer.QueueDummyAction(
                                                        now,
                                                         individualfishbubblepopduration);                                           
    
                                                                            
                                        pSpr_GreenFishAwardFont[i].SetText(PhantomSlotUtil.GetCreditsString(iPrize * m_iBetPerLine, m_eCurrentDenomination, m_bShowAsCash, false, m_iBetPerLine < 100, m_iBetPerLine));
                                        pSpr_GreenFishAwardFont[i].SetScale(0);
                                        pSpr_GreenFishAwardFont[i].QueueFade(now + (individualfishbubblepopduration/2), 0, 1, 150);
                                        pSpr_GreenFishAwardFont[i].QueueScale(now + (individualfishbubblepopduration/2), 0, 1, 150);
                                        
                                        
                                        // Each credited pop starts 500 ms after the one before, so
                                        // reveals play one after another.
                                        now += 500f;//time for the pop of the grey bubbles after you choose
                                        
                                    }
                                } else {
                                    if(!bInstaSpinsEnabled)
                                    {
                                        pSpr_GreenFishAwardFontGray[i].SetText(PhantomSlotUtil.GetCreditsString(iPrize * m_iBetPerLine, m_eCurrentDenomination, m_bShowAsCash, false, m_iBetPerLine < 100, m_iBetPerLine));
                                        pSpr_GreenFishAwardFontGray[i].SetScale(0);
                                        pSpr_GreenFishAwardFontGray[i].QueueFade(now, 0, 1, 150);
                                        pSpr_GreenFishAwardFontGray[i].QueueScale(now, 0, 1, 150);                                         
                                    }
                                }
                            } else {
                                // A second award-all cell is skipped when award-all was picked.
                                // Otherwise the gray award-all graphic is shown at the cell set in
                                // HandleGreenFishPick.
                                if(iChosenPrize == mathModel.GetGreenFishBonusAwardAll()) continue;
                                if(!bInstaSpinsEnabled)
                                {
                                    pSpr_GreenFishAwardAllGray.SetScale(0);
                                    pSpr_GreenFishAwardAllGray.QueueFade(now, 0, 1, 150);
                                    pSpr_GreenFishAwardAllGray.QueueScale(now, 0, 1, 150);                                      
                                }

                            }
                        }
                    }
                    if(!bInstaSpinsEnabled)
                    {
                        // This 3000 ms hold keeps the revealed bubbles on screen before state 8
                        // fades them out.
                        pSprTimer.QueueDummyAction(
                                                  now, 
                                                  3000);//NOTE has some role to play in how long you see the unchosen bubbles
                    }
                    else
                    {
                        // In insta mode, the bonus ends here without states 8 to 10 or the replay
                        // of saved paylines. The total is still written to the top bonus line
                        // before CheckPayoutStatus.
                        m_iGreenBonusSubGameState = 0;
                        ResetGreenFishBonusGraphics();
                        ResetInfoTexts();
                        m_CurrentBonusStack.Last().line.creditsWon = m_i64BonusWinAmount;
                        CheckPayoutStatus();
                        return ;
                    }
                    
                    
                }
            } else if(m_iGreenBonusSubGameState == 8) { //flashes all the bubbles and drops them
                if(pSprTimer.ActionsComplete()) {
                    m_iGreenBonusSubGameState = 9;
                    for(int i = 0; i < 9; i++) {
                        // All cells fade out over 250 ms, and the award animation starts once the
                        // fade ends.
                        pSpr_GreenFishBubblePop[i].QueueFadeFromCurrent(now,0,250);
                        pSpr_GreenFishAwardFont[i].QueueFadeFromCurrent(now,0,250);
                        pSpr_GreenFishAwardFontGray[i].QueueFadeFromCurrent(now,0,250);
                    }
                    pSpr_GreenFishAwardAll.QueueFadeFromCurrent(now,0,250);
                    pSpr_GreenFishAwardAllGray.QueueFadeFromCurrent(now,0,250);
                    now += 250;
                    AnimateGreenFishAward(now);
                    pSprTimer.QueueDummyAction(
                                                now,
                                                2000);//NOTE time between every bubble pop after you picked a fish and all the bubbles pop
                }
            } else if(m_iGreenBonusSubGameState == 9) { //sort of unnecessary sinking of the fish, doesnt exist at the end of round so we end the bonus and allow a transition to show total awarded
                if(pSprTimer.ActionsComplete()) {
                    m_iGreenBonusSubGameState = 10;
                    pSpr_GreenFishBonusCreditsFont.SetFadeLevel(0f);
                    pSpr_GreenFishBonusCreditsAwarded.SetFadeLevel(0f);
                    pSpr_GreenFishBonusCreditsAwarded.SetCurrentTile(0);
                    MoveFishBowlOffScreen(now);
                    // The fish slides over 1000 ms to x -0.5, fully off the left edge, and the
                    // timer matches that move.
                    pSpr_GreenFishIdles.QueueMove(now, pPoint_GreenFishStartIdlePosition, pPoint_GreenFishOffScreenIdlePosition, 1000f);
                    pSprTimer.QueueDummyAction(now, 1000);

                }
            } else if(m_iGreenBonusSubGameState == 10) { //everything below this point is done to ensure reloading of round (with saved paylines)
                if(pSprTimer.ActionsComplete()) {
                    m_iGreenBonusSubGameState = 0;
                    ResetGreenFishBonusGraphics();
                    ResetInfoTexts();
                    // The total must be stored on the bonus line before CheckPayoutStatus runs and
                    // before the line is appended to the cycling paylines.
                    m_CurrentBonusStack.Last().line.creditsWon = m_i64BonusWinAmount;
                    WinningLineInfo bonusPayline = m_CurrentBonusStack.Last().line;
                   
                    CheckPayoutStatus();
               if(!bInstaSpinsEnabled)
                    {
                     SetPaylinesToCycle(bonusPayline);
                    }
                   
                }
            }
        }
        
        /// <summary>
        /// Appends the current winning lines to the base or free-spin saved list, picked by
        /// m_bDoingFreeSpins. Neither list is cleared, so calling this twice saves the lines twice.
        /// </summary>
        public void SaveWinningLines() {
            int payline = 0;
            for(payline = 0; payline < currentWinningLines.Size(); payline++) {
                if(!m_bDoingFreeSpins) {
                    pListSavedWinningLines.Add(currentWinningLines[payline]);
                } else {
                     pListFSSavedWinningLines.Add(currentWinningLines[payline]);
                }
            }
        }
        
        /// <summary>
        /// Adds one line to whichever saved list matches the current mode.
        /// </summary>
        private void AddLineToSavedLines(WinningLineInfo newLine) {
            if(!m_bDoingFreeSpins)
            {
                pListSavedWinningLines.Add(newLine);
            } else {
                pListFSSavedWinningLines.Add(newLine);
            }
        }
        
        /// <summary>
        /// Replaces the current winning lines with the saved list for the current mode and restarts
        /// cycling from index 0. The saved lists are left unchanged.
        /// </summary>
        public void LoadSavedWinningLines() {
            int payline = 0;
            currentWinningLines.Clear();
            m_iCurrentWinningLineIndex = 0;
            if(!m_bDoingFreeSpins) {
                for(payline = 0; payline < pListSavedWinningLines.Size(); payline++) {
                    currentWinningLines.Add(pListSavedWinningLines[payline]);
                }
            } else {
                for(payline = 0; payline < pListFSSavedWinningLines.Size(); payline++) {
                    currentWinningLines.Add(pListFSSavedWinningLines[payline]);
                }
            }
        }
        
        /// <summary>
        /// Moves the game to SHOWING_PAYOUTS with the saved lines followed by the bonus line, so
        /// the bonus win is shown last in the cycle.
        /// </summary>
        private void SetPaylinesToCycle(WinningLineInfo bonusPayline) {
             if(!bInstaSpinsEnabled)
            {
                m_eGameState = GameStates.SHOWING_PAYOUTS;
                LoadSavedWinningLines();
                currentWinningLines.Add(bonusPayline);
            }
        }

        /// <summary>
        /// Hides the bonus banner at once, then fades the current info text back in over 250 ms
        /// unless insta spins are on.
        /// </summary>
        private void ResetInfoTexts() {
            float now = PhantomUtil.PhantomGetTimeMS();
            pSprFishBonusTriggeredBanner.SetFadeLevel(0f);
             if(!bInstaSpinsEnabled)
            {
                pSprInfoTexts[iInfoTextSpriteTracker].QueueFade(now, 0f, 1f, 250f);
            }
        }
        
        /// <summary>
        /// The fish enters and idles at screen centre with the mobile y shift. Its off-screen point
        /// has x -0.5, so it ends completely left of the screen. The bubble frame numbers set here
        /// drive all green bubble pop animations and durations.
        /// </summary>
        private void InitGreenFishBonusCoords()
        {
            pPoint_GreenFishStartIdlePosition = new PhantomPoint(0.5f, 0.5f + mobileYPixelOffset/660f);
            pPoint_GreenFishOffScreenIdlePosition = new PhantomPoint(-0.5f, 0.5f + mobileYPixelOffset/660f);
            pPoint_GreenFishEntersPosition = new PhantomPoint(0.5f, 0.5f+ mobileYPixelOffset/660f);
            iGreenFishBubblePopStartFrame = 0;
            iGreenFishBubblePopIdleFrame = 3;
            iGreenFishBubblePopEndFrame = 20;
        }
        
        /// <summary>
        /// Loads the static bubble glow and the coloured and gray award-all textures at the
        /// 1280x720 reference size.
        /// </summary>
        private void InitGreenFishBonusTextures() {
            int screenWidth = 1280;
            int screenHeight = 720;
            pTexture_StaticBubbleGlow = new PhantomTexture(jsonData, "BubbleGlowForFading", screenWidth, screenHeight);
            pTexture_AwardAll = new PhantomTexture(jsonData, "awardall", screenWidth, screenHeight);
            pTexture_AwardAllGray = new PhantomTexture(jsonData, "awardallgrey", screenWidth, screenHeight);
        }
        
        /// <summary>
        /// These tile maps must exist before InitGreenFishBonusAnimatingTileMaps, which builds on
        /// the idle tile map.
        /// </summary>
        private void InitGreenFishBonusTileMaps()
        {
            int screenWidth = 1280;
            int screenHeight = 720;
            pTileMap_GreenFishEnters = new PhantomTileMap(jsonData, "GreenFishEnters_", screenWidth, screenHeight);
            pTileMap_GreenFishIdles = new PhantomTileMap(jsonData, "GreenFishIdleLoop_", screenWidth, screenHeight);
            pTileMap_GreenFishBubblePop = new PhantomTileMap(jsonData, "GreenBubblePop_", screenWidth, screenHeight);
            pTileMap_GreenFishBonusCreditsAwarded = new PhantomTileMap(jsonData, "BonusCredits_", screenWidth, screenHeight);
        }
        
        private void InitGreenFishBonusAnimatingTileMaps()
        {//using rows only within the tilemap
            // The idle fish animation uses the idle tile map for both source arguments and runs at
            // 16 frames per second, the same rate as the other green bonus animations.
            pAnimTileMap_GreenFishIdles = new AnimatingTileMap(
                    pTileMap_GreenFishIdles, pTileMap_GreenFishIdles, 
                    0/*upperleft.y*/, 0/*lowerright.x*/, 
                    10/*lowerright.y*/, 
                                                        16f);
        }
        
        
    }
}
