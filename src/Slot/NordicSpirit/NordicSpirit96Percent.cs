/*
 * Supplies one NordicSpirit math model with two sets of five reel strips (base game and free
 * spins), a symbol pay table, and a mapping from bonus-symbol count to free spins. Every strip
 * entry and pay key goes through the inherited symbolImageIndices lookup, so reels receive mapped
 * values, not the literal numbers written here. InitReelProbs and InitFreeSpinReelProbs load a
 * strip set into slotReels[0] to [4] and then randomize positions, while the Set methods only
 * load. InitSymbolPays registers pays with AddSymbolPay first and only then copies them out
 * through GetSymbolPay, so that order must hold.
 */
using UnityEngine;
 
namespace RENNOTIA.Foundation.Slot.NordicSpirit {
    /// <summary>
    /// Concrete math model whose data is entirely literal tables; it declares no fields of its own.
    /// The lookups here read symbolImageIndices at 0, 8 through 17 and 42. That inherited
    /// collection must therefore already hold at least 43 entries before any Set, Init or pay
    /// method runs.
    /// </summary>
    public class NordicSpirit96Percent : NordicSpiritMathClass {
        /// <summary>
        /// Sets no state itself; symbolImageIndices, m_iNumberOfReels and MAX_SYMBOL_COUNT are not
        /// declared in this class and are read as inherited.
        /// </summary>
        public NordicSpirit96Percent() {
        }

        /// <summary>
        /// Builds the five base-game strips as new arrays on every call and hands each to its reel
        /// with InitReelStrip; it does not move reel positions, which InitReelProbs does
        /// afterwards. slotReels must have at least five elements, since indices 0 to 4 are read
        /// unconditionally, and any reels past index 4 are left unchanged. Strip lengths are 49,
        /// 55, 65, 58 and 58 for reels 0 to 4, so reels do not share a length. Each array element
        /// is one stop, so a value's share of a strip is its count divided by the strip length.
        /// </summary>
        public override void SetReelProbs(SlotReel[] slotReels) {
            // Reel 0 strip, 49 stops. Index 8 (commented Symbol_Bonus) fills a run of six
            // consecutive stops at positions 2 to 7, which is 6 of 49, about 12.2 percent of the
            // strip. Index 42 sits at positions 11 and 33, index 0 once at 14, and index 9 only at
            // the last position, 48. Inserting or removing an entry shifts every later position
            // and changes the share of every symbol on this reel.
            int[] aiReelAPhantom = {
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[42],    // VW_A_Symbol_Wild
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[42],    // VW_A_Symbol_Wild
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[9]     // VW_A_RaySwitch
            };

            // Reel 1 strip, 55 stops. Index 8 occupies a run of seven at positions 2 to 8, 7 of 55
            // or about 12.7 percent. Index 42 appears at 44 and 47, index 0 once at 34, and index
            // 9 only at the final position, 54. This strip is its own literal, not derived from
            // the reel 0 strip, so an edit to one never carries over to the other.
            int[] aiReelBPhantom = {
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[42],    // VW_A_Symbol_Wild
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[42],    // VW_A_Symbol_Wild
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[9]     // VW_A_RaySwitch
            };

            // Reel 2 strip, the longest base strip at 65 stops. Index 8 takes six consecutive
            // stops at positions 1 to 6, only 6 of 65 or about 9.2 percent, the lowest bonus share
            // of the five base strips. Index 9 appears twice, at 34 and at the final position 64;
            // index 0 appears once at 54; index 42 appears at 58 and 61.
            int[] aiReelCPhantom = {
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[9],     // VW_A_RaySwitch
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[42],    // VW_A_Symbol_Wild
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[42],    // VW_A_Symbol_Wild
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[9]     // VW_A_RaySwitch
            };

            // Reel 3 strip, 58 stops. Index 8 forms a run of eight at positions 3 to 10, 8 of 58
            // or about 13.8 percent. Index 0 appears four times (13, 16, 24 and 57), against once
            // on each of reels 0 to 2. Index 9 sits at 19 and 22, and index 42 at 31 and 53.
            // Unlike reels 0, 1, 2 and 4, this strip ends with index 0 rather than index 9. The
            // comma after its last element is legal C# and adds no entry.
            int[] aiReelDPhantom = {
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[9],     // VW_A_RaySwitch
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[9],     // VW_A_RaySwitch
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[42],    // VW_A_Symbol_Wild
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[42],    // VW_A_Symbol_Wild
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[0],    // VW_A_I_Luv_U
            };

            // Reel 4 strip, 58 stops, with the same length and bonus share as reel 3: index 8 runs
            // eight stops at positions 2 to 9. Index 0 again appears four times (20, 37, 41, 45),
            // and index 9 twice (13 and the final position 57). Index 42 appears only once, at 27,
            // making this the only base strip with a single entry of it.
            int[] aiReelEPhantom = {
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[9],     // VW_A_RaySwitch
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[42],    // VW_A_Symbol_Wild
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[9],     // VW_A_RaySwitch
            };

            // Strips go to reels by position, from the A array on reel 0 to the E array on reel 4.
            // Each length argument is read from the same array it accompanies, so a strip can be
            // lengthened or shortened without touching a separate count; for example, adding one
            // stop to the A array makes this call pass 50 instead of 49.
            slotReels[0].InitReelStrip(aiReelAPhantom, aiReelAPhantom.Length);
            slotReels[1].InitReelStrip(aiReelBPhantom, aiReelBPhantom.Length);
            slotReels[2].InitReelStrip(aiReelCPhantom, aiReelCPhantom.Length);
            slotReels[3].InitReelStrip(aiReelDPhantom, aiReelDPhantom.Length);
            slotReels[4].InitReelStrip(aiReelEPhantom, aiReelEPhantom.Length);

        }

