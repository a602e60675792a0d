/*
 * Extends the base math model with per-reel weighted stop tables and, in free spins, a random pick
 * of up to two wild reels that switch to their own strips and weights. The constructor registers
 * the reel-set, free-spin, weight and value keys. InitMathVars marks initialisation as done, and
 * SetReelProbs requires that before it draws wild reels. SetReelProbs fills bWildReels and
 * rebuilds the free-spin strips from it. GetNextReelStop reads the same array to choose its weight
 * table, so strips and stops agree on which reels are wild.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlusDeluxe.JungleWildIIIHD {
	using UnityEngine;

	/// <summary>
	/// JungleWildIII reel model.
	/// </summary>
	public class JungleWildIIIHDMathModel : HydraPhantomMathModel {
		private const string REEL_SET_MAIN = "Main";
		private const string REEL_SET_FREE = "Free";
		private const string REEL_SET_FS_WILD = "FSWild";

		/// <summary>
		/// Strings used to weight and grab reel info from the json file
		/// </summary>
		private string[] MainWeightedReels = {"MainWeightedReel1", "MainWeightedReel2", "MainWeightedReel3", "MainWeightedReel4", "MainWeightedReel5"};
		private string[] FreeSpinWeightedReels = {"FSWeightedReel1", "FSWeightedReel2", "FSWeightedReel3", "FSWeightedReel4", "FSWeightedReel5"};
		private string[] WildWeightedReels = {"WildWeightedReel1", "WildWeightedReel2", "WildWeightedReel3", "WildWeightedReel4", "WildWeightedReel5"};

		private const string STR_CONST_WILD_REEL_OUTCOME = "Reels_Wild_Outcome";
		private const string STR_CONST_FS_AWARDED = "Num_Free_Spins";
		private const string STR_CONST_FIRST_WILD_REEL = "First_Wild_Reel";
		private const string STR_CONST_SECOND_WILD_REEL = "Second_Wild_Reel";

		/// <summary>
		/// Array to store wildReels here.
		/// </summary>
		private bool[] bWildReels = new bool[5];
		public bool[] WildReels {
			get {
				return this.bWildReels;
			}
			// Assignments are ignored unless cheating is enabled.
			set { if (this.bIsCheatingEnabled) this.bWildReels = value; }
		}
		/// <summary>
		/// Stays false until InitMathVars runs, which keeps SetReelProbs from drawing wild reels
		/// before then.
		/// </summary>
		private bool bAfterInitialization;

		public JungleWildIIIHDMathModel() {
			this.sReelProbKeys.Add(JungleWildIIIHDMathModel.REEL_SET_MAIN);
			this.sReelProbKeys.Add(JungleWildIIIHDMathModel.REEL_SET_FREE);
			this.sReelProbKeys.Add(JungleWildIIIHDMathModel.REEL_SET_FS_WILD);

			this.sFSKeys.Add(JungleWildIIIHDMathModel.STR_CONST_FS_AWARDED);
			this.sFSKeys.Add(JungleWildIIIHDMathModel.STR_CONST_FS_AWARDED);

			this.AddReelWeightKeysToMasterList();

			// This table picks a wild-reel outcome. The index it draws is used in both value lists
			// below.
			this.sWeightKeys.Add(JungleWildIIIHDMathModel.STR_CONST_WILD_REEL_OUTCOME);

			this.sValueKeys.Add(JungleWildIIIHDMathModel.STR_CONST_FIRST_WILD_REEL);
			this.sValueKeys.Add(JungleWildIIIHDMathModel.STR_CONST_SECOND_WILD_REEL);
		}

		public override void InitMathVars() {
			base.InitMathVars();
			this.bAfterInitialization = true;
		}

		// Wild reel can toggle without spin (in freespins), so we need to override each spin.
		protected override void SetReelProbs(bool bDoingFreeSpins) {
			base.SetReelProbs(bDoingFreeSpins);
			// Wild reels are drawn only in free spins. Reel set 1 is the free-spin set, matching
			// REEL_SET_FREE in the enums.
			if (bDoingFreeSpins && this.bAfterInitialization) {
				int iRIL;

				// Figure out which reels are wild this game
				this.DetermineWildReels();

				for (iRIL = 0; iRIL < 5; ++iRIL) {
					// Example: if reels 1 and 3 come out wild, those two reels take FSWild strips
					// while reels 0, 2 and 4 take Free strips.
					this.iReelProbs[1][iRIL] = this.bWildReels[iRIL] ? this.mathLoader.GetReelProbs(REEL_SET_FS_WILD)[iRIL] : this.mathLoader.GetReelProbs(REEL_SET_FREE)[iRIL];
				}

				this.iReelProbsCopy = iReelProbs;
			}
		}

		public override int GetNextReelStop(int iReelSetId, int iReel) {
			int OFFSET_SYMBOL_POSITION = 2;
			int NUM_SYMBOLS = this.iReelProbs[iReelSetId][iReel].Length;
			int iResult = 0;

			// MAIN GAME
			if (iReelSetId == 0) {
				int iRandomValue = this.GetWeightTable(this.MainWeightedReels[iReel]).GetRandomID();
				// The weighted draw picks a position, and the stop is two places earlier, wrapping
				// around the strip. With 30 symbols, a draw of 0 gives (0 - 2 + 30) % 30 = 28, and
				// a draw of 5 gives 3. Adding NUM_SYMBOLS keeps the value from going negative
				// before the modulo.
				iResult = (iRandomValue - OFFSET_SYMBOL_POSITION + NUM_SYMBOLS) % NUM_SYMBOLS;
				return iResult;
			}
			else if (iReelSetId == 1) {
				//FREESPINS
				int iRandomValue = this.bWildReels[iReel] ? this.GetWeightTable(this.WildWeightedReels[iReel]).GetRandomID() : this.GetWeightTable(this.FreeSpinWeightedReels[iReel]).GetRandomID();
				iResult = (iRandomValue - OFFSET_SYMBOL_POSITION + NUM_SYMBOLS) % NUM_SYMBOLS;
				return iResult;
			}

			// Reel sets other than 0 and 1 fall back to the base model's stop logic.
			return base.GetNextReelStop(iReelSetId, iReel);
		}

		/// <summary>
		/// Adds 15 keys, three per reel, in reel order.
		/// </summary>
		private void AddReelWeightKeysToMasterList() {
			int i;
			for (i = 0; i < 5; ++i) {
				this.sWeightKeys.Add(this.MainWeightedReels[i]);
				this.sWeightKeys.Add(this.FreeSpinWeightedReels[i]);
				this.sWeightKeys.Add(this.WildWeightedReels[i]);
			}
		}

		private void DetermineWildReels() {
			int iRIL = 0;

			// A single draw picks a row, and both wild-reel values are read from that same row.
			int iWeightOutcome = this.GetWeightTable(JungleWildIIIHDMathModel.STR_CONST_WILD_REEL_OUTCOME).GetRandomID();
			int iWildReel1 = this.GetArrayListValueAt(JungleWildIIIHDMathModel.STR_CONST_FIRST_WILD_REEL, iWeightOutcome);
			int iWildReel2 = this.GetArrayListValueAt(JungleWildIIIHDMathModel.STR_CONST_SECOND_WILD_REEL, iWeightOutcome);

			// Reset the wild reels
			for (iRIL = 0; iRIL < 5; ++iRIL) {
				// Example: values 1 and 3 make reels 1 and 3 wild. If both values are equal, only
				// one reel is wild. A value outside 0 to 4 makes no reel wild for that slot.
				this.bWildReels[iRIL] = (iRIL == iWildReel1 || iRIL == iWildReel2);
			}
		}
	}
}
