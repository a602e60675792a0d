/*
 * Sets up the reels and pay table for one slot configuration: one set of five reel strips for
 * normal spins, a second set for free spins, and per-symbol pays. Each strip is an int array built
 * by looking keys up in the inherited symbolImageIndices table, so the strips hold the looked-up
 * values, not the raw keys. InitReelProbs and InitFreeSpinReelProbs each give strips to
 * slotReels[0] through slotReels[4] through InitReelStrip, then call RandomizeAllReelPositions.
 * InitSymbolPays registers pays through AddSymbolPay and then copies them, symbol by reel column,
 * into the caller's two-dimensional array through GetSymbolPay. Normal strips use keys 0, 8–15 and
 * 42, and free-spin strips use 135, 143–150 and 165, with matching pay rows.
 */
using UnityEngine;


namespace RENNOTIA.Foundation.Slot.GameOfDragonsII
{
    /// <summary>
    /// Overrides only the constructor and the three Init methods. symbolImageIndices, AddSymbolPay,
    /// GetSymbolPay, RandomizeAllReelPositions, MAX_SYMBOL_COUNT and m_iNumberOfReels all come from
    /// GameOfDragonsMathClass, so their contents and sizes are set there.
    /// </summary>
    public class GameOfDragonsIIMathTorvovan96Percent : GameOfDragonsII.GameOfDragonsMathClass
    {
        /// <summary>
        /// Adds nothing to the base constructor. No strip or pay is built at construction time; the
        /// tables exist only once the Init methods are called.
        /// </summary>
        public GameOfDragonsIIMathTorvovan96Percent() : base() { }

