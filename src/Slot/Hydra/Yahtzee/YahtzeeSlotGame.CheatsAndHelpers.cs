using UnityEngine;
using System;
using System.Linq;


namespace RENNOTIA.Foundation.Slot.Hydra.Yahtzee
{
    public partial class YahtzeeSlotGame : HydraReelSlotGame
    {




        /***************************************************
        *******************  OVERRIDES *********************
        *************************************************** */

        public override void StopStoryboardMusic(float fFadeOutTime)
        {
            base.StopStoryboardMusic(fFadeOutTime);

            //Hydra has to handle the reel spin SFX like this, in order to support Looping, variable reel spin samples    
            if (pAssetMap_Yahtzee.pSamples_Norvatix.At(iCurrentNorvaTixSoundTrack) != null)
                if (pAssetMap_Yahtzee.pSamples_Norvatix.At(iCurrentNorvaTixSoundTrack).IsPlaying(0))
                    pAssetMap_Yahtzee.pSamples_Norvatix.At(iCurrentNorvaTixSoundTrack).SetFadeOut(fFadeOutTime, -1, 8);  //tell playing reel spin track to fade out

            //now set the reel spin SFX to be the next one in the list (if we've played them all, return to the first)
            if (iCurrentNorvaTixSoundTrack == pAssetMap_Yahtzee.pSamples_Norvatix.Size() - 1)
                iCurrentNorvaTixSoundTrack = 0;
            else
                iCurrentNorvaTixSoundTrack++;

            // make sure the piano anticipation sample is stopped
            if (pAssetMap_Yahtzee.pSample_PianoAnticipationLong.IsPlaying())
                pAssetMap_Yahtzee.pSample_PianoAnticipationLong.Stop();
        }





        /***************************************************
        ************************* STANDARD CHEAT MODE STUFF 
        *************************************************** */


        private void CheatLandBonusSymbol(ButtonEvent e)        //force the bonus symbol to land on all reels (on a 5 wild payline so no matter what it will pay even if it's split between 3/2)
        {
            int[][] s_iForceReelsToStop = new int[5][];
            s_iForceReelsToStop[0] = new int[1];
            s_iForceReelsToStop[1] = new int[1];
            s_iForceReelsToStop[2] = new int[1];
            s_iForceReelsToStop[3] = new int[1];
            s_iForceReelsToStop[4] = new int[1];

            HydraReelSet reelSet = pListReelSets.At(0);

            s_iForceReelsToStop[0][0] = 13;
            s_iForceReelsToStop[1][0] = 10;
            s_iForceReelsToStop[2][0] = 2;
            s_iForceReelsToStop[3][0] = 11;
            s_iForceReelsToStop[4][0] = 112;

            // Reel positions are set first, and the same stops are then handed to the reel set's
            // cheat calls below.
            for (int reelIndex = 0; reelIndex < 5; reelIndex++)
                reelSet.GetReel(reelIndex).SetReelPosition(s_iForceReelsToStop[reelIndex][0]);

            // Both calls take the same stop table. It must hold one stop for each of the five
            // reels.
            pListReelSets.At(0).CheatAllReels(s_iForceReelsToStop);    //this forces the reels to spin normally then decelerate to the desired results
            pListReelSets.At(0).SetReelsToCheat();                     //this forces the reels to spin normally then instantly snap into the desired results.
        }



        private void Cheat5OAK(ButtonEvent e)                   //forces the next yahztee bonus (after the spin) to be a 5of-a kind
        {
            // Dice faces are stored 0-based, so 5 here is the sixth face.
            bonusCheatEnabled = true;
            cheatDiceSurface.Clear();
            cheatDiceSurface.Add(5);           //all 5's
            cheatDiceSurface.Add(5);
            cheatDiceSurface.Add(5);
            cheatDiceSurface.Add(5);
            cheatDiceSurface.Add(5);
        }




        private void Cheat4OAK(ButtonEvent e)                   //forces the next yahztee bonus (after the spin) to be a 4of-a kind
        {
            bonusCheatEnabled = true;
            cheatDiceSurface.Clear();
            // The fifth die is set to face 0, which differs from the other four.
            cheatDiceSurface.Add(5);            //4 5's
            cheatDiceSurface.Add(5);
            cheatDiceSurface.Add(5);
            cheatDiceSurface.Add(5);
            cheatDiceSurface.Add(0);
        }
     

        private void CheatChanceFeature(ButtonEvent e)          //forces the next yahztee bonus (after the spin) to be a chance (which is at least a 3 of a kind)
        {
            bonusCheatEnabled = true;
            cheatDiceSurface.Clear();
            // Five different faces, so no two dice match.
            cheatDiceSurface.Add(0);            //all different #'s
            cheatDiceSurface.Add(1);
            cheatDiceSurface.Add(2);
            cheatDiceSurface.Add(3);
            cheatDiceSurface.Add(4);
        }







        private void CheatChanceDice(ButtonEvent e)         //lets you select which dice in the yahtzee game win chance gets s symbol
        {
            // Cycles -1 (off) through 0..5. Pressing at 5 wraps to -1 and turns the cheat off. The
            // label adds 1, so it shows faces 1 to 6.
            if (cheatDieSurface == 5)                       //[-1..4] for each number, 
            {
                cheatDieSurface = -1;                      //used when in chance mode to change chance to regular dice roll - forcing chance to have a specific dice in it
                bonusChanceCheatEnabled = false;
                pCheatWindow.SetCheatTextColor(chanceDiceCheatButtonIndex, false);
                pCheatWindow.SetCheatText(chanceDiceCheatButtonIndex, "Chance Feature Dice");
            }
            else
            {
                cheatDieSurface++;
                bonusChanceCheatEnabled = true;
                pCheatWindow.SetCheatTextColor(chanceDiceCheatButtonIndex, true);
                pCheatWindow.SetCheatText(chanceDiceCheatButtonIndex, "Chance Dice: " + (cheatDieSurface + 1).ToString());
            }
        }




