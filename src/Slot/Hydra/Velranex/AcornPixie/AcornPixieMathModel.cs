using UnityEngine;
using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.AcornPixie
{
    /// <summary>
    /// Acorn Pixie specific Mathmodel that handles free spin wilds and clusters.
	/// </summary>
    public class AcornPixieMathModel : HydraPhantomMathModel
    {
		// Prob Reels
		private const string _STR_REEL_MAIN 		= "Main";
		/// <summary>
		/// Key of the free-spin reel strip, registered alongside the main strip so both are loaded
		/// from the probability data.
		/// </summary>
		private const string _STR_REEL_FREE		= "Free";

		// Probs and Weights
		private const string _STR_WEIGHT_DO_CLUSTER 				= "DoCluster";
		private const string _STR_WEIGHT_CLUSTER_PATTERN			= "ClusterPattern";
		/// <summary>
		/// Per-spin weight keys are built as prefix + spin number + suffix, one table for each of
		/// spins 1 to 7.
		/// </summary>
		private const string _STR_WEIGHT_FREE_GAME_WILD_PATTERN_PREFIX	= "FreeGame_Spin";
		private const string _STR_WEIGHT_FREE_GAME_WILD_PATTERN_SUFFIX	= "_WildPattern";

		/// <summary>
		/// Cluster pattern keys run ClusterPattern_1 to ClusterPattern_8; the rolled cluster ID is
		/// appended directly, so the weight table IDs must use that same range.
		/// </summary>
		private const string _STR_VALUE_CLUSTER_PATTERN_PREFIX		= "ClusterPattern_";
		private const string _STR_VALUE_NUM_OF_FREE_SPINS			= "NumberOfFreeSpins";
		private const string _STR_VALUE_FREE_GAME_PATTERN_PREFIX	= "FreeGame_Spin";
		/// <summary>
		/// Free-game pattern keys are prefix + spin + suffix + pattern ID, e.g. spin 2, pattern 4
		/// gives "FreeGame_Spin2_Pattern4".
		/// </summary>
		private const string _STR_VALUE_FREE_GAME_PATTERN_SUFFIX	= "_Pattern";

		// Triggers
		private const int _INT_NUM_OF_FREE_SPINS = 7;

		// Reveal Wild Pattern Slots
		private const int _INT_NUM_OF_CLUSTER_PATTERNS = 8;
		/// <summary>
		/// Pattern counts per free spin: spin 1 has one fixed pattern, later spins have more; each
		/// spin's weight table must only return IDs up to its count.
		/// </summary>
		private const int _INT_NUM_OF_PATTERNS_SPIN_1 = 1;
		private const int _INT_NUM_OF_PATTERNS_SPIN_2_OR_3 = 10;
		private const int _INT_NUM_OF_PATTERNS_SPIN_4_OR_5 = 5;
		private const int _INT_NUM_OF_PATTERNS_SPIN_6_OR_7 = 3;

		// Starting Free Spin Position
		private const int _INT_STARTING_FREE_POSITION = 27;

		// Class Variables
		private int 	_iClusterPattern;			// cluster pattern specificed in ClusterPattern_X value key

		/// <summary>
		/// Reset to -1 at the start of each spin, so -1 means no pattern has been rolled yet.
		/// </summary>
		private int	_iWildRevealPattern;		// pattern to use for free spin wild reveal

		// Sets positions for base wild cluster
		private List<SlotSymbolPosition> _sspClusterPositions = new List<SlotSymbolPosition>();

		// Check positions for wild reveal
		private List<int> _iWildRevealPositionsCheck = new List<int>();

		// Sets positions for wild reveal in FS
		private List<SlotSymbolPosition> _sspWildRevealPositions = new List<SlotSymbolPosition>();

		//---------FUNCTIONS---------
        public AcornPixieMathModel() :base()
        {
			sReelProbKeys.Add(_STR_REEL_MAIN);

			sReelProbKeys.Add(_STR_REEL_FREE);

			// do a weighted roll to determine if a cluster should occur

			sWeightKeys.Add(_STR_WEIGHT_DO_CLUSTER);

			// weighted roll to determine which cluster pattern to use

			sWeightKeys.Add(_STR_WEIGHT_CLUSTER_PATTERN); 
			
			// weights for which wild reveal is used on which FS

            for(int i = 1; i <= 7; i++)
            {
				// Bound is a literal 7 here but the value loop uses _INT_NUM_OF_FREE_SPINS; both
				// must stay equal or a spin's weights and values won't match.
				sWeightKeys.Add(_STR_WEIGHT_FREE_GAME_WILD_PATTERN_PREFIX + i + _STR_WEIGHT_FREE_GAME_WILD_PATTERN_SUFFIX);
            }

            sFSKeys.Add(_STR_VALUE_NUM_OF_FREE_SPINS);
            // The same key is added twice to the free-spin key list.
            sFSKeys.Add(_STR_VALUE_NUM_OF_FREE_SPINS);

			// add pattern ids into dict

			for(int i = 1; i <= _INT_NUM_OF_CLUSTER_PATTERNS; i++)
			{
				sValueKeys.Add(_STR_VALUE_CLUSTER_PATTERN_PREFIX + i);
			}

			// add wild pattern ids into dict

			for(int i = 1; i <= _INT_NUM_OF_FREE_SPINS; i++)
			{
				if(i == 1)
				{
					// Spin 1 registers only pattern 1.
					sValueKeys.Add(_STR_VALUE_FREE_GAME_PATTERN_PREFIX + i + _STR_VALUE_FREE_GAME_PATTERN_SUFFIX + 1);
				}
				else if(i == 2 || i == 3)
				{
					for(int j = 1; j <= _INT_NUM_OF_PATTERNS_SPIN_2_OR_3; j++)
					{
						sValueKeys.Add(_STR_VALUE_FREE_GAME_PATTERN_PREFIX + i + _STR_VALUE_FREE_GAME_PATTERN_SUFFIX + j);
					}
				}
				else if(i == 4 || i == 5)
				{
					for(int j = 1; j <= _INT_NUM_OF_PATTERNS_SPIN_4_OR_5; j++)
					{
						sValueKeys.Add(_STR_VALUE_FREE_GAME_PATTERN_PREFIX + i + _STR_VALUE_FREE_GAME_PATTERN_SUFFIX + j);
					}
				}
				else if(i == 6 || i == 7)
				{
					for(int j = 1; j <= _INT_NUM_OF_PATTERNS_SPIN_6_OR_7; j++)
					{
						sValueKeys.Add(_STR_VALUE_FREE_GAME_PATTERN_PREFIX + i + _STR_VALUE_FREE_GAME_PATTERN_SUFFIX + j);
					}
				}
			}
        }

		/// <summary>
		/// Rolls the base-game cluster before delegating to the base model. Free spins keep the
		/// cluster state and the reveal check list, so reveals can build on earlier spins.
		/// </summary>
		protected override int[][][] SetHydraClumpSymbols(bool bDoingFreeSpins)
		{
			// clear out the positions from the previous spin and clear wild reveal positions
			_iWildRevealPattern = -1;
			_sspWildRevealPositions.Clear();

			// cluster occurs on base game
			if(bDoingFreeSpins == false)
			{
				// clear class values for this spin
				_iClusterPattern = -1;
				_sspClusterPositions.Clear();
				// Clearing the check list only in the base game lets it carry over across the
				// whole free-spin round, which the adjacency rule below depends on.
				_iWildRevealPositionsCheck.Clear();

				int iRow;
				int iReel;

				PhantomArrayList<int> vTempList = new PhantomArrayList<int>();

				// Roll which cluster pattern to use on this spin
				_iClusterPattern = GetWeightTable(_STR_WEIGHT_CLUSTER_PATTERN).GetRandomID();

				// get copy of the array list
				vTempList = GetArrayListClone(_STR_VALUE_CLUSTER_PATTERN_PREFIX + _iClusterPattern);

				// Transform array list into array of SlotSymbolPositions
				for(int i = 0; i < vTempList.Size(); i++)
				{
					if(vTempList[i] == 1)
					{
						// Patterns are flat, row-major, 5 reels wide. Rows start at 1, so index 7
						// maps to reel 2, row 2.
						iReel = i % 5;
						iRow = i / 5 + 1;

						_sspClusterPositions.Add(new SlotSymbolPosition(iReel, iRow));
					}
				}
			}

			// return original reel grids from HydraPhantomMath model
			return base.SetHydraClumpSymbols(bDoingFreeSpins);
		}

		/// <summary>
		/// Fills _sspWildRevealPositions for this free spin. Spin 1 reserves its whole pattern;
		/// later spins keep only cells that are reserved already or touch a reserved cell,
		/// including diagonals.
		/// </summary>
		private void SetupWildRevealPositions(int iCurrentSpinCount)
		{
			// pattern to roll on will be specified by iCurrentSpinCount per the game design
			int iRow;
			int iReel;

			PhantomArrayList<int> vTempList = new PhantomArrayList<int>();
			PhantomArrayList<int> vPatternIdFinalPositions = new PhantomArrayList<int>();

			bool bFoundMatch = false;

			// Make initial roll to determine what wild reveal pattern to use
			// can be between 1-10 patterns
			_iWildRevealPattern = GetWeightTable(_STR_WEIGHT_FREE_GAME_WILD_PATTERN_PREFIX +iCurrentSpinCount + _STR_WEIGHT_FREE_GAME_WILD_PATTERN_SUFFIX).GetRandomID();

			// copy the pattern into a local array list to walk through
			vTempList = GetArrayListClone(_STR_VALUE_FREE_GAME_PATTERN_PREFIX + iCurrentSpinCount + _STR_VALUE_FREE_GAME_PATTERN_SUFFIX + _iWildRevealPattern);

			// Transform array list into array of SlotSymbolPositions
			for(int i = 0; i < vTempList.Size(); i++)
			{
				// Only cells flagged 1 in the pattern are candidates.
				if(vTempList[i] == 1)
				{
					// Handle the spin count 1 case seperately
					if(iCurrentSpinCount == 1)
					{
						iReel = i % 5;
						iRow = i / 5 + 1;

						// add to list to check in future
						_iWildRevealPositionsCheck.Add(i);

						// add symbol position to reserved array
						_sspWildRevealPositions.Add(new SlotSymbolPosition(iReel, iRow));

					}
					// Later spins only reveal positions on or next to an already reserved position
					else
					{

						// clear candidate vars
						bFoundMatch = false;

						// position is reserved already
						if(_iWildRevealPositionsCheck.Contains(i))
						{
							bFoundMatch = true;

						}
						// reserved position immediately to the right, on the same row
						else if(_iWildRevealPositionsCheck.Contains(i + 1) && (i + 1) % 5 != 0)
						{
							bFoundMatch = true;
						}
						// reserved position immediately to the left, on the same row
						else if(_iWildRevealPositionsCheck.Contains(i - 1) && (i - 1) % 5 != 4)
						{
							bFoundMatch = true;
	
						}
						// reserved position one row above
						else if(_iWildRevealPositionsCheck.Contains(i - 5))
						{
							bFoundMatch = true;
						}
						// reserved position one row above and to the right
						else if(_iWildRevealPositionsCheck.Contains(i + 1 - 5) && (i + 1) % 5 != 0)
						{
							bFoundMatch = true;
						}
						// reserved position one row above and to the left
						else if(_iWildRevealPositionsCheck.Contains(i - 1 - 5) && (i - 1) % 5 != 4)
						{
							bFoundMatch = true;
						}
						// reserved position one row below
						else if(_iWildRevealPositionsCheck.Contains(i + 5))
						{
							bFoundMatch = true;
						}
						// reserved position one row below and to the right
						else if(_iWildRevealPositionsCheck.Contains(i + 1 + 5) && (i + 1) % 5 != 0)
						{
							bFoundMatch = true;
						}
						// reserved position one row below and to the left
						else if(_iWildRevealPositionsCheck.Contains(i - 1 + 5) && (i - 1) % 5 != 4)
						{
							bFoundMatch = true;
						}

						// found match, add this position
						if(bFoundMatch)
						{
							iReel = i % 5;
							iRow = i / 5 + 1;

							// add to list to check in future if it wasn't in there before
							if(!_iWildRevealPositionsCheck.Contains(i))
							{
								vPatternIdFinalPositions.Add(i);
							}

							// add symbol position to reserved array
							_sspWildRevealPositions.Add(new SlotSymbolPosition(iReel, iRow));

						}

					}

				}
			}

			// update check positions with new positions
			for(int i = 0; i < vPatternIdFinalPositions.Size(); i++)
			{
				// Cells are merged only after the scan, so the reserved area grows by at most one
				// ring of neighbours per spin.
				_iWildRevealPositionsCheck.Add(vPatternIdFinalPositions.At(i));
			}
		}

		/* Utility Function - Determines if a cluster should happen this spin */
		public bool ShouldDoCluster()
		{
			// Weight of 1 means to do a cluster
			return GetWeightTable(_STR_WEIGHT_DO_CLUSTER).GetRandomID() == 1;
		}

		/* Returns SlotSymbolPosition array for which positions to make the cluster on */
		public List<SlotSymbolPosition> GetBaseWildCluster()
		{
			// Returns the live list, which the next base-game SetHydraClumpSymbols clears and
			// refills.
			return _sspClusterPositions;
		}

		/* Returns SlotSymbolPosition array for which positions to "do wild reveal" on FS */
		public List<SlotSymbolPosition> GetFreeGameWildPositionsThisSpin(int iCurrentFreeSpin)
		{
			// Each call rolls again and grows the reserved area, so call this exactly once per
			// free spin and pass spins 1 to 7 in order.
			SetupWildRevealPositions(iCurrentFreeSpin);

			return _sspWildRevealPositions;
		}

    }
} // namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.AcornPixie