        /// <summary>
        /// Installs the normal-spin strips. slotReels needs at least five elements because indices
        /// 0 to 4 are written directly. A shorter array throws IndexOutOfRangeException partway
        /// through, after the earlier reels have already received their strips. A null element also
        /// fails at its own InitReelStrip call.
        /// </summary>
        public override void InitReelProbs(SlotReel[] slotReels)
        {
            // Normal reel 0 has 68 entries, mostly keys 12–15. Key 42 appears four times, all in
            // the last twenty positions, and key 8 appears once. Key 0 is absent from this strip.
            int[] paigowPod =
            {
                symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[14],
                symbolImageIndices[8], symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[10],
                symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[9],
                symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[15], symbolImageIndices[11],
                symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[9], symbolImageIndices[14],
                symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[15], symbolImageIndices[14],
                symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[12],
                symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[12],
                symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[11],
                symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[42], symbolImageIndices[14], symbolImageIndices[12],
                symbolImageIndices[11], symbolImageIndices[42], symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[15],
                symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[42], symbolImageIndices[13], symbolImageIndices[15],
                symbolImageIndices[10], symbolImageIndices[12], symbolImageIndices[14], symbolImageIndices[42], symbolImageIndices[11],
                symbolImageIndices[12], symbolImageIndices[15], symbolImageIndices[13]
            };

            // Normal reel 1 has 70 entries, including key 0 three times and key 42 twice. Key 0 is
            // found only on this strip and the next two, and its pay row below is all zeros.
            int[] profitButton =
            {
                symbolImageIndices[8], symbolImageIndices[11], symbolImageIndices[12], symbolImageIndices[8], symbolImageIndices[11],
                symbolImageIndices[12], symbolImageIndices[8], symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[12],
                symbolImageIndices[8], symbolImageIndices[0], symbolImageIndices[12], symbolImageIndices[8], symbolImageIndices[15],
                symbolImageIndices[13], symbolImageIndices[11], symbolImageIndices[0], symbolImageIndices[13], symbolImageIndices[11],
                symbolImageIndices[14], symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[0], symbolImageIndices[13],
                symbolImageIndices[12], symbolImageIndices[8], symbolImageIndices[14], symbolImageIndices[9], symbolImageIndices[12],
                symbolImageIndices[13], symbolImageIndices[8], symbolImageIndices[12], symbolImageIndices[9], symbolImageIndices[13],
                symbolImageIndices[10], symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[11], symbolImageIndices[12],
                symbolImageIndices[13], symbolImageIndices[11], symbolImageIndices[12], symbolImageIndices[13], symbolImageIndices[11],
                symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[42], symbolImageIndices[11], symbolImageIndices[15],
                symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[11], symbolImageIndices[42], symbolImageIndices[12],
                symbolImageIndices[13], symbolImageIndices[10], symbolImageIndices[12], symbolImageIndices[11], symbolImageIndices[9],
                symbolImageIndices[12], symbolImageIndices[11], symbolImageIndices[9], symbolImageIndices[12], symbolImageIndices[10],
                symbolImageIndices[11], symbolImageIndices[8], symbolImageIndices[13], symbolImageIndices[11], symbolImageIndices[12]
            };

            // Normal reel 2 has 70 entries, with key 0 twice and key 42 three times. The three key
            // 42 entries sit at zero-based positions 25, 29 and 33, four apart, so they cluster on
            // one stretch of the strip.
            int[] gold =
            {
                symbolImageIndices[14], symbolImageIndices[9], symbolImageIndices[12], symbolImageIndices[10], symbolImageIndices[15],
                symbolImageIndices[9], symbolImageIndices[11], symbolImageIndices[14], symbolImageIndices[0], symbolImageIndices[11],
                symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[11], symbolImageIndices[9], symbolImageIndices[15],
                symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[0], symbolImageIndices[14],
                symbolImageIndices[11], symbolImageIndices[9], symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[15],
                symbolImageIndices[42], symbolImageIndices[11], symbolImageIndices[9], symbolImageIndices[14], symbolImageIndices[42],
                symbolImageIndices[15], symbolImageIndices[10], symbolImageIndices[11], symbolImageIndices[42], symbolImageIndices[14],
                symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[9], symbolImageIndices[14], symbolImageIndices[10],
                symbolImageIndices[15], symbolImageIndices[9], symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[15],
                symbolImageIndices[9], symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[9], symbolImageIndices[14],
                symbolImageIndices[8], symbolImageIndices[12], symbolImageIndices[9], symbolImageIndices[15], symbolImageIndices[10],
                symbolImageIndices[13], symbolImageIndices[9], symbolImageIndices[14], symbolImageIndices[8], symbolImageIndices[15],
                symbolImageIndices[9], symbolImageIndices[14], symbolImageIndices[8], symbolImageIndices[13], symbolImageIndices[15],
                symbolImageIndices[9], symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[8]
            };

            // Normal reel 3 has 70 entries, with a single key 0 at position 25 and a single key 42
            // at position 50.
            int[] lotusFlower =
            {
                symbolImageIndices[9], symbolImageIndices[12], symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[8],
                symbolImageIndices[14], symbolImageIndices[12], symbolImageIndices[8], symbolImageIndices[14], symbolImageIndices[10],
                symbolImageIndices[11], symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[8], symbolImageIndices[14],
                symbolImageIndices[12], symbolImageIndices[9], symbolImageIndices[15], symbolImageIndices[8], symbolImageIndices[13],
                symbolImageIndices[9], symbolImageIndices[14], symbolImageIndices[10], symbolImageIndices[11], symbolImageIndices[13],
                symbolImageIndices[0], symbolImageIndices[11], symbolImageIndices[13], symbolImageIndices[10], symbolImageIndices[14],
                symbolImageIndices[8], symbolImageIndices[13], symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[12],
                symbolImageIndices[9], symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[8], symbolImageIndices[14],
                symbolImageIndices[11], symbolImageIndices[12], symbolImageIndices[10], symbolImageIndices[15], symbolImageIndices[12],
                symbolImageIndices[9], symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[10], symbolImageIndices[12],
                symbolImageIndices[42], symbolImageIndices[14], symbolImageIndices[8], symbolImageIndices[13], symbolImageIndices[15],
                symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[9], symbolImageIndices[15], symbolImageIndices[11],
                symbolImageIndices[13], symbolImageIndices[14], symbolImageIndices[9], symbolImageIndices[12], symbolImageIndices[10],
                symbolImageIndices[15], symbolImageIndices[8], symbolImageIndices[13], symbolImageIndices[10], symbolImageIndices[15]
            };

            // Normal reel 4 has 68 entries, with one key 42 at position 66 and no key 0. Reels 0
            // and 4 are the two 68-entry strips, and reels 1 to 3 have 70 entries each.
            int[] gourd =
            {
                symbolImageIndices[9], symbolImageIndices[12], symbolImageIndices[10], symbolImageIndices[13], symbolImageIndices[14],
                symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[8],
                symbolImageIndices[15], symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[9],
                symbolImageIndices[14], symbolImageIndices[15], symbolImageIndices[9], symbolImageIndices[12], symbolImageIndices[10],
                symbolImageIndices[14], symbolImageIndices[9], symbolImageIndices[15], symbolImageIndices[13], symbolImageIndices[11],
                symbolImageIndices[9], symbolImageIndices[12], symbolImageIndices[15], symbolImageIndices[10], symbolImageIndices[12],
                symbolImageIndices[13], symbolImageIndices[8], symbolImageIndices[12], symbolImageIndices[9], symbolImageIndices[13],
                symbolImageIndices[14], symbolImageIndices[9], symbolImageIndices[12], symbolImageIndices[10], symbolImageIndices[11],
                symbolImageIndices[15], symbolImageIndices[9], symbolImageIndices[14], symbolImageIndices[11], symbolImageIndices[9],
                symbolImageIndices[13], symbolImageIndices[12], symbolImageIndices[9], symbolImageIndices[11], symbolImageIndices[10],
                symbolImageIndices[13], symbolImageIndices[11], symbolImageIndices[15], symbolImageIndices[10], symbolImageIndices[14],
                symbolImageIndices[15], symbolImageIndices[11], symbolImageIndices[10], symbolImageIndices[14], symbolImageIndices[15],
                symbolImageIndices[10], symbolImageIndices[13], symbolImageIndices[15], symbolImageIndices[12], symbolImageIndices[8],
                symbolImageIndices[13], symbolImageIndices[42], symbolImageIndices[11]
            };

            // Each strip goes to the reel with the same index. The length argument is read from
            // the array itself, so it stays correct if entries are added to or removed from a
            // strip.
            slotReels[0].InitReelStrip(paigowPod, paigowPod.Length);       //Mechanical Reel 0
            slotReels[1].InitReelStrip(profitButton, profitButton.Length); //Mechanical Reel 1
            slotReels[2].InitReelStrip(gold, gold.Length);                 //Mechanical Reel 2
            slotReels[3].InitReelStrip(lotusFlower, lotusFlower.Length);   //Mechanical Reel 3
            slotReels[4].InitReelStrip(gourd, gourd.Length);               //Mechanical Reel 4

            // Called only after all five strips are installed, so it runs over the strips just set
            // up.
            RandomizeAllReelPositions(slotReels);
        }
        /// <summary>
        /// Installs the free-spin strips in the same reel order and ends with the same call as
        /// InitReelProbs. The same requirement of at least five non-null reels applies. Reel
        /// lengths match the normal set: 68, 70, 70, 70 and 68.
        /// </summary>
        public override void InitFreeSpinReelProbs(SlotReel[] slotReels)
        {
            // Free-spin reel 0 has 68 entries laid out six to a row, drawn from keys 143–150. It
            // has one key 165 and no key 135, just as normal reel 0 has no key 0.
            int[] paigowPod =
            {
                symbolImageIndices[150], symbolImageIndices[149], symbolImageIndices[147], symbolImageIndices[148], symbolImageIndices[150], symbolImageIndices[149],
                symbolImageIndices[146], symbolImageIndices[148], symbolImageIndices[147], symbolImageIndices[149], symbolImageIndices[150], symbolImageIndices[143],
                symbolImageIndices[149], symbolImageIndices[148], symbolImageIndices[147], symbolImageIndices[149], symbolImageIndices[148], symbolImageIndices[150],
                symbolImageIndices[146], symbolImageIndices[148], symbolImageIndices[147], symbolImageIndices[150], symbolImageIndices[149], symbolImageIndices[147],
                symbolImageIndices[148], symbolImageIndices[150], symbolImageIndices[146], symbolImageIndices[147], symbolImageIndices[150], symbolImageIndices[146],
                symbolImageIndices[149], symbolImageIndices[150], symbolImageIndices[147], symbolImageIndices[149], symbolImageIndices[150], symbolImageIndices[147],
                symbolImageIndices[145], symbolImageIndices[150], symbolImageIndices[148], symbolImageIndices[147], symbolImageIndices[146], symbolImageIndices[150],
                symbolImageIndices[145], symbolImageIndices[149], symbolImageIndices[148], symbolImageIndices[146], symbolImageIndices[147], symbolImageIndices[150],
                symbolImageIndices[149], symbolImageIndices[147], symbolImageIndices[165], symbolImageIndices[149], symbolImageIndices[147], symbolImageIndices[146],
                symbolImageIndices[150], symbolImageIndices[147], symbolImageIndices[144], symbolImageIndices[148], symbolImageIndices[149], symbolImageIndices[146],
                symbolImageIndices[150], symbolImageIndices[147], symbolImageIndices[146], symbolImageIndices[149], symbolImageIndices[150], symbolImageIndices[147],
                symbolImageIndices[148], symbolImageIndices[146]
            };

            // Free-spin reel 1 has 70 entries. Key 135, which mirrors key 0 in the pay table, sits
            // at every third position from 2 to 29, ten times in all, against three times on
            // normal reel 1. Key 165 appears once.
            int[] profitButton =
            {
                symbolImageIndices[148], symbolImageIndices[147], symbolImageIndices[135], symbolImageIndices[148], symbolImageIndices[146], symbolImageIndices[135],
                symbolImageIndices[148], symbolImageIndices[147], symbolImageIndices[135], symbolImageIndices[146], symbolImageIndices[148], symbolImageIndices[135],
                symbolImageIndices[146], symbolImageIndices[147], symbolImageIndices[135], symbolImageIndices[143], symbolImageIndices[147], symbolImageIndices[135],
                symbolImageIndices[148], symbolImageIndices[146], symbolImageIndices[135], symbolImageIndices[147], symbolImageIndices[143], symbolImageIndices[135],
                symbolImageIndices[148], symbolImageIndices[147], symbolImageIndices[135], symbolImageIndices[148], symbolImageIndices[146], symbolImageIndices[135],
                symbolImageIndices[148], symbolImageIndices[147], symbolImageIndices[143], symbolImageIndices[146], symbolImageIndices[147], symbolImageIndices[148],
                symbolImageIndices[145], symbolImageIndices[146], symbolImageIndices[143], symbolImageIndices[148], symbolImageIndices[150], symbolImageIndices[144],
                symbolImageIndices[147], symbolImageIndices[143], symbolImageIndices[146], symbolImageIndices[150], symbolImageIndices[147], symbolImageIndices[145],
                symbolImageIndices[146], symbolImageIndices[148], symbolImageIndices[165], symbolImageIndices[146], symbolImageIndices[147], symbolImageIndices[148],
                symbolImageIndices[143], symbolImageIndices[147], symbolImageIndices[150], symbolImageIndices[145], symbolImageIndices[147], symbolImageIndices[144],
                symbolImageIndices[149], symbolImageIndices[146], symbolImageIndices[147], symbolImageIndices[144], symbolImageIndices[146], symbolImageIndices[143],
                symbolImageIndices[148], symbolImageIndices[146], symbolImageIndices[147], symbolImageIndices[143]
            };

            // Free-spin reel 2 has 70 entries. Key 135 appears at every third position from 8 to
            // 26, seven times, against twice on normal reel 2. Key 165 appears once, at position
            // 37.
            int[] gold =
            {
                symbolImageIndices[149], symbolImageIndices[146], symbolImageIndices[144], symbolImageIndices[149], symbolImageIndices[143], symbolImageIndices[147],
                symbolImageIndices[144], symbolImageIndices[149], symbolImageIndices[135], symbolImageIndices[150], symbolImageIndices[146], symbolImageIndices[135],
                symbolImageIndices[144], symbolImageIndices[150], symbolImageIndices[135], symbolImageIndices[146], symbolImageIndices[149], symbolImageIndices[135],
                symbolImageIndices[150], symbolImageIndices[144], symbolImageIndices[135], symbolImageIndices[150], symbolImageIndices[149], symbolImageIndices[135],
                symbolImageIndices[144], symbolImageIndices[150], symbolImageIndices[135], symbolImageIndices[144], symbolImageIndices[149], symbolImageIndices[146],
                symbolImageIndices[145], symbolImageIndices[148], symbolImageIndices[143], symbolImageIndices[149], symbolImageIndices[146], symbolImageIndices[144],
                symbolImageIndices[150], symbolImageIndices[165], symbolImageIndices[149], symbolImageIndices[150], symbolImageIndices[144], symbolImageIndices[149],
                symbolImageIndices[145], symbolImageIndices[150], symbolImageIndices[144], symbolImageIndices[149], symbolImageIndices[145], symbolImageIndices[146],
                symbolImageIndices[144], symbolImageIndices[149], symbolImageIndices[150], symbolImageIndices[144], symbolImageIndices[146], symbolImageIndices[149],
                symbolImageIndices[144], symbolImageIndices[150], symbolImageIndices[146], symbolImageIndices[149], symbolImageIndices[143], symbolImageIndices[150],
                symbolImageIndices[149], symbolImageIndices[146], symbolImageIndices[143], symbolImageIndices[149], symbolImageIndices[150], symbolImageIndices[148],
                symbolImageIndices[144], symbolImageIndices[149], symbolImageIndices[150], symbolImageIndices[144]
            };

            // Free-spin reel 3 has 70 entries. Key 135 appears at every third position from 8 to
            // 23, six times. Key 165 appears five times, at positions 31, 35, 40, 48 and 53,
            // against a single key 42 on normal reel 3.
            int[] lotusFlower =
            {
                symbolImageIndices[148], symbolImageIndices[147], symbolImageIndices[150], symbolImageIndices[149], symbolImageIndices[144], symbolImageIndices[146],
                symbolImageIndices[145], symbolImageIndices[148], symbolImageIndices[135], symbolImageIndices[149], symbolImageIndices[145], symbolImageIndices[135],
                symbolImageIndices[143], symbolImageIndices[150], symbolImageIndices[135], symbolImageIndices[145], symbolImageIndices[149], symbolImageIndices[135],
                symbolImageIndices[145], symbolImageIndices[148], symbolImageIndices[135], symbolImageIndices[146], symbolImageIndices[148], symbolImageIndices[135],
                symbolImageIndices[145], symbolImageIndices[148], symbolImageIndices[147], symbolImageIndices[144], symbolImageIndices[150], symbolImageIndices[143],
                symbolImageIndices[147], symbolImageIndices[165], symbolImageIndices[146], symbolImageIndices[144], symbolImageIndices[150], symbolImageIndices[165],
                symbolImageIndices[147], symbolImageIndices[146], symbolImageIndices[144], symbolImageIndices[150], symbolImageIndices[165], symbolImageIndices[147],
                symbolImageIndices[144], symbolImageIndices[150], symbolImageIndices[145], symbolImageIndices[148], symbolImageIndices[143], symbolImageIndices[146],
                symbolImageIndices[165], symbolImageIndices[147], symbolImageIndices[148], symbolImageIndices[143], symbolImageIndices[149], symbolImageIndices[165],
                symbolImageIndices[148], symbolImageIndices[145], symbolImageIndices[149], symbolImageIndices[144], symbolImageIndices[146], symbolImageIndices[145],
                symbolImageIndices[148], symbolImageIndices[147], symbolImageIndices[144], symbolImageIndices[148], symbolImageIndices[149], symbolImageIndices[145],
                symbolImageIndices[150], symbolImageIndices[149], symbolImageIndices[146], symbolImageIndices[143]
            };

            // Free-spin reel 4 has 68 entries with key 165 seven times and no key 135. The
            // matching normal reel has key 42 only once, so this reel carries far more of it in
            // free spins.
            int[] gourd =
            {
                symbolImageIndices[149], symbolImageIndices[143], symbolImageIndices[150], symbolImageIndices[165], symbolImageIndices[147], symbolImageIndices[149],
                symbolImageIndices[150], symbolImageIndices[145], symbolImageIndices[146], symbolImageIndices[149], symbolImageIndices[145], symbolImageIndices[146],
                symbolImageIndices[147], symbolImageIndices[165], symbolImageIndices[148], symbolImageIndices[147], symbolImageIndices[144], symbolImageIndices[149],
                symbolImageIndices[145], symbolImageIndices[147], symbolImageIndices[165], symbolImageIndices[148], symbolImageIndices[147], symbolImageIndices[144],
                symbolImageIndices[150], symbolImageIndices[146], symbolImageIndices[149], symbolImageIndices[148], symbolImageIndices[147], symbolImageIndices[144],
                symbolImageIndices[146], symbolImageIndices[145], symbolImageIndices[149], symbolImageIndices[143], symbolImageIndices[146], symbolImageIndices[144],
                symbolImageIndices[150], symbolImageIndices[145], symbolImageIndices[149], symbolImageIndices[148], symbolImageIndices[150], symbolImageIndices[145],
                symbolImageIndices[146], symbolImageIndices[150], symbolImageIndices[145], symbolImageIndices[149], symbolImageIndices[165], symbolImageIndices[147],
                symbolImageIndices[148], symbolImageIndices[165], symbolImageIndices[146], symbolImageIndices[148], symbolImageIndices[165], symbolImageIndices[150],
                symbolImageIndices[146], symbolImageIndices[149], symbolImageIndices[148], symbolImageIndices[150], symbolImageIndices[144], symbolImageIndices[147],
                symbolImageIndices[150], symbolImageIndices[148], symbolImageIndices[165], symbolImageIndices[149], symbolImageIndices[146], symbolImageIndices[150],
                symbolImageIndices[145], symbolImageIndices[148]
            };

            // Same index-for-index assignment as in InitReelProbs. Because each length comes from
            // its array, editing a strip needs no other change here.
            slotReels[0].InitReelStrip(paigowPod, paigowPod.Length);
            slotReels[1].InitReelStrip(profitButton, profitButton.Length);
            slotReels[2].InitReelStrip(gold, gold.Length);
            slotReels[3].InitReelStrip(lotusFlower, lotusFlower.Length);
            slotReels[4].InitReelStrip(gourd, gourd.Length);

            // Called after the five free-spin strips are in place, in the same order as the normal
            // setup.
            RandomizeAllReelPositions(slotReels);
        }
        /// <summary>
        /// Fills the pay table in two steps: register every symbol's pays with AddSymbolPay, then
        /// copy them out. The slotGameSymbolPays parameter is only written here. It must be at
        /// least MAX_SYMBOL_COUNT by m_iNumberOfReels, or the copy throws IndexOutOfRangeException.
        /// </summary>
        public override void InitSymbolPays(int[,] slotGameSymbolPays)
        {
            // Each call passes a looked-up symbol value followed by five pay values. Key 8 is the
            // only normal key whose second value is nonzero, running 0, 2, 100, 500, 1500. Keys 9
            // to 15 and 42 all start paying only at the third value.
            AddSymbolPay(symbolImageIndices[8], 0, 2, 100, 500, 1500);
            AddSymbolPay(symbolImageIndices[9], 0, 0, 20, 100, 500);
            AddSymbolPay(symbolImageIndices[10], 0, 0, 20, 100, 500);
            AddSymbolPay(symbolImageIndices[11], 0, 0, 15, 50, 100);
            AddSymbolPay(symbolImageIndices[12], 0, 0, 10, 20, 100);
            AddSymbolPay(symbolImageIndices[13], 0, 0, 5, 20, 100);
            AddSymbolPay(symbolImageIndices[14], 0, 0, 5, 20, 100);
            AddSymbolPay(symbolImageIndices[15], 0, 0, 5, 20, 100);
            // Key 0 is registered with all five values zero, so a count of it on the reels earns
            // nothing from this table.
            AddSymbolPay(symbolImageIndices[0], 0, 0, 0, 0, 0);
            // Key 42 pays 2, 10 and 50 in its last three values, the smallest nonzero pays in the
            // table.
            AddSymbolPay(symbolImageIndices[42], 0, 0, 2, 10, 50);
            // The free-spin rows repeat the rows above value for value: 143 to 150 mirror 8 to 15,
            // 135 mirrors 0, and 165 mirrors 42. A change to any pay row needs the same change in
            // its counterpart to keep normal and free-spin pays equal.
            AddSymbolPay(symbolImageIndices[143], 0, 2, 100, 500, 1500);
            AddSymbolPay(symbolImageIndices[144], 0, 0, 20, 100, 500);
            AddSymbolPay(symbolImageIndices[145], 0, 0, 20, 100, 500);
            AddSymbolPay(symbolImageIndices[146], 0, 0, 15, 50, 100);
            AddSymbolPay(symbolImageIndices[147], 0, 0, 10, 20, 100);
            AddSymbolPay(symbolImageIndices[148], 0, 0, 5, 20, 100);
            AddSymbolPay(symbolImageIndices[149], 0, 0, 5, 20, 100);
            AddSymbolPay(symbolImageIndices[150], 0, 0, 5, 20, 100);
            AddSymbolPay(symbolImageIndices[135], 0, 0, 0, 0, 0);
            AddSymbolPay(symbolImageIndices[165], 0, 0, 2, 10, 50);

            // Runs after every AddSymbolPay call, so the copy sees the finished registrations.
            // Here i is a raw symbol value from 0 to MAX_SYMBOL_COUNT - 1, not a key into
            // symbolImageIndices. Only symbol values below MAX_SYMBOL_COUNT therefore reach
            // slotGameSymbolPays.
            for (int i = 0; i < MAX_SYMBOL_COUNT; ++i)
            {
                // j walks the reel columns from 0 to m_iNumberOfReels - 1, while each AddSymbolPay
                // call above supplies five values.
                for (int j = 0; j < m_iNumberOfReels; ++j)
                {
                    // Every cell in that range is overwritten, so anything the caller had stored
                    // in slotGameSymbolPays before this call is not kept.
                    slotGameSymbolPays[i, j] = GetSymbolPay(i, j);
                }
            }
        }
    }
}
