/*
 * Drives win celebrations for a slot game from slot events, counting each win up on screen while
 * playing award animations and sounds picked by the win's size. The constructor registers for
 * events and runs InitCoords; StartAssetInitSequence then queues a bundle load and LoadAssets,
 * whose steps must finish before Update, Draw or any event that touches the win sprite or
 * accumulator. SPIN_STARTED stores the bet figures that START_PAYOUTS later uses to pick a
 * celebration level and a count-up duration, and FINISHED_PAYOUT stops the celebrations and the
 * counter loop. Subclasses supply assets, thresholds, coordinates and sounds through the empty or
 * null-returning virtual hooks.
 */
using UnityEngine;
using System.Collections;

#pragma warning disable 1591

namespace RENNOTIA.Foundation.Slot
{
    //Required bundles
    //WiSlotCelebrations

    //========================================================================================
    public class WiSlotCelebrations : SlotCelebrationsManager
    {
        /// <summary>
        /// Celebration tiers used as indexes into every per-level array below; COUNT sizes those
        /// arrays, so NONE through NINE map to slots 0 to 9.
        /// </summary>
        protected enum SlotCelebrationLevel
        {
            NONE = 0,

            ONE,
            TWO,
            THREE,
            FOUR,
            FIVE,
            SIX,
            SEVEN,
            EIGHT,
            NINE,

            COUNT,
        }

        /// <summary>
        /// Indexes into pList_CelebrationRects; COUNT gives the number of rectangles the list is
        /// expected to hold.
        /// </summary>
        protected enum DisplayPositions
        {
            Win_Meter_Rect = 0,

            COUNT,
        };

        /// <summary>
        /// Static, so they must be set before InitAssetBundles runs; they are passed unchanged to
        /// the bundle's Init.
        /// </summary>
        public static int WiSlotCelebrationsBundleVersion = 1;
        public static string WiSlotCelebrationsResourcePath = string.Empty;

        protected int SCREEN_WIDTH = 1280;
        protected int SCREEN_HEIGHT = 720;

        protected PhantomJSONData jsonData;
        protected PhantomFont pFont_WinAmount;
        protected PhantomSprite pSprite_WinAmount;
        protected PhantomSample genericCreditCounterSample;

        /// <summary>
        /// Per-level award slots, each indexed by SlotCelebrationLevel; a null slot means that
        /// level has no such visual or sound, and every loop over them skips nulls.
        /// </summary>
        protected PhantomParticleSystem[] pMainAreaAward_Efx = new PhantomParticleSystem[(int)SlotCelebrationLevel.COUNT];
        protected PhantomSprite[] pMainAreaAward_Sprite = new PhantomSprite[(int)SlotCelebrationLevel.COUNT];
        protected PhantomParticleSystem[] pWinMeterAward_Efx = new PhantomParticleSystem[(int)SlotCelebrationLevel.COUNT];
        protected PhantomSprite[] pWinMeterAward_Sprite = new PhantomSprite[(int)SlotCelebrationLevel.COUNT];
        protected PhantomParticleSystem[] pWinTypeExclamation_Efx = new PhantomParticleSystem[(int)SlotCelebrationLevel.COUNT];
        protected PhantomSprite[] pWinTypeExclamation_Sprite = new PhantomSprite[(int)SlotCelebrationLevel.COUNT];
        protected PhantomSample[] pWinTypeExclamation_Samples = new PhantomSample[(int)SlotCelebrationLevel.COUNT];

        /// <summary>
        /// Win-to-bet ratio each level needs, indexed by SlotCelebrationLevel and filled by
        /// InitThresholdLevels; GetPayoutThreshold compares against these from NINE downward.
        /// </summary>
        protected float[] fThresholds = new float[(int)SlotCelebrationLevel.COUNT];
        protected TORVOVANClassicSlotCounterLoop m_pSlotCounterLoop;
        protected CreditAccumulator m_Accumulator_winAmount;
        protected bool m_bShowWinAsCash;

        /// <summary>
        /// Copied from the latest SPIN_STARTED event and read by GetCountupDuration; they stay zero
        /// until the first spin starts.
        /// </summary>
        private long m_iBetPerLine;
        private long m_iTotalBetAmount;
        private long m_iMaxTotalBetAmount;

