/*
 * Supplies the random outcomes for a five-reel slot game with a main mode and a free-spin mode:
 * weighted reel stops, cascade symbols that refill the reels, pick-em prize lists and single draws
 * for bonus features. The constructor registers every table name the class later looks up and
 * allocates per-set, per-reel cascade buffers. SetMirrorSymbols fills those buffers with three
 * symbols per reel and rewinds the read index. GetNextCascadeSymbolIndex then hands the symbols
 * out in order, unless the wild-cascade or forced-retrigger flags override them.
 * InitPickemBonusPrizeList builds a shuffled queue of {type, value} prizes, and
 * GetNextMirrorPickemPrizeIndex pops one prize per call.
 */
using UnityEngine;


namespace RENNOTIA.Foundation.Slot.Hydra.Alice.EnchantedMirror
{
	public class AliceEnchantedMirrorMathModel: HydraPhantomMathModel
	{
		protected const int MIRROR_HEIGHT = 3;
		protected const int NUM_OF_REELS = 5;
		protected const int NUM_REEL_SETS = 2;

		protected bool bWildCascadeEnabled;
        /// <summary>
        /// Per-reel one-shot flags armed by SetForcedRetrigger; only reels 0, 2 and 4 of set 1
        /// consume them.
        /// </summary>
        protected bool[] bRetriggerCheatEnabled = new bool[NUM_OF_REELS];
		bool bClumpPossible;

        /// <summary>
        /// Indexed [set][reel][row]; set 0 draws from the main cascade tables and set 1 from the
        /// free-spin ones, following sActiveSetCodes, while iNextSymbolIndex holds each set and
        /// reel's read position.
        /// </summary>
        protected int[][][] iMirrorSymbols = new int[NUM_REEL_SETS][][];
        protected int[][] iNextSymbolIndex = new int[NUM_REEL_SETS][];
        protected string[] sActiveSetCodes = new string[NUM_REEL_SETS] {"Cascade_Sym_Main_R_", "Cascade_Sym_FS_R_" };

		protected PhantomArrayList<int[]> palMirrorPickemPrizeList = new PhantomArrayList<int[]>();

		/// <summary>
		/// Copy of set 0's symbols taken on the first cascade only and exposed through
		/// GetMirrorSymbols; later cascades leave it unchanged.
		/// </summary>
		int[][] iMirrorTracker = new int[5][] {new int[MIRROR_HEIGHT], new int[MIRROR_HEIGHT], new int[MIRROR_HEIGHT], new int[MIRROR_HEIGHT], new int[MIRROR_HEIGHT]};


		public AliceEnchantedMirrorMathModel(): base()
		{
			sReelProbKeys.Add("Main");
			sReelProbKeys.Add("Free");

			for (int i = 0; i < NUM_OF_REELS; i++)
			{
				sWeightKeys.Add("Main_Reel_Weights_R_" + i);
				sWeightKeys.Add("Cascade_Sym_Main_R_" + i);
                sWeightKeys.Add("Cascade_Sym_FS_R_" + i);
			}
            sWeightKeys.Add("Cascading_WinWarp_Boolean");
			sWeightKeys.Add("WinWarp_Credits");
			sWeightKeys.Add("WinWarp_Multiplier");
			sWeightKeys.Add("Which_Bonus_Enhancement_Weight");
			sWeightKeys.Add("Jewel_Pays");
			sWeightKeys.Add("MysteryFeatureSelection");
			sWeightKeys.Add("AliceReels");
			sWeightKeys.Add("ChesireWilds");
			sWeightKeys.Add("CatepillarMultiplier");
			sWeightKeys.Add("LookingGlassClumpTable");
			sWeightKeys.Add("SymbolChoice_1");

			// Ten enhancement lists, Bonus_Enhancement_0 to Bonus_Enhancement_9; the ID drawn from
			// Which_Bonus_Enhancement_Weight selects one, so that table's IDs must stay within 0
			// to 9.
			for(int i = 0; i < 10; i++)
			{
				sValueKeys.Add("Bonus_Enhancement_" + i);
			}

			sValueKeys.Add("Hatter_Mult");
			sValueKeys.Add("Rabbit_Pay");
			sValueKeys.Add("Card_Suits");
			sValueKeys.Add("Card_Credits");
			sValueKeys.Add("Hatter_Pickem_Prize_List");
            sFSKeys.Add("FS_Count");


            sFSKeys.Add("FS_Count");

            for (int iSetIdx = 0; iSetIdx < NUM_REEL_SETS; iSetIdx++)
            {
                iMirrorSymbols[iSetIdx] = new int[NUM_OF_REELS][];
                iNextSymbolIndex[iSetIdx] = new int[NUM_OF_REELS];
                for (int i = 0; i < NUM_OF_REELS; i++)
                {
                    iMirrorSymbols[iSetIdx][i] = new int[MIRROR_HEIGHT];
                    iNextSymbolIndex[iSetIdx][i] = 0;
                }
            }

           

		}

