/*
 * Runs the wild logic of a 5-reel, 4-row slot on top of HydraPhantomMathModel. Frozen wilds stay
 * where they land, and inferno wilds all roam one step in the same direction. Each spin draws
 * whether a new wild is added and where, and reel set 4's stops are computed from the newest wild
 * or the bonus cell. On every spin after the first, SetHydraClumpSymbols moves the infernos, adds
 * a wild through AddNextWild and the Generate...Table helpers, and sets flags that
 * GetHydraClumpSymbol and GetNextReelStop read later. Cells are IDs 0..19 laid out row by row,
 * with reel = ID % 5 and row 1..4. A round starts with InitNewBaseGameWildLists or
 * InitNewFreeSpinRound, and AdvanceFSReelState switches single reels between the frozen and
 * inferno free-spin strips.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015HD.FrozenInfernoHD
{
	//These are all 0-based indices for Frozen/Inferno.
	/// <summary>The direction the inferno wilds move at the end of a spin.</summary>
	public enum InfernoMoveDirections : int
	{
		/// <summary>
		/// Up is 0, Down 1, Left 2 and Right 3. These ints are the IDs stored in the roam weight
		/// tables, and they are also the values the cheat direction properties take.
		/// </summary>
		Up,
		Down,
		Left,
		Right
	}
	
	/// <summary>
	/// Keeps the wild positions as three parallel lists of cell IDs: all wilds, infernos and
	/// frozens. SetHydraClumpSymbols mutates these lists, and the other overrides and the public
	/// getters read them.
	/// </summary>
	public class FrozenInfernoHDMathModel : HydraPhantomMathModel
	{
		#region Enums and Consts
		/// <summary>
		/// One key serves the free-spin inferno add table, the free-spin frozen add table, the
		/// bonus landing table, and the first inferno drawn in free spins when none is on screen.
		/// </summary>
		const string STR_CONST_FREESPIN_INFERNO_WILD_ADDED_POSITION = "FreeSpinInfernoWildToAddPosition";
		
		const string STR_CONST_STARTING_FROZEN_WILD_POSITION = "StartingFrozenWildPosition";
		
		/// <summary>
		/// Five reels times four rows. Valid IDs are 0..19, and -1 marks a move or add that went
		/// off the grid.
		/// </summary>
		const int NUM_SYMBOL_POSITIONS = 20;
		/// <summary>
		/// This is the cap on the wilds counted per list. In the base game, reaching it switches
		/// AddNextWild from adding wilds to triggering the bonus.
		/// </summary>
		const int MAX_NUM_WILDS = 4;
		
		/// <summary>
		/// Reel strip keys. The constructor appends them to sReelProbKeys in this order.
		/// </summary>
		const string STR_CONST_BASE_FROZEN = "BaseFrozen";
		const string STR_CONST_BASE_INFERNO = "BaseInferno";
		const string STR_CONST_FS_FROZEN = "FSFrozen";
		const string STR_CONST_FS_INFERNO = "FSInferno";
		const string STR_CONST_OVERLAY = "Overlay";
		#endregion
		
		#region Class Members
		/// <summary>
		/// Base-game decision for the current spin, drawn in SetHydraClumpSymbols. GetNextReelStop
		/// reads it to decide whether the newest wild or the bonus cell gets a forced stop.
		/// </summary>
		bool bAdvanceWildState;
		/// <summary>
		/// The setters on these wrappers have empty bodies, so assignments are ignored and the
		/// values change only through the class's own methods.
		/// </summary>
		public bool ShowBonusSymbol		{ get { return bShowBonusSymbol; } 	set { }}
		public bool LastWildAddedWasInferno	{ get { return bLastWildAddedWasInferno; }	set { }}
		public int FSChangedReelCounter	{ get { return iFSChangedReelCounter; }	set { }}
		/// <summary>
		/// Returns the live internal list, so changes a caller makes to its items affect reel modes
		/// and the strips chosen.
		/// </summary>
		public List<bool> list_IsReelInInfernoMode { get { return list_bIsReelInInfernoMode; }	set { }}
		/// <summary>
		/// True when the current base round is inferno. It selects which "will add" table
		/// WillAdvanceWildState draws from and which wild type is added.
		/// </summary>
		bool bGameStateIsInferno;
		/// <summary>
		/// False only until the first SetHydraClumpSymbols call, which skips all wild logic and
		/// just sets this flag.
		/// </summary>
		bool bAfterFirstSpin;
		/// <summary>
		/// Set by AddNextWild when a base game already has MAX_NUM_WILDS. In free spins it is
		/// cleared at the start of each spin.
		/// </summary>
		bool bTriggerBonus;
		/// <summary>
		/// The first spin with four or more wilds only sets this flag, and the following spin turns
		/// on bShowBonusSymbol. In free spins it is reset every spin, so the bonus symbol is never
		/// shown there.
		/// </summary>
		bool bDummySpinIsOver;
		/// <summary>
		/// True only when the last free-spin AddNextWild call got past the per-type cap check and
		/// drew a valid cell.
		/// </summary>
		bool bAdvanceFSWildState;
		/// <summary>
		/// When true, GetHydraClumpSymbol swaps clump 14's symbol to 15.
		/// </summary>
		bool bShowBonusSymbol;
		/// <summary>
		/// Updated only when a wild is actually placed. A spin without an add keeps the previous
		/// value, which still decides iRandomInfernoLocation and the reel stop.
		/// </summary>
		bool bLastWildAddedWasInferno;

		/// <summary>
		/// Takes effect only when cheats are enabled. While it does, WillAdvanceWildState always
		/// returns true.
		/// </summary>
		public bool ForceAdvanceWildState	{ get { return bForceAdvanceWildState && _bIsCheatingEnabled; } 	set { bForceAdvanceWildState = value; }}
		/// <summary>
		/// Reads as -1 when cheats are off. Otherwise it holds a direction (0..3) that
		/// GenerateInfernoRoamingTable uses once and then clears back to -1.
		/// </summary>
		public int ForceInfernoRoamDirection	{ get { return _bIsCheatingEnabled ? iCheatRoamDirection : -1; } 	set { iCheatRoamDirection = value; }}
		public int ForceInfernoAddDirection	{ get { return _bIsCheatingEnabled ? iCheatAddDirection : -1; } 	set { iCheatAddDirection = value; }}

		/// <summary>
		/// Free-spin strips, refreshed by UpdateFreeSpinReelProbs. Each reel takes its strip from
		/// one array or the other based on its mode flag.
		/// </summary>
		int[][] iInfernoFSReelProbs;
		int[][] iFrozenFSReelProbs;

		bool bForceAdvanceWildState;

		/// <summary>
		/// Inferno IDs followed by frozen IDs after each move. Wilds added later are appended at
		/// the end. UpdateWildPositions replaces this list with a new instance.
		/// </summary>
		List<int> list_AllCurrentWildPositions = new List<int>();
		List<int> list_InfernoWildPositions = new List<int>();
		List<int> list_FrozenWildPositions = new List<int>();
		/// <summary>
		/// Holds the table last built for the bonus cell. SetHydraClumpSymbols draws
		/// iBonusLandingLocation from it.
		/// </summary>
		PhantomWeightTable pwtBonusLandingLocation = new PhantomWeightTable();

		/// <summary>
		/// Cell ID drawn for the bonus. GetNextReelStop uses its reel and row only when
		/// bTriggerBonus and bAdvanceWildState are both set.
		/// </summary>
		int iBonusLandingLocation = -1;
		/// <summary>
		/// A random cell on a random inferno-mode reel. When the last added wild was inferno,
		/// GetNextReelStop aligns to this cell instead of the added inferno's own cell.
		/// </summary>
		int iRandomInfernoLocation = -1;
		/// <summary>
		/// Index of the last reel flipped by AdvanceFSReelState. It runs from -1 (none) to 4, and
		/// only InitNewBaseGameWildLists resets it.
		/// </summary>
		int iFSChangedReelCounter = -1;
		/// <summary>
		/// One flag per reel, where true means inferno and false means frozen. Loops over reels
		/// assume exactly five entries.
		/// </summary>
		List<bool> list_bIsReelInInfernoMode = new List<bool>(5){false, false, false, false, false};

		//Use these to set the direction that the sticky inferno wilds will move.
		int iCheatRoamDirection = -1;
		/// <summary>
		/// Used the same way as iCheatRoamDirection, but for the direction of the next inferno add
		/// relative to the last inferno added.
		/// </summary>
		int iCheatAddDirection = -1;

		#region Arrays of weight table keys
		/// <summary>
		/// Indexed by wilds on reels minus one. One wild on screen picks the "2nd" table, and three
		/// wilds pick the "4th".
		/// </summary>
		string[] strBaseFrozenWildAddedPositionWeights = new string[3] { "Base2ndFrozenWildToAddPosition", //0
		                                                                "Base3rdFrozenWildToAddPosition", //1
		                                                                "Base4thFrozenWildToAddPosition" //2
		
		};
		string[] strBaseInfernoWildAddedPositionWeights = new string[3] { "Base2ndInfernoWildToAddPosition", //0
		                                                                "Base3rdInfernoWildToAddPosition", //1
		                                                                "Base4thInfernoWildToAddPosition" //2
		};
		
		/// <summary>
		/// Indexed by wilds on reels minus one, clamped to 0 outside 1..4. A draw that returns ID 1
		/// means the wild state advances, and with four wilds the last key is used.
		/// </summary>
		string[] strWillAddMoreFrozenWildsWeights = new string[4] { "BaseWillAdd2ndFrozenWild", //0
		                                                                "BaseWillAdd3rdFrozenWild", //1
		                                                                "BaseWillAdd4thFrozenWild", //2
		                                                                "BaseWillStartFrozenFreeSpins"
		};
		string[] strWillAddMoreInfernoWildsWeights = new string[4] { "BaseWillAdd2ndInfernoWild", //0
		                                                                "BaseWillAdd3rdInfernoWild", //1
		                                                                "BaseWillAdd4thInfernoWild", //2
		                                                                "BaseWillStartInfernoFreeSpins"
		};
		/// <summary>
		/// Indexed by the cell ID of each inferno wild. Each table weights the four directions
		/// (0..3) for a wild standing on that cell, and this array covers the case of one wild on
		/// screen.
		/// </summary>
		string[] strBaseInferno_1Wild_MoveWeights = new string[20] { "BaseInfernoMoveWeights_1Wild_Position0", //0
			"BaseInfernoMoveWeights_1Wild_Position1", //1
			"BaseInfernoMoveWeights_1Wild_Position2", //2
			"BaseInfernoMoveWeights_1Wild_Position3", //3
			"BaseInfernoMoveWeights_1Wild_Position4", //4
			"BaseInfernoMoveWeights_1Wild_Position5", //5
			"BaseInfernoMoveWeights_1Wild_Position6", //6
			"BaseInfernoMoveWeights_1Wild_Position7", //7
			"BaseInfernoMoveWeights_1Wild_Position8", //8
			"BaseInfernoMoveWeights_1Wild_Position9", //9
			"BaseInfernoMoveWeights_1Wild_Position10", //10
			"BaseInfernoMoveWeights_1Wild_Position11", //11
			"BaseInfernoMoveWeights_1Wild_Position12", //12
			"BaseInfernoMoveWeights_1Wild_Position13", //13
			"BaseInfernoMoveWeights_1Wild_Position14", //14
			"BaseInfernoMoveWeights_1Wild_Position15", //15
			"BaseInfernoMoveWeights_1Wild_Position16", //16
			"BaseInfernoMoveWeights_1Wild_Position17", //17
			"BaseInfernoMoveWeights_1Wild_Position18", //18
			"BaseInfernoMoveWeights_1Wild_Position19" //19
		};
		/// <summary>
		/// These key strings contain a space, and they are registered and looked up exactly as
		/// written.
		/// </summary>
		string[] strBaseInferno_2Wilds_MoveWeights = new string[20] { "BaseInfernoMoveWeights_2 wilds_Position0", //0
			"BaseInfernoMoveWeights_2 wilds_Position1", //1
			"BaseInfernoMoveWeights_2 wilds_Position2", //2
			"BaseInfernoMoveWeights_2 wilds_Position3", //3
			"BaseInfernoMoveWeights_2 wilds_Position4", //4
			"BaseInfernoMoveWeights_2 wilds_Position5", //5
			"BaseInfernoMoveWeights_2 wilds_Position6", //6
			"BaseInfernoMoveWeights_2 wilds_Position7", //7
			"BaseInfernoMoveWeights_2 wilds_Position8", //8
			"BaseInfernoMoveWeights_2 wilds_Position9", //9
			"BaseInfernoMoveWeights_2 wilds_Position10", //10
			"BaseInfernoMoveWeights_2 wilds_Position11", //11
			"BaseInfernoMoveWeights_2 wilds_Position12", //12
			"BaseInfernoMoveWeights_2 wilds_Position13", //13
			"BaseInfernoMoveWeights_2 wilds_Position14", //14
			"BaseInfernoMoveWeights_2 wilds_Position15", //15
			"BaseInfernoMoveWeights_2 wilds_Position16", //16
			"BaseInfernoMoveWeights_2 wilds_Position17", //17
			"BaseInfernoMoveWeights_2 wilds_Position18", //18
			"BaseInfernoMoveWeights_2 wilds_Position19" //19
		};
		string[] strBaseInferno_3Wilds_MoveWeights = new string[20] { "BaseInfernoMoveWeights_3 wilds_Position0", //0
			"BaseInfernoMoveWeights_3 wilds_Position1", //1
			"BaseInfernoMoveWeights_3 wilds_Position2", //2
			"BaseInfernoMoveWeights_3 wilds_Position3", //3
			"BaseInfernoMoveWeights_3 wilds_Position4", //4
			"BaseInfernoMoveWeights_3 wilds_Position5", //5
			"BaseInfernoMoveWeights_3 wilds_Position6", //6
			"BaseInfernoMoveWeights_3 wilds_Position7", //7
			"BaseInfernoMoveWeights_3 wilds_Position8", //8
			"BaseInfernoMoveWeights_3 wilds_Position9", //9
			"BaseInfernoMoveWeights_3 wilds_Position10", //10
			"BaseInfernoMoveWeights_3 wilds_Position11", //11
			"BaseInfernoMoveWeights_3 wilds_Position12", //12
			"BaseInfernoMoveWeights_3 wilds_Position13", //13
			"BaseInfernoMoveWeights_3 wilds_Position14", //14
			"BaseInfernoMoveWeights_3 wilds_Position15", //15
			"BaseInfernoMoveWeights_3 wilds_Position16", //16
			"BaseInfernoMoveWeights_3 wilds_Position17", //17
			"BaseInfernoMoveWeights_3 wilds_Position18", //18
			"BaseInfernoMoveWeights_3 wilds_Position19" //19

		};
		string[] strBaseInferno_4Wilds_MoveWeights = new string[20] { "BaseInfernoMoveWeights_4 wilds_Position0", //0
			"BaseInfernoMoveWeights_4 wilds_Position1", //1
			"BaseInfernoMoveWeights_4 wilds_Position2", //2
			"BaseInfernoMoveWeights_4 wilds_Position3", //3
			"BaseInfernoMoveWeights_4 wilds_Position4", //4
			"BaseInfernoMoveWeights_4 wilds_Position5", //5
			"BaseInfernoMoveWeights_4 wilds_Position6", //6
			"BaseInfernoMoveWeights_4 wilds_Position7", //7
			"BaseInfernoMoveWeights_4 wilds_Position8", //8
			"BaseInfernoMoveWeights_4 wilds_Position9", //9
			"BaseInfernoMoveWeights_4 wilds_Position10", //10
			"BaseInfernoMoveWeights_4 wilds_Position11", //11
			"BaseInfernoMoveWeights_4 wilds_Position12", //12
			"BaseInfernoMoveWeights_4 wilds_Position13", //13
			"BaseInfernoMoveWeights_4 wilds_Position14", //14
			"BaseInfernoMoveWeights_4 wilds_Position15", //15
			"BaseInfernoMoveWeights_4 wilds_Position16", //16
			"BaseInfernoMoveWeights_4 wilds_Position17", //17
			"BaseInfernoMoveWeights_4 wilds_Position18", //18
			"BaseInfernoMoveWeights_4 wilds_Position19" //19
		};
		/// <summary>
		/// Free spins use this single set of per-cell move tables, whatever number of wilds is on
		/// screen.
		/// </summary>
		string[] strFreeSpin_Inferno_MoveWeights = new string[20] { "FreeSpin_InfernoMoveWeights_Position0", //0
			"FreeSpin_InfernoMoveWeights_Position1", //1
			"FreeSpin_InfernoMoveWeights_Position2", //2
			"FreeSpin_InfernoMoveWeights_Position3", //3
			"FreeSpin_InfernoMoveWeights_Position4", //4
			"FreeSpin_InfernoMoveWeights_Position5", //5
			"FreeSpin_InfernoMoveWeights_Position6", //6
			"FreeSpin_InfernoMoveWeights_Position7", //7
			"FreeSpin_InfernoMoveWeights_Position8", //8
			"FreeSpin_InfernoMoveWeights_Position9", //9
			"FreeSpin_InfernoMoveWeights_Position10", //10
			"FreeSpin_InfernoMoveWeights_Position11", //11
			"FreeSpin_InfernoMoveWeights_Position12", //12
			"FreeSpin_InfernoMoveWeights_Position13", //13
			"FreeSpin_InfernoMoveWeights_Position14", //14
			"FreeSpin_InfernoMoveWeights_Position15", //15
			"FreeSpin_InfernoMoveWeights_Position16", //16
			"FreeSpin_InfernoMoveWeights_Position17", //17
			"FreeSpin_InfernoMoveWeights_Position18", //18
			"FreeSpin_InfernoMoveWeights_Position19" //19
		};
		#endregion
		#endregion

		//Constructor.
		public FrozenInfernoHDMathModel() : base()
		{
			// Every key has to be registered here before the loader fetches it. The reel-strip
			// keys, the shared free-spin table, all per-count and per-cell weight keys, and the
			// starting-wild value are added in that order.
			sReelProbKeys.Add(STR_CONST_BASE_FROZEN);
			sReelProbKeys.Add(STR_CONST_BASE_INFERNO);
			sReelProbKeys.Add(STR_CONST_FS_FROZEN);
			sReelProbKeys.Add(STR_CONST_FS_INFERNO);
			sReelProbKeys.Add(STR_CONST_OVERLAY);
			
			sWeightKeys.Add(STR_CONST_FREESPIN_INFERNO_WILD_ADDED_POSITION);
			// Weights are string arrays, strings must be in master lists to be loaded.
			AddArrayKeysToMasterList(strBaseFrozenWildAddedPositionWeights, true);
			AddArrayKeysToMasterList(strBaseInfernoWildAddedPositionWeights, true);
			AddArrayKeysToMasterList(strWillAddMoreFrozenWildsWeights, true);
			AddArrayKeysToMasterList(strWillAddMoreInfernoWildsWeights, true);
			AddArrayKeysToMasterList(strBaseInferno_1Wild_MoveWeights, true);
			AddArrayKeysToMasterList(strBaseInferno_2Wilds_MoveWeights, true);
			AddArrayKeysToMasterList(strBaseInferno_3Wilds_MoveWeights, true);
			AddArrayKeysToMasterList(strBaseInferno_4Wilds_MoveWeights, true);
			AddArrayKeysToMasterList(strFreeSpin_Inferno_MoveWeights, true);




			sValueKeys.Add(STR_CONST_STARTING_FROZEN_WILD_POSITION);
		}

		#region Overwritten Derived Functions
		//This is called while the reel table is being rebuilt.
		protected override void SetReelProbs(bool bDoingFreeSpins)
		{
			// The base rebuild runs first. In free spins UpdateFreeSpinReelProbs then overwrites
			// reel sets 2 and 3, so the per-reel frozen and inferno choice survives the rebuild.
			base.SetReelProbs(bDoingFreeSpins);
			
			if (bDoingFreeSpins)
				UpdateFreeSpinReelProbs();
			
		}
		
		/// <summary>
		/// This sets the symbols in the Inferno/Frozen clumps, as well as performing move logic.
		/// </summary>
		protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
		{
			// The very first call skips all of this, so wilds are first moved and added on the
			// second spin.
			if (bAfterFirstSpin) {
				if (bDoingFreeSpins) {
					// In free spins the bonus flags start each spin cleared, so no bonus symbol
					// can appear during free spins.
					bTriggerBonus = false;
					bShowBonusSymbol = false;
					bDummySpinIsOver = false;
				}
				//base clumps.
				UpdateWildPositions(bDoingFreeSpins);

				// Counted after the inferno move, so a move that emptied the inferno list lowers
				// this count.
				int numWildsOnReels = list_AllCurrentWildPositions.Count;
				
				// Free spins never use the base "will add" draw. AddNextWild decides for itself
				// whether to add.
				bAdvanceWildState = 
                    bDoingFreeSpins ?  
                        false : 
				        WillAdvanceWildState(numWildsOnReels, bGameStateIsInferno);
				
				if (bDoingFreeSpins) 
				{
					// The true passed here is replaced inside AddNextWild by the mode of a
					// randomly drawn reel.
					AddNextWild(numWildsOnReels, true, bDoingFreeSpins);
					
					// Picks the cell that reel set 4 is aligned to. It runs whenever the last
					// placed wild was inferno, including a spin where nothing new was added.
					if (bLastWildAddedWasInferno) {
						iRandomInfernoLocation = GetRandomSymbolLocationsOnReel(SelectRandomInfernoReel());	
					}
				}
				else // Base games.
				{
					if (bAdvanceWildState) 
					{
						AddNextWild(numWildsOnReels, bGameStateIsInferno, bDoingFreeSpins);
						
						if (bTriggerBonus) 
						{
							// The table is rebuilt here after AddNextWild has already set it, so
							// the draw excludes cells occupied at this moment.
							pwtBonusLandingLocation = GenerateBonusLandingWeightTable();
							iBonusLandingLocation = pwtBonusLandingLocation.GetRandomID();
						}
						else if (bLastWildAddedWasInferno) 
						{
							iRandomInfernoLocation = GetRandomSymbolLocationsOnReel(SelectRandomInfernoReel());	
						}
					}
				}
				
				//Figure out if Bonus is landing...
				if (list_AllCurrentWildPositions.Count >= MAX_NUM_WILDS) 
				{
					// With four or more wilds, the first such spin only arms bDummySpinIsOver and
					// the next spin shows the bonus symbol.
					if (bDummySpinIsOver) {
						bShowBonusSymbol = true;
					}
					bDummySpinIsOver = true;
				}
			} else {
				bAfterFirstSpin = true;
			}
			// The base builds the clumps after the wild lists and flags above are final, so
			// GetHydraClumpSymbol reads this spin's values.
			return base.SetHydraClumpSymbols(bDoingFreeSpins);
		}
		
		protected override int GetHydraClumpSymbol(int iClumpIndex, int iReelSetId, int iReel)
		{
			
			// Clump 14 holds symbol 14 normally and symbol 15 once the bonus is due to show.
			if (iClumpIndex == 14) 
			{
				return (bShowBonusSymbol ? 15 : 14);
			}
			return base.GetHydraClumpSymbol(iClumpIndex, iReelSetId, iReel);
			
		}
		
		//Where the reel will stop.
		public override int GetNextReelStop(int iReelSetId, int iReel)
		{
			// reel stop information
			if(iReelSetId == 4)
			{
			
				// A stop of Length - 1 is the default for reel set 4. It is used when there are no
				// wilds, when a position is off-grid (-1), or when the list for the last added
				// wild's type is empty or off-grid.
				if (  list_AllCurrentWildPositions.Count == 0 || 
				    	list_AllCurrentWildPositions.Contains(-1) ||
				    	bLastWildAddedWasInferno && (list_InfernoWildPositions.Count == 0 || list_InfernoWildPositions.Contains(-1)) ||
				    	!bLastWildAddedWasInferno && (list_FrozenWildPositions.Count == 0 || list_FrozenWildPositions.Contains(-1))) {
					return iReelProbs[iReelSetId][iReel].Length - 1;
				}

				// The target cell is either the random inferno-reel cell or the most recently
				// added frozen wild.
				int FrozenWildPos = bLastWildAddedWasInferno ? iRandomInfernoLocation : list_FrozenWildPositions[list_FrozenWildPositions.Count - 1];
				// The stop places the target row on screen: (5 - row + Length) % Length. With row
				// 2 and a 20-entry strip this gives (5 - 2 + 20) % 20 = 3, and row 4 gives 1.
				if (bTriggerBonus && bAdvanceWildState && GetReelFromSymbolPositonID(iBonusLandingLocation) == iReel) {
					return (5 - GetRowFromSymbolPostionID(iBonusLandingLocation) + iReelProbs[iReelSetId][iReel].Length) % iReelProbs[iReelSetId][iReel].Length;
				}
					
				if (list_AllCurrentWildPositions.Count == 0 || list_AllCurrentWildPositions.Contains(-1)) {
					return iReelProbs[iReelSetId][iReel].Length - 1;
				}
				
				// The forced stop is applied only on a spin that advanced the wild state in either
				// the base game or free spins, and only on the reel that holds the target cell.
				// Every other reel returns the default.
				if (bAdvanceWildState || bAdvanceFSWildState) {
					if ( !bTriggerBonus && GetReelFromSymbolPositonID(FrozenWildPos) == iReel) {
						return (5 - GetRowFromSymbolPostionID(FrozenWildPos) + iReelProbs[iReelSetId][iReel].Length) % iReelProbs[iReelSetId][iReel].Length;
					}
				}
				
				return iReelProbs[iReelSetId][iReel].Length - 1;
			}
			else
				return base.GetNextReelStop(iReelSetId, iReel);
		}
		#endregion
		
		#region Utility Functions
		/// <summary>
		/// Counts down from 5 at counter -1 to 0 once AdvanceFSReelState has flipped reel 4
		/// (counter 4).
		/// </summary>
		public int GetNumberOfRemainingWinningSpins()
		{
			return 5 - iFSChangedReelCounter - 1;
		}
		
		/// <summary>
		/// Each cell ID becomes a reel index 0..4 and a row 1..4, in list order, so IDs 0..19 map
		/// to rows 1..4.
		/// </summary>
		public List<SlotSymbolPosition> GetListOfAllCurrentWildLocations()
		{
			List<SlotSymbolPosition> list = new List<SlotSymbolPosition>();
			
			foreach(int n in list_AllCurrentWildPositions)
			{
				int reelIndex = GetReelFromSymbolPositonID(n);
				int rowIndex = GetRowFromSymbolPostionID(n);
				list.Add(new SlotSymbolPosition(reelIndex, rowIndex));
			}
			
			return list;
		}
		
		public List<SlotSymbolPosition> GetListOfFrozenWildLocations()
		{
			List<SlotSymbolPosition> list = new List<SlotSymbolPosition>();
			
			foreach(int n in list_FrozenWildPositions)
			{
				int reelIndex = GetReelFromSymbolPositonID(n);
				int rowIndex = GetRowFromSymbolPostionID(n);
				list.Add(new SlotSymbolPosition(reelIndex, rowIndex));
			}
			
			return list;
		}
		
		public List<SlotSymbolPosition> GetListOfCurrentInfernoWildLocations()
		{
			List<SlotSymbolPosition> list = new List<SlotSymbolPosition>();
			
			foreach(int n in list_InfernoWildPositions)
			{
				int reelIndex = GetReelFromSymbolPositonID(n);
				int rowIndex = GetRowFromSymbolPostionID(n);
				list.Add(new SlotSymbolPosition(reelIndex, rowIndex));
			}
			
			return list;
		}

		/// <summary>
		/// Resets everything for a new base round. All reels take the chosen mode, the flip counter
		/// goes back to -1, and one starting wild is placed from the first entry of the
		/// StartingFrozenWildPosition value list.
		/// </summary>
		public void InitNewBaseGameWildLists(bool bStartNewInfernoRound) {
			int forIndexer = 0;
			iFSChangedReelCounter = -1;
			ClearWildsLists();
			
			for(forIndexer = 0; forIndexer < 5; forIndexer++) {
				list_bIsReelInInfernoMode[forIndexer] = bStartNewInfernoRound ? true :  false;
			}
			bGameStateIsInferno = bStartNewInfernoRound;
			bLastWildAddedWasInferno = bStartNewInfernoRound;
			bDummySpinIsOver = false;
			bAdvanceFSWildState = false;

			// You got 1 to start, that makes it easier overall.
			list_AllCurrentWildPositions.Add(GetArrayListValueAt(STR_CONST_STARTING_FROZEN_WILD_POSITION, 0));
			
			if (bStartNewInfernoRound) {
				// The starting wild goes into the type list that matches the round, so an inferno
				// round begins with one roaming wild.
				list_InfernoWildPositions.Add(list_AllCurrentWildPositions[0]);
			} else {
				list_FrozenWildPositions.Add(list_AllCurrentWildPositions[0]);
			}
		}

		/// <summary>
		/// Only clears the wild lists and sets every reel's mode. The flip counter,
		/// bGameStateIsInferno and bLastWildAddedWasInferno keep their values.
		/// </summary>
		public void InitNewFreeSpinRound(bool bStartNewInfernoRound)
		{
			int forIndexer = 0;
			ClearWildsLists();
			for (forIndexer = 0; forIndexer < 5; forIndexer++) 
			{
				list_bIsReelInInfernoMode[forIndexer] = bStartNewInfernoRound ? true : false;
			}
		}
		
		/// <summary>
		/// Each call flips the next reel, starting with reel 0. After five calls the counter is at
		/// 4, and further calls do nothing.
		/// </summary>
		public void AdvanceFSReelState()
		{
			if (iFSChangedReelCounter < 4) {
				iFSChangedReelCounter++;
				list_bIsReelInInfernoMode[iFSChangedReelCounter] = !list_bIsReelInInfernoMode[iFSChangedReelCounter];
			}
		}

		public int[] GetUpdatedReelProbs(int iReelSetID, int iReel)
		{
			return iReelProbs[iReelSetID][iReel];
		}
		
		/// <summary>
		/// Reloads both free-spin strip sets from the loader. Then reel sets 2 and 3 get, reel by
		/// reel, fresh arrays holding either the inferno or the frozen strip for that reel's mode,
		/// written to both iReelProbs and iReelProbsCopy.
		/// </summary>
		public void UpdateFreeSpinReelProbs()
		{
			iInfernoFSReelProbs = mathLoader.GetReelProbs(STR_CONST_FS_INFERNO);
			iFrozenFSReelProbs = mathLoader.GetReelProbs(STR_CONST_FS_FROZEN);

			for(int fsHydraIndexer = 2; fsHydraIndexer < 4; fsHydraIndexer++)
			{
				// The reel count is taken from iReelProbsCopy, while reel modes are looked up in a
				// five-entry list.
				for(int reelIndexer = 0; reelIndexer < iReelProbsCopy[fsHydraIndexer].Length; reelIndexer++)
				{
					int[] iProbsTemp = 
						(list_bIsReelInInfernoMode[reelIndexer] ? iInfernoFSReelProbs[reelIndexer] : iFrozenFSReelProbs[reelIndexer]);
					int length = iProbsTemp.Length;
						
					//edit the arrays in places
					iReelProbs[fsHydraIndexer][reelIndexer] = new int[length];
					iReelProbsCopy[fsHydraIndexer][reelIndexer] = new int[length];
					for(int forIndexer = 0; forIndexer < length; forIndexer++)
					{
						iReelProbs[fsHydraIndexer][reelIndexer][forIndexer] 
							= iProbsTemp[forIndexer];
						iReelProbsCopy[fsHydraIndexer][reelIndexer][forIndexer] 
							= iProbsTemp[forIndexer];
					}
				}
			}
		}
		#endregion

		#region Private Functions
		/// <summary>
		/// The flag routes each key to sWeightKeys when true and to sValueKeys when false.
		/// </summary>
		private void AddArrayKeysToMasterList(string[] keys, bool bIsWeightTableKeyArray)
		{
			foreach(string str in keys)
			{
				if (bIsWeightTableKeyArray)
					sWeightKeys.Add(str);
				else //Then its values.
					sValueKeys.Add(str);
			}
		}

		
		/// <summary>
		/// Builds the table for where the next inferno wild goes. Candidates are the four
		/// neighbours of the last inferno added, kept only if they are in 0..19, have positive
		/// weight in the count-based table, and are not already occupied.
		/// </summary>
		private PhantomWeightTable GenerateInfernoAddingTable(int nWildsOnReels, bool bDoingFreeSpins) {
			const int INVALID_POSITION = -1;
			int forIndexer = 0;
			
			int lastAdded = bDoingFreeSpins && list_InfernoWildPositions.Count == 0 ? INVALID_POSITION :  list_InfernoWildPositions[list_InfernoWildPositions.Count - 1];
				
			// In free spins with no inferno on screen, the shared table is returned whole, without
			// the neighbour or occupancy filtering below.
			if (bDoingFreeSpins && lastAdded == INVALID_POSITION) {
				return GetWeightTable(STR_CONST_FREESPIN_INFERNO_WILD_ADDED_POSITION);
			}
				
			PhantomWeightTable wt = new PhantomWeightTable();

			string strWildAddWeights =
				bDoingFreeSpins ? 
					STR_CONST_FREESPIN_INFERNO_WILD_ADDED_POSITION :
					strBaseInfernoWildAddedPositionWeights[nWildsOnReels - 1];
			
			// For last = 0 this gives Left -1, Right 1, Up -1 and Down 5. The range check drops
			// both -1 entries.
			List<int> possibleAdds = new List<int>(){
				IncrementLocationIndex(lastAdded, (int)InfernoMoveDirections.Left),
				IncrementLocationIndex(lastAdded, (int)InfernoMoveDirections.Right),
				IncrementLocationIndex(lastAdded, (int)InfernoMoveDirections.Up),
				IncrementLocationIndex(lastAdded, (int)InfernoMoveDirections.Down)
			};
			
			//Setting weight table
			foreach(int n in possibleAdds)
			{
				if(n >= 0 && n < NUM_SYMBOL_POSITIONS) {
					int weight = GetWeightTable(strWildAddWeights).GetWeightForUniqueID(n);
					if (weight > 0) {
						wt.Add(n, weight);
					}
				}
			}
			
			//Removing wilds on screen from WT.	
			for(forIndexer = 0; forIndexer < NUM_SYMBOL_POSITIONS; forIndexer++) {
				if(list_AllCurrentWildPositions.Contains(forIndexer)) {
					wt.Remove(forIndexer);
				}
			}

			// When the cheat direction names a surviving candidate, only that cell is returned,
			// with weight 1, and the cheat is cleared.
			if (ForceInfernoAddDirection >= 0 && wt.GetWeightForUniqueID(IncrementLocationIndex(lastAdded, iCheatAddDirection)) > 0) {
					PhantomWeightTable retVal = new PhantomWeightTable();
					retVal.Add(IncrementLocationIndex(lastAdded, iCheatAddDirection), 1);
					ForceInfernoAddDirection = -1;
					return retVal;
				}
			
			return wt;
		}
			
			
		/// <summary>
		/// Frozen wilds may land anywhere in the table except occupied cells and cells on reels
		/// that are in inferno mode.
		/// </summary>
		private PhantomWeightTable GenerateFrozenWildAddingTable(int nWildsOnReels, bool bDoingFreeSpins) {
			int forIndexer = 0;
			
			string strWildAddWeights =
				bDoingFreeSpins ? 
					STR_CONST_FREESPIN_INFERNO_WILD_ADDED_POSITION :
					strBaseFrozenWildAddedPositionWeights[nWildsOnReels - 1];
				
			PhantomWeightTable wt = mathLoader.GetWeightTable(strWildAddWeights);
			
			//Removing wilds on screen from WT.	
			for(forIndexer = 0; forIndexer < NUM_SYMBOL_POSITIONS; forIndexer++) {
				if(list_AllCurrentWildPositions.Contains(forIndexer) || list_bIsReelInInfernoMode[GetReelFromSymbolPositonID(forIndexer)]) {
					wt.Remove(forIndexer);
				}
			}
			return wt;
		}

		private void AddNextWild(int nWildsOnReels, bool bIsInfernoWild, bool bDoingFreeSpins)
		{
			//Going higher than expected.
			if (nWildsOnReels >= MAX_NUM_WILDS && !bDoingFreeSpins) {
				bTriggerBonus = true;
				pwtBonusLandingLocation = GenerateBonusLandingWeightTable();
				return;
			}

			if (bDoingFreeSpins)
			{
				const int FIRST_REEL = 0;
				const int LAST_REEL = 4;
				//Randomly generating which state.
				int randomReel = UnityEngine.Random.Range(FIRST_REEL, LAST_REEL + 1);
				bIsInfernoWild = list_bIsReelInInfernoMode[randomReel];
				// When the wild type of the drawn reel already has MAX_NUM_WILDS, nothing is added
				// this spin.
				if ((bIsInfernoWild && list_InfernoWildPositions.Count >= MAX_NUM_WILDS)
				    || (!bIsInfernoWild && list_FrozenWildPositions.Count >= MAX_NUM_WILDS)) {
					bAdvanceFSWildState = false;
					return;
				} else {
					bAdvanceFSWildState = true;
				}
			}
			
			PhantomWeightTable wt =  bIsInfernoWild ? 
				GenerateInfernoAddingTable(nWildsOnReels, bDoingFreeSpins) : 
				GenerateFrozenWildAddingTable(nWildsOnReels, bDoingFreeSpins);

			int wildAddPos = wt.GetRandomID();
			// A negative draw is treated as no valid cell. No wild is added, and
			// bLastWildAddedWasInferno keeps its earlier value.
			if (wildAddPos < 0)
			{
				bAdvanceFSWildState = false;
				return;
			}
			
			bLastWildAddedWasInferno = bIsInfernoWild;
			
			if (bIsInfernoWild)
				list_InfernoWildPositions.Add(wildAddPos);
			else
				list_FrozenWildPositions.Add(wildAddPos);

			list_AllCurrentWildPositions.Add(wildAddPos);
		}
			
		/// <summary>
		/// The bonus can land on any cell of the shared free-spin table that no wild occupies.
		/// </summary>
		private PhantomWeightTable GenerateBonusLandingWeightTable()
		{
			int forIndexer = 0;
			PhantomWeightTable wt = new PhantomWeightTable();
			
			wt = mathLoader.GetWeightTable(STR_CONST_FREESPIN_INFERNO_WILD_ADDED_POSITION);
			
			//Removing wilds on screen from WT.	
			for(forIndexer = 0; forIndexer < NUM_SYMBOL_POSITIONS; forIndexer++) {
				if(list_AllCurrentWildPositions.Contains(forIndexer)) {
					wt.Remove (forIndexer);
				}
			}
			return wt;
		}
			
		/// <summary>
		/// Builds one table over the four directions. Each direction's weight is the sum of the
		/// per-cell weights of all inferno wilds, and a direction is dropped if any single wild has
		/// weight 0 for it. With wilds on cells 3 and 8 and Left weights 2 and 5, Left gets weight
		/// 7.
		/// </summary>
		private PhantomWeightTable GenerateInfernoRoamingTable(bool bDoingFreeSpins)
		{
			//BaseInferno_1wildMoveWeights_Position0 is the weight table for direction to move
			int forIndexer = 0;
			int numWilds = list_AllCurrentWildPositions.Count;
			
			// The key set is chosen by the total number of wilds, frozen ones included. Each
			// inferno's cell ID then indexes into that set.
			string[] moveWeightTableNames = GetInfernoRoamWeightKeys(numWilds, bDoingFreeSpins);

			PhantomWeightTable wt = new PhantomWeightTable();
			for(forIndexer = 0; forIndexer < 4; forIndexer++)
			{
				int totalWeight = 0;
				//If some bars are locked, force a move that doesn't lose symbols off screen.
				bool movedOffScreen = false;
				foreach (int sinPos in list_InfernoWildPositions) {
					if (GetWeightTable(moveWeightTableNames[sinPos]).GetWeightForUniqueID(forIndexer) == 0) {
						movedOffScreen = true;
						break;
					} else {
						totalWeight += GetWeightTable(moveWeightTableNames[sinPos]).GetWeightForUniqueID(forIndexer);
					}
				}
				if(!movedOffScreen) {
					wt.Add(forIndexer, totalWeight);
				}
			}

			// A valid forced roam direction replaces the table with a single entry and is cleared
			// after this one use.
			if (ForceInfernoRoamDirection >= 0 && wt.GetWeightForUniqueID(iCheatRoamDirection) > 0) {
				PhantomWeightTable retVal = new PhantomWeightTable();
				retVal.Add(iCheatRoamDirection, 1);
				ForceInfernoRoamDirection = -1;
				return retVal;
			}
			
			return wt;
		}
		
		/// <summary>
		/// In the base game, counts outside 1..4 return null.
		/// </summary>
		private string[] GetInfernoRoamWeightKeys(int nWildsOnReels, bool bDoingFreeSpins)
		{
			if (bDoingFreeSpins) 
				return strFreeSpin_Inferno_MoveWeights;
			
			switch(nWildsOnReels) 
			{
			case 1:
				return strBaseInferno_1Wild_MoveWeights;
			case 2:
				return strBaseInferno_2Wilds_MoveWeights;
			case 3:
				return strBaseInferno_3Wilds_MoveWeights;
			case MAX_NUM_WILDS:
				return strBaseInferno_4Wilds_MoveWeights;
			default:
				return null;
			}
		}
		
		//This is run at the beginning of each spin.
		private void UpdateWildPositions(bool bDoingFreeSpins)
		{
			List<int> newPosList = new List<int>();
			List<int> newInfernoPos = new List<int>();
			
			//If there are no Wilds or only frozen wilds in the game, we don't enter here.
			if (list_InfernoWildPositions.Count != 0 && !list_InfernoWildPositions.Contains (-1))
			{
				//Determine action this turn
				int roamDirection = GetInfernoRoamDirection(bDoingFreeSpins);
				
				foreach(int n in list_InfernoWildPositions)
				{
					//Setting new local inferno positions.
					newInfernoPos.Add (IncrementLocationIndex(n, roamDirection));
				}
				
				foreach (int n in newInfernoPos)
					newPosList.Add (n);
			}
			
			//If the infernoes move, frozens won't.
			if (list_FrozenWildPositions.Count != 0)
			{
				foreach (int p in list_FrozenWildPositions)
				{
					newPosList.Add (p);
				}
			}
			
			list_AllCurrentWildPositions = newPosList;
			// New list instances replace both fields. An inferno list that was empty or held -1 is
			// left empty.
			list_InfernoWildPositions = newInfernoPos;
		}
		
		//Directions: Up, Down, Left, Right.
		private int IncrementLocationIndex(int iInitialLocation, int iMoveDirection)
		{
			switch(iMoveDirection)
			{
			case (int)InfernoMoveDirections.Up:
			{
				// Rows are 1-based and cells are numbered row by row. Up subtracts 5 unless the
				// cell is on row 1, Down adds 5 unless it is on row 4, and Left or Right shift by
				// 1 unless the cell is on reel 0 or 4. A blocked move returns -1. For example,
				// cell 7 goes Up to 2, Down to 12, Left to 6 and Right to 8.
				return (GetRowFromSymbolPostionID(iInitialLocation) == 1) ? -1 : iInitialLocation - 5;
			}
			case (int)InfernoMoveDirections.Down:
			{
				return (GetRowFromSymbolPostionID(iInitialLocation) == 4) ? -1 : iInitialLocation + 5;
			}
			case (int)InfernoMoveDirections.Left:
			{
				return (GetReelFromSymbolPositonID(iInitialLocation) == 0) ? -1 : iInitialLocation - 1;
			}
			case (int)InfernoMoveDirections.Right:
			{
				return (GetReelFromSymbolPositonID(iInitialLocation) == 4) ? -1 : iInitialLocation + 1;
			}
			default :
				// Any direction outside 0..3 leaves the position unchanged.
				return iInitialLocation;
			}
		}
		
		private int GetNumberOfWildsCurrentlyOnScreen()
		{
			return list_AllCurrentWildPositions.Count;
		}

		private bool WillAdvanceWildState(int nWildsOnReels, bool bBaseGameIsInInfernoMode) 
		{
			/* Base games
		     * 1 frozen wild will probably be there. show up once.
		     * anything on screen - up to 4 wilds.
		     * the freespins will add the frozen wilds to the screen
		     * until they have 3, and eventually they will all go away and be inferno
		     * the SAME ITEM shows up each time - >never< the same wild twice.
		     * if there are more freezes during a bonus, additional inferno wilds need to show up
		     */
			
			int wildsIndex = (nWildsOnReels == 0 || nWildsOnReels > MAX_NUM_WILDS) ? 0 :  nWildsOnReels - 1;

			PhantomWeightTable wt = bBaseGameIsInInfernoMode ? 
				GetWeightTable(strWillAddMoreInfernoWildsWeights[wildsIndex]) :
				GetWeightTable(strWillAddMoreFrozenWildsWeights[wildsIndex]);
			
			// When the cheat is active the result is always true, and no table is drawn from.
			return ForceAdvanceWildState ? bForceAdvanceWildState : wt.GetRandomID() == 1;
		}
		
		private int GetInfernoRoamDirection(bool bDoingFreeSpins)
		{
			PhantomWeightTable wt = GenerateInfernoRoamingTable(bDoingFreeSpins);
			return wt.GetRandomID();
		}
		
		private void ClearWildsLists()
		{
			list_AllCurrentWildPositions.Clear();
			list_InfernoWildPositions.Clear();
			list_FrozenWildPositions.Clear();
		}
		
		private SlotSymbolPosition ConvertSymbolLocationIDToSlotSymbolPosition(int iSymbolLocationID)
		{
			int reelIndex = GetReelFromSymbolPositonID(iSymbolLocationID);
			int rowIndex = GetRowFromSymbolPostionID(iSymbolLocationID);
			return new SlotSymbolPosition(reelIndex, rowIndex);
		}

		/// <summary>
		/// Any ID up to 4, negatives included, counts as row 1, and any ID from 15 up counts as row
		/// 4.
		/// </summary>
		private int GetRowFromSymbolPostionID(int iSymbolLocationID)
		{
			int rowIndex = 0;
			if(iSymbolLocationID <= 4)
			{
				rowIndex = 1;
			}
			else if(iSymbolLocationID <= 9)
			{
				rowIndex = 2;
			}
			else if(iSymbolLocationID <= 14)
			{
				rowIndex = 3;
			}
			else
			{
				rowIndex = 4;
			}
			
			return rowIndex;
		}
		
		private int GetReelFromSymbolPositonID(int iSymbolLocationID)
		{
			// For IDs 0..19 this gives the reel 0..4. For -1, C# remainder gives -1.
			return iSymbolLocationID % 5;
		}
		
		private int GetRandomSymbolLocationsOnReel(int iReel)
		{
			return GenerateRandomRowWeightTable(iReel).GetRandomID();
		}
		
		/// <summary>
		/// Each cell on the reel gets equal weight, for example cells 2, 7, 12 and 17 for reel 2. A
		/// reel outside 0..4 can only give cell 0.
		/// </summary>
		private PhantomWeightTable GenerateRandomRowWeightTable(int iReel)
		{
			PhantomWeightTable retVal = new PhantomWeightTable();
			switch(iReel)
			{
			case 0 :
			{
				retVal.Add(0, 1);
				retVal.Add(5, 1);
				retVal.Add(10, 1);
				retVal.Add(15, 1);
				break;
			}
			case 1 :
			{
				retVal.Add(1, 1);
				retVal.Add(6, 1);
				retVal.Add(11, 1);
				retVal.Add(16, 1);
				break;
			}
			case 2 :
			{
				retVal.Add(2, 1);
				retVal.Add(7, 1);
				retVal.Add(12, 1);
				retVal.Add(17, 1);
				break;
			}
			case 3 :
			{
				retVal.Add(3, 1);
				retVal.Add(8, 1);
				retVal.Add(13, 1);
				retVal.Add(18, 1);
				break;
			}
			case 4 :
			{
				retVal.Add(4, 1);
				retVal.Add(9, 1);
				retVal.Add(14, 1);
				retVal.Add(19, 1);
				break;
			}
			default : 
			{
				retVal.Add(0, 1);
				break;
			}
				
			}
			
			return retVal;
		}
		
		/// <summary>
		/// Each reel currently in inferno mode gets an equal chance.
		/// </summary>
		private int SelectRandomInfernoReel()
		{
			int forIndexer = 0;
			PhantomWeightTable wt = new PhantomWeightTable();
			for(forIndexer = 0; forIndexer < list_bIsReelInInfernoMode.Count; forIndexer++)
			{
				if (list_IsReelInInfernoMode[forIndexer])
				{
					wt.Add(forIndexer, 1);
				}
			}
			
			return wt.GetRandomID();
		}
		#endregion
	}
}
