/*
 * Shared integer ids for the game: reel-set indices, grid size, symbol ids in a base block and a
 * matching web block, help-screen counts, bonus states and substates, and indices into a table of
 * screen coordinates. All of them are compile-time constants, so callers can use them as array
 * indices or switch labels. What ties them together is the numbering order within each block.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.CatsHatsBats
{
    public class CatsHatsBatsHDSlotEnums
    {
        /// <summary>
        /// Reel-set ids run from 0 to 2 with no gaps. The math model gives web symbols only on set
        /// 0, and only on its first two reels.
        /// </summary>
        public const int REEL_SET_MAIN = 0;
        public const int REEL_SET_FREE = 1;
        public const int REEL_SET_BAT = 2;
        /// <summary>
        /// One past the highest reel-set id, so it can size per-set arrays. A new set needs its id
        /// added here and this count raised.
        /// </summary>
        public const int REEL_SET_COUNT = 3;

        /// <summary>
        /// A 5 by 3 window gives 15 visible positions. The bat splat lookup in the math model
        /// expects row numbers 1 to 3.
        /// </summary>
        public const int NUM_REELS = 5;
        public const int NUM_ROWS = 3;
        
        // 11 total symbols (returns how many symbols we have, 0-10)
        public const int SYMBOL_WILD        = 0;
        public const int SYMBOL_A           = 1;
        public const int SYMBOL_B           = 2;
        public const int SYMBOL_C           = 3;
        public const int SYMBOL_D           = 4;
        public const int SYMBOL_E           = 5;
        public const int SYMBOL_F           = 6;
        public const int SYMBOL_G           = 7;
        public const int SYMBOL_H           = 8;
        public const int SYMBOL_I           = 9;
        public const int SYMBOL_BONUS       = 10;
        /// <summary>
        /// Equals the number of base symbols and is also the offset from each base symbol to its
        /// web form, since the web block starts at 11.
        /// </summary>
        public const int SYMBOL_COUNT_BASE  = 11;
        
        /// <summary>
        /// Each web id is its base id plus SYMBOL_COUNT_BASE, so both blocks must keep the same
        /// order: SYMBOL_C is 3, and 3 + 11 gives SYMBOL_C_WEB at 14. The math model builds web ids
        /// by exactly that addition.
        /// </summary>
        public const int SYMBOL_WILD_WEB    = 11;
        public const int SYMBOL_A_WEB       = 12;
        public const int SYMBOL_B_WEB       = 13;
        public const int SYMBOL_C_WEB       = 14;
        public const int SYMBOL_D_WEB       = 15;
        public const int SYMBOL_E_WEB       = 16;
        public const int SYMBOL_F_WEB       = 17;
        public const int SYMBOL_G_WEB       = 18;
        public const int SYMBOL_H_WEB       = 19;
        public const int SYMBOL_I_WEB       = 20;
        public const int SYMBOL_BONUS_WEB   = 21;
        /// <summary>
        /// Total ids across both blocks, 2 × 11 = 22, which can size per-symbol tables.
        /// </summary>
        public const int SYMBOL_COUNT_WEB   = 22;

        /// <summary>
        /// These counts match the numbered help coordinates below: 11 HelpSymbol entries, 12
        /// HelpText entries and 5 HelpPay entries.
        /// </summary>
        public const int HELP_SYMBOL_COUNT  = 11;
        public const int HELP_TEXT_COUNT    = 12;
        public const int HELP_PAYS_COUNT    = 5; 
        public const int HELP_PAGES_COUNT   = 6;

        /// <summary>
        /// Main bonus states, numbered 0 to 9.
        /// </summary>
        public const int BONUS_FREE_SPINS_INTRO                 = 0;
        public const int BONUS_FREE_SPINS                       = 1;
        public const int BONUS_RETRIGGER                        = 2;
        public const int BOUNS_FREE_SPINS_OUTRO                 = 3;
        public const int BONUS_FREE_SPINS_LIMBO                 = 4;
        public const int BONUS_WAITING_FOR_PLAYER_TO_CLICK      = 5;
        public const int BONUS_FREE_SPINS_AFTER_CLICK           = 6;
        public const int BONUS_SCATTERPAY                       = 7;
        public const int BONUS_BAT_SPLAT_INTRO                  = 8;
        public const int BOUNS_BAT_SPLAT                        = 9; 
        
        
        //momentum bonus/modifier substates        
        public const int BONUS_SUBSTATE_SPIN                    = 10;
        /// <summary>
        /// Substates continue the numbering from 10 instead of restarting at 0, so a state and a
        /// substate never share a value and one int can hold either.
        /// </summary>
        public const int BONUS_SUBSTATE_RESPIN                  = 11;
        public const int BONUS_SUBSTATE_LAST_RESPIN             = 12;
        public const int BONUS_SUBSTATE_SWITCHREELFRAMES        = 13;
        public const int BONUS_SUBSTATE_HOUSE_ANIM              = 14;
        public const int BONUS_SUBSTATE_BONUS_SPIN              = 15;
        public const int BONUS_SUBSTATE_BATCOUNTER              = 16;
        public const int BONUS_SUBSTATE_TALLYSCREEN             = 17;
        public const int BONUS_SUBSTATE_WAITING_FOR_ANIM        = 18;
        public const int BONUS_SUBSTATE_END                     = 19;
        public const int BONUS_SUBSTATE_LIMBO                   = 20;
       	
        
        /// <summary>
        /// Indices into the layout coordinate table, from 0 to 53. New entries go at the end and
        /// raise COORDS_COUNT.
        /// </summary>
        public const int COORDS_ReelPlate                   = 0;
        public const int COORDS_FGReelPlate                 = 1;
        public const int COORDS_ReelFrame                   = 2;
        /// <summary>
        /// Reel slots are contiguous, so COORDS_Reel1 + r reaches reel r for r from 0 to NUM_REELS
        /// - 1; for example, 3 + 4 = 7 for the last reel.
        /// </summary>
        public const int COORDS_Reel1                       = 3;
        public const int COORDS_Reel2                       = 4;
        public const int COORDS_Reel3                       = 5;
        public const int COORDS_Reel4                       = 6;
        public const int COORDS_Reel5                       = 7;
        public const int COORDS_SymbolSize                  = 8;        
        public const int COORDS_MajorMeter                  = 9;
        public const int COORDS_MiniMeter                   = 10;
        public const int COORDS_FGInfo                      = 11;
        public const int COORDS_JackpotFont_01              = 12;
        public const int COORDS_JackpotFont_02              = 13;
        public const int COORDS_BatSplatFont                = 14;
        public const int COORDS_TallyScreen                 = 15;
        public const int COORDS_CreditText                  = 16;
        public const int COORDS_TallyFont                   = 17;
        public const int COORDS_GameRules                   = 18;
        /// <summary>
        /// Help text slots are split: 1 to 5 are 19 to 23, 6 to 11 are 37 to 42, and 12 is 45. So
        /// COORDS_HelpText1 + 5 gives 24, the pay table, not HelpText6.
        /// </summary>
        public const int COORDS_HelpText1                   = 19;
        public const int COORDS_HelpText2                   = 20;
        public const int COORDS_HelpText3                   = 21;
        public const int COORDS_HelpText4                   = 22;
        public const int COORDS_HelpText5                   = 23;
        public const int COORDS_PayTable 				    = 24;
        /// <summary>
        /// Contiguous from 25 to 35, so COORDS_HelpSymbol1 + i covers i from 0 to HELP_SYMBOL_COUNT
        /// - 1.
        /// </summary>
        public const int COORDS_HelpSymbol1 				= 25;
        public const int COORDS_HelpSymbol2 				= 26;
        public const int COORDS_HelpSymbol3 				= 27;
        public const int COORDS_HelpSymbol4 				= 28;
        public const int COORDS_HelpSymbol5 				= 29;
        public const int COORDS_HelpSymbol6 			 	= 30;
        public const int COORDS_HelpSymbol7 				= 31;
        public const int COORDS_HelpSymbol8 				= 32;
        public const int COORDS_HelpSymbol9 				= 33;
        public const int COORDS_HelpSymbol10				= 34;
        public const int COORDS_HelpSymbol11				= 35;
        public const int COORDS_FreeGames					= 36;
        public const int COORDS_HelpText6                   = 37;
        public const int COORDS_HelpText7                   = 38;
        public const int COORDS_HelpText8                   = 39;
        public const int COORDS_HelpText9                   = 40;
        public const int COORDS_HelpText10                  = 41;
        public const int COORDS_HelpText11                  = 42;
        public const int COORDS_BatFlapFeature              = 43;
        public const int COORDS_BatSplatFeature             = 44;
        public const int COORDS_HelpText12                  = 45;
        public const int COORDS_BatSplatFeaturePayTable     = 46;
        public const int COORDS_PayLineTitle                = 47;
        /// <summary>
        /// Contiguous from 48 to 52, matching HELP_PAYS_COUNT.
        /// </summary>
        public const int COORDS_HelpPay1                    = 48;
        public const int COORDS_HelpPay2                    = 49;
        public const int COORDS_HelpPay3                    = 50;
        public const int COORDS_HelpPay4                    = 51;
        public const int COORDS_HelpPay5                    = 52;
        public const int COORDS_ClickToContinue             = 53;
        /// <summary>
        /// One past the last index, 53 + 1. It sizes the coordinate table, so it must stay last and
        /// be raised with each new entry.
        /// </summary>
        public const int COORDS_COUNT						= 54;
    }    
}
