/*
 * Integer indices for one five-reel game: five reel-set slots and 52 layout coordinate slots. Each
 * group runs upward from zero with no gaps. Each group ends in a COUNT constant that is one past
 * its last index, so it can size an array that the other constants index into.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.SuperMultiPayHD
{
    // Super MultiPay HD Enums
    public static class HydraSuperMultiPayHDSlotEnums
    {
        /// <summary>
        /// REEL_SET_MAIN through REEL_SET_BOT fill 0 to 4, so a REEL_SET_COUNT of 5 covers every
        /// set. A new set needs the next index and a higher count.
        /// </summary>
        public const int REEL_SET_MAIN = 0;

        public const int REEL_SET_FREE = 1;
        public const int REEL_SET_TOP = 2;
        public const int REEL_SET_MID = 3;
        public const int REEL_SET_BOT = 4;
        public const int REEL_SET_COUNT = 5;

        /// <summary>
        /// Coordinates are grouped by frame. Each small frame entry is followed by one set's five
        /// reels, and the frame number is one below the set number: SmallReelFrame2 is at 20, then
        /// Set3_Reel1 to Set3_Reel5 are at 21 to 25.
        /// </summary>
        public const int COORDS_LargeReelFrame_FS = 0;
        public const int COORDS_FSReel1 = 1;
        public const int COORDS_FSReel2 = 2;
        public const int COORDS_FSReel3 = 3;
        public const int COORDS_FSReel4 = 4;
        public const int COORDS_FSReel5 = 5;
        public const int COORDS_FSSampleSymbol = 6;
        public const int COORDS_CreditsWon = 7;
        public const int COORDS_BigWinFontRect_FS = 8;
        public const int COORDS_BigWinFontRect_Base = 9;
        public const int COORDS_CreditsWonFontRec = 10;
        public const int COORDS_SmallReelGlow1 = 11;
        public const int COORDS_SmallReelGlow2 = 12;
        public const int COORDS_SmallReelGlow3 = 13;
        public const int COORDS_SmallReelFrame3 = 14;
        public const int COORDS_Set4_Reel1 = 15;
        public const int COORDS_Set4_Reel2 = 16;
        public const int COORDS_Set4_Reel3 = 17;
        public const int COORDS_Set4_Reel4 = 18;
        public const int COORDS_Set4_Reel5 = 19;
        public const int COORDS_SmallReelFrame2 = 20;
        public const int COORDS_Set3_Reel1 = 21;
        public const int COORDS_Set3_Reel2 = 22;
        public const int COORDS_Set3_Reel3 = 23;
        public const int COORDS_Set3_Reel4 = 24;
        public const int COORDS_Set3_Reel5 = 25;
        public const int COORDS_SmallReelFrame1 = 26;
        public const int COORDS_Set2_Reel1 = 27;
        public const int COORDS_Set2_Reel2 = 28;
        public const int COORDS_Set2_Reel3 = 29;
        public const int COORDS_Set2_Reel4 = 30;
        public const int COORDS_Set2_Reel5 = 31;
        /// <summary>
        /// The base large frame follows the same pattern: the frame is at 32, then the Set1 reels
        /// are at 33 to 37.
        /// </summary>
        public const int COORDS_LargeReelFrame_Base = 32;
        public const int COORDS_Set1_Reel1 = 33;
        public const int COORDS_Set1_Reel2 = 34;
        public const int COORDS_Set1_Reel3 = 35;
        public const int COORDS_Set1_Reel4 = 36;
        public const int COORDS_Set1_Reel5 = 37;
        public const int COORDS_BaseSampleSmallSymbol = 38;
        public const int COORDS_BaseSampleLargeSymbol = 39;
        public const int COORDS_FSMessageBarFontRect = 40;
        /// <summary>
        /// There is one message bar font rectangle per base reel set: Set1 to Set4 map to 41 to 44.
        /// </summary>
        public const int COORDS_BaseMessageBarFontRect_Set1 = 41;
        public const int COORDS_BaseMessageBarFontRect_Set2 = 42;
        public const int COORDS_BaseMessageBarFontRect_Set3 = 43;
        public const int COORDS_BaseMessageBarFontRect_Set4 = 44;
        public const int COORDS_BonusAwardedFrame = 45;
        public const int COORDS_FSReelFSAwardedRect = 46;
        public const int COORDS_ReelOneFSAwardedRect = 47;
        public const int COORDS_ReelTwoFSAwardedRect = 48;
        public const int COORDS_ReelThreeFSAwardedRect = 49;
        public const int COORDS_ReelFourFSAwardedRect = 50;
        public const int COORDS_HelpPage = 51;
        /// <summary>
        /// HelpPage at 51 is the last index, so COORDS_COUNT is 52. Inserting an entry means
        /// shifting every later value and this count.
        /// </summary>
        public const int COORDS_COUNT = 52;
    }
}
