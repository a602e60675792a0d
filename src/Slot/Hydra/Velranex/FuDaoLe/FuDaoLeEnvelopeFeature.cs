/*
 * Runs the red-envelope bonus as a state machine advanced by repeated UpdateBonus calls, with
 * dummy actions on pSprite_BonusTimer serving as waits between states. InitBonus must come first:
 * it starts the red tally, finds the dragon envelope symbols on the first and last reels and
 * places the overlay sprites over them. The states then play the music and show the overlays,
 * start the tally while restoring the reel symbols, tick the tally until it finishes, and pause
 * briefly before IsFinished turns true. With insta spins enabled no waits or visuals are queued,
 * so each call advances one state and the tally ends at once.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.FuDaoLe {
    public class FuDaoLeEnvelopeFeature {
        /// <summary>
        /// State values for _iState; UpdateBonus compares against the literal numbers rather than
        /// these names.
        /// </summary>
        private const int _STATE_INIT = 0;
        private const int _STATE_DRAGONS_FLY = 1;
        private const int _STATE_TALLY_START = 2;
        private const int _STATE_TALLY_UPDATE = 3;
        private const int _STATE_END = 4;
        private const int _STATE_FINISH_BONUS = 5;
        private FuDaoLeAssetMap assetMap_FDL;
        private FuDaoLeRedTally pRedTally;
        private PhantomSprite pSprite_BonusTimer = new PhantomSprite();
        private PhantomSprite pSprite_DragonEnvLeft;
        private PhantomSprite pSprite_DragonEnvRight;
        private HydraReelSet pReelSet;
        /// <summary>
        /// Reel and row counts for InitBonus's scan, which reads rows 1 to iNumRows.
        /// </summary>
        private int iNumReels = 5;
        private int iNumRows = 3;
        /// <summary>
        /// Position of the dragon symbol found on reel 0 by InitBonus; its row picks which reel
        /// symbol UpdateBonus fades.
        /// </summary>
        private SlotSymbolPosition pSymbolPosition_LeftDragon = new SlotSymbolPosition();
        private SlotSymbolPosition pSymbolPosition_RightDragon = new SlotSymbolPosition();
        private bool bInstaSpinsEnabled;
        private int _iState;

        /// <summary>
        /// The constructor already builds the tally and overlay graphics, so InitBonus can be
        /// called again on the same instance for each round.
        /// </summary>
        public FuDaoLeEnvelopeFeature(FuDaoLeAssetMap pAMap, HydraReelSet pSet, bool bInstaSpinning)
       {
             assetMap_FDL = pAMap;
             pReelSet = pSet;
             bInstaSpinsEnabled = bInstaSpinning;
             pRedTally = new FuDaoLeRedTally(assetMap_FDL);
             pRedTally.SetupGraphicsForBonus();
             SetupGraphicsForBonus();
        }

        private void SetupGraphicsForBonus()
        {
            pSprite_DragonEnvLeft = new PhantomSprite();
            pSprite_DragonEnvLeft.CreateFromAnimatingTileMap(assetMap_FDL.pAEComp_RedEnvelope_DragonSymbolStartLeft_AECompData);
            pSprite_DragonEnvLeft.SetFadeLevel(0f);
            pSprite_DragonEnvRight = new PhantomSprite();
            pSprite_DragonEnvRight.CreateFromAnimatingTileMap(assetMap_FDL.pAEComp_RedEnvelope_DragonSymbolStartRight_AECompData);
            pSprite_DragonEnvRight.SetFadeLevel(0f);
        }

        /// <summary>
        /// Scans rows 1 to 3 of every reel but only acts on reels 0 and 4, recording the position
        /// of any symbol indexed 16 to 19. If a reel holds several, the last row scanned wins. If
        /// it holds none, the point stays a default PhantomPoint and the position field keeps its
        /// earlier value.
        /// </summary>
        public void InitBonus(long long_WinAmountToGiveBack, long long_BetPerLine)
   	    {
             pRedTally.InitTallyVariables(long_WinAmountToGiveBack, long_BetPerLine);
             int i;
             int j;
             PhantomPoint phantomPoint;
             phantomPoint = new PhantomPoint();
             PhantomPoint phantomPoint2;
             phantomPoint2 = new PhantomPoint();
             int num = -1;
             for (i = 0; i < iNumReels; i++)
            {
                 for (j = 1; j < iNumRows + 1; j++)
                {
                     num = pReelSet.GetSymbolImageIndex(i, j);
                    if (i == 0)
                    {
                        if (num == 16 || num == 17 || num == 18 || num == 19)
                       {
                            phantomPoint = pReelSet.GetSymbolMidPosition(i, j);
                            pSymbolPosition_LeftDragon = new SlotSymbolPosition(i, j);
                        }
                    }
                    else if (i == 4)
                    {
                        if (num == 16 || num == 17 || num == 18 || num == 19)
                       {
                            phantomPoint2 = pReelSet.GetSymbolMidPosition(i, j);
                            pSymbolPosition_RightDragon = new SlotSymbolPosition(i, j);
                        }
                    }
                }
            }
            pSprite_DragonEnvLeft.SetMidPosition(phantomPoint);
            pSprite_DragonEnvRight.SetMidPosition(phantomPoint2);
            _iState = 0;
        }

        /// <summary>
        /// Each branch runs only when the timer has no pending actions, so a queued dummy action
        /// holds the machine in its current state until the action expires.
        /// </summary>
        public void UpdateBonus()
    	{
             float num = PhantomUtil.PhantomGetTimeMS();
			if (_iState == 0 && pSprite_BonusTimer.ActionsComplete())
      		{
               _iState = 1;
       		 }
       		 else if (_iState == 1 && pSprite_BonusTimer.ActionsComplete())
       		 {
        		if (!bInstaSpinsEnabled)
                {
                    assetMap_FDL.pSample_RPMusic.Play();
                    // Taking now as t: the overlays fade in from t+600 over 250 ms and start
                    // animating at t+850, and the dragon symbols get their fade action at t+870.
                    // The 3500 ms wait from t+600 lets state 2 begin near t+4100.
                    num += 600f;
                   HydraSymbol hydraSymbol = pReelSet.GetReel(0).slotSymbols[pSymbolPosition_LeftDragon.row];
                    hydraSymbol.AddHydraActionToQueue(new HydraSymbolActionFadeSymbol(num + 270f, 10f, 1f, 0f, 10f));
                   hydraSymbol = pReelSet.GetReel(4).slotSymbols[pSymbolPosition_RightDragon.row];
                    hydraSymbol.AddHydraActionToQueue(new HydraSymbolActionFadeSymbol(num + 270f, 10f, 1f, 0f, 10f));
                   pSprite_DragonEnvLeft.QueueFade(num, pSprite_DragonEnvLeft.GetFadeLevel(), 1f, 250f);
                    pSprite_DragonEnvRight.QueueFade(num, pSprite_DragonEnvRight.GetFadeLevel(), 1f, 250f);
                    pSprite_DragonEnvLeft.QueueStartAnimation(num + 250f);
                    pSprite_DragonEnvRight.QueueStartAnimation(num + 250f);
                }
                _iState = 2;
               if (!bInstaSpinsEnabled)
                {
                    pSprite_BonusTimer.QueueDummyAction(num, 3500f);
                }
            }
            else if (_iState == 2 && pSprite_BonusTimer.ActionsComplete())
            {
                // Here the time is not shifted by 600, so the reel symbols get their restoring
                // fade and the overlays are hidden 2000 ms after the tally starts.
                if (!bInstaSpinsEnabled)
                {
                    pRedTally.StartTally();
                   HydraSymbol hydraSymbol = pReelSet.GetReel(0).slotSymbols[pSymbolPosition_LeftDragon.row];
                    hydraSymbol.AddHydraActionToQueue(new HydraSymbolActionFadeSymbol(num + 2000f, 10f, 0f, 1f, 10f));
                    hydraSymbol = pReelSet.GetReel(4).slotSymbols[pSymbolPosition_RightDragon.row];
                   hydraSymbol.AddHydraActionToQueue(new HydraSymbolActionFadeSymbol(num + 2000f, 10f, 0f, 1f, 10f));
                   pSprite_DragonEnvLeft.ClearActionsQueue();
                    pSprite_DragonEnvRight.ClearActionsQueue();
                    pSprite_DragonEnvLeft.QueueFade(num + 2000f, pSprite_DragonEnvLeft.GetFadeLevel(), 0f, 10f);
                    pSprite_DragonEnvRight.QueueFade(num + 2000f, pSprite_DragonEnvRight.GetFadeLevel(), 0f, 10f);
                    pSprite_DragonEnvLeft.ClearActionsQueue();
                    pSprite_DragonEnvRight.ClearActionsQueue();
                    pSprite_DragonEnvLeft.QueueFade(num + 2000f, pSprite_DragonEnvLeft.GetFadeLevel(), 0f, 10f);
                    pSprite_DragonEnvRight.QueueFade(num + 2000f, pSprite_DragonEnvRight.GetFadeLevel(), 0f, 10f);
                }
                _iState = 3;
            }
            else if (_iState == 3 && pSprite_BonusTimer.ActionsComplete())
            {
                // Under insta spins the tally is ended without any update ticks.
                if (!pRedTally.IsFinished() && !bInstaSpinsEnabled)
                {
                    pRedTally.UpdateTallyStates();
                }
                else
                {
                    pRedTally.EndTally();
                    _iState = 4;
                }
            }
            else if (_iState == 4 && pSprite_BonusTimer.ActionsComplete())
            {
                 // The final 100 ms pause is queued before IsFinished can report true; state 5 has
                 // nothing left to do.
                 _iState = 5;
                 if (!bInstaSpinsEnabled)
                {
                    pSprite_BonusTimer.QueueDummyAction(num, 100f);
                }
            }
            else if (_iState == 5 && pSprite_BonusTimer.ActionsComplete())
            {
            }
        }

        /// <summary>
        /// True only in state 5, which only UpdateBonus reaches.
        /// </summary>
        public bool IsFinished()
        {
            if (_iState == 5)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns to state 0 without touching the tally or sprites; InitBonus repositions the
        /// overlays for the next round.
        /// </summary>
        public void EndBonus()
        {
             _iState = 0;
        }

        /// <summary>
        /// Must run each frame so the timer's dummy actions expire; otherwise UpdateBonus never
        /// leaves a waiting state.
        /// </summary>
        public void UpdateBonusGraphics()
        {
             pSprite_BonusTimer.Update();
            pSprite_DragonEnvLeft.Update();
            pSprite_DragonEnvRight.Update();
            pRedTally.UpdateGraphics();
        }

        public void DrawBonusGraphics()
        {
             pSprite_DragonEnvLeft.Draw();
            pSprite_DragonEnvRight.Draw();
            pRedTally.DrawBonusGraphics();
        }
    }
}