        private void CheatLandRolls(ButtonEvent e)      //forces reels to land in a payline that consists of 2 rolls, 1 regular yahtzee combo, and 2 more rolls. used for chance testing
        {
            int[][] s_iForceReelsToStop = new int[5][];
            s_iForceReelsToStop[0] = new int[1];
            s_iForceReelsToStop[1] = new int[1];
            s_iForceReelsToStop[2] = new int[1];
            s_iForceReelsToStop[3] = new int[1];
            s_iForceReelsToStop[4] = new int[1];

            HydraReelSet reelSet = pListReelSets.At(0);

            s_iForceReelsToStop[0][0] = 23;
            s_iForceReelsToStop[1][0] = 0; 
            s_iForceReelsToStop[2][0] = 11;
            s_iForceReelsToStop[3][0] = 19;
            s_iForceReelsToStop[4][0] = 46;

            for (int reelIndex = 0; reelIndex < 5; reelIndex++)
                reelSet.GetReel(reelIndex).SetReelPosition(s_iForceReelsToStop[reelIndex][0]);

            pListReelSets.At(0).CheatAllReels(s_iForceReelsToStop);    //this forces the reels to spin normally then decelerate to the desired results
            pListReelSets.At(0).SetReelsToCheat();                     //this forces the reels to spin normally then instantly snap into the desired results.
        }



        private void Cheat42YB2B(ButtonEvent e)         //forces 4 2-yahtzee back to back instead of 42 yahtzee, 5 of a kind
        {
            // Lands the roll payline first, then flags which 42-yahtzee result the bonus should
            // force.
            CheatLandRolls(e);
            four2YahtzeeB2BCheatEnabled = true;
        }

        private void Cheat42YB2B5OAK(ButtonEvent e)         //forces 4 2-yahtzee back to back instead of 42 yahtzee, 5 of a kind
        {
            CheatLandRolls(e);
            four2YahtzeeB2B5OAKCheatEnabled = true;
        }

        private void CheatWildMultiplier(ButtonEvent e)     //forces the yahtzee bonus to use a wild multiplier (wow!)
        {
            // A three-way toggle: off, then forced, then disabled, then off again. Only the step
            // into forced also lands the reels.
            if (!cheatEnableWildMult && !cheatDisableWildMult)
            {
                int[][] s_iForceReelsToStop = new int[5][];
                s_iForceReelsToStop[0] = new int[1];
                s_iForceReelsToStop[1] = new int[1];
                s_iForceReelsToStop[2] = new int[1];
                s_iForceReelsToStop[3] = new int[1];
                s_iForceReelsToStop[4] = new int[1];

                HydraReelSet reelSet = pListReelSets.At(0);

                s_iForceReelsToStop[0][0] = 0;
                s_iForceReelsToStop[1][0] = 6;
                s_iForceReelsToStop[2][0] = 20;
                s_iForceReelsToStop[3][0] = 3;
                s_iForceReelsToStop[4][0] = 110;

                for (int reelIndex = 0; reelIndex < 5; reelIndex++)
                    reelSet.GetReel(reelIndex).SetReelPosition(s_iForceReelsToStop[reelIndex][0]);

                pListReelSets.At(0).CheatAllReels(s_iForceReelsToStop);    //this forces the reels to spin normally then decelerate to the desired results
                pListReelSets.At(0).SetReelsToCheat();                     //this forces the reels to spin normally then instantly snap into the desired results.

                cheatEnableWildMult = true;
                cheatDisableWildMult = false;
                pCheatWindow.SetCheatText(wildMultCheatButtonIndex, "WildMult Forced");
                pCheatWindow.SetCheatTextColor(wildMultCheatButtonIndex, true);
            }
            else if (cheatEnableWildMult)
            {
                cheatEnableWildMult = false;
                cheatDisableWildMult = true;
                pCheatWindow.SetCheatText(wildMultCheatButtonIndex, "WildMult Disabled");
                pCheatWindow.SetCheatTextColor(wildMultCheatButtonIndex, true);
            }
            else
            {
                cheatEnableWildMult = false;
                cheatDisableWildMult = false;
                pCheatWindow.SetCheatTextColor(wildMultCheatButtonIndex, false);
                pCheatWindow.SetCheatText(wildMultCheatButtonIndex, "Wild Multiplier");
            }
        }

        private void CheatWildMultLeftDice(ButtonEvent e)         //sets the left dice to land on a specific number when the wild multiplier comes up. [-1..5]
        {
            // Cycles -1 (off) through 0..6, one step more than the chance-dice cheat. The raw
            // value is shown without adding 1.
            if (iWildMultiplierDiceOneFaceCheat == 6)
            {
                iWildMultiplierDiceOneFaceCheat = -1;
                iWildMultiplierDiceOneFaceCheatEnabled = false;
                pCheatWindow.SetCheatTextColor(wildMultLeftDiceButtonIndex, false);
                pCheatWindow.SetCheatText(wildMultLeftDiceButtonIndex, "WildMultLeftDice");
            }
            else
            {
                iWildMultiplierDiceOneFaceCheat++;
                iWildMultiplierDiceOneFaceCheatEnabled = true;
                pCheatWindow.SetCheatTextColor(wildMultLeftDiceButtonIndex, true);
                pCheatWindow.SetCheatText(wildMultLeftDiceButtonIndex, "WildMultLeftDice " + iWildMultiplierDiceOneFaceCheat.ToString());
            }
        }

