/*
 * Runs several VKWiReelSet objects as one five-reel slot game, and every spin, payout and render
 * loop skips sets whose GetIsActive is false. A spin starts in SetAllReelsToSpin.
 * UpdateSpinningReelsState waits until no active set is spinning, then SetSlotToPayout adds the
 * sets' winning lines into m_i64CreditsToPayout and picks the next game state.
 * UpdatePayingOutState and UpdateFreeSpinsPayingOutState count that amount into the meters over
 * time, at a pace set by PlayPayingOutSound from the size of the win. Screen positions, widths and
 * several hooks return neutral defaults that derived games override, and FireAction sends button
 * actions to betting, skill stop, paychart and payout handling.
 */
using UnityEngine;
using System;

using RENNOTIA.Foundation.Slot;


namespace RENNOTIA.Foundation.Slot.ValiantKnight
{
    /// <summary>
    /// Derived games supply the reel sets, m_iNumberOfReels, the text objects and the sample
    /// arrays. The message text arrays are indexed by reel-set index, so they need an entry for
    /// every active set.
    /// </summary>
    public abstract class VKHydraReelSlotGame : FiveReelSlotGame
    {
        //======================================
        // Constructors
        // (please note that many games will NOT HAVE CONSTRUCTORS -- derived classes that don't want to call their own
        // constructor will use these, so make SURE they contain ALL necessary initialization!)
        //======================================
        protected VKHydraReelSlotGame() { }
        //======================================
        // End Constructors
        //======================================


        //======================================
        // Protected and Public variables / Screen Elements
        //======================================
        protected int[] cheatReel = new int[2];
        /// <summary>
        /// Each reel set the game drives. A set's index in this list is the reel-set ID used by the
        /// *OnSet accessors, by cheatReel[0] and by the message text arrays. Start creates the list
        /// empty.
        /// </summary>
        protected PhantomArrayList<VKWiReelSet> pListReelSets;
        protected int[][][] iReelProbs = null;
        protected int[][] iSymbolPay = null;

        /// <summary>
        /// PlayPayingOutSound indexes both arrays by pay category minus one, 0 to 18, so entry k
        /// holds the sound for category k+1. Stingers are read only for categories above 3.
        /// </summary>
        protected PhantomSample[] bangSamples = new PhantomSample[19];
        protected PhantomSample[] stingerSamples = new PhantomSample[19];

        protected PhantomFont torvovanDashboardCreditsFont;
        protected PhantomFont winMeterFont;

        protected PhantomText creditsText;
        protected PhantomText betText;
        protected PhantomText winText;
        protected PhantomText freeSpinsRemainingText;
        /// <summary>
        /// Holds one entry per reel set. SetMessageText writes the same string into both arrays but
        /// gives the color only to the stroke copy.
        /// </summary>
        protected PhantomText[] torvovanMessageCenterText;
        protected PhantomText[] torvovanMessageStrokeText;

        /// <summary>
        /// RenderPaycharts indexes these pages by m_iCurrentPaychartIndex, and a null entry draws
        /// nothing for that page.
        /// </summary>
        protected PhantomArrayList<PhantomTexture> pListPaychartDrawables = new PhantomArrayList<PhantomTexture>();
        protected PhantomButton pButton_Paychart;

        /// <summary>
        /// Covers 0 to 1 on both axes. Every paychart page is drawn into this rect.
        /// </summary>
        protected PhantomRect paychartDrawRect = new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
        /// <summary>
        /// Credits added to the shown win in RenderCreditAndBetInformation. SetFreeSpinWinOffset
        /// sets it from the active sets' dummy paylines scaled by bet per line, and
        /// ClearFreeSpinWinOffset resets it to 0.
        /// </summary>
        protected long iFreeSpinWinOffset;

        /// <summary>
        /// When true, RenderCreditAndBetInformation also draws m_iNumberOfFreeSpins under its own
        /// transform.
        /// </summary>
        protected bool bShowFreeSpinsRemText;
        //======================================
        // End Protected / Public variables / Screen Elements
        //======================================


        //======================================
        // Protected and Public variables / Game State and Game Functioning variables
        //======================================
        protected float m_fFreeSpinsMusicFadeInTimer;
        /// <summary>
        /// The timer is stamped in PlayPayingOutSound. Once m_fFreeSpinsMusicFadeInDelay has
        /// passed, UpdateMusicFreeSpinsPayingOutState brings the free spin music back while this
        /// flag is set. AwardRemainingCredits clears the flag.
        /// </summary>
        protected bool m_bShouldDoFreeSpinMusicFadeIn;

        /// <summary>
        /// PlayPayingOutSound takes a snapshot here: the start time, the meter value at the start
        /// (the free spin total or credits) and the full win. The paying-out states aim the meter
        /// at start value plus elapsed fraction times win.
        /// </summary>
        protected float m_fCreditCounterStartTime;
        protected long m_iCreditCounterStartValue;
        protected long m_iCreditCounterWinValue;
        //======================================
        // End Protected / Public variables / Game State and Game Functioning variables
        //======================================


        //======================================
        // Protected and Public variables / Sound, Text, Loop, etc.
        //======================================
        protected TORVOVANSlotCounterLoop payoutMusic;
        //======================================
        // End Protected / Public variables / Sound, Text, Loop, etc.
        //======================================


        //======================================
        // Protected and Public variables / Components and Submodules (BigWinController, GamificationMeter, etc.)
        //======================================
        protected BigWinController pBigWinController;
        //======================================
        // End Protected / Public variables / Components and Submodules (BigWinController, GamificationMeter, etc.)
        //======================================


        //======================================
        // Protected and Public variables / Phantom Sprites
        //======================================
        protected PhantomSprite pSprFreeSpinMusicDummy;
        //======================================
        // End Protected / Public variables / Phantom Sprites
        //======================================


        //======================================
        // Setup / Update Methods
        //======================================
        public override void Start()
        {
            // Lets UpdatePayingOutState call CheckPayoutStatus once its pending credits reach
            // zero.
            m_bNeedToCheckPayoutStatus = true;
            currentWinningLines = new PhantomArrayList<WinningLineInfo>();

            m_iNumberOfReels = 0; // this should be initialized by derived games!

            // UpdateGameObjects and the render methods loop over this list without a null check,
            // so it is created here before any frame runs.
            pListReelSets = new PhantomArrayList<VKWiReelSet>();

            // CheatWindow is keyed by the runtime type name, so each derived game registers under
            // its own class name and not this base class.
            string className = this.GetType().Name;
            CheatWindow.Init(className);

            // Loading goes through InitCoroutineQueue: the queue is bound to this object, derived
            // games add their asset-bundle steps, and LoadAssets is added after them.
            // doneLoadingAssets is cleared before any of that.
            doneLoadingAssets = false;
            InitPreAssetVariables();
            InitCoroutineQueue.Init(this);
            AddInitAssetBundlesMethods();
            InitCoroutineQueue.Add(LoadAssets());
        }

        public override void InitPhantomSprites()
        {
            base.InitPhantomSprites();

            // This sprite is never drawn. Free spin music start and fade-out are queued on its
            // timeline, and UpdateGameObjects updates it every frame.
            pSprFreeSpinMusicDummy = new PhantomSprite();
        }

        public override void UpdateGameObjects()
        {
            // Updates every set, active or not, while most other loops in this class skip inactive
            // sets.
            for (int i = 0; i < pListReelSets.Size(); i++)
            {
                pListReelSets[i].Update();
            }

            if (pButton_Paychart != null)
            {
                pButton_Paychart.Update();
            }

            if (pSprFreeSpinMusicDummy != null)
            {
                pSprFreeSpinMusicDummy.Update();
            }
        }
        //======================================
        // End Setup / Update Methods
        //======================================


        //======================================
        // Render Methods
        //======================================
        public override void RenderSymbolsLayer()
        {
            // Renders every set's symbols whether or not GetIsActive is true.
            for (int i = 0; i < pListReelSets.Size(); i++)
            {
                pListReelSets[i].Render();
            }
        }

        // overridden here when we need game to draw the menu/payline buttons
        public override void RenderSlotCaseButtons()
        {
            // The paychart button is drawn after the base case buttons, so it sits on top of them.
            base.RenderSlotCaseButtons();

            if (pButton_Paychart != null)
            {
                pButton_Paychart.Draw();
            }
        }
        //======================================
        // End Render Methods
        //======================================
        
        
        //======================================
        // Game State and Game Functioning Methods
        //======================================
        public override void SetAllReelsToSpin()
        {
            // fire off spin started event BEFORE setting any variables or start/stop anything
            SlotEventDispatcher.Broadcast(new SlotEventSpinStarted(m_iPaylinesBetCount, m_iNumberOfPaylines, m_iBetPerLine, m_iMaxBetPerLine, GetTotalBetAmount(true), GetMaxBet(), m_bDoingFreeSpins || !PaidForSpin(), GetTotalFeatureBet(), m_iLinesPerBet));

            // The spin-started event goes out first, with a free flag that is true in free spins
            // or when the spin was not paid for.
            StartStoryboardMusic();

            // Only the first active set gets 2000 passed to SpinAllReels. Every later active set
            // uses the default call.
            bool bFirst = true;
            for (int i = 0; i < pListReelSets.Size(); i++)
            {
                // The insta-spin flag is copied to every set, including inactive ones, before any
                // set spins.
                pListReelSets[i].m_bInstaSpinsEnabled = bInstaSpinsEnabled;
                if (pListReelSets[i].GetIsActive())
                {
                    if (bFirst)
                    {
                        bFirst = false;

                        pListReelSets[i].SpinAllReels(2000);
                    }
                    else
                    {
                        pListReelSets[i].SpinAllReels();
                    }
                }
            }

            // Hook for derived games. It runs after the sets start spinning and before insta-spin
            // landing.
            SetupPostSpinVariables();

            // With insta-spins, every reel of each active set is landed at once through
            // HandleReelLandedEvent, so the result does not wait for the spin animation.
            if (bInstaSpinsEnabled)
            {
                for (int i = 0; i < pListReelSets.Size(); i++)
                {
                    if (pListReelSets[i].GetIsActive())
                    {
                        for (int j = 0; j < pListReelSets[i].GetNumberOfReels(); j++)
                        {
                            pListReelSets[i].HandleReelLandedEvent(j);
                        }
                    }
                }
            }

            PlaySlotSoundEffect(SoundTypes.LEVER_PULL);
        }

