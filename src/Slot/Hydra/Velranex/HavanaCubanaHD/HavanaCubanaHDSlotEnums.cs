/*
 * Holds the integer ids this game uses: reel sets, symbols, bonuses, state-machine sub-states,
 * help-screen text entries and help-screen coordinate entries. Each _COUNT constant is one more
 * than the highest id in its group, so it can size an array indexed by that group.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.HavanaCubanaHD
{
    /// <summary>
    /// Contains only constants. The empty constructor adds nothing.
    /// </summary>
    public class HavanaCubanaHDSlotEnums
    {
        // Reel Sets
        public const int REEL_SET_MAIN              = 0;
        /// <summary>
        /// Matches HavanaCubanaHDMathModel.GetNextReelStop, which uses the base stop tables only
        /// for id 0 and the free tables for any other id.
        /// </summary>
        public const int REEL_SET_FREE              = 1;
        public const int REEL_SET_COUNT             = 2;

        // basic cab symbols
        public const int SYMBOL_WILD_WOMAN          = 0;
        public const int SYMBOL_CIGAR_BOX           = 1;
        public const int SYMBOL_RUM                 = 2;
        public const int SYMBOL_MOJITO              = 3;
        public const int SYMBOL_DOMINOES            = 4;
        public const int SYMBOL_CIGARS              = 5;
        public const int SYMBOL_MARACAS             = 6;
        public const int SYMBOL_ACE                 = 7;
        public const int SYMBOL_KING                = 8;
        public const int SYMBOL_QUEEN               = 9;
        public const int SYMBOL_JACK                = 10;
        public const int SYMBOL_COMPASS             = 11;
        /// <summary>
        /// The symbol that pays as a scatter through the SCATTER_PAY values in
        /// HavanaCubanaHDMathModel.
        /// </summary>
        public const int SYMBOL_BONUS               = 12;
        public const int SYMBOL_STICKY_WILD         = 13;
        public const int SYMBOL_COUNT               = 14;

        // bonuses
        public const int BONUS_FREE_SPINS           = 92;
        /// <summary>
        /// Bonus ids 92 to 100 are consecutive and lie above every symbol id.
        /// </summary>
        public const int BONUS_TRANS_IN             = 93;
        public const int BONUS_TRANS_OUT            = 94;
        public const int BONUS_RETRIGGER            = 95;
        public const int BONUS_TALLY                = 96;
        public const int BONUS_CLICK_TO_CONTINUE    = 97;
        public const int BONUS_FIVE_OF_A_KIND       = 98;
        public const int BONUS_AFTER_TRANSITION     = 99;
        public const int BONUS_BUFFER_TRANS_IN      = 100;
        public const int BONUS_COMPASS_WILD         = 1;
        public const int BONUS_STICKY_WILD          = 2;

        // SUB_STATES

        // default if we didnt set a sub_state
        public const int SUB_STATE_DEFAULT = -1;

		// transition into fs
        public const int SUB_STATE_SHRINK_COMPASS   = 0;
        /// <summary>
        /// Transition sub-states are numbered in the order shrink, poofs, swap.
        /// </summary>
        public const int SUB_STATE_PLAY_POOFS       = 1;
        public const int SUB_STATE_SWAP_SYMBOLS     = 2;

        // border particle in bonus
        public const int SUB_STATE_CLICK_TO_CONTINUE_INITIAL   = 3;
        /// <summary>
        /// The click-to-continue pair is initial then waiting, numbered 3 and 4.
        /// </summary>
        public const int SUB_STATE_CLICK_TO_CONTINUE_WAITING   = 4;

		// tally
		public const int SUB_STATE_TALLY_CALIBRATE_REELS = 5;
		/// <summary>
		/// Tally sub-states run from calibrating the reels through fading out to the end.
		/// </summary>
		public const int SUB_STATE_TALLY_FADE_OUT = 6;
		public const int SUB_STATE_TALLY_END = 8;

        // Help Screen Text Indices
        public const int HELP_TEXT_Page1Symbols     = 0;
        public const int HELP_TEXT_Page2Paragraph1  = 1;
        public const int HELP_TEXT_Page2Paragraph2  = 2;
        public const int HELP_TEXT_Page2Paragraph3  = 3;
        public const int HELP_TEXT_Page2Paragraph4  = 4;
        public const int HELP_TEXT_Page3Paragraph1  = 5;
        public const int HELP_TEXT_Page3Paragraph2  = 6;
        public const int HELP_TEXT_Page3Paragraph3  = 7;
        public const int HELP_TEXT_Page3Paragraph4  = 8;
        public const int HELP_TEXT_Page3Paragraph5  = 9;
        public const int HELP_TEXT_Page4Paragraph1  = 10;
        public const int HELP_TEXT_Page4Paragraph2  = 11;
        public const int HELP_TEXT_Page4Paragraph3  = 12;
        public const int HELP_TEXT_Page4Paragraph4  = 13;
        public const int HELP_TEXT_Page4Paragraph5  = 14;
        public const int HELP_TEXT_Page5Paragraph1  = 15;
        public const int HELP_TEXT_Page5Paragraph2  = 16;
        public const int HELP_TEXT_Page5Paragraph3  = 17;
        public const int HELP_TEXT_Page5Paragraph4  = 18;
        public const int HELP_TEXT_Page5Paragraph5  = 19;

        /// <summary>
        /// Page 6 has one text entry, the highest text id, so HELP_TEXT_COUNT is 22.
        /// </summary>
        public const int HELP_TEXT_Page6Paragraph1  = 21;

        public const int HELP_TEXT_COUNT            = 22;

        // Help Screen Coords indices

        public const int COORDS_FSReelPlate         = 0;
        public const int COORDS_BaseReelPlate       = 1;
        public const int COORDS_Reel1               = 2;
        public const int COORDS_Reel2               = 3;
        public const int COORDS_Reel3               = 4;
        public const int COORDS_Reel4               = 5;
        public const int COORDS_Reel5               = 6;
        public const int COORDS_SampleSymbol        = 7;
        public const int COORDS_InfoText1           = 8;
        public const int COORDS_InfoText2           = 9;
        public const int COORDS_InfoText3           = 10;
        public const int COORDS_InfoText4           = 11;
        public const int COORDS_TallyFontRect       = 12;
        public const int COORDS_HelpBackground      = 13;
        public const int COORDS_PaylinesText        = 14;
        public const int COORDS_Paylines            = 15;
        public const int COORDS_Page6Paragraph1     = 16;
        public const int COORDS_Page5Paragraph1     = 17;
        public const int COORDS_Page5Paragraph2     = 18;
        public const int COORDS_Page5Paragraph3     = 19;
        public const int COORDS_Page5Paragraph4     = 20;
        public const int COORDS_Page5Paragraph5     = 21;
        public const int COORDS_Page4Paragraph1     = 22;
        public const int COORDS_Page4Paragraph2     = 23;
        public const int COORDS_Page4Paragraph3     = 24;
        public const int COORDS_Page4Paragraph4     = 25;
        public const int COORDS_Page4Paragraph5     = 26;
        public const int COORDS_Page3Paragraph1     = 27;
        public const int COORDS_Page3Paragraph2     = 28;
        public const int COORDS_Page3Paragraph3     = 29;
        public const int COORDS_Page3Paragraph4     = 30;
        public const int COORDS_Page3Paragraph5     = 31;
        public const int COORDS_Page2Paragraph1     = 32;
        public const int COORDS_Page2Paragraph2     = 33;
        public const int COORDS_Page2Paragraph3     = 34;
        public const int COORDS_Page2Paragraph4     = 35;
        public const int COORDS_Pays                = 36;
        public const int COORDS_Page1Symbols        = 37;
        public const int COORDS_Features            = 38;
        /// <summary>
        /// One more than COORDS_Features, the highest coordinate id.
        /// </summary>
        public const int COORDS_COUNT               = 39;

        public HavanaCubanaHDSlotEnums()
        {

        }
    }

}
