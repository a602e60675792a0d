/*
 * Slot math model for the KoozaCyriMex game. Its constructor registers every reel-probability,
 * weight-table and value-list key with the base model, and the methods read those tables by key.
 * SetHydraClumpSymbols runs first each spin. In the base game it prepares the bonus box pick list,
 * then it draws one mystery symbol per reel set, applies any pending cheat overrides and picks the
 * trickster upgrade, all before the base clump setup. The later getters read the fields that step
 * leaves behind: GetHydraClumpSymbol, GetUpgradeMysterySymbol, GetBonusBoxResult and
 * GetBonusBoxPickemList. The free-spin, respin, wheel and jackpot methods make their own draws
 * whenever they are called.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.KoozaCyriMex
{
	/// <summary>
	/// Kooza cyrimex math model.
	/// Phantom (comms version)
	/// </summary>
    public class KoozaCyriMexMathModel : HydraPhantomMathModel
    {
		// Setup some keys for accessing probability tables and weight tables
		const string STR_MAIN = "Main";
		const string STR_TRICKSTER_FS = "TricksterFS";
		const string STR_WOD_FS = "WheelOfDeathFS";
		
		const string STR_MAIN_MYSTERY_WEIGHTS = "Main_MS_Weights";
		const string STR_TRICKSTER_MYSTERY_WEIGHTS = "Trickster_MS_Weights";
		const string STR_A_UPGRADE_WEIGHTS = "Trickster_AA_Upgrade_Weights";
		const string STR_B_UPGRADE_WEIGHTS = "Trickster_BB_Upgrade_Weights";
		const string STR_C_UPGRADE_WEIGHTS = "Trickster_CC_Upgrade_Weights";
		const string STR_D_UPGRADE_WEIGHTS = "Trickster_DD_Upgrade_Weights";
		const string STR_E_UPGRADE_WEIGHTS = "Trickster_EE_Upgrade_Weights";
		const string STR_F_UPGRADE_WEIGHTS = "Trickster_FF_Upgrade_Weights";
		const string STR_G_UPGRADE_WEIGHTS = "Trickster_GG_Upgrade_Weights";
		const string STR_H_UPGRADE_WEIGHTS = "Trickster_HH_Upgrade_Weights";
		/// <summary>
		/// Read by SetupUpgradeSymbol when the symbol being upgraded is 9.
		/// </summary>
		const string STR_I_UPGRADE_WEIGHTS = "Trickster_JJ_Upgrade_Weights";
		const string STR_TRICKSTER_DO_UPGRADE_WEIGHTS = "Trickster_DoUpgrade_Weights";
		
		const string STR_WOD_MYSTERY_WEIGHTS = "WOD_MS_Weights";
		const string STR_WOD_FS_MULTIPLIER_WEIGHTS = "WOD_FS_Multiplier_Weights";
		const string STR_WOD_2FG_RETRIGGER_WEIGHTS = "WOD_2FG_Retrigger_Weights";
		const string STR_WOD_3FG_RETRIGGER_WEIGHTS = "WOD_3FG_Retrigger_Weights";

		const string STR_BONUS_BOX_WEIGHTS = "Bonus_Box_Weights";
		const string STR_BONUS_BOX_WHEEL_WEIGHTS = "Bonus_Box_Wheel_Weights";
		const string STR_BONUS_WH_WHEEL_WEIGHTS = "Bonus_WH_Wheel_Weights";
		const string STR_JACKPOT_WEIGHTS = "Jackpot_Weights";	
		const string STR_WH_SYMBOLS_TO_TRIGGER_WHEEL = "WH_SymbolsToTriggerWheel";
		const string STR_BF_SYMBOLS_TO_TRIGGER_BONUS = "BF_SymbolsToTriggerBonus";
		const string STR_TRICKSTER_INITIAL_FS = "Trickster_InitFS";
		const string STR_WOD_INITIAL_FS = "WOD_InitFS";
		const string STR_WOD_FS_MULTIPLIER = "WOD_FSMultiplier";
		const string STR_WOD_RETRIGGER_2FG = "WOD_Retrigger_2FG";
		const string STR_WOD_RETRIGGER_3FG = "WOD_Retrigger_3FG";
		const string STR_WOD_2FG_ADD_SPINS = "WOD_2FG_AdditionalSpins";
		const string STR_WOD_3FG_ADD_SPINS = "WOD_3FG_AdditionalSpins";
		
		const int iBonusBoxStart = 0;
		/// <summary>
		/// Count of per-index bonus box value lists. The constructor registers keys 0 through 17,
		/// so a Bonus_Box_Weights draw outside that range names no registered key.
		/// </summary>
		const int iBonusBoxCount = 18;

		/// <summary>
		/// Prefix joined with an index to form a list key. For example, index 5 gives
		/// "Bonus_Box_5".
		/// </summary>
		const string STR_BONUS_BOX_NO_INDEX = "Bonus_Box_";
		const string STR_BONUS_BOX_WHEEL_VALUE = "Bonus_Box_Wheel_Value";
		const string STR_BONUS_WH_WHEEL_VALUE = "Bonus_WH_Wheel_Value";
		const string STR_JACKPOT_VALUE = "Jackpot_Value";

		// Member data:
		long lBonusType = -999;
        PhantomPickemPrizeList pickValues = new PhantomPickemPrizeList();
		/// <summary>
		/// Indexed by reel set: 0 is the main grid, 1 the trickster free spins, 2 the
		/// wheel-of-death free spins. GetHydraClumpSymbol sends every reel set id above 1 to
		/// element 2.
		/// </summary>
		int[] iMysterySymbol;	// base, free1, 2
		int iTricksterSymbol;	// trickster symbol
		int iUpgradeSymbol;		// trickster symbol that upgrades
		
		/// <summary>
		/// Filled anew by each call to GetUpgradeMysterySymbol.
		/// </summary>
		int[] iUpgradeInfo;		// for upgrade
		int iNumberOfFreeSpins; // during free spins
		int iFreeSpinMultiplier;
		int[] iFreeSpinInfo;	// number of free spins and its multiplier

		int iAdditionalRespins;	// number of spins earned by retigger
		
		long lBonusWheelValue;
		long lJackpotValue;
		
		/// <summary>
		/// The three cheat fields use -1 (or false) for "no override". The two ints are reset to -1
		/// once they have been applied, so each applies to one spin only.
		/// </summary>
		int iCheatBaseStackedSymID;
		bool bCheatDoTricksterSymbolUpgrade;
		int iCheatTricksterSymbolToUpgradeTo;


        public KoozaCyriMexMathModel()
            : base()
        {
			// Set up the probabilites
			sReelProbKeys.Add(STR_MAIN);
			sReelProbKeys.Add(STR_TRICKSTER_FS);
			sReelProbKeys.Add(STR_WOD_FS);
			
			sWeightKeys.Add(STR_MAIN_MYSTERY_WEIGHTS);
			sWeightKeys.Add(STR_TRICKSTER_MYSTERY_WEIGHTS);
			sWeightKeys.Add(STR_A_UPGRADE_WEIGHTS);
			sWeightKeys.Add(STR_B_UPGRADE_WEIGHTS);
			sWeightKeys.Add(STR_C_UPGRADE_WEIGHTS);
			sWeightKeys.Add(STR_D_UPGRADE_WEIGHTS);
			sWeightKeys.Add(STR_E_UPGRADE_WEIGHTS);
			sWeightKeys.Add(STR_F_UPGRADE_WEIGHTS);
			sWeightKeys.Add(STR_G_UPGRADE_WEIGHTS);
			sWeightKeys.Add(STR_H_UPGRADE_WEIGHTS);
			sWeightKeys.Add(STR_I_UPGRADE_WEIGHTS);
			sWeightKeys.Add(STR_TRICKSTER_DO_UPGRADE_WEIGHTS);
			
			sWeightKeys.Add(STR_WOD_MYSTERY_WEIGHTS);
			sWeightKeys.Add(STR_WOD_FS_MULTIPLIER_WEIGHTS);
			sWeightKeys.Add(STR_WOD_2FG_RETRIGGER_WEIGHTS);
			sWeightKeys.Add(STR_WOD_3FG_RETRIGGER_WEIGHTS);

			// now for the bonusbox wheel and the jackpot wheel
			sWeightKeys.Add(STR_BONUS_BOX_WEIGHTS);
			sWeightKeys.Add(STR_BONUS_BOX_WHEEL_WEIGHTS);
			sWeightKeys.Add(STR_BONUS_WH_WHEEL_WEIGHTS);
			sWeightKeys.Add(STR_JACKPOT_WEIGHTS);
			sValueKeys.Add(STR_WH_SYMBOLS_TO_TRIGGER_WHEEL);
			sValueKeys.Add(STR_BF_SYMBOLS_TO_TRIGGER_BONUS);
			
			sValueKeys.Add(STR_TRICKSTER_INITIAL_FS);
			sValueKeys.Add(STR_WOD_INITIAL_FS);
			sValueKeys.Add(STR_WOD_FS_MULTIPLIER);
			sValueKeys.Add(STR_WOD_RETRIGGER_2FG);
			sValueKeys.Add(STR_WOD_RETRIGGER_3FG);
			sValueKeys.Add(STR_WOD_2FG_ADD_SPINS);
			sValueKeys.Add(STR_WOD_3FG_ADD_SPINS);
			
			// Registers Bonus_Box_0 to Bonus_Box_17 in index order.
			for (int i=0; i<iBonusBoxCount; i++)
			{
				string sIndex = i.ToString();
				string s = STR_BONUS_BOX_NO_INDEX + sIndex;
				sValueKeys.Add(s);
			}
			
			sValueKeys.Add(STR_BONUS_BOX_WHEEL_VALUE);
			sValueKeys.Add(STR_BONUS_WH_WHEEL_VALUE);
			sValueKeys.Add(STR_JACKPOT_VALUE);
			
			iCheatBaseStackedSymID = -1;
			bCheatDoTricksterSymbolUpgrade = false;
			iCheatTricksterSymbolToUpgradeTo = -1;
        }
		
		// Gets upgrade info. When upgrade unlocked, upgrade our trickster (1) into the
		// second array element. Otherwise (0), appear as nothing has happened.
		public int[] GetUpgradeMysterySymbol()
		{
			// The {13,13} pair is what callers receive when the trickster slot has no symbol (see
			// the comment above).
			iUpgradeInfo = new int[2]{13, 13}; // if both variables are 13, leave empty space
			
			// If there isn't a trickster symbol, then we don't do it.
			if (iTricksterSymbol != 13)
			{
				// Reads state set by the latest SetHydraClumpSymbols. Before any spin both fields
				// are 0, which is not 13, so the result is {0,0}.
				iUpgradeInfo = new int[2]{iTricksterSymbol, iUpgradeSymbol};
			}

			return iUpgradeInfo;
		}
		
		public int GetTricksterInitialFreeSpins()
		{
			iNumberOfFreeSpins = 0;
			
			// Always the first entry of the trickster initial free spins list. No random draw is
			// made.
			iNumberOfFreeSpins = GetArrayListValueAt (STR_TRICKSTER_INITIAL_FS, 0);
			
			return iNumberOfFreeSpins;
		}
		
		public int[] GetWheelOfDeathInitialFreeSpins()
		{             
			iNumberOfFreeSpins 	= 0;
			iFreeSpinMultiplier = 1;
			
			iFreeSpinInfo = new int[2]{iNumberOfFreeSpins, iFreeSpinMultiplier};
			
            // One draw indexes both lists, so spin count and multiplier stay paired. A draw of 2,
            // for example, gives WOD_InitFS[2] spins at WOD_FSMultiplier[2].
            int iResult = GetWeightTable(STR_WOD_FS_MULTIPLIER_WEIGHTS).GetRandomID();
			iNumberOfFreeSpins = GetArrayListValueAt(STR_WOD_INITIAL_FS,iResult);
			iFreeSpinMultiplier = GetArrayListValueAt(STR_WOD_FS_MULTIPLIER,iResult);

			iFreeSpinInfo = new int[2]{iNumberOfFreeSpins, iFreeSpinMultiplier};

			return iFreeSpinInfo;
		}

		public int GetWheelOfDeathRespins(int iRespinSymbolsLanded)
		{
			iAdditionalRespins 	= 0;
			
			// The 2FG threshold must match exactly, while the 3FG threshold only has to be
			// reached. The equality test comes first, so a count equal to the 2FG value always
			// takes this branch. Counts below both thresholds earn no respins.
			if (iRespinSymbolsLanded == GetArrayListValueAt(STR_WOD_RETRIGGER_2FG, 0))
			{
				int iResult = GetWeightTable(STR_WOD_2FG_RETRIGGER_WEIGHTS).GetRandomID();
				iAdditionalRespins = GetArrayListValueAt(STR_WOD_2FG_ADD_SPINS, iResult);
			}
			else if (iRespinSymbolsLanded >= GetArrayListValueAt(STR_WOD_RETRIGGER_3FG, 0))
			{
				int iResult = GetWeightTable(STR_WOD_3FG_RETRIGGER_WEIGHTS).GetRandomID();
				iAdditionalRespins = GetArrayListValueAt(STR_WOD_3FG_ADD_SPINS, iResult);
			}
			else
			{
				iAdditionalRespins = 0;
			}
			
			return iAdditionalRespins;
		}
		
		public PhantomPickemPrizeList GetBonusBoxPickemList()
		{
			return pickValues.Clone();
		}
		public long GetBonusBoxResult(long lTotalBet)
		{
			// For example, a type of 3 on a total bet of 50 gives 150. The product is also written
			// back into lBonusType.
			if( lBonusType > 0)
			{
				lBonusType *= lTotalBet;
				return lBonusType;
			}
			
			return -1;
		}
		
		public long WheelValueFromBonusWheel(long lBetPerLine)
		{
			lBonusWheelValue = 0;
			
			int iResult = GetWeightTable(STR_BONUS_WH_WHEEL_WEIGHTS).GetRandomID();
			lBonusWheelValue = GetArrayListValueAt(STR_BONUS_WH_WHEEL_VALUE,iResult);

			// Only positive table entries are scaled by the line bet: a value of 5 at 20 per line
			// gives 100, while 0 or a negative entry is returned as it stands.
			if ( lBonusWheelValue > 0 )
			{
				lBonusWheelValue *= lBetPerLine;
			}
			
			return lBonusWheelValue;
		}
		
		/// <summary>
		/// Draws from the same weight table as WheelValueFromBonusWheel but returns the stop
		/// itself. Pass it to WheelValueFromBonusWheelByWheelStop to get the matching value.
		/// </summary>
		public int GetBonusWheelStop()
		{
			int iResult = GetWeightTable(STR_BONUS_WH_WHEEL_WEIGHTS).GetRandomID();
			return iResult;
		}
		
		public long WheelValueFromBonusWheelByWheelStop(long lBetPerLine, int iBonusWheelStop)
		{
			lBonusWheelValue = 0;
			lBonusWheelValue = GetArrayListValueAt(STR_BONUS_WH_WHEEL_VALUE,iBonusWheelStop);

			if ( lBonusWheelValue > 0 )
			{
				lBonusWheelValue *= lBetPerLine;
			}
			
			return lBonusWheelValue;
		}
		
		public long WheelValueFromBonusBox(long lBetPerLine)
		{
			lBonusWheelValue = 0;
			
			// The same draw-then-scale rule as the bonus wheel, but using the bonus box wheel
			// tables.
			int iResult = GetWeightTable(STR_BONUS_BOX_WHEEL_WEIGHTS).GetRandomID();
			lBonusWheelValue = GetArrayListValueAt(STR_BONUS_BOX_WHEEL_VALUE,iResult);

			if ( lBonusWheelValue > 0 )
			{
				lBonusWheelValue *= lBetPerLine;
			}
			
			return lBonusWheelValue;
		}
		
		public int GetJackpotWheelStop()
		{
			int iResult = GetWeightTable(STR_JACKPOT_WEIGHTS).GetRandomID();
			return iResult;
		}
		
		public long JackpotValueByStop(long lBetPerLine, int iWheelStop)
		{
			lJackpotValue = 0;
			
			int iResult = iWheelStop;
			lJackpotValue = GetArrayListValueAt(STR_JACKPOT_VALUE,iResult);
			
			// Unlike the wheel methods, this scales every entry, including zero or negative ones.
			lJackpotValue *= lBetPerLine;
			
			return lJackpotValue;
		}

        // pick the bonus prize and set it up
        void SetupBonusBoxPickem()
		{	
			// The weighted draw picks which Bonus_Box_N list fills the pick list. For example, a
			// draw of 4 loads "Bonus_Box_4".
			int iResult = GetWeightTable(STR_BONUS_BOX_WEIGHTS).GetRandomID();
			string sIndex = iResult.ToString();
			string s = STR_BONUS_BOX_NO_INDEX + sIndex;

            // Cleared so the previous base-game spin's prizes do not stay in the list.
            pickValues.Clear();

			PhantomArrayList<int> values = GetArrayListClone( s );
            for( int i = 0; i < values.Size(); i++ )
            {
                pickValues.AddPrize(0, values.At(i));
			}
            pickValues.Shuffle();
			
			//grab the next pickem result for the prize type...
			int picktype = 0;
			// This loop runs exactly once, so picktype is the prize type of the first entry after
			// shuffling.
			for (int i=0; i<1; i++)
			{
				picktype = pickValues.GetNext().iPrizeType;
			}
			// Reset is called before the list is exposed through GetBonusBoxPickemList.
			pickValues.Reset();
			
			lBonusType = picktype;
		}

		/// <summary>
		/// The parameter hides the field of the same name; the call from SetHydraClumpSymbols
		/// passes the field's value. A pending cheat target replaces the draw and is then cleared.
		/// </summary>
		void SetupUpgradeSymbol(int iTricksterSymbol)
		{	
			iUpgradeSymbol = iTricksterSymbol;
			
			if (iCheatTricksterSymbolToUpgradeTo != -1)
			{
				iUpgradeSymbol = iCheatTricksterSymbolToUpgradeTo;
				iCheatTricksterSymbolToUpgradeTo = -1;
				
			}
			else
			{
				do
				{
					// Symbols 1 to 9 each draw from their own upgrade table. Any other value
					// matches no case and is left as is.
					switch (iUpgradeSymbol)
					{
						case 1:
						{
							int iResult = GetWeightTable(STR_A_UPGRADE_WEIGHTS).GetRandomID();
							iUpgradeSymbol = iResult;
						} break;
						
						case 2:
						{
							int iResult = GetWeightTable(STR_B_UPGRADE_WEIGHTS).GetRandomID();
							iUpgradeSymbol = iResult;
						} break;
						
						case 3:
						{
							int iResult = GetWeightTable(STR_C_UPGRADE_WEIGHTS).GetRandomID();
							iUpgradeSymbol = iResult;
						} break;
						
						case 4:
						{
							int iResult = GetWeightTable(STR_D_UPGRADE_WEIGHTS).GetRandomID();
							iUpgradeSymbol = iResult;
						} break;
						
						case 5:
						{
							int iResult = GetWeightTable(STR_E_UPGRADE_WEIGHTS).GetRandomID();
							iUpgradeSymbol = iResult;
						} break;
						
						case 6:
						{
							int iResult = GetWeightTable(STR_F_UPGRADE_WEIGHTS).GetRandomID();
							iUpgradeSymbol = iResult;
						} break;
						
						case 7:
						{
							int iResult = GetWeightTable(STR_G_UPGRADE_WEIGHTS).GetRandomID();
							iUpgradeSymbol = iResult;
						} break;

						case 8:
						{
							int iResult = GetWeightTable(STR_H_UPGRADE_WEIGHTS).GetRandomID();
							iUpgradeSymbol = iResult;
						} break;

						case 9:
						{
							int iResult = GetWeightTable(STR_I_UPGRADE_WEIGHTS).GetRandomID();
							iUpgradeSymbol = iResult;
						} break;
					}
				} while (bCheatDoTricksterSymbolUpgrade && (iUpgradeSymbol == iTricksterSymbol));
			}
		}
		
		// Modify the grid based on mystery weights
		protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
		{
			// Only the base game rebuilds the pick list. During free spins the list from the last
			// base-game spin remains.
			if (!bDoingFreeSpins)
			{
				SetupBonusBoxPickem ();
			}
			 
			// Drawn every spin, in free spins too, so each reel set's mystery symbol is ready
			// before GetHydraClumpSymbol is asked for it.
			iMysterySymbol = new int[3]{
        		GetWeightTable(STR_MAIN_MYSTERY_WEIGHTS).GetRandomID(),
				GetWeightTable(STR_TRICKSTER_MYSTERY_WEIGHTS).GetRandomID(),
				GetWeightTable(STR_WOD_MYSTERY_WEIGHTS).GetRandomID()};
			
			// The cheat puts one symbol on all three reel sets for this spin only.
			if (iCheatBaseStackedSymID != -1)
			{
				iMysterySymbol[0] = iCheatBaseStackedSymID;
				iMysterySymbol[1] = iCheatBaseStackedSymID;
				iMysterySymbol[2] = iCheatBaseStackedSymID;
				iCheatBaseStackedSymID = -1;
			}

			// The trickster reel set's draw drives the upgrade, and the upgrade is settled before
			// the base clump setup runs.
			iTricksterSymbol = iMysterySymbol[1]; // "hold" the tricster symbol for the upgrade process.
			SetupUpgradeSymbol(iTricksterSymbol);

			// Runs after the mystery symbols are set, so any GetHydraClumpSymbol call made during
			// it sees this spin's symbols.
			return base.SetHydraClumpSymbols(bDoingFreeSpins);
		}

		public void SetTricksterSymbolToUpgradeTo(int iSymbolID)
		{
			iCheatTricksterSymbolToUpgradeTo = iSymbolID;
		}
			
		public void SetMysteryStackSymbol(int iSymbolID)
		{
			iCheatBaseStackedSymID = iSymbolID;
		}
		
		
		// Since the mystery symbol is dynamically calculated on a per-reelset basis, we need
		// to be able to take this into account when rendering the clumps
		protected override int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel)
		{
			// Clump 13 becomes the mystery symbol drawn for this reel set. This requires
			// SetHydraClumpSymbols to have run, because iMysterySymbol is only assigned there.
			if (iClumpIndex == 13)
			{
				if (iReelSetId == 0) // Main grid
				{
					return iMysterySymbol[0];
				}
				
				if (iReelSetId == 1)
				{
					return iMysterySymbol[1];
				}
				
				return iMysterySymbol[2];
			}
			
			return base.GetHydraClumpSymbol(iClumpIndex, iReelSetId, iReel);
		}
		
		
		/// <summary>
		/// Unlike the two integer cheats, this flag is never reset here, so it stays in force until
		/// it is set again.
		/// </summary>
		public void SetTricksterSymbolUpgradeEnabled(bool bDoSymbolUpgrade)
		{
			bCheatDoTricksterSymbolUpgrade = bDoSymbolUpgrade;
		}
    }
}