        /// <summary>
        /// Empty hook. SetAllReelsToSpin calls it right after starting the active sets.
        /// </summary>
        public virtual void SetupPostSpinVariables()
        {

        }


        /// <summary>
        /// Called each frame, use it to check whether ANY reels are still spinning.
        /// As soon as ALL are still, move on with the payout process.
        /// </summary>
        public override void UpdateSpinningReelsState()
        {
            // Only active sets count, so an inactive set that is still spinning never holds back
            // the payout.
            bool bAnyReelsSpinning = false;
            for (int i = 0; i < pListReelSets.Size(); i++)
            {
                if (pListReelSets[i].GetIsActive() && pListReelSets[i].AnyReelIsSpinning())
                {
                    bAnyReelsSpinning = true;
                }
            }

            if (bAnyReelsSpinning == false)
            {
                // Cleanup runs before the spin-ended event, so derived games can set symbol types
                // before anything reads the result.
                PostSpinCleanup();

                // fire off spin ended event since all reels have stopped
                SlotEventDispatcher.Broadcast(new SlotEventSpinEnded());

                StopStoryboardMusic();

                // The state is set to SHOWING_PAYOUTS and the lines are cleared before
                // CheckPayoutStatus decides what comes next.
                m_eGameState = GameStates.SHOWING_PAYOUTS;

                // start new paylines...
                ClearWinningLines();
                CheckPayoutStatus();
            }
        }

        /// <summary>
        /// Derived games can override this. By default it only calls the overlay hook.
        /// </summary>
        protected virtual void PostSpinCleanup()
        {
            ClearOverlaysAndSetSymbolTypes();
        }

        /// <summary>
        /// Empty hook, reached through PostSpinCleanup once every active set has stopped.
        /// </summary>
        public virtual void ClearOverlaysAndSetSymbolTypes()
        {

        }

        public override void DoPaylinePayouts()
        {
            // Each active set works out its own payline wins. GetTotalWinAmount reads them back
            // through GetCurrentWinningLines.
            int i;

            for (i = 0; i < pListReelSets.Size(); i++)
            {
                if (pListReelSets[i].GetIsActive())
                {
                    pListReelSets[i].DoPaylinePayouts();
                }
            }
        }

        public override long GetTotalWinAmount()
        {
            int i, j;
            WinningLineInfo currentWinningLine;
            long totalWon = 0;

            for (j = 0; j < pListReelSets.Size(); j++)
            {
                if (pListReelSets[j].GetIsActive())
                {
                    PhantomArrayList<WinningLineInfo> allWinningLines = pListReelSets[j].GetCurrentWinningLines();
                    for (i = 0; i < allWinningLines.Size(); i++)
                    {
                        currentWinningLine = allWinningLines[i];
                        totalWon += currentWinningLine.creditsWon;
                    }
                }
            }

            return (totalWon * m_iBetPerLine);
        }

        /// <summary>
        /// Each active set works out its scatter win from the total bet, bet per line and the free
        /// spin flag.
        /// </summary>
        public override void SetScatterPayout()
        {
            for (int i = 0; i < pListReelSets.Size(); i++)
            {
                if (pListReelSets[i].GetIsActive())
                {
                    pListReelSets[i].SetScatterPayout(GetTotalBetAmount(), m_iBetPerLine, m_bDoingFreeSpins);
                }
            }
        }

        public override void SetSlotToPayout(bool bDoPaylinePayouts, bool bDoScatterPayouts, bool bDoBonusOnlyPayout)
        {
            // Marks the spin as paid before any branch runs. UpdateTransitionOutOfFreeSpinMode
            // resets it to false.
            m_bPaidOutThisSpin = true;

            // With anti-cheat enabled, the tracked bet-per-line value is compared with the live
            // one, and the secure result is recorded with analytics.
            if (SlotGame.CONFIG_AntiCheatEnabled)
            {
                valueTracker.DoComparisonOnValue(betPerLineTrackerHandle, m_iBetPerLine);
                slotAnalytics.RecordIsSpinClean(betPerLineTrackerHandle.GetIsSecure());
            }

            // Set the wins in the paylines -- paylines [if there are any winning lines]
            if (bDoPaylinePayouts)
            {
                DoPaylinePayouts();
            }

            if (bDoScatterPayouts)
            {
                SetScatterPayout();
            }

            // GetTotalWinAmount loops over every active set, and it is called again here and in
            // each check below.
            SlotEventDispatcher.Broadcast(new SlotEventPayout(GetTotalWinAmount(), GetTotalBetAmount(), (int)m_eCurrentDenomination, bDreamWorld, m_bDoingFreeSpins, PaidForSpin()));

            // The win is added to any credits still pending, so an unfinished earlier count-up
            // carries into this one.
            long winAmountNonAnimated = GetTotalWinAmount();

            // do not animate credits but add them, so lazy meter (credit meter) can handle animation and counting itself
            m_i64CreditsToPayout += winAmountNonAnimated;

            // game and win management
            if (GetTotalWinAmount() > 0)
            {
                HandleWinningSpin();
            }
            else if (GetTotalWinAmount() == 0)
            {
                // The test is an exact match, so only a total of exactly 0 goes to
                // HandleLosingSpin.
                HandleLosingSpin();
            }

            // Update spin counter only after spin management is done; also do not update spin counter when having free spins 
            if (!m_bDoingFreeSpins)
            {
                UpdateSessionStats(PaidForSpin());
            }

            // This branch runs when credits are pending, including ones left over from before, or
            // when the inherited currentWinningLines list is not empty.
            if (m_i64CreditsToPayout > 0 || currentWinningLines.Size() > 0)
            {
                // start payline cycling
                for (int i = 0; i < pListReelSets.Size(); i++)
                {
                    if (pListReelSets[i].GetIsActive())
                    {
                        // Each active set starts cycling its own lines every 2000 ms, the value
                        // from GetPaylineCycleInterval.
                        pListReelSets[i].SetPaylinesToCycle(GetPaylineCycleInterval());
                    }
                }

                // check if this payout is big enough to trigger the big win
                if (pBigWinController != null)
                {
                    // The big win check runs only when a controller exists, and it starts with 0
                    // as the second argument.
                    if (PayoutIsEligibleForBigWin())
                    {
                        pBigWinController.StartBigWin(m_bDoingFreeSpins, 0);
                    }
                }

                // resort winning lines in order of winning symbols, e.g. ABC first
                ReSortWinningLines();

                // Resets the line cursor and both payline timers, so UpdatePaylineLayer starts
                // from the first line at the current time.
                m_eGameState = GameStates.SHOWING_PAYOUTS;
                m_iCurrentWinningLineIndex = 0;
                m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
                m_bShownAllWinningPaylines = false;
                m_bChangedPaylines = true;
                m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();
                // Both animation calls are empty in this class and are left for derived games.
                SetAllWinningSymbolsToAnimate();
                RestartSymbolAnimations();
                PlayWinningSymbolSound();

                // Starting the payout sound also records the count-up snapshot and its duration.
                // Free spin music is turned down for the count-up.
                if (m_i64CreditsToPayout > 0)
                {
                    PlayPayingOutSound();
                    ReduceFreeSpinMusic();
                }
            }
            else if (m_bDoingFreeSpins)
            {
                // A free spin with no win stays in SHOWING_PAYOUTS with every line marked shown,
                // so the free spin flow moves on from there.
                m_eGameState = GameStates.SHOWING_PAYOUTS;

                // no reason to wait as nothing is shown except stats or meters
                m_bShownAllWinningPaylines = true;
            }
            else
            {
                // A normal spin with no win goes straight back to bet placement.
                m_eGameState = GameStates.PLACING_BETS;

                // no reason to wait as nothing is shown except stats or meters
                m_bShownAllWinningPaylines = true;

                // CheckPayoutStatus is called right away because no count-up will reach it later.
                CheckPayoutStatus();
            }


            // The free spins paying-out state times its 2000 ms wait from this stamp.
            m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
        }