		/// <summary>
		/// Picks a stop from the reel's weight table, keyed by reel only so both reel sets share
		/// it, then shifts it back two positions with wrap-around.
		/// </summary>
		public override int GetNextReelStop(int iReelSetId, int iReel)
		{
            string key = "Main_Reel_Weights_R_" + iReel;

			PhantomWeightTable pwt = GetWeightTable(key);

			// This is a weighted reel!

			int numSymbols = pwt.GetNumberOfItems();

            int iNextStop = pwt.GetRandomID();

			// Offset for the delta between lo res (point of compliance) and Hi res (present to the player)
            int loOffset = -2;

			// Adding numSymbols keeps the sum non-negative before the modulo: with 20 symbols, a
			// drawn stop of 1 gives (1 - 2 + 20) % 20 = 19, and 0 gives 18.
			return (iNextStop + loOffset + numSymbols) % numSymbols;
		}

		/// <summary>
		/// Refills both sets and rewinds their read indices, so it has to run again before
		/// GetNextCascadeSymbolIndex draws more than three symbols on any reel.
		/// </summary>
		public void SetMirrorSymbols(bool bIsFirstCascade)
		{
			PhantomWeightTable pwt = GetWeightTable("LookingGlassClumpTable");
			PhantomWeightTable tablesToPickFrom = GetWeightTable("SymbolChoice_1");

			for (int iSetIdx = 0; iSetIdx < 2; iSetIdx++)
			{
				int clumpSymbol = tablesToPickFrom.GetRandomID();
				// A clump fills all fifteen set-0 slots with one symbol; set 1 never clumps, and a
				// clump applies only on the first cascade even when the table returns 1.
				bool useClumpSymbols = pwt.GetRandomID() == 1 && iSetIdx == 0;

				for (int i = 0; i < NUM_OF_REELS; i++)
				{
					iNextSymbolIndex[iSetIdx][i] = 0;

					for (int j = 0; j < MIRROR_HEIGHT; j++)
					{
						if ((useClumpSymbols) && bIsFirstCascade)
						{
							iMirrorSymbols[iSetIdx][i][j] = clumpSymbol;
						}
						else
						{
                            iMirrorSymbols[iSetIdx][i][j] = GetWeightTable(sActiveSetCodes[iSetIdx] + i).GetRandomID();
						}

						// populate the cascade symbols
						if (bIsFirstCascade && iSetIdx == 0)
						{
							iMirrorTracker[i][j] = iMirrorSymbols[iSetIdx][i][j];
						}
					}
				}
			}
		}

		public bool ShouldWeDoBaseGameCasadePickem()
		{
			return (pwtWeightTables.Get("Cascading_WinWarp_Boolean") as PhantomWeightTable).GetRandomID() == 1;
		}

		public PhantomArrayList<int> GetBaseGameCasadePickemPrizes()
		{
			PhantomArrayList<int> ret = new PhantomArrayList<int>();
			ret.Add(-1); // the cascade pickem
			ret.Add((pwtWeightTables.Get("WinWarp_Credits") as PhantomWeightTable).GetRandomID());
			ret.Add((pwtWeightTables.Get("WinWarp_Multiplier") as PhantomWeightTable).GetRandomID());

			return ShuffleList(ret);
		}

		public int GetMysteryBonusID()
		{
			return (pwtWeightTables.Get("MysteryFeatureSelection") as PhantomWeightTable).GetRandomID();
		}

		public PhantomArrayList<int> GetFreeSpinEnhancementPickemPrizes()
		{
			int iID = (pwtWeightTables.Get("Which_Bonus_Enhancement_Weight") as PhantomWeightTable).GetRandomID();
			PhantomArrayList<int> ret = palValueTables.Get("Bonus_Enhancement_" + iID) as PhantomArrayList<int>;

			return ShuffleList(ret);
		}

		// ugly way to shuffle more
		public PhantomArrayList<int> ShuffleList(PhantomArrayList<int> palListin)
		{
			for (int i = 0; i < 50; i++)
			{
				palListin.Shuffle();
			}

			return palListin;
		}

		public int GetRabbitPay()
		{
			return (palValueTables.Get("Rabbit_Pay") as PhantomArrayList<int>).At(0);
		}

		public int GetDiamondPay()
		{
			return (pwtWeightTables.Get("Jewel_Pays") as PhantomWeightTable).GetRandomID();
		}

		public PhantomArrayList<int> GetCardSuitValues()
		{
			PhantomArrayList<int> ret = palValueTables.Get("Card_Suits") as PhantomArrayList<int>;

			return ShuffleList(ret);
		}

