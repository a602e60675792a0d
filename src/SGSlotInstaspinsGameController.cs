/*
 * Runs a slot game in instant-spin mode and gathers payout statistics. Awake turns off animations
 * and audio, has the game insert its own credits, and registers spin, payout, bonus and free-spin
 * handlers with the slot event dispatcher. Each paid spin goes through three handlers in turn.
 * OnSpinStarted adds the bet as a negative amount and charges a simulated bankroll, OnPayout adds
 * the wins, and OnReadyForNewSpin calls SubmitSpinData. SubmitSpinData adds the spin to the
 * lifetime totals, variance and bonus tallies, then passes a summary to
 * HandleSubmittedSpinReturnData, which sometimes appends it to a text file and then clears the
 * per-spin totals.
 */
using System.Collections.Generic;
using System.IO;
using System;

using UnityEngine;
using UnityEngine.SceneManagement;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;

using System.Diagnostics;
using Debug = UnityEngine.Debug;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Subclasses choose the concrete SlotGame type T. Awake and TrackIndividualSymbolPays cast
	/// Slot to HydraReelSlotGame, so those members need the attached game to be of that type.
	/// </summary>
	[RequireComponent(typeof(SlotGame))]
    public abstract class SGSlotInstaspinsGameController<T> : SGSlotGameController<T> where T : SlotGame
    {
        protected bool GUI_ON = true;
		protected bool SHIFT_GAME_RIGHT = true;
		protected bool bTestDreamWorld;
        protected bool bSkipAnimations;
        protected bool bLoadedGameControllerAssets;
        /// <summary>
        /// Per-spin totals. The bet total is kept as a negative sum because OnSpinStarted subtracts
        /// each bet, and the win total is kept as a positive sum. ResetVarsForNextSpin clears both
        /// after each submission.
        /// </summary>
        protected long totalCreditsBetForSpin;
        protected long totalCreditsWonForSpin;

        protected int nWinningSpins;
        /// <summary>
        /// Running sum of squared differences between each spin's return ratio and GetEV. The
        /// variance and standard deviation are worked out again from it on every submitted spin.
        /// </summary>
        protected double i64SumSquaredDifferences;
        protected double i64TotalVariance;
        protected double i64StandardDeviation;

        /// <summary>
        /// Simulated bankroll. It is refilled whenever it cannot cover a bet, and SubmitSpinData
        /// adds wins back into it.
        /// </summary>
        protected long i64TempBankroll;
        /// <summary>
        /// With 100 here and a bet of 25, a refill sets the bankroll to 2500.
        /// </summary>
        protected long i64StartingBankrollInBets = 100; // 100 Spins. Do NOT set to less than 1
        protected int nSpinsBeforeGoingBroke;
        protected int nTotalSpinsUsedBeforeResetting;
        protected int nTotalResets;
        /// <summary>
        /// Maps each bankroll's length in spins, counted until it could no longer cover a bet, to
        /// the number of bankrolls that lasted exactly that long.
        /// </summary>
        protected Dictionary<int, int> pDict_SpinsItTookToGoBrokeWithStartingBankroll = new Dictionary<int, int>();

        protected Texture2D STATS_BlackBGTexture2D;
        protected PhantomTexture blackBGTexture;
        private HydraPhantomButtonPalette pPalette_Dashboard;
        private HydraPhantomButton pButton_Spin;

        public int totalLifetimeSpins;
        public long totalLifetimeCreditsBet;
        public long totalLifetimeCreditsWon;

        /// <summary>
        /// Indexed by bonusID and sized to 256 in Awake. OnBonusEnded and OnFreeSpinsEnded each add
        /// one round and its credits.
        /// </summary>
        public int[] totalLifetimeBonusRounds;
        public long[] totalLifetimeBonusWinAmount;
        protected int iLifetimeFeatureBonusRounds;
        protected long iLifetimeFeatureBonusWinAmount;

        protected bool bSubmitSingleSymbolResults;
        /// <summary>
        /// Ten rows, one per reel set, each with 256 entries indexed by the winning symbol mapped
        /// into 0..255. iSpinCounter has a matching entry per reel set.
        /// </summary>
        protected int[][] iSymbolPayTracker = new int[][] { new int[256], new int[256], new int[256], new int[256], new int[256], new int[256], new int[256], new int[256], new int[256], new int[256] };
        protected int[] iSpinCounter = new int[10];

        /// <summary>
        /// HandleSubmittedSpinReturnData writes a report only when the lifetime spin count is a
        /// multiple of this value.
        /// </summary>
        protected int iSpinsUntilResultSubmission = 5000;
        protected PhantomArrayList<long> betPerLineAmounts;

        /// <summary>
        /// Timestamp set once in Awake, so every report written during one run goes to the same
        /// file names.
        /// </summary>
        protected string dateTimeString;

        protected string strClassName;

        GUIStyle guiTextStyle;
        
        /// <value>Enables/Disables the module for storing historical spins and result data for analysis</value>
        protected bool bTrackWinningSpins = false;

        protected SGSlotInstaspinsGameController() : base() { }

        protected override void Awake()
        {
			base.Awake ();

            // Chained assignment: the local skip flag and the game's instant-spin flag both become
            // true.
            bSkipAnimations = Slot.bInstaSpinsEnabled = true;
            dateTimeString = DateTime.Now.ToString("MM-dd-yyyy_h-mm-ss-tt");
            guiTextStyle = new GUIStyle();
            guiTextStyle.fontSize = 32;
            guiTextStyle.fontStyle = FontStyle.Bold;
            guiTextStyle.normal.textColor = Color.white;
            guiTextStyle.hover.textColor = Color.red;
            guiTextStyle.onHover.textColor = Color.red;
            AudioListener.volume = 0;
            DrawUtils.SetAspectRatio(16f / 9f);
            DrawUtils.SetStretchMode(StretchMode.NONE);

            PhantomGame.CONFIG_IsCheatingEnabled = true;

            // Every listener registered here is removed in OnDestroy with a delegate built from
            // the same method and instance. Such delegates compare equal, which is what lets the
            // removal find the registration.
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_INSERT_MONEY, new SlotEventDispatcher.EventHandler(this.HandleShowInsertMoney), new SlotEventDispatcher.EventVetoer(this.VetoShowInsertMoney));
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SAVE_SPECIAL_DATA, new SlotEventDispatcher.EventHandler(this.HandleSaveSpecialData));
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FINISHED_LOADING, new SlotEventDispatcher.EventHandler(this.HandleFinishedLoading));

            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.PAYOUT, new SlotEventDispatcher.EventHandler(this.OnPayout));
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, new SlotEventDispatcher.EventHandler(this.OnReadyForNewSpin));
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, new SlotEventDispatcher.EventHandler(this.OnSpinStarted));
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_STARTED, new SlotEventDispatcher.EventHandler(this.OnBonusStarted));
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_ENDED, new SlotEventDispatcher.EventHandler(this.OnBonusEnded));
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, new SlotEventDispatcher.EventHandler(this.OnFreeSpinsEnded));
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SLOT_SPECIAL_EVENT, new SlotEventDispatcher.EventHandler(this.OnSpecialEvent));

            PhantomGame.CONFIG_IsCheatingEnabled = true;
            SlotGame.CONFIG_drawSkittles = false;
            SlotGame.CONFIG_usingCredits = false;
            SlotGame.CONFIG_enableSkillStops = true;

            // These arrays must exist before any bonus event arrives, and a bonusID has to fall
            // within 0..255 to index them.
            totalLifetimeBonusRounds = new int[256];
            totalLifetimeBonusWinAmount = new long[256];

			// Used in the name of the single-symbol results file.
			strClassName = (Slot as HydraReelSlotGame).GetType().Name;
        }

        protected virtual void OnSpecialEvent(SlotEvent e)
        {
        }

        public virtual void Start()
        {
            Application.runInBackground = true;
            Application.targetFrameRate = 300;

            STATS_BlackBGTexture2D = Resources.Load("Black") as Texture2D;
            blackBGTexture = new PhantomTexture(STATS_BlackBGTexture2D, 8.5f / 10f, 8.5f / 72f);

			if (SHIFT_GAME_RIGHT)
			{
				DrawUtils.SetDrawRegion(new PhantomRect(0.3f, 0, 0.7f, 1));
			}

			// Buttons are built before the bet amounts. InitBetAmounts is virtual, so a subclass
			// can supply its own bet levels.
			InitButtons();

            InitBetAmounts();
        }

        protected virtual void InitBetAmounts()
        {
            betPerLineAmounts = new PhantomArrayList<long>();
            betPerLineAmounts.Add(1);
            betPerLineAmounts.Add(100);
            betPerLineAmounts.Add(9000000000);
            // Installs the list and selects its first entry, 1, as the starting bet per line.
            Slot.SetBetPerLineAmounts(betPerLineAmounts, betPerLineAmounts.First(), false);
        }

        private void InitButtons()
        {
            PhantomRect default_button_rect = new PhantomRect(.8f, .8f, .2f, .2f);            
            pPalette_Dashboard = new HydraPhantomButtonPalette();
            // The spin button covers the rectangle (.8, .8, .2, .2), uses its center as the anchor
            // and is given no textures. Pressing it runs HandleSpinButton.
            pButton_Spin = new HydraPhantomButton(default_button_rect, default_button_rect.Center(), null, null, null, null);
            pButton_Spin.SetControlName("Spin");
            pButton_Spin.SetEnabled(true);
            pButton_Spin.SetVisible(true);
            pButton_Spin.buttonEventHandler = HandleSpinButton;
            pPalette_Dashboard.AddButton(pButton_Spin, true);

            pPalette_Dashboard.SetActive(true);
            pPalette_Dashboard.SetVisible(true);
        }

        private void HandleSpinButton(ButtonEvent e)
        {
            // Asks for a repeat of the current bet through the dispatcher instead of calling the
            // game directly.
            SlotEventDispatcher.Broadcast(new SlotEventRequestRepeatBetExternal());
        }

        protected virtual double GetEV()
        {
            // Expected return per unit bet, used as the mean in the variance sum. Subclasses
            // override it to match their game.
            return 0.96;
        }

        protected override void Update()
        {
			// Nothing is updated or drawn until the game reports that its assets are loaded.
			if (!Slot.doneLoadingAssets)
			{
	            return;
			}

            // Input is captured before the game runs and is reset only after Draw, so UpdateGame
            // and HandleInput see the same frame's input.
            PhantomUtil.SetInputInformation();

            PhantomText.UpdateAllObjects();
            NewPhantomParticleSystem.UpdateAllObjects();

            DrawUtils.StartRender();
            // The game updates, handles input and draws inside SubregionRect, and the region is
            // unset again before the input reset.
            DrawUtils.SetDrawRegion(this.SubregionRect);
            
            this.Slot.UpdateGame();
            this.Slot.HandleInput();
            this.Slot.Draw();

            DrawUtils.UnSetDrawRegion();

            PhantomUtil.ResetInputData();
        }

        public void OnGUI()
        {
            if (GUI_ON)
            {
                // Payback is lifetime credits won over lifetime credits bet, times 100. For
                // example, 9600 won on 10000 bet shows 96.
                var pay_back_percentage = (float)((float)totalLifetimeCreditsWon / (float)totalLifetimeCreditsBet) * 100;
                string myString = "\nSpins: " + totalLifetimeSpins + "\nPayback %: " + pay_back_percentage
                    + "\n " + totalLifetimeCreditsWon + "/" + totalLifetimeCreditsBet + "\n";

                GUI.Label(new Rect(0, 0, Screen.height, Screen.width), myString, guiTextStyle);
            }
        }

        protected override void OnDestroy()
        {
            // Removes exactly the listeners added in Awake, before the base teardown runs.
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SHOW_INSERT_MONEY, new SlotEventDispatcher.EventHandler(this.HandleShowInsertMoney), new SlotEventDispatcher.EventVetoer(this.VetoShowInsertMoney));
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SAVE_SPECIAL_DATA, new SlotEventDispatcher.EventHandler(this.HandleSaveSpecialData));
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FINISHED_LOADING, new SlotEventDispatcher.EventHandler(this.HandleFinishedLoading));

            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.PAYOUT, new SlotEventDispatcher.EventHandler(this.OnPayout));
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.READY_FOR_NEW_SPIN, new SlotEventDispatcher.EventHandler(this.OnReadyForNewSpin));
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SPIN_STARTED, new SlotEventDispatcher.EventHandler(this.OnSpinStarted));
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.BONUS_STARTED, new SlotEventDispatcher.EventHandler(this.OnBonusStarted));
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.BONUS_ENDED, new SlotEventDispatcher.EventHandler(this.OnBonusEnded));
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, new SlotEventDispatcher.EventHandler(this.OnFreeSpinsEnded));
            SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.SLOT_SPECIAL_EVENT, new SlotEventDispatcher.EventHandler(this.OnSpecialEvent));

			base.OnDestroy ();
        }

        public virtual void HandleShowInsertMoney(SlotEvent e)
        {
            // Answers each request to show the insert-money screen by inserting 100000000 credits
            // directly, and passes bTestDreamWorld along.
            SlotEventDispatcher.Broadcast(new SlotEventInsertMoney(100000000, 0, bTestDreamWorld));
        }

		public VetoVote VetoShowInsertMoney(SlotEvent e)
		{
			// Votes DENY on every SHOW_INSERT_MONEY event.
			return VetoVote.DENY;
		}

        public void HandleSaveSpecialData(SlotEvent e)
        {
            // Stores only non-null save data. The bytes are saved as Base64 text under the active
            // scene's name plus TestSave, so each scene has one entry that every save overwrites.
            if ((e as SlotEventSaveSpecialData).byteArray != null)
            {
				PlayerPrefs.SetString (SceneManager.GetActiveScene().name + "TestSave", System.Convert.ToBase64String ((e as SlotEventSaveSpecialData).byteArray));
            } 
        }

        public void HandleFinishedLoading(SlotEvent e)
        {
			// Once loading finishes, reads the same key back and broadcasts the decoded bytes.
			byte[] loadData = System.Convert.FromBase64String (PlayerPrefs.GetString (SceneManager.GetActiveScene().name + "TestSave"));
			SlotEventDispatcher.Broadcast(new SlotEventLoadSpecialData(loadData));
        }

        public void OnApplicationQuit()
        {
            SlotEventDispatcher.Broadcast(new SlotEventDoCashout());
        }

        public void OnSpinStarted(SlotEvent se)
        {
            SlotEventSpinStarted spinStarted = se as SlotEventSpinStarted;
            // Free spins are skipped, so only paid spins count toward the bet totals and the
            // bankroll simulation.
            if (spinStarted.bFreeSpin == false)
            {
                // Subtracting makes the per-spin bet negative, and SubmitSpinData subtracts it
                // again to get a positive lifetime bet. For example, a 50 bet leaves -50 here and
                // adds 50 to totalLifetimeCreditsBet.
                totalCreditsBetForSpin -= spinStarted.totalBetAmount;

                // When the bankroll cannot cover this bet, the code records how long the last
                // bankroll lasted and then refills it.
                if (i64TempBankroll < spinStarted.totalBetAmount)
                {
                    // On the very first spin the count is 0 and no bankroll has run yet, so
                    // nothing is recorded.
                    if (0 < nSpinsBeforeGoingBroke)
                    {
                        if (pDict_SpinsItTookToGoBrokeWithStartingBankroll.ContainsKey(nSpinsBeforeGoingBroke))
                        {
                            pDict_SpinsItTookToGoBrokeWithStartingBankroll[nSpinsBeforeGoingBroke]++;
                        }
                        else
                        {
                            pDict_SpinsItTookToGoBrokeWithStartingBankroll[nSpinsBeforeGoingBroke] = 1;
                        }

                        nTotalSpinsUsedBeforeResetting += nSpinsBeforeGoingBroke;
                        nTotalResets++;
                        nSpinsBeforeGoingBroke = 0;
                    }

                    // The refill scales with the current bet, so a bankroll's length is measured
                    // in bets rather than in credits.
                    i64TempBankroll = i64StartingBankrollInBets * spinStarted.totalBetAmount;
                }


                // The bet is charged after any refill. For example, a bet of 10 with 100 starting
                // bets refills to 1000, leaves 990, and counts one spin.
                i64TempBankroll -= spinStarted.totalBetAmount;
                nSpinsBeforeGoingBroke++;
            }
        }

        float GetAverageNumberSpinsBeforeGoingBroke()
        {
            // Mean number of spins per finished bankroll, or 0 before the first reset. For
            // example, 300 spins over 4 resets gives 75.
            return (0 < nTotalResets) ? (float)nTotalSpinsUsedBeforeResetting / nTotalResets : 0;
        }

        public virtual void OnPayout(SlotEvent se)
        {
            SlotEventPayout paidOutEvent = se as SlotEventPayout;
            // Wins during free spins are left out of the per-spin total.
            if (paidOutEvent.bDoingFreeSpins == false)
            {
                totalCreditsWonForSpin += paidOutEvent.creditsPaid;
            }

            // When enabled, per-symbol tracking runs on every payout, free spins included.
            if (bSubmitSingleSymbolResults)
            {
                TrackIndividualSymbolPays();
            }
        }

        protected virtual void TrackIndividualSymbolPays()
        {
            // Each winning line carries its own iReelSet, which selects the tracker row and the
            // spin counter it adds to.
            PhantomArrayList<PhantomArrayList<WinningLineInfo>> winningLines = (Slot as HydraReelSlotGame).GetTempWinningLines();
            string fileName = "C:/Temp/" + strClassName + "Single_Symbol_Results_" + dateTimeString + ".txt";
            int i;
            int j;
            int iReelSet = 0;
            for (i = 0; i < winningLines.Size(); ++i)
            {
                var winninglines_specific_reelset = winningLines.At(i);
                for (j = 0; j < winninglines_specific_reelset.Size(); ++j)
                {
                    WinningLineInfo tempWinningLine = winninglines_specific_reelset.At(j);
                    iReelSet = tempWinningLine.iReelSet;
                    // Adding 256 before taking the remainder maps any symbol from -256 upward into
                    // 0..255, so a symbol of -1 lands in slot 255 and 3 stays 3. Credits are cut
                    // to int when they are added.
                    iSymbolPayTracker[iReelSet][(tempWinningLine.GetWinningSymbol() + 256) % 256] += (int)tempWinningLine.creditsWon;
                    // Counts each non-empty inner list once, under the reel set of its first line.
                    if (0 == j)
                    {
                        iSpinCounter[iReelSet]++;
                    }
                }
            }

            // Whenever the lifetime spin count is a multiple of 1000, zero included, the file is
            // rewritten. For each of the 10 reel sets it holds the counter and then a symbol, tab,
            // total line for each symbol with a positive tally.
            if (0 == totalLifetimeSpins % 1000)
            {
                File.Delete(fileName);
				for (i = 0; i < 10; ++i)
				{
                    File.AppendAllText(fileName, iSpinCounter[i] + "\r\n\r\n");
                    for (j = 0; j < (iSymbolPayTracker[i]).Length; ++j)
                    {
                        if (0 < iSymbolPayTracker[i][j])
                        {
                            File.AppendAllText(fileName, j + "\t" + iSymbolPayTracker[i][j] + "\r\n");
                        }
                    }
				}
            }
        }

        /// <summary>
        /// Writes one line per bankroll length (the length, a tab, and how many bankrolls lasted
        /// that long), followed by a blank line.
        /// </summary>
        protected virtual string GetSpinsToGoBrokeData()
        {
            string data = string.Empty;
            foreach (KeyValuePair<int, int> spin in pDict_SpinsItTookToGoBrokeWithStartingBankroll)
            {
                data += spin.Key.ToString() + "\t" + spin.Value.ToString() + Environment.NewLine;
            }
            data += Environment.NewLine;

            return data;
        }

        public virtual long GetBonusValue(SlotEvent se)
        {
            // The base returns 0, so ShouldTrackBonus is false and OnBonusEnded records nothing
            // unless a subclass overrides this.
            return 0;
        }

        public virtual void OnBonusStarted(SlotEvent se)
        {

        }

        public virtual void OnBonusEnded(SlotEvent se)
        {
            SlotEventBonusEnded bonusEnded = se as SlotEventBonusEnded;
            if (ShouldTrackBonus(bonusEnded))
            {
                // Bonuses that end during free spins are not counted.
                if (bonusEnded.bDoingFreeSpins == false)
                {
                    totalLifetimeBonusRounds[bonusEnded.bonusID]++;
                    totalLifetimeBonusWinAmount[bonusEnded.bonusID] += bonusEnded.creditsPaid;
                }
            }
        }

        protected virtual bool ShouldTrackBonus(SlotEvent se)
        {
            return (GetBonusValue(se) > 0);
        }

        public virtual void OnFreeSpinsEnded(SlotEvent se)
        {
            SlotEventFreeSpinsEnded freeSpinsEnded = se as SlotEventFreeSpinsEnded;
            // Free-spin features are always counted, with no ShouldTrackBonus check and no
            // free-spin flag check.
            totalLifetimeBonusRounds[freeSpinsEnded.bonusID]++;
            totalLifetimeBonusWinAmount[freeSpinsEnded.bonusID] += freeSpinsEnded.creditsPaid;
        }

        public void ResetVarsForNextSpin()
        {
            totalCreditsBetForSpin = 0;
            totalCreditsWonForSpin = 0;
        }

        public virtual void OnReadyForNewSpin(SlotEvent e)
        {
            // Each ready-for-new-spin signal closes out the previous spin's totals.
            SubmitSpinData();
        }

        public virtual void HandleSubmittedSpinReturnData(string data)
        {

			// Writes only every iSpinsUntilResultSubmission spins. The report also records the
			// game's current bankroll and is appended to a file named after the game type and the
			// run timestamp.
			if (totalLifetimeSpins % iSpinsUntilResultSubmission == 0)
			{
                data = "Spin results after " + totalLifetimeSpins.ToString() + " spins are: " + Environment.NewLine + data +
                       Environment.NewLine + Environment.NewLine + "Bankroll is: " + Slot.GetBankroll();

                if (bTrackWinningSpins && (totalLifetimeSpins % iSpinsUntilResultSubmission == 0))
                {
                    data += Environment.NewLine + GetSpinsToGoBrokeData();
                }

				string fileName = this.Slot.GetType().Name;
				File.AppendAllText("C:/Temp/" + fileName + "Results_" + dateTimeString + ".txt", data);
			}

            // Clears the per-spin totals on every call, whether or not a report was written.
            // SubmitSpinData must therefore have folded them in already.
            ResetVarsForNextSpin();
        }

        public void HandleSubmittedSpinError(string error)
        {
            Debug.Log("SubmitSpin error: " + error);
        }

        protected void SubmitSpinData()
        {
            // The spin is counted before the variance is divided by it, so the divisor is at least
            // 1.
            totalLifetimeSpins++;
            totalLifetimeCreditsBet -= totalCreditsBetForSpin;
            totalLifetimeCreditsWon += totalCreditsWonForSpin;
            // Wins go back into the simulated bankroll here, after OnSpinStarted has already
            // charged the bet.
            i64TempBankroll += totalCreditsWonForSpin;

            if (0 < totalCreditsWonForSpin)
            {
                nWinningSpins++;
            }

            // This spin's return ratio is the amount won over the bet. For example, 25 won on a 50
            // bet gives 0.5, which is 0.46 below the default EV, for a squared difference of
            // 0.2116.
            double dSpinResultPercentage = totalCreditsWonForSpin / (-1.0 * totalCreditsBetForSpin);
            double diff_squared = System.Math.Pow((dSpinResultPercentage - GetEV()), 2.0);
            i64SumSquaredDifferences += diff_squared;
            // Variance over all spins so far, dividing by the full spin count; the standard
            // deviation is its square root.
            i64TotalVariance = i64SumSquaredDifferences / totalLifetimeSpins;
            i64StandardDeviation = System.Math.Sqrt(i64TotalVariance);

            var pay_back_percentage = (float)((float)totalLifetimeCreditsWon / (float)totalLifetimeCreditsBet) * 100;

            string submit_string;
            string bonus_round_stats = string.Empty;
            string game_type_string = string.Empty;

            submit_string = "{Spins: " + totalLifetimeSpins.ToString() + " Payback %: " + pay_back_percentage.ToString() + " "
                                       + totalLifetimeCreditsWon.ToString() + "/" + totalLifetimeCreditsBet.ToString();
            submit_string += "}";

            if (bTrackWinningSpins)
            {
                submit_string += Environment.NewLine + "{Winning Spins: " + nWinningSpins.ToString() +
                                     "  Standard Deviation: " + i64StandardDeviation.ToString() + "}";
                submit_string += Environment.NewLine + "{Num Total Spins for all bankroll resets: " + nTotalSpinsUsedBeforeResetting.ToString() +
                                     "  Num Total Resets: " + nTotalResets.ToString() + "}";
                submit_string += Environment.NewLine + "{Average Num Spins to go broke based on starting bankroll of : " + i64StartingBankrollInBets.ToString() + "x bet amount: " +
                                     GetAverageNumberSpinsBeforeGoingBroke().ToString() + "}";
            }

            // Lists each bonus id with at least one round. Its value is its win amount as a
            // percentage of the lifetime bet, so 2000 won on 100000 bet gives 2%.
            int[] featureRounds = totalLifetimeBonusRounds;
            long[] featureWinAmounts = totalLifetimeBonusWinAmount;
            for (int i = 0; i < featureRounds.Length; ++i)
            {
                if(featureRounds[i] > 0)
                {
                    var feature_bonus_percentage = (float)((float)featureWinAmounts[i] / (float)totalLifetimeCreditsBet) * 100;
                    bonus_round_stats += "{  Bonus Rounds(" + i + "): " + featureRounds[i].ToString() + "  Bonus Win Amount: " +
                         featureWinAmounts[i].ToString() + " Bonus Value: " + feature_bonus_percentage.ToString() + "%";
                    bonus_round_stats += "}";
                    bonus_round_stats += Environment.NewLine;
                }
            }

            // game_type_string stays empty. The report holds the totals line, the optional
            // winning-spin and bankroll lines, and the bonus rows.
            HandleSubmittedSpinReturnData(submit_string + Environment.NewLine + bonus_round_stats + Environment.NewLine + game_type_string);
        }
    }
}
