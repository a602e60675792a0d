/*
 * Integer ids for WildShootoutHD: symbol ids that index the asset map's animation arrays, two
 * bonus ids, and indices of layout coordinates. The symbol and coordinate groups each end with a
 * count one past their last id.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.ReelBoostHD.WildShootoutHD
{
	public class WildShootoutSlotEnumsHD
	{
		// Symbol ids
		public const int SYMBOL_WILD			= 0;
		public const int SYMBOL_SHERIFF			= 1;
		public const int SYMBOL_BANDIT			= 2;
		public const int SYMBOL_CREEPYGIRL		= 3;
		public const int SYMBOL_BULLETS			= 4;
		public const int SYMBOL_CASH			= 5;
		public const int SYMBOL_HAT				= 6;
		public const int SYMBOL_SPADE			= 7;
		public const int SYMBOL_DIAMOND			= 8;
		public const int SYMBOL_CLUB			= 9;
		public const int SYMBOL_HEART			= 10;
		public const int SYMBOL_BONUS			= 11;
		public const int SYMBOL_SHERIFF_TOP		= 12;
		public const int SYMBOL_SHERIFF_BOT		= 13;
		
		/// <summary>
		/// The asset map draws 14 with the same static frame as 1, and 15 and 16 with the same maps
		/// as 12 and 13.
		/// </summary>
		public const int SYMBOL_SHERIFF_WILD		= 14;
		public const int SYMBOL_SHERIFF_TOP_WILD	= 15;
		public const int SYMBOL_SHERIFF_BOT_WILD	= 16;
		
		/// <summary>
		/// Sizes the asset map's pAnims_Main and pAnims_Free arrays, so every symbol id must stay
		/// below 17.
		/// </summary>
		public const int SYMBOL_COUNT       = 17;
		
		/// <summary>
		/// These values lie well above the symbol id range, so they cannot be mistaken for symbol
		/// ids.
		/// </summary>
		public const int BONUS_NUDGE	= 200;
		public const int BONUS_FULL_REEL_WILDS = 201;
		
		// coordinates
		public const int COORDS_Background = 0;
		public const int COORDS_HeatMeterBottom = 1;
		public const int COORDS_HeatMeterTop = 2;
		public const int COORDS_FSHeatMeterBottomcopy = 3;
		public const int COORDS_FSHeatMeterTopcopy = 4;
		/// <summary>
		/// The base-game frame constants run backward from Reel06 at 5 to Reel01 at 10, while the
		/// free-spin ones at 15 to 20 run forward. pTexture_SherrifFrameReel holds Reel01 at index
		/// 0, so Reel01 pairs with coordinate 10.
		/// </summary>
		public const int COORDS_SherrifFrameReel06 = 5;
		public const int COORDS_SherrifFrameReel05 = 6;
		public const int COORDS_SherrifFrameReel04 = 7;
		public const int COORDS_SherrifFrameReel03 = 8;
		public const int COORDS_SherrifFrameReel02 = 9;
		public const int COORDS_SherrifFrameReel01 = 10;
		public const int COORDS_FSBackground = 11;
		public const int COORDS_FSReelFrame = 12;
		public const int COORDS_FSHeatMeterBottom = 13;
		public const int COORDS_FSHeatMeterTop = 14;
		public const int COORDS_FSSherrifFrameReel01 = 15;
		public const int COORDS_FSSherrifFrameReel02 = 16;
		public const int COORDS_FSSherrifFrameReel03 = 17;
		public const int COORDS_FSSherrifFrameReel04 = 18;
		public const int COORDS_FSSherrifFrameReel05 = 19;
		public const int COORDS_FSSherrifFrameReel06 = 20;
		public const int COORDS_HelpBackground = 21;
		public const int COORDS_TORVOVANLogo = 22;
		public const int COORDS_HelpFSPaylines02 = 23;
		public const int COORDS_HelpFSPaylines01 = 24;
		public const int COORDS_HelpBasePaylines02 = 25;
		public const int COORDS_HelpBasePaylines01 = 26;
		public const int COORDS_WinRules = 27;
		public const int COORDS_WinLines = 28;
		public const int COORDS_Help04Text03 = 29;
		public const int COORDS_Help04Text02 = 30;
		public const int COORDS_Help04Text01 = 31;
		public const int COORDS_Help03Text02 = 32;
		public const int COORDS_Help03Text01 = 33;
		public const int COORDS_Help02Text02 = 34;
		public const int COORDS_Help02Text01 = 35;
		public const int COORDS_Help01Text03 = 36;
		public const int COORDS_Help01Text02 = 37;
		public const int COORDS_Help01Text01 = 38;
		public const int COORDS_HelpPageShootOutLogo = 39;
		
		/// <summary>
		/// One past the last index, 39.
		/// </summary>
		public const int COORDS_COUNT = 40;
	}
}
