/*
 * Runs the math for the base, deadly, heart-attack and three-round free-spin features on top of
 * HydraPhantomMathModel. It draws outcomes from the weight tables named in the constructor and
 * from the loader data read in InitMathVars. GetNextReelStop sends each reel-set id to a stop
 * source: base draws, the deadly set chosen by SetUpDeadlySpinReelProbs, precomputed free-spin
 * stops, or heart-attack draws filtered by half. Free spins run as InitFSRound, then FirstFSRound,
 * then NextFSRound while AnotherFreeSpinsRoundRemains, then ResetFSVars. SetSpinSequence turns
 * each round's wild combo and target pay into packed reel stops, which GetFreeSpinStop reads as
 * HandleSpinStarted counts iFSSpin down.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.OohAahDracula
{
	/// <summary>
	/// Oohahdracula math model.
	/// </summary>
	public class OohAahDraculaMathModel : HydraPhantomMathModel
	{
		/// <summary>
		/// Constants
		/// 
		/// </summary>
		protected const string DEADLY_REEL_CHOICE = "DeadlyReelsetRatio_";
        protected const string WILD_COMBO_CHOICE = "WildCombos_";
        protected const string MOVE_ON_CHOICE = "MoveOn_";
		protected const string FS_COUNT = "FS_Count";
		protected const string HIT_FREQ = "HitFreq_";
		
		protected const string GRAVEYARD = "Graveyard_";
		
		protected const int MAX_SENARIO_CHOICE = 2;
		protected const int MIN_TRIGGER = 3;
		protected const int REEL_SET_COUNT = 5;
        protected const int REEL_COUNT = 5;		
		protected const int HEART_ATTACK_CYCLE = 6;
		protected const int UPPER_HALF = 3;
		/// <summary>
		/// Added to each stored free-spin stop in GetFreeSpinStop, with wraparound, before the stop
		/// is returned.
		/// </summary>
		protected const int OFFSET = -1;
		protected const int FS_TYPE_COUNT = 3;
		protected const int LINE_BET = 10;
		protected const int TOTAL_BET = 12;
		
		/// <summary>
		/// Extra bonus reels still to mark in SetupHeartAttack; it counts down as reels are marked.
		/// </summary>
		protected int iMove;
        /// <summary>
        /// Index into lwsSpinSequence: set to the round's spin count and decremented by
        /// HandleSpinStarted before each free spin, so entries are read from the last down to 0.
        /// </summary>
        protected int iFSSpin;
		protected bool bDoingFreeSpins;
		
		/// <summary>
		/// SetupHeartAttack replaces this with the caller's array, so the reels it marks are also
		/// changed in the caller's array.
		/// </summary>
		protected bool[] bReelHasBonusSymbol = new bool[REEL_COUNT];

        /// <summary>
        /// Per round, the three base-11 digits of its wild code, lowest digit first.
        /// </summary>
        protected int[][] _iFSWilds = new int[FS_TYPE_COUNT][];
		protected int iCurSet; 
		/// <summary>
		/// Per-spin pays for the current round, adjusted until they sum to the round's pay; each
		/// entry is later used as a key into iWildStops.
		/// </summary>
		protected List<long> fsPays;
		protected int[] iSpinCount;
		
		/// <summary>
		/// Indexed by wildID, then by a single-spin pay, giving the packed stop values recorded for
		/// that pay.
		/// </summary>
		protected Dictionary<long, List<long>>[] iWildStops;
		protected List<long>[] dSpinPayArray;
		
		protected int iHitCount;
		protected long totalPay;
		
		/// <summary>
		/// One packed value per free spin of the current round: five two-digit stop fields, with
		/// reel 0 in the highest digits.
		/// </summary>
		private List<long> lwsSpinSequence;
		
		/// <summary>
		/// Only step 1 of FindMatchingPaySequence sets this true, and SetSpinSequence keeps looping
		/// until it does.
		/// </summary>
		private bool paySequenceFound;
		
		/// <summary>
		/// Kept between calls to FindClosestToDiff, which reseeds it from the first pair on each
		/// call that has pays to compare.
		/// </summary>
		private Match closestMatch;
		
		protected int[] iFSWildId;
		
        /// <summary>
        /// Registered in this order as reel probability keys; GetFreeSpinStop reads entry 1 through
        /// iReelProbs[1].
        /// </summary>
        protected string[] sReelSets = { "Main", "Free", "Attack", "DeadlyLow", "DeadlyHigh" };
		
        /// <summary>
        /// Each entry packs a wild combo as up to three base-11 digits, for example 13 = 1*11 + 2;
        /// the entry's position is the wildID used to index per-combo tables.
        /// </summary>
        private int[] iWildsBaseEleven = new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 13, 14, 15, 16, 17, 18, 19, 20, 21, 25, 26, 27, 28, 29, 30, 31, 32, 37, 38, 39, 40, 41, 42, 43, 49, 50, 51, 52, 53, 54, 61, 62, 63, 64, 65, 73, 74, 75, 76, 85, 86, 87, 97, 98, 109, 146, 147, 148, 149, 150, 151, 152, 153, 158, 159, 160, 161, 162, 163, 164, 170, 171, 172, 173, 174, 175, 182, 183, 184, 185, 186, 194, 195, 196, 197, 206, 207, 208, 218, 219, 230, 279, 280, 281, 282, 283, 284, 285, 291, 292, 293, 294, 295, 296, 303, 304, 305, 306, 307, 315, 316, 317, 318, 327, 328, 329, 339, 340, 351, 412, 413, 414, 415, 416, 417, 424, 425, 426, 427, 428, 436, 437, 438, 439, 448, 449, 450, 460, 461, 472, 545, 546, 547, 548, 549, 557, 558, 559, 560, 569, 570, 571, 581, 582, 593, 678, 679, 680, 681, 690, 691, 692, 702, 703, 714, 811, 812, 813, 823, 824, 835, 944, 945, 956, 1077 };
        /// <summary>
        /// Indexed by wildID; CollectPrize compares lPay / 10 against the entry for each round it
        /// checks.
        /// </summary>
        private double[] lOptimalStratThresholds = { 20.79872, 17.63777, 13.69136, 26.18318, 31.17564, 51.07214, 70.99928, 81.16736, 91.41207, 101.49833, 26.04175, 28.39588, 29.4488, 36.85454, 82.68401, 39.91688, 101.49705, 101.72285, 101.89555, 32.30483, 33.24303, 42.58625, 101.01416, 45.38486, 101.49705, 101.89555, 102.41517, 56.36966, 71.70223, 121.15387, 75.03808, 151.5684, 151.85933, 152.21176, 73.00327, 121.07443, 75.9209, 151.33051, 151.5684, 151.85933, 152.21176, 98.10095, 152.6375, 152.93116, 177.78146, 176.08403, 176.14255, 176.20507, 176.30665, 176.50936, 176.75099, 182.01756, 202.22345, 202.55476, 203.37591, 30.81264, 31.19551, 31.59994, 53.41457, 48.99386, 75.51203, 75.59072, 75.69011, 38.5817, 44.30186, 82.2458, 75.31858, 110.96888, 111.11541, 111.44463, 40.63577, 80.55445, 70.61699, 115.56422, 115.5914, 115.62734, 100.71951, 90.90576, 130.75118, 130.88637, 131.0785, 170.90422, 200.86941, 200.98775, 201.13971, 201.33051, 201.5684, 201.85933, 201.85933, 202.21176, 202.6375, 40.63577, 45.81294, 100.59576, 85.76289, 130.65933, 130.71052, 130.75118, 45.59979, 100.54951, 90.61941, 130.59823, 130.65933, 130.75118, 125.93253, 101.76757, 160.97002, 161.15387, 161.39352, 200.60324, 190.72419, 190.91617, 191.2353, 190.66093, 190.80891, 191.05583, 226.09947, 226.4629, 226.70312, 75.58571, 150.54817, 140.58603, 200.57216, 200.60324, 200.64608, 180.75225, 160.97002, 190.91617, 191.2353, 191.73801, 190.5347, 225.53888, 225.55824, 225.58273, 225.61394, 225.65503, 225.70715, 299.81212, 299.90183, 300.03308, 191.08187, 173.17604, 190.61336, 190.66093, 190.80891, 190.57804, 275.4681, 275.52679, 275.6175, 225.58273, 225.65503, 225.7747, 299.90183, 300.03308, 299.75066, 275.43044, 299.72527, 299.77554, 299.85271, 275.75357, 275.95203, 300.21716, 299.75066, 299.96137, 300.4697, 299.96137, 300.21716, 300.4697, 300.81536, 301.56189, 344.63857, 342.67503, 344.63857, 350.32886, 355.42673 };
        private PhantomWeightTable bonusLandedSim = new PhantomWeightTable();
		
		/// <summary>
		/// variables
		/// </summary>

        protected int[] iPowersOfeleven = { 0x01, 11, 121 };
        protected PhantomWeightTable[] pwtTotalFSWonWeights;
        protected PhantomWeightTable[] pwtSpinPayArray;

        /// <summary>
        /// Remaining free-spin rounds; entry 0 is the current round, and NextFSRound removes it.
        /// </summary>
        protected List<WildPay> lFSWildInfo;

        /// <summary>
        /// Set by SetupHeartAttack to the bonus count after its moves; CollectPrize decrements it.
        /// </summary>
        protected int iTotalBonus;
		
		// constructor
		public OohAahDraculaMathModel ()
		{
			int i;

			for (i = 0; i < REEL_SET_COUNT; i++)
			{
                sReelProbKeys.Add(sReelSets[i]);
				
					if ( i < MAX_SENARIO_CHOICE )// max scenario choice (0,1)
					{
						sWeightKeys.Add(DEADLY_REEL_CHOICE + i);
	
					}
					if ( i <= FS_TYPE_COUNT - 1 )// 0 to 2
					{
						// MoveOn_ keys are numbered 3 to 5 because SetupHeartAttack looks them up
						// by the count of reels already holding a bonus symbol.
						sWeightKeys.Add( MOVE_ON_CHOICE + ( i + 3 ).ToString() );
                        sWeightKeys.Add(WILD_COMBO_CHOICE + i);
					}
			}
					
			// HitFreq_1 to _3 match the wild counts that GetWildCount returns.
			for (i = 1; i < FS_TYPE_COUNT + 1; i++)// 1 to 3
			{
				sWeightKeys.Add( HIT_FREQ + i );
			}
			
			// Graveyard_0 and _1 back GetGraveYardPrizeList, one for each spin-type branch.
			for (i = 0; i < MAX_SENARIO_CHOICE; i++)
			{
				sWeightKeys.Add( GRAVEYARD + i );
				sValueKeys.Add( GRAVEYARD + i );
			}
            lFSWildInfo = new List<WildPay>();
			// Rounds 0, 1 and 2 get 15, 10 and 5 spins; LINE_BET supplies the 10.
			iSpinCount = new int[FS_TYPE_COUNT]{ 15, LINE_BET, 5};
			fsPays = new List<long>();
			lwsSpinSequence = new List<long>();
			closestMatch = new Match();
		}
		
		public int[][] iFSWilds { get { return _iFSWilds; } }
		
		
		// calculate mathdata
		public override void InitMathVars()
		{
			base.InitMathVars();
			
			// These casts require the loader to be an OohAahDraculaMathLoader; they give the
			// free-spin stop map and the per-wildID pay lists and weight tables.
			iWildStops = (mathLoader as OohAahDraculaMathLoader).iFSStops;
			dSpinPayArray = (mathLoader as OohAahDraculaMathLoader).dArrayContainer[1];
			
			// init payouts
			pwtTotalFSWonWeights = (mathLoader as OohAahDraculaMathLoader).pwtWeightContainer[0];
			pwtSpinPayArray = (mathLoader as OohAahDraculaMathLoader).pwtWeightContainer[1];

            //init bonuses
            bonusLandedSim.Add(0, 9538975);
            bonusLandedSim.Add(1, 452667);
            bonusLandedSim.Add(2, 8356);
		}
		
		// get mechine stop positionfor each reel
		public override int GetNextReelStop(int iReelSetId, int iReel)
		{
			// Ids 0 and 3 both use base draws, but 3 substitutes iCurSet, so
			// SetUpDeadlySpinReelProbs must run first; any other id returns -1.
			switch (iReelSetId)
			{
				// base reelset
				case 0: return base.GetNextReelStop(iReelSetId, iReel);
				// sub setup for deadly reels
				case 3: return base.GetNextReelStop(iCurSet, iReel);
				// free spin reel
				case 1: return GetFreeSpinStop(iReel);
				// heart attack reel
				case 2: return GetHeartAttackStop(iReel);
			}
			return -1;
		}
		
		// get symbol for clump mapping for wild symbol
		protected override int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel)
		{
            int iSymbol = base.GetHydraClumpSymbol(iClumpIndex, iReelSetId, iReel);
			// Clump 0 is excluded because wild codes with fewer than three wilds carry zero
			// digits, which IsFSSymbolWild would match. For example, with wild 146 (digits 3, 2,
			// 1), clumps 1 to 3 are shifted by TOTAL_BET.
			if (bDoingFreeSpins
			&& iReelSetId == 1
				&& IsFSSymbolWild(iClumpIndex)
				&& iClumpIndex != 0
				) {
				iSymbol += TOTAL_BET;
			}
			return iSymbol;
		}
		
		
		public PhantomPrizeList<PhantomPrize> GetGraveYardPrizeList(int iSpinType)
		{
			// Spin type 1 reads Graveyard_0 and any other type reads Graveyard_1; the prizes are
			// returned shuffled.
			int iTableIndex = iSpinType == 1 ? 0 : 1 ;
			PhantomArrayList<int> lPrizeList = GetArrayList(GRAVEYARD + iTableIndex);
			int i;
			PhantomPrizeList<PhantomPrize> lp1 = new PhantomPrizeList<PhantomPrize>();
			lp1.Clear();
			for (i = 0; i < lPrizeList.Count; i++) {
				lp1.Add(new PhantomPrize((int)lPrizeList[i]));
			}
			lp1.Shuffle();
			return lp1;
		}
		
		// if symbol is in wilds current active
		protected bool IsFSSymbolWild(int iSymbol)
		{
			// Checks only lFSWildInfo[0], the current round, so that list must not be empty.
			for (int i = 0; i < FS_TYPE_COUNT; i++) {
				if ((lFSWildInfo[0].wild / iPowersOfeleven[i]) % 11 == iSymbol)
				{
					return true;
				}
			}
			return false;
		}
		
		// setup reel probs for deadly spins
		public int[][] SetUpDeadlySpinReelProbs(int iSpinType)
		{
			// The drawn id is kept in iCurSet for later draws with reel set 3; type 1 draws from
			// DeadlyReelsetRatio_0 and any other type from _1.
			if (iSpinType  == 1)
			{
				iCurSet = GetWeightTable(DEADLY_REEL_CHOICE + 0).GetRandomID();	
			}
			else
			{
				iCurSet = GetWeightTable(DEADLY_REEL_CHOICE + 1).GetRandomID();	
			}
				return iReelProbs[iCurSet];	
		}
		
		protected int GetBonusCount()
		{
			int iCount = 0;
			foreach(bool bBonus in bReelHasBonusSymbol) {
				iCount += bBonus ? 1 : 0;
			}
			return iCount;
		}


        public int SetupHeartAttack(bool[] bReelHasBonusSymbolIn)
		{
			//setup starting reel
            bReelHasBonusSymbol = bReelHasBonusSymbolIn;
			// Range(0, 2) yields 0 or 1, so the walk starts either at reel 0 moving right or at
			// reel 4 moving left.
			int iRand = UnityEngine.Random.Range(0, 2) == 0 ? 0 : 4;
			// The current bonus count selects the MoveOn_ table, so it must be 3 to 5 for a
			// registered key to exist.
			iMove = GetWeightTable(MOVE_ON_CHOICE + this.GetBonusCount()).GetRandomID();
			iTotalBonus = iMove + this.GetBonusCount();
			
			int iStart;
			// Marks the first iMove reels without a bonus in walk order, stopping at the far end.
			// For example, flags T,F,T,F,T starting at reel 0 with iMove 2 mark reels 1 and 3 and
			// return 5.
			for (iStart = iRand; iMove > 0 && (0 <= iStart && iStart <= 4); iStart += iRand == 0? 1: -1) {
                        if (!bReelHasBonusSymbol[iStart])
                        {
                            bReelHasBonusSymbol[iStart] = true;
                            iMove--;
                        }
			}

			return iTotalBonus;
		}
		
		protected int GetHeartAttackStop(int iReel)
		{
			int iStop;

            // (iStop % 6) / 3 is 0 for stops 0-2 of each block of six and 1 for stops 3-5. Draws
            // repeat while that half equals iBonusExtend, so bonus reels land in the upper half
            // (stop 10 gives 1 and is accepted) and the others land in the lower half.
            int iBonusExtend = bReelHasBonusSymbol[iReel] ? 0 : 1;

            do
            {
                iStop = base.GetNextReelStop(2, iReel);
            } while (iBonusExtend == (iStop % 6) / 3);
			
			return iStop;
		}
        public override void HandleSpinStarted(SlotEvent e)
        {
            SlotEventSpinStarted c = e as SlotEventSpinStarted;
            // Only free spins are counted; decrementing here makes iFSSpin the index of the entry
            // that GetFreeSpinStop reads for this spin.
            if (c.bFreeSpin)
            {
                bSpinStarted = true;
                iFSSpin--;
            }
        }
        protected bool bSpinStarted;

		protected int GetFreeSpinStop(int iReel)
		{
			int iReelLength = iReelProbs[1][iReel].Length;
			int iTarget;
			
			if (bSpinStarted)
            {
                // Extracts this reel's two-digit field: for 1203051107, reel 0 divides by 100^4 to
                // get 12, and reel 4 divides by 1 to get 7.
                iTarget = (int)(lwsSpinSequence[iFSSpin] / Math.Pow(100,REEL_COUNT - iReel - 1) % 100);
				// Clearing the flag on the last reel means that a spin with no HandleSpinStarted
				// call falls back to random draws.
				if (iReel == REEL_COUNT - 1) {
					bSpinStarted = false;
                }
            }
			else
            {
				iTarget = base.GetNextReelStop(1, iReel);
            }
            // Subtracts one with wraparound; for example, a stored 0 on a 30-stop reel becomes 29.
            return (iTarget + OFFSET + iReelLength) % iReelLength;
		}

		public void InitFSRound()
		{
			bDoingFreeSpins = true;
			
			iFSWildId = new int[FS_TYPE_COUNT];
            lFSWildInfo.Clear();
			
			for (int i = 0; i < 3; i++) {
				// select wild combinations
                int iWildsChoice = GetWeightTable(WILD_COMBO_CHOICE + i).GetRandomID();
                int iFetcherForWildId = GetWildId(iWildsChoice);

                _iFSWilds[i] = new int[FS_TYPE_COUNT];

                iFSWildId[i] = iWildsChoice;
                // The total won is drawn from the table for this wildID and multiplied by LINE_BET
                // to give the round's target pay.
                int iTotalFSWon = pwtTotalFSWonWeights[iFetcherForWildId].GetRandomID();
                lFSWildInfo.Add(new WildPay { wildID = GetWildId(iWildsChoice), wild = iWildsChoice, pay = iTotalFSWon * LINE_BET, spinCount=iSpinCount[i]});
				for (int j = 0; j < FS_TYPE_COUNT; j++) {
                    // For example, 146 gives digits 3, 2, 1 (146 % 11, 13 % 11, 1 % 11).
                    _iFSWilds[i][j] = (iWildsChoice / iPowersOfeleven[j]) % 11;
				}
			}
		}
		
		public void ResetFSVars()
		{
			bDoingFreeSpins = false;
		}
		
		protected int GetWildCount(int iWild)
		{
            // Counts base-11 digits: below 11 gives one, below 121 gives two, and anything else
            // gives three; the result selects HitFreq_1 to _3.
            return iWild < 121 ? (iWild < 11 ? 1 : 2) : 3;
        }
		
		protected int GetWildId(int iWild)
		{
            var i = 0;
                // Linear search; a code that is not in iWildsBaseEleven returns the array's
                // length.
                for (; i < iWildsBaseEleven.Length; i++)
                {
                    if (iWildsBaseEleven[i] == iWild)
                    {
                        break;
                    }
                }
                return i;
		}
		
		public bool AnotherFreeSpinsRoundRemains()
		{
			// More than one entry means another round follows the current one at index 0.
			return lFSWildInfo.Count > 1;
		}	
		public void NextFSRound()
		{
			// Drops the finished round so the next one becomes entry 0, which IsFSSymbolWild and
			// CollectPrize read.
			lFSWildInfo.RemoveAt(0);
			curPay = lFSWildInfo[0];
			iFSSpin = curPay.spinCount;
            SetSpinSequence(curPay);
		}
		
		public void FirstFSRound()
		{
			// Starts round 0 without removing it; call it once after InitFSRound.
			curPay = lFSWildInfo[0];
			iFSSpin = curPay.spinCount;
            SetSpinSequence(curPay);
		}

        protected long Sum(List<long> lIn)
		{
			long lSum = 0;
			foreach (long l in lIn) {
				lSum += l;
			}
			return lSum;
		}
		
		protected void Shuffle(List<long> lIn)
		{
			for(int i = lIn.Count - 1; i > 0; i--)
			{
				// j is drawn from 0 to i - 1, so each position swaps with a strictly earlier one.
				int j = UnityEngine.Random.Range(0,i);
				long lTemp = lIn[i];
				lIn[i] = lIn[j];
				lIn[j] = lTemp;
			}
		}
		
		protected bool ContainsKey(List<long> lIn, long lKey)
		{
			foreach (long l in lIn) {
				if (l == lKey) 
				{
					return true;
				}
			}
			return false;
		}
		
		protected void SetSpinSequence(WildPay wp)
		{
			//reset vars
			InitializePaySequence();
			// set total pay, and number of hits
			SetPaySequence(wp);
			// Each pass retries with the gap between the target pay and the current pay sum, until
			// step 1 of FindMatchingPaySequence finds an exact fit.
			while(!paySequenceFound)
			{
				FindMatchingPaySequence(wp, wp.pay - Sum(fsPays));
			}
			if (paySequenceFound)
			{
				foreach(long l in fsPays)
				{
					// Each chosen pay becomes a random packed stop taken from those recorded for
					// that pay under this wildID.
					List<long> lOut = iWildStops[wp.wildID][l];
					lwsSpinSequence.Add(lOut[UnityEngine.Random.Range(0,lOut.Count)]);
				}
				
				// The remaining spins use stops stored under pay 0; with 10 spins and 3 pays, 7
				// are added.
				for(int i = 0; i < curPay.spinCount - fsPays.Count; i++)
				{
					List<long> lOut = iWildStops[wp.wildID][0];
					lwsSpinSequence.Add(lOut[UnityEngine.Random.Range(0,lOut.Count)]);	
				}
				
                // Shuffling spreads the paying spins across the round.
                Shuffle(lwsSpinSequence);
			}
						
		}
		
		protected void FindMatchingPaySequence(WildPay wp, long diff)
		{
			
			// lCurrDiff keeps the incoming gap so the end of the method can tell whether this pass
			// changed anything.
			long lCurrDiff = diff;
			paySequenceFound = false;
			
			// step 0, check list size
			while(diff < 0 && fsPays.Count > 1)
			{//find closest to diff in array
				// While the pays overshoot, removes the pay nearest the overshoot and credits it
				// back, until the gap is non-negative or one pay is left.
				long lTemp = FindClosestToDiffInList(wp, diff, fsPays);
				fsPays.Remove(lTemp);		
				diff += lTemp;
			}

			// step 1, find pay equal to diff in a list
			foreach(long lOne in fsPays)
			{
				// An exact fit exists when some pay plus the gap is itself a listed pay for this
				// wildID; breaking right after the write also stops the loop from iterating a list
				// it has just changed.
				if (ContainsKey(dSpinPayArray[wp.wildID], lOne + diff))
				{
					fsPays[fsPays.IndexOf(lOne)] = lOne + diff;
					paySequenceFound = true;
					diff = 0;
					break;
				}
			}
			
			// step 2, else set the one paying closest to diff to 
			if (!paySequenceFound)
			{
				// Otherwise swaps in the closest available pay. For example, a gap of 30 with pays
				// [20] and listed pays 0, 10, 40 turns 20 into 40, leaving a gap of 10.
				Match m = FindClosestToDiff(wp, diff);
				diff +=  m.oldPay - m.newPay;
				fsPays[fsPays.IndexOf(m.oldPay)] = m.newPay;
			}
			
			// step 3, stop if fssum == totalpay
			//   else repeat, if no closest pay is found, then repeat stages
			//   from the beginning until diff is found
			while(diff > 0 && fsPays.Count < wp.spinCount)
			{
				
				//find closest to diff in array
				long lTemp = FindClosestToDiffInList(wp, diff, dSpinPayArray[wp.wildID]);
				// Fills any shortfall with the listed pay nearest the gap while spins remain;
				// continuing the example, adding 10 brings the gap to 0.
				fsPays.Add(lTemp);	
				diff -= lTemp;
			}
			
			// If nothing moved, or a lone pay still overshoots, a fresh pay set is drawn, and
			// SetSpinSequence recomputes the gap from the new sum.
			if (diff == lCurrDiff || (diff < 0 && fsPays.Count == 1) )
			{
				if (!paySequenceFound)
				{
					SetPaySequence(wp);
				}
			}
			
		}

        private WildPay curPay;

        private Match FindClosestToDiff(WildPay wp, long diff)
		{
			Match m = new Match();
			m.newPay = 0;
			m.oldPay = 0;
			Match newMatch = m;
			bool bFirst = true;
			// Tries every pair of current pay and listed pay and keeps the pair that minimises
			// |old + diff - new|; the strict comparison keeps the earliest pair on ties.
			foreach(long lOld in fsPays)
			{
				foreach(long lNew in dSpinPayArray[wp.wildID])
				{
					// fill in so compare doesnt break.
					if (bFirst)
					{
						closestMatch.newPay = lNew;
						closestMatch.oldPay = lOld;
						bFirst = false;
					}
					
					newMatch.newPay = lNew;
					newMatch.oldPay = lOld;
					
					closestMatch = (Math.Abs((lOld + diff) - lNew) < Math.Abs((closestMatch.oldPay + diff) - closestMatch.newPay))
						? new Match { newPay = lNew, oldPay = lOld }
						:  closestMatch;
				}
			}
			return closestMatch;
		}
		
		private long FindClosestToDiffInList(WildPay wp, long diff, List<long> listIN)
		{
			long current;
			long founded = 0;
			bool bFirst = true;
			foreach(long lNew in listIN)
			{
				if (bFirst)
				{
					founded = lNew;
					bFirst = false;
				}
				current = lNew;
				// Compares against the magnitude of diff, so its sign is ignored. For example,
				// diff -25 over [10, 20, 30] gives 20, because the tie with 30 keeps the earlier
				// value; an empty list returns 0.
				founded = (Math.Abs((Math.Abs(diff) - current)) < (Math.Abs((Math.Abs(diff) - founded))))
					? current 
					: founded ;
			}
			return founded;
		}
		
		protected void InitializePaySequence()
		{
			iHitCount = 0;
			totalPay = 0;
			lwsSpinSequence.Clear();
			fsPays.Clear();
			paySequenceFound = false;
		}
		
		protected void SetPaySequence(WildPay wp)
		{
			iHitCount = (int)GetWeightTable(HIT_FREQ + GetWildCount(wp.wild)).GetRandomID();
			fsPays.Clear();
			
            // The loop runs iHitCount + 1 times, so a drawn hit count of 2 yields three pays.
            for (var i = 0; i <= iHitCount; i++)
            {
                long lSingleSpin;
                do
                {
                    // Redraws any single pay that is larger than the round's target.
                    lSingleSpin = pwtSpinPayArray[wp.wildID].GetRandomID();
                }
                while (wp.pay < lSingleSpin);
                fsPays.Add(lSingleSpin);
                totalPay += lSingleSpin;
            }
		}

        // returns true if stop
        public bool CollectPrize(double lPay)
        {
            // Checks one round for each bonus beyond three, in order; the first round whose
            // threshold is at or above lPay / 10 uses up one bonus and returns false. With
            // iTotalBonus at 3 or less the loop is empty and true is returned.
            for (var i = 0; i < (iTotalBonus - 3); i++)
            {
                if (lPay / 10d <= lOptimalStratThresholds[lFSWildInfo[i].wildID])
                {
                    iTotalBonus--;
                    return false;
                }
            }

            return true;
        }

    }

    /// <summary>
    /// Pairs a pay already in the sequence with the listed pay that replaces it.
    /// </summary>
    public class Match
    {
        public long oldPay; public long newPay;
        public Match()
        {
        }
    }

    /// <summary>
    /// One free-spin round: wildID indexes the per-combo tables, wild is the base-11 combo code,
    /// pay is the target total and spinCount is the number of spins.
    /// </summary>
    public class WildPay
    {
        public int wildID; public int wild;
        public long pay;
        public int spinCount;
        public WildPay()
        {
        }
    }
}
