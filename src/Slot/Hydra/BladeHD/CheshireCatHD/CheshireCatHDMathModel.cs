/*
 * Prepares the reel strips for each spin of a game with two reel sets, index 0 for main and 1 for
 * free. On a base spin it rolls two weighted wheels and turns the state wheel's value into one
 * wild flag per reel. It fills those reels of the free set with wilds, then lengthens every main
 * strip with a stack of one weighted mystery symbol. On a free spin only the non-wild free strips
 * are rebuilt, reusing the flags from the last base spin. Strips are always rebuilt from
 * iReelProbsCopy, and the public CHEAT fields replace a roll when set to 0 or more.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.CheshireCatHD {
	public class CheshireCatHDMathModel : HydraPhantomMathModel {
		/// <summary>
		/// Stop index and looked-up value of each wheel, kept from the last base spin for the
		/// getters at the end of the class.
		/// </summary>
		protected int iWheelArrayStop;
		protected int iWheelArrayValue;
		protected int iWheelStateStop;
		protected int iWheelStateValue;
		protected bool[] isReelWild;

		protected const int MAIN_REELSET = 0;
		protected const int FREE_REELSET = 1;

		protected const string WHEEL_ARRAY_STOPS_WEIGHT_TABLE = "ArrayCountWheelStops";
		protected const string WHEEL_STATE_STOPS_WEIGHT_TABLE = "ArrayStateWheelStops";
		protected const string STACK_SYMBOL_WEIGHT_TABLE = "SymbolInsertionIndex";
		protected const string ARRAY_COUNT_VALUE_TABLE = "ArrayCount";
		protected const string WILD_STATE_VALUE_TABLE = "ArrayState";
		protected const string STACK_LENGTH_VALUE_TABLE = "DIMSLength";

		public CheshireCatHDMathModel() : base() {
			sReelProbKeys.Add("Main");
			sReelProbKeys.Add("Free");
			sWeightKeys.Add(WHEEL_ARRAY_STOPS_WEIGHT_TABLE);
			sWeightKeys.Add(WHEEL_STATE_STOPS_WEIGHT_TABLE);
			sWeightKeys.Add(STACK_SYMBOL_WEIGHT_TABLE);
			sValueKeys.Add(ARRAY_COUNT_VALUE_TABLE);
			sValueKeys.Add(WILD_STATE_VALUE_TABLE);
			sValueKeys.Add(STACK_LENGTH_VALUE_TABLE);
			sFSKeys.Add("FreeSpinsAwarded");
			sFSKeys.Add("FreeSpinsAwarded");
		}

		protected override void CreateHydraReelProbs(PhantomArrayList<string> sReelProbKeys) {
			base.CreateHydraReelProbs(sReelProbKeys);
			// Each strip is reallocated DIMSLength[reel] slots longer than its copy, so a
			// 40-symbol copy with value 3 gives 43 zeroed slots; InsertMysterySymbolStack fills
			// them on every spin.
			for (int i = 0; i < iReelProbsCopy.Length; i++) {
				for (int j = 0; j < iReelProbsCopy[i].Length; j++) {
					int iCopyLength = iReelProbsCopy[i][j].Length;
					int iExtraLength = GetArrayListValueAt(STACK_LENGTH_VALUE_TABLE, j);
					iReelProbs[i][j] = new int[iCopyLength + iExtraLength];
				}
			}
		}

		protected override void SetReelProbs(bool bDoingFreeSpins) {
			SetHydraClumpSymbols(bDoingFreeSpins);
			// Free spins skip both rolls, so isReelWild must already hold flags from an earlier
			// base spin.
			if (!bDoingFreeSpins) {
				RollArrayWheelStop();
				RollStateWheelStop();
				SetReelsToWild();
			}
			// Runs after SetReelsToWild, so on a base spin the wild fill lands in the free set
			// while the stack goes into the main set.
			InsertMysterySymbolStack(RollSymbolForStack(), bDoingFreeSpins);
		}

		public int CHEAT_iWheelArrayStop = -1;
		public int CHEAT_iWheelArrayValue = -1;
		public int CHEAT_iWheelStateStop = -1;
		public int CHEAT_iWheelStateValue = -1;
		public int CHEAT_iMysterySymbol = -1;

		public override int GetNextReelStop(int iReelSetId, int iReel) {
			// Any non-zero id, such as the enum's free reel sets 1 to 10, is sent to set 1.
			return base.GetNextReelStop((iReelSetId == 0) ? 0 : 1, iReel);
		}

		public override int[][] GetReelProbsForSet(int iSetID) {
			return base.GetReelProbsForSet((iSetID == 0) ? 0 : 1);
		}

		protected void RollArrayWheelStop() {
			iWheelArrayStop = CHEAT_iWheelArrayStop > -1 ? CHEAT_iWheelArrayStop : GetWeightTable(WHEEL_ARRAY_STOPS_WEIGHT_TABLE).GetRandomID();
			// Each cheat value overrides its own step, so a forced stop still looks up its real
			// value unless the value is forced too.
			iWheelArrayValue = CHEAT_iWheelArrayValue > -1 ? CHEAT_iWheelArrayValue : GetArrayListValueAt(ARRAY_COUNT_VALUE_TABLE, iWheelArrayStop);
		}

		protected void RollStateWheelStop() {
			iWheelStateStop = CHEAT_iWheelStateStop > -1 ? CHEAT_iWheelStateStop : GetWeightTable(WHEEL_STATE_STOPS_WEIGHT_TABLE).GetRandomID();
			iWheelStateValue = CHEAT_iWheelStateValue > -1 ? CHEAT_iWheelStateValue : GetArrayListValueAt(WILD_STATE_VALUE_TABLE, iWheelStateStop);
			// NUM_REELS fixes the flag count at five, one per reel, for the loops below.
			isReelWild = IntToBoolVector(iWheelStateValue, CheshireCatHDSlotEnums.NUM_REELS).ToArray();
		}

		protected int RollSymbolForStack() {
			return CHEAT_iMysterySymbol > -1 ? CHEAT_iMysterySymbol : GetWeightTable(STACK_SYMBOL_WEIGHT_TABLE).GetRandomID();
		}

		protected void InsertMysterySymbolStack(int iSymbol, bool bDoingFreeSpins) {
			int iSet = bDoingFreeSpins ? FREE_REELSET : MAIN_REELSET;
			for (int iReel = 0; iReel < CheshireCatHDSlotEnums.NUM_REELS; iReel++) {
				// On free spins flagged reels are skipped, so the wild fill they got on the base
				// spin stays in place.
				if ((bDoingFreeSpins && !isReelWild[iReel]) || !bDoingFreeSpins) {
					int iStackLength = GetArrayListValueAt(STACK_LENGTH_VALUE_TABLE, iReel);
					int iNewProbsId = 0;
					// j counts repeats and iNewProbsId walks the copy; on a match the copy index
					// is held, so the first occurrence repeats until the stack is used up.
					// Example: copy [3,5,3,1], symbol 3, stack 2 gives [3,3,3,5,3,1]. The lengths
					// line up because CreateHydraReelProbs made each strip exactly DIMSLength
					// longer.
					for (int i = 0, j = 0; i < iReelProbs[iSet][iReel].Length; i++) {
						if (j < iStackLength && iReelProbsCopy[iSet][iReel][iNewProbsId] == iSymbol) {
							iReelProbs[iSet][iReel][i] = iSymbol;
							j++;
						}
						else {
							iReelProbs[iSet][iReel][i] = iReelProbsCopy[iSet][iReel][iNewProbsId];
							iNewProbsId++;
						}
					}
				}
			}
		}

		protected void SetReelsToWild() {
			for (int i = 0; i < CheshireCatHDSlotEnums.NUM_REELS; i++) {
				if (isReelWild[i]) {
					// Overwrites every slot of the flagged free strip, including the extra stack
					// slots.
					for (int j = 0; j < iReelProbs[FREE_REELSET][i].Length; j++) {
						iReelProbs[FREE_REELSET][i][j] = CheshireCatHDSlotEnums.SYMBOL_WILD;
					}
				}
			}
		}

		public int GetWheelStopForArrayCount() { return iWheelArrayStop; }
		/// <summary>
		/// Returns the whole value list, so a caller can lay out the wheel and mark the stop from
		/// GetWheelStopForArrayCount.
		/// </summary>
		public PhantomArrayList<int> GetWheelValuesArrayCount() { return GetArrayList(ARRAY_COUNT_VALUE_TABLE); }

		public int GetWheelStopForWildState() { return iWheelStateStop; }
		public PhantomArrayList<int> GetWheelValuesWildState() { return GetArrayList(WILD_STATE_VALUE_TABLE); }
	}
}
