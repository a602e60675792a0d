/*
 * Spin math for AfterShock. Each reel stop comes either from that reel's weight table or, while
 * the respin feature is active, from a scripted sequence; lines are paid with a jackpot rule.
 * HandleSpinStarted decides whether the feature starts and loads up to seven scripted ids,
 * GetRandomStopForReel reads them at the current respin index, and HandleSpinEnded moves that
 * index forward and clears the feature when the respin count is reached. The public getters let
 * other code read this state and the pay tables.
 */
using System.Linq;
using System.Collections.Generic;

using UnityEngine;

using RENNOTIA;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra.AfterShock {
	public class AfterShockMathModel : HydraPhantomMathModel {
		private bool _bCHEATTriggerRespinAlways;

		#region CONST
		private const int MAX_NUMBER_RESPINS					= 7;
		private const string STR_CONST_MAIN						= "Main";
		private const string STR_CONST_RESPIN_TRIGGER_WEIGHT	= "RespinTriggerWeights";
		private const string STR_CONST_RESPIN_WHICH_SEQUENCE	= "Respin_5_WhichSequence";
		private const string STR_CONST_SEVEN_MIXED_PAY			= "SevensMixedPay ";
		private const string STR_CONST_BAR_MIXED_PAY			= "BarMixedPay";
		private const string STR_CONST_JACKPOT_VALUES			= "JackpotValues";
		#endregion
		#region WEIGHTS
		private string[] str_MainWeightedReels	= { "MainWeightedReel1",
													"MainWeightedReel2",
													"MainWeightedReel3"
													};
		#endregion
		#region ARRAYS
		private string[] str_ScriptedSpinKeys	= {	"SpinNumberOne",
													"SpinNumberTwo",
													"SpinNumberThree",
													"SpinNumberFour",
													"SpinNumberFive",
													"SpinNumberSix",
													"SpinNumberSeven",
													};

		/// <summary>
		/// Holds one scripted id per entry in str_ScriptedSpinKeys. The seven slots must match
		/// MAX_NUMBER_RESPINS, since the start loop writes that many entries.
		/// </summary>
		private int[] iScriptedSpins			= { 0,
													0,
													0,
													0,
													0,
													0,
													0 };
		#endregion
		#region INTERNAL
		/// <summary>
		/// The feature flag, respin count and index persist across spins and are reset together
		/// when the sequence ends.
		/// </summary>
		private bool bFeatureActive				= false;
		private int nRespins					= 0;
		private int iRespinNumber				= 0;
		#endregion
		#region CONSTANTS
		/// <summary>
		/// Pay combinations with an index below this value are treated as jackpots by
		/// GetPayForPayline.
		/// </summary>
		private const int NUM_JACKPOT_PAYLINES_CUTOFF = 5;
		#endregion

		public AfterShockMathModel() {
			int i = 0;

			bEvaluatePayoutsInMathModel = true;

			// These key lists tell the base model which reel, weight and value tables to read, so
			// each string must match a table name in the math data.
			sReelProbKeys.Add( STR_CONST_MAIN );

			sWeightKeys.Add( STR_CONST_RESPIN_TRIGGER_WEIGHT );
			sWeightKeys.Add( STR_CONST_RESPIN_WHICH_SEQUENCE );
			for( i = 0; i < 3; ++i ) {
				sWeightKeys.Add( str_MainWeightedReels[i] );
			}

			for( i = 0; i < str_ScriptedSpinKeys.Length; ++i ) {
				sValueKeys.Add( str_ScriptedSpinKeys[i] );
			}
			sValueKeys.Add( STR_CONST_SEVEN_MIXED_PAY );
			sValueKeys.Add( STR_CONST_BAR_MIXED_PAY );
			sValueKeys.Add( STR_CONST_JACKPOT_VALUES );
		}

		public override void HandleSpinStarted( SlotEvent e ) {
			// A cheated spin is cleared while the feature is running, so scripted respins are not
			// overridden.
			bSpinIsCheated = true == bFeatureActive ? false : bSpinIsCheated;

			if( false == bFeatureActive ) {
				iRespinNumber = 0;
				nRespins = 0;
				bFeatureActive = this.ShouldRespin();
				// Clears any scripted ids left from an earlier sequence before a new one is read.
				iScriptedSpins = new int[7]{ 0, 0, 0, 0, 0, 0, 0 };

				bSpinIsCheated = true == bFeatureActive ? false : bSpinIsCheated;

				if( bFeatureActive ) {
					// One weighted draw picks a column, and each SpinNumber list is then read at
					// that column.
					int iWhichSequence = this.GetWeightTable( STR_CONST_RESPIN_WHICH_SEQUENCE ).GetRandomID();
					bool bRespinCountSet = false;
					// nRespins becomes the index of the first -1. For example, values 5, 9, 2, -1
					// give 3 respins. With no -1 at all the count is 7; a -1 in the last slot
					// gives 6.
					for( int i = 0; i < MAX_NUMBER_RESPINS; ++i ) {
						iScriptedSpins[i] = this.GetArrayListValueAt( str_ScriptedSpinKeys[i], iWhichSequence );
						if( iScriptedSpins[i] == -1 && false == bRespinCountSet ) {
							nRespins = i;
							bRespinCountSet = true;
						} else if( i == MAX_NUMBER_RESPINS - 1 && false == bRespinCountSet ) {
							nRespins = MAX_NUMBER_RESPINS;
						}
					}
					// If the first scripted value is -1, the count is 0 and the feature is
					// cancelled.
					bFeatureActive = nRespins > 0;
				}
			}
			base.HandleSpinStarted( e );
		}

		public override void HandleSpinEnded( SlotEvent e ) {
			base.HandleSpinEnded( e );
			// Counts one finished respin. For example, with nRespins 3 the third ending resets the
			// flag, the counters and the scripted ids, so the next start can draw a new trigger.
			if( iRespinNumber < nRespins ) {
				iRespinNumber++;
				if( iRespinNumber == nRespins ) {
					bFeatureActive = false;
					iRespinNumber = 0;
					nRespins = 0;
					iScriptedSpins = new int[7] { 0, 0, 0, 0, 0, 0, 0 };
				}
			}
		}
		/// <summary>
		/// Chooses the strip index for one reel, then shifts it by that reel's pay window offset.
		/// </summary>
		protected override int GetRandomStopForReel( int iReelSetId, int iReel ) {
			string strReelName = str_MainWeightedReels[iReel];
			int iReelstripLength = iReelProbs[iReelSetId][iReel].Length;
			int iRandomStop = 0;

			int iPayWindowOffset = _pcd[iReelSetId].GetPayWindowOffset()[iReel];

			if( bFeatureActive ) {
				// Scripted stops come from the id at the current respin index; weighted stops come
				// from a per-reel table, so only three reels are supported.
				iRandomStop = GetReelStopForUniqueID( iScriptedSpins[iRespinNumber], iReel, iReelstripLength );
			} else {
				iRandomStop = this.GetWeightTable( strReelName ).GetRandomID();
			}

			// Adding the strip length before subtracting keeps the result non-negative. For
			// example, length 22, stop 1 and offset 2 give (1 + 22 - 2) % 22 = 21.
			return ( iRandomStop + iReelstripLength - iPayWindowOffset ) % iReelstripLength;
		}

		/// <summary>
		/// Reads digit iReel of the id, written in base reelstripLength.
		/// </summary>
		private int GetReelStopForUniqueID( int iBase22ID, int iReel, int reelstripLength ) {
			int[] iOffsetIDs = {
				( int )Mathf.Pow( reelstripLength, 0 ),
				( int )Mathf.Pow( reelstripLength, 1 ),
				( int )Mathf.Pow( reelstripLength, 2 )
			};
			// For length 22 and id 500: reel 0 gives 500 % 22 = 16, reel 1 gives 500 / 22 = 22,
			// and 22 % 22 = 0, and reel 2 gives 500 / 484 = 1.
			int iDestinationValue = iBase22ID/iOffsetIDs[iReel] % reelstripLength;
			return iDestinationValue;
		}

		/// <summary>
		/// Returns 0 for an empty list. Otherwise it returns the highest line pay among the
		/// combinations, unless a jackpot combination is found first.
		/// </summary>
		protected override long GetPayForPayline( List<int> iPossiblePayCombos, int iPayline, bool bIsPatternPay = false ) {
			long lPayAmount = 0;

			if( iPossiblePayCombos.Count == 0 ) {
				return lPayAmount;
			}

			foreach( int iPayCombination in iPossiblePayCombos ) {
				long lLinePayValue = palLinePayValues.At( iPayCombination );
				// A jackpot pay is taken from index 4 minus the payline, so payline 0 reads entry
				// 4 and payline 4 reads entry 0. It replaces any higher pay seen earlier and ends
				// the search.
				if( iPayCombination < NUM_JACKPOT_PAYLINES_CUTOFF ) {
					lPayAmount = palLinePayValues.At( ( NUM_JACKPOT_PAYLINES_CUTOFF - 1 ) - iPayline );
					iTrackedPayCombination = iPayCombination;
					break;//jackpot!
				}
				// Ties keep the earlier combination, because only a strictly larger pay replaces
				// the tracked one.
				if( lLinePayValue > lPayAmount ) {
					lPayAmount = lLinePayValue;
					iTrackedPayCombination = iPayCombination;
				}
			}

			return lPayAmount;
		}

		private bool ShouldRespin() {
			// Any weighted id other than 0 triggers the feature; the cheat flag forces it.
			return this.GetWeightTable( STR_CONST_RESPIN_TRIGGER_WEIGHT ).GetRandomID() != 0 || _bCHEATTriggerRespinAlways;
		}

		#region COMMUNICATION
		public bool ShouldStartAfterShockFeature() {
			return bFeatureActive;
		}

		public int GetNumberOfRespins() {
			return nRespins;
		}

		public int GetRespinCounter() {
			return iRespinNumber;
		}

		public int[] GetSevenMixedPayArray() {
			return GetArrayList( STR_CONST_SEVEN_MIXED_PAY ).ToArray();
		}

		public int[] GetBarMixedPayArray() {
			return GetArrayList( STR_CONST_BAR_MIXED_PAY ).ToArray();
		}

		public int GetJackpotPay( int iPaylineID ) {
			// Builds a new array on every call and indexes it by payline id.
			return GetArrayList( STR_CONST_JACKPOT_VALUES ).ToArray()[iPaylineID];
		}
		#endregion


		public bool CheatShouldAlwaysTriggerRespin() {
			return _bCHEATTriggerRespinAlways;
		}
		public void CheatSetAlwaysTriggerRespin( bool bSet ) {
			_bCHEATTriggerRespinAlways = bSet;
		}
	}
}
