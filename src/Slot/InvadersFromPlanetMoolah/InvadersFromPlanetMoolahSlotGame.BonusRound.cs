/*
 * Draws and advances the bonus rounds of a five-reel slot game built around a cascading "collapse"
 * of a 5×3 grid of symbol sprites. RenderBonusRound chooses a back-to-front layer stack by the
 * current bonus ID. UpdateBonus polls sprite action queues every frame and, once they are idle,
 * runs one of two phases. The first phase drops kept cells down and refills empty ones from the
 * reel strip. The second phase writes the settled grid into slotReels, queues payouts, and then
 * either chains another collapse or queues the intro, free-spin and payout tasks. The shared flags
 * bCollapsedSymbols and bDoingCollapseSymbolSwitch switch between the two phases and tell
 * RenderSymbolsLayer whether to draw cascade sprites or reel symbol art.
 */
using UnityEngine;
using System;
namespace RENNOTIA.Foundation.Slot.InvadersFromPlanetMoolah{
public partial class InvadersFromPlanetMoolahSlotGame : TORVOVANFiveReelSlotGame
{
    /// <summary>
    /// Draws the base bonus visuals first, then a full reel scene chosen by the current bonus ID.
    /// The IDs are tested with separate ifs, so an ID that matches none of them draws only the
    /// base. Both Planet Moolah bonuses share RenderReelStuff. The intro and outro use the same
    /// layer order but add their overlays between the payline overlay and the credit text.
    /// </summary>
    public override void RenderBonusRound()
    {
        base.RenderBonusRound();
        if (GetCurrentBonusID() == (int)BonusIDs.PLANET_MOOLAH_BONUS_1)
        {
            RenderReelStuff();
        }
        if (GetCurrentBonusID() == (int)BonusIDs.PLANET_MOOLAH_BONUS_2)
        {
            RenderReelStuff();
        }
        if (GetCurrentBonusID() == (int)BonusIDs.INTRO_BONUS)
        {
            RenderReelPlateLayer();
            RenderCaseDenomination();
            RenderGameLogoAndInfoBanners();
            RenderSlotCaseButtons();
            RenderPreSymbolLayer();
            RenderSymbolsLayer();
            RenderSavedSymbolsLayer();
            RenderSymbolOverlayLayer();
            RenderPaylineLayer();
            RenderPaylineOverlayLayer();
            
            // The darkening sprite is drawn after the paylines so it dims everything beneath it,
            // and before the meters and trigger text so those stay bright on top.
            m_pReelDarkenSprite.Update();
            m_pReelDarkenSprite.Draw();
            
            // The meters are placed at fractional screen positions, the same scale as the
            // pixel-over-720 values used in the outro branch.
            m_pReelPlateFSCreditMeterTexture.DrawMid(0.3f, 0.75f);
            m_pReelPlateFSBetMeterTexture.DrawMid(0.725f, 0.75f);
            m_pReelPlateFSWinMeterTexture.DrawMid(0.725f, 0.8f);
            
            m_pBonusTriggerFontSprite.Update();
            m_pBonusTriggerFontSprite.Draw();

            RenderCreditAndBetInformation();
            RenderDashboardInformationText();
            RenderSkittles();
            RenderGameOverlay();
        }
        if (GetCurrentBonusID() == (int)BonusIDs.OUTRO_BONUS)
        {
            RenderReelPlateLayer();
            RenderCaseDenomination();
            RenderGameLogoAndInfoBanners();
            RenderSlotCaseButtons();
            RenderPreSymbolLayer();
            RenderSymbolsLayer();
            RenderSavedSymbolsLayer();
            RenderSymbolOverlayLayer();
            RenderPaylineLayer();
            RenderPaylineOverlayLayer();
            
            m_pSymbolDarkenSprite.Update();
            m_pSymbolDarkenSprite.Draw();

            // The trigger text is re-anchored every frame to 244/720, about 0.339 of the layout
            // height, before it is updated and drawn.
            m_pBonusTriggerFontSprite.SetMidPosition(0.5f, 244.0f/720.0f);
            m_pBonusTriggerFontSprite.Update();
            m_pBonusTriggerFontSprite.Draw();
            // The second line of text appears only once the trigger sprite reports a fade level of
            // exactly 1.0, so during its fade-in it is not drawn at all. A new PhantomText is
            // built on each frame while the condition holds.
            if (m_pBonusTriggerFontSprite.GetFadeLevel() == 1.0f)
            {
                PhantomText tempText = new PhantomText(m_pBonusTriggerFont);
                tempText.SetText("y");
                tempText.SetCenterAligned();
                tempText.SetMiddleAligned();
                tempText.SetAnchorPosition(0.5f, 388.0f/720.0f);
                tempText.Draw();
            }

            RenderCreditAndBetInformation();
            RenderDashboardInformationText();
            RenderSkittles();
            RenderGameOverlay();
        }
    }
    