        /// <summary>
        /// Uses integer division. A win of 259 on a bet of 10 gives 25 and fails, while 260 gives
        /// 26 and passes, so the win must be at least 26 times the total bet.
        /// </summary>
        public virtual bool PayoutIsEligibleForBigWin()
        {
            return GetTotalWinAmount()/GetTotalBetAmount() > 25;
        }
        
        /// <summary>
        /// A fixed interval that SetSlotToPayout and AdvanceWinningLines pass to
        /// SetPaylinesToCycle.
        /// </summary>
        public float GetPaylineCycleInterval()
        {
            return 2000.0f;
        }

        public override void RestartSymbolAnimations()
        {
            // does nothing for now, hydra games usually do not have symbol animations
        }

        public override void SetAllWinningSymbolsToAnimate()
        {
            // does nothing for now, hydra games usually do not have symbol animations
        }
        //======================================
        // End Game State and Game Functioning Methods
        //======================================


        //======================================
        // Render Methods
        //======================================
        public override void RenderPaylineLayer()
        {
            // Insta-spins skip payline drawing completely.
            if (bInstaSpinsEnabled)
            {
                return;
            }

            // Each active set draws its own payline layer, and only during SHOWING_PAYOUTS.
            if (m_eGameState == GameStates.SHOWING_PAYOUTS)
            {
                // draw all winning paylines that have taken place at once
                for (int i = 0; i < pListReelSets.Size(); i++)
                {
                    if (pListReelSets[i].GetIsActive())
                    {
                        pListReelSets[i].RenderPaylineLayer();
                    }
                }
            }
        }

        /// <summary>
        /// This runs on every render. Each time the controller reports it needs the payout music
        /// back, a 250 ms fade-in is requested.
        /// </summary>
        public override void RenderBigWinLayer()
        {
            if (pBigWinController != null)
            {
                pBigWinController.Draw();

                if (pBigWinController.NeedToFadeInPayoutMusic())
                {
                    payoutMusic.SetFadeIn(250.0f);
                }
            }
        }
        //======================================
        // End Render Methods
        //======================================


        //======================================
        // Visual Symbol Methods (MidPosition, ImageIndex...)
        //======================================
        public PhantomPoint GetSymbolMidPositionOnSet(int IReelSetID, int reel, int row)
        {
            // Passes the call to the set at that index in pListReelSets.
            return pListReelSets[IReelSetID].GetSymbolMidPosition(reel, row);
        }

        public int GetSymbolImageIndexOnSet(int iReelSetID, int reel, int row)
        {
            return pListReelSets[iReelSetID].GetSymbolImageIndex(reel, row);
        }
        //======================================
        // End Visual Symbol Methods (MidPosition, ImageIndex...)
        //======================================


        //======================================
        // Framework Info Display (Font writing ...)
        //======================================
        public override void PreSpinCleanUp()
        {
            // After the base cleanup, stops payline cycling on the active sets and clears the
            // skill-stop flag so OkayToDoSkillStop allows one in the new spin. It also ends any
            // big win still running.
            base.PreSpinCleanUp();

            for (int i = 0; i < pListReelSets.Size(); i++)
            {
                if (pListReelSets[i].GetIsActive())
                {
                    pListReelSets[i].EndPaylineCycle();
                }
            }

            m_bDoingSkillStop = false;

            // this is taken care of in the States - so we clear it out here when the next spins off....
            if (pBigWinController != null)
            {
                pBigWinController.StopBigWin();
            }
        }

        /// <summary>
        /// By default every set's message is centered at (0.5, 0.5). Derived games override this to
        /// place each set's text.
        /// </summary>
        public virtual PhantomPoint GetDashboardInfoTextMidPosForSet(int reelSetID)
        {
            return new PhantomPoint(0.5f, 0.5f);
        }

        public override void RenderDashboardInformationText()
        {
            int i = 0;

            for (i = 0; i < pListReelSets.Size(); i++)
            {
                // Each active set gets one message, chosen by game state in the order of the
                // branches below. Its stroke and center texts are then drawn at that set's
                // position.
                if (pListReelSets[i] != null && pListReelSets[i].GetIsActive())
                {
                    // During payouts the set shows its current line's text and paybox color. If it
                    // has no line or its index is out of range, the chain falls to the final else
                    // and the message is cleared.
                    if (m_eGameState == GameStates.SHOWING_PAYOUTS && pListReelSets[i].GetCurrentWinningLines().Size() >= 1 && pListReelSets[i].GetCurrentWinningLineIndex() >= 0 && pListReelSets[i].GetCurrentWinningLineIndex() < pListReelSets[i].GetCurrentWinningLines().Size())
                    {
                        if (pListReelSets[i].GetCurrentWinningLineIndex() >= 0 && pListReelSets[i].GetCurrentWinningLineIndex() < pListReelSets[i].GetCurrentWinningLines().Size())
                        {
                            WinningLineInfo currentWinningLine = pListReelSets[i].GetCurrentWinningLines()[pListReelSets[i].GetCurrentWinningLineIndex()];

                            SetMessageText(i, currentWinningLine.text, currentWinningLine.payboxColor);
                        }
                    }
                    else if (m_eGameState == GameStates.SHOWING_FREE_SPINS_TRIGGERED)
                    {
                        SetMessageText(i, "BONUS!", new PhantomColor(1.0f, 1.0f, 1.0f));
                    }
                    else if (m_eGameState == GameStates.SHOWING_BONUS_TRIGGERED)
                    {
                        SetMessageText(i, "BONUS!", new PhantomColor(1.0f, 1.0f, 1.0f));
                    }
                    else if (m_eGameState == GameStates.SPINNING_REELS && !m_bDoingFreeSpins)
                    {
                        // "Good Luck!" shows only while reels spin outside free spins. During free
                        // spins, any state other than payouts shows the bonus reels message.
                        SetMessageText(i, "Good Luck!", new PhantomColor(1.0f, 1.0f, 1.0f));
                    }
                    else if (m_bDoingFreeSpins && m_eGameState != GameStates.SHOWING_PAYOUTS)
                    {
                        SetMessageText(i, "Bonus Reels In Play", new PhantomColor(1.0f, 1.0f, 1.0f));
                    }
                    else
                    {
                        // An empty string clears the message, and the color goes back to white.
                        SetMessageText(i, string.Empty, new PhantomColor(1.0f, 1.0f, 1.0f));
                    }

                    // The stroke copy is drawn first and the center copy over it, both at the same
                    // anchor.
                    torvovanMessageStrokeText[i].SetAnchorPosition(GetDashboardInfoTextMidPosForSet(i));
                    torvovanMessageStrokeText[i].Draw();

                    torvovanMessageCenterText[i].SetAnchorPosition(GetDashboardInfoTextMidPosForSet(i));
                    torvovanMessageCenterText[i].Draw();
                }
            }
        }
        
