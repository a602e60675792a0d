/*
 * Holds integer constants shared by this game: symbol IDs, sub-state numbers for two free spin
 * sequences, layer index constants named after compositions, and indices into the coordinate data.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.ActionBank.ActionBankBlackGoldOnTheDouble
{
	public class ActionBankBlackGoldOnTheDoubleSlotEnums
	{
        /// <summary>
        /// Symbol IDs run from 0 to 13 with no gaps, and SYMBOL_COUNT is one past the last, so it
        /// can size per-symbol arrays.
        /// </summary>
        public const int SYMBOL_WILD = 0;
        public const int SYMBOL_SEVEN = 1;
        public const int SYMBOL_DOLLAR = 2;
        public const int SYMBOL_BAR_3 = 3;
        public const int SYMBOL_BAR_2 = 4;
        public const int SYMBOL_BAR_1 = 5;
        public const int SYMBOL_BELL = 6;
        public const int SYMBOL_CHERRY = 7;
        public const int SYMBOL_BONUS_FREE_GAMES = 8;
        public const int SYMBOL_BONUS_ACTION_BANK = 9;
        public const int SYMBOL_ON_THE_DOUBLE = 10;
        public const int SYMBOL_HOT_ZONE_WILD = 11;
        public const int SYMBOL_MINI_GAME_ACTION_BANK = 12;
        public const int SYMBOL_MINI_GAME_BLANK = 13;
        public const int SYMBOL_COUNT = 14;

        /// <summary>
        /// The first sub-state group uses 0 to 5 and the tally group below reuses 0 to 3, so a
        /// value has meaning only when it is known which group it belongs to.
        /// </summary>
        public const int SUBSTATE_FS_BELL_DONE = 0;
        public const int SUBSTATE_FS_15_Games_DONE = 1;
        public const int SUBSTATE_FS_TRANSITION_PEAK = 2;
        public const int SUBSTATE_FS_PRESS_TO_START = 3;
        public const int SUBSTATE_FS_PRESS_TO_START_WAIT = 4;
        public const int SUBSTATE_FS_TRANSITION_DONE = 5;
        public const int SUBSTATE_FS_TALLY_BANGUP_START = 0;
        public const int SUBSTATE_FS_TALLY_BANGUP_DONE = 1;
        public const int SUBSTATE_FS_TALLY_TRANSITION_PEAK = 2;
        public const int SUBSTATE_FS_TALLY_TRANSITION_DONE = 3;
        
        //LAYER INDEX CONSTANTS	
        public const int LAYERS_CEL_FS_GameTally__ATTACH_01 = 1;
        public const int LAYERS_SYM_A_ATTACH_SYM_A_efx = 2;
        public const int LAYERS_SYM_B_ATTACH_SYM_B_efx = 6;
        public const int LAYERS_SYM_C_ATTACH_SYM_C_efx = 4;
        public const int LAYERS_SYM_D_ATTACH_SYM_D_efx = 4;
        public const int LAYERS_SYM_E_ATTACH_SYM_E_efx = 4;
        public const int LAYERS_SYM_F_ATTACH_SYM_F_efx = 15;
        public const int LAYERS_SYM_Double_Hit__ATTACH_00 = 13;
        public const int LAYERS_SYM_Double_Trigger__ATTACH_00 = 21;
        public const int LAYERS_SYM_Scatter_Hit__ATTACH_00 = 15;
        public const int LAYERS_SYM_Scatter_Trigger__ATTACH_00 = 17;
        public const int LAYERS_SYM_Wild_ATTACH_Wild_efx = 6;	
        public const int LAYERS_CEL_5OAK__ATTACH_01 = 1;
        public const int LAYERS_CEL_5OAK__ATTACH_02 = 7;
        public const int LAYERS_CEL_BigWin__ATTACH_01 = 1;
        public const int LAYERS_CEL_BigWin__ATTACH_02 = 10;
        public const int LAYERS_CEL_Bonus_Doubled__ATTACH_00 = 5;
        public const int LAYERS_CEL_PressToStart__ATTACH_00 = 1;
	
        //COORDS CONSTANTS
        public const int COORDS_GameWindow = 0;
        public const int COORDS_ReelFrame = 1;
        public const int COORDS_Helpscreens = 2;
        public const int COORDS_Reel1 = 3;
        public const int COORDS_Reel2 = 4;
        public const int COORDS_Reel3 = 5;
        public const int COORDS_Reel3_AB = 6;
        public const int COORDS_Reel3_AB_ClipRect = 7;
        public const int COORDS_Reel4 = 8;
        public const int COORDS_Reel5 = 9;
        public const int COORDS_Reel1_ClipRec = 10;
        public const int COORDS_Reel2_ClipRec = 11;
        public const int COORDS_Reel3_ClipRec = 12;
        public const int COORDS_Reel4_ClipRec = 13;
        public const int COORDS_Reel5_ClipRec = 14;
        public const int COORDS_Symbol = 15;
        public const int COORDS_FS_FinalTally = 16;
        public const int COORDS_COUNT = 17;
    }
}
