/*
 * Supplies the reel strips, pay values and free-spin counts for one math model of the game, built
 * from entries of the inherited symbolImageIndices table. InitReelProbs handles normal play: it
 * loads five base strips through SetReelProbs and then randomizes the reel positions.
 * InitFreeSpinReelProbs loads a separate five-strip set in the same way. InitSymbolPays registers
 * one pay row per symbol with AddSymbolPay and then copies the results into the caller's table.
 * Both free-spin count methods return a fixed 10, whatever the bonus symbol count.
 */
using UnityEngine;


namespace RENNOTIA.Foundation.Slot.LeprechaunsFortune
{
    /// <summary>
    /// Overrides the base math class's hooks with fixed data and keeps no state of its own.
    /// Everything it writes goes either to the SlotReel objects passed in or through the inherited
    /// AddSymbolPay.
    /// </summary>
    public class LeprechaunsFortuneMath96Percent : LeprechaunsFortuneSlotGame.LeprechaunsFortuneMathClass
    {
        public LeprechaunsFortuneMath96Percent() : base()
        {
        }

        /// <summary>
        /// Builds the five base-game strips and hands each one to its reel. Every strip entry is
        /// read through symbolImageIndices, so the arrays hold whatever that table maps each raw
        /// index to, not the raw index itself. slotReels needs at least five elements, or the
        /// indexing below throws IndexOutOfRangeException, and symbolImageIndices must accept index
        /// 42.
        /// </summary>
        public void SetReelProbs(SlotReel[] slotReels)
        {
            // Reels 0 to 2 each get 50 entries and reels 3 and 4 get 30. On every strip in this
            // file, index 8 fills positions 8 through 12 as one run of five. This strip holds
            // index 42 twice and index 0 not at all.
            int[] allReelParams0 = new int[] { symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[17],
		                                       symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[10], symbolImageIndices[14],
		                                       symbolImageIndices[8],  symbolImageIndices[8],  symbolImageIndices[8],  symbolImageIndices[8],
		                                       symbolImageIndices[8],  symbolImageIndices[18], symbolImageIndices[14], symbolImageIndices[11],
		                                       symbolImageIndices[17], symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[16],
		                                       symbolImageIndices[11], symbolImageIndices[18], symbolImageIndices[15], symbolImageIndices[12],
		                                       symbolImageIndices[17], symbolImageIndices[10], symbolImageIndices[13], symbolImageIndices[42],
		                                       symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[18], symbolImageIndices[9],
		                                       symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[16],
		                                       symbolImageIndices[9],  symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[17],
		                                       symbolImageIndices[13], symbolImageIndices[42], symbolImageIndices[15], symbolImageIndices[16],
		                                       symbolImageIndices[9],  symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[16],
		                                       symbolImageIndices[11], symbolImageIndices[17] };

            // Same length as reel 0, but index 42 appears three times and index 0 appears once, at
            // position 19.
            int[] allReelParams1 = new int[] { symbolImageIndices[9], symbolImageIndices[12], symbolImageIndices[42], symbolImageIndices[16],
		                                       symbolImageIndices[12], symbolImageIndices[15], symbolImageIndices[9],  symbolImageIndices[18],
		                                       symbolImageIndices[8],  symbolImageIndices[8],  symbolImageIndices[8],  symbolImageIndices[8],
		                                       symbolImageIndices[8],  symbolImageIndices[12], symbolImageIndices[16], symbolImageIndices[11],
		                                       symbolImageIndices[14], symbolImageIndices[9],  symbolImageIndices[17], symbolImageIndices[0],
		                                       symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[15], symbolImageIndices[42],
		                                       symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[13],
		                                       symbolImageIndices[14], symbolImageIndices[9],  symbolImageIndices[13], symbolImageIndices[10],
		                                       symbolImageIndices[17], symbolImageIndices[11], symbolImageIndices[13], symbolImageIndices[10],
		                                       symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[18], symbolImageIndices[42],
		                                       symbolImageIndices[9],  symbolImageIndices[11], symbolImageIndices[13], symbolImageIndices[10],
		                                       symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[13], symbolImageIndices[12],
		                                       symbolImageIndices[17], symbolImageIndices[10] };

            // Index 42 appears four times here, more than on any other strip in the file, and
            // index 0 appears once.
            int[] allReelParams2 = new int[] { symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[42], symbolImageIndices[13],
		                                       symbolImageIndices[11], symbolImageIndices[18], symbolImageIndices[10], symbolImageIndices[15],
		                                       symbolImageIndices[8],  symbolImageIndices[8],  symbolImageIndices[8],  symbolImageIndices[8],
		                                       symbolImageIndices[8],  symbolImageIndices[17], symbolImageIndices[12], symbolImageIndices[16],
		                                       symbolImageIndices[10], symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[0],
		                                       symbolImageIndices[10], symbolImageIndices[9],  symbolImageIndices[13], symbolImageIndices[11],
		                                       symbolImageIndices[15], symbolImageIndices[10], symbolImageIndices[42], symbolImageIndices[14],
		                                       symbolImageIndices[9],  symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[9],
		                                       symbolImageIndices[13], symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[12],
		                                       symbolImageIndices[42], symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[11],
		                                       symbolImageIndices[9],  symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[17],
		                                       symbolImageIndices[10], symbolImageIndices[42], symbolImageIndices[14], symbolImageIndices[12],
		                                       symbolImageIndices[9],  symbolImageIndices[13] };

            // A shorter 30-entry strip with no index 42. Index 0 appears three times, at positions
            // 3, 19 and 25.
            int[] allReelParams3 = new int[] { symbolImageIndices[17], symbolImageIndices[9],  symbolImageIndices[16], symbolImageIndices[0],
		                                       symbolImageIndices[11], symbolImageIndices[10], symbolImageIndices[13], symbolImageIndices[12],
		                                       symbolImageIndices[8],  symbolImageIndices[8],  symbolImageIndices[8],  symbolImageIndices[8],
		                                       symbolImageIndices[8],  symbolImageIndices[18], symbolImageIndices[9],  symbolImageIndices[17],
		                                       symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[10], symbolImageIndices[0],
		                                       symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[18],
		                                       symbolImageIndices[10], symbolImageIndices[0],  symbolImageIndices[11], symbolImageIndices[15],
		                                       symbolImageIndices[9],  symbolImageIndices[16] };

            // Also 30 entries with no index 42. Index 0 appears twice, at positions 19 and 26.
            int[] allReelParams4 = new int[] { symbolImageIndices[9],  symbolImageIndices[15], symbolImageIndices[16], symbolImageIndices[13],
		                                       symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[9],  symbolImageIndices[13],
		                                       symbolImageIndices[8],  symbolImageIndices[8],  symbolImageIndices[8],  symbolImageIndices[8],
		                                       symbolImageIndices[8],  symbolImageIndices[16], symbolImageIndices[9],  symbolImageIndices[12],
		                                       symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[0],
		                                       symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[18], symbolImageIndices[11],
		                                       symbolImageIndices[17], symbolImageIndices[14], symbolImageIndices[0],  symbolImageIndices[11],
		                                       symbolImageIndices[17], symbolImageIndices[15] };

            // Each strip's own Length is passed as the count, so lengthening or shortening an
            // array needs no matching change here.
            slotReels [ 0 ].InitReelStrip ( allReelParams0, allReelParams0 . Length );
            slotReels [ 1 ].InitReelStrip ( allReelParams1, allReelParams1 . Length );
            slotReels [ 2 ].InitReelStrip ( allReelParams2, allReelParams2 . Length );
            slotReels [ 3 ].InitReelStrip ( allReelParams3, allReelParams3 . Length );
            slotReels [ 4 ].InitReelStrip ( allReelParams4, allReelParams4 . Length );
        }

