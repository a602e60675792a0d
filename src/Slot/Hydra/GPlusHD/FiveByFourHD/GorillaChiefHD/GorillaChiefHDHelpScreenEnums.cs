/*
 * Integer indexes for help-screen pieces; the asset map uses them to place each help texture in
 * pTextures_HelpPieces. Values 0 to 31 match the COORDS_ constants in GorillaChiefHDSlotEnums name
 * for name, so a change in one class has to be repeated in the other to keep them agreeing.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD.GorillaChiefHD
{
	public class GorillaChiefHDHelpScreenEnums
	{	
		// Share same Coords as Base game
		public const int    COORDS_ReelPlate             			= 0;         
		public const int    COORDS_HelpPage             			= 1;         
		public const int    COORDS_Background             			= 2;         
		public const int    COORDS_ContinuedOnNextPage             	= 3;         
		public const int    COORDS_HighestWinnerPaidText             = 4;         
		public const int    COORDS_LinePays             			= 5;         
		public const int    COORDS_WinLinesText             		= 6;         
		public const int    COORDS_WinLinesParagraph1             	= 7;         
		public const int    COORDS_WinLinesParagraph2             	= 8;         
		public const int    COORDS_WinLines             			= 9;         
		public const int    COORDS_PoweredBy             			= 10;         
		public const int    COORDS_GorillaChiefBonus             	= 11;         	
		// Additional TextureNames
		public const int    COORDS_Pg4Line1             			= 12;         
		public const int    COORDS_Pg4Line2             			= 13;         
		public const int    COORDS_Pg4Line3            	 			= 14;        
		public const int    COORDS_Pg4Line4             			= 15;       
		public const int    COORDS_Pg4Line5             			= 16;      
		public const int    COORDS_Pg4Line6            	 			= 17;        
		public const int    COORDS_Pg4WinningCombText             	= 18;         
		public const int    COORDS_Pg3HighestWinnerPaidText			= 19;         
		public const int    COORDS_Continued             			= 20;         
		public const int    COORDS_Pg3WildText            			= 21;   
		public const int    COORDS_Pg3Zebra            				= 22;       
		public const int    COORDS_Pg3Iguana             			= 23;       
		public const int    COORDS_Pg3Butterfly            			= 24;        
		public const int    COORDS_Pg2WildText             			= 25;         
		public const int    COORDS_Pg2Wild             				= 26;         
		public const int    COORDS_Pg2Gorilla             			= 27;         
		public const int    COORDS_Pg2Chimp             			= 28;
		public const int    COORDS_Pg2Cheetah             			= 29;         			          
		public const int    COORDS_Pg1Wild                 		    = 30;
		public const int    COORDS_Pg1Reveal                 		= 31;
		/// <summary>
		/// One past the last index. It equals the 32-slot size of pTextures_HelpPieces, but that
		/// array is sized with a literal rather than this constant, so both must change together.
		/// </summary>
		public const int    COORDS_COUNT             				= 32;         

	}
}