        /// <summary>
        /// Loads the base strips and then randomizes every reel's position. The order matters:
        /// calling RandomizeAllReelPositions first would act on whatever strips the reels held
        /// before this call, not on the ones SetReelProbs is about to install.
        /// </summary>
        public override void InitReelProbs(SlotReel[] slotReels) {
            // Each call rebuilds the same literal arrays, so repeated base initialization installs
            // identical strip contents every time.
            SetReelProbs(slotReels);
            RandomizeAllReelPositions(slotReels);
        }

        /// <summary>
        /// Free-spin counterpart of InitReelProbs with the same load-then-randomize order. Moving
        /// between base and free-spin play through the two Init methods therefore leaves the reels
        /// on positions chosen after the requested strip set was loaded.
        /// </summary>
        public override void InitFreeSpinReelProbs(SlotReel[] slotReels) {
            SetFreeSpinReelProbs(slotReels);
            // Runs only once the free-spin strips are in place, and those differ in length from
            // the base strips on reels 0, 3 and 4.
            RandomizeAllReelPositions(slotReels);
        }

        /// <summary>
        /// Builds and loads the five free-spin strips, again into slotReels[0] to [4] only and
        /// without randomizing. Compared with the base set, each reel carries a longer run of index
        /// 8 (10, 10, 9, 8 and 8 stops). Each also has a run of five consecutive index 0 entries,
        /// where no base strip has two index 0 entries in a row. Lengths become 55, 55, 65, 65 and
        /// 65. Every reel in both sets still contains index 8, 9 and 42 entries.
        /// </summary>
        public override void SetFreeSpinReelProbs(SlotReel[] slotReels) {
            // Free-spin reel 0, 55 stops. Index 8 runs ten stops at positions 3 to 12, 10 of 55 or
            // about 18.2 percent, against 12.2 percent on base reel 0. Index 0 fills positions 15
            // to 19, 5 of 55 or about 9.1 percent. Index 42 sits at 26 and 30, and index 9 only at
            // the last position, 54.
            int[] aiReelAPhantom = {
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[42],    // VW_A_Symbol_Wild
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[42],    // VW_A_Symbol_Wild
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[9]     // VW_A_RaySwitch
            };

            // Free-spin reel 1, 55 stops, with the same run layout as free-spin reel 0: ten index
            // 8 stops at positions 3 to 12 and five index 0 stops at 15 to 19. Index 42 is at 21
            // and 31. Index 9 appears once, at position 38 rather than at the end, so this is the
            // only strip in either set whose last stop is index 15.
            int[] aiReelBPhantom = {
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[42],    // VW_A_Symbol_Wild
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[42],    // VW_A_Symbol_Wild
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[9],     // VW_A_RaySwitch
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[15]     // VW_A_Jack_Orange
            };

            // Free-spin reel 2, 65 stops. Index 8 runs nine stops at positions 2 to 10, about 13.8
            // percent, and index 0 runs five at 13 to 17. Index 42 is at 29 and 36, and index 9
            // appears twice, at 50 and at the final position 64. The blank line before the closing
            // brace has no effect on the array.
            int[] aiReelCPhantom = {
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[42],    // VW_A_Symbol_Wild
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[42],    // VW_A_Symbol_Wild
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[9],     // VW_A_RaySwitch
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[9]     // VW_A_RaySwitch

            };

            // Free-spin reel 3, 65 stops. Index 8 runs eight stops at positions 1 to 8, 8 of 65 or
            // about 12.3 percent. Index 0 runs five at 12 to 16, just after a single index 17
            // entry. Index 42 is at 41 and 47, and index 9 only at the end, position 64.
            int[] aiReelDPhantom = {
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[42],    // VW_A_Symbol_Wild
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[42],    // VW_A_Symbol_Wild
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[9]     // VW_A_RaySwitch
            };

            // Free-spin reel 4, 65 stops, matching free-spin reel 3 in length and in where its
            // runs sit: index 8 at positions 1 to 8 and index 0 at 12 to 16. Only the surrounding
            // entries differ. Index 42 is at 40 and 48, and index 9 is the last stop, 64.
            int[] aiReelEPhantom = {
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[8],  // VW_A_Symbol_Bonus
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[0],    // VW_A_I_Luv_U
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[42],    // VW_A_Symbol_Wild
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[42],    // VW_A_Symbol_Wild
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[11],      // VW_A_Symbol_MidPayA_2
                symbolImageIndices[10],      // VW_A_Symbol_HighPayA_3
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[16],     // VW_A_Ace_Orange
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[15],     // VW_A_Jack_Orange
                symbolImageIndices[13],      // VW_A_Symbol_MidPayB_3
                symbolImageIndices[12],      // VW_A_Symbol_MidPayA_3
                symbolImageIndices[17],     // VW_A_Queen_Black
                symbolImageIndices[14],     // VW_A_Ten_Orange
                symbolImageIndices[9]     // VW_A_RaySwitch
            };

            // Uses the same reel-to-array pairing as the base load, with each length taken from
            // its own array. Lengths change between the two sets on reels 0, 3 and 4 (49 to 55, 58
            // to 65, 58 to 65), so a reel's length depends on which set was loaded last.
            slotReels[0].InitReelStrip(aiReelAPhantom, aiReelAPhantom.Length);
            slotReels[1].InitReelStrip(aiReelBPhantom, aiReelBPhantom.Length);
            slotReels[2].InitReelStrip(aiReelCPhantom, aiReelCPhantom.Length);
            slotReels[3].InitReelStrip(aiReelDPhantom, aiReelDPhantom.Length);
            slotReels[4].InitReelStrip(aiReelEPhantom, aiReelEPhantom.Length);
        }