        /// <summary>
        /// Normal-play entry point. The base strips are loaded first and the randomizing step runs
        /// only afterwards, so the starting positions are set on the strips just loaded rather than
        /// on whatever the reels held before, such as the free-spin set.
        /// </summary>
        override public void InitReelProbs(SlotReel[] slotReels)
        {
            SetReelProbs(slotReels);
            RandomizeAllReelPositions(slotReels);
        }

        /// <summary>
        /// Free-spin counterpart of InitReelProbs that builds its strips inline instead of through
        /// a helper. The lengths match the base set (50, 50, 50, 30, 30), but symbol order and
        /// counts differ, so switching between the two sets changes which symbols can land while
        /// strip sizes stay the same.
        /// </summary>
        override public void InitFreeSpinReelProbs(SlotReel[] slotReels)
        {
            // Holds index 42 twice and no index 0, the same counts as base reel 0, but in a
            // different order.
            int[] allFreeSpinReelParams0 = new int[] { symbolImageIndices[10], symbolImageIndices[12], symbolImageIndices[11], symbolImageIndices[17],
		                                               symbolImageIndices[15], symbolImageIndices[18], symbolImageIndices[13], symbolImageIndices[14],
		                                               symbolImageIndices[8],  symbolImageIndices[8],  symbolImageIndices[8],  symbolImageIndices[8],
		                                               symbolImageIndices[8],  symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[11],
		                                               symbolImageIndices[17], symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[16],
		                                               symbolImageIndices[11], symbolImageIndices[18], symbolImageIndices[15], symbolImageIndices[12],
		                                               symbolImageIndices[17], symbolImageIndices[13], symbolImageIndices[42], symbolImageIndices[15],
		                                               symbolImageIndices[16], symbolImageIndices[10], symbolImageIndices[18], symbolImageIndices[9],
		                                               symbolImageIndices[17], symbolImageIndices[12], symbolImageIndices[18], symbolImageIndices[16],
		                                               symbolImageIndices[9],  symbolImageIndices[14], symbolImageIndices[18], symbolImageIndices[11],
		                                               symbolImageIndices[17], symbolImageIndices[13], symbolImageIndices[42], symbolImageIndices[15],
		                                               symbolImageIndices[10], symbolImageIndices[16], symbolImageIndices[14], symbolImageIndices[9],
		                                               symbolImageIndices[15], symbolImageIndices[16] };

            // Index 42 appears three times and index 0 once, matching the counts on base reel 1.
            int[] allFreeSpinReelParams1 = new int[] { symbolImageIndices[9],  symbolImageIndices[18], symbolImageIndices[42], symbolImageIndices[16],
		                                               symbolImageIndices[13], symbolImageIndices[9],  symbolImageIndices[15], symbolImageIndices[18],
		                                               symbolImageIndices[8],  symbolImageIndices[8],  symbolImageIndices[8],  symbolImageIndices[8],
		                                               symbolImageIndices[8],  symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[11],
		                                               symbolImageIndices[14], symbolImageIndices[9],  symbolImageIndices[17], symbolImageIndices[0],
		                                               symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[18], symbolImageIndices[42],
		                                               symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[17],
		                                               symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[18], symbolImageIndices[10],
		                                               symbolImageIndices[17], symbolImageIndices[11], symbolImageIndices[13], symbolImageIndices[15],
		                                               symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[18], symbolImageIndices[42],
		                                               symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[13], symbolImageIndices[10],
		                                               symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[10],
		                                               symbolImageIndices[16], symbolImageIndices[17] };

            // Unlike base reel 2, this strip has index 0 twice and index 42 twice, instead of once
            // and four times.
            int[] allFreeSpinReelParams2 = new int[] { symbolImageIndices[16], symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[10],
		                                               symbolImageIndices[9],  symbolImageIndices[16], symbolImageIndices[12], symbolImageIndices[15],
		                                               symbolImageIndices[8],  symbolImageIndices[8],  symbolImageIndices[8],  symbolImageIndices[8],
		                                               symbolImageIndices[8],  symbolImageIndices[18], symbolImageIndices[15], symbolImageIndices[10],
		                                               symbolImageIndices[13], symbolImageIndices[11], symbolImageIndices[17], symbolImageIndices[0],
		                                               symbolImageIndices[12], symbolImageIndices[18], symbolImageIndices[13], symbolImageIndices[11],
		                                               symbolImageIndices[17], symbolImageIndices[16], symbolImageIndices[0],  symbolImageIndices[14],
		                                               symbolImageIndices[17], symbolImageIndices[15], symbolImageIndices[9],  symbolImageIndices[16],
		                                               symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[17], symbolImageIndices[15],
		                                               symbolImageIndices[42], symbolImageIndices[14], symbolImageIndices[18], symbolImageIndices[9],
		                                               symbolImageIndices[16], symbolImageIndices[13], symbolImageIndices[11], symbolImageIndices[18],
		                                               symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[42], symbolImageIndices[13],
		                                               symbolImageIndices[14], symbolImageIndices[12] };

            // Index 0 appears twice here, at positions 4 and 19, against three times on base reel
            // 3.
            int[] allFreeSpinReelParams3 = new int[] { symbolImageIndices[17], symbolImageIndices[9],  symbolImageIndices[14], symbolImageIndices[13],
		                                               symbolImageIndices[0],  symbolImageIndices[11], symbolImageIndices[18], symbolImageIndices[16],
		                                               symbolImageIndices[8],  symbolImageIndices[8],  symbolImageIndices[8],  symbolImageIndices[8],
		                                               symbolImageIndices[8],  symbolImageIndices[17], symbolImageIndices[16], symbolImageIndices[9],
		                                               symbolImageIndices[15], symbolImageIndices[10], symbolImageIndices[13], symbolImageIndices[0],
		                                               symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[16],
		                                               symbolImageIndices[17], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[12],
		                                               symbolImageIndices[18], symbolImageIndices[10] };

            // Index 0 appears twice, at positions 19 and 26, the same positions it holds on base
            // reel 4.
            int[] allFreeSpinReelParams4 = new int[] { symbolImageIndices[10], symbolImageIndices[16], symbolImageIndices[9],  symbolImageIndices[18],
		                                               symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[9],  symbolImageIndices[17],
		                                               symbolImageIndices[8],  symbolImageIndices[8],  symbolImageIndices[8],  symbolImageIndices[8],
		                                               symbolImageIndices[8],  symbolImageIndices[14], symbolImageIndices[9],  symbolImageIndices[18],
		                                               symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[16], symbolImageIndices[0],
		                                               symbolImageIndices[12], symbolImageIndices[10], symbolImageIndices[13], symbolImageIndices[11],
		                                               symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[0],  symbolImageIndices[17],
		                                               symbolImageIndices[11], symbolImageIndices[15] };

            // As in the base set, strip k goes to reel k, and each strip's own Length is the
            // count.
            slotReels [ 0 ].InitReelStrip ( allFreeSpinReelParams0, allFreeSpinReelParams0 . Length );
            slotReels [ 1 ].InitReelStrip ( allFreeSpinReelParams1, allFreeSpinReelParams1 . Length );
            slotReels [ 2 ].InitReelStrip ( allFreeSpinReelParams2, allFreeSpinReelParams2 . Length );
            slotReels [ 3 ].InitReelStrip ( allFreeSpinReelParams3, allFreeSpinReelParams3 . Length );
            slotReels [ 4 ].InitReelStrip ( allFreeSpinReelParams4, allFreeSpinReelParams4 . Length );

            // Randomizing again comes after the strips are loaded, so positions are set on the
            // free-spin strips.
            RandomizeAllReelPositions(slotReels);
        }

