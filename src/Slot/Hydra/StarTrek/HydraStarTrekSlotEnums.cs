/*
 * Groups the integer constants the game uses as ids and array indices: reel layout, reel frames,
 * symbols, screen coordinate slots, audio samples, bonus states, bonus games and slot events. Most
 * groups number from 0 and end with a _COUNT that sizes arrays or bounds loops: SYMBOL_COUNT
 * matches pAnims_Symbols, SAMPLE_COUNT bounds the asset map's sample loops and BONUSGAME_COUNT
 * sizes BonusGames. A new entry goes before its count, and the count goes up by one.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
	public class HydraStarTrekSlotEnums
	{
		/// <summary>
		/// Five reels by three rows gives 15 symbol positions.
		/// </summary>
		public const int REELSET_REELCOUNT = 5;
		public const int REELSET_ROWCOUNT = 3;
		/// <summary>
		/// The two reel sets are 0 and 1, and REELSET_COUNT is 2.
		/// </summary>
		public const int REELSET_MAIN = 0;
		public const int REELSET_FREE = 1;
		public const int REELSET_COUNT = 2;

		// Define ReelFrameType
		public const int REELFRAME_BASE = 0;
		public const int REELFRAME_WINWARP = 1;
		public const int REELFRAME_BONUS1 = 2;
		public const int REELFRAME_BONUS2 = 3;
		public const int REELFRAME_COUNT = 4;

		// Define SymbolTypes
		public const int SYMBOL_WILD = 0;
		public const int SYMBOL_BONUSPASSBY = 1;
		public const int SYMBOL_BONUSHIT = 2;
		public const int SYMBOL_BONUS = 3;
		public const int SYMBOL_JACKPOT = 4;
		public const int SYMBOL_LOGO = 5;
		public const int SYMBOL_COUNT = 6;

		// Define the screen coordinates
		public const int COORDS_DashBoard = 0;
		public const int COORDS_TranBeam = 1;
		public const int COORDS_PaysHelpClickRect = 2;
		public const int COORDS_WonFontRect = 3;
		public const int COORDS_BetFontRect = 4;
		public const int COORDS_CreditsFontRect = 5;

		/// <summary>
		/// One region per reel, numbered 6 to 10 to match REELSET_REELCOUNT.
		/// </summary>
		public const int COORDS_Reel1_124x112 = 6;   // Reel region, 124x112
		public const int COORDS_Reel2_124x112 = 7;   // Reel region, 124x112
		public const int COORDS_Reel3_124x112 = 8;   // Reel region, 124x112
		public const int COORDS_Reel4_124x112 = 9;   // Reel region, 124x112
		public const int COORDS_Reel5_124x112 = 10;   // Reel region, 124x112

		public const int COORDS_BlueFrame = 11; // The blue frame that holds the bonus buttons
		public const int COORDS_BonusPickFrams = 12; // The red/green frames that hold the bonus buttons
		public const int COORDS_PickABonus = 13; // The blue frame that holds the "PICK A BONUS" text
		public const int COORDS_PickChannel = 14;
		public const int COORDS_Success = 15;
		public const int COORDS_Retreat = 16;

		public const int COORDS_SelectButton_Left = 17;
		public const int COORDS_SelectButton_Right = 18;

		public const int COORDS_BonusPickTitleLeft = 19; //Center of where small bonus pick title text goes.
		public const int COORDS_BonusPickScreen_Left = 20; // base of bonus pick screen, the image visible when not transitioning
		public const int COORDS_MedalAnim_Left = 21; //Center of anim for medal box after picking

		public const int COORDS_BonusPickTitle_Right = 22; //Center of where small bonus pick title text goes.
		public const int COORDS_BonusPickScreen_Right = 23; //center of bonus pick screen, the image visible when not transitioning
		public const int COORDS_MedalAnim_Right = 24; //Center of anim for medal box after picking

		public const int COORDS_BonusPickTransition = 25;
		public const int COORDS_Previous = 26;
		public const int COORDS_Next = 27;
		public const int COORDS_Return = 28;

		public const int COORDS_PhotonButton = 29;
		public const int COORDS_WarpDriveButton = 30;
		public const int COORDS_WarpDriveText = 31;
		public const int COORDS_WarpDriveOverlay = 32;

		public const int COORDS_ApproachingDiscovery = 33;

		public const int COORDS_CheatsBackgroundAndFrame = 34;
		public const int COORDS_CheatsCloseButton = 35;
		public const int COORDS_CheatsMOCloseButton = 36;

		/// <summary>
		/// Ten empty boxes (37 to 46) and ten checked boxes (47 to 56) run in parallel, so checked
		/// box n is empty box n plus 10; box 3 is 39 empty and 49 checked.
		/// </summary>
		public const int COORDS_CheatsEmptyCheckBox1 = 37;
		public const int COORDS_CheatsEmptyCheckBox2 = 38;
		public const int COORDS_CheatsEmptyCheckBox3 = 39;
		public const int COORDS_CheatsEmptyCheckBox4 = 40;
		public const int COORDS_CheatsEmptyCheckBox5 = 41;
		public const int COORDS_CheatsEmptyCheckBox6 = 42;
		public const int COORDS_CheatsEmptyCheckBox7 = 43;
		public const int COORDS_CheatsEmptyCheckBox8 = 44;
		public const int COORDS_CheatsEmptyCheckBox9 = 45;
		public const int COORDS_CheatsEmptyCheckBox10 = 46;

		public const int COORDS_CheatsCheckedBox1 = 47;
		public const int COORDS_CheatsCheckedBox2 = 48;
		public const int COORDS_CheatsCheckedBox3 = 49;
		public const int COORDS_CheatsCheckedBox4 = 50;
		public const int COORDS_CheatsCheckedBox5 = 51;
		public const int COORDS_CheatsCheckedBox6 = 52;
		public const int COORDS_CheatsCheckedBox7 = 53;
		public const int COORDS_CheatsCheckedBox8 = 54;
		public const int COORDS_CheatsCheckedBox9 = 55;
		public const int COORDS_CheatsCheckedBox10 = 56;

		public const int COORDS_CreditsAwarded = 57;
		public const int COORDS_MedalsWon = 58;

		public const int COORDS_MedalsWonFontRect = 59;
		public const int COORDS_CreditsAwardedFontRect = 60;

		/// <summary>
		/// Medal n sits at 60 + n for ten medals, and its _ODD partner at 70 + n for nine; medal 4
		/// is 64 and 74.
		/// </summary>
		public const int COORDS_Medal1 = 61;
		public const int COORDS_Medal2 = 62;
		public const int COORDS_Medal3 = 63;
		public const int COORDS_Medal4 = 64;
		public const int COORDS_Medal5 = 65;
		public const int COORDS_Medal6 = 66;
		public const int COORDS_Medal7 = 67;
		public const int COORDS_Medal8 = 68;
		public const int COORDS_Medal9 = 69;
		public const int COORDS_Medal10 = 70;

		public const int COORDS_Medal1_ODD = 71;
		public const int COORDS_Medal2_ODD = 72;
		public const int COORDS_Medal3_ODD = 73;
		public const int COORDS_Medal4_ODD = 74;
		public const int COORDS_Medal5_ODD = 75;
		public const int COORDS_Medal6_ODD = 76;
		public const int COORDS_Medal7_ODD = 77;
		public const int COORDS_Medal8_ODD = 78;
		public const int COORDS_Medal9_ODD = 79;

		public const int COORDS_TotalMedalsFontRect = 80;
		public const int COORDS_MultiplierFontRect = 81;
		public const int COORDS_MedalsAwardedFontRect = 82;

		/// <summary>
		/// COORDS_COUNT, 85, is one past the last slot.
		/// </summary>
		public const int COORDS_BigWin = 83;
		public const int COORDS_YouveWonFS = 84;
		public const int COORDS_COUNT = 85;

		// Define the SamplesArray enums used to access the samples
		public const int SAMPLE_ANTICIPATION = 0;
		public const int SAMPLE_BIGWIN_COMPUTER1 = 1;
		public const int SAMPLE_BIGWIN_COMPUTER2 = 2;
		public const int SAMPLE_BIGWIN_MIX = 3;
		public const int SAMPLE_BONUS_EXPLOSION = 4;
		public const int SAMPLE_BONUS_MIX = 5;
		public const int SAMPLE_BONUSPICK_AMB = 6;
		public const int SAMPLE_BONUSPICK_LOOP = 7;
		public const int SAMPLE_CASHREGISTER = 8;
		public const int SAMPLE_CHEERING_F = 9;
		public const int SAMPLE_CHEERING_R = 10;
		/// <summary>
		/// Together with ids 1 and 2, these six are the eight voice lines the celebrations pick
		/// from.
		/// </summary>
		public const int SAMPLE_BIGWIN_SCOTT1 = 11;
		public const int SAMPLE_BIGWIN_SCOTT2 = 12;
		public const int SAMPLE_BIGWIN_KIRK1 = 13;
		public const int SAMPLE_BIGWIN_KIRK2 = 14;
		public const int SAMPLE_BIGWIN_SPOCK1 = 15;
		public const int SAMPLE_BIGWIN_SPOCK2 = 16;
		public const int SAMPLE_BONUSPICK_SCOTTY = 17;
		public const int SAMPLE_WINWARP_ENGAGE = 18;
		public const int SAMPLE_EXTRABET = 19;
		public const int SAMPLE_JACKPOT_LARGE = 20;
		public const int SAMPLE_JACKPOT_MEDIUM = 21;
		public const int SAMPLE_JACKPOT_SMALL = 22;
		public const int SAMPLE_JTRIGGER1 = 23;
		public const int SAMPLE_JTRIGGER2 = 24;
		public const int SAMPLE_JTRIGGER3 = 25;
		public const int SAMPLE_JTRIGGER4 = 26;
		public const int SAMPLE_JTRIGGER5 = 27;
		public const int SAMPLE_MEDAL_MIX = 28;
		public const int SAMPLE_MEDAL_SHORT = 29;
		public const int SAMPLE_MEDAL_BONUS = 30;
		public const int SAMPLE_BUTTON_BEEP = 31;
		public const int SAMPLE_BUTTON_CLICK = 32;
		public const int SAMPLE_COMPUTER_AMB = 33;
		public const int SAMPLE_COUNTDOWN_BEEP = 34;
		public const int SAMPLE_PHASER_PAY_LR = 35;
		public const int SAMPLE_PHASER_PAY_RL = 36;
		public const int SAMPLE_REELSTOP = 37;
		public const int SAMPLE_BONUS_LAND = 38;
		public const int SAMPLE_WHISTLE = 39;
		public const int SAMPLE_BANGUP_LOOP = 40;
		public const int SAMPLE_BANGUP_STINGER = 41;
		public const int SAMPLE_BANGUP_BONUSLOOP = 42;
		public const int SAMPLE_BANGUP_BONUSSTINGER = 43;
		public const int SAMPLE_THEME = 44;
		public const int SAMPLE_WILD_MIX = 45;
		public const int SAMPLE_WINWARP_MIX = 46;
		public const int SAMPLE_SYMBOLTRANSITION = 47;
		/// <summary>
		/// The sample loops test i &lt; SAMPLE_COUNT, so an id of 48 or above would not be loaded
		/// even if it were registered.
		/// </summary>
		public const int SAMPLE_COUNT = 48;

		// specific to the WinWarp bonus feature
		public const int BONUS_WIN_WARP = 100;
		public const int BONUS_TRANSITION_IN = 101;
		public const int BONUS_FIVE_OF_A_KIND = 102;

		// Bonus transition sub-states
		public const int BONUS_TRANSITION_STATE_INTRO = 0;
		public const int BONUS_TRANSITION_STATE_PICK = 1;
		public const int BONUS_TRANSITION_STATE_OUTRO = 2;

		// bonus game IDs
		public const int BONUSGAME_A = 0;
		public const int BONUSGAME_B = 1;
		public const int BONUSGAME_COUNT = 2;

		// Slot event enums.
		public const int SLOTEVENT_RESUME_CLIENT = 100;
		public const int SLOTEVENT_SUSPEND_CLIENT = 101;
	}
}
