/*
	MysticalFairySlotEnums.cs
	Defines for all global enumerated types for MysticalFairy
	Generated on: 5/9/2016 1:47:30 AM
*/
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MysticalFairy
{
	/// <summary>
	/// Compile-time constants shared across the game: counts, bonus IDs, symbol IDs,
	/// coordinate-table indices, timings in milliseconds (per the 4-second note on
	/// PAYLINE_CYCLE_DURATION) and animation layer indices.
	/// </summary>
	public class MysticalFairySlotEnums
	{
		//
		// Reels and paylines.
		//
		public const int NUM_REELS								= 5;
		/// <summary>
		/// Five reels by three rows. NUM_REEL_DIVIDERS matches the four COORDS_ReelDivider entries,
		/// 9 to 12.
		/// </summary>
		public const int NUM_ROWS									= 3;
		public const int NUM_PAYLINES							= 20;
		public const int NUM_REEL_DIVIDERS						= 4;
		public const int NUM_INFOTEXTS							= 5;
		public const int NUM_MUSHROOMS_FOR_BONUS 					= 3;
		public const int NUM_MUSHROOMS_POSSIBLE_PICKS 				= 6;
		public const int NUM_CATERPILLAR_FOR_BONUS					= 3;
		/// <summary>
		/// Reel set indices 0 and 1, with REEL_SET_COUNT one past the last.
		/// </summary>
		public const int REEL_SET_MAIN							= 0;
		public const int REEL_SET_FREE							= 1;
		public const int REEL_SET_COUNT							= 2;
		/// <summary>
		/// Zero-based middle of the NUM_REELS = 5 reels.
		/// </summary>
		public const int CENTER_REEL_ID							= 2;

		public const float PAYLINE_CYCLE_DURATION					= 4000.0f;	// 4 seconds.
		/// <summary>
		/// 150, the same value the sky bonus uses as the time to dim unpicked symbols.
		/// </summary>
		public const float STANDARD_FADE_DURATION					= 150.0f;
		public const int NUM_NORVATIX_SOUNDS 						= 3;

		//
		//There are not states jsut to not have missing numbers 
		public const int BONUS_FREE_SPINS							= 100;

		/// <summary>
		/// Bonus IDs run 100 to 106 without gaps and are mirrored one for one by
		/// MysticalFairyUniqueIDs below.
		/// </summary>
		public const int BONUS_FADE_TO_BLACK_FS						= 101;
		public const int BONUS_PRESS_TO_START_FS					= 102;
		
		/// <summary>
		/// Four consecutive negative codes, -1 to -4; the trailing notes give each one's colour.
		/// </summary>
		public const int INT_MUSHROOM_3X_MULTIPLIER 				= -1;//yellow
		public const int INT_MUSHROOM_BIG_MULTIPLIER 				= -2;//red
		public const int INT_MUSHROOM_FREE_SPINS					= -3;//blue
		public const int INT_MUSHROOM_FAIRY_BONUS					= -4;//green
		/// <summary>
		/// Milliseconds, like PAYLINE_CYCLE_DURATION.
		/// </summary>
		public const float MUSHROOM_PICK_DELAY 						= 1000.0f;

		public const int BONUS_BUTTERFLY_BONUS 						= 103;
		public const int BONUS_MOON							 		= 104;
		/// <summary>
		/// 105, the value of MysticalFairyUniqueIDs.SkyBonus.
		/// </summary>
		public const int BONUS_SKY							 		= 105;
		public const int BONUS_MUSHROOM						 		= 106;
		
		public const int NUM_FREE_SPIN_LAND_SAMPLES					= 8;

		//
		// Reel symbols.
		//
		public const int SYMBOL_WILD									= 0;
		/// <summary>
		/// Symbol IDs 0 to 9; SYMBOL_COUNT 10 is one past the last. The three _BNS symbols are the
		/// scatter entries of MysticalFairySymbolType.
		/// </summary>
		public const int SYMBOL_A										= 1;
		public const int SYMBOL_B										= 2;
		public const int SYMBOL_C										= 3;
		public const int SYMBOL_D										= 4;
		public const int SYMBOL_E										= 5;
		public const int SYMBOL_F										= 6;
		public const int SYMBOL_MUSH_BNS								= 7;
		public const int SYMBOL_MOON_BNS								= 8;
		public const int SYMBOL_CATEPILLAR_BNS							= 9;
		public const int SYMBOL_COUNT									= 10;

		/// <summary>
		/// Indices into the coordinate table, 0 to 88. The sky controller takes its world midpoint
		/// from index 0, COORDS_CenterScreen.
		/// </summary>
		public const int COORDS_CenterScreen							= 0;
		public const int COORDS_GameScreen								= 1;
		public const int COORDS_Reel_01 								= 2;
		public const int COORDS_Reel_02									= 3;
		public const int COORDS_Reel_03 								= 4;
		public const int COORDS_Reel_04 								= 5;
		public const int COORDS_Reel_05 								= 6;
		public const int COORDS_SampleSymSize							= 7;
		public const int COORDS_ReelBkg									= 8;
		public const int COORDS_ReelDivider_01							= 9;
		public const int COORDS_ReelDivider_02							= 10;
		public const int COORDS_ReelDivider_03							= 11;
		public const int COORDS_ReelDivider_04							= 12;
		public const int COORDS_InfoText								= 13;
		public const int COORDS_HelpPage								= 14;
		public const int COORDS_MushBns_Title							= 15;
		public const int COORDS_ButterflyBns_Title						= 16;
		public const int COORDS_PressToStart							= 17;
		public const int COORDS_ButterflyChange_01						= 18;
		public const int COORDS_ButterflyChange_02						= 19;
		public const int COORDS_ButterflyChange_03						= 20;
		public const int COORDS_ButterflyChange_04						= 21;
		public const int COORDS_ButterflyChange_05						= 22;
		public const int COORDS_BFBns_Tally								= 23; 
		public const int COORDS_BFBns_TallyFontRect						= 24;
		public const int COORDS_BFBnsSmall_BonusFontRect				= 25;
		public const int COORDS_BFBnsSmall_BetFontRect					= 26;
		/// <summary>
		/// The 18 pick click rects follow the MOON_ order, so 27 + a MOON_ index finds one:
		/// MOON_CHEST 5 gives 32, COORDS_Pick_Chest_ClickRect.
		/// </summary>
		public const int COORDS_Pick_Necklace_ClickRect					= 27;
		public const int COORDS_Pick_Tree_ClickRect						= 28;
		public const int COORDS_Pick_Foutain_ClickRect					= 29;
		public const int COORDS_Pick_FlowerClosed_ClickRect				= 30;
		public const int COORDS_Pick_FlowerOpen_ClickRect				= 31;
		public const int COORDS_Pick_Chest_ClickRect					= 32;
		public const int COORDS_Pick_FlowerBasket_ClickRect				= 33;
		public const int COORDS_Pick_Fish_ClickRect						= 34;
		public const int COORDS_Pick_Harp_ClickRect						= 35;
		public const int COORDS_Pick_Mushroom_ClickRect					= 36;
		public const int COORDS_Pick_Frog_ClickRect						= 37;
		public const int COORDS_Pick_Guitar_ClickRect					= 38;
		public const int COORDS_Pick_Bench_ClickRect					= 39;
		public const int COORDS_Pick_Book_ClickRect						= 40;
		public const int COORDS_Pick_House_ClickRect					= 41;
		public const int COORDS_Pick_Mirror_ClickRect					= 42;
		public const int COORDS_Pick_Statue_ClickRect					= 43;
		public const int COORDS_Pick_Swing_ClickRect					= 44;
		/// <summary>
		/// In the sky controller, index 45 gives the prize font base width and 46 the height each
		/// prize text is raised by.
		/// </summary>
		public const int COORDS_Pick_FontRect							= 45;
		public const int COORDS_Pick_FontOffset							= 46;
		/// <summary>
		/// These run in reverse: sky slot i uses 51 - i, so slot 0 is Pick01 (51) and slot 4 is
		/// Pick05 (47).
		/// </summary>
		public const int COORDS_Pick05_ClickRect						= 47;
		public const int COORDS_Pick04_ClickRect						= 48;
		public const int COORDS_Pick03_ClickRect						= 49;
		public const int COORDS_Pick02_ClickRect						= 50;
		public const int COORDS_Pick01_ClickRect						= 51;
		public const int COORDS_Pick_Fairy								= 52;
		/// <summary>
		/// EFBns entries follow the same MOON_ order from 53, MOON_SYMBOLS_MID_COORD_OFFSET:
		/// MOON_CHEST 5 gives 58.
		/// </summary>
		public const int COORDS_EFBns_Necklace							= 53;
		public const int COORDS_EFBns_Tree								= 54;
		public const int COORDS_EFBns_Foutain							= 55;
		public const int COORDS_EFBns_FlowerClosed						= 56;
		public const int COORDS_EFBns_FlowerOpen						= 57;
		public const int COORDS_EFBns_Chest								= 58;
		public const int COORDS_EFBns_FlowerBasket						= 59;
		public const int COORDS_EFBns_Fish								= 60;
		public const int COORDS_EFBns_Harp								= 61;
		public const int COORDS_EFBns_Mushroom							= 62;
		public const int COORDS_EFBns_Frog								= 63;
		public const int COORDS_EFBns_Guitar							= 64;
		public const int COORDS_EFBns_Bench								= 65;
		public const int COORDS_EFBns_Book								= 66;
		public const int COORDS_EFBns_House								= 67;
		public const int COORDS_EFBns_Mirror							= 68;
		public const int COORDS_EFBns_Statue							= 69;
		public const int COORDS_EFBns_Swing								= 70;
		/// <summary>
		/// FontRect entries follow the MOON_ order from 71, MOON_FONT_RECT_COORD_OFFSET: MOON_CHEST
		/// 5 gives 76.
		/// </summary>
		public const int COORDS_FontRect_Necklace						= 71;
		public const int COORDS_FontRect_Tree							= 72;
		public const int COORDS_FontRect_Foutain						= 73;
		public const int COORDS_FontRect_FlowerClosed					= 74;
		public const int COORDS_FontRect_FlowerOpen						= 75;
		public const int COORDS_FontRect_Chest							= 76;
		public const int COORDS_FontRect_FlowerBasket					= 77;
		public const int COORDS_FontRect_Fish							= 78;
		public const int COORDS_FontRect_Harp							= 79;
		public const int COORDS_FontRect_Mushroom						= 80;
		public const int COORDS_FontRect_Frog							= 81;
		public const int COORDS_FontRect_Guitar							= 82;
		public const int COORDS_FontRect_Bench							= 83;
		public const int COORDS_FontRect_Book							= 84;
		public const int COORDS_FontRect_House							= 85;
		public const int COORDS_FontRect_Mirror							= 86;
		public const int COORDS_FontRect_Statue							= 87;
		public const int COORDS_FontRect_Swing							= 88;
		/// <summary>
		/// The last index, 88, plus one.
		/// </summary>
		public const int COORDS_COUNT									= 89;

		//
		// ButterflyBonus/ BonusSmall defines
		//
		public const float TOTAL_TIME_FOR_BUTTERFLY_MOVEMENT		= 7000;

		//only 3 numbers but the 4th one is for * sign
		public const int NUM_INTEGERS_IN_MULTIPLIER					= 3;
		public const int NUM_BUTTERFLY_POSITIONS					= 5;//always 5 
		public const int TOTAL_POSSIBLE_INT_VALUES					= 6;//Butterfly has 6 different symbols it can land on

		//need to attach credits not butterfly (why no bush bonus and no *)
		public const int LAYERS_BFBns_Butterfly01_Fly_ATTACH_Credit = 3;
		public const int LAYERS_BFBns_Butterfly01_Idle_ATTACH_BFBns_Credit_5 = 5;
		public const float TIME_TO_SHOW_WINNINGS					= 3750f;//5 * 500(each mulit takes 500 + 5* 250 which is the payout)

		public const int NUM_BUTTERFLY_BONUS_END_SAMPLES			= 3;//3 possible samples that tally sound effect plays

		//
		// MoonBonus
		//	
		public const int MOON_NECKLACE								= 0;
		public const int MOON_TREE									= 1;
		public const int MOON_FOUNTAIN								= 2;
		public const int MOON_FLOWER_CLOSED							= 3;
		public const int MOON_FLOWER_OPEN							= 4;
		public const int MOON_CHEST									= 5;
		public const int MOON_FLOWER_BASKET							= 6;
		public const int MOON_FISH									= 7;
		public const int MOON_HARP									= 8;
		public const int MOON_MUSHROOM								= 9;
		public const int MOON_FROG									= 10;
		public const int MOON_GUITAR								= 11;
		public const int MOON_BENCH									= 12;
		public const int MOON_BOOK									= 13;
		public const int MOON_HOUSE									= 14;
		public const int MOON_MIRROR								= 15;
		public const int MOON_STATUE								= 16;
		public const int MOON_SWING									= 17;
		public const int MOON_SYMBOL_COUNT							= 18;
		/// <summary>
		/// Same value as INT_MUSHROOM_3X_MULTIPLIER.
		/// </summary>
		public const int FAIRY_PRIZE_TYPE							= -1;
		
		/// <summary>
		/// Base indices for a MOON_ index i: midpoint 53 + i, glow 27 + i, font rect 71 + i. For
		/// MOON_SWING 17 these reach 70, 44 and 88, the last entry of each block.
		/// </summary>
		public const int MOON_SYMBOLS_MID_COORD_OFFSET				= 53;
		public const int MOON_SYMBOLS_GLOW_MID_COORD_OFFSET			= 27;
		public const int MOON_FONT_RECT_COORD_OFFSET				= 71;
		//offseting layers by 28 as to match with moon symbol wich starts at 28. ACTUAL VALUE IN THE ANIM.
		public const int MOON_LAYER_COLOURED_OFFSET					= 28;
		//offseting layers by 10 as to match with moon symbol wich starts at 10. ACTUAL VALUE IN THE ANIM.
		public const int MOON_LAYER_GREY_OFFSET						= 10;
		
		public const float INITIAL_IDLE_ANIMATION_DELAY 			= 2000;
		public const float PULSE_DURATION 							= 500f;
		/// <summary>
		/// 4 × 500 = 2000.
		/// </summary>
		public const float DURATION_BETWEEN_PULSES 					= PULSE_DURATION * 4;
		public const float MOON_DELAY_BETWEEN_UNPICKED				= 350f;
		public const float DELAY_FOR_FONT							= 550f;
		public const float DELAY_BETWEEN_PICKED						= 1100;//PULSE_DURATION * 2 + UPSCALE_DURATION + FADE_OUT_DURATION
		public const float FAIRY_MOVE_DURATION						= 400;
		public const float FAIRY_DOWN_SCALE							= 0.4f;
		public const float MOON_SYMBOL_GLOW_UP_SCALE				= 2f;
		
		/// <summary>
		/// Numbers of sample variants for the moon intro and moon picks.
		/// </summary>
		public const int MOON_INTRO_PULL_SOUND_COUNT				= 2;
		public const int MOON_PICK_CREDIT_SOUND_COUNT				= 7;
		public const int MOON_PICK_FAIRY_SOUND_COUNT				= 2;
		public const float MOON_PICK_INTRO_DELAY					= 100f;
	

		//
		// SkyBonus
		// Generated on: 10/05/2016 6:36:32
		//
		public const int SKY_ARCHER									= 0;
		public const int SKY_HARP									= 1;
		public const int SKY_BUTTERFLY								= 2;
		public const int SKY_UNICORN								= 3;
		public const int SKY_GRIFFIN								= 4;
		public const int SKY_SYMBOL_COUNT							= 5;

		/// <summary>
		/// Used as a base that is subtracted from, not added to: slot i's midpoint is 51 - i.
		/// </summary>
		public const int SKY_SYMBOLS_MID_COORD_OFFSET				= 51;
		/// <summary>
		/// Spacing between unpicked reveals in PlayShowUnpicked, and the step it removes once after
		/// its loop.
		/// </summary>
		public const float SKY_DELAY_BETWEEN_UNPICKED				= 800f;
		/// <summary>
		/// The fade-out value sets PlayOutro's duration and the fairy idle reset; PlayIntro writes
		/// its 1000 intro fade-in as a literal.
		/// </summary>
		public const float SKY_BONUS_INTRO_FADE_IN_DURATION			= 1000f;
		public const float SKY_BONUS_INTRO_FADE_OUT_DURATION		= 1000f;
		/// <summary>
		/// Equal to the literals in PlayIntro: 300 glow fade, 300 before the symbol appears, 200
		/// between slots.
		/// </summary>
		public const float SKY_SYMBOL_FADE_DURATION					= 300f;
		public const float SKY_SYMBOL_FADE_DELAY					= 300f;
		public const float SKY_SYMBOL_DELAY							= 200f;
		/// <summary>
		/// Level unpicked sky symbols dim to, and the level their outro fade starts from.
		/// </summary>
		public const float SKY_UNPICKED_FADE_LEVEL					= 0.6f;
		/// <summary>
		/// Sizes of the sky pick and bonus-end sample sets.
		/// </summary>
		public const int SKY_PICK_SOUND_COUNT 						= 3;
		public const int SKY_BONUS_END_SOUND_COUNT 					= 2;
		/// <summary>
		/// 3000 equals the fixed value PlayShowPicked returns.
		/// </summary>
		public const float SKY_PICKED_DURATION						= 3000f;
		public const float SKY_PICK_ANIMATION_DURATION				= 2500f;
		/// <summary>
		/// Added to PlayShowUnpicked's result after the last reveal.
		/// </summary>
		public const float SKY_WAIT_AFTER_LAST_UNPICKED				= 1000f;
	
		/// <summary>
		/// Layer indices inside animations, named by animation, layer and attached effect.
		/// </summary>
		public const int LAYERS_EFBns_Transition_ATTACH_EFBns 		= 0;
		
		public const int LAYERS_Sym_Wild_ATTACH_WildEFX 			= 2;
		public const int LAYERS_Sym_Moon_ATTACH_MoonBkgEFX 			= 6;
		public const int LAYERS_Sym_Sym_CaterpillarBns_ATTACH_CatEFX= 8;
		
		//where it says press to start in anim
		public const int LAYERS_PressToStart_PressToStart_PressToStart_Txt = 3;
		
		//Fairy enter and move
		public const int LAYERS_Fairy_Intro_Enter_ATTACH_Fairy_Wings_EFX_0 = 0;
		public const int LAYERS_Fairy_Intro_Enter_ATTACH_Fairy_Wand_EFX_1 = 1;
		public const int LAYERS_Fairy_Intro_Enter_ATTACH_Fairy_GoldTrail_EFX_9 = 9;
		
		public const int LAYERS_Fairy_Intro_Move_ATTACH_Fairy_Wings_EFX_0 = 0;
		public const int LAYERS_Fairy_Intro_Move_ATTACH_Fairy_Wand_EFX_1 = 1;
		// Fairy on moon
		public const int LAYERS_Pick_FairyReveal_ATTACH_Pick_FairyRevealDot_EFX_0 = 0;
		public const int LAYERS_Pick_FairyReveal_ATTACH_Fairy_Wings_EFX_1 = 1;

	}

	/// <summary>
	/// The symbols the game names by kind; the values are the SYMBOL_ constants above.
	/// </summary>
	public enum MysticalFairySymbolType
	{
		/// <summary>
		/// Only these four symbols have named kinds: Wild 0, Scatter_Mushroom 7, Scatter_Moon 8,
		/// Scatter_Caterpillar 9.
		/// </summary>
		Wild = MysticalFairySlotEnums.SYMBOL_WILD,
		Scatter_Mushroom = MysticalFairySlotEnums.SYMBOL_MUSH_BNS,
		Scatter_Moon = MysticalFairySlotEnums.SYMBOL_MOON_BNS,
		Scatter_Caterpillar = MysticalFairySlotEnums.SYMBOL_CATEPILLAR_BNS
	}

	/// <summary>
	/// The bonuses by their unique ID; the values are the BONUS_ constants above.
	/// </summary>
	public enum MysticalFairyUniqueIDs
	{
		/// <summary>
		/// Values 100 to 106, taken from the BONUS_ constants; SkyBonus is 105.
		/// </summary>
		FreeSpinsBonus = MysticalFairySlotEnums.BONUS_FREE_SPINS,
		MushroomBonusFadeBlock = MysticalFairySlotEnums.BONUS_FADE_TO_BLACK_FS,
		MushroomBonusPressToStart = MysticalFairySlotEnums.BONUS_PRESS_TO_START_FS,
		ButterflyBonus = MysticalFairySlotEnums.BONUS_BUTTERFLY_BONUS,
		MoonBonus = MysticalFairySlotEnums.BONUS_MOON,
		SkyBonus = MysticalFairySlotEnums.BONUS_SKY,
		MushroomBonus = MysticalFairySlotEnums.BONUS_MUSHROOM
	}
}
