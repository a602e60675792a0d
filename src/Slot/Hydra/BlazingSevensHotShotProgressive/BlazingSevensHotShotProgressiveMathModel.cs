/*
 * Builds a three-reel pay table for six reel sets and answers weighted reel-stop and line-pay
 * queries from it. The constructor registers one reel-probability key per set and three
 * weighted-reel keys for each of sets 1 to 5. It then fills a four-level dictionary keyed by set,
 * left, middle and right symbol ID; set 0 gets only empty inner dictionaries, so every lookup on
 * it pays 0. Each per-set initializer writes exact pays directly, then calls
 * SetupPaysForMixedSymbols, which enumerates symbol combinations (optionally with one or two fixed
 * symbols placed in every position) and raises any line paying less than a target value. Direct
 * writes overwrite but mixed setups only raise, so the order of statements inside each initializer
 * decides the final table. At play time GetNextReelStop draws stops for sets 1 to 5 from weight
 * tables, and GetPayForReelStops turns three stops into symbol IDs and looks up their pay.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BlazingSevensHotShotProgressive
{
    using System.Collections.Generic;

    public class BlazingSevensHotShotProgressiveMathModel : HydraPhantomMathModel
    {	
		/// <summary>
		/// Pay table: set ID, then left, middle and right symbol ID, then pay. The constructor
		/// pre-creates the first three levels for sets 0 to 5 and left and middle IDs 0 to 47 only,
		/// so an assignment through the indexer needs IDs in that range or throws
		/// KeyNotFoundException; the right-symbol level accepts any ID. A missing entry means a pay
		/// of 0.
		/// </summary>
		private Dictionary<int, Dictionary<int, Dictionary<int, Dictionary<int, int>>>> pDictPayoutsForGiGFeatures;
		/// <summary>
		/// One reel-probability key per reel set, added to sReelProbKeys in set-ID order 0 to 5, so
		/// the array position is the set ID.
		/// </summary>
		private string[] str_ReelSetReelProbReferences = 
		{ 
			"Main", "Translated Blazing Sevens Reels", "Translated Diamond Line Reels", "Translated Double JP Triple B7 Reels", "Translated Triple JP Triple B7 Reels", "Translated B7s 7x Pay Reels"
		};
		/// <summary>
		/// Per-set prefixes that form weight-table keys with "WeightedReel_" and a 1-based reel
		/// number; the constructor and GetNextReelStop must build identical strings, e.g. set 2,
		/// reel index 0 gives "MiniDLWeightedReel_1".
		/// </summary>
		private string[] str_ReelSetPrefixes =
		{
			"Main", "MiniB7s", "MiniDL", "MiniDJ", "MiniTJ", "Mini7X"
		};

		/// <summary>
		/// Both six-entry string arrays must stay in step with MaxNumberOfReelSets, because the
		/// loop indexes them directly with the set number.
		/// </summary>
		public BlazingSevensHotShotProgressiveMathModel()
        {
            const int MaxNumberOfReelSets = 6;
            const int NumberOfWeightableReels = 3;

			// Setup the reel probability
			for( int i = 0; i < MaxNumberOfReelSets; i++ ) {
				// Every set, Main included, gets a reel-probability key before the weight-key step
				// is considered.
				sReelProbKeys.Add(str_ReelSetReelProbReferences[i]);

				string str_Key;

				// if we're on the Main set, there should be no weighted reels
				if( i == 0 ) {
					// Set 0 is drawn by the base class in GetNextReelStop, so it registers no
					// weight tables.
					continue;
				}

                str_Key = str_ReelSetPrefixes[i] + "WeightedReel_";

				string str_WeightKey = str_Key;

                for( int j = 0; j < NumberOfWeightableReels; j++) {
                    // Resetting to the prefix on each pass keeps the suffixes from piling up: set
                    // 1 yields "MiniB7sWeightedReel_1", "_2" and "_3", and five sets yield 15 keys
                    // in all.
                    str_WeightKey = str_Key;
                    str_WeightKey += (j + 1).ToString();
                    sWeightKeys.Add(str_WeightKey);
                }
			}


			// Recreated here, so each construction starts from an empty table.
			pDictPayoutsForGiGFeatures = new Dictionary<int, Dictionary<int, Dictionary<int, Dictionary<int, int>>>>();
					
            // initialize the dictionary inside of the dictionary...
            // {set id {s1: {s2 : {s3 : pay } } } }
            // set id represents the reel set
            // these are the values you have to put in a dict to get the pay:
            // s1: the symbol on the left most reel of the payline
            // s2: the symbol on the middle reel of the payline
            // s3: the symbol on the right most reel of the payline
            for(int i = 0; i < MaxNumberOfReelSets; i++) {
            	// Every set, including 0, gets 48 by 48 empty right-symbol dictionaries, so the
            	// initializers can assign a pay with one indexer chain without creating levels;
            	// InitPaysForSet runs only after its own set's skeleton exists.
            	pDictPayoutsForGiGFeatures[i] = new Dictionary<int, Dictionary<int, Dictionary<int, int>>>();
                // IDs 0 to 47 cover the highest symbol ID written by the initializers, 47 in set
                // 5.
                for(int j = 0; j < 48; j++) {
                    pDictPayoutsForGiGFeatures[i][j] = new Dictionary<int, Dictionary<int, int>>();
                    for(int k = 0; k < 48; k++) {
                        pDictPayoutsForGiGFeatures[i][j][k] = new Dictionary<int, int>();
                    }
                }

                // Set 0 has no case in the switch, so it keeps only the empty skeleton.
                InitPaysForSet(i);
            }
        }

        /// <summary>
        /// Dispatches sets 1 to 5 to their initializers; any other ID, 0 included, does nothing.
        /// Each initializer hard-codes its own set ID instead of reading iSetID, so the case number
        /// and that constant must agree.
        /// </summary>
        private void InitPaysForSet(int iSetID)
        {
            switch (iSetID)
            {
                case 1:
                    InitPaysForBlazingSevens();
                    break;
                case 2:
                    InitPaysForDiamondLine();
                    break;
                case 3:
                    InitPaysForDoubleJackpot();
                    break;
                case 4:
                    InitPaysForTripleJackpot();
                    break;
                case 5:
                    InitPaysForSevenTimesPays();
                    break;
            }
        }

        /// <summary>
        /// Set 1 uses symbol IDs 12 to 16: exact pays for three of a kind first, then mixed-seven
        /// pays that fill only lines still paying less.
        /// </summary>
        private void InitPaysForBlazingSevens()
        {
			int iSetID = 1;
			int iSevenID = 12;
			int iBLueSevenID = 13;
			int iGreenSevenID = 14;
			int iPurpleSevenID = 15;
			int iRedSevenID = 16;

			// B7 [wild] B7 [wild] B7
			pDictPayoutsForGiGFeatures[iSetID][iSevenID][iSevenID][iSevenID] = 10;
			
			// BlueSeven [wild] BlueSeven [wild] BlueSeven
			pDictPayoutsForGiGFeatures[iSetID][iBLueSevenID][iBLueSevenID][iBLueSevenID] = 10;

			// Green7 [wild] Green7 [wild] Green7
			pDictPayoutsForGiGFeatures[iSetID][iGreenSevenID][iGreenSevenID][iGreenSevenID] = 5;
			
			// Purple7 [wild] Purple7 [wild] Purple7
			pDictPayoutsForGiGFeatures[iSetID][iPurpleSevenID][iPurpleSevenID][iPurpleSevenID] = 4;

			// Red7 [wild] Red7 [wild] Red7
			pDictPayoutsForGiGFeatures[iSetID][iRedSevenID][iRedSevenID][iRedSevenID] = 3;

			// Lucky Sevens for B7 > BlueSeven > Green7
			int[] pPossibleSymbols_A = {iSevenID, iBLueSevenID, iGreenSevenID};
			int iDesiredMixedPay_A = 2;
			// With no special symbols this walks all 27 ordered triples of IDs 12, 13 and 14 and
			// raises each one paying under 2 to 2, e.g. 12,14,13; the pure triples keep 10, 10 and
			// 5.
			SetupPaysForMixedSymbols(iSetID, pPossibleSymbols_A, iDesiredMixedPay_A, 3, null);

			// Lucky Sevens for Red7 > Purple7
			int[] pPossibleSymbols_B = {iRedSevenID, iPurpleSevenID};
			int iDesiredMixedPay_B = 1;
			// For IDs 16 and 15 the 8 ordered triples are checked: 16,15,16 becomes 1, while
			// 16,16,16 keeps 3 and 15,15,15 keeps 4.
			SetupPaysForMixedSymbols(iSetID, pPossibleSymbols_B, iDesiredMixedPay_B, 3, null);
        }

		/// <summary>
		/// Set 2: exact line pays, then three hand-written passes that give 5 to mixed Diamond and
		/// GreenLine lines, then mixed Red, Blue and Purple lines at 1.
		/// </summary>
		private void InitPaysForDiamondLine()
		{
			int iSetID = 2;
			int iDiamondID = 18;
			int iDiamondLineID = 23;
			int iGreenLineID = 19;
			int iGreenLineDiamondID = 24;
			int iRedLineID = 20;
			int iBlueLineID = 21;
			int iPurpleLineID = 22;
			int iPlusOneID = 25;

			// Diamond [wild] DiamondLine [wild] Diamond
			pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iDiamondLineID][iDiamondID] = 50;
			
			// Diamond [wild] Diamond [wild] Diamond
			pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iDiamondID][iDiamondID] = 25;

			// GreenLine [wild] GreenLineDiamond [wild] GreenLine
			pDictPayoutsForGiGFeatures[iSetID][iGreenLineID][iGreenLineDiamondID][iGreenLineID] = 15;
			
			// GreenLine [wild] GreenLine [wild] GreenLine
			pDictPayoutsForGiGFeatures[iSetID][iGreenLineID][iGreenLineID][iGreenLineID] = 10;

			// The third entry of this array is swapped between passes (PlusOne, then DiamondLine,
			// then GreenLineDiamond), and each pass keeps that entry off the left and right reels,
			// so the swapped symbol only ever appears in the middle.
			int[] pPossibleSymbols_A = {iDiamondID, iGreenLineID, iPlusOneID};
			int iDesiredMixedPay_A = 5;
            int desiredPlusPay_A = 0;
			int iSymbolIDs_A_0 = 0;
			int iSymbolIDs_A_1 = 0;
			int iSymbolIDs_A_2 = 0;

			/* Get all possible combinations with only diamonds, green lines and plus ones */
			for(iSymbolIDs_A_0 = 0; iSymbolIDs_A_0 < pPossibleSymbols_A.Length; iSymbolIDs_A_0++) {
        		// Left-reel skip; the same check at the right reel below leaves the outer reels to
        		// Diamond or GreenLine.
        		if( pPossibleSymbols_A[iSymbolIDs_A_0] == iPlusOneID ) {
        			continue;
        		}
				for(iSymbolIDs_A_1 = 0; iSymbolIDs_A_1 < pPossibleSymbols_A.Length; iSymbolIDs_A_1++) {
					for(iSymbolIDs_A_2 = 0; iSymbolIDs_A_2 < pPossibleSymbols_A.Length; iSymbolIDs_A_2++) {
                		if( pPossibleSymbols_A[iSymbolIDs_A_2] == iPlusOneID ) {
                			continue;
                		}
						// Lines with three equal symbols are skipped, which leaves 18,18,18 at 25
						// and 19,19,19 at 10; any other line paying less than 5 is raised, e.g.
						// 18,25,19 becomes 5.
						if( !(pPossibleSymbols_A[iSymbolIDs_A_0] == pPossibleSymbols_A[iSymbolIDs_A_1] && pPossibleSymbols_A[iSymbolIDs_A_1] == pPossibleSymbols_A[iSymbolIDs_A_2] && pPossibleSymbols_A[iSymbolIDs_A_0] == pPossibleSymbols_A[iSymbolIDs_A_2]) ) {
							desiredPlusPay_A = GetPayForSymbolIDs(iSetID, new int[] {pPossibleSymbols_A[iSymbolIDs_A_0], pPossibleSymbols_A[iSymbolIDs_A_1], pPossibleSymbols_A[iSymbolIDs_A_2]});
							if(desiredPlusPay_A < iDesiredMixedPay_A) {
								pDictPayoutsForGiGFeatures[iSetID][pPossibleSymbols_A[iSymbolIDs_A_0]][pPossibleSymbols_A[iSymbolIDs_A_1]][pPossibleSymbols_A[iSymbolIDs_A_2]] = iDesiredMixedPay_A;
							}
                        }
                    }
                }
			}

			/* Get all possible combinations with only diamonds, green lines and diamond lines */
			pPossibleSymbols_A[2] = (iDiamondLineID);
			// Second pass with DiamondLine (23) in the middle: 19,23,19 becomes 5, 18,23,18 keeps
			// its 50. Lines made only of Diamond and GreenLine are visited again here and stay at
			// 5.
			for(iSymbolIDs_A_0 = 0; iSymbolIDs_A_0 < pPossibleSymbols_A.Length; iSymbolIDs_A_0++) {
        		if( pPossibleSymbols_A[iSymbolIDs_A_0] == iDiamondLineID ) {
        			continue;
        		}
				for(iSymbolIDs_A_1 = 0; iSymbolIDs_A_1 < pPossibleSymbols_A.Length; iSymbolIDs_A_1++) {
					for(iSymbolIDs_A_2 = 0; iSymbolIDs_A_2 < pPossibleSymbols_A.Length; iSymbolIDs_A_2++) {
                		if( pPossibleSymbols_A[iSymbolIDs_A_2] == iDiamondLineID ) {
                			continue;
                		}
						if( !(pPossibleSymbols_A[iSymbolIDs_A_0] == pPossibleSymbols_A[iSymbolIDs_A_1] && pPossibleSymbols_A[iSymbolIDs_A_1] == pPossibleSymbols_A[iSymbolIDs_A_2] && pPossibleSymbols_A[iSymbolIDs_A_0] == pPossibleSymbols_A[iSymbolIDs_A_2]) ) {
							desiredPlusPay_A = GetPayForSymbolIDs(iSetID, new int[] {pPossibleSymbols_A[iSymbolIDs_A_0], pPossibleSymbols_A[iSymbolIDs_A_1], pPossibleSymbols_A[iSymbolIDs_A_2]});
							if(desiredPlusPay_A < iDesiredMixedPay_A) {
								pDictPayoutsForGiGFeatures[iSetID][pPossibleSymbols_A[iSymbolIDs_A_0]][pPossibleSymbols_A[iSymbolIDs_A_1]][pPossibleSymbols_A[iSymbolIDs_A_2]] = iDesiredMixedPay_A;
							}
                        }
                    }
                }
			}
			// Third pass with GreenLineDiamond (24): 18,24,18 becomes 5 and 19,24,19 keeps 15.
			pPossibleSymbols_A[2] = (iGreenLineDiamondID);
			for(iSymbolIDs_A_0 = 0; iSymbolIDs_A_0 < pPossibleSymbols_A.Length; iSymbolIDs_A_0++) {
        		if( pPossibleSymbols_A[iSymbolIDs_A_0] == iGreenLineDiamondID ) {
        			continue;
        		}
				for(iSymbolIDs_A_1 = 0; iSymbolIDs_A_1 < pPossibleSymbols_A.Length; iSymbolIDs_A_1++) {
					for(iSymbolIDs_A_2 = 0; iSymbolIDs_A_2 < pPossibleSymbols_A.Length; iSymbolIDs_A_2++) {
                		if( pPossibleSymbols_A[iSymbolIDs_A_2] == iGreenLineDiamondID ) {
                			continue;
                		}
						if( !(pPossibleSymbols_A[iSymbolIDs_A_0] == pPossibleSymbols_A[iSymbolIDs_A_1] && pPossibleSymbols_A[iSymbolIDs_A_1] == pPossibleSymbols_A[iSymbolIDs_A_2] && pPossibleSymbols_A[iSymbolIDs_A_0] == pPossibleSymbols_A[iSymbolIDs_A_2]) ) {
							desiredPlusPay_A = GetPayForSymbolIDs(iSetID, new int[] {pPossibleSymbols_A[iSymbolIDs_A_0], pPossibleSymbols_A[iSymbolIDs_A_1], pPossibleSymbols_A[iSymbolIDs_A_2]});
							if(desiredPlusPay_A < iDesiredMixedPay_A) {
								pDictPayoutsForGiGFeatures[iSetID][pPossibleSymbols_A[iSymbolIDs_A_0]][pPossibleSymbols_A[iSymbolIDs_A_1]][pPossibleSymbols_A[iSymbolIDs_A_2]] = iDesiredMixedPay_A;
							}
                        }
                    }
                }
			}

			// RedLine [wild] RedLine [wild] RedLine
			pDictPayoutsForGiGFeatures[iSetID][iRedLineID][iRedLineID][iRedLineID] = 4;

			// BlueLine [wild] BlueLine [wild] BlueLine
			pDictPayoutsForGiGFeatures[iSetID][iBlueLineID][iBlueLineID][iBlueLineID] = 3;

			// PurpleLine [wild] PurpleLine [wild] PurpleLine
			pDictPayoutsForGiGFeatures[iSetID][iPurpleLineID][iPurpleLineID][iPurpleLineID] = 2;

			// Mixed lines for RedLine > BlueLine > PurpleLine
			int[] pPossibleSymbols_B = {iRedLineID, iBlueLineID, iPurpleLineID};
			int iDesiredMixedPay_B = 1;
			// All 27 ordered triples of IDs 20, 21 and 22: the pure triples keep 4, 3 and 2, and
			// mixed lines such as 20,22,21 pay 1.
			SetupPaysForMixedSymbols(iSetID, pPossibleSymbols_B, iDesiredMixedPay_B, 3, null);
		}

        /// <summary>
        /// Set 3 uses IDs 27 to 32: exact pays for Diamond and seven lines, then layered mixed pays
        /// of 6, 4, 3, 2, 2 and 1. Because mixed setups only raise, each lower tier fills only
        /// lines that are still below it.
        /// </summary>
        private void InitPaysForDoubleJackpot()
        {
			int iSetID = 3;
			int iDiamondID = 27;
			int iBlueSevenID = 28;
			int iGreenSevenID = 29;
			int iPurpleSevenID = 30;
			int iRed7L1ID = 31;
			int iPurple7L1ID = 32;
			int iSpecialMixed_A = 6;
			int iSpecialMixed_B = 4;
			int iSpecialMixed_C = 3;
			int iSpecialMixed_D = 2;
			int iSpecialMixed_E = 1;
			

			// Diamond [wild] Diamond [wild] Diamond
			pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iDiamondID][iDiamondID] = 100;

			// Diamond [wild] Diamond [wild] BlueSeven
			pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iDiamondID][iBlueSevenID] = 100;
			// Lookups depend on position (left, middle, right), so each combination is written in
			// all three arrangements to pay the same wherever the odd symbol lands.
			pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iBlueSevenID][iDiamondID] = 100;
			pDictPayoutsForGiGFeatures[iSetID][iBlueSevenID][iDiamondID][iDiamondID] = 100;

			// BlueSeven [wild] BlueSeven [wild] Diamond
			pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iBlueSevenID][iBlueSevenID] = 50;
			pDictPayoutsForGiGFeatures[iSetID][iBlueSevenID][iDiamondID][iBlueSevenID] = 50;
			pDictPayoutsForGiGFeatures[iSetID][iBlueSevenID][iBlueSevenID][iDiamondID] = 50;

			// BlueSeven [wild] BlueSeven [wild] BlueSeven
			pDictPayoutsForGiGFeatures[iSetID][iBlueSevenID][iBlueSevenID][iBlueSevenID] = 25;


			// Diamond [wild] Diamond [wild] Green7
			pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iDiamondID][iGreenSevenID] = 80;
			pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iGreenSevenID][iDiamondID] = 80;
			pDictPayoutsForGiGFeatures[iSetID][iGreenSevenID][iDiamondID][iDiamondID] = 80;

			// Green7 [wild] Green7 [wild] Diamond
			pDictPayoutsForGiGFeatures[iSetID][iGreenSevenID][iGreenSevenID][iDiamondID] = 40;
			pDictPayoutsForGiGFeatures[iSetID][iGreenSevenID][iDiamondID][iGreenSevenID] = 40;
			pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iGreenSevenID][iGreenSevenID] = 40;

			// Green7 [wild] Green7 [wild] Green7
			pDictPayoutsForGiGFeatures[iSetID][iGreenSevenID][iGreenSevenID][iGreenSevenID] = 20;


			// Diamond [wild] Diamond [wild] PurpleSeven
			pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iDiamondID][iPurpleSevenID] = 60;
			pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iPurpleSevenID][iDiamondID] = 60;
			pDictPayoutsForGiGFeatures[iSetID][iPurpleSevenID][iDiamondID][iDiamondID] = 60;

			// PurpleSeven [wild] PurpleSeven [wild] Diamond
			pDictPayoutsForGiGFeatures[iSetID][iPurpleSevenID][iPurpleSevenID][iDiamondID] = 30;
			pDictPayoutsForGiGFeatures[iSetID][iPurpleSevenID][iDiamondID][iPurpleSevenID] = 30;
			pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iPurpleSevenID][iPurpleSevenID] = 30;

			// PurpleSeven [wild] PurpleSeven [wild] PurpleSeven
			pDictPayoutsForGiGFeatures[iSetID][iPurpleSevenID][iPurpleSevenID][iPurpleSevenID] = 15;


			// Diamond [wild] Diamond [wild] Red7L1
			pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iDiamondID][iRed7L1ID] = 40;
			pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iRed7L1ID][iDiamondID] = 40;
			pDictPayoutsForGiGFeatures[iSetID][iRed7L1ID][iDiamondID][iDiamondID] = 40;

			// Red7L1 [wild] Red7L1 [wild] Diamond
			pDictPayoutsForGiGFeatures[iSetID][iRed7L1ID][iRed7L1ID][iDiamondID] = 20;
			pDictPayoutsForGiGFeatures[iSetID][iRed7L1ID][iDiamondID][iRed7L1ID] = 20;
			pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iRed7L1ID][iRed7L1ID] = 20;

			// Red7L1 [wild] Red7L1 [wild] Red7L1
			pDictPayoutsForGiGFeatures[iSetID][iRed7L1ID][iRed7L1ID][iRed7L1ID] = 10;


			// Diamond [wild] Diamond [wild] Purple7L1
			pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iDiamondID][iPurple7L1ID] = 20;
			pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iPurple7L1ID][iDiamondID] = 20;
			pDictPayoutsForGiGFeatures[iSetID][iPurple7L1ID][iDiamondID][iDiamondID] = 20;

			// Purple7L1 [wild] Purple7L1 [wild] Diamond
			pDictPayoutsForGiGFeatures[iSetID][iPurple7L1ID][iPurple7L1ID][iDiamondID] = 10;
			pDictPayoutsForGiGFeatures[iSetID][iPurple7L1ID][iDiamondID][iPurple7L1ID] = 10;
			pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iPurple7L1ID][iPurple7L1ID] = 10;


			// Lucky Sevens for BlueSeven > GreenSeven > PurpleSeven 
			int[] pPossibleSymbols_A = {iBlueSevenID, iGreenSevenID, iPurpleSevenID};
			// A one-element special array makes HandleSpecificMixedPayoutType place Diamond in
			// each of the three slots around two enumerated sevens.
			int[] pOnlyWildCard = {iDiamondID};

			// E.g. 28,29,27, then 28,27,29, then 27,28,29 become 6, while 28,28,27 keeps 50
			// because it already pays more.
			SetupPaysForMixedSymbols( 	iSetID, pPossibleSymbols_A, iSpecialMixed_A, pPossibleSymbols_A.Length,
										pOnlyWildCard);


			// Lucky Sevens for Purple7L1 == Red7L1
			pDictPayoutsForGiGFeatures[iSetID][iPurple7L1ID][iPurple7L1ID][iPurple7L1ID] = 5;
			int[] pPossibleSymbols_B = {iRed7L1ID, iPurple7L1ID};
			// The payout length passed is pPossibleSymbols_A.Length, which is 3, so lines stay
			// three symbols long with a two-symbol pool: 31,32,27 becomes 4, 31,31,27 keeps 20.
			SetupPaysForMixedSymbols( 	iSetID, pPossibleSymbols_B, iSpecialMixed_B, pPossibleSymbols_A.Length,
										pOnlyWildCard);

			// Lucky Sevens for BlueSeven > GreenSeven > PurpleSeven 
			SetupPaysForMixedSymbols( iSetID, pPossibleSymbols_A, iSpecialMixed_C, pPossibleSymbols_A.Length, null);
			
			// Lucky Sevens for Purple7L1 == Red7L1
			SetupPaysForMixedSymbols( iSetID, pPossibleSymbols_B, iSpecialMixed_D, pPossibleSymbols_A.Length, null);

			// All "Lucky Sevens" in one
			int[] pPossibleSymbols_C = { iBlueSevenID, iGreenSevenID, iPurpleSevenID, iRed7L1ID, iPurple7L1ID };

			// Any two of the five sevens plus one Diamond pays at least 2, e.g. 28,31,27 becomes
			// 2, while 28,29,27 keeps 6.
			SetupPaysForMixedSymbols( iSetID, pPossibleSymbols_C, iSpecialMixed_D, pPossibleSymbols_A.Length,
										pOnlyWildCard);
			// Without a special symbol all 125 ordered triples of the five sevens are checked, so
			// a line such as 28,31,32 pays at least 1.
			SetupPaysForMixedSymbols( iSetID, pPossibleSymbols_C, iSpecialMixed_E, pPossibleSymbols_A.Length,
										null);
        }

        /// <summary>
        /// Set 4 follows set 3's layout with IDs 34 to 39 and larger values: 1000 for three
        /// Diamonds and mixed tiers of 9, 6, 3, 3, 2 and 1.
        /// </summary>
        private void InitPaysForTripleJackpot()
        {
			int iSetID = 4;
			int iDiamondID = 34;
			int iBlueSevenID = 35;
			int iGreenSevenID = 36;
			int iPurpleSevenID = 37;
			int iRed7L1ID = 38;
            int iPurple7L1ID = 39;
            int iSpecialMixed_A = 9;
            int iSpecialMixed_B = 6;
            int iSpecialMixed_E = 3;
            int iSpecialMixed_F = 2;
            int iSpecialMixed_G = 1;

            // Diamond [wild] Diamond [wild] Diamond
            pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iDiamondID][iDiamondID] = 1000;

            // Diamond [wild] Diamond [wild] BlueSeven
            pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iDiamondID][iBlueSevenID] = 180;
            pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iBlueSevenID][iDiamondID] = 180;
            pDictPayoutsForGiGFeatures[iSetID][iBlueSevenID][iDiamondID][iDiamondID] = 180;

            // Diamond [wild] Diamond [wild] Green7
            pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iDiamondID][iGreenSevenID] = 135;
            pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iGreenSevenID][iDiamondID] = 135;
            pDictPayoutsForGiGFeatures[iSetID][iGreenSevenID][iDiamondID][iDiamondID] = 135;

            // Diamond [wild] Diamond [wild] PurpleSeven
            pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iDiamondID][iPurpleSevenID] = 90;
            pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iPurpleSevenID][iDiamondID] = 90;
            pDictPayoutsForGiGFeatures[iSetID][iPurpleSevenID][iDiamondID][iDiamondID] = 90;

            // BlueSeven [wild] BlueSeven [wild] Diamond
            pDictPayoutsForGiGFeatures[iSetID][iBlueSevenID][iBlueSevenID][iDiamondID] = 60;
            pDictPayoutsForGiGFeatures[iSetID][iBlueSevenID][iDiamondID][iBlueSevenID] = 60;
            pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iBlueSevenID][iBlueSevenID] = 60;


            // Diamond [wild] Diamond [wild] Red7L1
            pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iDiamondID][iRed7L1ID] = 45;
            pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iRed7L1ID][iDiamondID] = 45;
            pDictPayoutsForGiGFeatures[iSetID][iRed7L1ID][iDiamondID][iDiamondID] = 45;

            // Diamond [wild] Diamond [wild] Purple7L1
            pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iDiamondID][iPurple7L1ID] = 36;
            pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iPurple7L1ID][iDiamondID] = 36;
            pDictPayoutsForGiGFeatures[iSetID][iPurple7L1ID][iDiamondID][iDiamondID] = 36;

            // Green7 [wild] Green7 [wild] Diamond
            pDictPayoutsForGiGFeatures[iSetID][iGreenSevenID][iGreenSevenID][iDiamondID] = 45;
            pDictPayoutsForGiGFeatures[iSetID][iGreenSevenID][iDiamondID][iGreenSevenID] = 45;
            pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iGreenSevenID][iGreenSevenID] = 45;

            // PurpleSeven [wild] PurpleSeven [wild] Diamond
            pDictPayoutsForGiGFeatures[iSetID][iPurpleSevenID][iPurpleSevenID][iDiamondID] = 30;
            pDictPayoutsForGiGFeatures[iSetID][iPurpleSevenID][iDiamondID][iPurpleSevenID] = 30;
            pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iPurpleSevenID][iPurpleSevenID] = 30;

            // BlueSeven [wild] BlueSeven [wild] BlueSeven
            pDictPayoutsForGiGFeatures[iSetID][iBlueSevenID][iBlueSevenID][iBlueSevenID] = 20;

            // GreenSeven [wild] GreenSeven [wild] GreenSeven
            pDictPayoutsForGiGFeatures[iSetID][iGreenSevenID][iGreenSevenID][iGreenSevenID] = 15;

            // Red7L1 [wild] Red7L1 [wild] Diamond
            pDictPayoutsForGiGFeatures[iSetID][iRed7L1ID][iRed7L1ID][iDiamondID] = 15;
            pDictPayoutsForGiGFeatures[iSetID][iRed7L1ID][iDiamondID][iRed7L1ID] = 15;
            pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iRed7L1ID][iRed7L1ID] = 15;

            // Purple7L1 [wild] Purple7L1 [wild] Diamond
            pDictPayoutsForGiGFeatures[iSetID][iPurple7L1ID][iPurple7L1ID][iDiamondID] = 12;
            pDictPayoutsForGiGFeatures[iSetID][iPurple7L1ID][iDiamondID][iPurple7L1ID] = 12;
            pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iPurple7L1ID][iPurple7L1ID] = 12;

            // BlueSeven == GreenSeven == PurpleSeven
            pDictPayoutsForGiGFeatures[iSetID][iPurpleSevenID][iPurpleSevenID][iPurpleSevenID] = 10;
            int[] pPossibleSymbols_A = {iBlueSevenID, iGreenSevenID, iPurpleSevenID};
            int[] sWildCard = {iDiamondID};
			// With Diamond, two-seven lines such as 35,36,34 pay 9; lines already higher, like
			// 35,35,34 at 60, keep their value.
			SetupPaysForMixedSymbols( 	iSetID, pPossibleSymbols_A, iSpecialMixed_A, pPossibleSymbols_A.Length,
										sWildCard);

            // Red7L1 == Purple7L1
            int[] pPossibleSymbols_B = { iRed7L1ID, iPurple7L1ID };
			SetupPaysForMixedSymbols( 	iSetID, pPossibleSymbols_B, iSpecialMixed_B, pPossibleSymbols_A.Length,
										sWildCard);
			// Red7L1 [wild] Red7L1 [wild] Red7L1, Purple7L1 [wild] Purple7L1 [wild] Purple7L1
			pDictPayoutsForGiGFeatures[iSetID][iRed7L1ID][iRed7L1ID][iRed7L1ID] = 5;
			pDictPayoutsForGiGFeatures[iSetID][iPurple7L1ID][iPurple7L1ID][iPurple7L1ID] = 4;
			// Without a special symbol every ordered triple of 35, 36 and 37 pays at least 3, e.g.
			// 35,36,37, while 37,37,37 keeps 10.
			SetupPaysForMixedSymbols( 	iSetID, pPossibleSymbols_A, iSpecialMixed_E, pPossibleSymbols_A.Length,
										null);
			
			// All "Lucky Sevens" in one
			int[] pPossibleSymbols_C = { iBlueSevenID, iGreenSevenID, iPurpleSevenID, iRed7L1ID, iPurple7L1ID };
			// This tier also uses 3, so any two of the five sevens plus Diamond, e.g. 35,38,34,
			// pays at least 3.
			SetupPaysForMixedSymbols( 	iSetID, pPossibleSymbols_C, iSpecialMixed_E, pPossibleSymbols_A.Length,
										sWildCard);

			// Purple7L1 == Red7L1
			SetupPaysForMixedSymbols( 	iSetID, pPossibleSymbols_B, iSpecialMixed_F, pPossibleSymbols_A.Length,
										null);
			
			// All "Lucky Sevens" in one
			SetupPaysForMixedSymbols( 	iSetID, pPossibleSymbols_C, iSpecialMixed_G, pPossibleSymbols_A.Length,
										null);
        }

		/// <summary>
		/// Set 5 uses IDs 41 to 47, with the stake-refund symbol 47 in the first pool, and pays
		/// 10000 for three Diamonds.
		/// </summary>
		private void InitPaysForSevenTimesPays()
		{
			int iSetID = 5;
			int iDiamondID = 41;
			int iBlueSevenID = 42;
			int iGreenSevenID = 43;
			int iPurpleSevenID = 44;
			int iRed7L1ID = 45;
			int iPurple7L1ID = 46;
            int iStakeRefundID = 47;
            int iSpecialMixed_A = 14;
            int iSpecialMixed_C = 7;
            int iSpecialMixed_F = 2;
            int iSpecialMixed_G = 1;


            // Diamond [wild] Diamond [wild] Diamond
            pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iDiamondID][iDiamondID] = 10000;

            // Diamond [wild] Diamond [wild] BlueSeven
            pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iDiamondID][iBlueSevenID] = 1225;
            pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iBlueSevenID][iDiamondID] = 1225;
            pDictPayoutsForGiGFeatures[iSetID][iBlueSevenID][iDiamondID][iDiamondID] = 1225;

            // Diamond [wild] Diamond [wild] Green7
            pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iDiamondID][iGreenSevenID] = 735;
            pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iGreenSevenID][iDiamondID] = 735;
            pDictPayoutsForGiGFeatures[iSetID][iGreenSevenID][iDiamondID][iDiamondID] = 735;

            // Diamond [wild] Diamond [wild] PurpleSeven
            pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iDiamondID][iPurpleSevenID] = 490;
            pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iPurpleSevenID][iDiamondID] = 490;
            pDictPayoutsForGiGFeatures[iSetID][iPurpleSevenID][iDiamondID][iDiamondID] = 490;

            // Diamond [wild] Diamond [wild] Red7L1
            pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iDiamondID][iRed7L1ID] = 245;
            pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iRed7L1ID][iDiamondID] = 245;
            pDictPayoutsForGiGFeatures[iSetID][iRed7L1ID][iDiamondID][iDiamondID] = 245;

            // Diamond [wild] Diamond [wild] Purple7L1
            pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iDiamondID][iPurple7L1ID] = 147;
            pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iPurple7L1ID][iDiamondID] = 147;
            pDictPayoutsForGiGFeatures[iSetID][iPurple7L1ID][iDiamondID][iDiamondID] = 147;

            // BlueSeven [wild] BlueSeven [wild] Diamond
            pDictPayoutsForGiGFeatures[iSetID][iBlueSevenID][iBlueSevenID][iDiamondID] = 175;
            pDictPayoutsForGiGFeatures[iSetID][iBlueSevenID][iDiamondID][iBlueSevenID] = 175;
            pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iBlueSevenID][iBlueSevenID] = 175;

            // Green7 [wild] Green7 [wild] Diamond
            pDictPayoutsForGiGFeatures[iSetID][iGreenSevenID][iGreenSevenID][iDiamondID] = 105;
            pDictPayoutsForGiGFeatures[iSetID][iGreenSevenID][iDiamondID][iGreenSevenID] = 105;
            pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iGreenSevenID][iGreenSevenID] = 105;

            // PurpleSeven [wild] PurpleSeven [wild] Diamond
            pDictPayoutsForGiGFeatures[iSetID][iPurpleSevenID][iPurpleSevenID][iDiamondID] = 70;
            pDictPayoutsForGiGFeatures[iSetID][iPurpleSevenID][iDiamondID][iPurpleSevenID] = 70;
            pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iPurpleSevenID][iPurpleSevenID] = 70;

            // Red7L1 [wild] Red7L1 [wild] Diamond
            pDictPayoutsForGiGFeatures[iSetID][iRed7L1ID][iRed7L1ID][iDiamondID] = 35;
            pDictPayoutsForGiGFeatures[iSetID][iRed7L1ID][iDiamondID][iRed7L1ID] = 35;
            pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iRed7L1ID][iRed7L1ID] = 35;

            // Purple7L1 [wild] Purple7L1 [wild] Diamond
            pDictPayoutsForGiGFeatures[iSetID][iPurple7L1ID][iPurple7L1ID][iDiamondID] = 21;
            pDictPayoutsForGiGFeatures[iSetID][iPurple7L1ID][iDiamondID][iPurple7L1ID] = 21;
            pDictPayoutsForGiGFeatures[iSetID][iDiamondID][iPurple7L1ID][iPurple7L1ID] = 21;

            // BlueSeven [wild] BlueSeven [wild] BlueSeven
            pDictPayoutsForGiGFeatures[iSetID][iBlueSevenID][iBlueSevenID][iBlueSevenID] = 25;

            // Green7 [wild] Green7 [wild] Green7
            pDictPayoutsForGiGFeatures[iSetID][iGreenSevenID][iGreenSevenID][iGreenSevenID] = 15;

            // Mixed symbols with one Purple7L1 and one Diamond
            int[] pPossibleSymbols_A = {iBlueSevenID, iGreenSevenID, iPurpleSevenID, iRed7L1ID, iStakeRefundID};
            // With two special symbols the payout length of 3 leaves one enumerated slot, so each
            // line holds Purple7L1, Diamond and one pool symbol.
            int[] pPurple7L1AndDiamond = {iPurple7L1ID, iDiamondID};
			SetupPaysForMixedSymbols( 	iSetID, pPossibleSymbols_A, iSpecialMixed_A, 3,
										pPurple7L1AndDiamond);

            // PurpleSeven [wild] PurpleSeven [wild] PurpleSeven
            pDictPayoutsForGiGFeatures[iSetID][iPurpleSevenID][iPurpleSevenID][iPurpleSevenID] = 10;

            // GreenSeven == PurpleSeven == Red7L1 with one Diamond
            int[] pPossibleSymbols_B = {iGreenSevenID, iPurpleSevenID, iRed7L1ID};
            int[] pOnlyWildCard = {iDiamondID};
			// The pool here is 43, 44 and 45 only, so lines such as 43,45,41 pay at least 7 while
			// Blue-seven-and-Diamond mixes are not touched.
			SetupPaysForMixedSymbols( 	iSetID, pPossibleSymbols_B, iSpecialMixed_C, pPossibleSymbols_B.Length,
										pOnlyWildCard);

            // Red7L1 [wild] Red7L1 [wild] Red7L1, Purple7L1 [wild] Purple7L1 [wild] Purple7L1
            pDictPayoutsForGiGFeatures[iSetID][iRed7L1ID][iRed7L1ID][iRed7L1ID] = 5;
			pDictPayoutsForGiGFeatures[iSetID][iPurple7L1ID][iPurple7L1ID][iPurple7L1ID] = 3;

            // Mixed symbols with two Purple7L1s
            int[] pTwoPurple7L1s = {iPurple7L1ID, iPurple7L1ID};
			// With both special entries equal, the six orderings collapse into three distinct
			// lines, each written twice: e.g. 46,46,42, 46,42,46 and 42,46,46 pay at least 2.
			SetupPaysForMixedSymbols( 	iSetID, pPossibleSymbols_A, iSpecialMixed_F, 3,
										pTwoPurple7L1s);

            // Mixed symbols with one Purple7L1
            int[] pOnePurple7L1 = {iPurple7L1ID};
			// One Purple7L1 goes into each slot around any two pool symbols: 25 pairs times 3
			// slots gives 75 lines, e.g. 42,47,46 becomes 1.
			SetupPaysForMixedSymbols( 	iSetID, pPossibleSymbols_A, iSpecialMixed_G, 3,
										pOnePurple7L1);

			// GreenSeven == PurpleSeven == Red7L1
			SetupPaysForMixedSymbols( 	iSetID, pPossibleSymbols_B, iSpecialMixed_G,
										pPossibleSymbols_B.Length, null);
		}

		/// <summary>
		/// Enumerates ordered index tuples over possibleSymbols and passes each one to
		/// HandleSpecificMixedPayoutType. The tuple length is payoutLength minus the number of
		/// special symbols, and only lengths 3 (loops i, j, k), 2 (i, j) and 1 (i) are expanded;
		/// e.g. three pool symbols with no specials give 27 calls. The same index array is
		/// overwritten for each call, which works because the handler only reads it.
		/// </summary>
		private void SetupPaysForMixedSymbols(int iSetID, int[] possibleSymbols, int desiredMixedPay, int payoutLength, int[] specialSymbolIDs)
		{
			int[] symbolIndices = new int[payoutLength];
			if( specialSymbolIDs != null ) {
				// One special leaves a tuple of 2 indices; two specials leave 1.
				symbolIndices = new int[payoutLength - specialSymbolIDs.Length];
			}

			// Get all possible combinations with only possibleSymbols without wild symbols
			for(int i = 0; i < possibleSymbols.Length; i++) {
				// The outer loop runs once per pool symbol whatever the tuple length, so a
				// one-index tuple still gets one call per symbol through the else branch.
				if( symbolIndices.Length > 1 ) {
					for(int j = 0; j < possibleSymbols.Length; j++) {
						
						if( symbolIndices.Length == 3) {
							for(int k = 0; k < possibleSymbols.Length; k++) {
								symbolIndices[0] = i;
								symbolIndices[1] = j;
								symbolIndices[2] = k;

								HandleSpecificMixedPayoutType( iSetID, possibleSymbols,
															symbolIndices, desiredMixedPay,
															payoutLength, specialSymbolIDs);

							}
						} else if( symbolIndices.Length == 2) {
							symbolIndices[0] = i;
							symbolIndices[1] = j;

							HandleSpecificMixedPayoutType( iSetID, possibleSymbols,
														symbolIndices, desiredMixedPay,
														payoutLength, specialSymbolIDs);
						}
						
					}
				} else {
					if( symbolIndices.Length == 1) {
						symbolIndices[0] = i;
					}

					HandleSpecificMixedPayoutType( iSetID, possibleSymbols,
												symbolIndices, desiredMixedPay,
												payoutLength, specialSymbolIDs);
				}
			}
		}

		/// <summary>
		/// Builds full three-symbol lines from the pool indices plus the special symbols, reads
		/// each line's current pay, and writes desiredMixedPay only where that pay is lower. It
		/// therefore never lowers an entry, and repeated lines are harmless. No special or one
		/// special is handled by inserting into the pool symbols, two specials by explicit
		/// permutations, and more than two specials writes nothing.
		/// </summary>
		private void HandleSpecificMixedPayoutType(int iSetID, int[] possibleSymbols,
													int[] possibleSymbolIndices, int desiredMixedPay,
													int payoutLength, int[] specialSymbolIDs)
		{
			PhantomArrayList<int> pList_SymbolIDs = new PhantomArrayList<int>();
			// Holds the single special symbol's ID, not a position, with -1 meaning none; a symbol
			// whose ID was -1 would be treated as no special.
			int iIndexToInsertSpecialWild = -1;
			int iCurrentIndexToInsert = 0;
			if( specialSymbolIDs == null || specialSymbolIDs.Length <= 1 ) {

				if( specialSymbolIDs != null && specialSymbolIDs.Length == 1 ) {
					iIndexToInsertSpecialWild = specialSymbolIDs[0];
				}
				// The insert position starts at payoutLength - 1 and drops by one each pass. With
				// three slots and pool symbols a and b, the special goes at list index 2, 1, then
				// 0, giving a,b,W then a,W,b then W,a,b when Insert takes a list index.
				iCurrentIndexToInsert = payoutLength - 1;

				for(int k = 0; k < payoutLength; k++) {
					// The list is rebuilt each pass, so only one copy of the special is ever
					// present.
					pList_SymbolIDs.Clear();

					for(int l = 0; l < possibleSymbolIndices.Length; l++) {
						pList_SymbolIDs.Add(possibleSymbols[possibleSymbolIndices[l]]);
					}

					if( iIndexToInsertSpecialWild != -1 ) {
						pList_SymbolIDs.Insert(iCurrentIndexToInsert, iIndexToInsertSpecialWild);
					}
					iCurrentIndexToInsert--;

					int[] tempList = new int[pList_SymbolIDs.Size()];
					for(int m = 0; m < pList_SymbolIDs.Size(); m++) {
						tempList[m] = pList_SymbolIDs.At(m);
					}
					int desiredPlusPay = GetPayForSymbolIDs(iSetID, tempList);

					// E.g. a line still paying 0 takes desiredMixedPay, while one already paying
					// 50 keeps 50.
					if(desiredPlusPay < desiredMixedPay) {
						pDictPayoutsForGiGFeatures[iSetID][tempList[0]][tempList[1]][tempList[2]] = desiredMixedPay;
					}
					
					// Without a special there is only one arrangement, so one pass is enough.
					if( iIndexToInsertSpecialWild == -1 ) {
						break;
					}
				}
			} else if( specialSymbolIDs != null && specialSymbolIDs.Length == 2 ) {
				// k is the slot of specialSymbolIDs[0] and l the slot of specialSymbolIDs[1], and
				// the pool symbol fills the remaining slot. The bounds are fixed at 3 and ignore
				// payoutLength.
				for(int k = 0; k < 3; k++) {
					for(int l = 0; l < 3; l++) {
						if( k == l ) {
							continue;
						}
						pList_SymbolIDs.Clear();

						// E.g. k=0, l=2 builds s0, pool, s1; k=2, l=0 builds s1, pool, s0; k=1,
						// l=2 builds pool, s0, s1.
						if(k == 0) {
							pList_SymbolIDs.Add(specialSymbolIDs[0]);
							if( l == 1 ) {
								pList_SymbolIDs.Add(specialSymbolIDs[1]);
								AddPossibleSymbolsToList(pList_SymbolIDs, possibleSymbols, possibleSymbolIndices);
							} else {
								AddPossibleSymbolsToList(pList_SymbolIDs, possibleSymbols, possibleSymbolIndices);
								pList_SymbolIDs.Add(specialSymbolIDs[1]);
							}
						} else if(k == 1) {
							if( l == 0 ) {
								pList_SymbolIDs.Add(specialSymbolIDs[1]);
								pList_SymbolIDs.Add(specialSymbolIDs[0]);
								AddPossibleSymbolsToList(pList_SymbolIDs, possibleSymbols, possibleSymbolIndices);
							} else {
								AddPossibleSymbolsToList(pList_SymbolIDs, possibleSymbols, possibleSymbolIndices);
								pList_SymbolIDs.Add(specialSymbolIDs[0]);
								pList_SymbolIDs.Add(specialSymbolIDs[1]);
							}
						} else if(k == 2) {
							if( l == 0 ) {
								pList_SymbolIDs.Add(specialSymbolIDs[1]);
								AddPossibleSymbolsToList(pList_SymbolIDs, possibleSymbols, possibleSymbolIndices);
								pList_SymbolIDs.Add(specialSymbolIDs[0]);
							} else {
								AddPossibleSymbolsToList(pList_SymbolIDs, possibleSymbols, possibleSymbolIndices);
								pList_SymbolIDs.Add(specialSymbolIDs[1]);
								pList_SymbolIDs.Add(specialSymbolIDs[0]);
							}
						}

						// Copied into an array because GetPayForSymbolIDs takes int[]; only
						// entries 0 to 2 form the key.
						int[] tempList = new int[pList_SymbolIDs.Size()];
						for(int m = 0; m < pList_SymbolIDs.Size(); m++) {
							tempList[m] = pList_SymbolIDs.At(m);
						}
						int desiredPlusPay = GetPayForSymbolIDs(iSetID, tempList);

						if(desiredPlusPay < desiredMixedPay) {
							pDictPayoutsForGiGFeatures[iSetID][tempList[0]][tempList[1]][tempList[2]] = desiredMixedPay;
						}
					}
				}
			}
		}

		/// <summary>
		/// Appends the pool symbols named by the indices, in tuple order, at the list's current
		/// end.
		/// </summary>
		private void AddPossibleSymbolsToList(PhantomArrayList<int> pList, int[] possibleSymbolIDs, int[] possibleSymbolIndices)
		{
			for(int i = 0; i < possibleSymbolIndices.Length; i++) {
				pList.Add(possibleSymbolIDs[possibleSymbolIndices[i]]);
			}
		}

		/// <summary>
		/// Walks the four dictionary levels with ContainsKey and stops at the first missing one, so
		/// an unknown set, an ID outside the skeleton or an unset line returns 0 instead of
		/// throwing. It reads only the first three entries, so the array needs at least three.
		/// </summary>
		private int GetPayForSymbolIDs(int iSetID, int[] symbolIDsInPayline)
		{
			Dictionary<int, Dictionary<int, Dictionary<int, Dictionary<int, int>>>> payoutPos = pDictPayoutsForGiGFeatures;
			Dictionary<int, Dictionary<int, Dictionary<int, int>>> chooseSetFromDict = null;
			Dictionary<int, Dictionary<int, int>> chooseReel1FromDict = null;
			Dictionary<int, int> chooseReel2FromDict = null;
			int id1 = symbolIDsInPayline[0];
			int id2 = symbolIDsInPayline[1];
			int id3 = symbolIDsInPayline[2];
			int iPayout = 0;

			
			
			if( payoutPos.ContainsKey(iSetID) ) {
				chooseSetFromDict = payoutPos[iSetID];
			}
			
			if( chooseSetFromDict != null ) {
                if(chooseSetFromDict.ContainsKey(id1))
				{
					chooseReel1FromDict = chooseSetFromDict[id1];
				}
			}

			if( chooseReel1FromDict != null ) {
				if(chooseReel1FromDict.ContainsKey(id2))
				{
					chooseReel2FromDict = chooseReel1FromDict[id2];
				}
			}
			if( chooseReel2FromDict != null ) {
				if(chooseReel2FromDict.ContainsKey(id3))
				{
					iPayout = chooseReel2FromDict[id3];
				}
			}
			
			return iPayout;
		}

        /// <summary>
        /// Set 0 defers to the base class; sets 1 to 5 draw from the weight table registered in the
        /// constructor for that set and reel. iReel is 0-based and the key suffix 1-based, so only
        /// reels 0 to 2 have tables.
        /// </summary>
        public override int GetNextReelStop(int iReelSetId, int iReel)
        {
            if (iReelSetId == 0)
            {
                return base.GetNextReelStop(iReelSetId, iReel);
            }

            string str_ReelKey;
            str_ReelKey = str_ReelSetPrefixes[iReelSetId] + "WeightedReel_" + (iReel + 1).ToString();

            // The strip length of this reel, used to wrap the drawn value into a valid stop.
            int iReelSize = iReelProbs[iReelSetId][iReel].Length;
            var pTable = GetWeightTable(str_ReelKey);

            // The drawn ID from the weight table is used as the raw stop position.
            int iTableSize = pTable.GetRandomID();
            int iReelPosition = 1;

            // Set 0 has already returned above, so the offset here is 0 and the result is the
            // drawn ID modulo the strip length: a draw of 25 on a 22-symbol strip gives (25 + 22 -
            // 0) % 22 = 3.
            if (iReelSetId != 0)
            {
                iReelPosition = 0;
            }
            return (iTableSize + iReelSize - iReelPosition) % iReelSize;
        }

        /// <summary>
        /// Reads iReelProbs[set][reel] as a strip of symbol IDs and takes the symbol at each of the
        /// three stops, which must lie within their strips, then looks the line up left to right.
        /// Set 0 returns 0 here because its table is empty.
        /// </summary>
        public override int GetPayForReelStops(int iSetID, int[] reelStops)
        {
			int iLeftSymbol = iReelProbs[iSetID][0][reelStops[0]];
			int iMiddleSymbol = iReelProbs[iSetID][1][reelStops[1]];
			int iRightSymbol = iReelProbs[iSetID][2][reelStops[2]];

			int[] pList_Symbols = new int[3] { iLeftSymbol, iMiddleSymbol, iRightSymbol };

			return GetPayForSymbolIDs(iSetID, pList_Symbols);
		}
    }
}