    /// <summary>
    /// Draws m_SavedReels, a reel set kept apart from slotReels (SetSavedReels fills it when free
    /// spins start), using each saved reel's own fade state and vertical offset. Rows 0 to 5 are
    /// walked, including the rows that sit outside the visible window.
    /// </summary>
    public override void RenderSavedSymbolsLayer()
    {
        int reel = 0;
        int row = 0;
        float x = 0;
        float y = 0;
        RenderTransform temp = new RenderTransform();
        for (reel = 0; reel < m_iNumberOfReels; reel++)
        {
            for (row = 0; row < 6; row++)
            {
                // Invisible reels and rows marked invisible are skipped. The saved reels start
                // invisible, so this layer draws them only once they fade in.
                if (m_SavedReels[reel].iFadeState == ReelFadeStates.INVISIBLE ||
                    m_SavedReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.INVISIBLE)
                {
                    continue;
                }
                
                // The alpha grows linearly with elapsed time. For example, with fFadeTimer 1000,
                // fFadeLength 500 and a current time of 1250, fade-in gives 0.5 and fade-out gives
                // 1 - 0.5 = 0.5.
                if (m_SavedReels[reel].iFadeState == ReelFadeStates.FADE_IN)
                {
                    temp.color.a = (PhantomUtil.PhantomGetTimeMS() - m_SavedReels[reel].fFadeTimer) / m_SavedReels[reel].fFadeLength;
                }
                else if (m_SavedReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
                {
                    temp.color.a = 1.0f - ((PhantomUtil.PhantomGetTimeMS() - m_SavedReels[reel].fFadeTimer) / m_SavedReels[reel].fFadeLength);
                }
                else
                {
                    temp.color.a = 1.0f;
                }
                
                // The clamp is needed because the elapsed time keeps growing after the fade ends.
                // At a time of 1700 in the example above, fade-in would give 1.4, which is cut to
                // 1.0, and fade-out would give -0.4, which is raised to 0.0.
                if (temp.color.a > 1.0f)
                {
                    temp.color.a = 1.0f;
                }
                else if (temp.color.a < 0.0f)
                {
                    temp.color.a = 0.0f;
                }
                
                PhantomPoint pos = SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType);
                x = pos.x;
                // fCurrentYOffset shifts every symbol on the reel by the same amount, so a
                // scrolling or settling reel moves as a single block.
                y = pos.y + m_SavedReels[reel].fCurrentYOffset;
                
                // Animation is used only for rows 1 through the slot's row count. Row 0 and any
                // rows past the count are always drawn as static art, even when they are flagged
                // as animating.
                if ((m_SavedReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.ANIMATING) &&
                    ((row >= 1) && (row <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))))
                {
                    RenderSymbolAnimation(m_SavedReels[reel].slotSymbolTypes[row], reel, row);
                }
                else
                {
                    // Static symbols are clipped to the reel window so that rows partly outside it
                    // do not spill over the case art. The clip is cleared after each symbol, so
                    // later layers are not clipped.
                    DrawUtils.SetClipRect(SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType));
                    animatingSymbols[m_SavedReels[reel].slotSymbolTypes[row]].DrawMid(x, y, false, temp);
                    DrawUtils.UnSetClipRect();
                }
            }
        }
    }
    
    /// <summary>
    /// Paints the full reel scene from back to front. Each call covers the output of the calls
    /// before it, so changing the order changes which elements overlap which.
    /// </summary>
    public void RenderReelStuff()
    {
        RenderReelPlateLayer();
        RenderCaseDenomination();
        RenderGameLogoAndInfoBanners();
        RenderSlotCaseButtons();
        RenderPreSymbolLayer();
        RenderSymbolsLayer();
        RenderSavedSymbolsLayer();
        RenderSymbolOverlayLayer();
        RenderPaylineLayer();
        RenderPaylineOverlayLayer();
        RenderCreditAndBetInformation();
        RenderDashboardInformationText();
        RenderSkittles();
        RenderGameOverlay();
    }
    
    /// <summary>
    /// Called once per frame during a bonus. Each branch waits until the relevant sprites have no
    /// queued actions left, and only then moves the game on, mostly through CheckPayoutStatus.
    /// </summary>
    public override void UpdateBonus()
    {
        base.UpdateBonus();
        
        int i = 0;
        int j = 0;
        int m = 0;
        
        if (GetCurrentBonusID() == (int)BonusIDs.OUTRO_BONUS)
        {
            // Once the trigger text has finished its queued actions, it and the first eight meter
            // tiles are hidden before CheckPayoutStatus runs, so none of them are still visible in
            // the state that follows.
            if(m_pBonusTriggerFontSprite.ActionsComplete())
            {
                m_pBonusTriggerFontSprite.SetFadeLevel(0.0f);
                for(i = 0; i < 8; ++i)
                {
                    m_pBonusMeterTilesSprite[i].SetFadeLevel(0.0f);
                }
                CheckPayoutStatus();
            }
        }
        if (GetCurrentBonusID() == (int)BonusIDs.PLANET_MOOLAH_BONUS_1)
        {
            // Bonus 1 is finished only when all five alien cow sprites are idle. Any pending
            // action delays the check to a later frame.
            bool bIsDone = true;
            for (i = 0; i < 5; ++i)
            {
                if(!m_pAlienCowSprite[i].ActionsComplete())
                {
                    bIsDone = false;
                }
            }
            if(bIsDone)
            {
                CheckPayoutStatus();
            }
        }
         
        if (GetCurrentBonusID() == (int)BonusIDs.PLANET_MOOLAH_BONUS_2)
        {
            // Bonus 2 waits on twelve laser sprites (three of each colour) and all fifteen cascade
            // sprites. A single busy sprite keeps bIsDone false for the frame.
            bool bIsDone = true;
            for(i = 0; i < 3; ++i)
            {
                if(!m_pGreenLaserSprite[i].ActionsComplete())
                {
                    bIsDone = false;
                }
                if(!m_pPurpleLaserSprite[i].ActionsComplete())
                {
                    bIsDone = false;
                }
                if(!m_pYellowLaserSprite[i].ActionsComplete())
                {
                    bIsDone = false;
                }
                if(!m_pRedLaserSprite[i].ActionsComplete())
                {
                    bIsDone = false;
                }
            }
            for (i = 0; i < 5; ++i)
            {
                for(j = 0; j < 3; ++j)
                {
                    if (!m_pCascadeSymbolSprite[i,j].ActionsComplete())
                    {
                        bIsDone = false;
                    }
                }
            }
            
            // First phase. Setting bCollapsedSymbols means the next frame on which every sprite is
            // idle runs the commit branch instead of this one. bDoingCollapseSymbolSwitch makes
            // RenderSymbolsLayer draw the moving cascade sprites in place of the reel symbols.
            if(bIsDone && !bCollapsedSymbols)
            {
                bDoingCollapseSymbolSwitch = true;
                bCollapsedSymbols = true;
                for(int c = 0; c < 5; ++c)
                {
                    for(int d = 0; d < 3; ++d)
                    {
                        // Grid index d runs from the top of the column down, and cell d starts at
                        // screen row d+1. A sprite at full fade is kept and slides down. Any other
                        // fade level is treated as an empty cell and refilled in the else branch.
                        if(m_pCascadeSymbolSprite[c, d].GetFadeLevel() == 1.0f)
                        {
                            // For a kept cell, m counts the cells below it that have fade 0, which
                            // is how far it must fall. For example, if d=0 is kept, d=1 is empty
                            // and d=2 is kept, then d=0 gets m=1 and moves to row 0+1+1=2.
                            m = 0;
                            if(d == 1)
                            {
                                if(m_pCascadeSymbolSprite[c, 2].GetFadeLevel() == 0.0f)
                                {
                                    ++m;
                                }
                            }
                            if(d == 0)
                            {
                                if(m_pCascadeSymbolSprite[c, 1].GetFadeLevel() == 0.0f)
                                {
                                    ++m;
                                }
                                if(m_pCascadeSymbolSprite[c, 2].GetFadeLevel() == 0.0f)
                                {
                                    ++m;
                                }
                            }
                            PhantomPoint Default1 = SlotUtilityFunctions.GetSymbolMidPosition(c, d + 1 + m, m_eSlotType);
                            // In normal mode the move starts 500 ms from now and is followed by a
                            // 2000 ms dummy action. The dummy keeps the sprite's queue busy, so
                            // the idle check above waits for it. Insta-spins snaps the sprite into
                            // place and queues nothing.
                            if (!bInstaSpinsEnabled)
                            {
                                m_pCascadeSymbolSprite[c, d].QueueMoveAtSpeed(PhantomUtil.PhantomGetTimeMS() + 500, Default1, 1.0f);
                                m_pCascadeSymbolSprite[c, d].QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + 500, 2000);
                            }
                            else
                            {
                                m_pCascadeSymbolSprite[c, d].SetMidPosition(Default1);
                            }
                        }
                        else
                        {
                            // The new symbol is read at the reel's current strip position. The
                            // reel is then moved to the position that GetReelPosition(-1) returns,
                            // so the next empty cell in this column takes the following strip
                            // entry.
                            int sym = 0;
                            sym = slotReels[c].iReelStrip[slotReels[c].GetReelPosition(0)];
                            slotReels[c].SetReelPosition(slotReels[c].GetReelPosition(-1));
                            // Converts the strip value into a tile index. Values 0 to 31 each have
                            // a tile, some given as named constants and some as literal numbers,
                            // which are used as they stand. Any other value leaves the sprite's
                            // previous tile unchanged.
                            switch(sym)
                            {
                                case 0:
                                    m_pCascadeSymbolSprite[c, d].SetCurrentTile(PLANET_MOOLAH_SYMBOL_FS_GUY);
                                break;
                                case 1:
                                    m_pCascadeSymbolSprite[c, d].SetCurrentTile(PLANET_MOOLAH_SYMBOL_FS_MILK);
                                break;
                                case 2:
                                    m_pCascadeSymbolSprite[c, d].SetCurrentTile(PLANET_MOOLAH_SYMBOL_FS_DOG);
                                break;       
                                case 3:
                                    m_pCascadeSymbolSprite[c, d].SetCurrentTile(PLANET_MOOLAH_SYMBOL_FS_OLDMAN);
                                break;
                                case 4:
                                    m_pCascadeSymbolSprite[c, d].SetCurrentTile(PLANET_MOOLAH_SYMBOL_FS_CHICKEN);
                                break;                                 
                                case 5:                                    
                                    m_pCascadeSymbolSprite[c, d].SetCurrentTile(PLANET_MOOLAH_SYMBOL_FS_OLDLADY);
                                break;                                 
                                case 6:                                    
                                    m_pCascadeSymbolSprite[c, d].SetCurrentTile(PLANET_MOOLAH_SYMBOL_FS_GAL);
                                break;                                 
                                case 7:                                    
                                    m_pCascadeSymbolSprite[c, d].SetCurrentTile(PLANET_MOOLAH_SYMBOL_FS_SHACK);
                                break;                                 
                                case 8:                                    
                                    m_pCascadeSymbolSprite[c, d].SetCurrentTile(16);
                                break;                                 
                                case 9:                                    
                                    m_pCascadeSymbolSprite[c, d].SetCurrentTile(PLANET_MOOLAH_SYMBOL_FS_TRAILER);
                                break;                                 
                                case 10:                                    
                                    m_pCascadeSymbolSprite[c, d].SetCurrentTile(PLANET_MOOLAH_SYMBOL_FS_FARM);
                                break;                                 
                                case 11:                                    
                                    m_pCascadeSymbolSprite[c, d].SetCurrentTile(PLANET_MOOLAH_SYMBOL_FS_MAILBOX);
                                break;                                 
                                case 12:                                    
                                    m_pCascadeSymbolSprite[c, d].SetCurrentTile(PLANET_MOOLAH_SYMBOL_FS_TRUCK);
                                break;                                                   
                                case 13:                                    
                                    m_pCascadeSymbolSprite[c, d].SetCurrentTile(PLANET_MOOLAH_SYMBOL_FS_WILD_B);
                                break;                                 
                                case 14:                                    
                                    m_pCascadeSymbolSprite[c, d].SetCurrentTile(PLANET_MOOLAH_SYMBOL_FS_WILD_C);
                                break;                                 
                                case 15:                                    
                                    m_pCascadeSymbolSprite[c, d].SetCurrentTile(PLANET_MOOLAH_SYMBOL_FS_WILD_A);
                                break;   
                                case 16:                                    
                                    m_pCascadeSymbolSprite[c, d].SetCurrentTile(5);
                                break;                                 
                                case 17:                                    
                                    m_pCascadeSymbolSprite[c, d].SetCurrentTile(9);
                                break;                                 
                                case 18:                                    
                                    m_pCascadeSymbolSprite[c, d].SetCurrentTile(3);
                                break;                                 
                                case 19:                                    
                                    m_pCascadeSymbolSprite[c, d].SetCurrentTile(1);
                                break;                                 
                                case 20:                                    
                                    m_pCascadeSymbolSprite[c, d].SetCurrentTile(8);
                                break;                                 
                                case 21:                                    
                                    m_pCascadeSymbolSprite[c, d].SetCurrentTile(4);
                                break;                                 
                                case 22:                                    
                                    m_pCascadeSymbolSprite[c, d].SetCurrentTile(2);
                                break;                                 
                                case 23:                                    
                                    m_pCascadeSymbolSprite[c, d].SetCurrentTile(PLANET_MOOLAH_SYMBOL_SHACK);
                                break;                                 
                                case 24:                                    
                                    m_pCascadeSymbolSprite[c, d].SetCurrentTile(0);
                                break;                                 
                                case 25:                                    
                                    m_pCascadeSymbolSprite[c, d].SetCurrentTile(7);
                                break;                                 
                                case 26:                                    
                                    m_pCascadeSymbolSprite[c, d].SetCurrentTile(6);
                                break;                                 
                                case 27:                                    
                                    m_pCascadeSymbolSprite[c, d].SetCurrentTile(PLANET_MOOLAH_SYMBOL_MAILBOX);
                                break;                                 
                                case 28:                                    
                                    m_pCascadeSymbolSprite[c, d].SetCurrentTile(PLANET_MOOLAH_SYMBOL_TRUCK);
                                break;                                 
                                case 29:                                    
                                    m_pCascadeSymbolSprite[c, d].SetCurrentTile(PLANET_MOOLAH_SYMBOL_WILD_A);
                                break;                                 
                                case 30:                                    
                                    m_pCascadeSymbolSprite[c, d].SetCurrentTile(PLANET_MOOLAH_SYMBOL_WILD_B);
                                break;                                 
                                case 31:                                    
                                    m_pCascadeSymbolSprite[c, d].SetCurrentTile(PLANET_MOOLAH_SYMBOL_WILD_C);
                                break;                                                                                                                                                                                                                   
                                default:
                                break;
                            }
                            // For a refill, m is 1 plus the number of cells below it that are not
                            // at full fade, and that sum is its landing row. If a whole column is
                            // empty, d=0 lands on row 3, d=1 on row 2 and d=2 on row 1. A refill
                            // therefore may not end up in its own grid slot's row.
                            m = 1;
                            if(d == 0)
                            {
                                if (m_pCascadeSymbolSprite[c, 1].GetFadeLevel() != 1.0f)
                                {
                                    ++m;
                                }
                                if (m_pCascadeSymbolSprite[c, 2].GetFadeLevel() != 1.0f)
                                {
                                    ++m;
                                }
                            }
                            else if(d == 1)
                            {
                                if(m_pCascadeSymbolSprite[c, 2].GetFadeLevel() != 1.0f)
                                {
                                    ++m;
                                }
                            }
                            m_pCascadeSymbolSprite[c, d].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(c, 0, m_eSlotType).x, -0.25f * m);
                            // The refill starts above the reel window, at y -0.65, -0.4 or -0.15
                            // for m of 1, 2 or 3. These starting heights are ordered the same way
                            // as the landing rows, so dropped cells keep their stacking order as
                            // they fall.
                            switch(m)
                            {
                                case 1:
                                    m_pCascadeSymbolSprite[c, d].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(c, 0, m_eSlotType).x, -0.65f);
                                break;
                                case 2:
                                    m_pCascadeSymbolSprite[c, d].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(c, 0, m_eSlotType).x, -0.4f);
                                break;
                                case 3:
                                    m_pCascadeSymbolSprite[c, d].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(c, 0, m_eSlotType).x, -0.15f);
                                break;
                            }
                            PhantomPoint Default = SlotUtilityFunctions.GetSymbolMidPosition(c, m, m_eSlotType);
                            // The refill is made fully visible so that it is drawn, and so that
                            // the next collapse pass treats it as a kept cell.
                            m_pCascadeSymbolSprite[c, d].SetFadeLevel(1.0f);
                            if (!bInstaSpinsEnabled)
                            {
                                m_pCascadeSymbolSprite[c, d].QueueMoveAtSpeed(PhantomUtil.PhantomGetTimeMS() + 500, Default, 1.0f);
                                m_pCascadeSymbolSprite[c, d].QueueDummyAction(PhantomUtil.PhantomGetTimeMS() + 500, 2000);
                            }
                            else
                            {
                                m_pCascadeSymbolSprite[c, d].SetMidPosition(Default);
                            }
                        }
                    }
                }
            }
            else if(bIsDone && bCollapsedSymbols)
            {
                // Second phase. Because sprites can end up in rows other than their grid index,
                // each sprite's reel row is found by exactly matching its y position against the
                // midpoints of rows 1 to 3. A sprite whose y matches none of them leaves temp at 0
                // and is written to row 0.
                for(i = 0; i < 5; ++i)
                {
                    for(j = 0; j < 3; ++j)
                    {
                        int temp = 0;
                        if (m_pCascadeSymbolSprite[i,j].GetMidPosition().y == SlotUtilityFunctions.GetSymbolMidPosition(i, 1, m_eSlotType).y)
                        {
                            temp = 1;
                        }
                        if (m_pCascadeSymbolSprite[i,j].GetMidPosition().y == SlotUtilityFunctions.GetSymbolMidPosition(i, 2, m_eSlotType).y)
                        {
                            temp = 2;
                        }
                        if (m_pCascadeSymbolSprite[i,j].GetMidPosition().y == SlotUtilityFunctions.GetSymbolMidPosition(i, 3, m_eSlotType).y)
                        {
                            temp = 3;
                        }
                        // Writing the cascade symbols into slotReels lets DoPaylinePayouts and the
                        // later free-spin setup read the collapsed grid.
                        slotReels[i].SetSymbolType(temp, GetCascadeSymbol(i,j));
                    }
                }
                // Clearing the switch flag returns RenderSymbolsLayer to the reel symbol art for
                // any cell that is fully visible and idle.
                bDoingCollapseSymbolSwitch = false;
                
                //Add main PAYOUT task
                BonusInformation payoutTask = new BonusInformation();
                payoutTask.eTaskType = BonusRoundTasks.PAYOUT;
                payoutTask.bAddPaylinePayoutsEvent = true;
                payoutTask.bAddScatterPayoutsEvent = true;
                payoutTask.m_bUsePayoutTaskQueue = true;
                GetRelevantTaskQueue().Add(payoutTask);
                
                // Payouts are evaluated after the payout task is queued. GetTotalWinAmount below
                // is read after this evaluation, so the branch choice depends on it.
                DoPaylinePayouts();
                
                // Any win queues another Bonus 2 round with no delay, which runs the
                // drop-and-commit cycle again for a further collapse.
                if(GetTotalWinAmount() > 0L)
                {
                    BonusInformation Default = new BonusInformation();
                    Default.eTaskType = BonusRoundTasks.BONUS;
                    Default.iUniqueID = 3; //Planet Moolah Bonus 2
                    Default.fTimeToShowTriggered = 0f;
                    Default.m_bUsePayoutTaskQueue = false;
                    Default.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                    Default.bNeedsToShowPaylineInfo = false;
                    AddBonusToQueue(Default, GetRelevantTaskQueue());
                }
                else
                {
                    // With no win, the chain ends here. A chain of eight or more collapses also
                    // broadcasts the special event.
                    if (iConsecutiveCollapse >= 8)
                    {
                        SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 1));
                    }
                    if (m_pIPM4thTrigSiren.IsPlaying())
                    {
                        m_pIPM4thTrigSiren.SetFadeOut(250);
                    }
                    // Unity's integer Random.Range leaves out its upper bound, so rand < 1 later
                    // means rand == 0. If the table gives 20 for the current payline count, that
                    // is a 1 in 20 chance. A value of 1 makes it certain.
                    int rand = UnityEngine.Random.Range(0, surpriseBonusFrequencyUsingNumPaylines[m_iPaylinesBetCount]);
                    // Four or more collapses outside free spins queue three tasks in order: the
                    // intro bonus, the free spins and a payout. While free spins are already
                    // running, bonus ID 4 is queued instead. The random trigger is tried only when
                    // the collapse count is below four.
                    if(iConsecutiveCollapse >= 4)
                    {
                        if(!m_bDoingFreeSpins)
                        {
                            BonusInformation Default = new BonusInformation();
                            Default.eTaskType = BonusRoundTasks.BONUS;
                            Default.iUniqueID = (int)BonusIDs.INTRO_BONUS;
                            // The 2500 ms matches the extra hold that UpdateBonusTriggeredState
                            // applies to the intro. Insta-spins cuts both to 10 ms.
                            Default.fTimeToShowTriggered = 2500f;
                            if (bInstaSpinsEnabled)
                            {
                                Default.fTimeToShowTriggered = 10f;
                            }
                            Default.fTimeToTransitionOutOf = 0f;
                            Default.m_bUsePayoutTaskQueue = true;
                            Default.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                            Default.bNeedsToShowPaylineInfo = false;
                            AddBonusToQueue(Default, GetRelevantTaskQueue());
                           
                           BonusInformation Default1 = new BonusInformation();
                            Default1.eTaskType = BonusRoundTasks.FREE_SPINS;
                            Default1.iUniqueID = 1;
                            Default1.fTimeToShowTriggered = 0f;
                            Default1.fTimeToTransitionOutOf = 2500f;
                            if (bInstaSpinsEnabled)
                            {
                                Default1.fTimeToTransitionOutOf = 10f;
                            }
                            Default1.m_bUsePayoutTaskQueue = true;
                            Default1.bAddScatterPayoutsEvent = true;
                            Default1.bAddBonusOnlyPayoutEvent = true;
                            Default1.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                            Default1.bNeedsToShowPaylineInfo = true;
                            // Maps the collapse count to a free-spin count: 4 gives 7, 5 gives 10,
                            // 6 gives 15, 7 gives 25, and 8 or more gives 50. The default case
                            // covers counts above 8.
                            switch(iConsecutiveCollapse)
                            {
                                case 4:
                                    Default1.iFreeSpinCount = 7;
                                break;
                                case 5:
                                    Default1.iFreeSpinCount = 10;
                                break;
                                case 6:
                                    Default1.iFreeSpinCount = 15;
                                break;
                                case 7:
                                    Default1.iFreeSpinCount = 25;
                                break;
                                case 8:
                                    Default1.iFreeSpinCount = 50;
                                break;
                                default:
                                    Default1.iFreeSpinCount = 50;
                                break;
                            }
                            if (iConsecutiveCollapse == 8)
                            {
                                SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(0, 8));
                            }
                            AddBonusToQueue(Default1, GetRelevantTaskQueue());
                            
                            BonusInformation Default2 = new BonusInformation();
                            Default2.eTaskType = BonusRoundTasks.PAYOUT;
                            Default2.bAddPaylinePayoutsEvent = true;
                            Default2.bAddScatterPayoutsEvent = true;
                            Default2.bAddBonusOnlyPayoutEvent = false;
                            AddBonusToQueue(Default2, GetRelevantTaskQueue());
                        } 
                        else
                        {
                            BonusInformation Default3 = new BonusInformation();
                            Default3.eTaskType = BonusRoundTasks.BONUS;
                            Default3.iUniqueID = 4;
                            Default3.fTimeToShowTriggered = 750f;
                            if (bInstaSpinsEnabled)
                            {
                                Default3.fTimeToShowTriggered = 10f;
                            }
                            Default3.m_bUsePayoutTaskQueue = true;
                            Default3.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                            Default3.bNeedsToShowPaylineInfo = true;
                            AddBonusToQueue(Default3, GetRelevantTaskQueue());
                        }
                    }
                    else if(rand < 1 && !m_bDoingFreeSpins)
                    {
                        BonusInformation Default = new BonusInformation();
                        Default.eTaskType = BonusRoundTasks.BONUS;
                        Default.iUniqueID = (int)BonusIDs.INTRO_BONUS;
                        Default.fTimeToShowTriggered = 2500f;
                        if (bInstaSpinsEnabled)
                        {
                            Default.fTimeToShowTriggered = 10f;
                        }
                        Default.fTimeToTransitionOutOf = 0f;
                        Default.m_bUsePayoutTaskQueue = true;
                        Default.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                        Default.bNeedsToShowPaylineInfo = false;
                        AddBonusToQueue(Default, GetRelevantTaskQueue());
                       
                        BonusInformation Default1 = new BonusInformation();
                        Default1.eTaskType = BonusRoundTasks.FREE_SPINS;
                        Default1.iUniqueID = 1;
                        Default1.fTimeToShowTriggered = 0f;
                        Default1.fTimeToTransitionOutOf = 2500f;
                        if (bInstaSpinsEnabled)
                        {
                            Default1.fTimeToTransitionOutOf = 10f;
                        }
                        Default1.m_bUsePayoutTaskQueue = true;
                        Default1.bAddScatterPayoutsEvent = true;
                        Default1.bAddBonusOnlyPayoutEvent = true;
                        Default1.line.winningLineType = WinningLineTypes.SPECIFIC_SYMBOLS;
                        Default1.bNeedsToShowPaylineInfo = true;
                        iConsecutiveCollapse = 4;
                        Default1.iFreeSpinCount = 7;
                        AddBonusToQueue(Default1, GetRelevantTaskQueue());
                        
                        BonusInformation Default3 = new BonusInformation();
                        Default3.eTaskType = BonusRoundTasks.PAYOUT;
                        Default3.bAddPaylinePayoutsEvent = true;
                        Default3.bAddScatterPayoutsEvent = true;
                        Default3.bAddBonusOnlyPayoutEvent = false;
                        AddBonusToQueue(Default3, GetRelevantTaskQueue());
                    }
                }
                // In normal mode, a 500 ms dummy action on the last cascade sprite keeps the idle
                // check above false for half a second. This stops either phase from starting again
                // straight away.
                ClearWinningLines();
                if (!bInstaSpinsEnabled)
                {
                    m_pCascadeSymbolSprite[4,2].QueueDummyAction(PhantomUtil.PhantomGetTimeMS(), 500);
                }
                // CheckPayoutStatus runs only after all of this round's tasks have been queued, so
                // it sees them.
                CheckPayoutStatus();
            }
        }
    }
    
    /// <summary>
    /// Sets up the free spins. It moves to SHOWING_PAYOUTS, copies the reels into the saved set,
    /// loads the free-spin reel probabilities, and seeds every cascade cell from reel rows 1 to 3.
    /// </summary>
    public override void UpdateFreeSpinsTriggeredState()
    {
        m_eGameState = GameStates.SHOWING_PAYOUTS;
        SetAllSymbolsState(SymbolStates.IDLE);
        ClearWinningLines();
        
        SetSavedReels();
        InitFreeSpinReelProbs();

        for(int i = 0; i < 5; ++i)
        {
            m_pCascadeSymbolSprite[i, 0].SetCurrentTile(GetCascadeSymbolTile(i, 1));
            m_pCascadeSymbolSprite[i, 1].SetCurrentTile(GetCascadeSymbolTile(i, 2));
            m_pCascadeSymbolSprite[i, 2].SetCurrentTile(GetCascadeSymbolTile(i, 3));
        }
    
        StartFreeSpinMusic();
        // From here on, m_bDoingFreeSpins shortens the spin duration in GetNorvaTixDuration and
        // sends four-collapse chains to bonus ID 4 rather than a new free-spin award.
        m_bDoingFreeSpins = true;
        SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted());
        // Each cell [i, j] is set to row j+1, full fade and the matching tile. The first collapse
        // pass therefore treats every cell as kept and lined up with its own row.
        for (int i = 0; i < 5; ++i)
        {
            for (int j = 0; j < 3; ++j)
            {
                m_pCascadeSymbolSprite[i, j].SetFadeLevel(1.0f);
                m_pCascadeSymbolSprite[i, j].SetMidPosition(SlotUtilityFunctions.GetSymbolMidPosition(i, j + 1, m_eSlotType));
                m_pCascadeSymbolSprite[i, j].SetCurrentTile(GetCascadeSymbolTile(i, j + 1));
            }
        }

        // Marking all paylines as shown and resetting both timers starts the payout display timing
        // from this moment.
        m_bShownAllWinningPaylines = true;
        m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
        m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
    }
    
    /// <summary>
    /// Resets every symbol to idle, then flags only the symbols of the winning line at
    /// m_iCurrentWinningLineIndex. An index outside the list leaves all symbols idle.
    /// </summary>
    public override void SetAllWinningSymbolsToAnimate()
    {
        SetAllSymbolsState(SymbolStates.IDLE);
        
        if ((m_iCurrentWinningLineIndex >= 0) && (m_iCurrentWinningLineIndex < currentWinningLines.Size()))
        {
            int reel;
            int paylineIndex;
            SlotSymbolPosition symbolPos;
            
            WinningLineInfo currentWinningLine = currentWinningLines[m_iCurrentWinningLineIndex];
            
            // A normal payline is walked from reel 0 for winningSymbolCount reels, taking that
            // payline's row on each reel. A symbol animates if it is the winning type or a wild.
            if (currentWinningLine.winningLineType == WinningLineTypes.NORMAL_PAYLINE)
            {
                for (reel = 0; reel < currentWinningLine.winningSymbolCount; ++reel)
                {
                    paylineIndex = SlotUtilityFunctions.GetPaylineShape(currentWinningLine.paylineIndex, m_eSlotType).paylineIndexes[reel];
                    
                    if (currentWinningLine.IsWinningSymbolType(slotReels[reel].GetReelSymbol(paylineIndex)) ||
                        SymbolIsWild(slotReels[reel].GetReelSymbol(paylineIndex)))
                        {
                            slotReels[reel].SetSymbolToAnimate(paylineIndex);
                        }
                }
            }
            else if (currentWinningLine.winningLineType == WinningLineTypes.SPECIFIC_SYMBOLS)
            {
                for (int i = 0; i < currentWinningLine.symbolsOfInterest.Size(); ++i)
                {
                    symbolPos = currentWinningLine.symbolsOfInterest[i];
                    slotReels[symbolPos.reel].SetSymbolToAnimate(symbolPos.row);
                }
            }
        }
    }
    /// <summary>
    /// The intro bonus first waits a fixed 2500 ms (10 ms with insta-spins). After that, every
    /// bonus waits until the elapsed time exceeds the fTimeToShowTriggered of the last entry on
    /// m_CurrentBonusStack and bOkToStartBonus agrees.
    /// </summary>
    public override void UpdateBonusTriggeredState()
    {
        if (GetCurrentBonusID() == (int)BonusIDs.INTRO_BONUS)
        {
            float waitTime = 2500;
            if (bInstaSpinsEnabled)
            {
                waitTime = 10;
            }
            if(PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer <= waitTime)
            {
                return;
            }
        }
        if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > m_CurrentBonusStack.Last().fTimeToShowTriggered)
        { 
            if(bOkToStartBonus())
            { 
                m_eGameState = GameStates.DOING_BONUS;
                m_eRenderState = RenderStates.SHOWING_BONUS;
                SlotEventDispatcher.Broadcast(new SlotEventBonusStarted(m_CurrentBonusStack[m_CurrentBonusStack.Size()-1].bHideHUDItems));
                ClearWinningLines();
                SetAllSymbolsState(SymbolStates.IDLE);
                InitBonus();
                // The timer is reset so that the bonus's own timing counts from the moment it
                // starts.
                m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
            }
        }
    }
    /// <summary>
    /// With insta-spins on, this layer draws nothing. Otherwise it draws 5 reels by 6 rows. Cascade
    /// sprite [reel, row-1] covers rows 1 to 3, so rows 0, 4 and 5 are skipped after the fade
    /// checks.
    /// </summary>
    public override void RenderSymbolsLayer()
    {
        if (bInstaSpinsEnabled)
        {
            return;
        }
            int reel = 0;
            int row = 0;
            float x = 0;
            float y = 0;
            RenderTransform temp = new RenderTransform();
            
            for (reel = 0; reel < 5; ++reel)
            {
                for (row = 0; row < 6; ++row)
                {
                    if (slotReels[reel].iFadeState == ReelFadeStates.INVISIBLE ||
                        slotReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.INVISIBLE)
                    {
                        continue;
                    }
                    
                    if (slotReels[reel].iFadeState == ReelFadeStates.FADE_IN)
                    {
                        temp.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
                    }
                    else if (slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
                    {
                        temp.color.a = 1.0f - ((PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength);
                    }
                    else
                    {
                        temp.color.a = 1.0f;
                    }
                    
                    if (temp.color.a > 1.0f)
                    {
                        temp.color.a = 1.0f;
                    }
                    else if (temp.color.a < 0.0f)
                    {
                        temp.color.a = 0.0f;
                    }
                    
                    PhantomPoint pos = SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType);
                    x = pos.x;
                    y = pos.y + slotReels[reel].fCurrentYOffset;
                    if (row >= 1 && row <= 3)
                    {
                        // The cascade sprites are advanced here, in the render pass, so their
                        // queued moves progress only while this layer is drawn. Every move and
                        // dummy action in this file is queued only when insta-spins is off.
                        m_pCascadeSymbolSprite[reel, row - 1].Update();
                    }
                    
                    if ((slotReels[reel].slotSymbolAnimStates[row] == SymbolAnimStates.ANIMATING) &&
                        ((row >= 1) && (row <= SlotUtilityFunctions.GetSlotRowCount(m_eSlotType))))
                    {
                        // The reel symbol's own animation is shown only once its cascade sprite is
                        // fully visible and idle and no collapse switch is under way. Otherwise
                        // the cascade sprite is drawn in its place. Symbols that animate on the
                        // second layer are not drawn here.
                        if (row >= 1 && row <= 3)
                        {
                            if(m_pCascadeSymbolSprite[reel, row - 1].GetFadeLevel() == 1.0f && m_pCascadeSymbolSprite[reel, row - 1].ActionsComplete() && !bDoingCollapseSymbolSwitch)
                            {
                                if (!SymbolAnimatesOnSecondLayer(slotReels[reel].slotSymbolTypes[row]))
                                {
                                    RenderSymbolAnimation(slotReels[reel].slotSymbolTypes[row], reel, row);
                                }
                               
                            }
                            else
                            {
                                m_pCascadeSymbolSprite[reel, row - 1].Draw();
                            }
                        }
                    }
                    else
                    {
                        DrawUtils.SetClipRect(SlotUtilityFunctions.GetSlotReelsClipRect(m_eSlotType));
                        // On the static path the same rule applies: the reel symbol art is drawn
                        // and started animating only for a settled cell, and a moving or faded
                        // cell shows its cascade sprite. Both are drawn inside the reel clip
                        // rectangle.
                        if (row >= 1 && row <= 3)
                        {
                            if(m_pCascadeSymbolSprite[reel, row - 1].GetFadeLevel() == 1.0f && m_pCascadeSymbolSprite[reel, row - 1].ActionsComplete() && !bDoingCollapseSymbolSwitch)
                            {
                                animatingSymbols[slotReels[reel].slotSymbolTypes[row]].DrawMid(x, y, temp);
                                animatingSymbols[slotReels[reel].slotSymbolTypes[row]].StartAnimating();
                            }
                            else
                            {
                                m_pCascadeSymbolSprite[reel, row - 1].Draw();
                            }
                        }
                        DrawUtils.UnSetClipRect();
                    }
                }
            }
    }
    /// <summary>
    /// Draws one symbol's animation at its reel row. Both the alpha and the y offset are taken from
    /// slotReels[reel], using the same linear fade and clamp as the layers above.
    /// </summary>
    public override void RenderSymbolAnimation(int symbolType, int reel, int row)
    {
        RenderTransform temp = new RenderTransform();
        
        if (slotReels[reel].iFadeState == ReelFadeStates.FADE_IN)
        {
            temp.color.a = (PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength;
        }
        else if (slotReels[reel].iFadeState == ReelFadeStates.FADE_OUT)
        {
            temp.color.a = 1.0f - ((PhantomUtil.PhantomGetTimeMS() - slotReels[reel].fFadeTimer) / slotReels[reel].fFadeLength);
        }
        else
        {
            temp.color.a = 1.0f;
        }
        
        if (temp.color.a > 1.0f)
        {
            temp.color.a = 1.0f;
        }
        else if (temp.color.a < 0.0f)
        {
            temp.color.a = 0.0f;
        }
        
        PhantomPoint pos = SlotUtilityFunctions.GetSymbolMidPosition(reel, row, m_eSlotType);
        float x = pos.x;
        float y = pos.y + slotReels[reel].fCurrentYOffset;
        
        animatingSymbols[symbolType].DrawMid(x, y, true, temp);
    }
    /// <summary>
    /// Returns 25, or 5 while free spins are running. The value is the same for every reel.
    /// </summary>
    public override float GetNorvaTixDuration(int reel)
    {
        float wait = 25;
        if (m_bDoingFreeSpins)
        {
            wait = 5;
        }
        float spinDur = wait;
        return spinDur;
    }
    /// <summary>
    /// Always returns false, so skill stops are never allowed in this game.
    /// </summary>
    public override bool OkayToDoSkillStop()
    {
        return false;
    }
}
}