        /// <summary>
        /// Screen rectangles indexed by DisplayPositions; InitPhantomSprites reads the
        /// Win_Meter_Rect entry, so InitCoords must have filled it before LoadAssets runs.
        /// </summary>
        protected PhantomArrayList<PhantomRect> pList_CelebrationRects;

        protected SlotCelebrationStyles eCelebrationStyle;
        /// <summary>
        /// Level chosen by the latest HandleSlotPaidOut; PlayPayingOutSound and
        /// GetCurrentCelebrationLevel read it afterwards.
        /// </summary>
        private int iCurrentCelebrationLevel;

        /// <summary>
        /// Set by InitAssetBundles and unloaded at the end of LoadAssets once every init step has
        /// taken what it needs from it.
        /// </summary>
        private PhantomAssetBundle bundle;

        //======================================================
        public WiSlotCelebrations(PhantomJSONData json, bool showingCash, SlotCelebrationStyles style)
            : base()
        {
            // Listeners are registered before the JSON data and flags are stored, so any event
            // dispatched in between would see those fields unset.
            AddSlotEventListeners();

            jsonData = json;
            m_bShowWinAsCash = showingCash;
            eCelebrationStyle = style;

            // Runs InitCoords now, ahead of asset loading, because the sprites built in LoadAssets
            // are positioned from pList_CelebrationRects.
            InitPreAssetVariables();
        }

