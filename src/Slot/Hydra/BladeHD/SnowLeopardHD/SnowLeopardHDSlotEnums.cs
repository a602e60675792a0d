/*
 * Holds the integer ids the game shares: reel-set ids, the 6-reel by 4-row grid, symbol ids 0 to
 * 12 with their count, composition indices, two transition substate groups and coordinate ids. The
 * asset map sizes its symbol and composition arrays with SYMBOL_COUNT and AECOMP_COUNT and places
 * Winstack sprites by COORDS_* ids, so the values and orders here must agree with the name lists
 * there. Each coordinate id is one more than the one before it, so adding or removing an id shifts
 * every id after it.
 */
using UnityEngine;


namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.SnowLeopardHD
{
public class SnowLeopardHDSlotEnums {
	
	//Number of Reel Sets
	public const int		REEL_SET_MAIN				= 0;
	public const int		REEL_SET_FREE				= 1;
	/// <summary>
	/// One past the last reel set id.
	/// </summary>
	public const int		REEL_SET_COUNT				= 2;
	
	/// <summary>
	/// GetWinstackCells uses NUM_ROWS for each reel's cell count.
	/// </summary>
	public const int		NUM_REELS					= 6;
	public const int		NUM_ROWS					= 4;
	
	public const float 		STANDARD_FRAMERATE			= 30.0f;
	
	/// <summary>
	/// Symbol ids double as array indices in the asset map; A has two ids, one for its top half and
	/// one for its bottom half.
	/// </summary>
	public const int		SYMBOL_WILD					= 0;
	public const int		SYMBOL_A_TOP				= 1;
	public const int		SYMBOL_A_BOT				= 2;
	public const int		SYMBOL_B					= 3;
	public const int		SYMBOL_C					= 4;
	public const int		SYMBOL_D					= 5;
	public const int		SYMBOL_E					= 6;
	public const int		SYMBOL_F					= 7;
	public const int		SYMBOL_G					= 8;
	public const int		SYMBOL_H					= 9;
	public const int		SYMBOL_I					= 10;
	public const int		SYMBOL_J					= 11;
	public const int		SYMBOL_BONUS				= 12;
	/// <summary>
	/// One past SYMBOL_BONUS; it sizes the mini-symbol texture and symbol tile map arrays, each
	/// filled from a 13-name list.
	/// </summary>
	public const int		SYMBOL_COUNT				= 13;
	
	/// <summary>
	/// These ids index aeCompAnimations and must follow the order of the name list in
	/// AddAECompsToConfig.
	/// </summary>
	public const int		AECOMP_SYM_BONUS 				= 0;
	public const int		AECOMP_SYM_WILD_BOT				= 1;
	public const int		AECOMP_SYM_WILD_TOP				= 2;
	public const int		AECOMP_BONUS_LEOPARD_ANIM		= 3;
	public const int		AECOMP_Background				= 4;
	public const int		AECOMP_BONUS_HIT_ANIM			= 5;
	public const int		AECOMP_BONUS_LEOPARD_3ReelPlate	= 6;
	public const int		AECOMP_BONUS_LEOPARD_4ReelPlate	= 7;
	public const int		AECOMP_BONUS_LEOPARD_5ReelPlate	= 8;
	public const int		AECOMP_BONUS_LEOPARD_6ReelPlate	= 9;
	/// <summary>
	/// Sizes aeCompAnimations and bounds the loop in SetupAEComps.
	/// </summary>
	public const int 		AECOMP_COUNT 					= 10;

	/// <summary>
	/// Transition-in substates are numbered 0 to 3, and the transition-out ids below reuse 0 and 1,
	/// so a value has meaning only within its own group.
	/// </summary>
	public const int		SUBSTATE_TRANSIN_COUNTUP			= 0;
	public const int		SUBSTATE_TRANSIN_WAITING			= 1;
	public const int		SUBSTATE_TRANSIN_FLASH				= 2;
	public const int		SUBSTATE_TRANSIN_FINISH				= 3;

	public const int		SUBSTATE_TRANSOUT_FLASH				= 0;
	public const int		SUBSTATE_TRANSOUT_FINISH			= 1;
	
	public const int		BONUS_LEOPARD_ANIM					= 98;
	
	public const int		BONUS_CYCLE_SCATTER_PAY				= 99;
	
	/// <summary>
	/// Worked values: BackgroundRect is 0, ReelRect_05 to ReelRect_00 are 1 to 6 (reels listed last
	/// to first), SYM_Rect is 7, the 6- to 3-stack rects are 8 to 11, the Retrigger font is 12, and
	/// the mini-symbol rects are 13 to 18.
	/// </summary>
	public const int															   COORDS_BackgroundRect		= 0;
	public const int		COORDS_ReelRect_05					= 						COORDS_BackgroundRect+1;
	public const int		COORDS_ReelRect_04					= 						COORDS_ReelRect_05+1;
	public const int		COORDS_ReelRect_03					= 						COORDS_ReelRect_04+1;
	public const int		COORDS_ReelRect_02					= 						COORDS_ReelRect_03+1;
	public const int		COORDS_ReelRect_01					= 						COORDS_ReelRect_02+1;
	public const int		COORDS_ReelRect_00					= 						COORDS_ReelRect_01+1;
	
	public const int		COORDS_SYM_Rect						= 						COORDS_ReelRect_00+1;
	
	public const int		COORDS_6StackRect						= 						COORDS_SYM_Rect+1;
	public const int		COORDS_5StackRect						= 						COORDS_6StackRect+1;
	public const int		COORDS_4StackRect						= 						COORDS_5StackRect+1;
	public const int		COORDS_3StackRect						= 						COORDS_4StackRect+1;

	public const int		COORDS_Retrigger_FontRect			=						COORDS_3StackRect+1;
	
	public const int		COORDS_WinStack_MiniSymbolRect00	=						COORDS_Retrigger_FontRect+1;
	public const int		COORDS_WinStack_MiniSymbolRect01	=						COORDS_WinStack_MiniSymbolRect00+1;
	public const int		COORDS_WinStack_MiniSymbolRect02	=						COORDS_WinStack_MiniSymbolRect01+1;
	public const int		COORDS_WinStack_MiniSymbolRect03	=						COORDS_WinStack_MiniSymbolRect02+1;
	public const int		COORDS_WinStack_MiniSymbolRect04	=						COORDS_WinStack_MiniSymbolRect03+1;
	public const int		COORDS_WinStack_MiniSymbolRect05	=						COORDS_WinStack_MiniSymbolRect04+1;
	
	/// <summary>
	/// The Winstack text graphics take 19 to 23, the FreeSpins and Pays font rects 24 and 25, PAYS
	/// 26, BonusG 27 and the box texture 28.
	/// </summary>
	public const int		COORDS_WinStack_Logo				=						COORDS_WinStack_MiniSymbolRect05+1;
	public const int		COORDS_WinStack_FS_awarded			=						COORDS_WinStack_Logo+1;
	public const int		COORDS_WinStack_touch_to_start		=						COORDS_WinStack_FS_awarded+1;
	public const int		COORDS_WinStack_bonustriggered		=						COORDS_WinStack_touch_to_start+1;
	public const int		COORDS_WinStack_WildExcept			=						COORDS_WinStack_bonustriggered+1;

	public const int		COORDS_Winstack_FreeSpins_FontRect	=						COORDS_WinStack_WildExcept+1;
	public const int		COORDS_Winstack_Pays_FontRect		=						COORDS_Winstack_FreeSpins_FontRect+1;
	public const int		COORDS_WinStack_PAYS				=						COORDS_Winstack_Pays_FontRect+1;
	public const int		COORDS_Winstack_BonusG				=						COORDS_WinStack_PAYS+1;
	public const int		COORDS_WinStack_BoxTextureRect		=						COORDS_Winstack_BonusG+1;
	
	/// <summary>
	/// Twenty-four cell ids, 29 to 52, four per reel in row order; GetWinstackCells reaches reel r,
	/// row k at 29 + 4r + k.
	/// </summary>
	public const int		COORDS_WinStack_Reel1_Sym1			=						COORDS_WinStack_BoxTextureRect+1;
	public const int		COORDS_WinStack_Reel1_Sym2			=						COORDS_WinStack_Reel1_Sym1+1;
	public const int		COORDS_WinStack_Reel1_Sym3			=						COORDS_WinStack_Reel1_Sym2+1;
	public const int		COORDS_WinStack_Reel1_Sym4			=						COORDS_WinStack_Reel1_Sym3+1;
	public const int		COORDS_WinStack_Reel2_Sym1			=						COORDS_WinStack_Reel1_Sym4+1;
	public const int		COORDS_WinStack_Reel2_Sym2			=						COORDS_WinStack_Reel2_Sym1+1;
	public const int		COORDS_WinStack_Reel2_Sym3			=						COORDS_WinStack_Reel2_Sym2+1;
	public const int		COORDS_WinStack_Reel2_Sym4			=						COORDS_WinStack_Reel2_Sym3+1;
	public const int		COORDS_WinStack_Reel3_Sym1			=						COORDS_WinStack_Reel2_Sym4+1;
	public const int		COORDS_WinStack_Reel3_Sym2			=						COORDS_WinStack_Reel3_Sym1+1;
	public const int		COORDS_WinStack_Reel3_Sym3			=						COORDS_WinStack_Reel3_Sym2+1;
	public const int		COORDS_WinStack_Reel3_Sym4			=						COORDS_WinStack_Reel3_Sym3+1;
	public const int		COORDS_WinStack_Reel4_Sym1			=						COORDS_WinStack_Reel3_Sym4+1;
	public const int		COORDS_WinStack_Reel4_Sym2			=						COORDS_WinStack_Reel4_Sym1+1;
	public const int		COORDS_WinStack_Reel4_Sym3			=						COORDS_WinStack_Reel4_Sym2+1;
	public const int		COORDS_WinStack_Reel4_Sym4			=						COORDS_WinStack_Reel4_Sym3+1;
	public const int		COORDS_WinStack_Reel5_Sym1			=						COORDS_WinStack_Reel4_Sym4+1;
	public const int		COORDS_WinStack_Reel5_Sym2			=						COORDS_WinStack_Reel5_Sym1+1;
	public const int		COORDS_WinStack_Reel5_Sym3			=						COORDS_WinStack_Reel5_Sym2+1;
	public const int		COORDS_WinStack_Reel5_Sym4			=						COORDS_WinStack_Reel5_Sym3+1;
	public const int		COORDS_WinStack_Reel6_Sym1			=						COORDS_WinStack_Reel5_Sym4+1;
	public const int		COORDS_WinStack_Reel6_Sym2			=						COORDS_WinStack_Reel6_Sym1+1;
	public const int		COORDS_WinStack_Reel6_Sym3			=						COORDS_WinStack_Reel6_Sym2+1;
	public const int		COORDS_WinStack_Reel6_Sym4			=						COORDS_WinStack_Reel6_Sym3+1;

	/// <summary>
	/// Line is 53, line font 54, scatter pay 55, bonus 56 and good luck 57, which puts COORDS_COUNT
	/// at 58.
	/// </summary>
	public const int		COORDS_WinStack_Line				=						COORDS_WinStack_Reel6_Sym4+1;
	public const int		COORDS_WinStack_Line_FontRect		=						COORDS_WinStack_Line+1;
	public const int		COORDS_WinStack_Scatterpay			=						COORDS_WinStack_Line_FontRect+1;
	public const int		COORDS_WinStack_Bonus				=						COORDS_WinStack_Scatterpay+1;
	public const int		COORDS_WinStack_GoodLuck			=						COORDS_WinStack_Bonus+1;
	public const int		COORDS_COUNT						=						COORDS_WinStack_GoodLuck+1; //Count of declared constants used to iterate

//Particle Layers
	public const int		LAYERS_PLT_XReel_ParticleAnim_Attach1	= 0; //3, 4, 5, or 6 corner particle frames
	public const int		LAYERS_PLT_XReel_ParticleAnim_Attach2	= 1; //3, 4, 5, or 6 corner particle frames
}
}
