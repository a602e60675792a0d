
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.KronosFatherOfZeusHD
{
	/// <summary>
	/// Draws respin and bonus wheel outcomes from weighted tables. The per-spin respin result is
	/// rolled in HandleSpinStarted and then only read back by the getters.
	/// </summary>
	public class KronosFatherOfZeusHDMathModel : HydraPhantomMathModel
	{ 
		/*************
		 * CONSTANTS
		 *************/

		// Reel prob keys
		private const string STR_MAIN  				= "Main";
		private const string STR_FREE  				= "Free";
		private const string STR_RESPIN				= "MainRespinReelStrip";

		// Weight Table Keys
		private const string STR_CONST_RESPIN_OUTCOME_WEIGHTS		= "RespinSymbolLayout_75";
		private const string STR_CONST_MAIN_RESPIN_PRIZE_IS_PROG	= "SymIsProg";
		private const string STR_CONST_FREE_RESPIN_PRIZE_IS_PROG	= "SymIsProg_FS";
		private const string STR_CONST_FS_RESPIN_OUTCOME_WEIGHTS	= "RespinSymbolLayout_FS";
		private const string STR_CONST_BLANK_RESPIN_STOPS			= "BlankRespinStops";
		private const string STR_CONST_KRONOS_RESPIN_STOPS			= "KronosRespinStops";
		private const string STR_CONST_PROG_RESPIN_STOPS			= "ProgRespinStops";
		private const string STR_CONST_PROG_REELSTOP_WEIGHTS		= "ProgReelStopWeights";

		// FS Keys
		private const string STR_CONST_INITIAL_SPINS				= "InitialSpins";

		// Value Keys
		private const string STR_CONST_BONUS_GUARANTEE				= "BonusGuarantee_75";
		private const string STR_CONST_RESPIN_GUARANTEE				= "RespinGuarantee_75";
		private const string STR_CONST_JP_VALUES					= "JackpotValues";
		private const string STR_CONST_PROG_STRIP					= "ProgReelStrip";

		// Cadence Keys
		private string[] strRespinCadence = new string[] 
		{ 
			"Respin_NonBlanks_1_SpinsLeft_2",
			"Respin_NonBlanks_2_SpinsLeft_2",
			"Respin_NonBlanks_3_SpinsLeft_2",
			"Respin_NonBlanks_4_SpinsLeft_2",
			"Respin_NonBlanks_5_SpinsLeft_2",
			"Respin_NonBlanks_6_SpinsLeft_2",
			"Respin_NonBlanks_7_SpinsLeft_2",
			"Respin_NonBlanks_8_SpinsLeft_2",
			"Respin_NonBlanks_9_SpinsLeft_2",
			"Respin_NonBlanks_10_SpinsLeft_2",
			"Respin_NonBlanks_11_SpinsLeft_2",
			"Respin_NonBlanks_12_SpinsLeft_2",
			"Respin_NonBlanks_0_SpinsLeft_2",
			"Respin_NonBlanks_13_SpinsLeft_2",
			"Respin_NonBlanks_14_SpinsLeft_2",
			"Respin_NonBlanks_15_SpinsLeft_2",
			"Respin_NonBlanks_16_SpinsLeft_2",
			"Respin_NonBlanks_0_SpinsLeft_1",
			"Respin_NonBlanks_1_SpinsLeft_1",
			"Respin_NonBlanks_2_SpinsLeft_1",
			"Respin_NonBlanks_3_SpinsLeft_1",
			"Respin_NonBlanks_4_SpinsLeft_1",
			"Respin_NonBlanks_5_SpinsLeft_1",
			"Respin_NonBlanks_6_SpinsLeft_1",
			"Respin_NonBlanks_7_SpinsLeft_1",
			"Respin_NonBlanks_8_SpinsLeft_1",
			"Respin_NonBlanks_9_SpinsLeft_1",
			"Respin_NonBlanks_10_SpinsLeft_1",
			"Respin_NonBlanks_11_SpinsLeft_1",
			"Respin_NonBlanks_12_SpinsLeft_1",
			"Respin_NonBlanks_13_SpinsLeft_1",
			"Respin_NonBlanks_14_SpinsLeft_1",
			"Respin_NonBlanks_15_SpinsLeft_1",
			"Respin_NonBlanks_16_SpinsLeft_1",
			"Respin_NonBlanks_0_SpinsLeft_0",
			"Respin_NonBlanks_1_SpinsLeft_0",
			"Respin_NonBlanks_2_SpinsLeft_0",
			"Respin_NonBlanks_3_SpinsLeft_0",
			"Respin_NonBlanks_4_SpinsLeft_0",
			"Respin_NonBlanks_5_SpinsLeft_0",
			"Respin_NonBlanks_6_SpinsLeft_0",
			"Respin_NonBlanks_7_SpinsLeft_0",
			"Respin_NonBlanks_8_SpinsLeft_0",
			"Respin_NonBlanks_9_SpinsLeft_0",
			"Respin_NonBlanks_10_SpinsLeft_0",
			"Respin_NonBlanks_11_SpinsLeft_0",
			"Respin_NonBlanks_12_SpinsLeft_0",
			"Respin_NonBlanks_13_SpinsLeft_0",
			"Respin_NonBlanks_14_SpinsLeft_0",
			"Respin_NonBlanks_15_SpinsLeft_0",
			"Respin_NonBlanks_16_SpinsLeft_0"
		};

		// Lengths
		private int iRespinReelStripLength;

		// Cheats
		private int iCheatBonusWheelIdx = -1;

		// Cheat Offsets
		private int iOffset 		= -1;
		/// <summary>
		/// Shifts bonus wheel stops back by three positions. GetNextBonusWheelStop adds wheelLength
		/// first so the result stays non-negative.
		/// </summary>
		private int iWheelOffset	= -3;

		/*******************
		 * STATE VARS
		 *******************/
		// Respin State Vars
		// current result
		private int					nRespinPrizesToAward;
		private int					nRespinJackpotsToAward;
		private int 				iBitsContainingRespinResult = -1;
		private int[]				nPrizesToAwardPerStackedReel = new int[4];


		/*************
		 * Methods
		 **************/
		public KronosFatherOfZeusHDMathModel()
		{
            // reel probs keys
			sReelProbKeys.Add(STR_MAIN);
			sReelProbKeys.Add(STR_FREE);
			sReelProbKeys.Add(STR_RESPIN);
			sReelProbKeys.Add(STR_MAIN);
			sReelProbKeys.Add(STR_FREE);

			// Reference Weight Tables
			sWeightKeys.Add(STR_CONST_RESPIN_OUTCOME_WEIGHTS);
			sWeightKeys.Add(STR_CONST_MAIN_RESPIN_PRIZE_IS_PROG);
			sWeightKeys.Add(STR_CONST_FREE_RESPIN_PRIZE_IS_PROG);
			sWeightKeys.Add(STR_CONST_FS_RESPIN_OUTCOME_WEIGHTS);
			sWeightKeys.Add(STR_CONST_PROG_REELSTOP_WEIGHTS);
			sWeightKeys.Add(STR_CONST_BLANK_RESPIN_STOPS);
			sWeightKeys.Add(STR_CONST_KRONOS_RESPIN_STOPS);
			sWeightKeys.Add(STR_CONST_PROG_RESPIN_STOPS);

			// Add cadence keys
			foreach (string key in strRespinCadence)
			{
				sWeightKeys.Add(key);
			}
			
			// Reference FS Odds
			sFSKeys.Add(STR_CONST_INITIAL_SPINS);
			sFSKeys.Add(STR_CONST_INITIAL_SPINS);

			// Reference Value keys
			sValueKeys.Add(STR_CONST_BONUS_GUARANTEE);
			sValueKeys.Add(STR_CONST_RESPIN_GUARANTEE);
			sValueKeys.Add(STR_CONST_JP_VALUES);
			sValueKeys.Add(STR_CONST_PROG_STRIP);
		}	


		public override void InitMathVars()
		{
			base.InitMathVars();

			// We expect the cadences to all be the same length, so just check one.
			iRespinReelStripLength = iReelProbs[2][0].Length;
		}


		public override void HandleSpinStarted(SlotEvent e)
		{
			base.HandleSpinStarted(e);

            // Reset respin state vars
			int iIdx = 0;
			nRespinPrizesToAward										= 0;
			nRespinJackpotsToAward										= 0;
			// A fresh array is created on every spin. A caller that kept the array from
			// GetNumberOfRespinSymbolsToLockPerStackedReel still holds the previous spin's counts.
			nPrizesToAwardPerStackedReel								= new int[4];
			// The base game and free spins use different is-prog tables and outcome tables. The
			// flag chooses both.
			string respinIsProgWeightKey								= (e as SlotEventSpinStarted).bFreeSpin
																			? STR_CONST_FREE_RESPIN_PRIZE_IS_PROG
																			: STR_CONST_MAIN_RESPIN_PRIZE_IS_PROG;

            // Pull result for how many kronos/prog prizes to hand out on each stacked reel.
            // Base game and fs game have different game odds for respins so handle each case separately.
			iBitsContainingRespinResult									= (e as SlotEventSpinStarted).bFreeSpin
																			? GetWeightTable(STR_CONST_FS_RESPIN_OUTCOME_WEIGHTS).GetRandomID()
																			: GetWeightTable(STR_CONST_RESPIN_OUTCOME_WEIGHTS).GetRandomID();


            // Translate the contents of the result
            // This value is stored as ints where the first base 5 number is the number of prize slots on the left side,
            // the second most signigicant base 5 digit is the number of noto making slots on the left, then right (middle),
            // then right most.
			for (iIdx = 0; iIdx < 4; iIdx++)
			{
				// Each stacked reel's count is one base-5 digit of the draw. For example, 137 =
				// 1*125 + 0*25 + 2*5 + 2 gives reel0=2, reel1=2, reel2=0 and reel3=1, for a total
				// of 5 prizes.
				nPrizesToAwardPerStackedReel[iIdx]						= GetNumberOfSymbolsToCollectForColumn(iBitsContainingRespinResult, iIdx);
				nRespinPrizesToAward 									+= nPrizesToAwardPerStackedReel[iIdx];
			}

            // Go through each of the prizes that we expect to award and figure out how many are going to be jackpots based
            // on how many are expected to be prog based on odds.
			for (iIdx = 0; iIdx < nRespinPrizesToAward; iIdx++)
			{
				nRespinJackpotsToAward									+= GetWeightTable(respinIsProgWeightKey).GetRandomID();
			}
		}


		public int GetTotalNumberOfPrizesForRespinRound()
		{
			return nRespinPrizesToAward;
		}


		public int GetNumberOfJacpotPrizesToAwardForRespinRound()
		{
			return nRespinJackpotsToAward;
		}


		public int GetNumberOfKronosPrizesToAwardForRespinRound()
		{
			return nRespinPrizesToAward - nRespinJackpotsToAward;
		}


		public int[] GetNumberOfRespinSymbolsToLockPerStackedReel()
		{
			return nPrizesToAwardPerStackedReel;
		}


		public int GetTotalNumberOfPrizesToLockThisSpin(int nRespinsLeft, int nRemainingSymbolsToLock)
		{
			// This should never return 0 since the game ends immediately when all reels have been stopped.
			int nPrizesToLock = 0;
            // The key is built as "Respin_NonBlanks_{symbols}_SpinsLeft_{spins}". Arguments must
            // stay within 0 to 16 symbols and 0 to 2 spins, as listed in strRespinCadence.
            nPrizesToLock = GetWeightTable(CreateRespinKey(nRespinsLeft, nRemainingSymbolsToLock)).GetRandomID();
			return nPrizesToLock;
		}

		public int GetRespinReelStopForBlank()
		{
			// Adding the strip length before the modulo keeps the result non-negative. With a
			// length of 20, ID 0 maps to 19 and ID 5 maps to 4.
			return (GetWeightTable(STR_CONST_BLANK_RESPIN_STOPS).GetRandomID() + iOffset + iRespinReelStripLength) % iRespinReelStripLength;
		}

		public int GetRespinReelStopForKronos()
		{
			return (GetWeightTable(STR_CONST_KRONOS_RESPIN_STOPS).GetRandomID() + iOffset + iRespinReelStripLength) % iRespinReelStripLength;
		}

		public int GetRespinReelStopForJackpot()
		{
			return (GetWeightTable(STR_CONST_PROG_RESPIN_STOPS).GetRandomID() + iOffset + iRespinReelStripLength) % iRespinReelStripLength;
		}

		public int[] GetBonusWheelProbs()
		{
			return GetArrayList(STR_CONST_PROG_STRIP).ToArray();
		}

		public int GetNextBonusWheelStop()
		{
			int wheelLength = GetArrayList(STR_CONST_PROG_STRIP).Size();

			if (iCheatBonusWheelIdx == -1)
			{
				// With a wheel length of 10, ID 0 maps to 7 and ID 4 maps to 1.
				return (wheelLength + iWheelOffset + GetWeightTable(STR_CONST_PROG_REELSTOP_WEIGHTS).GetRandomID()) % wheelLength;
			}
			else
			{
				int[] cheatValues = new int[] { 0, 4, 1, 6, 3 };
				// When set, the cheat index picks a fixed table ID from cheatValues instead of a
				// weighted draw. The same offset and modulo are still applied.
				return (wheelLength + iWheelOffset + cheatValues[iCheatBonusWheelIdx]) % wheelLength;
			}
		}

		public int GetBonusWheelWinAmount(int bonusSymbolId)
		{
			return GetArrayListValueAt(STR_CONST_JP_VALUES, bonusSymbolId);
		}

		public int GetBonusGuaranteeCredits()
		{
			return GetArrayListValueAt(STR_CONST_BONUS_GUARANTEE, 0);
		}

		public int GetRespinGuaranteeCredits()
		{
			return GetArrayListValueAt(STR_CONST_RESPIN_GUARANTEE, 0);
		}

		public void SetBonusWheelCheat(int bonusSymbolIdx)
		{
			iCheatBonusWheelIdx = bonusSymbolIdx;
		}

		private string CreateRespinKey(int nSpinsLeft, int nSymbolsToCollect)
		{
			return "Respin_NonBlanks_" + nSymbolsToCollect + "_SpinsLeft_" + nSpinsLeft;
		}

		private int GetNumberOfSymbolsToCollectForColumn(int iBits, int iStackedReelID)
		{
			switch(iStackedReelID)
			{
				case 0:
					return iBits % 5;
				case 1:
					return (iBits % 25) / 5;
				case 2:
					return (iBits % 125) / 25;
				case 3:
					return iBits / 125;
				default:
					// Any stacked reel ID outside 0 to 3 is given a count of 1.
					return 1;
			}
		}
	}
}
