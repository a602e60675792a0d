/*
 * Math model that, each time reel probabilities are set, picks which of six reels are wild and
 * which reel set to copy from. SetReelProbs calls SetHydraClumpSymbols to mark the wild reels. It
 * then rebuilds every set in iReelProbs from one chosen source in iReelProbsCopy, and
 * GetHydraClumpSymbol turns every entry on a wild reel into 0.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.BullElephantHD
{
    public class BullElephantHDMathModel : HydraPhantomMathModel
    {
        #region member variables
        private string[] strReelStripKeys = {  "Main_H1" , "Main_H2" , "Main_H3" , "Main_M1" , "Main_M2" , "Main_M3" , "Main_L1" , "Main_L2" , "Main_L3" , "Main_L4" } ;
		private string[] strFreeSpinWildReels = { "WildReels_Bonus_R1", "WildReels_Bonus_R2", "WildReels_Bonus_R3", "WildReels_Bonus_R4", "WildReels_Bonus_R5", "WildReels_Bonus_R6" };

        private const string STR_CONST_SYMBOL_INSERT_WEIGHT = "SymbolToInsertWeight";
		private const string STR_CONST_BASE_WILD_REEL_WEIGHT = "WildReelWeight";
		private const string STR_CONST_FS_AWARDED = "FreeSpinsAwarded";
		private const string STR_CONST_BONUS_GUARANTEE_THRESHOLD = "BonusGuarantee";

		private const int NUM_REEL_SETS = 10;


		private int iSymbolInstertionChoice = 10;
		private int iBaseGameWildReelID = 3;

		private bool bAfterInitialization = false;
		private List<bool> bWildReels = new List<bool>(6) { false, false, false, false, false, false };

		private int[] iClumpUniqueIDs = new int[]{ 1, 2, 3, 4, 5, 6, 7, 8, 9, 10};

		private int iCheatClumpArrayID = -1;
        #endregion
		
        #region methods

        /// <summary>
        /// Constructor
        /// </summary>
        public BullElephantHDMathModel()
        {
            foreach (string r in strReelStripKeys)
            {
                sReelProbKeys.Add(r);
            }
			
			foreach(string r in strFreeSpinWildReels) 
			{
				sWeightKeys.Add(r);
			}
            
            sWeightKeys.Add(STR_CONST_SYMBOL_INSERT_WEIGHT);
			sWeightKeys.Add(STR_CONST_BASE_WILD_REEL_WEIGHT);

			sFSKeys.Add(STR_CONST_FS_AWARDED);
			sFSKeys.Add(STR_CONST_FS_AWARDED);

			sValueKeys.Add(STR_CONST_BONUS_GUARANTEE_THRESHOLD);
        }

		public int CheatClumpArrayID 
		{
			set
			{
				// The value is stored only when cheating is enabled and it indexes iClumpUniqueIDs
				// (0 to 9); anything else stores -1.
				iCheatClumpArrayID = !bIsCheatingEnabled ||
				                     value < 0 ||
				                     value >= iClumpUniqueIDs.Length ? -1 : value;
			}
			get { return iCheatClumpArrayID; }
		}

		public int CheatClumpSymbol
		{
			get
			{
				return !bIsCheatingEnabled ||
				       iCheatClumpArrayID < 0 ||
				       iCheatClumpArrayID >= iClumpUniqueIDs.Length ? -1 : iClumpUniqueIDs[iCheatClumpArrayID];
			}
		}

		protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
		{
			bWildReels = new List<bool>(6) { false, false, false, false, false, false, };
			if (bDoingFreeSpins && bAfterInitialization)
			{
				// In free spins, the base-game wild reel selects the table, e.g. reel 2 uses
				// WildReels_Bonus_R3, and the drawn reel is marked wild alongside it.
				bWildReels[ GetWeightTable(strFreeSpinWildReels[iBaseGameWildReelID]).GetRandomID() ] = true;
			}
			else
			{
				iBaseGameWildReelID = GetWeightTable(STR_CONST_BASE_WILD_REEL_WEIGHT).GetRandomID();
			}
			// This runs in both branches, so the base-game wild reel stays wild throughout free
			// spins. Before InitMathVars sets bAfterInitialization, free-spin calls redraw it as
			// in the base game.
			bWildReels[iBaseGameWildReelID] = true;

			return base.SetHydraClumpSymbols(bDoingFreeSpins);
		}

		public override void InitMathVars()
		{
			base.InitMathVars();
			bAfterInitialization = true;
		}

		protected override int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel)
		{
			if (bWildReels[iReel]) { return 0; }
			return base.GetHydraClumpSymbol(iClumpIndex, iReelSetId, iReel);
		}

		protected override void SetReelProbs(bool bDoingFreeSpins)
		{
			SetHydraClumpSymbols(bDoingFreeSpins);
			// A cheat symbol from 1 to 10 overrides the draw, e.g. CheatClumpArrayID 2 gives 3 and
			// copies from iReelProbsCopy[2]. The choice must lie from 1 to iReelProbsCopy.Length.
			iSymbolInstertionChoice = CheatClumpSymbol > 0 ? CheatClumpSymbol : GetWeightTable(STR_CONST_SYMBOL_INSERT_WEIGHT).GetRandomID();

			for (int i = 0; i < iReelProbsCopy.Length; i++)
			{
				for (int j = 0; j < iReelProbsCopy[i].Length; j++)
				{
					for (int k = 0; k < iReelProbsCopy[i][j].Length; k++)
					{
						// Every target set i copies the same source set, and reel j is passed on
						// so GetHydraClumpSymbol can zero entries on wild reels.
						iReelProbs[i][j][k] =  GetHydraClumpSymbol(iReelProbsCopy[iSymbolInstertionChoice - 1][j][k], i, j);
					}
				}
			}
		}

		public int GetBonusGuaranteeThreshold()
		{
			return GetArrayListValueAt(STR_CONST_BONUS_GUARANTEE_THRESHOLD, 0);
		}

        #endregion
    } // end of class BullElephantHDMathModel
}
