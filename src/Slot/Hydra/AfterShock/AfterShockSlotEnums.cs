/*
 * Integer constants shared across the AfterShock code: reel-set ids, grid size, steps of the
 * respin intro and outro states, symbol ids and coordinate slots. Most groups count up from zero,
 * while the FROM_CENTER values start at 2, and each COUNT entry equals the number of ids listed
 * before it.
 */
using UnityEngine;

using RENNOTIA;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra.AfterShock {
	public class AfterShockSlotEnums {
		public const int REEL_SET_MAIN = 0;
		public const int REEL_SET_RESPIN = 1;
		public const int REEL_SET_COUNT = 2;
		public const int NUM_OF_REELS = 3;
		public const int NUM_OF_ROWS = 5;

		public const int BONUS_SHAKE = 0;

		public const int RESPIN_INTRO_STATE_ACTIVATE = 0;
		public const int RESPIN_INTRO_STATE_LAND_REELS = 1;
		public const int RESPIN_INTRO_STATE_LIMBO = 2;
		public const int RESPIN_OUTRO_STATE_SHAKE = 0;
		public const int RESPIN_OUTRO_STATE_RESPIN = 1;
		public const int RESPIN_OUTRO_STATE_LEAVE = 2;
		public const int RESPIN_OUTRO_STATE_LIMBO = 3;

		public const int FROM_CENTER_UP = 2;
		public const int FROM_CENTER_CENTER = 3;
		public const int FROM_CENTER_DOWN = 4;

		/// <summary>
		/// These ids index the asset map's tile map and animation arrays, whose symbol name list
		/// uses the same order.
		/// </summary>
		public const int SYMBOL_WILD = 0;
		public const int SYMBOL_WILD2X = 1;
		public const int SYMBOL_WILD3X = 2;
		public const int SYMBOL_A = 3;
		public const int SYMBOL_B = 4;
		public const int SYMBOL_C = 5;
		public const int SYMBOL_D = 6;
		public const int SYMBOL_E = 7;
		public const int SYMBOL_BLANK = 8;	
		public const int SYMBOL_COUNT = 9;

		/// <summary>
		/// The reel rectangles are numbered in reverse: ReelRect3 takes slot 0 and ReelRect1 takes
		/// slot 2.
		/// </summary>
		public const int COORDS_ReelRect3 = 0;
		public const int COORDS_ReelRect2 = 1;
		public const int COORDS_ReelRect1 = 2;

		public const int COORDS_ClipToReel = 3;
		public const int COORDS_SampleSymbolSize = 4;
		public const int COORDS_COUNT = 5;
	}
}
