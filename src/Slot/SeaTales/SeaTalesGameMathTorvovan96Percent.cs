/*
 * Supplies the reel strips and the symbol pay table for a five-reel game, with one set of strips
 * for regular play and a second set for free spins. Each strip is an int array built by looking
 * every symbol up in the inherited symbolImageIndices table, so a strip holds image indices rather
 * than enum ordinals. The arrays are handed to slotReels[0] through slotReels[4], and all reel
 * positions are randomized afterwards. InitSymbolPays registers a pay row per paying symbol
 * through AddSymbolPay and then copies the table, cell by cell, into the array the caller passes
 * in. The game controller's Awake creates an instance after base.Awake and stores it in
 * Slot.mathModel.
 */
namespace RENNOTIA.Foundation.Slot.SeaTales
{
    /// <summary>
    /// Holds no fields of its own. Everything it reads or calls comes from
    /// SeaTalesSlotGame.SeaTalesMathClass: symbolImageIndices, MAX_SYMBOL_COUNT, m_iNumberOfReels,
    /// AddSymbolPay, GetSymbolPay and RandomizeAllReelPositions. Its three overrides differ only in
    /// the data they feed those members, so changing the game's math here means editing the array
    /// literals and the AddSymbolPay rows, not any logic. Free-spin strips use the symbols with a
    /// _2 suffix. Z_BONUS has a single enum entry, and both modes place that same entry on their
    /// strips.
    /// </summary>
    public class SeaTalesGameMathTorvovan96Percent : SeaTalesSlotGame.SeaTalesMathClass
    {
        /// <summary>
        /// Determines reel probabilities and defines the reel strips.
        /// </summary>
        public override void InitReelProbs(SlotReel[] slotReels)
        {
            // Full reel strip arrangement for regular base game play
            // To look semi-realistic TORVOVAN would recommend people put half their symbols before and half after
            int[] iaReel1ProbSet = { symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_GREEN],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Z_BONUS],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_QS_BLUE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_HEART_BLUE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_GREEN],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_CLUB_RED],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_RED],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_QS_BLUE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Q_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_HEART_BLUE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Q_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Q_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_HEART_BLUE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_CLUB_RED],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_GREEN] };

            // Full reel strip arrangement for regular base game play
            // To look semi-realistic TORVOVAN would recommend people put half their symbols before and half after
            int[] iaReel2ProbSet = { symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_HEART_BLUE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Q_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_HEART_BLUE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Q_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Z_BONUS],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_CLUB_RED],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_RED],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_RED],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_CLUB_RED],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Q_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_GREEN],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_QS_BLUE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_GREEN],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_QS_BLUE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Q_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_HEART_BLUE] };

            // Full reel strip arrangement for regular base game play
            // To look semi-realistic TORVOVAN would recommend people put half their symbols before and half after
            int[] iaReel3ProbSet = { symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Q_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Z_BONUS],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_QS_BLUE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_GREEN],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_CLUB_RED],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_HEART_BLUE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_RED],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_QS_BLUE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Z_BONUS],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Q_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_CLUB_RED],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_GREEN],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Q_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_HEART_BLUE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_CLUB_RED],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL] };

            // Full reel strip arrangement for regular base game play
            // To look semi-realistic TORVOVAN would recommend people put half their symbols before and half after
            int[] iaReel4ProbSet = { symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_HEART_BLUE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Z_BONUS],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_QS_BLUE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_RED],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_RED],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_GREEN],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_CLUB_RED],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Q_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_CLUB_RED],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_HEART_BLUE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL] };

            // Full reel strip arrangement for regular base game play
            // To look semi-realistic TORVOVAN would recommend people put half their symbols before and half after
            int[] iaReel5ProbSet = { symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_CLUB_RED],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Z_BONUS],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_HEART_BLUE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_QS_BLUE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_RED],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_GREEN],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_HEART_BLUE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Q_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_CLUB_RED],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_QS_BLUE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_CLUB_RED],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Z_BONUS],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_HEART_BLUE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_QS_BLUE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_CS],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_GREEN],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_HEART_BLUE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Q_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_ORANGE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Z_BONUS],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_CLUB_RED],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_QS_BLUE],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL] };

            // The first reel gets the 39-stop base strip. Passing iaReel1ProbSet.Length instead of
            // a typed count ties the count to the literal, so adding or removing an entry above
            // needs no other edit. On this strip K_YELLOW is the most frequent symbol with 7 stops
            // and 7_WHITE has 6. Z_BONUS and 9_RED have one stop each.
            slotReels[0].InitReelStrip(iaReel1ProbSet, iaReel1ProbSet.Length);
            // Reel two gets 43 stops. It and reel four are the only base strips with two 9_RED
            // stops; reels one, three and five have one each. 9_HEART_TEAL and K_YELLOW lead here
            // with 6 stops apiece, while reel one has only 2 stops of 9_HEART_TEAL.
            slotReels[1].InitReelStrip(iaReel2ProbSet, iaReel2ProbSet.Length);
            // Reel three also has 43 stops. Apart from reel five, it is the only base strip with
            // more than one Z_BONUS: it has two, at the 5th and 24th entries. 9_DIAMOND_PURPLE is
            // its most common symbol with 7 stops, while K_YELLOW drops to 3.
            slotReels[2].InitReelStrip(iaReel3ProbSet, iaReel3ProbSet.Length);
            // Reel four gets 42 stops, with K_YELLOW on 9 of them and 9_DIAMOND_PURPLE on 8.
            // K_ORANGE, Q_ORANGE, QS_BLUE and 10_GREEN appear once each here, which is the lowest
            // count any base strip gives each of those four symbols.
            slotReels[3].InitReelStrip(iaReel4ProbSet, iaReel4ProbSet.Length);
            // Reel five gets the longest base strip at 67 stops. It is the only strip in this
            // method that holds CS, at its 44th entry, and it has three Z_BONUS stops at the 4th,
            // 37th and 61st entries. 7_WHITE fills 15 of its stops and 9_HEART_TEAL fills 14. The
            // fixed indices 0 to 4 mean slotReels must hold at least five reels; a shorter array
            // throws IndexOutOfRangeException at the first missing index. This method never
            // touches a reel past index 4.
            slotReels[4].InitReelStrip(iaReel5ProbSet, iaReel5ProbSet.Length);

            // Comes after all five InitReelStrip calls, so no reel is repositioned before its new
            // strip is in place. Across the five base strips the stops total 234: 39, 43, 43, 42
            // and 67.
            RandomizeAllReelPositions(slotReels);
        }

        /// <summary>
        /// Builds the free-spin strips the same way as the base strips and hands them to the same
        /// five reel objects. Each paying symbol is swapped for its _2 variant and CS becomes CS_2,
        /// but Z_BONUS keeps its single unsuffixed entry in both modes. Every free strip is longer
        /// than its base counterpart: 42, 50, 44, 45 and 71 stops against 39, 43, 43, 42 and 67,
        /// for 252 stops in all against 234. Z_BONUS still has 1, 1, 2, 1 and 3 stops on reels one
        /// to five, the same as in base play.
        /// </summary>
        public override void InitFreeSpinReelProbs(SlotReel[] slotReels)
        {
            // Full reel strip arrangement for free spin play
            // To look semi-realistic TORVOVAN would recommend people put half their symbols before and half after
            int[] iaReel1ProbSet = { symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_GREEN_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Z_BONUS],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_QS_BLUE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_HEART_BLUE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_GREEN_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_CLUB_RED_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_RED_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_QS_BLUE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_HEART_BLUE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Q_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_HEART_BLUE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_CLUB_RED_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2] };

            // Full reel strip arrangement for free spin play
            // To look semi-realistic TORVOVAN would recommend people put half their symbols before and half after
            int[] iaReel2ProbSet = { symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Q_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_HEART_BLUE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Q_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_HEART_BLUE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Q_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Z_BONUS],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_CLUB_RED_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_RED_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_RED_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_HEART_BLUE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_RED_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_CLUB_RED_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Q_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_GREEN_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_QS_BLUE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_QS_BLUE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_GREEN_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Q_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_HEART_BLUE_2] };

            // Full reel strip arrangement for free spin play
            // To look semi-realistic TORVOVAN would recommend people put half their symbols before and half after
            int[] iaReel3ProbSet = { symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Q_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Z_BONUS],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_QS_BLUE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_GREEN_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_CLUB_RED_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_HEART_BLUE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_RED_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_QS_BLUE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Z_BONUS],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Q_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_GREEN_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Q_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_HEART_BLUE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_CLUB_RED_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2] };

            // Full reel strip arrangement for free spin play
            // To look semi-realistic TORVOVAN would recommend people put half their symbols before and half after
            int[] iaReel4ProbSet = { symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_HEART_BLUE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Z_BONUS],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_QS_BLUE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_RED_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_RED_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_GREEN_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_CLUB_RED_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Q_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_CLUB_RED_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_HEART_BLUE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2] };

            // Full reel strip arrangement for free spin play
            // To look semi-realistic TORVOVAN would recommend people put half their symbols before and half after
            int[] iaReel5ProbSet = { symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_CLUB_RED_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Z_BONUS],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_HEART_BLUE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_QS_BLUE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_RED_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_GREEN_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_HEART_BLUE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Q_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_CLUB_RED_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_QS_BLUE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_CLUB_RED_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Z_BONUS],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_HEART_BLUE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_QS_BLUE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_CS_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_GREEN_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_HEART_BLUE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Q_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_ORANGE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Z_BONUS],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_CLUB_RED_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_QS_BLUE_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2],
                         symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2] };

            // Free reel one has 42 stops. Compared with base reel one, it raises
            // 9_DIAMOND_PURPLE_2 and 9_HEART_TEAL_2 to 5 stops each (from 2). It lowers Q_ORANGE_2
            // to one stop (from 3) and 10_GREEN_2 to two (from 3). As in the base method, the
            // count comes from the array's own Length.
            slotReels[0].InitReelStrip(iaReel1ProbSet, iaReel1ProbSet.Length);
            // Free reel two has 50 stops. No strip in either mode has more 9_RED stops: this one
            // has three 9_RED_2, and every other strip has one or two. Q_ORANGE_2 and K_ORANGE_2
            // rise to 5 stops each. 10_ORANGE_2 falls to a single stop, against four on base reel
            // two.
            slotReels[1].InitReelStrip(iaReel2ProbSet, iaReel2ProbSet.Length);
            // Free reel three has 44 stops and keeps two Z_BONUS stops, at the 4th and 24th
            // entries. 7_WHITE_2 and 9_DIAMOND_PURPLE_2 share the lead with 7 stops each.
            // K_YELLOW_2 rises to 5 stops (from 3), while K_ORANGE_2 drops to 1 (from 3).
            slotReels[2].InitReelStrip(iaReel3ProbSet, iaReel3ProbSet.Length);
            // Free reel four has 45 stops. Its first 31 entries follow base reel four position for
            // position, with each paying symbol swapped for its _2 variant. The extra stops push
            // K_YELLOW_2 to 11 and 9_DIAMOND_PURPLE_2 to 10, the highest counts of any strip
            // except reel five's 7_WHITE and 9_HEART_TEAL symbols.
            slotReels[3].InitReelStrip(iaReel4ProbSet, iaReel4ProbSet.Length);
            // Free reel five has 71 stops. Like its base counterpart, it is the only strip here
            // with a CS_2 stop (the 46th entry) and the only one with three Z_BONUS stops (the
            // 4th, 39th and 64th). 7_WHITE_2 covers 16 stops and 9_HEART_TEAL_2 covers 14.
            // 9_DIAMOND_PURPLE_2 rises to 10 stops, from 6 on base reel five. slotReels again
            // needs at least five entries.
            slotReels[4].InitReelStrip(iaReel5ProbSet, iaReel5ProbSet.Length);

            // Follows the same ordering as InitReelProbs: positions are randomized only once all
            // five free-spin strips have been handed over.
            RandomizeAllReelPositions(slotReels);
        }

        /// <summary>
        /// Registers pay rows for the twelve base paying symbols and their twelve _2 variants, then
        /// copies the whole table into slotGameSymbolPays. The caller's array is filled in place,
        /// because arrays are reference types, so nothing is returned. CS, CS_2 and Z_BONUS get no
        /// AddSymbolPay call here. Whatever their rows hold after the copy therefore comes from the
        /// base class, not from the values below.
        /// </summary>
        public override void InitSymbolPays(int[,] slotGameSymbolPays)
        {
            // Each row passes the symbol's image index, looked up through symbolImageIndices in
            // the same way the strips look it up, so a pay row and a strip stop refer to the same
            // value. Five values follow, and the first two are zero in every row. 9_RED has the
            // largest values in the table and is also among the scarcest base symbols: 1, 2, 1, 2
            // and 1 stops on reels one to five, 7 in all.
            this.AddSymbolPay(symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_RED], 0, 0, 40, 200, 1000);
            // 10_ORANGE has the second-highest last value. It has 4, 4, 4, 2 and 2 base stops (16
            // in all), so it is more common on the first three reels than on the last two.
            this.AddSymbolPay(symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_ORANGE], 0, 0, 40, 150, 750);
            // Q_ORANGE has 3, 4, 3, 1 and 2 base stops, 13 in all. Its single stop on reel four is
            // its lowest count on any base strip.
            this.AddSymbolPay(symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Q_ORANGE], 0, 0, 40, 100, 600);
            // K_ORANGE shares its first non-zero value, 40, with the three rows above, so those
            // four rows differ only in their last two values. Its base stop counts match
            // Q_ORANGE's exactly: 3, 4, 3, 1 and 2.
            this.AddSymbolPay(symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_ORANGE], 0, 0, 40, 75, 500);
            // A_HEART_BLUE is the first row whose first non-zero value drops below 40. It has 3,
            // 3, 2, 2 and 4 base stops, 14 in all.
            this.AddSymbolPay(symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_HEART_BLUE], 0, 0, 25, 50, 300);
            // QS_BLUE shares its first two non-zero values with A_HEART_BLUE and differs only in
            // the last. It has 2, 2, 2, 1 and 4 base stops, 11 in all.
            this.AddSymbolPay(symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_QS_BLUE], 0, 0, 25, 50, 250);
            // 10_GREEN has 3, 2, 2, 1 and 2 base stops, 10 in all, the fewest of any paying symbol
            // except 9_RED.
            this.AddSymbolPay(symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_GREEN], 0, 0, 10, 50, 200);
            // A_CLUB_RED has the same first two non-zero values as 10_GREEN and a smaller last
            // value. It has 2, 2, 3, 2 and 4 base stops, 13 in all.
            this.AddSymbolPay(symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_CLUB_RED], 0, 0, 10, 50, 150);
            // 9_HEART_TEAL starts the group with the smallest first non-zero value, yet it fills
            // 2, 6, 6, 6 and 14 base stops, 34 in all. Only 7_WHITE matches that total.
            this.AddSymbolPay(symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL], 0, 0, 5, 25, 75);
            // 9_DIAMOND_PURPLE has 2, 5, 7, 8 and 6 base stops, 28 in all, and is the most common
            // symbol on base reel three.
            this.AddSymbolPay(symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE], 0, 0, 5, 25, 60);
            // 7_WHITE has 6, 2, 5, 6 and 15 base stops, 34 in all. Its 15 stops out of 67 make it
            // the most common symbol on base reel five.
            this.AddSymbolPay(symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE], 0, 0, 5, 25, 50);
            // K_YELLOW has the smallest last value in the table. It is the most common symbol on
            // base reels one and four (7 of 39 and 9 of 42) and fills 32 base stops in all.
            this.AddSymbolPay(symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW], 0, 0, 5, 25, 40);

            // The free-spin rows repeat the base values symbol for symbol, so each _2 symbol is
            // registered with the same five values as its base counterpart. Editing one row
            // without its twin makes the two modes pay differently. 9_RED_2 has 1, 3, 1, 2 and 1
            // free-spin stops, 8 in all, one more than 9_RED has in base play.
            this.AddSymbolPay(symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_RED_2], 0, 0, 40, 200, 1000);
            // 10_ORANGE_2 has 4, 1, 4, 1 and 2 free-spin stops, 12 in all, four fewer than
            // 10_ORANGE has in base play.
            this.AddSymbolPay(symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_ORANGE_2], 0, 0, 40, 150, 750);
            // Q_ORANGE_2 has 1, 5, 3, 1 and 2 free-spin stops. That totals 12, one fewer than
            // base, and most of them now sit on reel two.
            this.AddSymbolPay(symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_Q_ORANGE_2], 0, 0, 40, 100, 600);
            // K_ORANGE_2 has 3, 5, 1, 1 and 2 free-spin stops, 12 in all, against 13 for K_ORANGE
            // in base play.
            this.AddSymbolPay(symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_ORANGE_2], 0, 0, 40, 75, 500);
            // A_HEART_BLUE_2 has 3, 4, 2, 2 and 4 free-spin stops, 15 in all, one more than in
            // base play.
            this.AddSymbolPay(symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_HEART_BLUE_2], 0, 0, 25, 50, 300);
            // QS_BLUE_2 keeps exactly the base distribution of 2, 2, 2, 1 and 4 stops, 11 in all.
            this.AddSymbolPay(symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_QS_BLUE_2], 0, 0, 25, 50, 250);
            // 10_GREEN_2 has 2, 2, 2, 1 and 2 free-spin stops, 9 in all, one fewer than in base
            // play.
            this.AddSymbolPay(symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_10_GREEN_2], 0, 0, 10, 50, 200);
            // A_CLUB_RED_2 has 2, 2, 2, 2 and 4 free-spin stops, 12 in all, against 13 for
            // A_CLUB_RED in base play.
            this.AddSymbolPay(symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_A_CLUB_RED_2], 0, 0, 10, 50, 150);
            // 9_HEART_TEAL_2 has 5, 6, 6, 6 and 14 free-spin stops, 37 in all, three more than in
            // base play, all of them on reel one.
            this.AddSymbolPay(symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_HEART_TEAL_2], 0, 0, 5, 25, 75);
            // 9_DIAMOND_PURPLE_2 gains the most of any symbol in free play. It has 5, 7, 7, 10 and
            // 10 stops, 39 in all, against 28 in base play.
            this.AddSymbolPay(symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_9_DIAMOND_PURPLE_2], 0, 0, 5, 25, 60);
            // 7_WHITE_2 has 6, 5, 7, 6 and 16 free-spin stops, 40 in all, the highest total of any
            // symbol on the free strips.
            this.AddSymbolPay(symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_7_WHITE_2], 0, 0, 5, 25, 50);
            // K_YELLOW_2 has 7, 7, 5, 11 and 6 free-spin stops, 36 in all. Its 11 stops on reel
            // four make it that strip's most common symbol.
            this.AddSymbolPay(symbolImageIndices[(int)SymbolImageIndices.IMAGE_INDEX_K_YELLOW_2], 0, 0, 5, 25, 40);

            // j runs over every row index from 0 to MAX_SYMBOL_COUNT - 1, not only the indices
            // registered above. Rows for any index that received no AddSymbolPay call are
            // therefore copied too, holding whatever GetSymbolPay returns for them.
            // slotGameSymbolPays needs a first dimension of at least MAX_SYMBOL_COUNT; a smaller
            // one throws IndexOutOfRangeException at the first row past its end.
            for (int j = 0; j < MAX_SYMBOL_COUNT; j++)
            {
                // i runs over the columns from 0 to m_iNumberOfReels - 1, so the second dimension
                // of slotGameSymbolPays must hold at least that many columns. Any columns beyond
                // that count keep whatever the caller put there.
                for (int i = 0; i < m_iNumberOfReels; i++)
                {
                    // Every in-range cell is overwritten, so earlier contents of the caller's
                    // table do not survive. Each cell receives an int value, not a reference into
                    // the inherited table. A later AddSymbolPay call therefore changes
                    // slotGameSymbolPays only if InitSymbolPays runs again.
                    slotGameSymbolPays[j, i] = this.GetSymbolPay(j, i);
                }
            }
        }
    }
}
