/*
 * Supplies this slot's random outcomes: reel stops, the per-reel mystery ("clump") symbols, wheel
 * stops and values, the free-spin pick field and the hot-zone credits. Each comes from a weight
 * table or value array named by a key registered in the constructor. HandleSpinStarted draws one
 * hot-zone stop per spin, and GetRandomStopForReel shares it across every reel of reel sets 1 and
 * 3. SetHydraClumpSymbols fills _iClumpChoices before passing on to the base class, and
 * GetHydraClumpSymbol reads those choices back for clump index -1. The three cheat flags take
 * effect only while the base class's cheating switch is on.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.Devilicious
{
	public class DeviliciousMathModel : HydraPhantomMathModel
	{
		private const string _STR_CONST_MAIN = "Main";
		private const string _STR_CONST_HOTZONE = "HotZone";

		private const string _STR_CONST_MYST_LAYOUT_WEIGHTS = "MystLayout";
		private const string _STR_CONST_BG_HOTZONE_WEIGHTS = "BGHotZoneStopID";
		private const string _STR_CONST_FS_HOTZONE_WEIGHTS = "FGHotZoneStopID";
		private const string _STR_CONST_CRED_WHEEL_WEIGHTS = "CreditWheelWeights";
		private const string _STR_CONST_MULT_WHEEL_WEIGHTS = "MultiplierWheelWeights";
		private const string _STR_CONST_FS_MYST_WEIGHTS = "FSMystReplacement";
		private const string _STR_CONST_FS_PICK_WEIGHTS = "FSPickField";

		private const string _STR_CONST_WHEEL_CRED_VALUES = "WheelCreditValues";
		private const string _STR_CONST_WHEEL_MULT_VALUES = "WheelMultiplierValues";
		private const string _STR_CONST_FS_AWARDED = "FSAwarded";
		private const string _STR_CONST_FS_HOTZONE_CREDITS = "FSHotZoneSymbolCredits";
		private const string _STR_CONST_CLUMP_LAYOUTS = "MystLayoutConfigs";

		private bool _bCheatWheelClumps;
		private bool _bCheatBonusClumps;
		private bool _bCheatRepeatClumps;
		private bool _bNeedToResetClumps;

		/// <summary>
		/// One weight table per mystery layout; the layout ID drawn in SetHydraClumpSymbols indexes
		/// this array, so layout IDs have to fall in 0 to 15.
		/// </summary>
		private string[] _strings_MystConfigWeights = new string[16]
		{
			"MystReplacements_Pattern0", "MystReplacements_Pattern1", "MystReplacements_Pattern2",
			"MystReplacements_Pattern3", "MystReplacements_Pattern4", "MystReplacements_Pattern5",
			"MystReplacements_Pattern6", "MystReplacements_Pattern7", "MystReplacements_Pattern8",
			"MystReplacements_Pattern9", "MystReplacements_Pattern10", "MystReplacements_Pattern11",
			"MystReplacements_Pattern12", "MystReplacements_Pattern13", "MystReplacements_Pattern14",
			"MystReplacements_Pattern15"
		};

		/// <summary>
		/// Redrawn on every spin in HandleSpinStarted; it stays -1 until the first spin.
		/// </summary>
		private int _iHotZoneReelStop = -1;
		/// <summary>
		/// One mystery symbol per reel, indexed by reel in GetHydraClumpSymbol; the values persist
		/// between spins, which the repeat cheat relies on.
		/// </summary>
		private int[] _iClumpChoices = new int[5]{ -1, -1, -1, -1, -1 };
		/// <summary>
		/// Moves the shared hot-zone stop back two positions before it wraps; see
		/// GetRandomStopForReel.
		/// </summary>
		private int _iHotZoneOffset = -2;

		/// <summary>
		/// Layout ID forced while the wheel or bonus cheat is on; it still decides which reels take
		/// the high digit of the config.
		/// </summary>
		private int _iCheatClumpLayoutForSpecialSymbols = 9;
		/// <summary>
		/// Split into digits the same way as weighted configs: 27 gives 27 / 16 = 1 on flagged
		/// reels and 27 % 16 = 11 on the rest. Each entry is 16 more than the one before, so the
		/// low digit stays 11 while the high digit runs from 1 to 10.
		/// </summary>
		private int[] _iCheatClumpConfigsForWheelSymbols = new int[10]{ 27, 43, 59, 75, 91, 107, 123, 139, 155, 171 };
		/// <summary>
		/// Same pattern as the wheel configs, but the low digit is always 12.
		/// </summary>
		private int[] _iCheatClumpConfigsForBonusSymbols = new int[10]{ 28, 44, 60, 76, 92, 108, 124, 140, 156, 172 };

		public DeviliciousMathModel() : base()
		{
			// reel probability sets
			sReelProbKeys.Add( _STR_CONST_MAIN );
			// Reel sets map by index: 0 and 2 use the Main probabilities, 1 and 3 the HotZone
			// ones, and GetRandomStopForReel depends on that order.
			sReelProbKeys.Add( _STR_CONST_HOTZONE );
			sReelProbKeys.Add( _STR_CONST_MAIN );
			sReelProbKeys.Add( _STR_CONST_HOTZONE );

			// Weight Keys
			sWeightKeys.Add( _STR_CONST_MYST_LAYOUT_WEIGHTS );
			sWeightKeys.Add( _STR_CONST_BG_HOTZONE_WEIGHTS );
			sWeightKeys.Add( _STR_CONST_FS_HOTZONE_WEIGHTS );
			sWeightKeys.Add( _STR_CONST_CRED_WHEEL_WEIGHTS );
			sWeightKeys.Add( _STR_CONST_MULT_WHEEL_WEIGHTS );
			sWeightKeys.Add( _STR_CONST_FS_MYST_WEIGHTS );
			sWeightKeys.Add( _STR_CONST_FS_PICK_WEIGHTS );
			// Adds one weight table per mystery layout after the seven fixed tables.
			foreach( string key in _strings_MystConfigWeights )
			{
				sWeightKeys.Add( key );
			}

			// Pull Table Array Keys
			sValueKeys.Add( _STR_CONST_WHEEL_CRED_VALUES );
			sValueKeys.Add( _STR_CONST_WHEEL_MULT_VALUES );
			sValueKeys.Add( _STR_CONST_FS_AWARDED );
			sValueKeys.Add( _STR_CONST_FS_HOTZONE_CREDITS );
			sValueKeys.Add( _STR_CONST_CLUMP_LAYOUTS );
		}

		public bool CheatWheelClumps
		{
			// True only when this flag and the base class's cheating switch are both set; the
			// setter stores the flag regardless.
			get { return _bCheatWheelClumps && _bIsCheatingEnabled; }
			set { _bCheatWheelClumps = value; }
		}

		public bool CheatBonusClumps
		{
			get { return _bCheatBonusClumps && _bIsCheatingEnabled; }
			set { _bCheatBonusClumps = value; }
		}

		public bool CheatRepeatClumps
		{
			get { return _bCheatRepeatClumps && _bIsCheatingEnabled; }
			set { _bCheatRepeatClumps = value; }
		}

		public override void HandleSpinStarted( SlotEvent e )
		{
			base.HandleSpinStarted( e );
			// Free spins draw the hot-zone stop from the FG table and base spins from the BG
			// table; it is drawn here so it is ready before reel stops are requested.
			_iHotZoneReelStop = ( ( SlotEventSpinStarted ) e ).bFreeSpin
				                    ? GetWeightTable( _STR_CONST_FS_HOTZONE_WEIGHTS ).GetRandomID()
				                    : GetWeightTable( _STR_CONST_BG_HOTZONE_WEIGHTS ).GetRandomID();
		}

		protected override int[][][] SetHydraClumpSymbols( bool bDoingFreeSpins )
		{
			// set clump symbols locally
			int iClumpChoiceIndex = 0;
			// Drawn on every call, but only free spins use it, where it puts the same symbol on
			// every reel.
			int iFSMyst = GetWeightTable( _STR_CONST_FS_MYST_WEIGHTS ).GetRandomID();
			int iMystLayout = ( CheatBonusClumps || CheatWheelClumps )
				                  ? _iCheatClumpLayoutForSpecialSymbols
				                  : GetWeightTable( _STR_CONST_MYST_LAYOUT_WEIGHTS ).GetRandomID();

			// The wheel cheat wins when both cheats are set; otherwise the config comes from the
			// weight table for the chosen layout.
			int iMystConfig = ( CheatWheelClumps )
				                  ? _iCheatClumpConfigsForWheelSymbols[ Random.Range( 0,
					                    _iCheatClumpConfigsForWheelSymbols.Length) ]
				                  : ( CheatBonusClumps )
				                    ? _iCheatClumpConfigsForBonusSymbols[ Random.Range( 0,
					                      _iCheatClumpConfigsForBonusSymbols.Length) ]
				                    : GetWeightTable( _strings_MystConfigWeights[iMystLayout] ).GetRandomID();

			// Five per-reel flags built from the layout's entry in MystLayoutConfigs; a set flag
			// means that reel takes the high base-16 digit of the config.
			List<bool> isClumpedLookup = IntToBoolVector( GetArrayListValueAt( _STR_CONST_CLUMP_LAYOUTS, iMystLayout ),
				5 );

			// With the repeat cheat on, this block is skipped, so the previous spin's choices stay
			// in _iClumpChoices.
			if( !CheatRepeatClumps )
			{
				for( iClumpChoiceIndex = 0; iClumpChoiceIndex < isClumpedLookup.Count; iClumpChoiceIndex++ )
				{
					if( bDoingFreeSpins )
					{
						_iClumpChoices[iClumpChoiceIndex] = iFSMyst;
					}
					else
					{
						// Picks one base-16 digit of the config: dividing by 16 gives the high
						// digit for flagged reels and dividing by 1 gives the low digit. For
						// config 75, a flagged reel gets 75 / 16 % 16 = 4 and an unflagged reel
						// gets 75 % 16 = 11.
						_iClumpChoices[iClumpChoiceIndex] = ( iMystConfig / ( int ) Mathf.Pow( 16f,
							isClumpedLookup[iClumpChoiceIndex] ? 1f : 0f ) ) % 16;
					}
				}
			}

			// Under the repeat cheat this pass changes choices only in free spins, filling every
			// reel with the free-spin symbol, and then clears the flag; base spins leave both the
			// flag and the choices as they are.
			if( CheatRepeatClumps && _bNeedToResetClumps )
			{
				_bNeedToResetClumps = !bDoingFreeSpins;
				for( iClumpChoiceIndex = 0; iClumpChoiceIndex < isClumpedLookup.Count; iClumpChoiceIndex++ )
				{
					if( bDoingFreeSpins )
					{
						_iClumpChoices[iClumpChoiceIndex] = iFSMyst;
					}
				}
			}

			// pass modified clump symbols up for cheating
			return base.SetHydraClumpSymbols( bDoingFreeSpins );
		}

		/// <summary>
		/// Clump index -1 maps to the per-reel symbol stored by SetHydraClumpSymbols; iReel has to
		/// be 0 to 4 to fit _iClumpChoices.
		/// </summary>
		protected override int GetHydraClumpSymbol( int iClumpIndex, int iReelSetId, int iReel )
		{
			if( iClumpIndex == -1 )
			{
				return _iClumpChoices[iReel];
			}
			else
			{
				return base.GetHydraClumpSymbol( iClumpIndex, iReelSetId, iReel );
			}
		}

		protected override int GetRandomStopForReel( int iReelSetId, int iReel )
		{
			// Main reel sets stop each reel independently.
			if( iReelSetId == 0 || iReelSetId == 2 )
			{
				return base.GetRandomStopForReel( iReelSetId, iReel );
			}
			else
			{
				// A cheated spin uses the base pick instead of the shared hot-zone stop.
				if( bSpinIsCheated )
				{
					return base.GetRandomStopForReel( iReelSetId, iReel );
				}
				else
				{
					// Every reel of a hot-zone set stops at the same offset position, and adding
					// the strip length keeps the sum non-negative before the modulo: stop 1 on a
					// 20-stop strip gives (1 - 2 + 20) % 20 = 19.
					return ( _iHotZoneReelStop + _iHotZoneOffset + iReelProbs[ iReelSetId ][ iReel ].Length ) %
					       iReelProbs[ iReelSetId ][ iReel ].Length;
				}
			}
		}

		public int GetNextWheelStop( bool bIsCreditWheel, int iDesiredCheatStop = -1 )
		{
			string tableKey = bIsCreditWheel ? _STR_CONST_CRED_WHEEL_WEIGHTS : _STR_CONST_MULT_WHEEL_WEIGHTS;
			// A cheat stop is used only when it is a valid item index, such as 3 on an 8-item
			// table; -1 or 8 falls back to a weighted draw.
			return ( iDesiredCheatStop >= 0 && iDesiredCheatStop < GetWeightTable( tableKey ).GetNumberOfItems() )
				       ? iDesiredCheatStop
				       : GetWeightTable( tableKey ).GetRandomID();
		}

		public int GetValueForWheelStop( bool bIsCreditWheel, int iStop )
		{
			string arrayKey = bIsCreditWheel ? _STR_CONST_WHEEL_CRED_VALUES : _STR_CONST_WHEEL_MULT_VALUES;
			// Looks up the credit or multiplier value at a stop index from GetNextWheelStop.
			return GetArrayListValueAt( arrayKey, iStop );
		}

		public PhantomPickemPrizeList GetFSPickField()
		{
			int iPrizeID = 0;
			int i = 0;

			// find a randomized prize list
			PhantomWeightTable prizeWeights = GetWeightTable( _STR_CONST_FS_PICK_WEIGHTS );
			PhantomPickemPrizeList returnList = new PhantomPickemPrizeList();
			// Each prize ID is added once per unit of its weight, so weights 2 and 1 give entries
			// 0, 0, 1, and each entry's value is the FSAwarded entry for its ID.
			for( iPrizeID = 0; iPrizeID < prizeWeights.GetNumberOfItems(); iPrizeID++ )
			{
				for( i = 0; i < prizeWeights.GetWeightForUniqueID( iPrizeID ); i++ )
				{
					returnList.AddPrize( iPrizeID, GetArrayListValueAt( _STR_CONST_FS_AWARDED, iPrizeID ) );
				}
			}

			// scramble it to randomize the actual order (weights only matter for pull probability, not actual placement)
			returnList.Shuffle();

			return returnList;
		}

		public int[] GetHotZoneCredits( int iPickedFreeSpinScenario )
		{
			int i = 0;
			int[] hotZoneCredits = new int[15];

			for( i = 0; i < 15; i++ )
			{
				// Entry i holds (i + 1) times the scenario's base credit, so a base of 5 gives 5,
				// 10, and so on up to 75.
				hotZoneCredits[i] = ( i + 1 )*GetArrayListValueAt( _STR_CONST_FS_HOTZONE_CREDITS, iPickedFreeSpinScenario );
			}
			return hotZoneCredits;
		}

		public override int GetNumberOfInitialFreeSpins( int iPickedFreeSpinScenario )
		{
			// Reads the same FSAwarded array that supplies the pick field's prize values.
			return GetArrayListValueAt( _STR_CONST_FS_AWARDED, iPickedFreeSpinScenario );
		}
	}
}
