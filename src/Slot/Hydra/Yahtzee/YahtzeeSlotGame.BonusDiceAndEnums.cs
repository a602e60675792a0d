/*
 * Holds three separate pieces of the Yahtzee slot game: drawing, fading and locking helpers for
 * the nested bonus-dice class, integer constants used as indices for reel sets, bonus states,
 * symbols and screen coordinate entries, and a formatter that turns pennies into a money string.
 * The dice helpers work on six parallel arrays, a landed and a locked array for each orientation
 * value, and pick which arrays to use from the shared orientation field (0, 1, or anything else).
 * Fades also use the shared number index. SetMidPosition is the only member here that updates all
 * six arrays at once. The formatter first rounds the amount to whole dollars, then uses the length
 * of that string to choose a millions, thousands or full formatting path.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;



namespace RENNOTIA.Foundation.Slot.Hydra.Yahtzee
{
#region YahtzeeSlotGame
	public partial class YahtzeeSlotGame : HydraReelSlotGame {
		#region private class YahtzeeBonusDice
		private partial class YahtzeeBonusDice
		{
			/// <summary>
			/// Draws only the landed and locked arrays for the current orientation, landed before
			/// locked at each index. The loop bound comes from landedDiceLeft even when the center
			/// or right arrays are drawn, so all six arrays must be at least that long.
			/// </summary>
			public void Draw()
			{
				for(int i=0; i<landedDiceLeft.Length; ++i)
				{
					// Orientation 0 selects the left arrays and 1 selects the center arrays. Any
					// other value, including negative ones, falls through to the right arrays.
					if(orientation == 0)
					{ 		
					   landedDiceLeft[i].Draw();
					   lockedDiceLeft[i].Draw();
					}
					else if(orientation == 1)
					{
						landedDiceCenter[i].Draw();
						lockedDiceCenter[i].Draw();
				
					}
					else
					{
						landedDiceRight[i].Draw();
					   lockedDiceRight[i].Draw();
					}
		
			   }
			}
	
			/// <summary>
			/// Queues a fade on a single landed die: the one at the shared number index in the
			/// current orientation's array. The timing and fade arguments are passed through
			/// unchanged, so their meaning is defined by the die's own QueueFade.
			/// </summary>
			public void QueueFadeLanded(float fTime, float fade, float duration)
			{
		
				// The same three-way orientation split used by Draw, so a fade reaches the die
				// that is actually being drawn.
				if(orientation == 0)
				{
				   landedDiceLeft[number].QueueFade(fTime, fade, duration);
				}
				else if(orientation == 1)
				{
					landedDiceCenter[number].QueueFade(fTime, fade, duration);
				}
				else
				{
					landedDiceRight[number].QueueFade(fTime, fade, duration);
				}
			
			}
			
			/// <summary>
			/// Mirrors QueueFadeLanded but targets the locked die at index number. Landed and
			/// locked dice therefore fade independently and need separate calls.
			/// </summary>
			public void QueueFadeLocked(float fTime, float fade, float duration)
			{
		
				// Orientation picks the array in the same way as Draw. number must be a valid
				// index into that array.
				if(orientation == 0)
				{
				   lockedDiceLeft[number].QueueFade(fTime, fade, duration);
				}
				else if(orientation == 1)
				{
					lockedDiceCenter[number].QueueFade(fTime, fade, duration);
				}
				else
				{
					lockedDiceRight[number].QueueFade(fTime, fade, duration);
				}
			
			}
		
		
			/// <summary>
			/// Records the coordinate index and gives every die in all six arrays the same mid
			/// position, whatever the current orientation. A later change of orientation therefore
			/// shows dice that are already positioned, with no need to call this again.
			/// </summary>
			public void SetMidPosition(PhantomPoint midPos, int coordsEnum)
			{
		
				// The stored value is one of the COORDS_ indices defined below. It is only saved
				// here; SetMidPosition makes no other use of it.
				coordEnum = coordsEnum;
			
				// Iterates using the left landed array's length for all six arrays, so they must
				// share that length, as in Draw.
				for(int i = 0; i<landedDiceLeft.Length; ++i)
			   {
				   landedDiceLeft[i].SetMidPosition(midPos);
				   landedDiceCenter[i].SetMidPosition(midPos);
				   landedDiceRight[i].SetMidPosition(midPos);
		
				   lockedDiceLeft[i].SetMidPosition(midPos);
				   lockedDiceCenter[i].SetMidPosition(midPos);
				   lockedDiceRight[i].SetMidPosition(midPos);
			   }
			}
		
			/// <summary>
			/// Sets or clears the locked flag. This changes no drawing state; the flag is only
			/// reported back through isLocked.
			/// </summary>
			public void Lock(bool locked)
			{
		
				hasBeenLocked = locked;
		
			}
		
			/// <summary>
			/// Returns whatever the most recent Lock call set.
			/// </summary>
			public bool isLocked()
			{
				return hasBeenLocked;
			}
		}
		#endregion
	}
#endregion

#region Enum and Constants
/// <summary>
/// Constant indices grouped by what they select. Each group is numbered from 0 with no gaps, so a
/// value can index an array directly.
/// </summary>
public class YahtzeeSlotGameEnums {
	/// <summary>
	/// Reel set indices. REELSET_COUNT is one past the last index, which makes it usable as an
	/// array size.
	/// </summary>
	public const int REELSET_MAIN = 0;
	public const int REELSET_FREE = 1;
	public const int REELSET_COUNT = 2;

	/// <summary>
	/// Number of reels for this game.
	/// </summary>
	public const int REELS_COUNT = 5;

	/// <summary>
	/// Bonus message indices 0 through 3.
	/// </summary>
	public const int BONUS_MESSAGE_DRAG_AND_RELEASE = 0;
	public const int BONUS_MESSAGE_ROLL_AGAIN = 1;
	public const int BONUS_MESSAGE_TOUCH_CUP = 2;
	public const int BONUS_MESSAGE_CHANCEY_MULTIPLIER = 3;

	/// <summary>
	/// Bonus state indices 0 through 17. Unlike the other groups, this group has no COUNT constant.
	/// </summary>
	public const int BONUS_YAHTZEE_BONUS_LANDED = 0;
	public const int BONUS_YAHTZEE_BONUS_TRANS_IN = 1;
	public const int BONUS_YAHTZEE_BONUS_CUPSHAKE = 2;
	public const int BONUS_YAHTZEE_BONUS_TRANS_OUT = 3;
	public const int BONUS_YAHTZEE_BONUS_DICE_ROLL = 4;
	public const int BONUS_YAHTZEE_BONUS_BACK_TO_BACK = 5;
	public const int BONUS_YAHTZEE_BONUS_CHANCE_FEATURE = 6;
	public const int BONUS_YAHTZEE_BONUS_TALLY = 7;
	public const int BONUS_42YAHTZEE_TRANSIN = 8;
	public const int BONUS_42YAHTZEE_TRANSOUT = 9;
	public const int BONUS_42YAHTZEE_DICEMATCH = 10;
	public const int BONUS_42YAHTZEE_TALLY = 11;
	public const int BONUS_42YAHTZEE_TOTALTALLY = 12;
	public const int BONUS_42YAHTZEE_B2B_TRANSIN = 13;
	public const int BONUS_42YAHTZEE_B2B_CALCULATEDICE = 14;
	public const int BONUS_42YAHTZEE_B2B_HIGHLIGHTDICE = 15;
	public const int BONUS_42YAHTZEE_B2B_TALLY = 16;
	public const int BONUS_WILD_MULTIPLIER = 17;

	/// <summary>
	/// Symbol indices 0 through 11. SYMBOL_BASE_COUNT is 12, one past the last symbol.
	/// </summary>
	public const int SYMBOL_BASE_BLUEYAHTZEE = 0;
	public const int SYMBOL_BASE_PINKYAHTZEE = 1;
	public const int SYMBOL_BASE_GREENYAHTZEE = 2;
	public const int SYMBOL_BASE_PINK = 3;
	public const int SYMBOL_BASE_PURPLE = 4;
	public const int SYMBOL_BASE_BLUE = 5;
	public const int SYMBOL_BASE_PIZZA = 6;
	public const int SYMBOL_BASE_POPCORN = 7;
	public const int SYMBOL_BASE_DRINK = 8;
	public const int SYMBOL_BASE_BONUS = 9;
	public const int SYMBOL_BASE_ROLL = 10;
	public const int SYMBOL_BASE_WILD = 11;
	public const int SYMBOL_BASE_COUNT = 12;

	/// <summary>
	/// Coordinate entry indices. Together with the following groups they run from 0 to 266 without
	/// gaps, and COORDS_COUNT is one past the end. Any new entry must keep that run unbroken and
	/// raise COORDS_COUNT by one.
	/// </summary>
	public const int COORDS_960x600Guide = 0;
	public const int COORDS_BaseReelPlate = 1;
	public const int COORDS_YellowBackgroundBurst = 2;
	public const int COORDS_ReelFrame = 3;
	public const int COORDS_Reel1_142x130 = 4;
	public const int COORDS_Reel2 = 5;
	public const int COORDS_Reel3 = 6;
	public const int COORDS_Reel4 = 7;
	public const int COORDS_Reel5 = 8;
	public const int COORDS_Warning = 9;
	public const int COORDS_YesButton = 10;
	public const int COORDS_NoButton = 11;
	public const int COORDS_TotalBetMeter_Base = 12;
	public const int COORDS_HelpButton_Base = 13;
	public const int COORDS_WinMeter_Base = 14;
	public const int COORDS_CreditsMeter_Base = 15;
	public const int COORDS_PlayBonusButton = 16;
	public const int COORDS_PlayBonus = 17;
	public const int COORDS_PlayBonusText = 18;
	public const int COORDS_BonusIcon1 = 19;
	public const int COORDS_BonusIcon2 = 20;
	public const int COORDS_BonusIcon3 = 21;
	public const int COORDS_BonusIcon4 = 22;
	public const int COORDS_BonusIcon5 = 23;
	public const int COORDS_Logo = 24;
	public const int COORDS_CreditsFontRect_Base = 25;
	public const int COORDS_TotalBetFontRect_Base = 26;
	public const int COORDS_WinFontRect_Base = 27;
	public const int COORDS_MessageBarFontRect = 28;

	/// <summary>
	/// Entries whose names end in RollFeature or FreeRoll occupy 29 through 124.
	/// </summary>
	public const int COORDS_TableFrame_RollFeature = 29;
	public const int COORDS_CharacterCelebration_RollFeature = 30;
	public const int COORDS_FreeRollPanel = 31;
	public const int COORDS_FreeRollSmallDiceGlow1 = 32;
	public const int COORDS_FreeRollSmallDiceGlow2 = 33;
	public const int COORDS_FreeRollSmallDiceGlow3 = 34;
	public const int COORDS_FreeRollSmallDiceGlow4 = 35;
	public const int COORDS_FreeRollBigDiceGreen_Blue = 36;
	public const int COORDS_FreeRollSmallDice = 37;
	public const int COORDS_FreeRoll = 38;
	public const int COORDS_FreeRoll_Cup = 39;
	public const int COORDS_FreeRollLandingDiceStartPos = 40;
	public const int COORDS_FreeRollLandingDiceEndPos = 41;
	public const int COORDS_FreeRollLandingDiceEndPos1 = 42;
	public const int COORDS_FreeRollLandingDiceEndPos2 = 43;
	public const int COORDS_FreeRollLandingDiceEndPos3 = 44;
	public const int COORDS_FreeRollLandingDiceEndPos4 = 45;
	public const int COORDS_FreeRollLandingDiceEndPos5 = 46;
	public const int COORDS_Tally_FreeRoll = 47;
	public const int COORDS_TallyLogo_FreeRoll = 48;
	public const int COORDS_TallyFontRect_FreeRoll = 49;
	public const int COORDS_TallyTextFontRectSmall_FreeRoll = 50;
	public const int COORDS_TallyTextFontRectLarge_FreeRoll = 51;
	public const int COORDS_PadE_RollFeature = 52;
	public const int COORDS_PadEFontRectRollFeature = 53;
	public const int COORDS_PadD_RollFeature = 54;
	public const int COORDS_Logo_PadDRollFeature = 55;
	public const int COORDS_PadHands_PadDRollFeature = 56;
	public const int COORDS_ChanceyLogo_PadDRollFeature = 57;
	public const int COORDS_PadMessage_PadDRollFeature = 58;
	public const int COORDS_PadText1_PadDRollFeature = 59;
	public const int COORDS_PadText2_PadDRollFeature = 60;
	public const int COORDS_PadText3_PadDRollFeature = 61;
	public const int COORDS_PadText4_PadDRollFeature = 62;
	public const int COORDS_PadText5_PadDRollFeature = 63;
	public const int COORDS_AmountFontRect1_PadDRollFeature = 64;
	public const int COORDS_AmountFontRect2_PadDRollFeature = 65;
	public const int COORDS_AmountFontRect3_PadDRollFeature = 66;
	public const int COORDS_AmountFontRect4_PadDRollFeature = 67;
	public const int COORDS_PadD_GreenSquare1RollFeature = 68;
	public const int COORDS_PadD_GreenSquare2LeftRollFeature = 69;
	public const int COORDS_PadD_GreenSquare3LeftRollFeature = 70;
	public const int COORDS_PadD_GreenSquare4LeftRollFeature = 71;
	public const int COORDS_PadD_GreenSquare5LeftRollFeature = 72;
	public const int COORDS_PadD_GreenSquare2RightRollFeature = 73;
	public const int COORDS_PadD_GreenSquare3RightRollFeature = 74;
	public const int COORDS_PadD_GreenSquare4RightRollFeature = 75;
	public const int COORDS_PadD_GreenSquare5RightRollFeature = 76;
	public const int COORDS_PadC_RollFeature = 77;
	public const int COORDS_Logo_PadCRollFeature = 78;
	public const int COORDS_FiveOfAKind_PadCRollFeature = 79;
	public const int COORDS_PadText1_PadCRollFeature = 80;
	public const int COORDS_PadText2_PadCRollFeature = 81;
	public const int COORDS_PandHands_01_PadC_FreeRoll = 82;
	public const int COORDS_AmountFontRect1_PadCRollFeature = 83;
	public const int COORDS_AmountFontRect2_PadCRollFeature = 84;
	public const int COORDS_AmountFontRect3_PadCRollFeature = 85;
	public const int COORDS_PadC_GreenSquareTopRollFeature = 86;
	public const int COORDS_PadC_GreenSquare1LeftRollFeature = 87;
	public const int COORDS_PadC_GreenSquare2LeftRollFeature = 88;
	public const int COORDS_PadC_GreenSquare2RightRollFeature = 89;
	public const int COORDS_PadC_GreenSquare1RightRollFeature = 90;
	public const int COORDS_PadB_RollFeature = 91;
	public const int COORDS_PadBFontRect1_RollFeature = 92;
	public const int COORDS_PadBFontRect2_RollFeature = 93;
	public const int COORDS_PadBFontRect3_RollFeature = 94;
	public const int COORDS_PadBFontRect4_RollFeature = 95;
	public const int COORDS_PadBFontRect5_RollFeature = 96;
	public const int COORDS_PadBFontRect6_RollFeature = 97;
	public const int COORDS_PadBMultiplierAmountFontRect1_RollFeature = 98;
	public const int COORDS_PadBMultiplierAmountFontRect2_RollFeature = 99;
	public const int COORDS_PadBMultiplierAmountFontRect3_RollFeature = 100;
	public const int COORDS_PadBMultiplierAmountFontRect4_RollFeature = 101;
	public const int COORDS_PadBMultiplierAmountFontRect5_RollFeature = 102;
	public const int COORDS_PadBMultiplierAmountFontRect6_RollFeature = 103;
	public const int COORDS_PadBBaseValueFontRect_RollFeature = 104;
	public const int COORDS_PadB_GreenSquare1RightRollFeature = 105;
	public const int COORDS_PadB_GreenSquare2RightRollFeature = 106;
	public const int COORDS_PadB_GreenSquare3RightRollFeature = 107;
	public const int COORDS_PadB_GreenSquare4RightRollFeature = 108;
	public const int COORDS_PadB_GreenSquare5RightRollFeature = 109;
	public const int COORDS_PadB_GreenSquare6RightRollFeature = 110;
	public const int COORDS_PadB_GreenSquare1LeftRollFeature = 111;
	public const int COORDS_PadB_GreenSquare2LeftRollFeature = 112;
	public const int COORDS_PadB_GreenSquare3LeftRollFeature = 113;
	public const int COORDS_PadB_GreenSquare4LeftRollFeature = 114;
	public const int COORDS_PadB_GreenSquare5LeftRollFeature = 115;
	public const int COORDS_PadB_GreenSquare6LeftRollFeature = 116;
	public const int COORDS_PadA_RollFeature = 117;
	public const int COORDS_PadA_GreenSquare2RollFeature = 118;
	public const int COORDS_PadA_GreenSquareRollFeature = 119;
	public const int COORDS_Logo_PadARollFeature = 120;
	public const int COORDS_FiveOfAKind_PadARollFeature = 121;
	public const int COORDS_FourOfAKind_PadARollFeature = 122;
	public const int COORDS_PadFontA_RollFeatureRect1 = 123;
	public const int COORDS_PadFontA_RollFeatureRect2 = 124;

	/// <summary>
	/// Entries 125 through 143 are the wild-feature, big-win and cup entries.
	/// </summary>
	public const int COORDS_TableFrame_WildFeature = 125;
	public const int COORDS_CharacterCelebration_WildFeature = 126;
	public const int COORDS_WildBurst = 127;
	public const int COORDS_WildMultiplierMeter = 128;
	public const int COORDS_WildMultiplierActive = 129;
	public const int COORDS_LandingDice1_WildFeature = 130;
	public const int COORDS_LandingDice2_WildFeature = 131;
	public const int COORDS_LandingDice_WildFeature_StartPos = 132;
	public const int COORDS_MultiplyAndPlus = 133;
	public const int COORDS_Equals = 134;
	public const int COORDS_WildMultiplierFontRect = 135;
	public const int COORDS_WildMultiplierWinAmountFontRect = 136;
	public const int COORDS_WildMultiplierCornerAmountFontRect = 137;
	public const int COORDS_BigWin = 138;
	public const int COORDS_CornerTumbler = 139;
	public const int COORDS_BigWinLoop_Right = 140;
	public const int COORDS_BigWinLoop_Left = 141;
	public const int COORDS_CupShake_Base = 142;
	public const int COORDS_TumblerSwoosh = 143;


	/// <summary>
	/// Entries whose names end in Bonus, together with the help page, button and Chancey entries,
	/// occupy 144 through 266.
	/// </summary>
	public const int COORDS_BonusReelPlate = 144;
	public const int COORDS_BetMultiplierMeter = 145;
	public const int COORDS_CreditsMeter_Bonus = 146;
	public const int COORDS_BetMultiplierFontRect = 147;
	public const int COORDS_CreditsFontRect_Bonus = 148;
	public const int COORDS_ButtonCase = 149;
	public const int COORDS_BonusButton1 = 150;
	public const int COORDS_BonusButton2 = 151;
	public const int COORDS_BonusButton3 = 152;
	public const int COORDS_BonusButton4 = 153;
	public const int COORDS_BonusButton5 = 154;
	public const int COORDS_BonusButtonNumber1 = 155;
	public const int COORDS_BonusButtonNumber2 = 156;
	public const int COORDS_BonusButtonNumber3 = 157;
	public const int COORDS_BonusButtonNumber4 = 158;
	public const int COORDS_BonusButtonNumber5 = 159;
	public const int COORDS_BonusMessage = 160;
	public const int COORDS_BurstAnim = 161;
	public const int COORDS_TableFrame_Bonus = 162;
	public const int COORDS_LandingDice1_Bonus = 163;
	public const int COORDS_LandingDice2_Bonus = 164;
	public const int COORDS_LandingDice3_Bonus = 165;
	public const int COORDS_LandingDice4_Bonus = 166;
	public const int COORDS_LandingDice5_Bonus = 167;
	public const int COORDS_LandingDice6_Bonus = 168;
	public const int COORDS_LandingDice7_Bonus = 169;
	public const int COORDS_CharacterCelebration_Bonus = 170;
	public const int COORDS_CupShake_Bonus = 171;
	public const int COORDS_BonusInfoOne = 172;
	public const int COORDS_StartBonus = 173;
	public const int COORDS_BonusInfoTwo = 174;
	public const int COORDS_Tally_Bonus = 175;
	public const int COORDS_TallyLogo_Bonus = 176;
	public const int COORDS_TallyFontRect_Bonus = 177;
	public const int COORDS_TallyTextFontRectSmall_Bonus = 178;
	public const int COORDS_TallyTextFontRectLarge_Bonus = 179;
	public const int COORDS_PadE_Bonus = 180;
	public const int COORDS_PadEFontRectBonus = 181;
	public const int COORDS_PadD_Bonus = 182;
	public const int COORDS_PadD_GreenSquare1Bonus = 183;
	public const int COORDS_PadD_GreenSquare2LeftBonus = 184;
	public const int COORDS_PadD_GreenSquare3LeftBonus = 185;
	public const int COORDS_PadD_GreenSquare4LeftBonus = 186;
	public const int COORDS_PadD_GreenSquare5LeftBonus = 187;
	public const int COORDS_PadD_GreenSquare2RightBonus = 188;
	public const int COORDS_PadD_GreenSquare3RightBonus = 189;
	public const int COORDS_PadD_GreenSquare4RightBonus = 190;
	public const int COORDS_PadD_GreenSquare5RightBonus = 191;
	public const int COORDS_Logo_PadDBonus = 192;
	public const int COORDS_PadHands_PadDBonus = 193;
	public const int COORDS_ChanceyLogo_PadDBonus = 194;
	public const int COORDS_PadMessage_PadDBonus = 195;
	public const int COORDS_PadText1_PadDBonus = 196;
	public const int COORDS_PadText2_PadDBonus = 197;
	public const int COORDS_PadText3_PadDBonus = 198;
	public const int COORDS_PadText4_PadDBonus = 199;
	public const int COORDS_PadText5_PadDBonus = 200;
	public const int COORDS_AmountFontRect1_PadDBonus = 201;
	public const int COORDS_AmountFontRect2_PadDBonus = 202;
	public const int COORDS_AmountFontRect3_PadDBonus = 203;
	public const int COORDS_AmountFontRect4_PadDBonus = 204;
	public const int COORDS_PadC_Bonus = 205;
	public const int COORDS_Logo_PadCBonus = 206;
	public const int COORDS_FiveOfAKind_PadCBonus = 207;
	public const int COORDS_PadText1_PadCBonus = 208;
	public const int COORDS_PadText2_PadCBonus = 209;
	public const int COORDS_AmountFontRect1_PadCBonus = 210;
	public const int COORDS_AmountFontRect2_PadCBonus = 211;
	public const int COORDS_AmountFontRect3_PadCBonus = 212;
	public const int COORDS_PadC_GreenSquareTopBonus = 213;
	public const int COORDS_PadC_GreenSquare1LeftBonus = 214;
	public const int COORDS_PadC_GreenSquare2LeftBonus = 215;
	public const int COORDS_PadC_GreenSquare2RightBonus = 216;
	public const int COORDS_PadC_GreenSquare1RightBonus = 217;
	public const int COORDS_PadB_Bonus = 218;
	public const int COORDS_PadBFontRect1_Bonus = 219;
	public const int COORDS_PadBFontRect2_Bonus = 220;
	public const int COORDS_PadBFontRect3_Bonus = 221;
	public const int COORDS_PadBFontRect4_Bonus = 222;
	public const int COORDS_PadBFontRect5_Bonus = 223;
	public const int COORDS_PadBFontRect6_Bonus = 224;
	public const int COORDS_PadBMultiplierAmountFontRect1_Bonus = 225;
	public const int COORDS_PadBMultiplierAmountFontRect2_Bonus = 226;
	public const int COORDS_PadBMultiplierAmountFontRect3_Bonus = 227;
	public const int COORDS_PadBMultiplierAmountFontRect4_Bonus = 228;
	public const int COORDS_PadBMultiplierAmountFontRect5_Bonus = 229;
	public const int COORDS_PadBMultiplierAmountFontRect6_Bonus = 230;
	public const int COORDS_PadBBaseValueFontRect_Bonus = 231;
	public const int COORDS_PadB_GreenSquare1RightBonus = 232;
	public const int COORDS_PadB_GreenSquare2RightBonus = 233;
	public const int COORDS_PadB_GreenSquare3RightBonus = 234;
	public const int COORDS_PadB_GreenSquare4RightBonus = 235;
	public const int COORDS_PadB_GreenSquare5RightBonus = 236;
	public const int COORDS_PadB_GreenSquare6RightBonus = 237;
	public const int COORDS_PadB_GreenSquare1LeftBonus = 238;
	public const int COORDS_PadB_GreenSquare2LeftBonus = 239;
	public const int COORDS_PadB_GreenSquare3LeftBonus = 240;
	public const int COORDS_PadB_GreenSquare4LeftBonus = 241;
	public const int COORDS_PadB_GreenSquare5LeftBonus = 242;
	public const int COORDS_PadB_GreenSquare6LeftBonus = 243;
	public const int COORDS_PadA_Bonus = 244;
	public const int COORDS_PadA_GreenSquare2Bonus = 245;
	public const int COORDS_PadA_GreenSquare1Bonus = 246;
	public const int COORDS_Logo_PadABonus = 247;
	public const int COORDS_FiveOfAKind_PadABonus = 248;
	public const int COORDS_FourOfAKind_PadABonus = 249;
	public const int COORDS_PadHands_01 = 250;
	public const int COORDS_PartyBonusTransition = 251;
	public const int COORDS_HelpPage = 252;
	public const int COORDS_BackButton = 253;
	public const int COORDS_ReturnButton = 254;
	public const int COORDS_NextButton = 255;
	public const int COORDS_Tally_BonusStretched135 = 256;
	public const int COORDS_TallyTextFontRectSmall_BonusStretched1 = 257;
	public const int COORDS_TallyTextFontRectSmall_BonusStretched2 = 258;
	public const int COORDS_TallyTextFontRectSmall_BonusStretched3 = 259;
	public const int COORDS_TallyFontRect_BonusStretched = 260;
	public const int COORDS_ChanceyCupShake = 261;

	public const int COORDS_ChanceyBigWin = 262;

	public const int COORDS_ChanceyFeatureEndPos = 263;

	public const int COORDS_ChanceyFeatureStartPos = 264;

	public const int COORDS_ChanceyLandingAnim = 265;
	public const int COORDS_ChanceyXX = 266;

	/// <summary>
	/// Equal to the highest index, 266, plus one, so it can size a coordinate array.
	/// </summary>
	public const int COORDS_COUNT = 267;
}


public static class YahtzeeUtil {
	/// <summary>
	/// Formats an amount given in pennies. With bAbbreviate set, amounts of 10,000 dollars or more
	/// become a "$…k" or "$…M" string cut to at most significantDigitsAfterDecimal digits after the
	/// point. That count must be 3 or less on the thousands path, because only three digits follow
	/// the inserted point. All other cases go to HydraUtil.GetFormattedFromCents.
	/// </summary>
	public static string GetMoneyStringFromPennies(long number, bool bAbbreviate, bool showDecimal, int significantDigitsAfterDecimal, long m_iBetPerLine) {
		long numberOfMillions;
		string toReturn = string.Empty;
		int indexToStart = 0;
		int indexToStop = 0;

		// Rounds to whole dollars, with no separators and no decimal point. For example, 1,234,567
		// pennies is 12345.67 dollars, which becomes "12346". The length of this string is what
		// selects the branch below.
		toReturn = (((float)number) / 100f).ToString("#");

		// Seven or more characters, that is about a million dollars or more, takes the millions
		// path. This path is used only when abbreviation is requested.
		if (toReturn.Length >= 7 && bAbbreviate) {
			// Integer division of pennies by one million gives millions of dollars in hundredths.
			// For example, 123,450,000 pennies gives 123, and that count is then formatted as
			// cents.
			numberOfMillions = number / 1000000L;

			toReturn = HydraUtil.GetFormattedFromCents(numberOfMillions, true, false, true);
			indexToStop = toReturn.IndexOf(".");
			indexToStart = toReturn.IndexOf(".") + 1;
			// Walks the allowed digits after the point and moves the cut just past the last digit
			// kept. A digit is kept if it is nonzero, or always when showDecimal is set. Zeros
			// that come before a later nonzero digit stay in, and digits are cut, not rounded.
			for (int s = indexToStart; s < toReturn.IndexOf(".") + significantDigitsAfterDecimal + 1; s++) {
				if (toReturn[s] != '0' || showDecimal == true) {
					indexToStop = s + 1;
				}
			}

			toReturn = "$" + toReturn.Substring(0, indexToStop) + "M";
		} else if (toReturn.Length >= 5 && bAbbreviate) {
			// Inserts a point before the last three digits so the string reads in thousands. For
			// example, "12346" becomes "12.346".
			toReturn = toReturn.Substring(0, toReturn.Length - 3) + "." + toReturn.Substring(toReturn.Length - 3);

			indexToStop = toReturn.IndexOf(".");
			indexToStart = toReturn.IndexOf(".") + 1;
			// Trims in the same way as the millions path. With 2 allowed digits, "12.346" keeps
			// '3' and '4' and becomes "$12.34k". With 0 allowed digits it becomes "$12k". "20.000"
			// becomes "$20k" when showDecimal is false and "$20.00k" when it is true.
			for (int s = indexToStart; s < toReturn.IndexOf(".") + significantDigitsAfterDecimal + 1; s++) {
				if (toReturn[s] != '0' || showDecimal == true) {
					indexToStop = s + 1;
				}
			}
			toReturn = "$" + toReturn.Substring(0, indexToStop) + "k";
		} else {
			// Below either threshold, or when no abbreviation is requested, the full cents value
			// is formatted directly. The last flag is true only when m_iBetPerLine is under 100.
			if (m_iBetPerLine < 100L) {
				return HydraUtil.GetFormattedFromCents(number, true, true, true);
			} else {
				return HydraUtil.GetFormattedFromCents(number, true, true, false);
			}
		}

		return toReturn;
	}
}
#endregion

}