        private void CheatWildMultRightDice(ButtonEvent e)         //sets the right dice to land on a specific number when the wild multiplier comes up. [-1..5]
        {
            // Same cycle as the left die: -1 off, then 0..6, and pressing at 6 wraps back to off.
            if (iWildMultiplierDiceTwoFaceCheat == 6)
            {
                iWildMultiplierDiceTwoFaceCheat = -1;
                iWildMultiplierDiceTwoFaceCheatEnabled = false;
                pCheatWindow.SetCheatTextColor(wildMultRightDiceButtonIndex, false);
                pCheatWindow.SetCheatText(wildMultRightDiceButtonIndex, "WildMultRightDice");
            }
            else
            {
                iWildMultiplierDiceTwoFaceCheat++;
                iWildMultiplierDiceTwoFaceCheatEnabled = true;
                pCheatWindow.SetCheatTextColor(wildMultRightDiceButtonIndex, true);
                pCheatWindow.SetCheatText(wildMultRightDiceButtonIndex, "WildMultRightDice " + iWildMultiplierDiceTwoFaceCheat.ToString());
            }
        }







        /***********************************************
        *******************  PLAY BONUS ****************
        *********************************************** */


        protected void PlayBonusButtonHandler(ButtonEvent be)
        {            
            // The flag stops a second press from queuing the bonus twice. It is not cleared here.
            if (!playBonusButtonPressed && OkToFirePlayBonusButton())
            {
                playBonusButtonPressed = true;
                EnterYahtzeeBonus();
            }

        }
        

        #region windows highlighting

        protected override void HandleShowWinningLine(SlotEvent e)
        {
            SlotEventShowWinningLine showWinningLine = (SlotEventShowWinningLine)e;
            WinningLineInfo currentWinningLine = showWinningLine.winningLines.At(showWinningLine.currentShowingIndex);

            float fTime = PhantomUtil.PhantomGetTimeMS();

            // Wild wins take precedence. A line with a paying wild never gets the roll highlight,
            // even if it also matches symbol type 10.
            if (currentWinningLine.ContainsAPayingWildSymbol())    //show any sprite_wild overlays on top of the scatter symbols (rather than using stockpile)
            {
                PhantomArrayList<HydraSymbol> pSymbolsInThisWin = currentWinningLine.GetSymbolsInPayline();

                // Sprites are indexed by position in the win, so each array needs at least
                // winningSymbolCount entries, up to five.
                for (int i = 0; i < currentWinningLine.winningSymbolCount; i++)     //go through symbols in this win
                {
                    if (pSymbolsInThisWin.At(i).SymbolIsWild())
                    {
                        pSprite_WildSymbolAnims[i].SetMidPosition(pSymbolsInThisWin.At(i).GetMidPosition());
                        pSprite_WildSymbolAnims[i].QueueStartAnimation(fTime);
                        pSprite_WildSymbolAnims[i].SetFadeLevel(1); //100% opaque
                        // Wild overlays stop and fade 250 ms before the next payline cycle, and
                        // roll highlights 100 ms before it.
                        pSprite_WildSymbolAnims[i].QueueStopAnimation(fTime + GetPaylineCycleInterval() - 250);
                        pSprite_WildSymbolAnims[i].QueueFade(fTime + GetPaylineCycleInterval() - 250, 0, 1);
                    }
                }
            }
            else if (currentWinningLine.IsWinningSymbolType(10))      //dice win highlighing
            {
                PhantomArrayList<HydraSymbol> pSymbolsInThisWin = currentWinningLine.GetSymbolsInPayline();

                for (int i = 0; i < currentWinningLine.winningSymbolCount; i++)     //go through symbols in this win
                {
                    pSprite_RollSymbolAnims[i].SetMidPosition(pSymbolsInThisWin.At(i).GetMidPosition());
                    pSprite_RollSymbolAnims[i].QueueStartAnimation(fTime);
                    pSprite_RollSymbolAnims[i].SetFadeLevel(1); //100% opaque
                    pSprite_RollSymbolAnims[i].QueueStopAnimation(fTime + GetPaylineCycleInterval()-100);
                    pSprite_RollSymbolAnims[i].QueueFade(fTime + GetPaylineCycleInterval()-100, 0, 1);
                }
            }

        }
        
        private void HandleClearWinningLine(SlotEvent e)
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            // Only sprites left fully opaque by a shown win are stopped and hidden. Sprites still
            // fading are left alone.
            for (int i = 0; i < 5; i++)     //go through symbols in this win
            {
                if (pSprite_RollSymbolAnims[i].GetFadeLevel() == 1)
                {
                    pSprite_RollSymbolAnims[i].QueueStopAnimation(fTime);
                    pSprite_RollSymbolAnims[i].SetFadeLevel(0);
                }
                if (pSprite_WildSymbolAnims[i].GetFadeLevel() == 1)
                {
                    pSprite_WildSymbolAnims[i].QueueStopAnimation(fTime);
                    pSprite_WildSymbolAnims[i].SetFadeLevel(0);
                }
            }
        }
        #endregion

        private PhantomRect GetClipRectForReelOnSet(int iSetID, int iReelID)
        {
            // Reel 0 uses a rect with its own name. Other reels use "Reel" plus their 1-based
            // number. The set ID is not used.
            if (iReelID == 0)
                return pAssetMap_Yahtzee.pCoords.GetRect("Reel1_142x130");

            return pAssetMap_Yahtzee.pCoords.GetRect("Reel" + (iReelID + 1).ToString());
        }









        /***************************************************
        ******************** OK TO FIRE STUFF ***************
        *************************************************** */
        // you can only press PLAY BONUS when you're actually in the middle of the base game and it's NOT fading in or out
        // the slot game server doesn't actually give us the play_bonus events until the countups are finished. this is just checking for that case before letting you hit play bonus

        public virtual bool OkToFirePlayBonusButton()
        {

            // Play bonus stays blocked while any bonus is running or queued, and then until
            // countups and the spin have finished.
            if (m_CurrentBonusStack.Size() > 0 || m_BonusQueue.Size() > 0)
                return false;

            return (IsCountupAndSpinCompleted());
        }

        /// <summary>
        /// Each bet, paychart and cash-out check below adds the same rule: refuse while any bonus
        /// is running or queued, otherwise defer to the base game.
        /// </summary>
        public override bool OkToFireRepeatBet()
        {
            if (m_CurrentBonusStack.Size() > 0 || m_BonusQueue.Size() > 0)
                return false;

            return base.OkToFireRepeatBet();
        }

