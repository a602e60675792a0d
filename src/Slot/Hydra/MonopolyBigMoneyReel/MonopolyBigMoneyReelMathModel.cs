/*
 * Rolls the random outcomes for this game's spins on top of the shared Hydra math model. A
 * base-game spin picks overlay reel stops and an accelerator mode, re-rolling while a forced mode
 * does not fit the stops. It then picks the main big-wheel stop and plays out the whole utilities
 * bankroll bonus in advance. A free spin picks overlay stops and the spins-count wheel.
 * GetHydraClumpSymbol turns raw clump indices into symbols from that state, and the getters hand
 * the stored stops, strips, picks and bankroll to other code after the spin.
 */
using System.Collections.Generic;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.MonopolyBigMoneyReel;

namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyBigMoneyReel
{
	public class MonopolyBigMoneyReelMathModel : HydraPhantomMathModel
	{
		/// <summary>
		/// Stops for the five overlay reels, filled by SetOverlayReelStops and returned by
		/// GetNextReelStop whichever reel set asks.
		/// </summary>
		private int[] pReelStops = new int[5];

		public bool CHEAT_bForceGoFreeSpins = false;
		public bool CHEAT_bForceUtilitiesBonus = false;
		public int CHEAT_iAcceleratorValue = -1;

		/// <summary>
		/// 0 is normal, 1 adds bills and 2 is full-screen bills (see ShouldAddMoreBills and
		/// ShouldDoFullScreenBills); -1 only marks a roll that must be repeated.
		/// </summary>
		private int iAcceleratorValue;
		private bool bAcceleratorAllBillsSameValue;

		private int iAllBillsSameWhatID;

		private PhantomPickemPrizeList picksGoFreeSpins;
		private global::PhantomPickemPrize winningPrizeGoFreeSpins;

		/// <summary>
		/// Maps raw values read from the tables to bill symbol ids; the indexer throws
		/// KeyNotFoundException for any value not listed here.
		/// </summary>
		private Dictionary<int, int> dictionaryBillSymbolEnums;

		public MonopolyBigMoneyReelMathModel()
		{
			sReelProbKeys.Add("Main");
			sReelProbKeys.Add("Main_WM");
			sReelProbKeys.Add("Free");
			sReelProbKeys.Add("Free_WM");

			sWeightKeys.Add(ACCELERATOR_WEIGHT_TABLE);
			sWeightKeys.Add(ACCELERATOR_ALL_SAME_WEIGHT_TABLE);
			sWeightKeys.Add(ACCELERATOR_FULL_SCREEN_ALL_SAME_WEIGHT_TABLE);
			sWeightKeys.Add(ACCELERATOR_CASH_VALUE_WEIGHT_TABLE);

			sWeightKeys.Add(MAIN_BIG_REEL_WEIGHTS);
			sWeightKeys.Add(BANKROLL_BIG_REEL_WEIGHTS);
			sWeightKeys.Add(FS_TOP_BILL_TABLE);
			sWeightKeys.Add(FS_NUM_SPINS_BIG_REEL_WEIGHTS);
			int i;
			// Registers which-tables 1 to 9, and pick tables 1 to 3 below; SetUpUtilitiesBonus
			// builds the same names by appending the index.
			for (i = 1; i <= BANKROLL_NUM_WHICH_TABLE; ++i) {
				sWeightKeys.Add(BANKROLL_WHICH_TABLE_PREFIX + i.ToString());
			}

			sValueKeys.Add(BILL_VALUES);
			sValueKeys.Add(MAIN_BIG_REEL_VALUES);
			sValueKeys.Add(BANKROLL_BIG_REEL_VALUES);
			sValueKeys.Add(FS_PICK_BILLS);
			sValueKeys.Add(FS_NUM_SPINS_BIG_REEL_VALUES);
			for (i = 1; i <= BANKROLL_NUM_PICK_TABLES; ++i) {
				sValueKeys.Add(BANKROLL_PICK_TABLE_PREFIX + i.ToString());
			}

			sValueKeys.Add(FULLSCREEN_KICKER_PAY_VALUES);

			picksGoFreeSpins = new PhantomPickemPrizeList();

			dictionaryBillSymbolEnums = new Dictionary<int, int>();

			dictionaryBillSymbolEnums.Add(20, (int)BillSymbolEnum.Bill20);
			dictionaryBillSymbolEnums.Add(50, (int)BillSymbolEnum.Bill50);
			dictionaryBillSymbolEnums.Add(100, (int)BillSymbolEnum.Bill100);
			dictionaryBillSymbolEnums.Add(200, (int)BillSymbolEnum.Bill200);
			dictionaryBillSymbolEnums.Add(500, (int)BillSymbolEnum.Bill500);
			dictionaryBillSymbolEnums.Add(-1, (int)BillSymbolEnum.CountUp);
			dictionaryBillSymbolEnums.Add(-2, (int)BillSymbolEnum.SpinsMultiplier);
			dictionaryBillSymbolEnums.Add(10000, (int)BillSymbolEnum.Bill10k);

			// Two more raw values share symbols: 30 with -2, and 1000 with 10000.
			dictionaryBillSymbolEnums.Add(30, (int)BillSymbolEnum.SpinsMultiplier);
			dictionaryBillSymbolEnums.Add(1000, (int)BillSymbolEnum.Bill10k);


			// Zero prize that reel set 3 uses until PopulateFSPicks draws a real one.
			winningPrizeGoFreeSpins = new global::PhantomPickemPrize(0L, 0);

			// One slot for each of up to ten utilities wheel spins, refilled on every base spin.
			iUtilitiesWheelStops = new int[10];
			iUtilitiesWheelValues = new int[10];

			listsUtilitiesPickemChoices = new PhantomPickemPrizeList[10];
			for (i = 0; i < 10; ++i) {
				listsUtilitiesPickemChoices[i] = new PhantomPickemPrizeList();
			}
		}

		public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
		{
			// Three or more bonus symbols give 8 spins; retriggers use the value rolled on the
			// spins-count wheel instead.
			return nBonusSymbols >= 3 ? 8 : 0;
		}

		public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
		{
			return iGoFSWheelValue;
		}

        protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
        {
        	if (!bDoingFreeSpins) {
        		// roll the accelerator first
        		iAcceleratorValue = -1;
        		// CheckAccelerator sets -1 only when a cheat value is forced and the stops do not
        		// fit it, so new stops are rolled for the forced mode; without a cheat an unfit
        		// roll falls back to 0 and the loop ends.
        		while (iAcceleratorValue == -1) {
	        		SetOverlayReelStops(bDoingFreeSpins);
		        	RollAccelerator();
        			CheckAccelerator();
        		}
        		SetBGWheelStop();
    			SetUpUtilitiesBonus();
        	}
        	else {
	        	SetOverlayReelStops(bDoingFreeSpins);
        		SetGoFSWheelStop();
        	}
			return base.SetHydraClumpSymbols(bDoingFreeSpins);
        }

		protected override int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel)
		{
			if (iReelSetId == 1) {
				// Mode 0: non-negative indices pass through as symbols, and every negative index
				// becomes a CountUp.
				if (iAcceleratorValue == 0) {
					return (iClumpIndex >= 0) ? iClumpIndex : (int)BillSymbolEnum.CountUp;
				}
				else if (iAcceleratorValue == 1) {
					if (bAcceleratorAllBillsSameValue) {
						return (iClumpIndex == (int)BillSymbolEnum.CountUp) ? iClumpIndex : iAllBillsSameWhatID;
					}
					else
					{
						// A negative index -k becomes symbol k-1, e.g. -1 gives 0 and -3 gives 2.
						return (iClumpIndex >= 0) ? iClumpIndex : -iClumpIndex - 1;
					}
				}
				else {
					if (bAcceleratorAllBillsSameValue) {
						return iAllBillsSameWhatID;
					}
					// Full-screen mode with differing values uses the reel number, 0 to 4, as the
					// symbol.
					return iReel;
				}
			}
			else {
			    if (iReelSetId == 3) {
			        if (iClumpIndex == -1) {
			            // Index -1 on reel set 3 shows the bill won in the free-spins pick.
			            return winningPrizeGoFreeSpins.iPrizeType;
			        }
			    }
			    return base.GetHydraClumpSymbol(iClumpIndex, iReelSetId, iReel);
		    }
		}

		public override int GetNextReelStop(int iReelSetId, int iReel) {
		    return pReelStops[iReel];
		}

		public override void InitMathVars()
		{
			base.InitMathVars();

			int i;
			// Converts each main big-wheel value to its bill symbol, so pBGWheelStrip holds symbol
			// ids in the table's order and length.
			int[] tmp = GetArrayList(MAIN_BIG_REEL_VALUES).ToArray();
			pBGWheelStrip = new int[tmp.Length];
			for (i = 0; i < tmp.Length; ++i) {
				pBGWheelStrip[i] = dictionaryBillSymbolEnums[tmp[i]];
			}
		}

		protected void SetOverlayReelStops(bool bDoingFreeSpins)
		{
			int i;
			int iReelSetId = bDoingFreeSpins ? 2 : 0;

			for (i = 0; i < 5; ++i) {
				pReelStops[i] = GetRandomStopForReel(iReelSetId, i);
			}

		}

		protected void RollAccelerator()
		{
			iAcceleratorValue = CHEAT_iAcceleratorValue > -1 ? CHEAT_iAcceleratorValue : GetWeightTable(ACCELERATOR_WEIGHT_TABLE).GetRandomID();
			// The all-same flag uses the add-bills table for mode 1 and the full-screen table for
			// any other mode, including 0; the shared value id is rolled every time, even when it
			// goes unused.
			bAcceleratorAllBillsSameValue = (iAcceleratorValue == 1 ? GetWeightTable(ACCELERATOR_ALL_SAME_WEIGHT_TABLE) :
				GetWeightTable(ACCELERATOR_FULL_SCREEN_ALL_SAME_WEIGHT_TABLE)).GetRandomID() == 1;
			iAllBillsSameWhatID = GetWeightTable(ACCELERATOR_CASH_VALUE_WEIGHT_TABLE).GetRandomID();
		}

		protected void CheckAccelerator()
		{
			int numSymbolsMatch = 0;
		    int iReelSetId = 1;
		    int i, j, size, iSymbol;
		    bool bStopChecking = false;
	        if (iAcceleratorValue == 0)
	        {
	            return;
	        }
	        // Counts non-CountUp symbols in rows 1 to 4 after each reel's stop on reel set 1,
	        // wrapping at the strip end, and quits once 5 are found; e.g. strip length 40 and stop
	        // 38 read positions 39, 0, 1 and 2.
	        for (i = 0; i < 5; ++i) {
		        size = iReelProbsCopy[iReelSetId][i].Length;
		        for (j = 1; j < 5; ++j) {
		            iSymbol = GetHydraClumpSymbol(iReelProbsCopy[iReelSetId][i][(pReelStops[i] + j) % size], iReelSetId, i);
		            if (iSymbol != (int)BillSymbolEnum.CountUp) {
		                ++numSymbolsMatch;
		                if (numSymbolsMatch >= 5) {
		                    bStopChecking = true;
		                    break;
		                }
		            }
		        }
		        if (bStopChecking) {
		            break;
		        }
	        }
	        if (!bStopChecking) {
	            // Fewer than 5 usable symbols: drop to mode 0, or force a re-roll when a cheat
	            // value is set.
	            iAcceleratorValue = CHEAT_iAcceleratorValue == -1 ? 0 : -1;
	        }
		}

		protected void SetBGWheelStop()
		{
			// The free-spins cheat takes precedence over the utilities cheat, forcing stop 7 or 3
			// instead of a weighted roll.
			iBGWheelStop = CHEAT_bForceGoFreeSpins ? WHEELSTOP_FS : CHEAT_bForceUtilitiesBonus ? WHEELSTOP_UTILBONUS : GetWeightTable(MAIN_BIG_REEL_WEIGHTS).GetRandomID();
		}

		protected void SetUtilitiesWheelStop(int iSpin)
		{
			// Spins past the end of the stored arrays are not rolled.
			if (iSpin < iUtilitiesWheelStops.Length)
			{
				iUtilitiesWheelStops[iSpin] = GetWeightTable(BANKROLL_BIG_REEL_WEIGHTS).GetRandomID();
				iUtilitiesWheelValues[iSpin] = GetArrayListValueAt(BANKROLL_BIG_REEL_VALUES, iUtilitiesWheelStops[iSpin]);
			}
		}

		protected void SetGoFSWheelStop()
		{
			iGoFSWheelStop = GetWeightTable(FS_NUM_SPINS_BIG_REEL_WEIGHTS).GetRandomID();
			// The rolled stop indexes the values table, and that value becomes the retrigger spin
			// count.
			iGoFSWheelValue = GetArrayListValueAt(FS_NUM_SPINS_BIG_REEL_VALUES, iGoFSWheelStop);
		}

		protected void PopulateFSPicks()
		{
			picksGoFreeSpins.Clear();
			int i, iBill;
			int[] tmp = GetArrayList(FS_PICK_BILLS).ToArray();
			for (i = 0; i < tmp.Length; ++i) {
				// entries that are not positive are drawn from the top bill table
				iBill = (tmp[i] > 0) ? tmp[i] : GetWeightTable(FS_TOP_BILL_TABLE).GetRandomID();
				// Each drawn id must also be a key in dictionaryBillSymbolEnums.
				picksGoFreeSpins.AddPrize(iBill, dictionaryBillSymbolEnums[iBill]);
			}

			picksGoFreeSpins.Shuffle();
			// The prize CheckNext returns after the shuffle becomes the winning prize that
			// GetHydraClumpSymbol reads for reel set 3.
			winningPrizeGoFreeSpins = picksGoFreeSpins.CheckNext();
		}

	    protected void SetUpUtilitiesBonus() {
	        int i, iSpinWhich, iPrizes, tmpBill;
	        // Counts money results that were not positive; once there are three, every later spin
	        // uses pick table 3.
	        int iOops = 0;
	        bool bStop = false;
	        iUtilitiesBankroll = 100;
	        iUtilitiesSpinCount = 0;
	        for (i = 0; i < 10; ++i) {
	            SetUtilitiesWheelStop(i);
	            listsUtilitiesPickemChoices[i].Clear();
	            // Both of the first spin's choices are zero prizes, so it always takes the money
	            // case.
	            if (i == 0) {
	                listsUtilitiesPickemChoices[i].AddPrize(0, 0);
	                listsUtilitiesPickemChoices[i].AddPrize(0, 0);
	            }
	            else {
	                iSpinWhich = iOops < 3 ? GetWeightTable(BANKROLL_WHICH_TABLE_PREFIX + i).GetRandomID() : 3;

	                for (iPrizes = 0; iPrizes < 2; ++iPrizes) {
	                    listsUtilitiesPickemChoices[i].AddPrize
	                        (0, GetArrayListValueAt(BANKROLL_PICK_TABLE_PREFIX + iSpinWhich, iPrizes));
	                }
	            }
	            listsUtilitiesPickemChoices[i].Shuffle();
		 		// Type 0 adds the wheel value, or multiplies by its negation when not positive; 1
		 		// ends the bonus; 2 doubles and ends it. E.g. bankroll 100 with value 50 gives
		 		// 150, then value -2 gives 300.
		 		switch (listsUtilitiesPickemChoices[i].CheckNext().iPrizeType)
	 		     {
	                case 0: // money
	                    tmpBill = iUtilitiesWheelValues[i];
	                    if (tmpBill > 0) {
	                        iUtilitiesBankroll += tmpBill;
	                    }
	                    else {
	                        iUtilitiesBankroll *= -tmpBill;
	                        ++iOops;
	                    }
	                    ++iUtilitiesSpinCount;
	                    break;
	                case 1: // done
	                    bStop = true;
	                    break;
	                case 2: // double and done
	                    iUtilitiesBankroll *= 2;
	                    bStop = true;
	                    break;
	                default:
	                    break;
	            }
	            if (bStop) {
	                break;
	            }
	        }
	        // Marks stops from iUtilitiesSpinCount onward as -1 and clears the choice lists after
	        // that index; the list at iUtilitiesSpinCount is kept, so it still holds the ending
	        // pick when every earlier pick paid money.
	        for (i = iUtilitiesSpinCount; i < 10; ++i) {
	            iUtilitiesWheelStops[i] = -1;

	            if (i > iUtilitiesSpinCount) {
	                listsUtilitiesPickemChoices[i].Clear();
	            }
	        }
	    }

		public bool ShouldDoFullScreenBills() {
			return iAcceleratorValue == 2;
		}
		public bool ShouldAddMoreBills() {
			return iAcceleratorValue == 1;
		}
		public int BillValueForFullScreenBills() {
		    return bAcceleratorAllBillsSameValue ? iAllBillsSameWhatID : -1;
		}
	    public PhantomPickemPrizeList GetFSPickemPrizeList() {
	        // Re-rolls the picks on every call, which also replaces the winning prize used by reel
	        // set 3; the caller gets a clone.
	        PopulateFSPicks();
	        return picksGoFreeSpins.Clone();
	    }

		public int GetJackpotValue() {
			// Reads the raw value at the last strip position, not a symbol id.
			return GetArrayListValueAt(MAIN_BIG_REEL_VALUES, pBGWheelStrip.Length - 1);
		}
		public int[] GetBGBigReelStrip() {
		    return pBGWheelStrip;
		}
		public int GetBGBigReelStop() {
		    // Gives the index one before the stop; a stop of 0 wraps to the last index.
		    return (iBGWheelStop - 1 + pBGWheelStrip.Length) % pBGWheelStrip.Length;
		}
		/// <summary>
		/// Unlike GetBGBigReelStop, this uses the stop unshifted and returns a symbol id.
		/// </summary>
		public int GetBGBigReelPrize() {
		    return pBGWheelStrip[iBGWheelStop];
		}

		public int[] GetGoFSBigReelStrip() {
			return GetArrayList(FS_NUM_SPINS_BIG_REEL_VALUES).ToArray();
		}
		public int GetGoFSBigReelStop() {
			return iGoFSWheelStop;
		}

		public int GetFullScreenKickerPay(int iBillSymbolID) {
			return GetArrayListValueAt(FULLSCREEN_KICKER_PAY_VALUES, iBillSymbolID);
		}

		public int[] GetUtilitiesBigReelStrip() {
			return GetArrayList(BANKROLL_BIG_REEL_VALUES).ToArray();
		}
	    public List<int> GetUtilitiesReelStops() {
	        List<int> results = new List<int>();
	        // Skipping the -1 markers leaves only the stops before iUtilitiesSpinCount.
	        for (int i = 0; i < iUtilitiesWheelStops.Length; ++i) {
	            if (iUtilitiesWheelStops[i] != -1) {
	                results.Add(iUtilitiesWheelStops[i]);
	            }
	        }
	        return results;
	    }
	    public PhantomPickemPrizeList GetUtilitiesPickemPrizeList() {
	        int iFinal = 0;
	        PhantomPickemPrizeList results = new PhantomPickemPrizeList();
	        for (int i = 0; i < listsUtilitiesPickemChoices.Length; ++i) {
	            if (listsUtilitiesPickemChoices[i].prizes.Count > 0) {
	                // Each kept list adds its stop and its chosen prize type; a stop of -1 stays
	                // -1 because the C# remainder takes the dividend's sign.
	                results.AddPrize(
	                        iUtilitiesWheelStops[i] % GetArrayList(BANKROLL_BIG_REEL_VALUES).Count, listsUtilitiesPickemChoices[i].CheckNext().iPrizeType);
	                ++iFinal;
	            }
	        }
	        // Ends with a -1 entry carrying the type at index 1 of the last list that still has
	        // prizes; list 0 keeps its two prizes after SetUpUtilitiesBonus runs, so iFinal is
	        // then at least 1.
	        results.AddPrize(-1, listsUtilitiesPickemChoices[iFinal - 1].prizes[1].iPrizeType);
	        return results;
	    }
	    public int GetUtilitiesFinalResult() {
	        // Pays at least 200: a bankroll of 150 pays 200, and 300 pays 300.
	        return iUtilitiesBankroll > UTILITIES_BONUS_GUARANTEE ? iUtilitiesBankroll : UTILITIES_BONUS_GUARANTEE;
	    }

		private const int MAX_UTILITIES_SPINS = 9;
		private const int UTILITIES_BONUS_GUARANTEE = 200;

	    private int iBGWheelStop;
		private int[] pBGWheelStrip;

	    private int[] iUtilitiesWheelStops;
	    private int[] iUtilitiesWheelValues;
		private int iUtilitiesSpinCount;
		private int iUtilitiesBankroll;
		private PhantomPickemPrizeList[] listsUtilitiesPickemChoices;

		private int iGoFSWheelStop;
		private int iGoFSWheelValue;

		private const int WHEELSTOP_FS = 7;
		private const int WHEELSTOP_UTILBONUS = 3;

		private const string ACCELERATOR_WEIGHT_TABLE = "AccelerateType";
		private const string ACCELERATOR_ALL_SAME_WEIGHT_TABLE = "Accelerate_AreAllSame";
		private const string ACCELERATOR_FULL_SCREEN_ALL_SAME_WEIGHT_TABLE = "Accelerate_FullScreen_AreAllSame";
		private const string ACCELERATOR_CASH_VALUE_WEIGHT_TABLE = "Accelerate_AllSame_WhichValue";

		private const string MAIN_BIG_REEL_WEIGHTS = "Bonus_Main_BigReel_Weights";
		private const string BANKROLL_BIG_REEL_WEIGHTS = "Bonus_Bankroll_BigReel_Weights";
		private const string BANKROLL_WHICH_TABLE_PREFIX = "Bonus_Bankroll_WhichTable_";

		private const int BANKROLL_NUM_WHICH_TABLE = 9;

		private const string FS_TOP_BILL_TABLE = "Bonus_GoFS_TopBill";
		private const string FS_NUM_SPINS_BIG_REEL_WEIGHTS = "Bonus_GoFS_NumSpinsBigReel_Weights";

		private const string BILL_VALUES = "Bill_Values";

		private const string MAIN_BIG_REEL_VALUES = "Bonus_Main_BigReel";
		private const string BANKROLL_BIG_REEL_VALUES = "Bonus_Bankroll_BigReel";
		private const string BANKROLL_PICK_TABLE_PREFIX = "Bonus_Bankroll_PickTable_";

		private const int BANKROLL_NUM_PICK_TABLES = 3;

		private const string FS_PICK_BILLS = "Bonus_GoFS_PickBills";
		private const string FS_NUM_SPINS_BIG_REEL_VALUES = "Bonus_GoFS_NumSpinsBigReel";

		private const string FULLSCREEN_KICKER_PAY_VALUES = "FullScreen_Pays";

	}
}
