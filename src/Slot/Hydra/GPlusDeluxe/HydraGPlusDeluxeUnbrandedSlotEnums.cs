/*
 * Integer indices shared with the deluxe unbranded asset map. The LAYERS values name layers of the
 * start button composition, and index 8 is where the click overlay sprite is attached. The COORDS
 * values select rectangles from the coordinate file for the award texts and counts.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlusDeluxe
{
	public class HydraGPlusDeluxeUnbrandedSlotEnums
	{
		public const int LAYERS_FreeSpins_StartButton_StartButtonTop					= 0;
		public const int LAYERS_FreeSpins_StartButton_StartButtonBottom					= 1;
		public const int LAYERS_FreeSpins_StartButton_StartButtonCore_02				= 2;
		public const int LAYERS_FreeSpins_StartButton_StartButtonRight_02 				= 3;
		public const int LAYERS_FreeSpins_StartButton_StartButtonLeft_02 				= 4;
		public const int LAYERS_FreeSpins_StartButton_StartButtonCore_01 				= 5;
		public const int LAYERS_FreeSpins_StartButton_StartButtonRight_01 				= 6;
		public const int LAYERS_FreeSpins_StartButton_StartButtonLeft_01 				= 7;
		public const int LAYERS_FreeSpins_StartButton_Attach_StartButtonOnclickOverlay 	= 8;
		/// <summary>
		/// Each COUNT constant equals the number of indices before it.
		/// </summary>
		public const int LAYERS_FreeSpins_StartButton_COUNT 							= 9;

		public const int COORDS_MoreSpinsAwarded	= 0;
		public const int COORDS_MoreSpinsAwardedFontRect	= 1;

		public const int COORDS_FreeSpinsAwardedText	= 2;
		public const int COORDS_FSAwardedFontRect		= 3;

		public const int COORDS_COUNT	= 4;
	}
}
