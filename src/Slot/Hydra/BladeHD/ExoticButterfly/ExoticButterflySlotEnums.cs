/*
 * Holds the integer ids for this game in three groups: symbols, bonus steps and coordinate rects.
 * Each group starts at 0 and counts up with no gaps. The media controller passes the COORDS ids to
 * CoordLoader.GetRect to get screen rects. Symbols run 0 to 14 with SYMBOL_COUNT 15, bonus steps
 * run 0 to 8 with no count constant, and coordinates run 0 to 82 with COORDS_COUNT 83. The groups
 * reuse the same numbers, so a value means something only within its own group.
 */
using UnityEngine;
using System.Resources;

namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.ExoticButterfly
{
	public class ExoticButterflySlotEnums
	{
/// <summary>
/// The wild is id 0, and the letter symbols A to J take ids 1 to 10.
/// </summary>
public const int SYMBOL_WILD  = 0;
public const int SYMBOL_A  = 1;
public const int SYMBOL_B  = 2;
public const int SYMBOL_C  = 3;
public const int SYMBOL_D  = 4;
public const int SYMBOL_E  = 5;
public const int SYMBOL_F  = 6;
public const int SYMBOL_G  = 7;
public const int SYMBOL_H  = 8;
public const int SYMBOL_I  = 9;
public const int SYMBOL_J  = 10;
/// <summary>
/// The bonus symbol is 11, and the three wild variants take ids 12 to 14.
/// </summary>
public const int SYMBOL_BONUS  = 11;
public const int SYMBOL_WILD_BLUE_SPECIAL  = 12;
public const int SYMBOL_WILD_BLUE_SPECIAL_PLUS_ONE  = 13;
public const int SYMBOL_WILD_ORANGE  = 14;
/// <summary>
/// SYMBOL_COUNT is one past the last symbol id, so a loop from 0 below 15 visits every symbol.
/// Adding a symbol means raising this value.
/// </summary>
public const int SYMBOL_COUNT  = 15;
/// <summary>
/// Bonus step ids 0 to 8 overlap the symbol ids, so they cannot be mixed with them. No count
/// constant closes this group.
/// </summary>
public const int BONUS_FS_INTRO  = 0;
public const int BONUS_TRANS_IN  = 1;
public const int BONUS_FREE_SPINS  = 2;
public const int BONUS_SHOW_BONUS_GAURANTEE  = 3;
public const int BONUS_BUTTERFLY_CREATION  = 4;
public const int BONUS_ONE_RESPIN  = 5;
public const int BONUS_TRANS_OUT  = 6;
public const int BONUS_FINISH_HITS  = 7;
public const int BONUS_START_WILD_ANIMATIONS  = 8;
/// <summary>
/// Coordinate ids begin here. Background (0) is the reel plate rect, and ReelFrame (1) is the
/// payglass rect.
/// </summary>
public const int COORDS_Background  = 0;
public const int COORDS_ReelFrame  = 1;
/// <summary>
/// The reels are consecutive, so reel n (counting from 1) has id n+1. For example, Reel5 is 6.
/// </summary>
public const int COORDS_Reel1  = 2;
public const int COORDS_Reel2  = 3;
public const int COORDS_Reel3  = 4;
public const int COORDS_Reel4  = 5;
public const int COORDS_Reel5  = 6;
public const int COORDS_BonusShadow  = 7;
public const int COORDS_SymbolBlack  = 8;
public const int COORDS_SymbolOutline  = 9;
public const int COORDS_SymbolShadow  = 10;
public const int COORDS_WildShadow  = 11;
public const int COORDS_Symbol_272x180  = 12;
public const int COORDS_FSBackground  = 13;
public const int COORDS_FSReelFrame  = 14;
public const int COORDS_WinstackPanel  = 15;
public const int COORDS_WinstackReelFrame  = 16;
public const int COORDS_WinStackReel1  = 17;
public const int COORDS_WinStackReel2  = 18;
public const int COORDS_WinStackReel3  = 19;
public const int COORDS_WinStackReel4  = 20;
public const int COORDS_WinStackReel5  = 21;
/// <summary>
/// The win-stack bonus rects continue right after the win-stack reels, from 22 to 26.
/// </summary>
public const int COORDS_WinStackBonus1  = 22;
public const int COORDS_WinStackBonus2  = 23;
public const int COORDS_WinStackBonus3  = 24;
public const int COORDS_WinStackBonus4  = 25;
public const int COORDS_WinStackBonus5  = 26;
/// <summary>
/// The mini-symbol suffixes count down while the ids count up, so suffix k has id 46-k. For
/// example, _05 is 41 and _19 is 27.
/// </summary>
public const int COORDS_WinstackMiniSymbol_19  = 27;
public const int COORDS_WinstackMiniSymbol_18  = 28;
public const int COORDS_WinstackMiniSymbol_17  = 29;
public const int COORDS_WinstackMiniSymbol_16  = 30;
public const int COORDS_WinstackMiniSymbol_15  = 31;
public const int COORDS_WinstackMiniSymbol_14  = 32;
public const int COORDS_WinstackMiniSymbol_13  = 33;
public const int COORDS_WinstackMiniSymbol_12  = 34;
public const int COORDS_WinstackMiniSymbol_11  = 35;
public const int COORDS_WinstackMiniSymbol_10  = 36;
public const int COORDS_WinstackMiniSymbol_09  = 37;
public const int COORDS_WinstackMiniSymbol_08  = 38;
public const int COORDS_WinstackMiniSymbol_07  = 39;
public const int COORDS_WinstackMiniSymbol_06  = 40;
public const int COORDS_WinstackMiniSymbol_05  = 41;
public const int COORDS_WinstackMiniSymbol_04  = 42;
public const int COORDS_WinstackMiniSymbol_03  = 43;
public const int COORDS_WinstackMiniSymbol_02  = 44;
public const int COORDS_WinstackMiniSymbol_01  = 45;
public const int COORDS_WinstackMiniSymbol_00  = 46;
public const int COORDS_WinstackPays_FontRect  = 47;
public const int COORDS_WinstackPays  = 48;
public const int COORDS_MiniReelText  = 49;
public const int COORDS_Line50_FontRect  = 50;
public const int COORDS_WinstackGoodluck  = 51;
public const int COORDS_ExoticButterflyLogo  = 52;
public const int COORDS_TouchtoStart  = 53;
public const int COORDS_WinstackCenterText  = 54;
public const int COORDS_FreeSpins_FontRect  = 55;
public const int COORDS_TouchAnyButton  = 56;
public const int COORDS_BonusTriggered  = 57;
public const int COORDS_FreeSpinsAwarded  = 58;
public const int COORDS_BonusGuarantee  = 59;
public const int COORDS_40LinePanel_Left  = 60;
public const int COORDS_40LinePanel_Right  = 61;
public const int COORDS_80LinePanel_Left  = 62;
public const int COORDS_80LinePanel_Right  = 63;
public const int COORDS_ReelFrame80  = 64;
public const int COORDS_HelpPageBackground  = 65;
/// <summary>
/// The help text ids also run in reverse: page 4's texts come first at 66 to 68, and page 1's
/// Text01 is the highest at 79.
/// </summary>
public const int COORDS_Help04Text03  = 66;
public const int COORDS_Help04Text02  = 67;
public const int COORDS_Help04Text01  = 68;
public const int COORDS_Help03Text02  = 69;
public const int COORDS_Help03Text01  = 70;
public const int COORDS_Help02Text04  = 71;
public const int COORDS_Help02Text03  = 72;
public const int COORDS_Help02Text02  = 73;
public const int COORDS_Help02Text01  = 74;
public const int COORDS_Help01Text05  = 75;
public const int COORDS_Help01Text04  = 76;
public const int COORDS_Help01Text03  = 77;
public const int COORDS_Help01Text02  = 78;
public const int COORDS_Help01Text01  = 79;
/// <summary>
/// All four help pages share this single logo rect.
/// </summary>
public const int COORDS_HelpLogo  = 80;
public const int COORDS_TransitionStart  = 81;
public const int COORDS_TransitionEnd  = 82;
/// <summary>
/// COORDS_COUNT is one past TransitionEnd (82), the last coordinate id, so it equals the number of
/// coordinate rects.
/// </summary>
public const int COORDS_COUNT  = 83;
	}
}