        /// <summary>
        /// This initializes the pays for the symbols.
        /// Updates the given symbol pays array with the pays for this symbol combo
        /// </summary>
        /// <param name="slotGameSymbolPays"> Should be an array of size [MAX_SYMBOL_COUNT, iNumberOfReels].  This will update the first row of the array. </param>
        public override void InitSymbolPays(int[,] slotGameSymbolPays) {
            // Registers pays keyed by mapped symbol values, each followed by five amounts. These
            // calls must come before the copy loop below, which reads them back through
            // GetSymbolPay. Index 0 is one of only two entries here with a nonzero second amount,
            // 2.
            AddSymbolPay(symbolImageIndices[0],    0, 2, 200,  1000,    10000);
            // Index 9 matches index 0 in its last three amounts, 200, 1000 and 10000, but has 0
            // where index 0 has 2, so the two rows can be edited independently.
            AddSymbolPay(symbolImageIndices[9],    0, 0, 200,  1000,    10000);
            // Index 8, the symbol with the long runs on every strip, is the other entry with a
            // nonzero second amount, 2. Its larger amounts, 50, 200 and 500, sit between the index
            // 0 row and the index 10 row.
            AddSymbolPay(symbolImageIndices[8],    0, 2, 50,   200,     500);
            // From index 10 down to index 17, the second amount is 0 and the last three amounts
            // never rise from one row to the next. They fall from 40, 175 and 450 for index 10 to
            // 5, 50 and 150 for indices 16 and 17.
            AddSymbolPay(symbolImageIndices[10],    0, 0, 40,   175,     450);
            AddSymbolPay(symbolImageIndices[11],    0, 0, 40,   150,     400);
            AddSymbolPay(symbolImageIndices[12],    0, 0, 40,   150,     350);
            AddSymbolPay(symbolImageIndices[13],    0, 0, 25,   100,     300);
            // Indices 14 and 15 carry identical amounts, as do 16 and 17 below, so each pair ends
            // up with identical rows in the copied table.
            AddSymbolPay(symbolImageIndices[14],   0, 0, 10,   75,      200);
            AddSymbolPay(symbolImageIndices[15],   0, 0, 10,   75,      200);
            AddSymbolPay(symbolImageIndices[16], 0, 0, 5,    50,      150);
            AddSymbolPay(symbolImageIndices[17],    0, 0, 5,    50,      150);
            // Index 42 is registered with all five amounts zero, so this registration gives it no
            // pay of its own.
            AddSymbolPay(symbolImageIndices[42],    0, 0, 0,    0,       0);

            // Copies pays into the caller's array over rows 0 to MAX_SYMBOL_COUNT - 1 and columns
            // 0 to m_iNumberOfReels - 1, overwriting each cell. The array must be at least that
            // size or the write throws IndexOutOfRangeException; cells beyond that range keep
            // their values. Rows are raw symbol numbers, so a pay registered above under
            // symbolImageIndices[k] lands in the row equal to that mapped value. For example, the
            // index 8 entry lands in row symbolImageIndices[8], and unregistered rows get whatever
            // GetSymbolPay returns for them.
            for (int iSymbol = 0; iSymbol < MAX_SYMBOL_COUNT; iSymbol++) {
                for (int iReel = 0; iReel < m_iNumberOfReels; iReel++) {
                    // GetSymbolPay is called once per cell, MAX_SYMBOL_COUNT times
                    // m_iNumberOfReels calls in total; with five reels, that is five calls per
                    // symbol row.
                    slotGameSymbolPays[iSymbol, iReel] = GetSymbolPay(iSymbol, iReel);
                }
            }
        }

