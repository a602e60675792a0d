/*
 * Weighted math model for this game. The constructor registers reel-probability, weight-table and
 * free-spin keys on the base model. Each reel stop comes from that reel's weight table, shifted
 * back two places. One weighted clump symbol is drawn per spin and returned for clump index -1.
 */
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.WinningHearts;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.WinningHearts
{
	public class WinningHeartsMathModel : HydraPhantomMathModel
	{
		private const string STR_CONST_MAIN = "Main";
		private const string STR_CONST_FREE = "Free";
		private const string STR_CONST_BASE_CLUMP = "MainClumpChoice";
		private const string STR_CONST_FS_CLUMP = "FSClumpChoice";
		private const string STR_CONST_FS_AWARDED = "FreeSpinsAwarded";
		private const string STR_CONST_RETRIGGER_FS_AWARDED = "RetriggerFreeSpins";

		/// <summary>
		/// One entry per reel, five each, matching NUM_REELS; GetNextReelStop indexes these by
		/// reel, so a sixth reel would throw an out-of-range exception.
		/// </summary>
		string[] strMainWeightedReels = {"MainWeightedReel1","MainWeightedReel2","MainWeightedReel3","MainWeightedReel4","MainWeightedReel5"};
		string[] strFreeWeightedReels = {"FreeWeightedReel1","FreeWeightedReel2","FreeWeightedReel3","FreeWeightedReel4","FreeWeightedReel5"};

		public WinningHeartsMathModel()
		{
			sReelProbKeys.Add(STR_CONST_MAIN);
			sReelProbKeys.Add(STR_CONST_FREE);
			sWeightKeys.Add(STR_CONST_BASE_CLUMP);
			sWeightKeys.Add(STR_CONST_FS_CLUMP);
			
			InitReelStopWeights(strMainWeightedReels);
			InitReelStopWeights(strFreeWeightedReels);

			sFSKeys.Add(STR_CONST_FS_AWARDED);
			sFSKeys.Add(STR_CONST_RETRIGGER_FS_AWARDED);
		}


		public override int GetNextReelStop(int iSetID, int iReel)
		{
			int iReelLength = iReelProbs[iSetID][iReel].Length;
			// Set 0 draws from the main tables and any other set id from the free tables.
			int iStopID = (iSetID == 0) ? GetWeightTable(strMainWeightedReels[iReel]).GetRandomID() : GetWeightTable(strFreeWeightedReels[iReel]).GetRandomID();
			int iReelAdjust = 2;
			
			// Adding the length before the modulo keeps small picks non-negative: with length 30,
			// pick 0 gives 28 and pick 5 gives 3.
			return (iStopID - iReelAdjust + iReelLength) % iReelLength;
		}

		int iClumpChoice = -1;
		
		protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
		{	
			// Stored before calling the base so that lookups for index -1 return this spin's pick;
			// it stays -1 until the first call.
			iClumpChoice = (bDoingFreeSpins) ? GetWeightTable(STR_CONST_FS_CLUMP).GetRandomID() : GetWeightTable(STR_CONST_BASE_CLUMP).GetRandomID();
			return base.SetHydraClumpSymbols(bDoingFreeSpins);
		}

		protected override int GetHydraClumpSymbol (int iClumpIndex, int iSetID, int iReelID)
		{
			if(iClumpIndex == -1){
				return iClumpChoice;
			} else {
				return base.GetHydraClumpSymbol(iClumpIndex,iSetID,iReelID);
			}
		}
		private void InitReelStopWeights(string[] strKeys)
		{
			foreach(string str in strKeys)
			{
				sWeightKeys.Add(str);
			}
		}
	}
}