        public override bool OkToFireMaxBet()
        {
            if (m_CurrentBonusStack.Size() > 0 || m_BonusQueue.Size() > 0)
                return false;

            return base.OkToFireMaxBet();
        }

        public override bool OkToFireBetOneCredit()
        {

            if (m_CurrentBonusStack.Size() > 0 || m_BonusQueue.Size() > 0)
                return false;

            return base.OkToFireBetOneCredit();
        }

        public override bool OkToFireBetOnePayline()
        {
            if (m_CurrentBonusStack.Size() > 0 || m_BonusQueue.Size() > 0)
                return false;

            return base.OkToFireBetOnePayline();
        }

        public override bool OkToFireBetOneLessCredit()
        {
            if (m_CurrentBonusStack.Size() > 0 || m_BonusQueue.Size() > 0)
                return false;

            return base.OkToFireBetOneLessCredit();
        }

        public override bool OkToFireBetOneLessPayline()
        {
            if (m_CurrentBonusStack.Size() > 0 || m_BonusQueue.Size() > 0)
                return false;

            return base.OkToFireBetOneLessPayline();
        }

        public override bool OkToShowOrChangePaychart()
        {
            if (m_CurrentBonusStack.Size() > 0 || m_BonusQueue.Size() > 0)
                return false;

            return base.OkToShowOrChangePaychart();
        }

        public override bool OkToFireCashOut()
        {
            if (m_CurrentBonusStack.Size() > 0 || m_BonusQueue.Size() > 0)
                return false;

            return base.OkToFireCashOut();
        }

        






        /***************************************************
        ******************** CONFIRM EXIT BEHAVIOR ********
        *************************************************** */

        public override bool WarnOnBetChangeTypeRequest(SlotBetChangeTypes type, long value)
        {          
       
            // A warning is needed only while bonus symbols are waiting to be played, and only for
            // bet-per-line and max-bet changes. Other change types pass silently.
            if (numBonusSymbolsLanded > 0)      //if we're gonna play bonus on the next spin - if any bet type changes, we need a warning
            {
                if (type == SlotBetChangeTypes.BET_PER_LINE || type == SlotBetChangeTypes.MAX_BET)
                  return true;
            }

            return false;
        }

        

