/*
 * Holds fixed integer indices that the branded asset map uses to pick composition layers and
 * coordinate rects.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlusDeluxe
{
	public class HydraGPlusDeluxeBrandedSlotEnums 
	{
		/// <summary>
		/// Per-composition layer indices. The Attach entries name the layers that get replaced by
		/// sprites at runtime, and each COUNT equals the number of layers listed before it.
		/// </summary>
		public  const int LAYERS_FreeSpins_StartButton_StartButtonBottom = 0;
		public  const int LAYERS_FreeSpins_StartButton_StartButtonRight = 1;
		public  const int LAYERS_FreeSpins_StartButton_StartButtonLeft = 2;
		public  const int LAYERS_FreeSpins_StartButton_StartButtonTop = 3;
		public  const int LAYERS_FreeSpins_StartButton_StartButtonCore_01 = 4;
		public  const int LAYERS_FreeSpins_StartButton_StartButtonCore_02 = 5;
		public  const int LAYERS_FreeSpins_StartButton_Attach_StartButtonOnlickOverlay = 6;
		public  const int LAYERS_FreeSpins_StartButton_COUNT = 7;
		public  const int LAYERS_FreeSpins_TallyScreen_TallyScreenCore = 0;
		public  const int LAYERS_FreeSpins_TallyScreen_TallyScreenLeft = 1;
		public  const int LAYERS_FreeSpins_TallyScreen_TallyScreenBottom = 2;
		public  const int LAYERS_FreeSpins_TallyScreen_TallyScreenRight = 3;
		public  const int LAYERS_FreeSpins_TallyScreen_Attach_TallyFontRect = 4;
		public  const int LAYERS_FreeSpins_TallyScreen_COUNT = 5;

		
		/// <summary>
		/// Indices into the rects loaded by pCoords; COORDS_COUNT is 5, one more than the highest
		/// index.
		/// </summary>
		public const int COORDS_FSAwardedFontRect = 0;
		public const int COORDS_MoreSpinsAwarded = 1;
		public const int COORDS_MoreSpinsAwardedFontRect = 2;
		public const int COORDS_TallyFontRect = 3;
		public const int COORDS_FreeSpinsAwardedText = 4;
		public const int COORDS_COUNT = 5;
	}
}
