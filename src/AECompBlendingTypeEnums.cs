/*
 * Defines integer codes for layer blending modes as public constants on a class with no other
 * members, so callers pass and compare plain ints rather than an enum type. The codes form two
 * groups: the first spans 4412 through 4449, and the second holds only 5212 and 5220.
 */
using UnityEngine;

namespace RENNOTIA.Foundation
{
	public class AECompBlendingTypeEnums {
	
		// Trapcode Particular Blending Modes
		public const int AE_BLENDING_TYPE_LUMINESCENT_PREMUL = 4445;
		public const int AE_BLENDING_TYPE_ALPHA_ADD = 4444;
		public const int AE_BLENDING_TYPE_SILHOUETTE_LUMA = 4443;
		public const int AE_BLENDING_TYPE_SILHOUETTE_ALPHA = 4442;
		public const int AE_BLENDING_TYPE_STENCIL_LUMA = 4441;
		public const int AE_BLENDING_TYPE_STENCIL_ALPHA = 4440;
		public const int AE_BLENDING_TYPE_LUMINOSITY = 4439;
		public const int AE_BLENDING_TYPE_COLOR = 4438;
		public const int AE_BLENDING_TYPE_SATURATION = 4437;
		public const int AE_BLENDING_TYPE_HUE = 4436;
		/// <summary>
		/// DIVIDE, SUBTRACT, LIGHTER_COLOR and DARKER_COLOR use 4446 to 4449, above the run that
		/// ends at 4445, so declaration order does not follow numeric order. Check any new code
		/// against the whole list, because the compiler does not reject two constants that share a
		/// value.
		/// </summary>
		public const int AE_BLENDING_TYPE_DIVIDE = 4449;
		public const int AE_BLENDING_TYPE_SUBTRACT = 4448;
		public const int AE_BLENDING_TYPE_EXCLUSION = 4435;
		public const int AE_BLENDING_TYPE_CLASSIC_DIFFERENCE = 4434;
		public const int AE_BLENDING_TYPE_DIFFERENCE = 4433;
		public const int AE_BLENDING_TYPE_HARD_MIX = 4432;
		public const int AE_BLENDING_TYPE_PIN_LIGHT = 4431;
		public const int AE_BLENDING_TYPE_VIVID_LIGHT = 4430;
		public const int AE_BLENDING_TYPE_LINEAR_LIGHT = 4429;
		public const int AE_BLENDING_TYPE_HARD_LIGHT = 4428;
		public const int AE_BLENDING_TYPE_SOFT_LIGHT = 4427;
		public const int AE_BLENDING_TYPE_OVERLAY = 4426;
		public const int AE_BLENDING_TYPE_LIGHTER_COLOR = 4446;
		public const int AE_BLENDING_TYPE_LINEAR_DODGE = 4423;
		public const int AE_BLENDING_TYPE_CLASSIC_COLOR_DODGE = 4425;
		public const int AE_BLENDING_TYPE_COLOR_DODGE = 4424;
		public const int AE_BLENDING_TYPE_SCREEN = 4422;
		public const int AE_BLENDING_TYPE_LIGHTEN = 4421;
		public const int AE_BLENDING_TYPE_ADD = 4420;
		public const int AE_BLENDING_TYPE_DARKER_COLOR = 4447;
		public const int AE_BLENDING_TYPE_LINEAR_BURN = 4417;
		public const int AE_BLENDING_TYPE_CLASSIC_COLOR_BURN = 4419;
		public const int AE_BLENDING_TYPE_COLOR_BURN = 4418;
		public const int AE_BLENDING_TYPE_MULTIPLY = 4416;
		public const int AE_BLENDING_TYPE_DARKEN = 4415;
		public const int AE_BLENDING_TYPE_DANCING_DISSOLVE = 4414;
		public const int AE_BLENDING_TYPE_DISSOLVE = 4413;
		public const int AE_BLENDING_TYPE_NORMAL = 4412;
		// Trapcode Crossclear Blending Modes
		public const int AE_BLENDING_TYPE_ADD_CC = 5220;
		public const int AE_BLENDING_TYPE_NORMAL_CC = 5212;
	}
	
}