        /// <summary>
        /// Registers one five-value pay row per symbol, then copies pays into slotGameSymbolPays by
        /// symbol row j and reel column i. The AddSymbolPay calls must come before the loop,
        /// because the loop reads the values back through GetSymbolPay. The caller's array needs at
        /// least MAX_SYMBOL_COUNT rows and m_iNumberOfReels columns, or the writes throw
        /// IndexOutOfRangeException.
        /// </summary>
        public override void InitSymbolPays(int[,] slotGameSymbolPays)
        {

            // For indices 8 through 18, each row starts at 0 and never decreases from left to
            // right. Index 8 has the largest row, rising from 0 to 5, 20, 50 and 200.
            AddSymbolPay(symbolImageIndices[8],  0, 5, 20, 50, 200);
            AddSymbolPay(symbolImageIndices[9],  0, 2, 15, 40, 100);
            AddSymbolPay(symbolImageIndices[10], 0, 2, 15, 40, 100);
            AddSymbolPay(symbolImageIndices[11], 0, 0, 10, 25, 100);
            AddSymbolPay(symbolImageIndices[12], 0, 0, 10, 25, 100);
            AddSymbolPay(symbolImageIndices[13], 0, 0, 10, 25,  75);
            AddSymbolPay(symbolImageIndices[14], 0, 0,  5, 20,  50);
            AddSymbolPay(symbolImageIndices[15], 0, 0,  5, 20,  50);
            AddSymbolPay(symbolImageIndices[16], 0, 0,  5, 15,  50);
            AddSymbolPay(symbolImageIndices[17], 0, 0,  5, 10,  40);
            AddSymbolPay(symbolImageIndices[18], 0, 0,  5, 10,  40);
            // Index 42's only nonzero value is the third one, 4. This index occurs only on reels 0
            // to 2, in both the base and free-spin strip sets.
            AddSymbolPay(symbolImageIndices[42], 0, 0,  4,  0,   0);
            // Index 0 gets a row of zeros, so it contributes no pay through this table even though
            // it sits on several strips.
            AddSymbolPay(symbolImageIndices[0],  0, 0,  0,  0,   0);

            // Walks every symbol slot up to MAX_SYMBOL_COUNT, not only the thirteen registered
            // above, so unregistered slots receive whatever GetSymbolPay returns for them.
            for (int j = 0; j < MAX_SYMBOL_COUNT; j++)
            {
                for (int i = 0; i < m_iNumberOfReels; i++)
                {
                    slotGameSymbolPays[j, i] = GetSymbolPay(j, i);
                }
            }
        }

        /// <summary>
        /// Ignores nBonusSymbols, so every trigger awards 10 spins; for example, 3 and 5 bonus
        /// symbols both give 10.
        /// </summary>
        public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
        {
            return 10;
        }

        /// <summary>
        /// Retriggers also ignore the symbol count and add the same 10 spins as the initial award.
        /// </summary>
        public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
        {
            return 10;
        }

    }
}
