/*
 * Shared int and float constants for the Alice slot game, in the nested namespace
 * RENNOTIA.Foundation.Slot.Hydra.Alice. Most groups are zero-based indexes closed by a _COUNT
 * entry one past the last index, so the count can size an array or bound a loop; the COORDS_ group
 * runs 0 to 130 with COORDS_COUNT 131. The rest are animation frame numbers, MH_ counts and
 * thresholds, and floats named after their values.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	namespace Hydra.Alice
	{
		///////////////////////////////////////////////////////////////////////////////
		// HYDRA ENUMS
		///////////////////////////////////////////////////////////////////////////////


		public class AliceCommonSlotEnums
		{		
			/// <summary>
			/// Named float literals; each holds the number in its name, so changing a value would
			/// make its name wrong.
			/// </summary>
			public const float _FLOAT_ZERO						= 0.0f;
			public const float _FLOAT_ONE						= 1.0f;
			public const float _FLOAT_8							= 8.0f;
			public const float _FLOAT_10						= 10.0f;
			public const float _FLOAT_12						= 12.0f;
			public const float _FLOAT_16						= 16.0f;
			public const float _FLOAT_1000 						= 1000.0f;
			public const float _FLOAT_500 						= 500.0f;
			public const float _FLOAT_150 						= 150.0f;

			/// <summary>
			/// Bounce and fade settings; the parentheses around BACKDROP_FADE_DURATION change
			/// nothing, it is simply 500.0f.
			/// </summary>
			public const float BOUNCE_OVERSHOOT					= 1.25f;
			public const float BACKDROP_FADE_DURATION 			= (500.0f);
			public const int NUM_OF_SCALE_BOUNCES				= 3;

			/// <summary>
			/// Caterpillar multiplier tile indexes 0 to 9 in rising multiplier order, jumping from
			/// 10x to 15x at the end; CATERPILLAR_MULTI_TILE_COUNT 10 is one past 15x.
			/// </summary>
			public const int CATERPILLAR_MULTI_TILE_2x 			= 0;
			public const int CATERPILLAR_MULTI_TILE_3x 			= 1;
			public const int CATERPILLAR_MULTI_TILE_4x 			= 2;
			public const int CATERPILLAR_MULTI_TILE_5x 			= 3;
			public const int CATERPILLAR_MULTI_TILE_6x 			= 4;
			public const int CATERPILLAR_MULTI_TILE_7x 			= 5;
			public const int CATERPILLAR_MULTI_TILE_8x 			= 6;
			public const int CATERPILLAR_MULTI_TILE_9x 			= 7;
			public const int CATERPILLAR_MULTI_TILE_10x 		= 8;
			public const int CATERPILLAR_MULTI_TILE_15x			= 9;
			public const int CATERPILLAR_MULTI_TILE_COUNT 		= 10;

			/// <summary>
			/// Frame numbers named for caterpillar animation events, in rising order 2, 9, 16 and
			/// 17; the multiplier frame directly follows the smoke frame.
			/// </summary>
			public const int CATERPILLAR_FRAME_STARTS_BUBBLES 	= 2;
			public const int CATERPILLAR_FRAME_TAKES_BREATH 	= 9;
			public const int CATERPILLAR_FRAME_BLOWS_SMOKE 		= 16;
			public const int CATERPILLAR_FRAME_SHOW_MULTIPLIER	= 17;
			
			/// <summary>
			/// Queen card types as indexes 0 to 3, with QUEEN_CARD_TYPE_COUNT 4 as the bound.
			/// </summary>
			public const int QUEEN_CARD_TYPE_HEART			= 0;
			public const int QUEEN_CARD_TYPE_SPADE			= 1;
			public const int QUEEN_CARD_TYPE_CLUB			= 2;
			public const int QUEEN_CARD_TYPE_DIAMOND			= 3;
			public const int QUEEN_CARD_TYPE_COUNT			= 4;
			
			/// <summary>
			/// MH_ sizes: 10 tea cups matches the ten COORDS_Teacup entries, and 7 cakes matches
			/// COORDS_Cake1End through COORDS_Cake7End.
			/// </summary>
			public const int MH_NUM_OF_TEA_CUPS				= 10;
			public const int MH_NUM_OF_CAKES				= 7;

			/// <summary>
			/// RABBIT and DIAMOND are negative, which keeps them apart from CUPCAKE's positive 1.
			/// </summary>
			public const int MH_PRIZE_RABBIT				= -2;
			public const int MH_PRIZE_DIAMOND				= -1;
			public const int MH_PRIZE_CUPCAKE				= 1;

			/// <summary>
			/// Cake counts tied to each multiplier by name: 3 for 3x, 5 for 5x and 7 for 10x; the
			/// last equals MH_NUM_OF_CAKES.
			/// </summary>
			public const int MH_NUM_OF_CAKES_TO_GIVE_3x	= 3;
			public const int MH_NUM_OF_CAKES_TO_GIVE_5x	= 5;
			public const int MH_NUM_OF_CAKES_TO_GIVE_10x	= 7;

			/// <summary>
			/// The multiplier factors themselves; MH_NUM_OF_MULTI below counts these three.
			/// </summary>
			public const int MH_MULTI_3x					= 3;
			public const int MH_MULTI_5x					= 5;
			public const int MH_MULTI_10x					= 10;

			public const int MH_NUM_OF_MULTI				= 3 ;

			/// <summary>
			/// Idle animation indexes 0 to 3, bounded by IDLE_ANIMS_COUNT 4.
			/// </summary>
			public const int IDLE_CATERPILLAR				= 0;
			public const int IDLE_CAT_HAIRBALL				= 1;
			public const int IDLE_MAD_HATTER				= 2;
			public const int IDLE_QUEEN						= 3;
			public const int IDLE_ANIMS_COUNT				= 4;

			/// <summary>
			/// COORDS_ indexes run from 0 with no gaps; inserting one means renumbering every entry
			/// after it and raising COORDS_COUNT.
			/// </summary>
			public const int COORDS_ReelPlate				= 0;
            public const int COORDS_CreditsMeter			= 1;
            public const int COORDS_TotalBetMeter			= 2;
            public const int COORDS_MenuHelpButton			= 3;
            public const int COORDS_WinMeter				= 4;
            public const int COORDS_DenomNumbers			= 5;
            public const int COORDS_LineBet					= 6;
            public const int COORDS_30LinesLabel			= 7;
            public const int COORDS_WinFontRect				= 8;
            public const int COORDS_CreditsFontRect			= 9;
            public const int COORDS_LineBetFontRect			= 10;
            public const int COORDS_TotalBetFontRect		= 11;
            public const int COORDS_ReelFrame				= 12;
            /// <summary>
            /// The reels are numbered in reverse: COORDS_Reel5 is 13 and COORDS_Reel1 is 17, so
            /// Reel n sits at 18 minus n.
            /// </summary>
            public const int COORDS_Reel5					= 13;
            public const int COORDS_Reel4					= 14;
            public const int COORDS_Reel3					= 15;
            public const int COORDS_Reel2					= 16;
            public const int COORDS_Reel1					= 17;
            public const int COORDS_SampleSymbol			= 18;
            public const int COORDS_BonusBackgrounds		= 19;
            public const int COORDS_Retrigger				= 20;
            public const int COORDS_5OfAKind				= 21;
            public const int COORDS_BigWin					= 22;
            public const int COORDS_SuperBigWin				= 23;
            public const int COORDS_MegaBigWin				= 24;
            public const int COORDS_SuperMadRespin			= 25;
            public const int COORDS_AliceIdle				= 26;
            public const int COORDS_CaterpillarIdleBegin	= 27;
            public const int COORDS_CaterpillarIdlePause	= 28;
            public const int COORDS_CaterpillarIdleEnd		= 29;
            public const int COORDS_QueenIdleBegin			= 30;
            public const int COORDS_QueenIdleExplodeEnd		= 31;
            public const int COORDS_QueenIdleWalkThroughEnd	= 32;
            public const int COORDS_CatIdle					= 33;
            public const int COORDS_HatterIdle				= 34;
            public const int COORDS_TallyFontRect			= 35;
			public const int COORDS_CreditsWonOverlay		= 36;
			
			/// <summary>
			/// Help page parts and their click rects take 37 to 42.
			/// </summary>
			public const int COORDS_HelpPageBottom				= 37;
			public const int COORDS_HelpPageTop					= 38;
			public const int COORDS_HelpPageButtons				= 39;
			
			public const int COORDS_Previous_ClickRect			= 40;
			public const int COORDS_Next_ClickRect				= 41;
			public const int COORDS_ReturnToGame_ClickRect		= 42;

			public const int COORDS_CatLickAndFlyAnims			= 43;
			public const int COORDS_CatShrugAnim				= 44;

			public const int COORDS_AliceBonusCharacter			= 45;
			public const int COORDS_AliceShrinkingStartPoint	= 46;
			public const int COORDS_AliceShrinkingEndPoint		= 47;

			public const int COORDS_HatterBonusIntro			= 48;
			
			/// <summary>
			/// Teacup n sits at COORDS_Teacup1 + n - 1; for example Teacup7 is 49 + 6 = 55.
			/// </summary>
			public const int COORDS_Teacup1						= 49;
			public const int COORDS_Teacup2						= 50;
			public const int COORDS_Teacup3						= 51;
			public const int COORDS_Teacup4						= 52;
			public const int COORDS_Teacup5						= 53;
			public const int COORDS_Teacup6						= 54;
			public const int COORDS_Teacup7						= 55;
			public const int COORDS_Teacup8						= 56;
			public const int COORDS_Teacup9						= 57;
			public const int COORDS_Teacup10					= 58;

			/// <summary>
			/// Cake end n is 58 + n, from 59 for Cake1End up to 65 for Cake7End.
			/// </summary>
			public const int COORDS_Cake1End					= 59;
			public const int COORDS_Cake2End					= 60;
			public const int COORDS_Cake3End					= 61;
			public const int COORDS_Cake4End					= 62;
			public const int COORDS_Cake5End					= 63;
			public const int COORDS_Cake6End					= 64;
			public const int COORDS_Cake7End					= 65;

			/// <summary>
			/// Three ten-entry runs follow: KeepPicking 66 to 75, HatterBonusRabbit 76 to 85 and
			/// CakeGrey 86 to 95, each at its base plus its number minus one, so CakeGrey_04 is 86
			/// + 3 = 89.
			/// </summary>
			public const int COORDS_KeepPicking_01				= 66;
			public const int COORDS_KeepPicking_02				= 67;
			public const int COORDS_KeepPicking_03				= 68;
			public const int COORDS_KeepPicking_04				= 69;
			public const int COORDS_KeepPicking_05				= 70;
			public const int COORDS_KeepPicking_06				= 71;
			public const int COORDS_KeepPicking_07				= 72;
			public const int COORDS_KeepPicking_08				= 73;
			public const int COORDS_KeepPicking_09				= 74;
			public const int COORDS_KeepPicking_10				= 75;

			public const int COORDS_HatterBonusRabbit_01		= 76;
			public const int COORDS_HatterBonusRabbit_02		= 77;
			public const int COORDS_HatterBonusRabbit_03		= 78;
			public const int COORDS_HatterBonusRabbit_04		= 79;
			public const int COORDS_HatterBonusRabbit_05		= 80;
			public const int COORDS_HatterBonusRabbit_06		= 81;
			public const int COORDS_HatterBonusRabbit_07		= 82;
			public const int COORDS_HatterBonusRabbit_08		= 83;
			public const int COORDS_HatterBonusRabbit_09		= 84;		
			public const int COORDS_HatterBonusRabbit_10		= 85;

			public const int COORDS_CakeGrey_01					= 86;
			public const int COORDS_CakeGrey_02					= 87;
			public const int COORDS_CakeGrey_03					= 88;
			public const int COORDS_CakeGrey_04					= 89;
			public const int COORDS_CakeGrey_05					= 90;
			public const int COORDS_CakeGrey_06					= 91;
			public const int COORDS_CakeGrey_07					= 92;
			public const int COORDS_CakeGrey_08					= 93;
			public const int COORDS_CakeGrey_09					= 94;		
			public const int COORDS_CakeGrey_10					= 95;

			/// <summary>
			/// These run in falling multiplier order: 10x is 96 and 3x is 98.
			/// </summary>
			public const int COORDS_HatterMultiplier_10x		= 96;
			public const int COORDS_HatterMultiplier_5x			= 97;
			public const int COORDS_HatterMultiplier_3x			= 98;

			public const int COORDS_HatterBonusCharacter		= 99;

			public const int COORDS_CaterpillarIntro			= 100;
			public const int COORDS_CaterpillarSmokes			= 101;
			public const int COORDS_CaterpillarExit				= 102;
			public const int COORDS_CaterpillarBonusMultipliers	= 103;

			public const int COORDS_QueenEnters					= 104;
			public const int COORDS_QueenMouths					= 105;

			public const int COORDS_PickACard					= 106;

			/// <summary>
			/// Four card blocks of six entries each, always in the order CardWalk, CardReveal,
			/// CardRevealGrey, CreyCardFontRect, CardFlag, CardFlagFontRect, so block n starts at
			/// 107 + 6(n - 1); card 3's walk is 107 + 12 = 119.
			/// </summary>
			public const int COORDS_CardWalk1 					= 107;
			public const int COORDS_CardReveal1					= 108;
			
			public const int COORDS_CardRevealGrey1				= 109;
			public const int COORDS_CreyCardFontRect1			= 110;
			
			public const int COORDS_CardFlag1						= 111;
			public const int COORDS_CardFlagFontRect1			= 112;
					
			public const int COORDS_CardWalk2						= 113;
			public const int COORDS_CardReveal2					= 114;
			
			public const int COORDS_CardRevealGrey2				= 115;
			public const int COORDS_CreyCardFontRect2			= 116;
			
			public const int COORDS_CardFlag2						= 117;
			public const int COORDS_CardFlagFontRect2			= 118;
					
			public const int COORDS_CardWalk3						= 119;
			public const int COORDS_CardReveal3					= 120;
			
			public const int COORDS_CardRevealGrey3				= 121;
			public const int COORDS_CreyCardFontRect3			= 122;
			
			public const int COORDS_CardFlag3						= 123;
			public const int COORDS_CardFlagFontRect3			= 124;
			
			public const int COORDS_CardWalk4						= 125;
			public const int COORDS_CardReveal4					= 126;
			
			public const int COORDS_CardRevealGrey4				= 127;
			public const int COORDS_CreyCardFontRect4			= 128;
			
			public const int COORDS_CardFlag4						= 129;
			public const int COORDS_CardFlagFontRect4			= 130;
			

			/// <summary>
			/// One past the last index, 130, so it can size an array of coordinates.
			/// </summary>
			public const int COORDS_COUNT 						= 131;
		}
	}
}
