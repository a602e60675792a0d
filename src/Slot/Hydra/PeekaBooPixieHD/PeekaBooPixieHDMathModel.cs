using UnityEngine;
using System;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.PeekaBooPixieHD
{
	/// <summary>
	/// Registers all weight and value table keys in the constructor, so every table name used here
	/// must be added there or lookups will not find it.
	/// </summary>
	public class PeekaBooPixieHDMathModel : HydraPhantomMathModel
	{
		//reelset string keys
		private const string REEL_SET_MAIN 		= "Main";
		private const string REEL_SET_FREE 		= "Free";
		
		//this is the name of the weight table used when calculating the probabilities for the on reel clumps which helps determine which clump we get
		private const string STR_CONST_CLUMP_PATTERN_WEIGHTS		= "ClumpSymbolPatternWeights";
		//this is the name of the weight table used when determining which symbol to show during a FS clump when the level is 2
		private const string STR_CONST_FREE_SPIN_PICK_WEIGHTS		= "FreeSpinPickWeights";
		//this is the name of the weight table used when a FS clump shows up in level 1 it determines which symbol shows up
		private const string STR_CONST_FS_CLUMP_CHOICE 				= "FreeSpinClumpChoice";
		//this is the name prefix for the weight tables used when determine what clumps show up on the reels
		private string[] str_Base12_ClumpWeights;
		/// <summary>
		/// Tables are named ClumpWeights_Pattern0 to ClumpWeights_Pattern65, one for each clump
		/// configuration id from the pattern weight table.
		/// </summary>
		private const int NUM_CLUMP_TABLES = 66;
		private const int NUM_CLUMP_TYPES = 3;
		//these are the names of the different weight tables used in the wheel bonus which determine what stops an ir going to land on
		private string[] str_WheelStopWeights		= { "WheelWeights_Spin1", "WheelWeights_Spin2", "WheelWeights_Spin3"			};
		//these are the names of the visual value tables used in the wheel bonus which is used with the stop weights to calculate the eventual result
		private string[] str_WheelValues			= { "WheelValues_Spin1",  "WheelValues_Spin2",  "WheelValues_Spin3"				};

		private const string STR_CONST_FREESPIN_MULT			= "FreeSpinPayMultiplier";
		//this is the name of the value table used to determine what amount of FS to give when a result is chosen during any of the 3 result levels.
		private const string STR_CONST_FS_AWARDED				= "FreeSpinsAwarded";
		public PeekaBooPixieHDMathModel()
		{
			//init the clump tables
			InitClumpTables();

			//these are the two reel sets for the game, the probability sets associated with them define the probabilities for the clump same types
			sReelProbKeys.Add(REEL_SET_MAIN);
			sReelProbKeys.Add(REEL_SET_FREE);

			//these strings are the names for weight tables, remember to add all the names of your data containing weight tables
			sWeightKeys.Add(STR_CONST_CLUMP_PATTERN_WEIGHTS);
			sWeightKeys.Add(STR_CONST_FREE_SPIN_PICK_WEIGHTS);
			sWeightKeys.Add(STR_CONST_FS_CLUMP_CHOICE);
			AddArrayKeysToMasterList(str_Base12_ClumpWeights, true);
			AddArrayKeysToMasterList(str_WheelStopWeights, true);

			//these are the names of the value tables
			sValueKeys.Add(STR_CONST_FREESPIN_MULT);
			sValueKeys.Add(STR_CONST_FS_AWARDED);
			AddArrayKeysToMasterList(str_WheelValues, false);
			// This field is set by its initializer, which runs before the constructor body, so the
			// reel clump type table names are already in place here.
			AddArrayKeysToMasterList(str_ClumpTypesOnReels, false);
		}//end public PeekaBooPixieHDMathModel()


		#region member variables
		private bool bCheatTriggerWildClumps = false;
		private bool bCheatTriggerWheelClumps = false;
		//these are the names of the tables which show what type of clumps show up on each of the 5 reels
		private string[] str_ClumpTypesOnReels		= { "ClumpType_Reel1", "ClumpType_Reel2", "ClumpType_Reel3", "ClumpType_Reel4", "ClumpType_Reel5"	};
		//this is the symbol (0-11) we hit in a free spin on level 1 
		private int iFSClumpChoice = -1;
		//these are the actual choices for what symbols (0-11) to use in a clump of any type
		private List<int> list_ClumpChoices = new List<int>(NUM_CLUMP_TYPES){-1, -1, -1};
		//this is actually the data pulled from the values associated with the on reel clump pattern
		private List<int> list_ClumpPattern = new List<int>(PeekaBooPixieHDEnums.REEL_COUNT){1, 1, 1, 1, 1};
		/// <summary>
		/// When the wheel cheat is on, one of these nine base 12 configurations is used instead of
		/// a weighted pick.
		/// </summary>
		private List<int> list_CheatWheelConfigs = new List<int>(9){1596, 1608, 1620, 1632, 1644, 1656, 1668, 1680, 1692};
		#endregion

		public bool CheatTriggerWildClumps
		{
			get { return bCheatTriggerWildClumps; }
			set { bCheatTriggerWildClumps = value; }
		}

		public bool CheatTriggerWheelClumps
		{
			get { return bCheatTriggerWheelClumps; }
			set { bCheatTriggerWheelClumps = value; }
		}
		
		#region reelgeneration stuff
		/// <summary>
		/// This method will pick the types of clumps we will be displaying on this spin
		/// </summary>
		/// <param name="bDoingFreeSpins"></param>
		/// <returns></returns>
		protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
		{
			//pick the symbol used by the free spin clumps
			iFSClumpChoice = GetWeightTable(STR_CONST_FS_CLUMP_CHOICE).GetRandomID();
			//pick the clump configuration, unless a cheat forces one
			int iClumpConfig = bCheatTriggerWildClumps ? 0 : (bCheatTriggerWheelClumps ? 28 : GetWeightTable(STR_CONST_CLUMP_PATTERN_WEIGHTS).GetRandomID());
			//pick the base 12 number that holds the symbols for the clumps of each level
			int iBase12Number = bCheatTriggerWheelClumps ? list_CheatWheelConfigs[UnityEngine.Random.Range(0, 9)] : GetWeightTable(str_Base12_ClumpWeights[iClumpConfig]).GetRandomID();
			
			int iReel = 0;
			list_ClumpChoices = ConvertPatternToSymbolIDList(iBase12Number);

			//based on the clump configuration, we pick what levels each reel gets their clump type from.
			for(iReel = 0; iReel < PeekaBooPixieHDEnums.REEL_COUNT; ++iReel)
			{
				// The clump type for each reel is 1 to 3, and it picks which of the three decoded
				// symbols that reel uses.
				list_ClumpPattern[iReel] = GetArrayListValueAt(str_ClumpTypesOnReels[iReel], iClumpConfig);
			}
			return base.SetHydraClumpSymbols(bDoingFreeSpins);
		}

		/// <summary>
		/// This method will return the symbol to use in a clump. Pass in a clump index (0-2) or HydraMathModel.CLUMP_FULLREEL (-1). -1 refers to Free Spin clumps.
		/// </summary>
		/// <param name="iClumpIndex"></param>
		/// <returns>Returns symbol id.</returns>
		protected override int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel)
		{
			if(iClumpIndex == -1)
			{
				if(iReelSetId == PeekaBooPixieHDEnums.REEL_SET_FREE)
				{
					return iFSClumpChoice;
				}
				else
				{
					// Clump type values start at 1, so 1 is subtracted to get the 0 based index
					// into the list.
					return list_ClumpChoices[(list_ClumpPattern[iReel] - 1)];
				}
			}
			return base.GetHydraClumpSymbol(iClumpIndex, iReelSetId, iReel);
		}//end protected override int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel)
		#endregion

		#region bonus game stuff
		/// <summary>
		/// We just return a set of numbers from 0 to 29 no matter what since we could land on all of them based on our slots.
		/// </summary>
		/// <param name="iSpin"></param>
		/// <returns></returns>
		public int[] GetWheelProbs(int iSpin)
		{
			int iWheelIndex = 0;
			// The stop list is always 0 to 29 and does not depend on iSpin. The weighting happens
			// in GetNextWheelStop.
			int[] iWheelStopList = new int[30];
			for(iWheelIndex = 0; iWheelIndex < 30; ++iWheelIndex)
			{
				iWheelStopList[iWheelIndex] = iWheelIndex;
			}//end for(iWheelIndex = 0; iWheelIndex < 30; ++iWheelIndex)
			return iWheelStopList;
		}

		/// <summary>
		/// This method will return the slot number for each of the 3 wheel spins in the wheel bonus
		/// </summary>
		/// <param name="iSpin"></param>
		/// <returns></returns>
		public int GetNextWheelStop(int iSpin)
		{	
			// iSpin must be 0 to 2, one for each of the three wheel spin tables.
			return GetWeightTable(str_WheelStopWeights[iSpin]).GetRandomID();
		}

		public int GetPrizeForWheelStop(int iWheelStop, int iSpin)
		{
			return GetArrayListValueAt(str_WheelValues[iSpin], iWheelStop);
		}

		public bool IsWheelPrizeAMultiplier(int iPrize)
		{
			// Prize values below 20 count as multipliers; 20 and above do not.
			if(iPrize < 20)
			{
				return true;
			}
			return false;
		}


		/// <summary>
		/// This method will return the prizes you should get for the pickem bonus, not to be confused with FS games or multiplier per se
		/// </summary>
		/// <returns></returns>
		public PhantomPickemPrizeList GetFreeSpinPickemPrizeList()
		{
			int iIndex = 0;
			PhantomWeightTable pWeightTable = this.mathLoader.GetWeightTable(STR_CONST_FREE_SPIN_PICK_WEIGHTS);
			PhantomPickemPrizeList pPrizeList = new PhantomPickemPrizeList();
			// The count is read once, and each pick removes the item it chose, so every item is
			// drawn exactly once in a weighted order. This changes the table in place.
			int iNumOfItems = pWeightTable.GetNumberOfItems();
			for(iIndex = 0; iIndex < iNumOfItems; ++iIndex)
			{
				int iItem = pWeightTable.GetRandomID();
				pPrizeList.AddPrize(GetArrayListValueAt(STR_CONST_FS_AWARDED, iItem), PeekaBooPixieHDEnums.PICKEM_PRIZE_TYPE_FREE_SPINS);
				pWeightTable.Remove(iItem);
			}
			// The order of the prizes is then shuffled before they are given to the pickem
			// buttons.
			pPrizeList.Shuffle();
			return pPrizeList;
		}

		public int GetFSMultiplier()
		{
			return GetArrayListValueAt(STR_CONST_FREESPIN_MULT, 0);
		}
		#endregion

		#region misc private methods
		/// <summary>
		/// We need to make the 66 clump tables based on the specific key.
		/// </summary>
		private void InitClumpTables()
		{
			int iIndex = 0;
			string strBaseKey = "ClumpWeights_Pattern";
			str_Base12_ClumpWeights = new string[NUM_CLUMP_TABLES];
			for(iIndex = 0; iIndex < NUM_CLUMP_TABLES; ++iIndex)
			{
				str_Base12_ClumpWeights[iIndex] = strBaseKey + iIndex.ToString();
			}//end for(iIndex = 0; iIndex < NUM_CLUMP_TABLES; ++iIndex)
		}//end private void InitClumpTables()

		private void AddArrayKeysToMasterList(string[] keys, bool bIsWeightTableArray)
		{
			foreach(string key in keys)
			{
				if(bIsWeightTableArray)
				{
					sWeightKeys.Add(key);
				}
				else
				{
					sValueKeys.Add(key);
				}
			}//end foreach(string key in keys)
		}//end private void AddArrayKeysToMasterList(string[] keys, bool bIsWeightTableArray)

		/// <summary>
		/// Splits a base 12 number into its three digits, one symbol id for each clump type.
		/// </summary>
		/// <param name="iBase12_SymbolConfig">The base 12 encoded symbol configuration</param>
		/// <returns></returns>
		private List<int> ConvertPatternToSymbolIDList(int iBase12_SymbolConfig)
		{
			int iIndex = 0;
			List<int> iNumberList = new List<int>(NUM_CLUMP_TYPES){-1, -1, -1};
			// The place values are 144, 12 and 1. For example, 1596 becomes 11, 1 and 0 (11×144 +
			// 1×12 + 0).
			int[] decimalValues = {(int)Mathf.Pow(12,2), (int)Mathf.Pow(12,1), (int)Mathf.Pow(12,0)};
			for(iIndex = 0; iIndex < decimalValues.Length; ++iIndex)
			{
				iNumberList[iIndex] = (iBase12_SymbolConfig/decimalValues[iIndex])%12;
			}//end for(iIndex = 0; iIndex < decimalValues.Length; ++iIndex)
			return iNumberList;
		}//end private List<int> ConvertPatternToSymbolIDList(int iBase12_SymbolConfig)

		#endregion
	}//end public class PeekaBooPixieHDMathModel : HydraPhantomMathModel
}//end namespace RENNOTIA.Foundation.Slot.Hydra.PeekaBooPixieHD