        /// <summary>
        /// If this is a non-directional warning, we want to cancel our bonus only if we said 'Yeah, sure, whatever" to the dialog window
        /// </summary>
        public override void HandleWarningDecision(SlotEvent e)
        {
            // The base handler runs first, and then this game's bonus cancellation.
            base.HandleWarningDecision(e);

            switch (e.eventType)
            {
                case SlotEventTypes.WARNING_DECISION:
                    {
                        // cancel bonus if player pressed confirm in dialogue window
                        if (((SlotEventChangeBetWarningDecision)e).bChange == true)
                        {
                            // Confirming the change forfeits the pending bonus. The count is
                            // cleared, the play-bonus button is disabled, and the active bonus
                            // icons fade out while the idle play-bonus art fades in over 250 ms.
                            numBonusSymbolsLanded = 0;

                            pButton_PlayBonus.SetEnabled(false);

                            for (int i = 0; i < pSprite_BonusIconsActive.Length; i++)
                            {
                                pSprite_BonusIconsActive[i].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0, 250);
                                pSprite_PlayBonusTexts[i].QueueFade(PhantomUtil.PhantomGetTimeMS(), 0, 250);
                            }

                            pSprite_PlayBonus.QueueFade(PhantomUtil.PhantomGetTimeMS(), 1, 250);

                        }            

                    }
                    break;
            }
        }

        public override VetoVote GetVetoVote(SlotEvent e)
        {
            // if the change bet warning dialog is up and the player pressed something else, call it a rejection
            if (IsChangeBetWarningInterfaceVisible())
                return VetoVote.DENY;

            //enum of the bet change we can request
            SlotBetChangeTypes type = SlotBetChangeTypes.NONE;
            long value = 0;

            //what are they doing?
            if (e.eventType == SlotEventTypes.CHANGE_PAYBACK_ODDS)
            {
                type = SlotBetChangeTypes.PAYBACK_ODDS;
            }
            else if (e.eventType == SlotEventTypes.CHANGE_PAYLINES_BET)
            {
                // When neither direction is allowed, the change is denied. If payouts are still on
                // show, the rest of the credits are awarded at once.
                if (!OkToFireBetOnePayline() && !OkToFireBetOneLessPayline())
                {
                    if (m_eGameState == GameStates.SHOWING_PAYOUTS)
                        AwardRemainingCredits();

                    return VetoVote.DENY;
                }
                else if (OkToFireBetOnePayline() || OkToFireBetOneLessPayline())
                {
                    MaybeConsiderThinkingAboutPossiblyResettingAccumulator();
                }

                type = SlotBetChangeTypes.PAYLINE_BET_COUNT;
                value = ((SlotEventChangePaylinesBet)e).paylinesBet;
            }
            //these are being checked for PayLineCountUpSound
            else if (e.eventType == SlotEventTypes.REQUEST_LINE_INCREMENT_EXTERNAL)
            {
                if (!bAllowLineChanging)
                    return VetoVote.DENY;

                type = SlotBetChangeTypes.PAYLINE_BET_COUNT;
            }
            else if (e.eventType == SlotEventTypes.REQUEST_LINE_DECREMENT_EXTERNAL)
            {
                if (!bAllowLineChanging)
                    return VetoVote.DENY;

                type = SlotBetChangeTypes.PAYLINE_BET_COUNT;
            }
            else if (e.eventType == SlotEventTypes.CHANGE_COINS_BET)
            {
                if (!OkToFireBetOneCredit() && !OkToFireBetOneLessCredit())
                {
                    if (m_eGameState == GameStates.SHOWING_PAYOUTS)
                        AwardRemainingCredits();

                    return VetoVote.DENY;
                }
                else if (OkToFireBetOneCredit() || OkToFireBetOneLessCredit())
                {
                    MaybeConsiderThinkingAboutPossiblyResettingAccumulator();
                }

                type = SlotBetChangeTypes.BET_PER_LINE;
                value = ((SlotEventChangeCoinsBet)e).coinsBet;
            }
            else if (e.eventType == SlotEventTypes.CHANGE_DENOM)
            {
                type = SlotBetChangeTypes.DENOM;
                value = ((SlotEventChangeDenom)e).denom;
            }
            else if (e.eventType == SlotEventTypes.REQUEST_BET_DECREMENT_EXTERNAL)
            {
                if (!OkToFireBetOneLessCredit())
                {
                    if (m_eGameState == GameStates.SHOWING_PAYOUTS)
                        AwardRemainingCredits();

                    return VetoVote.DENY;
                }
                else
                {
                    MaybeConsiderThinkingAboutPossiblyResettingAccumulator();
                }

                type = SlotBetChangeTypes.BET_PER_LINE;
                value = GetPreviousBetPerLineAmount();
            }
            else if (e.eventType == SlotEventTypes.REQUEST_BET_INCREMENT_EXTERNAL)
            {
                if (!OkToFireBetOneCredit())
                {
                    if (m_eGameState == GameStates.SHOWING_PAYOUTS)
                        AwardRemainingCredits();
                    return VetoVote.DENY;
                }
                else
                {
                    MaybeConsiderThinkingAboutPossiblyResettingAccumulator();
                }

                type = SlotBetChangeTypes.BET_PER_LINE;
                value = GetNextBetPerLineAmount();
            }
            else if (e.eventType == SlotEventTypes.REQUEST_REPEAT_BET_EXTERNAL)
            {
                if (!OkToFireRepeatBet())
                {
                    // When repeat bet is blocked, an insufficient-funds event goes out, but only
                    // once countups and the spin are done. A skill stop can still let the request
                    // through.
                    if (m_eGameState == GameStates.SHOWING_PAYOUTS)
                        AwardRemainingCredits();

                    // they don't have enough credits to make this bet. send event instead of flashing button red
                    if (m_iCredits < GetTotalBetAmount(true) && IsCountupAndSpinCompleted())
                        SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());

                    if (!OkayToDoSkillStop())
                    {
                        return VetoVote.DENY;
                    }
                }
                else
                {
                    MaybeConsiderThinkingAboutPossiblyResettingAccumulator();
                }

                type = SlotBetChangeTypes.NONE;
            }
            else if (e.eventType == SlotEventTypes.REQUEST_MAX_BET_EXTERNAL)
            {
                if (!OkToFireMaxBet())
                {
                    if (m_eGameState == GameStates.SHOWING_PAYOUTS)
                        AwardRemainingCredits();

                    long maxAmt = GetMaxTotalBetAmount(true);

                    // they don't have enough credits to make this bet. send event instead of flashing button red
                    if (m_iCredits < maxAmt && IsCountupAndSpinCompleted())
                        SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());

                    if (!OkayToDoSkillStop())
                    {
                        return VetoVote.DENY;
                    }
                }
                else
                {
                    MaybeConsiderThinkingAboutPossiblyResettingAccumulator();
                }

                // Max bet when already at max counts as no change, so it never raises the warning.
                if (GetTotalBetAmount(true) == GetMaxTotalBetAmount(true))
                    type = SlotBetChangeTypes.NONE;
                else
                    type = SlotBetChangeTypes.MAX_BET;
            }

            //you're trying to do something here that requires a warning!
            if (WarnOnBetChangeTypeRequest(type, value) && pSlotChangeBetWarningInterface != null)
            {
                ShowChangeBetWarningInterface(type, value);
                return VetoVote.DENY;
            }

            //no need for a warning, or the game doesn't handle warnings, Approve it.
            return VetoVote.ALLOW;
        }





        /*******************************************
         ********************* HELPERS ***************
         ********************************************* */

        public PhantomArrayList<int> GenerateUniqueRandomNumbers(int min, int max, int howManyToGenerate, PhantomArrayList<int> exclude)
        {
            PhantomArrayList<int> returnUniqueList = new PhantomArrayList<int>();

            // Unity's int Range excludes max, so values run from min to max-1. The do-while only
            // ends if enough values are neither excluded nor already drawn. howManyToGenerate must
            // not exceed (max - min) less the excluded values in that range, and exclude must not
            // be null.
            for(int i = 0; i < howManyToGenerate; i++)
            {
                int thisValue = 0;

                do
                {
                    thisValue = UnityEngine.Random.Range(min, max); //doesn't need to be UnityEngine.Random
                }
                while (returnUniqueList.Contains(thisValue) || exclude.Contains(thisValue));

                returnUniqueList.Add(thisValue);
            }

            return returnUniqueList;
        }

        //a centralized place for the criteria for what defines a locked die
        private PhantomArrayList<int> GetAlreadyUsedDiceCoordEnums(PhantomArrayList<YahtzeeBonusDice> diceList)
        {
            PhantomArrayList<int> returnArrayList = new PhantomArrayList<int>();
           
            for (int i = 0; i < diceList.Size(); i++)
            {
                if (diceList.At(i).isLocked())
                    returnArrayList.Add(diceList.At(i).coordEnum);
            }

            return returnArrayList;
        }

        //a centralized place for the criteria for what defines a locked die
        private int GetNumLockedDice(PhantomArrayList<YahtzeeBonusDice> diceList)
        {
            int returnInt = 0;
         
            for (int i = 0; i < diceList.Size(); i++)
            {
                if (diceList.At(i).isLocked())
                    returnInt++;
            }

            return returnInt;
        }



        //finds the greatest number in the diceLandedSurfaceCounter, return that index (surface)
        private int FindGreatestMatchedDiceSurface()
        {
            // This changes diceLandedSurfaceCounter as well as reading it: every count except the
            // returned surface's ends at 0, and so do counts below 2. With the >= test a later
            // surface wins a tie. Example: counts [0,2,0,3,0,0] return 3, with only counts[3] left
            // at 3. If no surface reaches 2, 0 is returned and all counts are cleared.
            int greatestIndex = 0;

            
            // need to go through all of them to set up the proper ones in the playout
            for (int i = 0; i < diceLandedSurfaceCounter.Length; i++)
            {
                // Skips comparing the current best against itself, so its count is not cleared by
                // the else branch.
                if (diceLandedSurfaceCounter[i] >= 2 && i == greatestIndex)
                    continue;

                if (diceLandedSurfaceCounter[i] >= 2 && diceLandedSurfaceCounter[i] >= diceLandedSurfaceCounter[greatestIndex])
                {
                    diceLandedSurfaceCounter[greatestIndex] = 0;
                    greatestIndex = i;
                }
                else
                {
                    // A surface that lost to the current best is cleared here. A beaten best is
                    // cleared in the branch above.
                    diceLandedSurfaceCounter[i] = 0;                                //make sure when the greatest is found we don't loop again
                }
            }

            return greatestIndex;
        }

        //surface set to 0 when reinited
        private void ResetDiceLandedSurfaceCounter()
        {
            for (int i = 0; i < diceLandedSurfaceCounter.Length; i++)
            {
                diceLandedSurfaceCounter[i] = 0;
            }
        }



        //inits all the yahtzee prizes for easy access whenever we need it
        private void InitYahtzeeBonusPrizes()
        {
            // yahtzeeBonusPrizes[5] holds the five-of-a-kind prize. Which yahtzee index gets
            // passed depends on back-to-back play and the bonus round number. Every prize is
            // scaled by bet per line and by bonus symbols landed. Example: base prize 10, bet per
            // line 2, 3 bonus symbols gives 60.
            if (doingYahtzeeBonusBackToBack)
            {
                YahtzeeMathClass yahtzeeMathModel = mathModel as YahtzeeMathClass;
                yahtzeeBonusPrizes[5] = yahtzeeMathModel.GetYahtzeePrize(-1) * m_iBetPerLine * numBonusSymbolsLanded;
            }
            else
            {
                if (yahtzeeBonusRoundNum == 1)
                {
                    YahtzeeMathClass yahtzeeMathModel = mathModel as YahtzeeMathClass;
                    yahtzeeBonusPrizes[5] = yahtzeeMathModel.GetYahtzeePrize(0) * m_iBetPerLine * numBonusSymbolsLanded;
                }
                else
                {
                    YahtzeeMathClass yahtzeeMathModel = mathModel as YahtzeeMathClass;
                    yahtzeeBonusPrizes[5] = yahtzeeMathModel.GetYahtzeePrize(3) * m_iBetPerLine * numBonusSymbolsLanded;
                }
            }



            //Special Case: 
            //Yahtzees prize is defined not as 5OAK but as just Yahtzee. We want the first yahtzee to pay a different number, 
            //so we're biasing it with magic number here. See YahtzeeMathClass.GetYahtzeePrize() and YahtzeeMathClass.GetYahtzeePrize(int yahztzeeIndex)
            // the int passed in there is the yahtzee offset

            YahtzeeMathClass yahtzeeMathClass = mathModel as YahtzeeMathClass;
            // Indices 2 to 4 hold the prizes for that many matching dice. Indices 0 and 1 are
            // never written here.
            yahtzeeBonusPrizes[4] = yahtzeeMathClass.GetPrizeForRoll(4) * m_iBetPerLine * numBonusSymbolsLanded;
            yahtzeeBonusPrizes[3] = yahtzeeMathClass.GetPrizeForRoll(3) * m_iBetPerLine * numBonusSymbolsLanded;
            yahtzeeBonusPrizes[2] = yahtzeeMathClass.GetPrizeForRoll(2) * m_iBetPerLine * numBonusSymbolsLanded;
        }

        private void Init42YahtzeePrizes()
        {
            YahtzeeMathClass yahtzeeMathClass = null;
            yahtzeeMathClass = mathModel as YahtzeeMathClass;
            // These prizes are scaled only by bet per line, not by numBonusSymbolsLanded as the
            // regular bonus prizes are.
            four2YahtzeePrizes[3] = yahtzeeMathClass.GetYahtzeePrize(-1) * m_iBetPerLine;      //Prize for 5 of a kind
            four2YahtzeePrizes[2] = yahtzeeMathClass.GetYahtzeePrize(-2) * m_iBetPerLine;      //Prize for 4x Yahtzeee back to back
            four2YahtzeePrizes[1] = yahtzeeMathClass.GetPrizeForRoll(4) * m_iBetPerLine;  //Prize for 4x No Yahtzee
            four2YahtzeePrizes[0] = yahtzeeMathClass.GetPrizeForRoll(3) * m_iBetPerLine;  //Prize for 4x Yahtzee
        }





        /************************************************
         ************************* YAHTZEE BONUS ********
        ************************************************ */





        /// <summary>
        /// Bring up the money counter and roll the yahtzee dice
        /// </summary>
        private void EnterYahtzeeBonus()
        {
            //if the timer is still running from the cycling the paylines before the bonus, it's going to butt heads with the suspense music when its done
            EndPaylineCycling();

            // The queue order is the order of play: transition in, cup shake, dice roll, tally,
            // transition out with manual payout. CheckPayoutStatus runs after the queue is filled.
            AddYahtzeeBonusTransInToQueue(m_BonusQueue);
            AddYahtzeeBonusCupShakeToQueue(m_BonusQueue, false);
            AddYahtzeeBonusDiceRollToQueue(m_BonusQueue, false);
            AddYahtzeeBonusTallyToQueue(m_BonusQueue, false);
            AddYahtzeeBonusTransOutToQueueWithManualPayout(m_BonusQueue);

            CheckPayoutStatus();
        }













        /*********************************************************************
         *************************** CROWD CHEERS AND REACTIONS */

        private PhantomSample GetRandomCheerSample(int iShouldPlay_Small_Med_Lrg_123)
        {
            // One of two samples for big/medium/small

            int iRandomizedSample = UnityEngine.Random.Range(0, 2);

            if (iShouldPlay_Small_Med_Lrg_123 == 1)//then small cheer
                return pAssetMap_Yahtzee.pSample_en_US_Crowd_CheerSmall[iRandomizedSample];
            else if (iShouldPlay_Small_Med_Lrg_123 == 2)//then med cheer
                return pAssetMap_Yahtzee.pSample_en_US_Crowd_CheerMedium[iRandomizedSample];
            else//then lrg cheer
                return pAssetMap_Yahtzee.pSample_en_US_Crowd_CheerLarge[iRandomizedSample];

        }

        private PhantomSample GetRandomNoMatchingCrowdCheer()
        {
            // five possibilities
            int iRandomizedSample = UnityEngine.Random.Range(0, 5);

            return pAssetMap_Yahtzee.pSample_en_US_Crowd_ReactionNoMatch[iRandomizedSample];
        }

        /// <summary>
        /// Root for a number coming in. Use the 'largest' as the input.
        /// </summary>
        private PhantomSample GetYahtzeeBonus_RootForNumberSample(int iNumberToRootFor)
        {
            // iNumberToRootFor must be a valid index into both the A and B arrays.
            int rand = UnityEngine.Random.Range(0, 2);
            if (rand == 0)
                return pAssetMap_Yahtzee.pSample_en_US_Crowd_RootForA[iNumberToRootFor];
            else
                return pAssetMap_Yahtzee.pSample_en_US_Crowd_RootForB[iNumberToRootFor];
        }

        private PhantomSample Get42Yahtzee_RootForNumberSample(int iNumberToRootFor)
        {
            return pAssetMap_Yahtzee.pSample_en_US_Crowd_FreeRollNeed[iNumberToRootFor];
        }




        /// <summary>
        /// Tons of parameters. God, that's gross. Let's make it a class... er... or... we could just do it like this. whatevs.
        /// </summary>
        private void RollDiceWildFeature(float fTime, int landingDiceFace, int whichDice)       //1st or 2nd dice in the wild multiplier
        {
            pSprites_WildMultiplierDice[whichDice].QueueFade(fTime, 0, 1, 500);      //if this animation needs a fade in, this is how to do it.
            // A looping playback that runs until the stop queued below.
            pSprites_WildMultiplierDice[whichDice].GetAnimatingTileMap().SetPlaybackInfo(0, 5, 16, true, 0, 0, -1);  //play indefinitely (until we tell it to stop)
            pSprites_WildMultiplierDice[whichDice].QueueStartAnimation(fTime);
            // 45 * 25 / 1 is 1125 ms. The die moves from coord 132 to coord 130 + whichDice, so
            // whichDice 0 and 1 land on 130 and 131.
            pSprites_WildMultiplierDice[whichDice].QueueMove(fTime, pList_YahtzeeCoords.At(132).Center(), pList_YahtzeeCoords.At(130 + whichDice).Center(), 45 * 25 / 1);
            // fTime is a copy of the argument, so moving it forward only times the stop for this
            // die. The caller's clock is unchanged.
            fTime += 45 * 25 / 1;
            pSprites_WildMultiplierDice[whichDice].QueueStopAnimation(fTime);
        }

        private bool ShouldDoWildMultiplier(PhantomArrayList<WinningLineInfo> winningLines)
        {
            YahtzeeMathClass yahtzeeMathModel = mathModel as YahtzeeMathClass;

            bool gotWildOnWinningPayline = false;
            for (int i = 0; i < winningLines.Size(); i++)
            {
                WinningLineInfo ThisWin = winningLines.At(i);
                if (ThisWin.ContainsAPayingWildSymbol()) //we know the only payline wins are for wilds here but just in case
                {
                    gotWildOnWinningPayline = true;
                    break;
                }
            }

            // A forced multiplier still needs a wild on a winning payline. A disabled one skips
            // the math model. Only with neither cheat set does ShouldWeDoMultiplierBonus decide.
            if (cheatEnableWildMult)                //end early if manually set
                return gotWildOnWinningPayline;
            else if (cheatDisableWildMult)
                return false;
            else
                return (gotWildOnWinningPayline && yahtzeeMathModel.ShouldWeDoMultiplierBonus());      //game should do wild (so were up to it), then the math model decides
        }


        /// <summary>
        /// Generates a string like [dice1] + [dice2] = [iWildMultiplierTotal]
        /// If we got snake eyes the operator is left out
        /// </summary>
        /// <returns></returns>
        private string GetWildMultiplierText(bool bGotSnakeEyes)
        {
            // Snake eyes leaves out the operator: "1   1 = 1". Otherwise the text reads "3 + 4 =
            // 7" or "3 X 4 = 12", depending on bWildMultiplierIsAddition.
            if (bGotSnakeEyes) //show 1   1 = 1
            {
                return iWildMultiplierDiceOneFace.ToString() + "   " + iWildMultiplierDiceTwoFace.ToString() + " = " + iWildMultiplierTotal.ToString();
            }
            else if (bWildMultiplierIsAddition)
                return iWildMultiplierDiceOneFace.ToString() + " + " + iWildMultiplierDiceTwoFace.ToString() + " = " + iWildMultiplierTotal.ToString();
            else
                return iWildMultiplierDiceOneFace.ToString() + " X " + iWildMultiplierDiceTwoFace.ToString() + " = " + iWildMultiplierTotal.ToString();

        }

        //fTime = setup time for fade to start
        private void SetUpWildMultiplierSymbolOverlays(float fTime)         //this needs to happen before the playback callback
        {
            PhantomPoint pMidPointPos;

            // Dummy paylines are worked out from the reels as they now stand, using the current
            // total bet and bet per line. The overlays then follow every winning line, not just
            // the one on show.
            PhantomArrayList<WinningLineInfo> newWinningLines = pListReelSets.At(0).GetDummyPaylines(GetTotalBetAmount(true), m_iBetPerLine, false);

            for (int iReel = 0; iReel < 5; iReel++)    //set up the sprite_winning numbers
            {
                // There is one overlay per reel, so if more than one row on a reel qualifies, the
                // lowest qualifying row sets the final position.
                pSprites_WildMultiplierSymbolOverlay[iReel].SetText(iWildMultiplierTotal + "X");     

                // Rows 1 to 3 are the visible rows here. Rows 0 and 4 are never checked.
                for (int iRow = 1; iRow < 4; iRow++)     //3 rows
                {
                    if (pListReelSets.At(0).GetSymbolImageIndex(iReel, iRow) == 11)       //only for wilds
                    {
                        if (DoesAWinningPaylineTouchSymbolSpot(iReel, iRow, newWinningLines))     //does any payline (regardless of multiplier) touch these - re-using this code
                        {
                            pSprites_WildMultiplierSymbolOverlay[iReel].QueueFade(fTime, 0, 1, 100);

                            pMidPointPos = (pListReelSets.At(0).GetSymbolMidPosition(iReel, iRow));
                            // The cast applies to 60 before the division, so the offset is float
                            // division: 60 / 1824 ≈ 0.0329 in normalised screen units. It is added
                            // to the symbol's mid point along with the fixed y offset.
                            pMidPointPos.x += (float)(1920-1860) / 1824;
                            pMidPointPos.y += 0.026548672f;
                            pSprites_WildMultiplierSymbolOverlay[iReel].SetMidPosition(pMidPointPos);
                        }
                    }
                }
            }



        }

        //returns true if a winning payline touches this symbol spot
        private bool DoesAWinningPaylineTouchSymbolSpot(int reel, int row, PhantomArrayList<WinningLineInfo> winningLines)
        {
            for (int currentWin = 0; currentWin < winningLines.Size(); currentWin++)
            {
                WinningLineInfo info = winningLines.At(currentWin);

                if ((int)info.winningLineType == 0)
                {
                    for (int thisWildInPayline = 0; thisWildInPayline < info.winningSymbolCount; thisWildInPayline++) //go through the win
                    {
                        if (thisWildInPayline == reel && pListReelSets.At(0).GetPaylineShape(info.paylineIndex)[thisWildInPayline] == row)
                            return true;
                    }
                }
            }

            return false;
        }









        /***************************************************
        ********************** CLASS ***********************
        *************************************************** */

        private partial class YahtzeeBonusDice
        {
            public PhantomSprite[] landedDiceLeft;
            public PhantomSprite[] landedDiceCenter;
            public PhantomSprite[] landedDiceRight;
            public PhantomSprite[] lockedDiceLeft;
            public PhantomSprite[] lockedDiceCenter;
            public PhantomSprite[] lockedDiceRight;
            public bool hasBeenLocked;        //once it's locked, set this to true
            public int number;          //the subject number of dice on this individual instance
            public int orientation;
            public int diceID;
            public int coordEnum;

            /// <summary>
            /// Each texture array must hold at least six entries, one per face. All sprites start
            /// fully faded out, and number and orientation stay at -1 until SetNumberAndOrientation
            /// is called.
            /// </summary>
            public YahtzeeBonusDice(int diceID, PhantomTexture[] pTextures_DiceLandedLeft, PhantomTexture[] pTextures_DiceLandedCenter, PhantomTexture[] pTextures_DiceLandedRight, PhantomTexture[] pTextures_DiceLockedLeft, PhantomTexture[] pTextures_DiceLockedCenter, PhantomTexture[] pTextures_DiceLockedRight)
            {
                hasBeenLocked = false;
                number = -1;
                orientation = -1;
                this.diceID = diceID;
                landedDiceLeft = new PhantomSprite[6];
                landedDiceCenter = new PhantomSprite[6];
                landedDiceRight = new PhantomSprite[6];
                lockedDiceLeft = new PhantomSprite[6];
                lockedDiceCenter = new PhantomSprite[6];
                lockedDiceRight = new PhantomSprite[6];

                for (int i = 0; i < landedDiceLeft.Length; i++)
                {
                    landedDiceLeft[i] = new PhantomSprite(pTextures_DiceLandedLeft[i]);
                    landedDiceCenter[i] = new PhantomSprite(pTextures_DiceLandedCenter[i]);
                    landedDiceRight[i] = new PhantomSprite(pTextures_DiceLandedRight[i]);
                    lockedDiceLeft[i] = new PhantomSprite(pTextures_DiceLockedLeft[i]);
                    lockedDiceCenter[i] = new PhantomSprite(pTextures_DiceLockedCenter[i]);
                    lockedDiceRight[i] = new PhantomSprite(pTextures_DiceLockedRight[i]);
                    landedDiceLeft[i].SetFadeLevel(0);
                    landedDiceCenter[i].SetFadeLevel(0);
                    landedDiceRight[i].SetFadeLevel(0);
                    lockedDiceLeft[i].SetFadeLevel(0);
                    lockedDiceCenter[i].SetFadeLevel(0);
                    lockedDiceRight[i].SetFadeLevel(0);
                }
            }


            public void SetNumberAndOrientation(int surface, int orientation)
            {
                this.number = surface;
                this.orientation = orientation;
            }

            /// <summary>
            /// Updates all 36 sprites every frame, whether or not they are visible.
            /// </summary>
            public void Update()
            {
                for (int i = 0; i < landedDiceLeft.Length; i++)
                {
                    landedDiceLeft[i].Update();
                    landedDiceCenter[i].Update();
                    landedDiceRight[i].Update();
                    lockedDiceLeft[i].Update();
                    lockedDiceCenter[i].Update();
                    lockedDiceRight[i].Update();
                }
            }
        }
    }
}