        /// <summary>
        /// Maps the number of bonus symbols counted by the caller to a free-spin award: 3 gives 10,
        /// 4 gives 25 and 5 gives 100. Any other count, including 0 to 2, negatives and 6 or more,
        /// matches no case and returns the starting value 0, which callers can read as no award.
        /// </summary>
        public override int GetNumberOfInitialFreeSpins(int nBonusSymbols) {
            int nFreeSpins = 0;
            switch (nBonusSymbols) {
                case 3: {
                    nFreeSpins = 10;
                    break;
                }
                case 4:  {
                    nFreeSpins = 25;
                    break;
                }
                case 5: {
                    // Five bonus symbols give four times the four-symbol award (100 against 25)
                    // and ten times the three-symbol award (100 against 10).
                    nFreeSpins = 100;
                    break;
                }
            }
            return nFreeSpins;
        }

        /// <summary>
        /// Retriggers reuse the initial table by delegation, so a change to
        /// GetNumberOfInitialFreeSpins, or an override of it in a subclass, changes retrigger
        /// awards too; for example, four bonus symbols during free spins also yield 25.
        /// </summary>
        public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols) {
            //Retriggers return the same free spin count as the initial
            return this.GetNumberOfInitialFreeSpins(nBonusSymbols);
        }
    }
}
