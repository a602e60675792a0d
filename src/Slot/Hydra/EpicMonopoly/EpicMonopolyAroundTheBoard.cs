/*
 * Runs the board bonus round of a slot game, in which a piece moves around a 40-space board by
 * dice rolls. Each landing space pays credits or extra rolls, or moves the piece on, through a
 * pick game, a special award animation, a count-up sequence or a jump to another space. The caller
 * injects assets, math model, bet and multiplier through the Send methods, calls
 * AllAroundTheBoardLoaded once assets are ready, then calls RenderAndUpdateAroundTheBoardObjects
 * every frame. That per-frame call drives an integer state machine in UpdateBonusLoop, whose steps
 * wait on timed actions queued on a timer sprite. Each space's win is added to a running total
 * that is handed to exitEventHandler when the rolls run out. With insta-spins enabled the same
 * logic runs without drawing or queuing animations.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.EpicMonopoly
{
    /// <summary>
    /// Call order matters. SendBaseMap must come before SendBlackBox, which reads its coordinates.
    /// SendBlackBox must come before AllAroundTheBoardLoaded, whose sprite setup reuses the black
    /// box texture. The math model, bet, multiplier, roll count and celebrations controller must be
    /// set before the first roll, and the base plate before the first rendered frame.
    /// </summary>
    public class EpicMonopolyAroundTheBoard
    {
        /// <summary>
        /// Receives the round's accumulated win, lTotalWinAmount, when the state machine reaches
        /// state 7.
        /// </summary>
        public delegate void OutroFunctionForSlotGame(long lTotalWin);

        /// <summary>
        /// Pick game for the current property, railroad, waterworks, chance or community chest
        /// landing. It is replaced on each such landing and, when non-null, updated and drawn every
        /// frame by the render method. It is never created in insta-spin mode.
        /// </summary>
        private HydraPickemBonus pb_Pickem;
        /// <summary>
        /// Media controller paired with pb_Pickem; both get DeInit once the pick game reports it is
        /// finished.
        /// </summary>
        private IPickemBonusMediaController mc_Pickem;

        /// <summary>
        /// Board length used for every wrap, so positions stay in 0..39 through modulo 40.
        /// </summary>
        private int iBoardMaxSpot = 40;
        /// <summary>
        /// Target spot set by a -4 move prize; -1 means no move is pending. State 5 checks it
        /// before offering another roll.
        /// </summary>
        private int iSpecialMoveToBoardSpot = -1;

        private EpicMonopolyAssetMap assetMap_Base;
        private EpicMonopolyAroundTheBoardAssetMap assetMap_AroundTheBoard;

        private EpicMonopolyMathModel mathModelEpic;

        /// <summary>
        /// Main bonus state: 0 intro, 1 waiting for a roll, 3 resolving the landing space, 4
        /// running that space's feature, 5 back on the board, 7 exit.
        /// </summary>
        private int iBoardState = 0;
        /// <summary>
        /// Current board position, 0..39.
        /// </summary>
        private int iBoardSpot = 0;
        /// <summary>
        /// Location type from the math model for iBoardSpot. Positive values are properties with a
        /// pick game; zero and negative values are special spaces. The absolute value selects the
        /// feature: 3 railroad, 8 waterworks, 4 chance, 1 community chest, 0/2/5/7 special awards,
        /// 6 electric company, 9 go to jail.
        /// </summary>
        private int iBoardSpotType = 0;

        /// <summary>
        /// Snapshot values written by DuplicateCurrentWins and restored by ReturnCurrentWins.
        /// </summary>
        private int iBoardSpotDupes = 0;
        private int iBoardSpotTypeDupes = 0;
        /// <summary>
        /// Rolls left. It is decremented when a roll starts and incremented by each -3 prize, so a
        /// roll that lands on an extra-roll prize leaves the count unchanged.
        /// </summary>
        private int iRollsRemaining = 0;

        /// <summary>
        /// Roll submitted through SubmitNextRoll for the forced-roll path; -1 in the first slot
        /// means no roll is pending.
        /// </summary>
        private int[] iCheatedRoll = new int[] { -1, -1 };
        /// <summary>
        /// Number of quarter turns the big board has made, 0..3. Each turn advances the visible
        /// side by ten spaces, so iBoardSpot - iCurRotation * 10 stays within 0..10 for highlights
        /// and coordinates.
        /// </summary>
        private int iCurRotation = 0;

        /// <summary>
        /// Sprite used only as a timer. UpdateBonusLoop advances the state machine only when its
        /// queued actions are complete, so dummy actions queued on it act as waits between states.
        /// </summary>
        private PhantomSprite pSprite_BonusTimer = new PhantomSprite();
        private PhantomSprite pSprite_BigBoard = new PhantomSprite();
        private PhantomSprite pSprite_MrMonopoly = new PhantomSprite();
        private PhantomSprite pSprite_BasePlate; //Does not own, only points to.
        private PhantomSprite pSprite_BlackBox; //Does not own, only points to.
        private PhantomSprite pSprite_SpinTime = new PhantomSprite();

        /// <summary>
        /// Set to true at the end of AllAroundTheBoardLoaded, after the sprites are built.
        /// </summary>
        public bool bAroundTheBoardCanRender = false;
        /// <summary>
        /// When true, drawing, sounds and animation queuing are skipped and rolls are taken
        /// automatically, so the round resolves with logic only.
        /// </summary>
        private bool bInstaSpinsEnabled = false;

        /// <summary>
        /// Eleven highlights cover the ten spaces of one board side plus the next corner; indices 0
        /// and 10 are the corners. The same eleven are reused after every quarter turn.
        /// </summary>
        private PhantomSprite[] pSprites_SpaceHighlights = new PhantomSprite[11];
        /// <summary>
        /// One particle effect per die face; the index is the face value minus 1.
        /// </summary>
        private PhantomSprite[] pSprites_LeftDice = new PhantomSprite[6];
        private PhantomSprite[] pSprites_RightDice = new PhantomSprite[6];
        private PhantomSprite[] pSprites_DiceBacks = new PhantomSprite[2];

        private PhantomSprite pSprite_RollsRemainingTexture = new PhantomSprite();
        private PhantomSprite pSprite_RollsRemainingFont = new PhantomSprite();
        /// <summary>
        /// Bet per line; every credit prize is multiplied by it, and values of 100 or more switch
        /// the money formatting flag passed to HydraUtil.
        /// </summary>
        private long m_iBetPerLine = 0;

        private PhantomSprite pSprite_OpeningVideo = new PhantomSprite();

        private PhantomSprite pSprite_FullScreenBlackBox = new PhantomSprite();

        private PhantomSprite pSprite_GoToJailDummyTimer = new PhantomSprite();
        private PhantomSprite pSprite_GoToJailBarsClose = new PhantomSprite();
        /// <summary>
        /// Sub-state of the go-to-jail sequence, 1 through 5; see UpdateGoToJail.
        /// </summary>
        private int iGoToJailState = 0;

        private PhantomSprite pSprite_SpecialAwardComp = new PhantomSprite();
        private PhantomSprite pSprite_CreditsCountFont = new PhantomSprite();
        private PhantomSprite pSprite_FreeParkingCreditsPlusRoll = new PhantomSprite();
        private PhantomSprite pSprite_FreeParkingCredits = new PhantomSprite();
        private PhantomSprite pSprite_JustVisiting = new PhantomSprite();
        private PhantomSprite pSprite_TaxRefund = new PhantomSprite();
        private PhantomSprite pSprite_Go = new PhantomSprite();

        private PhantomSprite pSprite_ElectricCompanyIntro = new PhantomSprite();
        private PhantomSprite pSprite_ElectricCompanyEnd = new PhantomSprite();
        private PhantomSprite pSprite_WheelAnimIntro = new PhantomSprite();
        private PhantomSprite pSprite_DogRunIntro = new PhantomSprite();
        private PhantomSprite pSprite_DogFlipIntro = new PhantomSprite();
        private PhantomSprite pSprite_LightBulbIntro = new PhantomSprite();

        private PhantomSprite pSprite_WheelAnimEnd = new PhantomSprite();
        private PhantomSprite pSprite_DogRunEnd = new PhantomSprite();
        private PhantomSprite pSprite_DogFlipEnd = new PhantomSprite();
        private PhantomSprite pSprite_LightBulbEnd = new PhantomSprite();

        private PhantomSprite pSprite_ElectricFont = new PhantomSprite();
        private PhantomSprite pSprite_ElectricBG = new PhantomSprite();
        private HydraPhantomButtonPalette pPalette_RRPickemButtons = new HydraPhantomButtonPalette();
        private HydraPhantomButtonPalette pPalette_WWPickemButtons = new HydraPhantomButtonPalette();
        private HydraPhantomButtonPalette pPalette_CCPickemButtons = new HydraPhantomButtonPalette();
        /// <summary>
        /// True while a special award composition is playing. The render loop then draws the black
        /// box and award above the highlights and dice holders, and UpdateBonusLoop polls
        /// UpdateSpecialAwards every frame, outside the bonus timer gate.
        /// </summary>
        public bool bDoingSpecialAward = false;

        /// <summary>
        /// Set by ActivateRollCheating. While it is set, a mouse press does not roll, and state 1
        /// waits for a roll from SubmitNextRoll instead.
        /// </summary>
        private bool bCheatingRoll = false;
        /// <summary>
        /// Set when a move steps onto Go without ending there. While set, the pending move target
        /// survives the nested prize setup, and the pass-Go award does not end the turn when it
        /// finishes.
        /// </summary>
        private bool bPassedGo = false;

        /// <summary>
        /// Prize entries for the current space as [value, code] pairs from the math model. The
        /// saved list gets the same entries, and CheatGetNewPrizeList compares the two lists by
        /// size.
        /// </summary>
        private PhantomArrayList<int[]> pList_CurrentSpotPrizes = new PhantomArrayList<int[]>();
        private PhantomArrayList<int[]> pList_SavedSpotPrizes = new PhantomArrayList<int[]>();
        /// <summary>
        /// The entry whose code decides how the space pays; chosen in
        /// SetupCurrentSpotPrizesAndWinAmount.
        /// </summary>
        private int[] iWinningPrizeArray = null;
        /// <summary>
        /// Credits paid for the current space after all multipliers; pSlotCelebrations counts it up
        /// when the space's feature ends.
        /// </summary>
        private long lCurrentSpotWinAmount = 0;

        private PhantomArrayList<int[]> pList_CurrentSpotPrizesDupes = new PhantomArrayList<int[]>();
        private PhantomArrayList<int[]> pList_SavedSpotPrizesDupes = new PhantomArrayList<int[]>();
        private int[] iWinningPrizeArrayDupes = null;
        private long lCurrentSpotWinAmountDupes = 0;

        private HydraPhantomButtonPalette pPalette_PPButtons = new HydraPhantomButtonPalette();
        /// <summary>
        /// Screen center in normalized coordinates, used as the origin for the board, dice and
        /// full-screen effects.
        /// </summary>
        private PhantomPoint pPoint_WorldMid = new PhantomPoint(0.5f, 0.5f);

        /// <summary>
        /// Game multiplier from SendMultiplier, applied to every credit amount along with
        /// m_iBetPerLine.
        /// </summary>
        private int iTotalMultiplier = 0;

        /// <summary>
        /// Running total of every space paid this round. GetBoardValue returns it, and it is passed
        /// to exitEventHandler in state 7.
        /// </summary>
        private long lTotalWinAmount = 0;

        private HydraSlotCelebrations pSlotCelebrations = null;

        public OutroFunctionForSlotGame exitEventHandler;

        public EpicMonopolyAroundTheBoard()
        {

        }

        public void SendBaseMap(EpicMonopolyAssetMap newMap)
        {
            assetMap_Base = newMap;
        }

        public void SendBonusMap(EpicMonopolyAroundTheBoardAssetMap newMap)
        {
            assetMap_AroundTheBoard = newMap;
        }

        public void SendMathModel(EpicMonopolyMathModel newMath)
        {
            mathModelEpic = newMath;
        }

        public void SendBasePlate(PhantomSprite newSprite)
        {
            pSprite_BasePlate = newSprite;
        }

        /// <summary>
        /// Used for the count-up after each paid space, so it must be set before any space pays
        /// outside insta mode.
        /// </summary>
        public void SendCelebrationsController(HydraSlotCelebrations localCelebrations)
        {
            pSlotCelebrations = localCelebrations;
        }

        public void SendMultiplier(int iNewTotal)
        {
            iTotalMultiplier = iNewTotal;
        }

        /// <summary>
        /// Needs assetMap_Base already set. The box is centered on coordinate entry 125 at 0.35
        /// fade; RotateBoard later fades it between 0.35 and 0 around each turn.
        /// </summary>
        public void SendBlackBox(PhantomSprite newSprite)
        {
            pSprite_BlackBox = newSprite;
            pSprite_BlackBox.SetMidPosition(assetMap_Base.coords_EpicMonopoly.GetMidPoint(125));
            pSprite_BlackBox.SetFadeLevel(0.35f);
        }

        public void SendBetPerLine(long lBetPerLine)
        {
            m_iBetPerLine = lBetPerLine;
        }

        /// <summary>
        /// Sets the starting roll count. State 5 ends the round once this reaches zero.
        /// </summary>
        public void SendNumSpins(int iNewSpins)
        {
            iRollsRemaining = iNewSpins;
        }

        public long GetBoardValue()
        {
            return lTotalWinAmount;
        }

        /// <summary>
        /// Sprites are built only if this is false when AllAroundTheBoardLoaded runs, so it has to
        /// be set before that call.
        /// </summary>
        public void SetInstaSpinsEnabled(bool bInstaSpinsEnabled)
        {
            this.bInstaSpinsEnabled = bInstaSpinsEnabled;
        }

        /// <summary>
        /// Per-frame entry point, where draw order sets the layering. From bottom to top: base
        /// plate, board, black box, roll counter, tap-to-roll prompt, highlights, dice holders,
        /// special award, the piece, dice, pick game, jail bars, full-screen fade and opening
        /// video. In insta-spin mode nothing is drawn and only the state machine runs.
        /// </summary>
        public void RenderAndUpdateAroundTheBoardObjects()
        {
            int i = 0;
            if (!bInstaSpinsEnabled)
            {
                pSprite_GoToJailDummyTimer.Update();

                pSprite_BasePlate.Draw();

                pSprite_BigBoard.Update();
                pSprite_BigBoard.Draw();

                // During a special award, RenderSpecialAwards draws the black box later, above the
                // highlights and dice holders, so it is skipped here to keep it from being drawn
                // twice.
                if (!bDoingSpecialAward)
                {
                    pSprite_BlackBox.Update();
                    pSprite_BlackBox.Draw();
                }

                pSprite_RollsRemainingTexture.Update();
                pSprite_RollsRemainingTexture.Draw();

                pSprite_RollsRemainingFont.SetText(iRollsRemaining.ToString());
                pSprite_RollsRemainingFont.Update();
                pSprite_RollsRemainingFont.Draw();

                pSprite_SpinTime.Update();
                pSprite_SpinTime.Draw();

                for (i = 0; i < pSprites_SpaceHighlights.Length; i++)
                {
                    pSprites_SpaceHighlights[i].Update();
                    pSprites_SpaceHighlights[i].Draw();
                }

                for (i = 0; i < pSprites_DiceBacks.Length; i++)
                {
                    pSprites_DiceBacks[i].Update();
                    pSprites_DiceBacks[i].Draw();
                }

                if (bDoingSpecialAward)
                {
                    RenderSpecialAwards();
                }

                pSprite_MrMonopoly.Update();
                pSprite_MrMonopoly.Draw();

                for (i = 0; i < pSprites_LeftDice.Length; i++)
                {
                    pSprites_LeftDice[i].Update();
                    pSprites_LeftDice[i].Draw();

                    pSprites_RightDice[i].Update();
                    pSprites_RightDice[i].Draw();
                }

                if (pb_Pickem != null)
                {
                    pb_Pickem.Update();
                    pb_Pickem.Draw();
                }

                pSprite_GoToJailBarsClose.Update();
                pSprite_GoToJailBarsClose.Draw();

                pSprite_FullScreenBlackBox.Update();
                pSprite_FullScreenBlackBox.Draw();

                // The opening video stays opaque while it has queued actions or is visible, and is
                // made fully transparent afterward so its last frame does not stay on screen.
                if (!pSprite_OpeningVideo.ActionsComplete() || pSprite_OpeningVideo.GetVisible())
                {
                    pSprite_OpeningVideo.SetColor(new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f));
                }
                else
                {
                    pSprite_OpeningVideo.SetColor(new PhantomColor(1.0f, 1.0f, 1.0f, 0.0f));
                }
                pSprite_OpeningVideo.Update();
                pSprite_OpeningVideo.Draw();
            }
            // Runs in insta-spin mode too, where it is the only work done each frame.
            UpdateBonusLoop();
        }

        /// <summary>
        /// True while any roll prompt voice line is playing; state 1 ignores input until this is
        /// false, so a press cannot cut a prompt short. It reads indices 0 and 1 of both the
        /// keep-rolling and last-roll arrays, so each array needs at least two clips.
        /// </summary>
        public bool RollDiceVOSpeaking()
        {
            return assetMap_AroundTheBoard.pSample_en_US_ATB_PressButtonToRoll.IsPlaying() ||
                assetMap_AroundTheBoard.pSamples_VOKeepRolling[0].IsPlaying() ||
                assetMap_AroundTheBoard.pSamples_VOKeepRolling[1].IsPlaying() ||
                assetMap_AroundTheBoard.pSamples_VOLastRoll[0].IsPlaying() ||
                assetMap_AroundTheBoard.pSamples_VOLastRoll[1].IsPlaying();
        }

        /// <summary>
        /// Advances the round one step per pass, and each state runs only once pSprite_BonusTimer's
        /// queue is done. MoveMrMonopolyFromSpotToSpot sets state 3 and queues a timer wait that
        /// ends with the walk, so the landing is resolved only after the piece arrives.
        /// </summary>
        public void UpdateBonusLoop()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            if (!bInstaSpinsEnabled)
            {
                pSprite_BonusTimer.Update();
            }

            if (pSprite_BonusTimer.ActionsComplete())
            {
                // First step after the opening: shows the piece, dice and prompt, and starts the
                // looping shake sound that PlayStopDiceShakeAndPlayDiceHit later stops.
                if (iBoardState == 0) //Initial 3D stuff
                {
                    BringInDiceAndMrMonopoly();

                    if (!bInstaSpinsEnabled)
                    {
                        pSprite_RollsRemainingFont.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
                        pSprite_RollsRemainingTexture.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
                    }
                    pSprite_BigBoard.QueuePlaySound(fTime, assetMap_AroundTheBoard.pSample_ATBDiceRollStart1, true);

                    iBoardState = 1;
                }
                else if (iBoardState == 1) //Wait for dice
                {
                    // Rolls are accepted only after the prompt voice lines finish, except in insta
                    // mode, where rolling proceeds at once.
                    if (bInstaSpinsEnabled || !RollDiceVOSpeaking())
                    {
                        // A press rolls using the math model. In insta mode this branch is taken
                        // on every pass through state 1, so the round rolls automatically.
                        if ((PhantomUtil.IsMouseButtonDown() && !bCheatingRoll) || bInstaSpinsEnabled)
                        {
                            fTime = PlayStopDiceShakeAndPlayDiceHit(fTime);

                            //We are rolling
                            iRollsRemaining--;

                            if (!bInstaSpinsEnabled)
                            {
                                pSprite_MrMonopoly.ClearActionsQueue();
                            }
                            // Example: from spot 35, a roll of 4 and 3 sums to 7, which picks the
                            // run animation (sum above 6). The piece lands on (35 + 7) % 40 = 2
                            // and crosses Go on the way.
                            int[] iRoll = mathModelEpic.GetRollOfDice();
                            int iDiceSum = iRoll[0] + iRoll[1];
                            bool bUseRun = iDiceSum > 6;
                            fTime = SpinDice(iRoll[0], iRoll[1], fTime);
                            // The move is queued from the old spot before iBoardSpot is updated.
                            // It sets iBoardState to 3 and may pay a pass-Go award on the way.
                            MoveMrMonopolyFromSpotToSpot(iBoardSpot, (iBoardSpot + iDiceSum) % iBoardMaxSpot, bUseRun, fTime);
                            iBoardSpot = (iBoardSpot + iDiceSum) % iBoardMaxSpot;

                            // The type is looked up after the move, and state 3 then resolves it.
                            iBoardSpotType = mathModelEpic.GetLocationTypeFromBoardLocation(iBoardSpot % iBoardMaxSpot);

                            pSprite_SpinTime.QueueFade(fTime, 1.0f, 0.0f, 250.0f);
                        }
                        else if (bCheatingRoll && iCheatedRoll[0] != -1) //We are cheating a die roll
                        {
                            // Forced roll path: same as a normal roll but uses the submitted
                            // values. It then clears the pending roll and turns forced rolling
                            // off, so each submission is used once.
                            fTime = PlayStopDiceShakeAndPlayDiceHit(fTime);

                            //We are rolling
                            iRollsRemaining--;
                            pSprite_RollsRemainingFont.QueueFade(fTime, 0.0f, 1.0f, 500.0f);
                            pSprite_RollsRemainingTexture.QueueFade(fTime, 0.0f, 1.0f, 500.0f);
                            pSprite_MrMonopoly.ClearActionsQueue();

                            int[] iRoll = iCheatedRoll;
                            int iDiceSum = iRoll[0] + iRoll[1];
                            bool bUseRun = iDiceSum > 6;
                            fTime = SpinDice(iRoll[0], iRoll[1], fTime);
                            MoveMrMonopolyFromSpotToSpot(iBoardSpot, (iBoardSpot + iDiceSum) % iBoardMaxSpot, bUseRun, fTime);
                            iBoardSpot = (iBoardSpot + iDiceSum) % iBoardMaxSpot;
                            iBoardSpotType = mathModelEpic.GetLocationTypeFromBoardLocation(iBoardSpot % iBoardMaxSpot);

                            pSprite_SpinTime.QueueFade(fTime, 1.0f, 0.0f, 250.0f);
                            iCheatedRoll[0] = -1;
                            DisableRollCheating();
                        }
                        else if (pSprite_MrMonopoly.ActionsComplete())
                        {
                            // Idle between rolls: plays a short animation, then waits a random 1
                            // to 5 seconds before the next idle cycle.
                            PlayMrMonopolyAnim(2, fTime);
                            pSprite_MrMonopoly.QueueDummyAction(fTime, UnityEngine.Random.Range(1000.0f, 5000.0f));
                        }
                    }
                }
                else if (iBoardState == 3) //Get Board Results
                {
                    // A voice line plays only for special spaces; property types are positive and
                    // fall through to the default case in PlayVOForBoardSpot.
                    PlayVOForBoardSpot(iBoardSpotType, fTime);

                    pSprite_MrMonopoly.ClearActionsQueue();
                    PlayMrMonopolyAnim(3, fTime);

                    // A special type outside 0..9 goes straight to state 5 with no prize setup;
                    // every other space is initialized and its feature run in state 4.
                    if (!BoardSpotIsProgrammed())
                    {
                        iBoardState = 5;
                    }
                    else
                    {
                        InitBoardSpot();
                        iBoardState = 4;
                    }
                }
                else if (iBoardState == 4) //Updating Board Spot
                {
                    // Stays in state 4 until the feature's update sets state 5.
                    UpdateBoardSpot();
                }
                else if (iBoardState == 5) //Return to Board
                {
                    // With no pending move target, the round either offers another roll or ends;
                    // otherwise the piece walks to the target and that space is resolved.
                    if (iSpecialMoveToBoardSpot == -1)
                    {
                        if (iRollsRemaining > 0)
                        {
                            pSprite_RollsRemainingFont.QueueFade(fTime, 0.0f, 1.0f, 500.0f);
                            pSprite_RollsRemainingTexture.QueueFade(fTime, 0.0f, 1.0f, 500.0f);
                            PlayReadyForNextSpin();
                            pSprite_BigBoard.QueuePlaySound(fTime, assetMap_AroundTheBoard.pSample_ATBDiceRollStart1, true);
                            iBoardState = 1;
                        }
                        else
                        {
                            TransitionOutOfAroundTheBoard();
                            iBoardState = 7;
                        }
                    }
                    else
                    {
                        // A move prize walks to the target with the run animation.
                        // MoveMrMonopolyFromSpotToSpot sets state 3, so the target space is then
                        // paid, and its prize setup clears the target unless bPassedGo is set.
                        MoveMrMonopolyFromSpotToSpot(iBoardSpot, iSpecialMoveToBoardSpot % iBoardMaxSpot, true, fTime);
                        iBoardSpot = iSpecialMoveToBoardSpot % iBoardMaxSpot;
                        iBoardSpotType = mathModelEpic.GetLocationTypeFromBoardLocation(iBoardSpot % iBoardMaxSpot);
                    }
                }
                else if (iBoardState == 7) //Return to Slot
                {
                    // Reached once the end-music wait queued by TransitionOutOfAroundTheBoard is
                    // done.
                    exitEventHandler(lTotalWinAmount);
                }
            }

            // Checked outside the timer gate, so an award ends as soon as its composition finishes
            // rather than when the bonus timer does.
            if (bDoingSpecialAward)
            {
                UpdateSpecialAwards();
            }
        }

        /// <summary>
        /// Stops the looping dice shake, waits 400 ms and queues the hit sound. It returns the
        /// later time, so the dice spin queued after it starts with the hit.
        /// </summary>
        private float PlayStopDiceShakeAndPlayDiceHit(float fTime)
        {
            pSprite_BigBoard.QueueStopSound(fTime, assetMap_AroundTheBoard.pSample_ATBDiceRollStart1);
            fTime += 400.0f;
            pSprite_BigBoard.QueuePlaySound(fTime, assetMap_AroundTheBoard.pSample_ATBDiceHitBoard1, false);

            return fTime;
        }

        /// <summary>
        /// Computes the prize first, so the feature started next receives the prize list and win
        /// amount already chosen.
        /// </summary>
        private void InitBoardSpot()
        {
            SetupCurrentSpotPrizesAndWinAmount(iBoardSpot, iBoardSpotType);

            if (iBoardSpotType > 0)
            {
                InitPropertyPickem();
            }
            else
            {
                InitSpecialBoardSpot();
            }
        }

        /// <summary>
        /// Maps a property's board position to its group index 0..7 for the property pick game; any
        /// other position gives -1. Example: position 13 gives group 2.
        /// </summary>
        private int GetPPSpot(int iBoardPosition)
        {
            if (iBoardPosition == 1 || iBoardPosition == 3)
            {
                return 0;
            }
            else if (iBoardPosition == 6 || iBoardPosition == 8 || iBoardPosition == 9)
            {
                return 1;
            }
            else if (iBoardPosition == 11 || iBoardPosition == 13 || iBoardPosition == 14)
            {
                return 2;
            }
            else if (iBoardPosition == 16 || iBoardPosition == 18 || iBoardPosition == 19)
            {
                return 3;
            }
            else if (iBoardPosition == 21 || iBoardPosition == 23 || iBoardPosition == 24)
            {
                return 4;
            }
            else if (iBoardPosition == 26 || iBoardPosition == 27 || iBoardPosition == 29)
            {
                return 5;
            }
            else if (iBoardPosition == 31 || iBoardPosition == 32 || iBoardPosition == 34)
            {
                return 6;
            }
            else if (iBoardPosition == 37 || iBoardPosition == 39)
            {
                return 7;
            }
            return -1;
        }

        /// <summary>
        /// Builds the property pick game with the space's group, prizes, multiplier and bet. In
        /// insta mode nothing is built, and UpdatePropertyPickem moves straight to state 5.
        /// </summary>
        private void InitPropertyPickem() //Bonus 0
        {
            if (!bInstaSpinsEnabled)
            {
                mc_Pickem = new EpicMonopolyPPickemMediaController(assetMap_Base, assetMap_AroundTheBoard, pPalette_PPButtons, pList_CurrentSpotPrizes, GetPPSpot(iBoardSpot), iTotalMultiplier, m_iBetPerLine);
                pb_Pickem = new HydraPickemBonus(mc_Pickem, pPalette_PPButtons, false, false);
            }
        }

        private void UpdateBoardSpot()
        {
            if (iBoardSpotType > 0)
            {
                UpdatePropertyPickem();
            }
            else
            {
                UpdateSpecialBoardSpot();
            }
        }

        /// <summary>
        /// Ticks the pick game until it finishes, then releases it, counts up the space's win and
        /// returns to the board.
        /// </summary>
        private void UpdatePropertyPickem()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            if (!bInstaSpinsEnabled)
            {
                if (!pb_Pickem.IsFinished())
                {
                    pb_Pickem.UpdateBonus();

                }
                else
                {
                    mc_Pickem.DeInit();
                    pb_Pickem.DeInit();

                    // The count-up uses lCurrentSpotWinAmount from
                    // SetupCurrentSpotPrizesAndWinAmount, which was already added to the round
                    // total before the pick game started.
                    pSlotCelebrations.DoPrePayCountup(lCurrentSpotWinAmount, 500.0f, fTime);

                    iBoardState = 5;

                }
            }
            else
            {
                iBoardState = 5;
            }
        }

        /// <summary>
        /// Starts a special space's feature by absolute type. Types 1, 3, 4 and 8 start pick games,
        /// and railroad and waterworks also fade the piece out 1.5 s in. Types 0, 2, 5 and 7 start
        /// special awards, 6 starts the electric company sequence and 9 starts the go-to-jail
        /// sequence.
        /// </summary>
        private void InitSpecialBoardSpot()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            switch (UnityEngine.Mathf.Abs(iBoardSpotType))
            {
                case 3:
                    //Railroads
                    if (!bInstaSpinsEnabled)
                    {
                        pSprite_MrMonopoly.QueueFade(fTime + 1500.0f, 1.0f, 0.0f, 250.0f);
                        mc_Pickem = new EpicMonopolyRRPickemMediaController(assetMap_Base, assetMap_AroundTheBoard, pPalette_RRPickemButtons, pList_CurrentSpotPrizes, iTotalMultiplier, m_iBetPerLine);
                        pb_Pickem = new HydraPickemBonus(mc_Pickem, pPalette_RRPickemButtons, false, false);
                    }
                    break;
                case 8:
                    //Waterworks
                    if (!bInstaSpinsEnabled)
                    {
                        pSprite_MrMonopoly.QueueFade(fTime + 1500.0f, 1.0f, 0.0f, 250.0f);
                        mc_Pickem = new EpicMonopolyWWPickemMediaController(assetMap_Base, assetMap_AroundTheBoard, pPalette_WWPickemButtons, pList_CurrentSpotPrizes, iTotalMultiplier, m_iBetPerLine);
                        pb_Pickem = new HydraPickemBonus(mc_Pickem, pPalette_WWPickemButtons, false, false);
                    }
                    break;
                case 4:
                    //Chance
                    if (!bInstaSpinsEnabled)
                    {
                        // Chance and community chest share the CC button palette but build
                        // different media controllers.
                        mc_Pickem = new EpicMonopolyCCChancePickemMediaController(assetMap_Base, assetMap_AroundTheBoard, pPalette_CCPickemButtons, pList_CurrentSpotPrizes, iTotalMultiplier, m_iBetPerLine);
                        pb_Pickem = new HydraPickemBonus(mc_Pickem, pPalette_CCPickemButtons, false, false);
                    }
                    break;
                case 1:
                    //CC
                    if (!bInstaSpinsEnabled)
                    {
                        mc_Pickem = new EpicMonopolyCCCommunityPickemMediaController(assetMap_Base, assetMap_AroundTheBoard, pPalette_CCPickemButtons, pList_CurrentSpotPrizes, iTotalMultiplier, m_iBetPerLine);
                        pb_Pickem = new HydraPickemBonus(mc_Pickem, pPalette_CCPickemButtons, false, false);
                    }
                    break;
                // These awards pass the signed type, and InitSpecialAward uses its absolute value
                // to pick the title layer. They end through UpdateSpecialAwards, since
                // UpdateSpecialBoardSpot has no case for them.
                case 0: //Go Special Award
                case 2: //Tax Refund Special Award
                case 5: //Visit Jail Special Award
                case 7: //Free Parking Special Award
                    InitSpecialAward(iBoardSpotType, PhantomUtil.PhantomGetTimeMS());
                    break;
                case 6: //Electric Company
                    InitElectricCompany();
                    break;
                case 9: //Go To Jail
                    InitGoToJail();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Polls the running special feature. Pick games end as property picks do, but also fade
        /// the piece back in. Go to jail and electric company have their own updates, and special
        /// award types do nothing here.
        /// </summary>
        private void UpdateSpecialBoardSpot()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            if (IsCurrentBoardSpotAPickem())
            {
                if (!bInstaSpinsEnabled)
                {
                    if (!pb_Pickem.IsFinished())
                    {
                        pb_Pickem.UpdateBonus();

                    }
                    else
                    {
                        pSprite_MrMonopoly.QueueFadeFromCurrent(fTime, 1.0f, 250.0f);
                        mc_Pickem.DeInit();
                        pb_Pickem.DeInit();

                        pSlotCelebrations.DoPrePayCountup(lCurrentSpotWinAmount, 500.0f, fTime);

                        iBoardState = 5;

                    }
                }
                else
                {
                    iBoardState = 5;
                }

            }
            else if (UnityEngine.Mathf.Abs(iBoardSpotType) == 9)
            {
                UpdateGoToJail();
            }
            else if (UnityEngine.Mathf.Abs(iBoardSpotType) == 6)
            {
                // The electric company sequence is clipped to the same rectangle the black box is
                // centered in.
                DrawUtils.SetClipRect(assetMap_Base.coords_EpicMonopoly.GetRect(125));
                UpdateAndDrawElectricCompany();
                DrawUtils.UnSetClipRect();
            }
        }

        /// <summary>
        /// Absolute types 1, 3, 4 and 8 are pick games; this list must match the pick cases in
        /// InitSpecialBoardSpot.
        /// </summary>
        private bool IsCurrentBoardSpotAPickem()
        {
            switch (UnityEngine.Mathf.Abs(iBoardSpotType))
            {
                case 1:
                case 3:
                case 4:
                case 8:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Starts the jail sub-state machine, which UpdateGoToJail drives while state 4 is active.
        /// </summary>
        private void InitGoToJail() //Bonus 9
        {
            iGoToJailState = 1;
        }

        /// <summary>
        /// Each jail step waits on pSprite_GoToJailDummyTimer. Step 1 starts the bars animation and
        /// waits half its length, and step 2 moves the piece to jail mid-animation. Step 3 hides
        /// the bars after the second half and waits that long, step 4 returns to state 5, and step
        /// 5 does nothing.
        /// </summary>
        private void UpdateGoToJail()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            if (pSprite_GoToJailDummyTimer.ActionsComplete())
            {
                switch (iGoToJailState)
                {
                    case 1: //Init close bars triggered, pretty much just timing while the going to jail msg is displayed.
                        if (!bInstaSpinsEnabled)
                        {
                            pSprite_GoToJailBarsClose.SetCurrentTile(0);
                            pSprite_GoToJailBarsClose.QueueFade(fTime, 1.0f, 1.0f, 0.0f);
                            pSprite_GoToJailBarsClose.QueueStartAnimation(fTime);
                            pSprite_GoToJailDummyTimer.QueueDummyAction(fTime, pSprite_GoToJailBarsClose.GetAnimatingTileMap().GetAnimationDuration() / 2.0f);
                        }
                        iGoToJailState = 2;
                        break;
                    case 2:
                        //Do MrM moving.
                        GoToJail();
                        iGoToJailState = 3;
                        break;
                    case 3:
                        if (!bInstaSpinsEnabled)
                        {
                            pSprite_GoToJailBarsClose.QueueFade(fTime + pSprite_GoToJailBarsClose.GetAnimatingTileMap().GetAnimationDuration() / 2.0f, 0.0f, 0.0f, 0.0f);
                            pSprite_GoToJailDummyTimer.QueueDummyAction(fTime, pSprite_GoToJailBarsClose.GetAnimatingTileMap().GetAnimationDuration() / 2.0f);
                        }
                        iGoToJailState = 4;
                        break;
                    case 4:
                        //Return to board next.
                        iBoardState = 5;
                        iGoToJailState = 5;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Shows the award composition with the space's title image on layer 1; layer 2 holds the
        /// credit text, set in InitAroundTheBoardSprites. Timeline: start at fNewTime, hold 4000
        /// ms, fade over 1000 ms, then a zero-length dummy at +5000 marks the end that
        /// UpdateSpecialAwards waits for. Those 5000 ms match the delay
        /// MoveMrMonopolyFromSpotToSpot adds after a pass-Go award.
        /// </summary>
        private void InitSpecialAward(int iBoardSpotTypeToConsider, float fNewTime)
        {
            float fTime = fNewTime;
            bDoingSpecialAward = true;

            // A landed space already played its voice line in state 3, so the line plays here only
            // for the pass-Go award during a move.
            if (bPassedGo)
            {
                PlayVOForBoardSpot(iBoardSpotTypeToConsider, fNewTime);
            }

            if (!bInstaSpinsEnabled)
            {
                switch (UnityEngine.Mathf.Abs(iBoardSpotTypeToConsider))
                {
                    case 0:
                        //Pass GO anim
                        ((AnimatingAEComposition)pSprite_SpecialAwardComp.GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(1, pSprite_Go);
                        break;
                    case 2:
                        //Tax Refund
                        ((AnimatingAEComposition)pSprite_SpecialAwardComp.GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(1, pSprite_TaxRefund);
                        break;
                    case 5:
                        //Just Visiting
                        ((AnimatingAEComposition)pSprite_SpecialAwardComp.GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(1, pSprite_JustVisiting);
                        break;
                    // A -3 code on the winning entry, which also grants a roll, selects the Free
                    // Parking image that includes the extra roll.
                    case 7:
                        //Free Parking
                        if (iWinningPrizeArray[1] == -3)
                        {
                            ((AnimatingAEComposition)pSprite_SpecialAwardComp.GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(1, pSprite_FreeParkingCreditsPlusRoll);
                        }
                        else
                        {
                            ((AnimatingAEComposition)pSprite_SpecialAwardComp.GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(1, pSprite_FreeParkingCredits);
                        }
                        break;
                }
                // Shows the winning entry's value times iTotalMultiplier and m_iBetPerLine; for
                // example 25 * 2 * 10 = 500.
                pSprite_CreditsCountFont.SetText(HydraUtil.GetMoneyStringFromPennies(iWinningPrizeArray[0] * iTotalMultiplier * m_iBetPerLine, true, (m_iBetPerLine >= 100), true, 1));

                pSprite_SpecialAwardComp.SetFadeLevel(1.0f);
                pSprite_SpecialAwardComp.SetCurrentTile(0);
                pSprite_SpecialAwardComp.QueueStartAnimation(fTime);
                fTime += 4000.0f;
                pSprite_SpecialAwardComp.QueueFade(fTime, 1.0f, 0.0f, 1000.0f);
                fTime += 1000.0f;
                pSprite_SpecialAwardComp.QueueDummyAction(fTime, 0);
            }
        }

        /// <summary>
        /// Polled every frame while bDoingSpecialAward is set. When the composition's actions
        /// finish, it counts up the space's win, then for a landed space returns to state 5. For
        /// the pass-Go award it only clears bPassedGo, because the move continues and state 3
        /// resolves the landing.
        /// </summary>
        private void UpdateSpecialAwards()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            if (pSprite_SpecialAwardComp.ActionsComplete())
            {
                if (!bInstaSpinsEnabled)
                {
                    //Do count up on spot prize
                    pSlotCelebrations.DoPrePayCountup(lCurrentSpotWinAmount, 500.0f, fTime);
                }
                if (!bPassedGo)
                {
                    iBoardState = 5;
                }
                else
                {
                    bPassedGo = false;
                }
                bDoingSpecialAward = false;
            }
        }

        /// <summary>
        /// Draws the black box above the board and highlights, then the award composition over it.
        /// </summary>
        private void RenderSpecialAwards()
        {
            pSprite_BlackBox.Update();
            pSprite_BlackBox.Draw();

            pSprite_SpecialAwardComp.Update();
            pSprite_SpecialAwardComp.Draw();
        }

        /// <summary>
        /// Splits the winning credit amount into 7 to 12 rising steps. Each step is a quarter of
        /// what is left and the last takes the remainder, so the display ends exactly on the prize.
        /// Example with 1000 and 7 steps: 250, 187, 140, 105, 79, 59, 180, giving running totals
        /// from 250 to 1000. Steps are spaced by random 250 to 500 ms waits with a random ding and
        /// zap each. The end animation then plays for 4500 ms, and a dummy action on the background
        /// marks completion.
        /// </summary>
        private void InitElectricCompany()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            //Setup increasing wins with timing from timing guide
            int iNumIncreases = 0;
            iNumIncreases = UnityEngine.Random.Range(7, 13);
            long[] lPerIncreasePrize = new long[iNumIncreases];
            long lTotalWonSoFar = 0;
            long lMusicTotal = iWinningPrizeArray[0] * iTotalMultiplier * m_iBetPerLine;

            pSprite_MrMonopoly.QueueFade(fTime, 1.0f, 0.0f, 250.0f);
            pSprite_ElectricCompanyIntro.SetFadeLevel(1.0f);
            pSprite_ElectricCompanyEnd.SetFadeLevel(0.0f);
            if (!bInstaSpinsEnabled)
            {
                pSprite_ElectricFont.SetText(HydraUtil.GetMoneyStringFromPennies(0, true, (m_iBetPerLine >= 100), true, 1));
                pSprite_ElectricBG.QueueFade(fTime, 1.0f, 1.0f, 0.0f);
                pSprite_ElectricCompanyIntro.QueueFade(fTime, 1.0f, 1.0f, 0.0f);
                pSprite_ElectricCompanyIntro.QueueStartAnimation(fTime + 500.0f);
                pSprite_DogRunIntro.QueueStartAnimation(fTime); //Dog runs
                pSprite_WheelAnimIntro.QueueStartAnimation(fTime); //Wheel spins
                pSprite_ElectricCompanyIntro.QueuePlaySound(fTime, assetMap_AroundTheBoard.pSample_ATBElectricalBuzz1, true);

            }

            fTime += 1000.0f;

            for (int i = 0; i < lPerIncreasePrize.Length; i++)
            {
                // Casting to long truncates each quarter, so the truncated parts accumulate into
                // the final step.
                lPerIncreasePrize[i] = (long)((lMusicTotal - lTotalWonSoFar) / 4.0f);
                if (i == lPerIncreasePrize.Length - 1)
                {
                    lPerIncreasePrize[i] = lMusicTotal - lTotalWonSoFar;
                }
                lTotalWonSoFar += lPerIncreasePrize[i];
                if (!bInstaSpinsEnabled)
                {
                    fTime += UnityEngine.Random.Range(250.0f, 500.0f);

                    pSprite_ElectricFont.QueueChangeText(fTime, HydraUtil.GetMoneyStringFromPennies(lTotalWonSoFar, true, (m_iBetPerLine >= 100), true, 1));

                    pSprite_ElectricFont.QueuePlaySound(fTime, assetMap_AroundTheBoard.pSamples_DingArray[UnityEngine.Random.Range(0, assetMap_AroundTheBoard.pSamples_DingArray.Length)]);
                    pSprite_ElectricFont.QueuePlaySound(fTime, assetMap_AroundTheBoard.pSamples_ZapArray[UnityEngine.Random.Range(0, assetMap_AroundTheBoard.pSamples_ZapArray.Length)]);
                }
            }

            if (!bInstaSpinsEnabled)
            {
                pSprite_ElectricCompanyIntro.QueueStopAnimation(fTime);
                pSprite_ElectricCompanyIntro.QueueFade(fTime, 0.0f, 0.0f, 0.0f);
                pSprite_ElectricCompanyEnd.QueueFade(fTime, 1.0f, 1.0f, 0.0f);
                pSprite_ElectricCompanyEnd.QueueStartAnimation(fTime);
                pSprite_ElectricCompanyEnd.QueueStopSound(fTime, assetMap_AroundTheBoard.pSample_ATBElectricalBuzz1, false);

                pSprite_DogFlipEnd.QueueTileMapAnimation(fTime, 0, pSprite_DogFlipEnd.GetNumberOfTiles() - 1, 15.0f); //Dog flips
                pSprite_WheelAnimEnd.QueueStartAnimation(fTime); //Wheel spins

                fTime += 4500.0f;
                pSprite_ElectricBG.QueueFade(fTime, 0.0f, 0.0f, 0.0f);
                pSprite_ElectricCompanyEnd.QueueFade(fTime, 0.0f, 0.0f, 0.0f);
                pSprite_ElectricBG.QueueDummyAction(fTime, 0);
            }
        }

        /// <summary>
        /// Draws the sequence and, once the background's queued actions are done, counts up the
        /// win, fades the piece back in and returns to state 5. The end composition is skipped
        /// while its fade is 0.05 or less.
        /// </summary>
        private void UpdateAndDrawElectricCompany()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            if (!bInstaSpinsEnabled)
            {
                pSprite_ElectricBG.Update();
                pSprite_ElectricBG.Draw();
                pSprite_ElectricCompanyEnd.Update();

                if (pSprite_ElectricCompanyEnd.GetFadeLevel() > 0.05f)
                {
                    pSprite_ElectricCompanyEnd.Draw();
                }

                pSprite_ElectricCompanyIntro.Update();
                pSprite_ElectricCompanyIntro.Draw();
                pSprite_ElectricFont.Update();
                pSprite_ElectricFont.Draw();
            }

            if (pSprite_ElectricBG.ActionsComplete())
            {
                if (!bInstaSpinsEnabled)
                {
                    pSlotCelebrations.DoPrePayCountup(lCurrentSpotWinAmount, 500.0f, fTime);
                }
                pSprite_MrMonopoly.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
                iBoardState = 5;
                bDoingSpecialAward = false;
            }
        }

        /// <summary>
        /// Switches on the negated type, so special spaces stored as 0 to -9 get their voice line,
        /// and positive property types fall to the default case.
        /// </summary>
        private void PlayVOForBoardSpot(int iSpot, float fTime)
        {
            if (!bInstaSpinsEnabled)
            {
                switch (-iSpot)
                {
                    case 0:
                        //Go
                        pSprite_BigBoard.QueuePlaySound(fTime, assetMap_AroundTheBoard.pSample_en_US_ATB_Go1);
                        break;
                    case 1:
                        //Community Chest
                        pSprite_BigBoard.QueuePlaySound(fTime, assetMap_AroundTheBoard.pSample_en_US_ATB_CommunityChest);
                        break;
                    case 2:
                        //Tax Refund
                        pSprite_BigBoard.QueuePlaySound(fTime, assetMap_AroundTheBoard.pSample_en_US_ATB_TaxRefund);
                        break;
                    case 3:
                        //Railroads
                        pSprite_BigBoard.QueuePlaySound(fTime, assetMap_AroundTheBoard.pSample_en_US_ATB_Railroad);
                        break;
                    case 4:
                        //Chance
                        pSprite_BigBoard.QueuePlaySound(fTime, assetMap_AroundTheBoard.pSample_en_US_ATB_Chance);
                        break;
                    case 5:
                        //Just visiting
                        pSprite_BigBoard.QueuePlaySound(fTime, assetMap_AroundTheBoard.pSample_en_US_ATB_JustVisiting);
                        break;
                    case 6:
                        //ElectricCompany
                        pSprite_BigBoard.QueuePlaySound(fTime, assetMap_AroundTheBoard.pSample_en_US_ATB_ElectricCompany);
                        break;
                    case 7:
                        //Free Parking
                        pSprite_BigBoard.QueuePlaySound(fTime, assetMap_AroundTheBoard.pSample_en_US_ATB_FreeParking);
                        break;
                    case 8:
                        //Water Works
                        pSprite_BigBoard.QueuePlaySound(fTime, assetMap_AroundTheBoard.pSample_en_US_ATB_WaterWorks);
                        break;

                    case 9:
                        //Going to jail
                        pSprite_BigBoard.QueuePlaySound(fTime, assetMap_AroundTheBoard.pSample_en_US_ATB_GoToJail2);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Fetches the space's prize list and computes lCurrentSpotWinAmount, then adds it to
        /// lTotalWinAmount. Entries are [value, code]. With two or more entries, a first entry with
        /// code -2 is a multiplier and the second entry wins; otherwise the first entry wins. A
        /// single entry wins alone, and an empty list returns before anything is computed.
        /// </summary>
        private void SetupCurrentSpotPrizesAndWinAmount(int iMyBoardSpot, int iMyBoardSpotType)
        {
            PhantomArrayList<int[]> pList = mathModelEpic.GetPickListFromBoardLocation(iMyBoardSpot);

            //Coded this here instead of mathmodel in case we need to change it for some reason.
            long lTotalWonAmount = 0;
            int iMulitplier = 1;
            int i = 0;
            bool bUsedMult = false;
            // A pending move target is cleared for a normal landing but kept when this runs for
            // the pass-Go award mid-move.
            if (!bPassedGo)
            {
                iSpecialMoveToBoardSpot = -1;
            }

            // The current and saved lists are refilled only when there are two or more entries.
            if (pList.Size() > 1)
            {
                int[] iPrize1 = pList.At(0);
                int[] iPrize2 = pList.At(1);

                pList_SavedSpotPrizes.Clear();
                pList_CurrentSpotPrizes.Clear();

                for (i = 0; i < pList.Size(); i++)
                {
                    pList_CurrentSpotPrizes.Add(pList.At(i));
                    pList_SavedSpotPrizes.Add(pList.At(i));
                }

                // Example: entries {3,-2},{50,0} give multiplier 3 and winning entry {50,0}.
                if (iPrize1[1] == -2)
                {
                    iMulitplier = iPrize1[0];
                    iWinningPrizeArray = iPrize2;
                    bUsedMult = true;
                }
                else
                {
                    iMulitplier = 1;
                    iWinningPrizeArray = iPrize1;
                }
            }
            else if (pList.Size() > 0)
            {
                iMulitplier = 1;
                iWinningPrizeArray = pList.At(0);
            }
            else
            {
                return;
            }

            // Code -1 pays every entry. Credit codes 0, -1 and -3 are summed, each -3 also adds a
            // roll, and the first -2 multiplies unless the leading entry was already used as the
            // multiplier. Example: {2,-2},{0,-1},{20,0},{5,-3} gives winning entry {0,-1},
            // multiplier 2, a sum of 25 and one extra roll.
            if (iWinningPrizeArray[1] == -1)
            {
                for (i = 0; i < pList_CurrentSpotPrizes.Size(); i++)
                {
                    int[] prize = pList_CurrentSpotPrizes.At(i);
                    if (prize[1] == -2 && !bUsedMult)
                    {
                        iMulitplier *= prize[0];
                        bUsedMult = true;
                    }
                    else if (prize[1] == -3)
                    {
                        iRollsRemaining++;
                        lTotalWonAmount += prize[0];
                    }
                    else if (prize[1] == 0)
                    {
                        lTotalWonAmount += prize[0];
                    }
                    else if (prize[1] == -1)
                    {
                        lTotalWonAmount += prize[0];
                    }
                }
            }
            else if (iWinningPrizeArray[1] == -4)
            {
                // Code -4 pays no credits and sets a move target. Value 1 targets spot 39. Value 2
                // targets the next location of type -3, and 0 the next of type -8 or -6; both
                // searches start at the following space and wrap past 39 once.
                if (iWinningPrizeArray[0] == 1)
                {
                    //Go to any property
                    iSpecialMoveToBoardSpot = 39;
                }
                else if (iWinningPrizeArray[0] == 2)
                {
                    //Go to any railroad
                    for (i = iMyBoardSpot + 1; i < iBoardMaxSpot * 2; i++)
                    {
                        if (mathModelEpic.GetLocationTypeFromBoardLocation(i % iBoardMaxSpot) == -3)
                        {
                            iSpecialMoveToBoardSpot = i % iBoardMaxSpot;
                            break;
                        }
                    }
                }
                else if (iWinningPrizeArray[0] == 0)
                {
                    //Go to any utility
                    for (i = iMyBoardSpot + 1; i < iBoardMaxSpot * 2; i++)
                    {
                        if (mathModelEpic.GetLocationTypeFromBoardLocation(i % iBoardMaxSpot) == -8 ||
                            mathModelEpic.GetLocationTypeFromBoardLocation(i % iBoardMaxSpot) == -6)
                        {
                            iSpecialMoveToBoardSpot = i % iBoardMaxSpot;
                            break;
                        }
                    }
                }
            }
            else if (iWinningPrizeArray[1] == -3)
            {
                //Give a roll
                iRollsRemaining++;

                lTotalWonAmount += iWinningPrizeArray[0];
            }
            else if (iWinningPrizeArray[1] == -5)
            {
                lTotalWonAmount += iWinningPrizeArray[0];
            }
            else if (iWinningPrizeArray[1] == -6)
            {
                //Nothing to add
            }
            else if (iWinningPrizeArray[1] == 0)
            {
                lTotalWonAmount += iWinningPrizeArray[0];
            }

            // Example: multiplier 3, sum 50, bet 10 and game multiplier 2 give 3 * 50 * 10 * 2 =
            // 3000 added to the round total. A -4 or -6 winning entry leaves the sum at 0, so the
            // space pays nothing.
            lCurrentSpotWinAmount = iMulitplier * lTotalWonAmount * m_iBetPerLine * iTotalMultiplier;
            lTotalWinAmount += lCurrentSpotWinAmount;
        }

        /// <summary>
        /// Snapshots the current space and its prizes for ReturnCurrentWins. The lists receive the
        /// same int[] entry arrays, while the winning entry is copied element by element.
        /// </summary>
        private void DuplicateCurrentWins()
        {
            int i = 0;

            iBoardSpotDupes = iBoardSpot;
            iBoardSpotTypeDupes = iBoardSpotType;

            pList_CurrentSpotPrizesDupes.Clear();
            pList_SavedSpotPrizesDupes.Clear();

            for (i = 0; i < pList_CurrentSpotPrizes.Size(); i++)
            {
                pList_CurrentSpotPrizesDupes.Add(pList_CurrentSpotPrizes.At(i));
            }

            for (i = 0; i < pList_SavedSpotPrizes.Size(); i++)
            {
                pList_SavedSpotPrizesDupes.Add(pList_SavedSpotPrizes.At(i));
            }

            // Requires iWinningPrizeArray to be non-null; CheatPurgePreviousPrizes sets it to
            // null.
            iWinningPrizeArrayDupes = new int[iWinningPrizeArray.Length];
            for (i = 0; i < iWinningPrizeArray.Length; i++)
            {
                iWinningPrizeArrayDupes[i] = iWinningPrizeArray[i];
            }

            lCurrentSpotWinAmountDupes = lCurrentSpotWinAmount;
        }

        /// <summary>
        /// Restores the snapshot taken by DuplicateCurrentWins; lTotalWinAmount, iRollsRemaining
        /// and the move target are left unchanged.
        /// </summary>
        private void ReturnCurrentWins()
        {
            int i = 0;

            iBoardSpot = iBoardSpotDupes;
            iBoardSpotType = iBoardSpotTypeDupes;

            pList_CurrentSpotPrizes.Clear();
            pList_SavedSpotPrizes.Clear();

            for (i = 0; i < pList_CurrentSpotPrizesDupes.Size(); i++)
            {
                pList_CurrentSpotPrizes.Add(pList_CurrentSpotPrizesDupes.At(i));
            }

            for (i = 0; i < pList_SavedSpotPrizesDupes.Size(); i++)
            {
                pList_SavedSpotPrizes.Add(pList_SavedSpotPrizesDupes.At(i));
            }

            iWinningPrizeArray = new int[iWinningPrizeArrayDupes.Length];
            for (i = 0; i < iWinningPrizeArray.Length; i++)
            {
                iWinningPrizeArray[i] = iWinningPrizeArrayDupes[i];
            }

            lCurrentSpotWinAmount = lCurrentSpotWinAmountDupes;
        }

        /// <summary>
        /// Properties always count as programmed; special spaces count when their absolute type is
        /// 0 through 9.
        /// </summary>
        private bool BoardSpotIsProgrammed()
        {
            if (iBoardSpotType > 0)
            {
                return PropertySpotIsProgrammed();
            }
            else
            {
                return SpecialSpotIsProgrammed();
            }
        }

        private bool SpecialSpotIsProgrammed()
        {
            switch (UnityEngine.Mathf.Abs(iBoardSpotType))
            {
                case 0: //Go Special Award
                case 1: //CC Pickem
                case 2: //Tax Refund Special Award
                case 3: //Railroads Pickem
                case 4: //Chance Pickem
                case 5: //Visit Jail Special Award
                case 6: //Electric Company
                case 7: //Free Parking Special Award
                case 8: //WW Pickem
                case 9: //Go To Jail
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Returns true for every property type.
        /// </summary>
        private bool PropertySpotIsProgrammed()
        {
            int iPPSpot = UnityEngine.Mathf.Abs(iBoardSpotType);
            return true;
        }

        /// <summary>
        /// Stops the board music, plays its ending and makes the bonus timer wait for the ending's
        /// length, so state 7 runs after it finishes.
        /// </summary>
        private void TransitionOutOfAroundTheBoard()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            if (!bInstaSpinsEnabled)
            {
                assetMap_AroundTheBoard.pSample_EM_AroundTheBoardMusic.Stop();
                assetMap_AroundTheBoard.pSample_EM_AroundTheBoardMusicEnd.Play();

                pSprite_BonusTimer.QueueDummyAction(fTime, assetMap_AroundTheBoard.pSample_EM_AroundTheBoardMusicEnd.GetSampleLength());
            }
        }

        /// <summary>
        /// Builds the round's sprites and the four pick game button palettes; the palettes are
        /// filled whatever the insta setting. Button event IDs start at 0 within each palette, and
        /// their rectangles come from consecutive coordinate entries. There are 4 railroad, 3
        /// waterworks, 3 chance/community chest (shared) and 5 property buttons.
        /// </summary>
        private void InitAroundTheBoardSprites()
        {
            int i = 0;

            if (!bInstaSpinsEnabled)
            {
                pSprite_BigBoard.CreateFromPhantomTexture(assetMap_AroundTheBoard.pTexture_Board);
                pSprite_BigBoard.SetMidPosition(pPoint_WorldMid);
                // The board starts at zero scale; the opening queued in AllAroundTheBoardLoaded
                // grows it to full size.
                pSprite_BigBoard.SetScale(0.0f);

                pSprite_MrMonopoly.CreateFromTileMap(assetMap_AroundTheBoard.pTilemap_MrMonopolyBoardAnims);
                pSprite_MrMonopoly.SetMidPosition(assetMap_Base.coords_EpicMonopoly.GetMidPoint(114));
                pSprite_MrMonopoly.SetFadeLevel(0.0f);

                pSprite_SpinTime.CreateFromPhantomTexture(assetMap_AroundTheBoard.pTexture_TapToRoll);
                pSprite_SpinTime.SetMidPosition(assetMap_Base.coords_EpicMonopoly.GetMidPoint(126));
                pSprite_SpinTime.SetFadeLevel(0.0f);

                pSprite_RollsRemainingTexture.CreateFromPhantomTexture(assetMap_AroundTheBoard.pTexture_RollsRemaining);
                pSprite_RollsRemainingTexture.SetMidPosition(assetMap_Base.coords_EpicMonopoly.GetMidPoint(127));
                pSprite_RollsRemainingTexture.SetFadeLevel(0.0f);

                // Placeholder text; the render loop replaces it every frame with iRollsRemaining.
                pSprite_RollsRemainingFont.CreateFromText("10", assetMap_Base.pFont_RollsRemaining);
                pSprite_RollsRemainingFont.SetMidPosition(assetMap_Base.coords_EpicMonopoly.GetMidPoint(128));
                pSprite_RollsRemainingFont.SetFadeLevel(0.0f);

                pSprite_OpeningVideo.CreateFromMovieClip("BoardBonusTransIn.ogv", 0, 25.0f, 2048, 1152);
                pSprite_OpeningVideo.SetMidPosition(pPoint_WorldMid);
                pSprite_OpeningVideo.SetFadeLevel(0.0f);

                // Uses the black box's texture, so SendBlackBox must be called before this.
                pSprite_FullScreenBlackBox.CreateFromPhantomTexture(pSprite_BlackBox.GetPhantomTexture());
                pSprite_FullScreenBlackBox.SetDesiredDimensions(1.0f, 1.0f);
                pSprite_FullScreenBlackBox.SetMidPosition(pPoint_WorldMid);
                pSprite_FullScreenBlackBox.SetColor(new PhantomColor(0, 0, 0, 1));
                pSprite_FullScreenBlackBox.SetVisible(false);

                for (i = 0; i < pSprites_DiceBacks.Length; i++)
                {
                    pSprites_DiceBacks[i] = new PhantomSprite();
                    pSprites_DiceBacks[i].CreateFromParticleSystem(assetMap_AroundTheBoard.pParts_DiceHold[i]);
                    pSprites_DiceBacks[i].SetMidPosition(pPoint_WorldMid);
                }

                pSprite_GoToJailBarsClose.CreateFromAnimatingTileMap(assetMap_AroundTheBoard.aeComp_GoToJail.Clone());
                pSprite_GoToJailBarsClose.SetMidPosition(pPoint_WorldMid);
                pSprite_GoToJailBarsClose.SetFadeLevel(0.0f);
            }

            HydraPhantomButton hButton = null;
            //RR Buttons
            for (i = 0; i < 4; i++)
            {
                hButton = new HydraPhantomButton(assetMap_Base.coords_EpicMonopoly.GetRect(134 + i), assetMap_Base.coords_EpicMonopoly.GetMidPoint(134 + i), null, null, null, null);
                hButton.SetEnabled(true);
                hButton.SetEventID(i);
                pPalette_RRPickemButtons.AddButton(hButton, false);
            }
            //WW Buttons
            for (i = 0; i < 3; i++)
            {
                hButton = new HydraPhantomButton(assetMap_Base.coords_EpicMonopoly.GetRect(148 + i), assetMap_Base.coords_EpicMonopoly.GetMidPoint(148 + i), null, null, null, null);
                hButton.SetEnabled(true);
                hButton.SetEventID(i);
                pPalette_WWPickemButtons.AddButton(hButton, false);
            }
            //CC Buttons
            for (i = 0; i < 3; i++)
            {
                hButton = new HydraPhantomButton(assetMap_Base.coords_EpicMonopoly.GetRect(155 + i), assetMap_Base.coords_EpicMonopoly.GetMidPoint(155 + i), null, null, null, null);
                hButton.SetEnabled(true);
                hButton.SetEventID(i);
                pPalette_CCPickemButtons.AddButton(hButton, false);
            }

            //PP Buttons
            for (i = 0; i < 5; i++)
            {
                hButton = new HydraPhantomButton(assetMap_Base.coords_EpicMonopoly.GetRect(140 + i), assetMap_Base.coords_EpicMonopoly.GetMidPoint(140 + i), null, null, null, null);
                hButton.SetEnabled(true);
                hButton.SetEventID(i);
                pPalette_PPButtons.AddButton(hButton, false);
            }

            if (!bInstaSpinsEnabled)
            {
                pSprite_SpecialAwardComp.CreateFromAnimatingTileMap(assetMap_AroundTheBoard.aeComp_SpecialAward);
                pSprite_SpecialAwardComp.SetMidPosition(pPoint_WorldMid);

                pSprite_CreditsCountFont.CreateFromText("", assetMap_Base.pFont_RRGold);
                pSprite_CreditsCountFont.SetDrawWithinWidth(assetMap_Base.coords_EpicMonopoly.GetRect(111).w);
                pSprite_CreditsCountFont.SetScale(0.75f);
                ((AnimatingAEComposition)pSprite_SpecialAwardComp.GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(2, pSprite_CreditsCountFont);

                pSprite_FreeParkingCreditsPlusRoll.CreateFromPhantomTexture(assetMap_AroundTheBoard.pTexture_SpecialAwardFreeParkingExtraRoll);
                pSprite_FreeParkingCredits.CreateFromPhantomTexture(assetMap_AroundTheBoard.pTexture_SpecialAwardFreeParking);
                pSprite_JustVisiting.CreateFromPhantomTexture(assetMap_AroundTheBoard.pTexture_SpecialAwardJustVisiting);
                pSprite_TaxRefund.CreateFromPhantomTexture(assetMap_AroundTheBoard.pTexture_SpecialAwardTaxRefund);
                pSprite_Go.CreateFromPhantomTexture(assetMap_AroundTheBoard.pTexture_SpecialAwardGo);

                pSprite_ElectricCompanyIntro.CreateFromAnimatingTileMap(assetMap_AroundTheBoard.aeComp_ElectricIntro.Clone());
                pSprite_ElectricCompanyIntro.SetMidPosition(pPoint_WorldMid);
                pSprite_ElectricCompanyEnd.CreateFromAnimatingTileMap(assetMap_AroundTheBoard.aeComp_ElectricEnd.Clone());
                pSprite_ElectricCompanyEnd.SetMidPosition(pPoint_WorldMid);
                pSprite_WheelAnimIntro.CreateFromAnimatingTileMap(assetMap_AroundTheBoard.pAnimTilemap_ElectricWheel.Clone());
                pSprite_DogRunIntro.CreateFromAnimatingTileMap(assetMap_AroundTheBoard.pAnimTilemap_ElectricDoggy.Clone());
                pSprite_DogFlipIntro.CreateFromTileMap(assetMap_AroundTheBoard.pTilemap_ElectricDoggyFlip);
                pSprite_LightBulbIntro.CreateFromPhantomTexture(assetMap_AroundTheBoard.pTexture_LightBulbGlow);
                pSprite_LightBulbIntro.SetAdditive(true);

                pSprite_WheelAnimEnd.CreateFromAnimatingTileMap(assetMap_AroundTheBoard.pAnimTilemap_ElectricWheel.Clone());
                pSprite_DogRunEnd.CreateFromAnimatingTileMap(assetMap_AroundTheBoard.pAnimTilemap_ElectricDoggy.Clone());
                pSprite_DogFlipEnd.CreateFromTileMap(assetMap_AroundTheBoard.pTilemap_ElectricDoggyFlip);
                pSprite_LightBulbEnd.CreateFromPhantomTexture(assetMap_AroundTheBoard.pTexture_LightBulbGlow);
                pSprite_LightBulbEnd.SetAdditive(true);

                pSprite_ElectricFont.CreateFromText("0", assetMap_Base.pFont_PropertyGold);
                pSprite_ElectricFont.SetScale(0.9f);
                pSprite_ElectricFont.SetMidPosition(assetMap_Base.coords_EpicMonopoly.GetMidPoint(154));
                pSprite_ElectricFont.SetDrawWithinWidth(assetMap_Base.coords_EpicMonopoly.GetRect(154).w);
                pSprite_ElectricBG.CreateFromPhantomTexture(assetMap_AroundTheBoard.pTexture_ElectricBG);
                pSprite_ElectricBG.SetMidPosition(assetMap_Base.coords_EpicMonopoly.GetMidPoint(153));
                pSprite_ElectricBG.SetFadeLevel(0.0f);

                ((AnimatingAEComposition)pSprite_ElectricCompanyIntro.GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(0, pSprite_WheelAnimIntro);
                ((AnimatingAEComposition)pSprite_ElectricCompanyIntro.GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(1, pSprite_DogRunIntro);
                ((AnimatingAEComposition)pSprite_ElectricCompanyIntro.GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(3, pSprite_LightBulbIntro);

                ((AnimatingAEComposition)pSprite_ElectricCompanyEnd.GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(0, pSprite_WheelAnimEnd);
                ((AnimatingAEComposition)pSprite_ElectricCompanyEnd.GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(1, pSprite_DogFlipEnd);
                ((AnimatingAEComposition)pSprite_ElectricCompanyEnd.GetAnimatingTileMap()).ReplaceLayerWithPhantomSprite(3, pSprite_LightBulbEnd);

                for (i = 0; i < pSprites_LeftDice.Length; i++)
                {
                    pSprites_LeftDice[i] = new PhantomSprite();
                    pSprites_LeftDice[i].CreateFromParticleSystem(assetMap_AroundTheBoard.pParts_LeftDiceRolls[i]);
                    pSprites_LeftDice[i].SetMidPosition(pPoint_WorldMid);
                    pSprites_RightDice[i] = new PhantomSprite();
                    pSprites_RightDice[i].CreateFromParticleSystem(assetMap_AroundTheBoard.pParts_RightDiceRolls[i]);
                    pSprites_RightDice[i].SetMidPosition(pPoint_WorldMid);
                }

                for (i = 0; i < pSprites_SpaceHighlights.Length; i++)
                {
                    pSprites_SpaceHighlights[i] = new PhantomSprite();
                    // Indices 0 and 10 are the corner spaces of a side and get the square border;
                    // 1 through 9 get the rectangle.
                    if (i != 0 && i != 10)
                    {
                        pSprites_SpaceHighlights[i].CreateFromPhantomTexture(assetMap_AroundTheBoard.pTexture_RectangleBorder);
                    }
                    else
                    {
                        pSprites_SpaceHighlights[i].CreateFromPhantomTexture(assetMap_AroundTheBoard.pTexture_SquareBorder);
                    }
                    // Placed at rotation 0. GetCoordsForSpotOnBoard subtracts rotation * 10, so
                    // highlight i always marks the i-th space of the visible side.
                    pSprites_SpaceHighlights[i].SetMidPosition(GetCoordsForSpotOnBoard(i, 0));
                    pSprites_SpaceHighlights[i].SetFadeLevel(0.0f);
                }
            }

        }

        public void ActivateRollCheating()
        {
            bCheatingRoll = true;
        }

        public void DisableRollCheating()
        {
            bCheatingRoll = false;
        }

        /// <summary>
        /// Each value must be 1..6, because SpinDice indexes the dice arrays by value - 1 and the
        /// voice lines by sum - 2.
        /// </summary>
        public void SubmitNextRoll(int iLeftDice, int iRightDice)
        {
            iCheatedRoll = new int[2] { iLeftDice, iRightDice };
        }

        /// <summary>
        /// This is called when the ATB namespace has had it's custom assets finish loading.
        /// It is required since title assets may not all be loaded already.
        /// </summary>
        public void AllAroundTheBoardLoaded()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();

            float fOpenningAnimLength = 4000.0f;

            // Resets state, position, rotation and the round total; the roll count comes
            // separately from SendNumSpins.
            iBoardState = 0;

            InitAroundTheBoardSprites();

            iBoardSpot = 0;
            iCurRotation = 0;

            lTotalWinAmount = 0;
            if (!bInstaSpinsEnabled)
            {
                assetMap_AroundTheBoard.pSample_EM_AroundTheBoardMusicIntro.Play();
                assetMap_AroundTheBoard.pSample_en_US_AroundTheBoard.Play();
                // The main music loop is queued to start when the intro clip ends.
                pSprite_BigBoard.QueuePlaySound(fTime + assetMap_AroundTheBoard.pSample_EM_AroundTheBoardMusicIntro.GetSampleLength(), assetMap_AroundTheBoard.pSample_EM_AroundTheBoardMusic, true);

                // Over 4000 ms the board spins four full turns while moving from the center to
                // coordinate entry 112 and scaling from 0 to 1.
                pSprite_BigBoard.QueueRotation(fTime, fOpenningAnimLength, 0.0f, 360.0f * 4.0f);
                pSprite_BigBoard.QueueMove(fTime, pPoint_WorldMid, assetMap_Base.coords_EpicMonopoly.GetMidPoint(112), fOpenningAnimLength);
                pSprite_BigBoard.QueueScale(fTime, 0.0f, 1.0f, fOpenningAnimLength);

                pSprite_OpeningVideo.QueueStartAnimation(fTime);
                pSprite_OpeningVideo.SetFadeLevel(1.0f);
                fTime += fOpenningAnimLength;
                pSprite_OpeningVideo.QueueStopAnimation(fTime);

                pSprite_FullScreenBlackBox.SetVisible(true);
                pSprite_FullScreenBlackBox.SetFadeLevel(1.0f);
                // After the opening, a full-screen black layer fades out over 500 ms. The bonus
                // timer's zero-length dummy at the end of that fade holds state 0 until then.
                pSprite_FullScreenBlackBox.QueueFade(fTime, 1.0f, 0.0f, 500.0f);
                fTime += 500.0f;
                pSprite_FullScreenBlackBox.QueueVisible(fTime, false);

                pSprite_BonusTimer.QueueDummyAction(fTime, 0);
            }

            bAroundTheBoardCanRender = true;
        }

        /// <summary>
        /// Walks the piece one space at a time from iOldSpot to iNewSpot. Each step queues a
        /// highlight fade, a 500 ms move and enough walk or run cycles to cover it. Reaching index
        /// 10 of the visible side rotates the board a quarter turn, and stepping onto Go mid-move
        /// pays the Go award. It ends by setting state 3 and queuing a bonus timer wait until the
        /// last step, and in insta mode only position, rotation and pass-Go logic run.
        /// </summary>
        private void MoveMrMonopolyFromSpotToSpot(int iOldSpot, int iNewSpot, bool bUseRun, float fStartTime)
        {
            float fTime = fStartTime;
            float fMoveTime = 500;
            float fTimeLastAnimEnds = 0;
            int iOldSpotInt = iOldSpot;
            int iOldSpotIntBeforePrev = iOldSpotInt;
            int iRotationAtPreloopStart = iCurRotation;
            bool bDoneLooping = false;
            bool bHappenedRotate = false;

            // Cleared for each move and set below only if this move crosses Go.
            bPassedGo = false;

            if (!bInstaSpinsEnabled)
            {
                if (bUseRun)
                {
                    fTimeLastAnimEnds = fTime + PlayMrMonopolyAnim(1, fTime);
                }
                else
                {
                    fTimeLastAnimEnds = fTime + PlayMrMonopolyAnim(0, fTime);
                }
            }


            while (!bDoneLooping)
            {
                iOldSpotInt = iOldSpot;
                iRotationAtPreloopStart = iCurRotation;
                if (!bInstaSpinsEnabled)
                {
                    pSprites_SpaceHighlights[iOldSpot - iCurRotation * 10].QueueFadeFromCurrent(fTime, 0.0f, 125.0f);
                }

                iOldSpot++;
                // Positions above 40 wrap to 1; stepping onto 40 is normally handled by the
                // rotation check below, which subtracts 40.
                if (iOldSpot > iBoardMaxSpot)
                {
                    iOldSpot = 1;
                }
                // Example: at rotation 3, stepping from 39 to 40 gives 40 - 30 = 10, so the board
                // turns, iCurRotation wraps from 4 to 0 and iOldSpot becomes 0 (Go). At rotation
                // 0, stepping from 9 to 10 turns to rotation 1, and the piece shows at highlight
                // index 0.
                if (iOldSpot - iCurRotation * 10 == 10)
                {
                    fTime = RotateBoard(iCurRotation, fTime);
                    iCurRotation++;
                    if (iCurRotation >= 4)
                    {
                        iCurRotation -= 4;
                        iOldSpot -= 40;
                    }
                    bHappenedRotate = true;
                }
                if (!bInstaSpinsEnabled)
                {
                    fTimeLastAnimEnds = UpdateTimeLastAnimEnds(fTime, fTimeLastAnimEnds, bUseRun);
                    pSprites_SpaceHighlights[iOldSpot - iCurRotation * 10].QueueFade(fTime, 0.0f, 1.0f, 125.0f);

                    //We need this check since rotations are not done instantly, this compensates for Mr. monopoly losing his interpolated position by walking to 
                    //where the bottom left would be.
                    if (bHappenedRotate)
                    {
                        pSprite_MrMonopoly.QueueMove(fTime - fMoveTime, GetCoordsForSpotOnBoard(iOldSpotInt, iRotationAtPreloopStart), GetCoordsForSpotOnBoard(iOldSpot, iCurRotation), fMoveTime);
                    }
                    else
                    {
                        pSprite_MrMonopoly.QueueMove(fTime, GetCoordsForSpotOnBoard(iOldSpotInt, iRotationAtPreloopStart), GetCoordsForSpotOnBoard(iOldSpot, iCurRotation), fMoveTime);

                    }
                    fTime += fMoveTime;
                }
                // Pass-Go fires when a step reaches 0 that is not the destination and the move did
                // not start at 0; landing exactly on Go is paid as a normal space in state 3. The
                // award overwrites the current prize data, and the rest of the walk is pushed back
                // 5000 ms for its animation.
                if (iOldSpot == 0 && iNewSpot != iOldSpot && iOldSpotIntBeforePrev != iOldSpot)
                {
                    bPassedGo = true;
                    SetupCurrentSpotPrizesAndWinAmount(0, mathModelEpic.GetLocationTypeFromBoardLocation(0));
                    InitSpecialAward(0, fTime);
                    fTime += 5000.0f;
                }
                if (!bInstaSpinsEnabled)
                {
                    fTimeLastAnimEnds = UpdateTimeLastAnimEnds(fTime, fTimeLastAnimEnds, bUseRun);
                }
                if (iNewSpot == iOldSpot)
                {
                    bDoneLooping = true;
                }
            }

            if (!bInstaSpinsEnabled)
            {
                pSprite_RollsRemainingFont.QueueFade(fTime, 1.0f, 0.0f, 500.0f);
                pSprite_RollsRemainingTexture.QueueFade(fTime, 1.0f, 0.0f, 500.0f);
            }

            iBoardState = 3;//Begin Special Award or Picks
            if (!bInstaSpinsEnabled)
            {
                pSprite_BonusTimer.QueueDummyAction(fTime, 0);
            }
        }

        /// <summary>
        /// Queues walk cycles (750 ms) or run cycles (1250 ms) back to back from the end of the
        /// last one until they reach fTime, then returns the new end time. Example: last end 750
        /// and fTime 2000 while walking queues cycles at 750 and 1500 and returns 2250.
        /// </summary>
        private float UpdateTimeLastAnimEnds(float fTime, float fTimeLastAnimEnds, bool bUseRun)
        {
            while (fTime > fTimeLastAnimEnds)
            {
                if (bUseRun)
                {
                    fTimeLastAnimEnds += PlayMrMonopolyAnim(1, fTimeLastAnimEnds);
                }
                else
                {
                    fTimeLastAnimEnds += PlayMrMonopolyAnim(0, fTimeLastAnimEnds);
                }
            }
            return fTimeLastAnimEnds;
        }

        /// <summary>
        /// Returns the screen point for a spot on the visible side. Spot minus rotation * 10 must
        /// be 0..10, which maps to coordinate entries 114 through 124; anything else returns (0,
        /// 0). Example: spot 23 at rotation 2 is index 3, entry 117.
        /// </summary>
        private PhantomPoint GetCoordsForSpotOnBoard(int iBoardSpot, int iRotation)
        {
            switch (iBoardSpot - iRotation * 10)
            {
                case 0:
                    return assetMap_Base.coords_EpicMonopoly.GetMidPoint(114);
                case 1:
                    return assetMap_Base.coords_EpicMonopoly.GetMidPoint(115);
                case 2:
                    return assetMap_Base.coords_EpicMonopoly.GetMidPoint(116);
                case 3:
                    return assetMap_Base.coords_EpicMonopoly.GetMidPoint(117);
                case 4:
                    return assetMap_Base.coords_EpicMonopoly.GetMidPoint(118);
                case 5:
                    return assetMap_Base.coords_EpicMonopoly.GetMidPoint(119);
                case 6:
                    return assetMap_Base.coords_EpicMonopoly.GetMidPoint(120);
                case 7:
                    return assetMap_Base.coords_EpicMonopoly.GetMidPoint(121);
                case 8:
                    return assetMap_Base.coords_EpicMonopoly.GetMidPoint(122);
                case 9:
                    return assetMap_Base.coords_EpicMonopoly.GetMidPoint(123);
                case 10:
                    return assetMap_Base.coords_EpicMonopoly.GetMidPoint(124);
                default:
                    return new PhantomPoint(0, 0);
            }
        }

        /// <summary>
        /// Dice sums 2 to 12 map to rows 0 to 10, and a random clip is chosen from the row.
        /// </summary>
        private PhantomSample GetVOForDiceRoll(int iRoll)
        {
            return assetMap_AroundTheBoard.pSamples_DiceRolls[iRoll - 2][UnityEngine.Random.Range(0, assetMap_AroundTheBoard.pSamples_DiceRolls[iRoll - 2].Length)];
        }

        /// <summary>
        /// Queues a tile range at rate 16 and returns the length in ms used to chain cycles.
        /// Durations: 2 idle 125, 0 walk 750, 1 run 1250, 3 812.5 (65 / 8 * 100), 4 3375 (54 / 16 *
        /// 1000). Unknown IDs and insta mode return 0.
        /// </summary>
        private float PlayMrMonopolyAnim(int iAnimID, float fStartTime)
        {
            if (!bInstaSpinsEnabled)
            {
                switch (iAnimID)
                {
                    case 2:
                        pSprite_MrMonopoly.QueueTileMapAnimation(fStartTime, 32, 33, 16.0f);
                        return 125;
                    case 0: //Walk
                        pSprite_MrMonopoly.QueueTileMapAnimation(fStartTime, 0, 11, 16.0f);
                        return 750f;
                    case 1: //Run
                        pSprite_MrMonopoly.QueueTileMapAnimation(fStartTime, 12, 31, 16.0f);
                        return 1250f;
                    case 3: //Derps
                        pSprite_MrMonopoly.QueueTileMapAnimation(fStartTime, 34, 46, 16.0f);
                        return 65f / 8.0f * 100f;
                    case 4: //Get Out of Jail Free
                        pSprite_MrMonopoly.QueueTileMapAnimation(fStartTime, 47, 100, 16.0f);
                        return 54f / 16.0f * 1000.0f;
                    default:
                        break;
                }
            }
            return 0;
        }

        /// <summary>
        /// Clears queued board and piece actions, sets the board to 270 degrees and places the
        /// piece at entry 114. That angle is where RotateBoard leaves the board after its first
        /// turn. Spot 10 at rotation 1 maps to index 0, which is entry 114, so the stored position
        /// matches the display.
        /// </summary>
        private void GoToJail()
        {
            if (!bInstaSpinsEnabled)
            {
                pSprite_BigBoard.ClearActionsQueue();
                pSprite_BigBoard.SetRotation(270.0f);
                pSprite_BigBoard.Update();

                pSprite_MrMonopoly.ClearActionsQueue();
                pSprite_MrMonopoly.SetMidPosition(assetMap_Base.coords_EpicMonopoly.GetMidPoint(114));
                pSprite_MrMonopoly.Update();
            }

            iCurRotation = 1;
            iBoardSpot = 10;
        }

        /// <summary>
        /// Queues one quarter turn. The black box fades out, the board shrinks to half while moving
        /// to entry 113, and it rotates from rotation * -90 + 360 to the next quarter over 2000 ms.
        /// The piece hides and is snapped to index 0, then the board grows back and returns, and
        /// the box and piece fade in. Example: rotation 0 turns 360 to 270, and rotation 3 turns 90
        /// to 0. Returns the start time plus 2050, or plus 50 in insta mode.
        /// </summary>
        private float RotateBoard(int iRotation, float fStartTime)
        {
            float fTime = fStartTime;

            if (!bInstaSpinsEnabled)
            {
                pSprite_BlackBox.QueueFade(fTime, 0.35f, 0.0f, 250.0f);
                pSprite_BigBoard.QueueScale(fTime, 1.0f, 0.5f, 1000.0f);
                // Both moves read the board's position when the turn is queued, so it returns to
                // where it stood at that moment.
                pSprite_BigBoard.QueueMove(fTime, pSprite_BigBoard.GetMidPosition(), assetMap_Base.coords_EpicMonopoly.GetMidPoint(113), 1000.0f);
                pSprite_BigBoard.QueueRotation(fTime, 2000.0f, (iRotation * -90) + 360.0f, ((iRotation + 1) * -90) + 360.0f);

                pSprite_MrMonopoly.QueueFade(fTime, 1.0f, 0.0f, 250.0f);
                pSprite_MrMonopoly.QueueScale(fTime, 1.0f, 0.0f, 250.0f);
                fTime += 1000;

                pSprite_MrMonopoly.QueueMove(fTime, GetCoordsForSpotOnBoard(10, 0), GetCoordsForSpotOnBoard(0, 0), 0.0f);
                pSprite_BigBoard.QueueScale(fTime, 0.5f, 1f, 1000.0f);
                pSprite_BigBoard.QueueMove(fTime, assetMap_Base.coords_EpicMonopoly.GetMidPoint(113), pSprite_BigBoard.GetMidPosition(), 1000.0f);
                fTime += 1000;

                pSprite_BlackBox.QueueFade(fTime, 0.0f, 0.35f, 250.0f);

                pSprite_MrMonopoly.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
                pSprite_MrMonopoly.QueueScale(fTime, 0.0f, 1.0f, 250.0f);
            }

            fTime += 50;
            return fTime;

        }

        private float SpinDice(int iLeftSpin, int iRightSpin, float fStartTime)
        {
            int i = 0;

            float fTime = 2500.0f;

            if (!bInstaSpinsEnabled)
            {
                for (i = 0; i < pSprites_DiceBacks.Length; i++)
                {
                    pSprites_DiceBacks[i].QueueStopAnimation(fStartTime);
                    pSprites_DiceBacks[i].QueueKillParticles(fStartTime);
                }

                for (i = 0; i < pSprites_LeftDice.Length; i++)
                {
                    pSprites_LeftDice[i].QueueStopAnimation(fStartTime);
                    pSprites_LeftDice[i].QueueKillParticles(fStartTime);
                    pSprites_RightDice[i].QueueStopAnimation(fStartTime);
                    pSprites_RightDice[i].QueueKillParticles(fStartTime);
                }

                pSprites_LeftDice[iLeftSpin - 1].QueueStartAnimation(fStartTime);
                pSprites_RightDice[iRightSpin - 1].QueueStartAnimation(fStartTime);

                pSprites_DiceBacks[0].QueuePlaySound(fStartTime + 1000.0f, GetVOForDiceRoll(iLeftSpin + iRightSpin));

                pSprites_LeftDice[iLeftSpin - 1].QueueStopAnimation(fStartTime + fTime);
                pSprites_RightDice[iRightSpin - 1].QueueStopAnimation(fStartTime + fTime);
                pSprites_LeftDice[iLeftSpin - 1].QueueKillParticles(fStartTime + fTime);
                pSprites_RightDice[iRightSpin - 1].QueueKillParticles(fStartTime + fTime);
            }
            return (fStartTime + fTime);
        }

        /// <summary>
        /// Begins the first roll prompt: the voice line plays at +500 ms, and the piece, dice
        /// holder effects and tap-to-roll prompt appear.
        /// </summary>
        private void BringInDiceAndMrMonopoly()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            if (!bInstaSpinsEnabled)
            {
                pSprite_BonusTimer.QueuePlaySound(fTime + 500, assetMap_AroundTheBoard.pSample_en_US_ATB_PressButtonToRoll);

                pSprite_MrMonopoly.QueueFade(fTime, 0.0f, 1.0f, 250.0f);

                pSprites_DiceBacks[0].QueueStartAnimation(fTime);
                pSprites_DiceBacks[1].QueueStartAnimation(fTime);

                pSprite_SpinTime.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
            }
        }

        /// <summary>
        /// Chooses a keep-rolling line while more than one roll is left, and a last-roll line
        /// otherwise.
        /// </summary>
        private void PlayReadyForNextSpin()
        {
            float fTime = PhantomUtil.PhantomGetTimeMS();
            if (!bInstaSpinsEnabled)
            {
                if (iRollsRemaining > 1)
                {
                    pSprite_BonusTimer.QueuePlaySound(fTime + 500, assetMap_AroundTheBoard.pSamples_VOKeepRolling[UnityEngine.Random.Range(0, assetMap_AroundTheBoard.pSamples_VOKeepRolling.Length)]);
                }
                else
                {
                    pSprite_BonusTimer.QueuePlaySound(fTime + 500, assetMap_AroundTheBoard.pSamples_VOLastRoll[UnityEngine.Random.Range(0, assetMap_AroundTheBoard.pSamples_VOLastRoll.Length)]);
                }

                pSprite_SpinTime.QueueFade(fTime, 0.0f, 1.0f, 250.0f);
            }
        }

        /// <summary>
        /// Undoes the current space's payout. It removes the rolls its -3 entries added, clears the
        /// move target, subtracts its win from the round total and empties the prize data.
        /// </summary>
        private void CheatPurgePreviousPrizes()
        {
            int i = 0;
            if (iWinningPrizeArray[1] == -1)
            {
                for (i = 0; i < pList_CurrentSpotPrizes.Size(); i++)
                {
                    int[] prize = pList_CurrentSpotPrizes.At(i);
                    if (prize[1] == -3)
                    {
                        iRollsRemaining--;
                    }
                }
            }
            else if (iWinningPrizeArray[1] == -3)
            {
                iRollsRemaining--;
            }

            iSpecialMoveToBoardSpot = -1;
            lTotalWinAmount -= lCurrentSpotWinAmount;
            lCurrentSpotWinAmount = 0;
            iWinningPrizeArray = null;
            pList_SavedSpotPrizes.Clear();
            pList_CurrentSpotPrizes.Clear();
        }

        /// <summary>
        /// Redraws the current space's prizes when both lists are filled and equal in size. It
        /// purges the old payout, then calls InitBoardSpot, which fetches a list again and restarts
        /// the space's feature.
        /// </summary>
        public void CheatGetNewPrizeList(ButtonEvent e)
        {
            if (pList_CurrentSpotPrizes.Size() == pList_SavedSpotPrizes.Size() && pList_CurrentSpotPrizes.Size() > 0)
            {
                CheatPurgePreviousPrizes();
                InitBoardSpot();
            }
        }

        public void CheatShowCurrentPrizeList(ButtonEvent e)
        {

        }

        /// <summary>
        /// Joins the current prizes with commas for display, or returns a placeholder when there
        /// are none.
        /// </summary>
        public string GetCheatCurrentPrizeListString()
        {
            string str = string.Empty;
            int i = 0;
            if (pList_CurrentSpotPrizes.Size() > 0)
            {
                for (i = 0; i < pList_CurrentSpotPrizes.Size(); i++)
                {
                    str += GetCheatTextForPrize(pList_CurrentSpotPrizes.At(i));
                    if (i != pList_CurrentSpotPrizes.Size() - 1)
                    {
                        str += ", ";
                    }
                }
            }
            else
            {
                str = "ATB Prizes Display Here";
            }

            return str;
        }

        /// <summary>
        /// Text for one [value, code] entry: -2 gives the multiplier with "x", 0 gives credits with
        /// "c", -3 gives credits with "c+", -1 gives "ALL". A -4 entry gives "Board", "Util" or
        /// "Rail" by value, and other codes give empty text. Credit values are multiplied by
        /// iTotalMultiplier but not by the bet.
        /// </summary>
        private string GetCheatTextForPrize(int[] iPrizeValueArray)
        {
            int key = iPrizeValueArray[1];
            int value = iPrizeValueArray[0];
            if (key == -2)
            {
                return value + "x";
            }
            else if (key == 0)
            {
                return (value * iTotalMultiplier) + "c";
            }
            else if (key == -3)
            {
                return (value * iTotalMultiplier) + "c+";
            }
            else if (key == -1)
            {
                return "ALL";
            }
            else if (key == -4)
            {
                if (value == 1)
                {
                    return "Board";

                }
                else if (value == 0)
                {
                    return "Util";
                }
                else if (value == 2)
                {
                    return "Rail";
                }
            }
            return string.Empty;
        }

    }
}
