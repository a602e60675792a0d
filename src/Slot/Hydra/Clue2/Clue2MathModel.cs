using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Clue2
{
	public class Prizes
	{
		#region property
		/// <summary>
		/// This is filled by Json.NET from the cheat file. Each row is read with index 0 as the
		/// prize type, and when that type is not "Mult", index 1 is read as an integer.
		/// </summary>
		public string[][] sPrizeStringArray { get; set; }
    	#endregion
    }

    public class Clue2MathModel : HydraPhantomMathModel
    {
		#region class members
		// key suffixes
		// these used to indicate the count table, i.e. how many wild reels vs how many wild spaces
        private const string SAP_SUFFIX = "_SAP_Reset";
        private const string WILD_POS_SUFFIX = "_WildPositions";
        private const string WILD_REELS_SUFFIX = "_WildReels";
		private const string PICK_ROOMS_SUFFIX = "_PickRooms";
		private const string PICK_CREDITS_SUFFIX = "_PickCredits";

		private const string PICK_CREDITS_PREFIX = "PickCreditValue_Room";

        // value keys
        private const string INITIAL_SPINS = "InitialSpins";
		private const string ADDITIONAL_SPINS = "AdditionalSpins";
		private const string COMPLETION_AWARD = "CompletionAward";
        private const string CREDIT_AWARD = "CreditAward";
        // Clue2 cards 2 and 3
        private const string INITIAL_PICKS = "InitialPicks";
        private const string ADDITIONAL_PICKS = "AdditionalPicks";

        private const int SAP_PRIZE_ID = 0;

        // prize types of the detective pick list
        private const int SAP_CARD_PRIZE_TYPE = 5;
        private const int MULT_PRIZE_TYPE = 6;

        /// <summary>
        /// NUM_REELS is also used as the base for decoding wild position IDs and as the row bound
        /// in the wild-reel loop.
        /// </summary>
        private const int NUM_REELS = 5;
        private const int NUM_ROWS = 6;
        // the name of the reels
        private string[] sReels = {"Main", "Con", "Bil", "Lib", "Kit", "Din"};
        // the suffixes for reels, but these gets attached when initializing
		// these used to indicate the count table, i.e. how many wild reels vs how many wild spaces
        // namely, which table to refer in MathData.txt
        private string[] sWildReelsNumReps;

        // picking bonus, prefix attached when initializing
        private string[] sRoomPicks;
        private PhantomPickemPrizeList ppplPickList;

#region DetectivePick
		private const int TOTAL_DET_PICKS = 18;
		private const int NUM_CARDS_PER_ROOM = 3;
		private const int GENERAL_PRIZE_COUNT = 7; // the 5 cases and then the two extra prize groups
		private const int CASE_COUNT = 5;

		/// <summary>
		/// These hold one read cursor per prize group. Groups 0 to 4 are the cases, group 5 is the
		/// SAP card, and group 6 is the multiplier.
		/// </summary>
		private int[] iPickEnumerator;
		private int _iDetectivePickemPrizeTotal;
		public bool bCheating;
		private int[][] iSpecificPrizeOrder;
#endregion

        #endregion
        #region methods
        //----------------------------------------------------------------------
        //
        //  Clue2MathModel
        //
        //  This is the math model for the Clue2 slots,
        //     both the main game and the bonus.
        //
        //----------------------------------------------------------------------
        public Clue2MathModel() : base()
        {
            // order: Main, Con, Bil, Lib, Kit, Din
            // index: 0,     1,   2,   3,   4,   5
            
            // Different reels have different count tables
            sWildReelsNumReps = new string[] { null,   
                                            null,
                                            WILD_POS_SUFFIX,
                                            WILD_REELS_SUFFIX,
                                            WILD_POS_SUFFIX,
                                            WILD_REELS_SUFFIX };

            // Main table does not include pick rooms
            sRoomPicks = new string[] {   null,
                                        PICK_ROOMS_SUFFIX,
                                        PICK_ROOMS_SUFFIX,
                                        PICK_ROOMS_SUFFIX,
                                        PICK_CREDITS_SUFFIX,
                                        null };

            // The same list object is reused by both bonuses. InitFSPickemBonus returns it
            // directly, so the next init clears what the caller holds.
            ppplPickList = new PhantomPickemPrizeList();

            // attach suuffixes to reel keys
            // and add them to ppplPickList members
            for (int i = 0; i < 6; i++)
            {
                // attach suffixes to reels
                sReelProbKeys.Add(sReels[i]);
                string strSuffix = sWildReelsNumReps[i];
                if (strSuffix != null)
                    sWeightKeys.Add(sReels[i] + strSuffix);
                
                // do stuff to the non-Main reels, specifically
                // the 'SAP_Reset and Room Picking' value to the keys
                if ((strSuffix = sReels[i]) != sReels[0])
                {
                    // Each non-Main reel adds "<reel>_SAP_Reset" and "PickCreditValue_Room<i>".
                    // With i from 1 to 5 this gives Room1 to Room5, which is what
                    // InitDetectivePickemBonus reads.
                    sValueKeys.Add(strSuffix + SAP_SUFFIX);
					// only using 5 PICK_CREDITS tables "Room1..5", not using the one for Main
                    sValueKeys.Add(PICK_CREDITS_PREFIX + i);
                }

				// add the room pick weight keys to other sReels
                if ((strSuffix = sRoomPicks[i]) != null)
                    sWeightKeys.Add(sReels[i] + strSuffix);
            }

            // add the general value keys
            sValueKeys.Add(INITIAL_SPINS);
            sValueKeys.Add(ADDITIONAL_SPINS);
            sValueKeys.Add(COMPLETION_AWARD);
            // This key is registered, but no lookup of it is shown here; the multiplier card value
            // is the literal 2.
            sValueKeys.Add("PickMultiplier");
            sValueKeys.Add(CREDIT_AWARD);
            // Clue2 cards 2 and 3
            sValueKeys.Add(INITIAL_PICKS);
            sValueKeys.Add(ADDITIONAL_PICKS);
            SetSpecificPrizeArray();
            bCheating = false;
        }

        //----------------------------------------------------------------------
        //
        //  iDetectivePickemPrizeTotal
        //
        //  This is a read-only property that gives the credit total of the
        //      completed bonus.
        //
        //  Returns: The number of credits to pay out.
        //----------------------------------------------------------------------
        public int iDetectivePickemPrizeTotal
        {
            get
			{
				return _iDetectivePickemPrizeTotal;
			}
		}
		#region specific cards
		private void SetSpecificPrizeArray()
		{
			// initial the following arrays
			// as it is, these lines will take effect when game initializing
			iPickEnumerator = new int[GENERAL_PRIZE_COUNT];
			iSpecificPrizeOrder = new int[GENERAL_PRIZE_COUNT][];
			// Cases 0 to 4 get the IDs 3j to 3j+2, so case 2 gets 6, 7 and 8. Together the cases
			// cover IDs 0 to 14.
			for (int j = 0; j < CASE_COUNT; j++)
			{
				iSpecificPrizeOrder[j] = new int[NUM_CARDS_PER_ROOM];
				for (int i = 0; i < NUM_CARDS_PER_ROOM; i++)
					iSpecificPrizeOrder[j][i] = NUM_CARDS_PER_ROOM * j + i;
			}
			// prizes 15 and 16 belong to the multiplier prize type
			iSpecificPrizeOrder[6] = new int[2] { 15, 16 };
			// prize 17 belongs to the SAP card prize type
			iSpecificPrizeOrder[5] = new int[1] { 17 };
		}

		private void RandomizeSpecificPrizeOrder()
		{
			// randomize the prizes so the bonus doesn't draw from a static 
			// order.  They are randomized within each case

			int iSwapStore, iSwapLocation, i, j;

			for (i = 0; i < CASE_COUNT; i++)
			{
				iPickEnumerator[i] = 0;
				// This is a Fisher-Yates shuffle within each case. Range(0, j+1) for int is
				// exclusive at the top, so it picks from 0 to j.
				for (j = NUM_CARDS_PER_ROOM - 1; 0 < j; j--)
				{
					// Shuffle one card; choose a card [0..j], swap it with 'last' card
					iSwapLocation = UnityEngine.Random.Range(0, j + 1);

					iSwapStore = iSpecificPrizeOrder[i][j];
					iSpecificPrizeOrder[i][j] = iSpecificPrizeOrder[i][iSwapLocation];
					iSpecificPrizeOrder[i][iSwapLocation] = iSwapStore;
				}
			}
			// Switch the two multiplier prizes
			iSwapLocation = UnityEngine.Random.Range(0, 2);
			
			iSpecificPrizeOrder[6][iSwapLocation] = 15;
			iSpecificPrizeOrder[6][1 - iSwapLocation] = 16;
			
			iPickEnumerator[5] = 0; // this case only has one prize
			iPickEnumerator[6] = 0; // this case only has two prizes
		}

		private int GetNextSpecificPrize(int iPrizeType)
		{
			// This advances the cursor for the group. Asking a group for more prizes than it holds
			// (3, 1 or 2) runs past the end of the array.
			return iSpecificPrizeOrder[iPrizeType][iPickEnumerator[iPrizeType]++];
		}

		#endregion

        //----------------------------------------------------------------------
        //
        //  InitDetectivePickemBonus
        //
        //  This function initializes the Detective Pickem Bonus and stores the
        //     resulting picks in a PhantomPickemPrizeList so that the game can
        //     dole them out.
        //
        //  Returns: A copy of the pick list
        //----------------------------------------------------------------------
        public PhantomPickemPrizeList InitDetectivePickemBonus()
        {
			// This is read before the list is cleared. It is the credit value of the single SAP
			// card (prize type 5).
			int iDetectiveSAPCardPickVal = GetArrayListValueAt(CREDIT_AWARD, 0);
            ppplPickList.Clear();
            ppplPickList.Reset();

			// The order has to be reshuffled and the cursors reset before
			// GenerateFinalDetectivePickListAndPrizeTotal draws from them.
			RandomizeSpecificPrizeOrder();

			if (bCheating)
			{
				string sFileData = string.Empty;
				Prizes p = new Prizes();
				string[][] sArrayOfPrizes;
				string sPrizeType;
				int i;

				// for PC only:
				// these lines will not work with web builds
				using (System.IO.StreamReader reader = new System.IO.StreamReader(Clue2AssetMap.sCheatFileLocation))
				{
					sFileData = reader.ReadToEnd();
					p = Newtonsoft.Json.JsonConvert.DeserializeObject<Prizes>(sFileData);

					sArrayOfPrizes = p.sPrizeStringArray;
					for (i = 0; i < sArrayOfPrizes.Length; i++)
					{
						sPrizeType = sArrayOfPrizes[i][0];
						if (sPrizeType == "Mult")
							ppplPickList.AddPrize(2, 6); // magnifying glass card
						else
							ppplPickList.AddPrize(GetArrayListValueAt(sPrizeType, 0), System.Convert.ToInt32(sArrayOfPrizes[i][1]));
					}
				}
			}
#region Original solution
			else
			{
				int iDetectiveCreditValue, iSAPCreditValue;
				// The deck is 1 SAP card, 2 multiplier cards and 15 room cards, which makes
				// TOTAL_DET_PICKS = 18. The room cards use types 0 to 4.
				ppplPickList.AddPrize(iDetectiveSAPCardPickVal, 5);

				iDetectiveCreditValue = 2;
				// two multiplier cards
				ppplPickList.AddPrize(iDetectiveCreditValue, 6);
				ppplPickList.AddPrize(iDetectiveCreditValue, 6);

				// three cards in each room (15 total)
				for (int iRoom = 0; iRoom < 5; iRoom++)
				{
					iSAPCreditValue = GetArrayListValueAt(PICK_CREDITS_PREFIX + (iRoom + 1), 0);
					for (int i = 0; i < 3; i++)
						ppplPickList.AddPrize(iSAPCreditValue, iRoom);
				}

				ppplPickList.Shuffle();
			}
#endregion
			// this sets Prize Total and then generates the final list
			ppplPickList = GenerateFinalDetectivePickListAndPrizeTotal();
            // A clone is returned so the caller cannot advance the model's own list.
            return (ppplPickList.Clone());
        }

		//----------------------------------------------------------------------
		//
		//  GenerateFinalDetectivePickListAndPrizeTotal
		//
		//  This function uses the post-shuffling ppplPickList to make a 
		//     final version with specific prizes as well as calculating the 
		//     final pickem prize total.
		//  Returns: The final pick list
		//----------------------------------------------------------------------
		private PhantomPickemPrizeList GenerateFinalDetectivePickListAndPrizeTotal()
		{
			PhantomPickemPrizeList pppl = new PhantomPickemPrizeList();
			PhantomPickemPrize ppp;
			int i, 
				iPickemPrizeTotal = 0,
				iPickemPrizeMult = 1;
			int[] iPrizeTypeCount = new int[CASE_COUNT];
			int iInitialPicks = GetArrayListValueAt(INITIAL_PICKS, 0);
			bool bInitialPicksIncrease = false,
				bNewBonusSpins = false;
			int iCasesCompleted = 0;

			// Picks continue while picks remain, or at zero when two cards of some case have been
			// found. Finding a third card of that case adds 3 picks.
			while ((ppp = ppplPickList.GetNext()) != null &&
				(0 < iInitialPicks || (iInitialPicks == 0 && bInitialPicksIncrease)))
			{
				if ((i = ppp.iPrizeType) != MULT_PRIZE_TYPE)
				{
					// Only credit cards add up. The multiplier card multiplies the whole total at
					// the end. For example, credits of 40 with two multipliers give 40 × 2 × 2 =
					// 160.
					iPickemPrizeTotal += (int)ppp.iPrizeValue;
					if (i != SAP_CARD_PRIZE_TYPE)
						++iPrizeTypeCount[i];
				}
				else
					iPickemPrizeMult *= (int)ppp.iPrizeValue;
				pppl.Add(AssignSpecificValueToPrize(ppp));
				--iInitialPicks;
				bNewBonusSpins = false;
				// tally after advance
				for (i = 0; i < CASE_COUNT; i++)
				{
					if (iPrizeTypeCount[i] == 3)
					{
						iPrizeTypeCount[i] = 0;
						bNewBonusSpins = true;
						// Each finished case adds 3 picks and turns off the extra-pick grace until
						// another pair shows up.
						iInitialPicks += 3;
						// put this here in the loop so it gets reset after every new spin group
						bInitialPicksIncrease = false;
						++iCasesCompleted;
					}
					// two cards of a case found
					if (iPrizeTypeCount[i] == 2 && !bNewBonusSpins)
						bInitialPicksIncrease = true;
				}
			}
			// The completion award is added after the multiplier, so it is never multiplied.
			iPickemPrizeTotal *= iPickemPrizeMult;
			
			// completing all the cases gives the completion award
			if (iCasesCompleted == CASE_COUNT)
				iPickemPrizeTotal += GetArrayListValueAt(COMPLETION_AWARD, 0);
			else
			{
				// the pick that ended the bonus
				pppl.Add(AssignSpecificValueToPrize(ppp));
			}

			_iDetectivePickemPrizeTotal = iPickemPrizeTotal;

			// leftover picks (cases) are left in the bag
			while ((ppp = ppplPickList.GetNext()) != null)
			{
				pppl.Add(AssignSpecificValueToPrize(ppp));
			}
			return pppl.Clone();
		}

		private PhantomPickemPrize AssignSpecificValueToPrize(PhantomPickemPrize pppPrizeIn)
		{
			int iPrizeType = pppPrizeIn.iPrizeType;
			int iPrizeMult = (int)pppPrizeIn.iPrizeValue;
			// Every card type used here is below TOTAL_DET_PICKS, so each card is swapped for its
			// specific prize ID. The credit value stays the same.
			if (iPrizeType != TOTAL_DET_PICKS)
				iPrizeType = GetNextSpecificPrize(iPrizeType);
			return new PhantomPickemPrize(iPrizeMult, iPrizeType);
		}

        //----------------------------------------------------------------------
        //
        //  InitFSPickemBonus
        //
        //  This function initializes the room pick bonus and stores the
        //     resulting picks in a PhantomPickemPrizeList so that the game can
        //     dole them out.
        //
        //  Returns: The pick list
        //----------------------------------------------------------------------
        public PhantomPickemPrizeList InitFSPickemBonus(int iRoom)
        {
			int iSAPCreditValue,
                iSpinCount;
			int iReelNum = iRoom + 1;

            // This only works for rooms 1 to 4, whose sRoomPicks entry is set. For room 0 or 5 the
            // key is just the reel name plus a null suffix. The random ID is offset by the room
            // number plus 1.
            iSpinCount = GetWeightTable(sReels[iRoom] + sRoomPicks[iRoom]).GetRandomID() + iReelNum;
			// Only room index 4 (Kit, the PICK_CREDITS table) marks the second prize as type 1.
			// The other rooms mark it as type 0.
			iSAPCreditValue = iRoom == 4 ? 1 : 0;

            ppplPickList.Clear();
            ppplPickList.Reset();

            ppplPickList.AddPrize(iReelNum, 0);
            ppplPickList.AddPrize(iSpinCount, iSAPCreditValue);

            ppplPickList.Shuffle();
            // This returns the shared list itself, not a clone, so a later init on this model
            // clears it.
            return (ppplPickList);
        }

        // the SAP reset value of a room
        public int GetJackpotPrizeForRoom(int iRoom)
        {
            return (GetArrayListValueAt(sReels[iRoom] + SAP_SUFFIX, SAP_PRIZE_ID));
        }

		
        //----------------------------------------------------------------------
        //
        //  GetWildArrayForRoom
        //
        //  This function generates the wild array that represents the wilds
        //     who will randomly select themself on the chosen room's reels.
        //
        //  Returns: The wild array
        //----------------------------------------------------------------------
        public bool[][] GetWildArrayForRoom(int iRoom)
        {
            // Rows 0 and NUM_ROWS-1 are kept free of wilds. Outer index 0 is the rightmost reel,
            // because of the reversal below.
            bool[][] bWildArray = { new bool[NUM_ROWS],
                                    new bool[NUM_ROWS],
                                    new bool[NUM_ROWS],
                                    new bool[NUM_ROWS],
                                    new bool[NUM_ROWS]};
            // don't let it populate the top row and bottom rows with wilds
            string sWildTable = sWildReelsNumReps[iRoom];

            int iRandomID = GetWeightTable(sReels[iRoom] + sWildTable).GetRandomID();

            // The strings are compared by value. Rooms 0 and 1 have no wild table and come back
            // null.
            if (sWildTable == WILD_REELS_SUFFIX)
            {
                for (int i = 0; i < NUM_REELS; i++)
                {
                    // Bit i of the ID marks a full wild reel. For example, ID 5 (binary 101) fills
                    // reels 0 and 2, which are stored at outer index 4 and 2.
                    if (((1 << i) & iRandomID) != 0)
                    {
                        // The loop runs to NUM_REELS, which fills rows 1 to 4 and leaves row 5
                        // empty.
                        for (int j = 1; j < NUM_REELS; j++)
                        {
                            // Clue2's wildArray is opposite of what hydra wants
                            bWildArray[NUM_REELS - 1 - i][j] = true;
                        }
                    }
                }
            }
            else if (sWildTable == WILD_POS_SUFFIX)
            {
                // this part places a number of wilds at random positions on each reel
                for (int iReel = 0; iReel < NUM_REELS; iReel++)
                {
                    // converting the list of randomly generated indices into bool array
                    int iRandPos = (int)(iRandomID / System.Math.Pow(NUM_REELS, iReel)) % NUM_REELS;

                    if (iRandPos != 0)
                    {
                        while (iRandPos > 0)
                        {
                            // Range(1, 5) picks rows 1 to 4. Rows already chosen are drawn again,
                            // so a digit above 4 would never end the loop.
                            int iWildOffset = UnityEngine.Random.Range(1, NUM_ROWS - 1);

                            if (bWildArray[NUM_REELS - 1 - iReel][iWildOffset] == false)
                            {
                                // Clue2's wildArray is opposite of what hydra wants
                                bWildArray[NUM_REELS - 1 - iReel][iWildOffset] = true;
                                --iRandPos;
                            }
                        }
                    }
                }
            }
            else // this is not supposed to happen
            {
                return null;
            }
            return bWildArray;
        }
        #endregion
    } //Clue2MathModel

} //RENNOTIA.Foundation.Slot.Hydra.Clue2