        //======================================================
        public override void AddSlotEventListeners()
        {
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.PAYOUT, HandleSlotEvent);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.START_PAYOUTS, HandleSlotEvent);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FINISHED_LOADING, HandleSlotEvent);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.TOGGLE_SHOW_CASH_CREDITS, HandleSlotEvent);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FINISHED_PAYOUT, HandleSlotEvent);
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, HandleSlotEvent);
        }

        //======================================================
        public override void RemoveSlotEventListeners()
        {
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.PAYOUT, HandleSlotEvent);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.START_PAYOUTS, HandleSlotEvent);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FINISHED_LOADING, HandleSlotEvent);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.TOGGLE_SHOW_CASH_CREDITS, HandleSlotEvent);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FINISHED_PAYOUT, HandleSlotEvent);
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SPIN_STARTED, HandleSlotEvent);
        }

        //======================================================
        public void StartAssetInitSequence()
        {
            // Binds the init queue to the GameRenderer on the object named "ParentObject"; that
            // object must exist in the scene or GetComponent is called on null.
            InitCoroutineQueue.Init(GameObject.Find("ParentObject").GetComponent<GameRenderer>());

            // The bundle setup is queued before LoadAssets so the queue runs it first; subclasses
            // can add further bundles by overriding AddInitAssetBundlesMethods.
            AddInitAssetBundlesMethods();
            InitCoroutineQueue.Add(LoadAssets());
        }

        //======================================================
        public virtual void AddInitAssetBundlesMethods()
        {
            InitCoroutineQueue.Add(InitAssetBundles());
        }

        //============================================================
        IEnumerator InitAssetBundles()
        {
            // A new bundle is created each time this runs, replacing any earlier reference in the
            // field.
            bundle = new PhantomAssetBundle();
            bundle.Init("WiSlotCelebrations.unity3d", WiSlotCelebrationsBundleVersion, WiSlotCelebrationsResourcePath);

            // Yields one frame at a time until the bundle reports ready, so at least one frame
            // always passes even if it is ready at once.
            do
            {
                yield return null;
            } while (!bundle.ReadyForLoad());

            // Tells the init queue this step is done; without it the queued LoadAssets would not
            // get its turn.
            InitCoroutineQueue.EndInitCoroutine();
        }

        //======================================================
        public IEnumerator LoadAssets()
        {
            // Each init step is followed by one yielded frame to spread loading over several
            // frames.
            InitPhantomTextures();
            yield return null;

            InitPhantomTilemaps();
            yield return null;

            InitPhantomFonts();
            yield return null;

            InitPhantomTexts();
            yield return null;

            // Sprites are built before InitPostAssetVariables because the accumulator created
            // there wraps pSprite_WinAmount.
            InitPhantomSprites();
            yield return null;

            InitPostAssetVariables();
            yield return null;

            // Unloading comes after every init step, once nothing more is read from the bundle.
            if (bundle != null)
            {
                bundle.Unload();
            }

            // Signals the queue that asset loading has finished, as InitAssetBundles does for its
            // own step.
            InitCoroutineQueue.EndInitCoroutine();
        }

        //======================================================
        public virtual void InitPreAssetVariables()
        {
            // Base version only runs InitCoords; overrides should keep calling it, or
            // pList_CelebrationRects stays empty and InitPhantomSprites will index into it.
            InitCoords();
        }

        //======================================================
        public virtual void InitPostAssetVariables()
        {
            // Thresholds are set here, after assets load, and must be in place before the first
            // START_PAYOUTS, since GetPayoutThreshold reads fThresholds.
            InitThresholdLevels();

            // The accumulator drives the win sprite created in InitPhantomSprites; a null sprite
            // here would mean InitPhantomSprites was overridden without building it.
            m_Accumulator_winAmount = new CreditAccumulator(pSprite_WinAmount);
            m_pSlotCounterLoop = new TORVOVANClassicSlotCounterLoop();
        }

        //======================================================
        public virtual void InitThresholdLevels()
        {

        }

        //======================================================
        public virtual void InitPhantomTextures()
        {

        }

        //======================================================
        public virtual void InitPhantomTilemaps()
        {

        }

        //======================================================
        public virtual void InitPhantomFonts()
        {

        }

        //======================================================
        public virtual void InitPhantomTexts()
        {

        }

        //======================================================
        public virtual void InitPhantomParticleSystems()
        {

        }

        //======================================================
        public virtual void InitPhantomSprites()
        {
            // Starts with empty text in the win-amount font loaded by InitPhantomFonts, centred on
            // and constrained to the width of the win meter rectangle.
            pSprite_WinAmount = new PhantomSprite(string.Empty, pFont_WinAmount);
            pSprite_WinAmount.SetMidPosition(pList_CelebrationRects[(int)DisplayPositions.Win_Meter_Rect].Center());
            pSprite_WinAmount.SetDrawWithinWidth(pList_CelebrationRects[(int)DisplayPositions.Win_Meter_Rect].w);
            pSprite_WinAmount.SetFadeLevel(1);

            // Builds a sprite only for levels whose effect slot was filled earlier; the win meter
            // slots are not built here and stay null unless a subclass sets them.
            for (int iIndex = 0; iIndex < (int)SlotCelebrationLevel.COUNT; ++iIndex)
            {
                if (pMainAreaAward_Efx[iIndex] != null)
                {
                    pMainAreaAward_Sprite[iIndex] = new PhantomSprite(pMainAreaAward_Efx[iIndex]);
                    pMainAreaAward_Sprite[iIndex].SetMidPosition(0.5f, 0.5f);
                }

                if (pWinTypeExclamation_Efx[iIndex] != null)
                {
                    pWinTypeExclamation_Sprite[iIndex] = new PhantomSprite(pWinTypeExclamation_Efx[iIndex]);
                    pWinTypeExclamation_Sprite[iIndex].SetMidPosition(0.5f, 0.5f);
                }
            }
        }

        //======================================================
        public virtual void InitCoords()
        {

        }

        //======================================================
        public override void Update()
        {
            // pSprite_WinAmount is used without a null check, so Update must not run before
            // LoadAssets has finished.
            pSprite_WinAmount.Update();

            // Every per-level sprite is ticked, not just the current level, so animations queued
            // for an earlier win keep running.
            for (int iIndex = 0; iIndex < (int)SlotCelebrationLevel.COUNT; ++iIndex)
            {
                if (pMainAreaAward_Sprite[iIndex] != null)
                {
                    pMainAreaAward_Sprite[iIndex].Update();
                }

                if (pWinMeterAward_Sprite[iIndex] != null)
                {
                    pWinMeterAward_Sprite[iIndex].Update();
                }

                if (pWinTypeExclamation_Sprite[iIndex] != null)
                {
                    pWinTypeExclamation_Sprite[iIndex].Update();
                }
            }

            if (m_pSlotCounterLoop != null)
            {
                m_pSlotCounterLoop.Update();
            }
        }

        //========================================================
        public bool IsWinAmountAdjusting()
        {
            // Reports whether the accumulator is still counting toward its target value.
            return m_Accumulator_winAmount.IsAdjusting();
        }

        //======================================================
        public virtual void UpdateWinAmount()
        {
            m_Accumulator_winAmount.Update();
        }

        //========================================================
        public void ResetWinAmount()
        {
            m_Accumulator_winAmount.Reset();
        }

        //======================================================
        public override void DrawMainAreaCelebrations()
        {
            // For each level the main-area award is drawn before its exclamation, and the win
            // amount is drawn last so it appears on top of both.
            for (int iIndex = 0; iIndex < (int)SlotCelebrationLevel.COUNT; ++iIndex)
            {
                if (pMainAreaAward_Sprite[iIndex] != null)
                {
                    pMainAreaAward_Sprite[iIndex].Draw();
                }

                if (pWinTypeExclamation_Sprite[iIndex] != null)
                {
                    pWinTypeExclamation_Sprite[iIndex].Draw();
                }
            }

            pSprite_WinAmount.Draw();
        }

        //======================================================
        public override void DrawWinMeterCelebrations()
        {
            for (int iIndex = 0; iIndex < (int)SlotCelebrationLevel.COUNT; ++iIndex)
            {
                if (pWinMeterAward_Sprite[iIndex] != null)
                {
                    pWinMeterAward_Sprite[iIndex].Draw();
                }
            }
        }

        //======================================================
        public override void Draw()
        {
            // Main-area layers are drawn before the win meter layer, so win meter sprites render
            // over them.
            DrawMainAreaCelebrations();
            DrawWinMeterCelebrations();
        }

        //======================================================
        public override void HandleSlotEvent(SlotEvent e)
        {
            // Every event from AddSlotEventListeners is routed here; PAYOUT is received but
            // changes nothing.
            switch (e.eventType)
            {
                case SlotEventTypes.PAYOUT:
                {
                    break;
                }
                case SlotEventTypes.START_PAYOUTS:
                {
                    SlotEventStartPayouts paidEvent = e as SlotEventStartPayouts;
                    // Passes -1 as the game type; the level, count-up and sound are chosen from
                    // the credits and bet carried by the event.
                    HandleSlotPaidOut(-1, paidEvent.creditsPaid, paidEvent.creditsBet, (SlotMachineDenominations)paidEvent.denom,
                                        paidEvent.bDreamWorldOdds, paidEvent.bDoingFreeSpins, paidEvent.bPaidForSpin);
                    break;
                }
                case SlotEventTypes.FINISHED_PAYOUT:
                {
                    // Clears celebrations and the counter loop so the next spin starts silent and
                    // idle.
                    StopCelebrations();
                    StopCreditCounterLoop();

                    break;
                }
                case SlotEventTypes.TOGGLE_SHOW_CASH_CREDITS:
                {
                    // The cast assumes TOGGLE_SHOW_CASH_CREDITS always arrives as a
                    // SlotEventSetShowCashOrCredits; any other type makes showCashEvent null.
                    SlotEventSetShowCashOrCredits showCashEvent = e as SlotEventSetShowCashOrCredits;
                    m_bShowWinAsCash = showCashEvent.bShowingCash;

                    break;
                }
                case SlotEventTypes.SPIN_STARTED:
                {
                    SlotEventSpinStarted startEvent = e as SlotEventSpinStarted;
                    // Stores the bet figures that GetCountupDuration later reads for the next
                    // payout.
                    m_iBetPerLine = startEvent.creditsPerLine;
                    m_iTotalBetAmount = startEvent.totalBetAmount;
                    m_iMaxTotalBetAmount = startEvent.totalMaxBetAmount;

                    // The win meter restarts from nothing on each spin, so a payout never adds to
                    // the previous spin's total.
                    m_Accumulator_winAmount.Reset();

                    StopSmallPaySounds();
                    break;
                }
            }
        }
        
        //==========================================================
        public override void HandleSlotPaidOut(int gameType, long credits, long betAmount, SlotMachineDenominations denom, 
            bool bDreamWorld, bool bDoingFreeSpins, bool bPaidForSpin)
        {
            // Level is chosen first because the animation queues and PlayPayingOutSound below all
            // read iCurrentCelebrationLevel.
            iCurrentCelebrationLevel = GetPayoutThreshold(betAmount, credits);

            float startTime = PhantomUtil.PhantomGetTimeMS();
            // Count-up and both animations share one start time, so the number and the visuals
            // begin together.
            m_Accumulator_winAmount.Add(credits, GetCountupDuration(betAmount,credits), startTime);

            // Only the chosen level's sprites are started; a level with no effect has a null slot
            // and is skipped.
            if (pMainAreaAward_Sprite[iCurrentCelebrationLevel] != null)
            {
                pMainAreaAward_Sprite[iCurrentCelebrationLevel].QueueStartAnimation(startTime);
            }

            if (pWinTypeExclamation_Sprite[iCurrentCelebrationLevel] != null)
            {
                pWinTypeExclamation_Sprite[iCurrentCelebrationLevel].QueueStartAnimation(startTime);
            }

            // Free-spins flag is forwarded so the sound branch can choose the generic counter loop
            // instead of a level-specific one.
            PlayPayingOutSound(bDoingFreeSpins);
        }

        //======
        public virtual void StopCelebrations()
        {
            // Base version only stops win meter celebrations, whose base method is empty;
            // subclasses extend either method.
            StopWinMeterCelebrations();
        }

        //======
        public override void StopWinMeterCelebrations()
        {

        }

        //======================================================
        public virtual void StopCreditCounterLoop()
        {
            // Null check covers a FINISHED_PAYOUT arriving before InitPostAssetVariables has
            // created the loop.
            if (m_pSlotCounterLoop != null)
            {
                m_pSlotCounterLoop.Stop();
            }
        }

        //======================================================
        protected virtual void PlayPayingOutSound(bool m_bDoingFreeSpins)
        {
            // Free spins always use the generic counter sample with no stinger and a fixed beat of
            // 125, whatever the celebration level.
            if (m_bDoingFreeSpins)
            {
                if (m_pSlotCounterLoop != null && genericCreditCounterSample != null)
                {
                    m_pSlotCounterLoop.Start(genericCreditCounterSample, null, 125);
                }
            }
            else if(IsCounterLoop(iCurrentCelebrationLevel))
            {
                // Loop and stinger come from per-level hooks; the loop starts only if a counter
                // loop sample exists, and the stinger may be null.
                PhantomSample counterLoop = GetCounterLoop(iCurrentCelebrationLevel);
                PhantomSample stinger = GetStinger(iCurrentCelebrationLevel);

                if (m_pSlotCounterLoop != null && counterLoop != null)
                {
                    m_pSlotCounterLoop.Start(counterLoop, stinger, GetCounterLoopBeatTime(iCurrentCelebrationLevel));
                }
            }
            else
            {
                // Levels without a counter loop play a single celebration sample; with the base
                // hooks, which return null, nothing plays.
                PhantomSample multipleWinSample = GetCelebrationSample(iCurrentCelebrationLevel);

                if (multipleWinSample != null)
                {
                    multipleWinSample.Play();
                }
            }
        }

        //======================================================
        protected virtual PhantomSample GetCounterLoop(int iCelebrationLevel)
        {
            // Hooks below return no sound, false or zero, so a subclass must override them for
            // level sounds to play.
            return null;
        }

        //======================================================
        protected virtual PhantomSample GetStinger(int iCelebrationLevel)
        {
            return null;
        }

        //======================================================
        protected virtual PhantomSample GetCelebrationSample(int iCelebrationLevel)
        {
            return null;
        }

        //======================================================
        protected virtual bool IsCounterLoop(int celebrationLevel)
        {
            return false;
        }

        //======================================================
        protected virtual float GetCounterLoopBeatTime(int celebrationLevel)
        {
            return 0;
        }

        //======================================================
        protected long GetBetPerLine()
        {
            // Accessors return the values stored by the latest SPIN_STARTED, or zero before the
            // first one.
            return m_iBetPerLine;
        }

        //======================================================
        protected long GetTotalMaxBet()
        {
            return m_iMaxTotalBetAmount;
        }

        //======================================================
        private long GetTotalBetAmount()
        {
            return m_iTotalBetAmount;
        }

        //======================================================
        protected int GetCurrentCelebrationLevel()
        {
            return iCurrentCelebrationLevel;
        }

        //======================================================
        protected virtual float GetCountupDuration(long betAmount, long totalWinAmount)
        {
            float countUpDuration = 0.0f;
            // Win size measured in multiples of the bet per line: 5000 credits at 50 per line
            // gives 100; GetBetPerLine must be non-zero.
            long numOfTotalMaxBetMultipliers = totalWinAmount / GetBetPerLine();

            int iDurationLevel = 0;

            // Steps from largest to smallest, so the first bound the ratio exceeds sets the level;
            // 100 exceeds 97 but not 129, giving level 8.
            if (numOfTotalMaxBetMultipliers > 10000000)
            {
                iDurationLevel = 19;
            }
            else if (numOfTotalMaxBetMultipliers > 1500)
            {
                iDurationLevel = 18;
            }
            else if (numOfTotalMaxBetMultipliers > 1250)
            {
                iDurationLevel = 17;
            }
            else if (numOfTotalMaxBetMultipliers > 1000)
            {
                iDurationLevel = 16;
            }
            else if (numOfTotalMaxBetMultipliers > 800)
            {
                iDurationLevel = 15;
            }
            else if (numOfTotalMaxBetMultipliers > 520)
            {
                iDurationLevel = 14;
            }
            else if (numOfTotalMaxBetMultipliers > 281)
            {
                iDurationLevel = 13;
            }
            else if (numOfTotalMaxBetMultipliers > 241)
            {
                iDurationLevel = 12;
            }
            else if (numOfTotalMaxBetMultipliers > 201)
            {
                iDurationLevel = 11;
            }
            else if (numOfTotalMaxBetMultipliers > 161)
            {
                iDurationLevel = 10;
            }
            else if (numOfTotalMaxBetMultipliers > 129)
            {
                iDurationLevel = 9;
            }
            else if (numOfTotalMaxBetMultipliers > 97)
            {
                iDurationLevel = 8;
            }
            else if (numOfTotalMaxBetMultipliers > 65)
            {
                iDurationLevel = 7;
            }
            else if (numOfTotalMaxBetMultipliers > 41)
            {
                iDurationLevel = 6;
            }
            else if (numOfTotalMaxBetMultipliers > 33)
            {
                iDurationLevel = 5;
            }
            else if (numOfTotalMaxBetMultipliers > 25)
            {
                iDurationLevel = 4;
            }
            else if (numOfTotalMaxBetMultipliers > 17)
            {
                iDurationLevel = 3;
            }
            else if (numOfTotalMaxBetMultipliers > 9)
            {
                iDurationLevel = 2;
            }
            else
            {
                iDurationLevel = 1;
            }

            // Bets above two thirds of the max total bet raise the level by one, bets below one
            // third lower it by one; with a max of 120, a bet of 90 raises level 8 to 9.
            if (betAmount > GetTotalMaxBet() * (2.0f / 3.0f))
            {
                iDurationLevel++;
            }
            else if (betAmount < GetTotalMaxBet() * (1.0f / 3.0f))
            {
                iDurationLevel--;
            }

            // Clamps the adjusted level to 1 through 19, so 19 plus one stays 19 and 1 minus one
            // becomes 1.
            if (iDurationLevel <= 0)
            {
                iDurationLevel = 1;
            }
            else if (iDurationLevel > 19)
            {
                iDurationLevel = 19;
            }

            // Maps the level to the duration handed to the accumulator; levels 1 and 2 give zero,
            // so small wins show at once, and level 9 from the example above gives 3500.
            switch (iDurationLevel)
            {
                case 1:
                default: countUpDuration = 0.0f; break;
                case 2: countUpDuration = 0.0f; break;
                case 3: countUpDuration = 450.0f; break;
                case 4: countUpDuration = 900.0f; break;
                case 5: countUpDuration = 1200.0f; break;
                case 6: countUpDuration = 1500.0f; break;
                case 7: countUpDuration = 2400.0f; break;
                case 8: countUpDuration = 2800.0f; break;
                case 9: countUpDuration = 3500.0f; break;
                case 10: countUpDuration = 3700.0f; break;
                case 11: countUpDuration = 5400.0f; break;
                case 12: countUpDuration = 6800.0f; break;
                case 13: countUpDuration = 9800.0f; break;
                case 14: countUpDuration = 15500.0f; break;
                case 15: countUpDuration = 22250.0f; break;
                case 16: countUpDuration = 28000.0f; break;
                case 17: countUpDuration = 34000.0f; break;
                case 18: countUpDuration = 39500.0f; break;
                case 19: countUpDuration = 48000.0f; break;
            }

            return countUpDuration;
        }

        //======================================================
        protected virtual int GetPayoutThreshold(long betAmount, long winAmount)
        {
            SlotCelebrationLevel iCelebrationLevel = SlotCelebrationLevel.NONE;

            // Ratio of win to bet as a float; a win of 500 on a bet of 50 gives 10.
            float betRatio = ((float)winAmount / (float)betAmount);

            // Checks from NINE downward, so the highest level whose threshold the ratio meets is
            // chosen; if fThresholds[FOUR] is 10 or less and FIVE is above 10, a ratio of 10 gives
            // FOUR.
            if (betRatio >= fThresholds[(int)SlotCelebrationLevel.NINE])
            {
                iCelebrationLevel = SlotCelebrationLevel.NINE;
            }
            else if (betRatio >= fThresholds[(int)SlotCelebrationLevel.EIGHT])
            {
                iCelebrationLevel = SlotCelebrationLevel.EIGHT;
            }
            else if (betRatio >= fThresholds[(int)SlotCelebrationLevel.SEVEN])
            {
                iCelebrationLevel = SlotCelebrationLevel.SEVEN;
            }
            else if (betRatio >= fThresholds[(int)SlotCelebrationLevel.SIX])
            {
                iCelebrationLevel = SlotCelebrationLevel.SIX;
            }
            else if (betRatio >= fThresholds[(int)SlotCelebrationLevel.FIVE])
            {
                iCelebrationLevel = SlotCelebrationLevel.FIVE;
            }
            else if (betRatio >= fThresholds[(int)SlotCelebrationLevel.FOUR])
            {
                iCelebrationLevel = SlotCelebrationLevel.FOUR;
            }
            else if (betRatio >= fThresholds[(int)SlotCelebrationLevel.THREE])
            {
                iCelebrationLevel = SlotCelebrationLevel.THREE;
            }
            else if (betRatio >= fThresholds[(int)SlotCelebrationLevel.TWO])
            {
                iCelebrationLevel = SlotCelebrationLevel.TWO;
            }
            else if (betRatio >= fThresholds[(int)SlotCelebrationLevel.ONE])
            {
                iCelebrationLevel = SlotCelebrationLevel.ONE;
            }
            else
            {
                // Ratios below the ONE threshold give NONE, index 0, whose slots are looked up
                // like any other level.
                iCelebrationLevel = SlotCelebrationLevel.NONE;
            }

            return (int)iCelebrationLevel;
        }

        //======================================================
        public virtual long GetCurrentValue()
        {
            // Passes through the value the accumulator is currently showing during the count-up.
            return m_Accumulator_winAmount.GetCurrentValue();
        }

        //======================================================
        public virtual long AwardRemainingCredits()
        {
            // Hands completion to the accumulator and returns its result, letting callers settle
            // the count-up at once instead of waiting for it to finish.
            return m_Accumulator_winAmount.AwardRemainingCredits();
        }

        //======================================================
        public virtual void StopSmallPaySounds()
        {

        }
    }
}