		public PhantomArrayList<int> GetCardCreditValues()
		{
			PhantomArrayList<int> ret = palValueTables.Get("Card_Credits") as PhantomArrayList<int>;

			return ShuffleList(ret);
		}

		public bool[] GetAliceReelBoolArray()
		{
			bool[] bRetVal = new bool[5];

			int wheelVal = (pwtWeightTables.Get("AliceReels") as PhantomWeightTable).GetRandomID();
			SlotEventDispatcher.Broadcast(new SlotEventSlotSpecialEvent(SlotEvents.SPECIAL_EVENT_ENCHANTED_MIRROR_TEA_TIME_MULTIPLIER, wheelVal));

			for (int i = 0; i < 5; i++)
			{
				// Bit i set flags reel i: an ID of 5 (binary 00101) flags reels 0 and 2.
				bRetVal[i] = (wheelVal & (1 << i)) == 0 ? false : true;
			}

			return bRetVal;
		}

		public int GetNumberOfCheshireWilds()
		{
			return (pwtWeightTables.Get("ChesireWilds") as PhantomWeightTable).GetRandomID();
		}

		public int GetCaterpillarMultiplier()
		{
			return (pwtWeightTables.Get("CatepillarMultiplier") as PhantomWeightTable).GetRandomID();
		}

		public PhantomArrayList<int> GetHatterPrizeList()
		{
			return ShuffleList(palValueTables.Get("Hatter_Pickem_Prize_List") as PhantomArrayList<int>);
		}

		/// <summary>
		/// The read index advances on every call, even when the wild or retrigger flag replaces the
		/// buffered symbol.
		/// </summary>
		public int GetNextCascadeSymbolIndex(int iSetID, int iReelID)
		{
			int retVal;
			int curIndex = iNextSymbolIndex[iSetID][iReelID]++;

			if (bWildCascadeEnabled)
			{
				retVal = 0;
			}
			else if (bRetriggerCheatEnabled[iReelID] && iSetID == 1 && iReelID % 2 == 0)
			{
				// The flag clears here, so each armed reel yields symbol 12 on a single free-spin
				// draw.
				bRetriggerCheatEnabled[iReelID] = false;
				retVal = 12;
			}
			else
			{
				retVal = iMirrorSymbols[iSetID][iReelID][curIndex];
			}

			return retVal;
		}

		public void InitPickemBonusPrizeList(bool bDoingFreeSpins)
		{
			palMirrorPickemPrizeList.Clear();

			// Free spins get five type-0 prizes read from one randomly chosen Bonus_Enhancement
			// list; the base game gets a credit prize (type 1), a multiplier (type 0) and the
			// all-mirror prize (type 2, value -1).
			if (bDoingFreeSpins)
			{
				int prizeSetVal = GetWeightTable("Which_Bonus_Enhancement_Weight").GetRandomID();

				for (int i = 0; i < 5; i++)
				{
					// type, value
					palMirrorPickemPrizeList.Add(new int[] {0, GetArrayListValueAt("Bonus_Enhancement_" + prizeSetVal, i)});
				}
			}
			else
			{
				// type, value
				palMirrorPickemPrizeList.Add(new int[] {1, GetWeightTable("WinWarp_Credits").GetRandomID()});
				palMirrorPickemPrizeList.Add(new int[] {0, GetWeightTable("WinWarp_Multiplier").GetRandomID()});
				palMirrorPickemPrizeList.Add(new int[] {2, -1});    
			}

			// shuffle the prizes of the bonus game
            for (int i = 0; i < 50; i++)
            {
                palMirrorPickemPrizeList.Shuffle();
            }
		}

		public int[] GetNextMirrorPickemPrizeIndex()
		{
			int[] iRet = palMirrorPickemPrizeList.PopFront();
			return iRet;
		}

        public void SetWildCascade(bool bWildsOn)
        {
            bWildCascadeEnabled = bWildsOn;
			bClumpPossible = bWildsOn;
        }

        public bool GetWildCascade()
        {
            return bWildCascadeEnabled;
        }

		private bool GetWildResetCasadeClumpsPossible()
		{
			bool bRetVal = bClumpPossible;
			// XOR of a value with itself is false, so this clears the flag after its previous
			// value has been saved for return.
			bClumpPossible ^= bClumpPossible;
			return bRetVal;
		}

        public void SetForcedRetrigger()
        {
            bRetriggerCheatEnabled[0] = true;
            bRetriggerCheatEnabled[2] = true;
            bRetriggerCheatEnabled[4] = true;
        }

        public int[][] GetMirrorSymbols()
        {
        	return iMirrorTracker;
        }


	}
}