        /// <summary>
        /// The free spin and bonus texts both format credits with the current denomination, the
        /// cash or credit setting and bet per line.
        /// </summary>
        public override string GetFreeSpinsPaidText(long credits)
        {
            return "Free Spins Pay " + PhantomSlotUtil.GetCreditsString(credits, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
        }

        public override string GetBonusPaidText(long credits)
        {
            return "Bonus Pay " + PhantomSlotUtil.GetCreditsString(credits, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
        }

        public virtual string GetLinePayTextForPayline(int paylineIndex, long creditsWon, int paylineMultiplier)
        {
            if (paylineIndex == -1)
            {
                return "Scatter Pays " + PhantomSlotUtil.GetCreditsString(creditsWon, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
            }
            else
            {
                if (paylineMultiplier > 1)
                {
                    return "Line " + paylineIndex.ToString() + " Pays at " + paylineMultiplier + "x: " + PhantomSlotUtil.GetCreditsString(creditsWon * m_iBetPerLine, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
                }
                else
                {
                    return "Line " + paylineIndex.ToString() + " Pays " + PhantomSlotUtil.GetCreditsString(creditsWon * m_iBetPerLine, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
                }
            }
        }

        /// <summary>
        /// textArrayIdx is the reel-set index. Only the stroke copy is recolored, so the center
        /// text keeps its own color.
        /// </summary>
        public void SetMessageText(int textArrayIdx, string text, PhantomColor color)
        {
            torvovanMessageCenterText[textArrayIdx].SetText(text);
            torvovanMessageStrokeText[textArrayIdx].SetText(text);

            torvovanMessageStrokeText[textArrayIdx].SetColor(color);
        }

        public override void RenderCreditAndBetInformation()
        {
            // Credits, bet and win are each formatted, anchored and fitted to the width from their
            // virtual getters.
            string creditString = PhantomSlotUtil.GetCreditsString(m_iCredits, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
            creditsText.SetText(creditString);
            creditsText.SetAnchorPosition(GetCreditsTextMidposition());
            creditsText.DrawWithinWidth(GetCreditsTextDrawWidth());
            
            betText.SetText(PhantomSlotUtil.GetCreditsString(GetTotalBetAmount(), m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
            betText.SetAnchorPosition(GetBetTextMidposition());
            betText.DrawWithinWidth(GetBetTextDrawWidth());
            
            // The shown win adds iFreeSpinWinOffset, and in free spins the free spin total takes
            // the place of m_iWinAmount. Example: a free spin total of 300 with an offset of 40
            // shows 340.
            long winAmountToDisplay = m_iWinAmount + iFreeSpinWinOffset;
            if (m_bDoingFreeSpins)
            {
                winAmountToDisplay = m_i64FreeSpinWinAmount + iFreeSpinWinOffset;
            }
            string winString = PhantomSlotUtil.GetCreditsString(winAmountToDisplay, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine);
            winText.SetText(winString);
            // While leaving free spins the meter shows 0. winString keeps the real value, and that
            // value still goes to the big win controller below.
            if (m_eGameState == GameStates.TRANSITION_OUT_OF_FREE_SPINS)
            {
                winText.SetText(PhantomSlotUtil.GetCreditsString(0, m_eCurrentDenomination, m_bShowAsCash, false, SlotGame.CONFIG_usingCredits, m_iBetPerLine));
            }

            // Only the y scale is set, taken from GetWinTextDrawHeightScale.
            RenderTransform winTransform = new RenderTransform();
            winTransform.yScale = GetWinTextDrawHeightScale();

            winText.SetAnchorPosition(GetWinTextMidposition());
            winText.DrawWithinWidth(GetWinTextDrawWidth(), winTransform);
            
            if (pBigWinController != null)
            {
                // The big win controller is updated here on each render, with the formatted win
                // string.
                pBigWinController.Update(winString, true);
            }

            if (bShowFreeSpinsRemText)
            {
                RenderTransform freeSpinStringDrawTransform = new RenderTransform();
                freeSpinStringDrawTransform.yScale = GetFreeSpinsTextHeightScale();

                // The free spin count is shown as a plain number, not through the credits
                // formatter.
                freeSpinsRemainingText.SetText(m_iNumberOfFreeSpins.ToString());
                freeSpinsRemainingText.SetAnchorPosition(GetFreeSpinsTextMidposition());
                freeSpinsRemainingText.DrawWithinWidth(GetFreeSpinsTextDrawWidth(), freeSpinStringDrawTransform);
            }
        }
        //======================================
        // End Framework Info Display (Font writing ...)
        //======================================


        //======================================
        // Free Spin Win Offset Modifications
        //======================================
        public void SetFreeSpinWinOffset()
        {
            iFreeSpinWinOffset = 0;

            PhantomArrayList<WinningLineInfo> paylines;

            for (int i = 0; i < pListReelSets.Size(); i++)
            {
                if (pListReelSets[i].GetIsActive())
                {
                    paylines = pListReelSets[i].GetDummyPaylines(GetTotalBetAmount(), m_iBetPerLine, m_bDoingFreeSpins);
                    
                    for (int j = 0; j < paylines.Size(); j++)
                    {
                        iFreeSpinWinOffset += paylines[j].creditsWon;
                    }
                }
            }

            iFreeSpinWinOffset *= m_iBetPerLine;
        }

        public void ClearFreeSpinWinOffset()
        {
            iFreeSpinWinOffset = 0;
        }

        /// <summary>
        /// Clears lines only on the active sets, so inactive sets keep theirs.
        /// </summary>
        public void ClearWinningLinesOnActiveSets()
        {
            for (int i = 0; i < pListReelSets.Size(); i++)
            {
                if (pListReelSets[i].GetIsActive())
                {
                    pListReelSets[i].ClearWinningLines();
                }
            }
        }
        //======================================
        // End Free Spin Win Offset Modifications
        //======================================


        //======================================
        // Framework Info Dispaly Positions and Dimensions (MidPositions, DrawWidths)
        //======================================
        public virtual PhantomPoint GetWinTextMidposition()
        {
            // Every position and width getter below defaults to zero, and each height scale to 1.
            // Derived games override them to place the meters.
            return new PhantomPoint(0.0f, 0.0f);
        }

        public virtual PhantomPoint GetBetTextMidposition()
        {
            return new PhantomPoint(0.0f, 0.0f);
        }

        public virtual PhantomPoint GetCreditsTextMidposition()
        {
            return new PhantomPoint(0.0f, 0.0f);
        }

        public virtual PhantomPoint GetFreeSpinsTextMidposition()
        {
            return new PhantomPoint(0.0f, 0.0f);
        }

        public virtual float GetWinTextDrawWidth()
        {
            return 0;
        }

        public virtual float GetWinTextDrawHeightScale()
        {
            return 1.0f;
        }

        public virtual float GetBetTextDrawWidth()
        {
            return 0;
        }

        public virtual float GetCreditsTextDrawWidth()
        {
            return 0;
        }

        public virtual float GetFreeSpinsTextDrawWidth()
        {
            return 0;
        }

        public virtual float GetFreeSpinsTextHeightScale()
        {
            return 1.0f;
        }

        public virtual float GetDashboardInfotextDrawWidth()
        {
            return 0;
        }

        public virtual float GetDashboardInfoTextDrawHeightScale()
        {
            return 1.0f;
        }
        //======================================
        // End Framework Info Dispaly Positions and Dimensions (MidPositions, DrawWidths)
        //======================================


        //======================================
        // In Game and Update Methods
        //======================================

        public override void SetAllSymbolsState(SymbolStates symState)
        {
            // Only IDLE does anything: it stops symbol animations on each active set. Every other
            // state is ignored here.
            if (symState == SymbolStates.IDLE)
            {
                for (int i = 0; i < pListReelSets.Size(); i++)
                {
                    if (pListReelSets[i] != null && pListReelSets[i].GetIsActive())
                    {
                        pListReelSets[i].StopAllSymbolAnimations();
                    }
                }
            }
        }

        /// <summary>
        /// Called once per frame to look for cheat input (if slot has cheat input enabled).
        /// If cheat event occurs, set bHaveHandledInputEvent to true.
        /// </summary>
        public override void HandleCheatInput()
        {
            if (PhantomGame.CONFIG_IsCheatingEnabled == false)
            {
                return;
            }

            // Input counts only while Left Alt is held, unless the config flag allows cheats
            // without it.
            bool bOkayToHandleInput = Input.GetKey(KeyCode.LeftAlt) || SlotGame.CONFIG_handleCheatInputWithoutAltKey;
            bool bFoundReel = false;

            PhantomPoint mousePoint = PhantomUtil.GetCurrentMouseCoord();

            // Releasing the left mouse button or letting go of Alt ends any reel drag.
            if (bOkayToHandleInput == false || Input.GetMouseButtonUp(0))
            {
                bIsCheatingReels = false;
            }

            // A new click first finishes any credits still counting. Only once the count-up and
            // spin are complete does it clear lines and look for a reel.
            if (Input.GetMouseButtonDown(0) && bOkayToHandleInput)
            {
                if (this.NeedToAwardRemainingCredits())
                {
                    this.AwardRemainingCredits();
                    bHaveHandledInputEvent = true;
                }
                else if (IsCountupAndSpinCompleted())
                {
                    ClearWinningLines();
                    SetAllSymbolsState(SymbolStates.IDLE);

                    fCheatLastYPos = mousePoint.y;
                    cheatReel[0] = -1;
                    cheatReel[1] = -1;

                    int i = 0;
                    int j = 0;

                    // Finds the reel whose clip rect holds the cursor. The break leaves only the
                    // inner loop, so a later active set that also holds the point replaces the
                    // choice.
                    for (i = 0; i < pListReelSets.Size(); i++)
                    {
                        if (pListReelSets[i].GetIsActive())
                        { 
                            for (j = 0; j < pListReelSets[i].GetNumberOfReels(); j++)
                            {
                                if (pListReelSets[i].GetClipRectForReel(j).Contains(mousePoint))
                                {
                                    cheatReel[0] = i;
                                    cheatReel[1] = j;
                                    bFoundReel = true;
                                    break;
                                }
                            }
                        } 
                    }

                    if (bFoundReel)
                    {
                        bIsCheatingReels = true;
                        fCheatLastYPos = mousePoint.y;

                        // Every active set goes into cheat mode, not only the one clicked.
                        for (i = 0; i < pListReelSets.Size(); i++)
                        {
                            if (pListReelSets[i] != null && pListReelSets[i].GetIsActive())
                            {
                                pListReelSets[i].SetReelsToCheat();
                            }
                        }
                    }

                    // The click counts as handled even when no reel was under the cursor.
                    bHaveHandledInputEvent = true;
                }
            }

            if (bIsCheatingReels && Input.GetMouseButton(0))
            {
                // The drag is measured in screen y since the last shift. Each 0.025 of movement
                // moves the reel one step in the opposite sign. Example: a move of 0.06 gives
                // (int)2.4 = 2, so CheatShiftReel gets -2. Smaller moves are ignored until they
                // add up past the threshold.
                float fYDiff = mousePoint.y - fCheatLastYPos;
                float fCheatMouseSensitivity = 0.025f;

                if (fYDiff >= fCheatMouseSensitivity || fYDiff <= -1.0f * fCheatMouseSensitivity)
                {
                    if (iCheatReel != -1)
                    {
                        int iDeltaCheckIndex = (int)(fYDiff / fCheatMouseSensitivity);
                        pListReelSets[cheatReel[0]].CheatShiftReel(cheatReel[1], -1 * iDeltaCheckIndex);
                        for (int i = 0; i < pListReelSets.Size(); i++)
                        {
                            if (pListReelSets[i] != null && pListReelSets[i].GetIsActive())
                            {
                                pListReelSets[i].SetReelsToCheat();
                            }
                        }
                        // The anchor moves to the current y, so the leftover fraction of a step is
                        // dropped.
                        fCheatLastYPos = mousePoint.y;
                        bHaveHandledInputEvent = true;
                    }
                }
            }
        }

        public override bool OkayToDoSkillStop()
        {
            // Allowed only while reels spin, no skill stop is already running and skill stops are
            // enabled in config.
            bool bRet = true;

            if (m_eGameState != GameStates.SPINNING_REELS)
            {
                bRet = false;
            }

            if (m_bDoingSkillStop == true)
            {
                bRet = false;
            }

            if (SlotGame.CONFIG_enableSkillStops == false)
            {
                bRet = false;
            }

            return bRet;
        }

        public override void DoSkillStop()
        {
            // The flag is set once any active set is told to stop. That blocks further skill stops
            // until PreSpinCleanUp clears it.
            if (OkayToDoSkillStop())
            {
                for (int i = 0; i < pListReelSets.Size(); i++)
                {
                    if (pListReelSets[i] != null && pListReelSets[i].GetIsActive())
                    {
                        m_bDoingSkillStop = true;
                        pListReelSets[i].DoSkillStop();
                    }
                }
            }
        }
        //======================================
        // End In Game and Update Methods
        //======================================


        //======================================
        // Current Game State Specific Update Methods
        //======================================
        public override void UpdatePayingOutState()
        {
            // Insta-spins move all pending credits into the win and credit meters at once and mark
            // every line shown. Zeroing the paid-out timer lets the interval check below pass
            // straight away.
            if (bInstaSpinsEnabled)
            {
                m_fCreditPaidOutTimer = 0;
                m_iWinAmount += m_i64CreditsToPayout;
                m_iCredits += m_i64CreditsToPayout;
                m_i64CreditsToPayout = 0;
                m_bShownAllWinningPaylines = true;
                m_fStateUpdateTimer = 0;
            }

            float updateInterval = 15; // in ms

            // The count-up steps at most once every 15 ms.
            if (PhantomUtil.PhantomGetTimeMS() - m_fCreditPaidOutTimer > updateInterval)
            {
                if (m_i64CreditsToPayout > 0)
                {
                    // With no duration, a delay of 0, the whole pending amount is paid in a single
                    // step.
                    long i64CreditsWonPerFrame = m_i64CreditsToPayout;

                    double fPerc = 0;
                    // Fraction of the count-up duration that has passed since PlayPayingOutSound,
                    // clamped to 0 to 1.
                    if (m_fFreeSpinsMusicFadeInDelay > 0)
                    {
                        fPerc = (PhantomUtil.PhantomGetTimeMS() - m_fCreditCounterStartTime) / m_fFreeSpinsMusicFadeInDelay; // 0->1 where 1 = DONE!
                    }
                    if (fPerc > 1.0f)
                    {
                        fPerc = 1.0f;
                    }
                    else if (fPerc < 0.0f)
                    {
                        fPerc = 0.0f;
                    }

                    if (m_fFreeSpinsMusicFadeInDelay > 0)
                    {
                        // The step is the target minus current credits, where the target is the
                        // start value plus fraction times win. Example: start 1000, win 500,
                        // duration 1000 ms, 400 ms in gives a target of 1200, so credits at 1150
                        // give a step of 50.
                        i64CreditsWonPerFrame = (long)(fPerc * m_iCreditCounterWinValue + m_iCreditCounterStartValue - m_iCredits);
                    }
                    
                    // A step larger than what is left is cut down to the remainder.
                    if (m_i64CreditsToPayout >= i64CreditsWonPerFrame)
                    {
                        m_iWinAmount += (long)(i64CreditsWonPerFrame);
                        m_iCredits += (long)(i64CreditsWonPerFrame);
                        m_i64CreditsToPayout -= (long)(i64CreditsWonPerFrame);
                    }
                    else
                    {
                        // The win meter and credits take only what is left.
                        m_iWinAmount += m_i64CreditsToPayout;
                        m_iCredits += m_i64CreditsToPayout;
                        m_i64CreditsToPayout = 0;
                    }

                    m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                }

                // Once nothing is pending, the state timer keeps moving forward until every line
                // has been shown. CheckPayoutStatus runs on each interval while
                // m_bNeedToCheckPayoutStatus is set.
                if (m_i64CreditsToPayout == 0)
                {
                    if (!m_bShownAllWinningPaylines)
                    {
                        m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                    }

                    if (m_bNeedToCheckPayoutStatus)
                    {
                        CheckPayoutStatus();
                    }
                }

                m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
            }
        }

        public override void UpdateFreeSpinsPayingOutState()
        {
            // Paces the count-up the same way as UpdatePayingOutState, but credits go into the
            // free spin total instead of the credit meter.
            if (bInstaSpinsEnabled)
            {
                m_fCreditPaidOutTimer = 0;
                m_iWinAmount += m_i64CreditsToPayout;
                m_i64FreeSpinWinAmount += m_i64CreditsToPayout;
                m_i64CreditsToPayout = 0;
                m_bShownAllWinningPaylines = true;
                m_fStateUpdateTimer = 0;
            }

            float updateInterval = 15; // in ms

            if (PhantomUtil.PhantomGetTimeMS() - m_fCreditPaidOutTimer > updateInterval)
            {
                if (m_i64CreditsToPayout > 0)
                {
                    long i64CreditsWonPerFrame = m_i64CreditsToPayout;

                    double fPerc = 0;
                    if (m_fFreeSpinsMusicFadeInDelay > 0)
                    {
                        fPerc = (PhantomUtil.PhantomGetTimeMS() - m_fCreditCounterStartTime) / m_fFreeSpinsMusicFadeInDelay; // 0->1 where 1 = DONE!
                    }

                    if (fPerc > 1.0f)
                    {
                        fPerc = 1.0f;
                    }
                    else if (fPerc < 0.0f)
                    {
                        fPerc = 0.0f;
                    }

                    if (m_fFreeSpinsMusicFadeInDelay > 0)
                    {
                        // Here the target is measured against the free spin total, which the
                        // snapshot also used as its start value.
                        i64CreditsWonPerFrame = (long)(fPerc * m_iCreditCounterWinValue + m_iCreditCounterStartValue - m_i64FreeSpinWinAmount);
                    }
                    
                    if (m_i64CreditsToPayout >= i64CreditsWonPerFrame)
                    {
                        m_iWinAmount += (long)(i64CreditsWonPerFrame);
                        m_i64FreeSpinWinAmount += (long)(i64CreditsWonPerFrame);
                        m_i64CreditsToPayout -= (long)(i64CreditsWonPerFrame);
                    }
                    else
                    {
                        // The win meter and the free spin meter take only what is left.
                        m_iWinAmount += m_i64CreditsToPayout;
                        m_i64FreeSpinWinAmount += m_i64CreditsToPayout;
                        m_i64CreditsToPayout = 0;
                    }
                    m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                }
                else
                {
                    // After all lines are shown, CheckPayoutStatus waits until 2000 ms have passed
                    // on the state timer, so the last lines stay on screen.
                    if (!m_bShownAllWinningPaylines)
                    {
                        m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                    }

                    if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > 2000)
                    {
                        CheckPayoutStatus();
                    }
                }

                m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
            }

            // The music check runs every frame, outside the 15 ms gate.
            UpdateMusicFreeSpinsPayingOutState();
        }

        public virtual void UpdateMusicFreeSpinsPayingOutState()
        {
            // After the count-up duration since PlayPayingOutSound, the music is continued while
            // the flag is set. This method does not clear the flag, so ContinueFreeSpinMusic is
            // called again on each later frame.
            if (PhantomUtil.PhantomGetTimeMS() - m_fFreeSpinsMusicFadeInTimer > m_fFreeSpinsMusicFadeInDelay)
            {
                if (m_bShouldDoFreeSpinMusicFadeIn)
                {
                    ContinueFreeSpinMusic();
                }
            }
        }
        //======================================
        // End Current Game State Specific Update Methods
        //======================================


        //======================================
        // Music and Sound Methods
        //======================================
        public override void StartFreeSpinMusic()
        {
            // The getter returns the sample object itself. A new start is queued only when no
            // sample is held or the held one is not playing. The sample is stopped first, then
            // queued on the dummy sprite at the current time.
            if (GetFreeSpinMusicSoundFilename() != null)
            {
                if (m_pSampleFreeSpinMusic == null || !m_pSampleFreeSpinMusic.IsPlaying())
                {
                    m_pSampleFreeSpinMusic = GetFreeSpinMusicSoundFilename();
                    m_pSampleFreeSpinMusic.Stop();

                    pSprFreeSpinMusicDummy.QueuePlaySound(PhantomUtil.PhantomGetTimeMS(), m_pSampleFreeSpinMusic, true);
                }
            }
        }

        public virtual void ContinueFreeSpinMusic()
        {
            // When the dummy sprite has no pending actions and the volume is below 100, the volume
            // is raised to 100. Otherwise StartFreeSpinMusic is tried, and it does nothing while
            // the sample is already playing.
            if (m_pSampleFreeSpinMusic != null && pSprFreeSpinMusicDummy.ActionsComplete() && m_pSampleFreeSpinMusic.GetVolume() < 100)
            {
                m_pSampleFreeSpinMusic.SetVolume(100.0f);
            }
            else
            {
                StartFreeSpinMusic();
            }
        }

        public virtual void ReduceFreeSpinMusic()
        {
            // Lowers the music to GetFreeSpinMusicVolumeDuringBangup, which is 1 by default, for
            // the length of the count-up.
            if (m_pSampleFreeSpinMusic != null)
            {
                m_pSampleFreeSpinMusic.SetVolume(GetFreeSpinMusicVolumeDuringBangup());
            }
        }

        public virtual int GetFreeSpinMusicVolumeDuringBangup()
        {
            return 1;
        }

        public override void StopFreeSpinMusic()
        {
            if (m_pSampleFreeSpinMusic != null)
            {
                // Queues a 250 ms fade-out, but only for music that is playing at a volume above
                // zero.
                if (m_pSampleFreeSpinMusic.IsPlaying() && m_pSampleFreeSpinMusic.GetVolume() > 0)
                {
                    pSprFreeSpinMusicDummy.QueueFadeOutSound(PhantomUtil.PhantomGetTimeMS(), 250.0f, m_pSampleFreeSpinMusic, false);
                }
            }
        }

        public override void PlayPayingOutSound()
        {
            // The category, 1 to 19, comes from the win measured in line-bet units. The thresholds
            // are strict, so a win of 10 gives category 2 and a win of 9 gives category 1.
            long win = (GetTotalWinAmount() / m_iBetPerLine);
            int iCategory = 0;

            if (win > 10000000)
            {
                iCategory = 19;
            }
            else if (win > 1500)
            {
                iCategory = 18;
            }
            else if (win > 1250)
            {
                iCategory = 17;
            }
            else if (win > 1000)
            {
                iCategory = 16;
            }
            else if (win > 800)
            {
                iCategory = 15;
            }
            else if (win > 520)
            {
                iCategory = 14;
            }
            else if (win > 281)
            {
                iCategory = 13;
            }
            else if (win > 241)
            {
                iCategory = 12;
            }
            else if (win > 201)
            {
                iCategory = 11;
            }
            else if (win > 161)
            {
                iCategory = 10;
            }
            else if (win > 129)
            {
                iCategory = 9;
            }
            else if (win > 97)
            {
                iCategory = 8;
            }
            else if (win > 65)
            {
                iCategory = 7;
            }
            else if (win > 41)
            {
                iCategory = 6;
            }
            else if (win > 33)
            {
                iCategory = 5;
            }
            else if (win > 25)
            {
                iCategory = 4;
            }
            else if (win > 17)
            {
                iCategory = 3;
            }
            else if (win > 9)
            {
                iCategory = 2;
            }
            else
            {
                iCategory = 1;
            }

            // A total line bet above two thirds of the maximum raises the category by one, and one
            // below a third lowers it by one. Example: 20 lines with a max of 5 per line give a
            // maximum of 100, so a bet of 80 raises it and a bet of 30 lowers it.
            if (m_iBetPerLine * m_iPaylinesBetCount > m_iNumberOfPaylines * m_iMaxBetPerLine * 0.6666667f)
            {
                iCategory++;
            }
            else if (m_iBetPerLine * m_iPaylinesBetCount < m_iNumberOfPaylines * m_iMaxBetPerLine * 0.33333334f)
            {
                iCategory--;
            }

            // Clamped back to 1 to 19, so bangSamples[iCategory - 1] always stays within its 19
            // entries.
            if (iCategory <= 0)
            {
                iCategory = 1;
            }
            else if (iCategory > 19)
            {
                iCategory = 19;
            }

            float fCounterStartDelay = 0.0f;

            // Sets the count-up duration that paces the meters and the free spin music wait. It
            // runs from 0 ms for categories 1 and 2 up to 48000 ms for 19.
            switch (iCategory)
            {
                case 1:
                default:
                    m_fFreeSpinsMusicFadeInDelay = 0.0f;
                    break;
                case 2:
                    m_fFreeSpinsMusicFadeInDelay = 0.0f;
                    break;
                case 3:
                    m_fFreeSpinsMusicFadeInDelay = 450.0f;
                    break;
                case 4:
                    m_fFreeSpinsMusicFadeInDelay = 900.0f;
                    break;
                case 5:
                    m_fFreeSpinsMusicFadeInDelay = 1200.0f;
                    break;
                case 6:
                    m_fFreeSpinsMusicFadeInDelay = 1500.0f;
                    break;
                case 7:
                    m_fFreeSpinsMusicFadeInDelay = 2400.0f;
                    break;
                case 8:
                    m_fFreeSpinsMusicFadeInDelay = 2800.0f;
                    break;
                case 9:
                    m_fFreeSpinsMusicFadeInDelay = 3500.0f;
                    break;
                case 10:
                    m_fFreeSpinsMusicFadeInDelay = 3700.0f;
                    break;
                case 11:
                    m_fFreeSpinsMusicFadeInDelay = 5400.0f;
                    break;
                case 12:
                    m_fFreeSpinsMusicFadeInDelay = 6800.0f;
                    break;
                case 13:
                    m_fFreeSpinsMusicFadeInDelay = 9800.0f;
                    break;
                case 14:
                    m_fFreeSpinsMusicFadeInDelay = 15500.0f;
                    break;
                case 15:
                    m_fFreeSpinsMusicFadeInDelay = 22250.0f;
                    break;
                case 16:
                    m_fFreeSpinsMusicFadeInDelay = 28000.0f;
                    break;
                case 17:
                    m_fFreeSpinsMusicFadeInDelay = 34000.0f;
                    break;
                case 18:
                    m_fFreeSpinsMusicFadeInDelay = 39500.0f;
                    break;
                case 19:
                    m_fFreeSpinsMusicFadeInDelay = 48000.0f;
                    break;
            }

            // Delay before the counter loop starts, passed to payoutMusic.Start.
            switch (iCategory)
            {
                case 1:
                default:
                    fCounterStartDelay = 0.0f;
                    break;
                case 2:
                    fCounterStartDelay = 0.0f;
                    break;
                case 3:
                    fCounterStartDelay = 0.0f;
                    break;
                case 4:
                    fCounterStartDelay = 300.0f;
                    break;
                case 5:
                    fCounterStartDelay = 435.0f;
                    break;
                case 6:
                    fCounterStartDelay = 735.0f;
                    break;
                case 7:
                    fCounterStartDelay = 800.0f;
                    break;
                case 8:
                    fCounterStartDelay = 400.0f;
                    break;
                case 9:
                    fCounterStartDelay = 883.0f;
                    break;
                case 10:
                    fCounterStartDelay = 932.0f;
                    break;
                case 11:
                    fCounterStartDelay = 900.0f;
                    break;
                case 12:
                    fCounterStartDelay = 850.0f;
                    break;
                case 13:
                    fCounterStartDelay = 540.0f;
                    break;
                case 14:
                    fCounterStartDelay = 780.0f;
                    break;
                case 15:
                    fCounterStartDelay = 725.0f;
                    break;
                case 16:
                    fCounterStartDelay = 535.0f;
                    break;
                case 17:
                    fCounterStartDelay = 520.0f;
                    break;
                case 18:
                    fCounterStartDelay = 500.0f;
                    break;
                case 19:
                    fCounterStartDelay = 668.0f;
                    break;
            }

            if (payoutMusic != null && bangSamples != null && stingerSamples != null)
            {
                // Categories 1 to 3 start without a stinger.
                if (iCategory > 3)
                {
                    payoutMusic.Start(bangSamples[iCategory -1], stingerSamples[iCategory -1], fCounterStartDelay);
                }
                else
                {
                    payoutMusic.Start(bangSamples[iCategory - 1], null, fCounterStartDelay);
                }
            }

            // While the big win sound is playing, the payout loop is turned down to 1.
            if (pBigWinController.BigWinSoundIsPlaying())
            {
                payoutMusic.SetVolume(1);
            }

            // The snapshot for the paying-out states: the start time, the start meter value (free
            // spin total in free spins, credits otherwise) and the full win to count.
            m_fCreditCounterStartTime = PhantomUtil.PhantomGetTimeMS();
            
            if (m_bDoingFreeSpins)
            {
                m_iCreditCounterStartValue = m_i64FreeSpinWinAmount;
            }
            else
            {
                m_iCreditCounterStartValue = m_iCredits;
            }

            m_iCreditCounterWinValue = GetTotalWinAmount();

            // Starts the wait that UpdateMusicFreeSpinsPayingOutState measures against the same
            // duration.
            m_fFreeSpinsMusicFadeInTimer = PhantomUtil.PhantomGetTimeMS();
            m_bShouldDoFreeSpinMusicFadeIn = true;
        }
        //======================================
        // End Music and Sound Methods
        //======================================


        //======================================
        // Symbol Specific Methods (Symbol type, RowOnReel...)
        //======================================
        public virtual bool IsSymbolWild(int reelSet, int reel, int row)
        {
            // The symbol tests below pass the call to the set at the given index in pListReelSets.
            return this.pListReelSets[reelSet].IsSymbolWild(reel, row);
        }

        public virtual bool IsSymbolBonus(int reelSet, int reel, int row)
        {
            return this.pListReelSets[reelSet].IsSymbolBonus(reel, row);
        }

        public virtual bool IsSymbolScatter(int reelSet, int reel, int row)
        {
            return this.pListReelSets[reelSet].IsSymbolScatter(reel, row);
        }

        /// <summary>
        /// Adds up counts over the active sets only. onePerReel is passed on to each set.
        /// </summary>
        public virtual int GetTotalNumberOfSymbolsOnAllReelSets(int symbolType, bool onePerReel)
        {
            int iNum = 0;

            for (int i = 0; i < pListReelSets.Size(); i++)
            {
                if (pListReelSets[i].GetIsActive())
                {
                    iNum += pListReelSets[i].GetTotalNumberOfSymbolsOnReels(symbolType, onePerReel);
                }
            }

            return iNum;
        }

        public virtual int GetSymbolRowOnReelForSet(int iSetID, int reel, int symbolType)
        {
            return pListReelSets[iSetID].GetSymbolRowOnReel(reel, symbolType);
        }

        public virtual int GetNumberOfSymbolsOnReelForSet(int reelSetID, int reelID, int symbolType)
        {
            return pListReelSets[reelSetID].GetNumberOfSymbolsOnReel(reelID, symbolType);
        }

        /// <summary>
        /// An inactive set returns 0 and not its real count.
        /// </summary>
        public virtual int GetNumberOfSymbolsOnSet(int reelSetID, int symbolType, bool onePerReel)
        {
            int iNum = 0;

            if (pListReelSets[reelSetID].GetIsActive())
            {
                iNum += pListReelSets[reelSetID].GetTotalNumberOfSymbolsOnReels(symbolType, onePerReel);
            }

            return iNum;
        }

        public void SetSymbolType(int reelSetID, int reelID, int row, int symbolType)
        {
            pListReelSets[reelSetID].SetSymbolType(reelID, row, symbolType);
        }

        //======================================
        // End Symbol Specific Methods (Symbol type, RowOnReel...)
        //======================================


        //======================================
        // Button Specific Events
        //======================================
        public void HandleMenuButton(ButtonEvent e)
        {
            // Each button handler goes through FireAction, so its guard checks apply. The menu
            // sound plays whether or not the action was allowed.
            FireAction(SlotActions.SHOW_PAYCHART);
            PlayMenuOpenSound();
        }

        public virtual void HandlePreviousButtonEvent(ButtonEvent e)
        {
            FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
            PlayMenuOPreviousSound();
        }

        public virtual void HandleReturnButtonEvent(ButtonEvent e)
        {
            FireAction(SlotActions.CLOSE_PAYCHARTS);
            PlayMenuCloseSound();
        }

        public virtual void HandleNextButtonEvent(ButtonEvent e)
        {
            FireAction(SlotActions.SHOW_NEXT_PAYCHART);
            PlayMenuNextSound();
        }
        //======================================
        // End Button Specific Events
        //======================================

        public override void DoShowPreviousPaychart()
        {
            // Wraps to the last page, so index 0 goes to m_iNumberOfPaycharts - 1.
            if (--m_iCurrentPaychartIndex < 0)
            {
                m_iCurrentPaychartIndex = m_iNumberOfPaycharts - 1;
            }
        }

        public override void DoShowNextPaychart()
        {
            // Payline cycling stops on the active sets before the paycharts take over the screen.
            for (int i = 0; i < pListReelSets.Size(); i++)
            {
                if (pListReelSets[i].GetIsActive())
                {
                    pListReelSets[i].EndPaylineCycle();
                }
            }

            if (m_eRenderState != RenderStates.SHOWING_PAYCHARTS)
            {
                PlayMenuOpenSound();
            }

            // The first call opens the charts at page 0 and broadcasts the show event. Later calls
            // step forward and wrap to 0 after the last page, so with 3 pages index 2 goes to 0.
            if (m_eRenderState != RenderStates.SHOWING_PAYCHARTS)
            {
                SlotEventDispatcher.Broadcast(new SlotEventShowPaycharts());
                m_eRenderState = RenderStates.SHOWING_PAYCHARTS;
                m_iCurrentPaychartIndex = 0;
            }
            else if (++m_iCurrentPaychartIndex >= m_iNumberOfPaycharts)
            {
                m_iCurrentPaychartIndex = 0;
            }
        }

        public override void DoClosePaycharts()
        {
            // Closing always returns to the reels and resets to the first page.
            SlotEventDispatcher.Broadcast(new SlotEventClosePaycharts());
            m_eRenderState = RenderStates.SHOWING_REELS;
            m_iCurrentPaychartIndex = 0;
        }

        public override void DoCashOut()
        {
            // Active sets stop cycling their lines before the base cash-out runs.
            for (int i = 0; i < pListReelSets.Size(); i++)
            {
                if (pListReelSets[i].GetIsActive())
                {
                    pListReelSets[i].EndPaylineCycle();
                }
            }

            base.DoCashOut();
        }

        /// <summary>
        /// Empty menu sound hooks for derived games.
        /// </summary>
        public virtual void PlayMenuOpenSound()
        {

        }

        public virtual void PlayMenuCloseSound()
        {

        }

        public virtual void PlayMenuNextSound()
        {

        }

        public virtual void PlayMenuOPreviousSound()
        {

        }

        public override void RenderPaycharts()
        {
            // When the static flag is set, the draw region is narrowed to the help-screen sub
            // region and put back after drawing. The page is drawn into paychartDrawRect with
            // GetTransformForPaychart, which is null by default.
            if (pListPaychartDrawables[m_iCurrentPaychartIndex] != null)
            {
                PhantomRect origRect = DrawUtils.GetDrawRegionRect();
                
                if (TORVOVANFiveReelSlotGame.useHelpScreenSubRegion)
                {
                    // changing draw region so help screens won't be drawn on lower-left and lower-right bonus pay notes.
                    DrawUtils.SetDrawRegion(TORVOVANFiveReelSlotGame.helpScreenSubRegion);
                }

                RenderTransform transform = this.GetTransformForPaychart();

                pListPaychartDrawables[m_iCurrentPaychartIndex].Draw(paychartDrawRect, transform);

                if (TORVOVANFiveReelSlotGame.useHelpScreenSubRegion)
                {
                    DrawUtils.SetDrawRegion(origRect);
                }
            }
        }

        public virtual RenderTransform GetTransformForPaychart()
        {
            return null;
        }

        public override void UpdateFreeSpinsTriggeredState()
        {
            // Waits fTimeToShowTriggered ms from the state timer, using the top bonus stack entry.
            // Then it enters free spins in SHOWING_PAYOUTS with all lines marked shown.
            if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > m_CurrentBonusStack.Last().fTimeToShowTriggered)
            {  
                m_eGameState = GameStates.SHOWING_PAYOUTS;
                SetAllSymbolsState(SymbolStates.IDLE);
                ClearWinningLines();

                CalibrateFreeSpins();

                StartFreeSpinMusic();
                // The flag is set after CalibrateFreeSpins and StartFreeSpinMusic, so both still
                // see the free spin flag as it was before.
                m_bDoingFreeSpins = true;
                SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsStarted());

                m_bShownAllWinningPaylines = true;

                // Both timers restart, so the free spin paying-out logic measures from this
                // moment.
                m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
                m_fCreditPaidOutTimer = PhantomUtil.PhantomGetTimeMS();
            }
        }

        public virtual void CalibrateFreeSpins()
        {

        }

        public override void UpdateTransitionOutOfFreeSpinMode()
        {
            // Waits 3000 ms, or 5 ms with insta-spins, after the timer that
            // TransitionOutOfFreeSpins set.
            float updateInterval = 3000; // in ms

            if (bInstaSpinsEnabled)
            {
                updateInterval = 5;
            }

            if (PhantomUtil.PhantomGetTimeMS() - m_fStateUpdateTimer > updateInterval)
            {
                // The flag is cleared before the stats and the ended event. Pending credits and
                // the win meter are zeroed, so the base game starts with nothing left to count.
                m_bDoingFreeSpins = false;
                AdjustFreeSpinStats();
                SlotEventDispatcher.Broadcast(new SlotEventFreeSpinsEnded(m_i64FreeSpinWinAmount, (int)m_eCurrentDenomination, bDreamWorld, m_iLastFreeSpinsID));
                ClearWinningLines();

                CalibrateNormalSpins();

                m_i64CreditsToPayout = 0;
                m_iWinAmount = 0;
                StopFreeSpinMusic();
                m_bPaidOutThisSpin = false;
                CheckPayoutStatus();
            }
        }

        public virtual void CalibrateNormalSpins()
        {

        }

        /// <summary>
        /// Enters the transition state, where the win meter shows 0, and starts the timer
        /// UpdateTransitionOutOfFreeSpinMode waits on.
        /// </summary>
        public override void TransitionOutOfFreeSpins()
        {
            m_eGameState = GameStates.TRANSITION_OUT_OF_FREE_SPINS;
            ResetFreeSpinSpecificVariables();
            ClearWinningLines();
            m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
        }

        public override void SetTriggeredBonusSymbolsToAnimate(WinningLineInfo line)
        {
            // Passes true as the extra argument to the two-argument overload.
            SetTriggeredBonusSymbolsToAnimate(line, true);
        }

        public override void TriggerBonus()
        {
            m_eGameState = GameStates.SHOWING_BONUS_TRIGGERED;

            m_i64BonusWinAmount = 0;

            InitBonusTriggered();

            // With a positive show time, the trigger symbols animate. With zero, the timer is
            // zeroed and UpdateBonusTriggeredState runs at once.
            if(m_CurrentBonusStack.Last().fTimeToShowTriggered > 0)
            {
                RestartSymbolAnimations();

                SetTriggeredBonusSymbolsToAnimate(m_CurrentBonusStack.Last().line);
            }
            else
            {
                m_fStateUpdateTimer = 0;
                UpdateBonusTriggeredState();
            }

            // These stamps run after either branch, so the state timer ends at the current time
            // even when it was zeroed above.
            m_bChangedPaylines = true;
            m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();

            m_fStateUpdateTimer = PhantomUtil.PhantomGetTimeMS();
        }

        public bool HasShownAllWinningPaylines()
        {
            // True only if every active set reports all its lines shown. It is also true when no
            // set is active.
            bool bRet = true;
            int i = 0;

            for (i = 0; i < pListReelSets.Size(); i++)
            {
                if (pListReelSets[i].GetIsActive() && !pListReelSets[i].HasShownAllWinningPaylines())
                {
                    bRet = false;
                }
            }

            return bRet;
        }

        public override void UpdatePaylineLayer()
        {
            if (m_eGameState == GameStates.SHOWING_PAYOUTS)
            {
                // Advances once m_fPaylineCycleRate ms have passed or all sets are done. It then
                // broadcasts the inherited currentWinningLines with the current index.
                if (PhantomUtil.PhantomGetTimeMS() - m_fPaylineChangedTimer > m_fPaylineCycleRate || HasShownAllWinningPaylines())
                {
                    AdvanceWinningLines();

                    m_fPaylineChangedTimer = PhantomUtil.PhantomGetTimeMS();

                    SlotEventDispatcher.Broadcast(new SlotEventShowWinningLine(currentWinningLines, m_iCurrentWinningLineIndex));
                }
            }
        }

        public override void AdvanceWinningLines()
        {
            // The index only counts up, since each set cycles its own lines. When all sets are
            // done it resets to 0 and cycling restarts at 2000 ms, so the lines keep repeating.
            m_iCurrentWinningLineIndex++;

            if (HasShownAllWinningPaylines())
            {
                m_iCurrentWinningLineIndex = 0;

                m_bShownAllWinningPaylines = true;

                // re-enable payline cycling
                for (int i = 0; i < pListReelSets.Size(); i++)
                {
                    if (pListReelSets[i].GetIsActive())
                    {
                        pListReelSets[i].SetPaylinesToCycle(GetPaylineCycleInterval());
                    }
                }
            }
        }

        public override void AwardRemainingCredits()
        {
            // After the base award, any big win ends. In free spins the pending fade-in is
            // cancelled and the music is brought back now.
            base.AwardRemainingCredits();

            if (pBigWinController != null)
            {
                pBigWinController.StopBigWin();
            }

            if (m_bDoingFreeSpins)
            {
                m_bShouldDoFreeSpinMusicFadeIn = false;
                ContinueFreeSpinMusic();
            }
        }

        public override void FireAction(SlotActions action)
        {
            switch (action)
            {
                case SlotActions.MAX_BET:
                    {
                        // Max bet in credits is the feature bet times the max bet per line, plus
                        // paylines times max bet per line divided by lines per bet, using integer
                        // division. Example: feature bet 0, 25 lines, max 10 and 1 line per bet
                        // give 250.
                        long maxBetAmount = (m_iFeatureBet * GetMaxBetPerLine()) + ((m_iNumberOfPaylines * GetMaxBetPerLine()) / m_iLinesPerBet);

                        // In free spins max bet acts as repeat bet. The fallbacks are a skill
                        // stop, then finishing the count-up.
                        if (m_bDoingFreeSpins)
                        {
                            if (OkToFireRepeatBet())
                            {
                                DoPlayRepeatBet();
                            }
                            else if (OkayToDoSkillStop())
                            {
                                DoSkillStop();
                            }
                            else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
                            {
                                AwardRemainingCredits();
                            }
                        }
                        else if (OkToFireMaxBet())
                        {
                            DoMaxBet();
                        }
                        else if (OkayToDoSkillStop())
                        {
                            DoSkillStop();
                        }
                        else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
                        {
                            // After the payout is finished, the insufficient-funds event is raised
                            // if credits are still below the max bet.
                            AwardRemainingCredits();

                            if (m_iCredits < maxBetAmount)
                            {
                                SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
                            }
                        }
                        else if (m_iCredits < maxBetAmount)
                        {
                            if (m_eGameState == GameStates.PLACING_BETS || m_eGameState == GameStates.SHOWING_PAYOUTS)
                            {
                                SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
                            }
                        }
                    }
                    break;
                case SlotActions.PLAY_REPEAT_BET:
                    if (OkToFireRepeatBet())
                    {
                        DoPlayRepeatBet();
                    }
                    else if (OkayToDoSkillStop())
                    {
                        DoSkillStop();
                    }
                    else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
                    {
                        AwardRemainingCredits();

                        // The shortfall event is not raised during free spins.
                        if (m_iCredits < GetTotalBetAmount() && !m_bDoingFreeSpins)
                        {
                            SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
                        }
                    }
                    else if (m_iCredits < GetTotalBetAmount())
                    {
                        if (m_eGameState == GameStates.PLACING_BETS || m_eGameState == GameStates.SHOWING_PAYOUTS)
                        {
                            SlotEventDispatcher.Broadcast(new SlotEventInsufficientFundsBet());
                        }
                    }
                    break;
                case SlotActions.BET_ONE_CREDIT:
                    if (OkToFireBetOneCredit())
                    {
                        DoBetOneCredit();
                    }
                    else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
                    {
                        AwardRemainingCredits();
                    }
                    break;
                case SlotActions.BET_ONE_PAYLINE:
                    if (OkToFireBetOnePayline())
                    {
                        // If the last spin is fully settled, changing paylines first returns to
                        // PLACING_BETS, clears lines, idles the symbols and zeroes the win meter.
                        if (IsCountupAndSpinCompleted())
                        {
                            m_eGameState = GameStates.PLACING_BETS;

                            ClearWinningLines();
                            SetAllSymbolsState(SymbolStates.IDLE);

                            m_iWinAmount = 0L;
                        }

                        DoBetOnePayline();
                    }
                    else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
                    {
                        AwardRemainingCredits();
                    }
                    break;
                case SlotActions.BET_ONE_LESS_CREDIT:
                    if (OkToFireBetOneLessCredit())
                    {
                        DoBetOneLessCredit();
                    }
                    else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
                    {
                        AwardRemainingCredits();
                    }
                    break;
                case SlotActions.BET_ONE_LESS_PAYLINE:
                    if (OkToFireBetOneLessPayline())
                    {
                        if (IsCountupAndSpinCompleted())
                        {
                            m_eGameState = GameStates.PLACING_BETS;

                            ClearWinningLines();
                            SetAllSymbolsState(SymbolStates.IDLE);

                            m_iWinAmount = 0L;
                        }

                        DoBetOneLessPayline();
                    }
                    else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
                    {
                        AwardRemainingCredits();
                    }
                    break;
                case SlotActions.SHOW_PREVIOUS_PAYCHART:
                    if (OkToShowOrChangePaychart())
                    {
                        DoShowPreviousPaychart();
                    }
                    break;
                case SlotActions.SHOW_PAYCHART:
                    // When showing the paychart is not allowed, a running payout or five-of-a-kind
                    // display is finished instead.
                    if (OkToShowOrChangePaychart())
                    {
                        DoShowNextPaychart();
                    }
                    else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
                    {
                        AwardRemainingCredits();
                    }
                    else if (m_eGameState == GameStates.SHOWING_FIVE_OF_A_KIND)
                    {
                        AwardRemainingCredits();
                    }
                    break;
                case SlotActions.SHOW_NEXT_PAYCHART:
                    if (OkToShowOrChangePaychart())
                    {
                        DoShowNextPaychart();
                    }
                    break;
                case SlotActions.CLOSE_PAYCHARTS:
                    if (OkToShowOrChangePaychart())
                    {
                        DoClosePaycharts();
                    }
                    break;
                case SlotActions.SHOW_INSERT_MONEY:
                    if (OkToShowInsertMoneyDiaglogue())
                    {
                        DoShowInsertMoney();
                    }
                    break;
                case SlotActions.FINISH_PAYOUTS:
                    // Finishes the payout without any guard check.
                    AwardRemainingCredits();
                    break;
                case SlotActions.CASH_OUT:
                    if (OkToFireCashOut())
                    {
                        DoCashOut();
                    }
                    else if (m_eGameState == GameStates.SHOWING_PAYOUTS)
                    {
                        AwardRemainingCredits();
                    }
                    break;
            }
        }

        public override VetoVote VetoRequestLineIncrementExternal(SlotEvent e)
        {
            // Always denies outside requests to raise the line count.
            return VetoVote.DENY;
        }
    }
}
