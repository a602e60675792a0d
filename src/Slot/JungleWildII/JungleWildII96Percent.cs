/*
 * Supplies one payout model for Jungle Wild II: a base game strip set, two free-spin strip sets
 * and a line pay table. Each strip-building method first turns the BaseMathSymbols entries into
 * the game's symbol values through symbolImageIndices. It then builds five arrays of those values
 * and hands each one to the matching SlotReel through InitReelStrip, so one call replaces all five
 * strips. InitReelProbs and InitFreeSpinReelProbs build a set and then randomize reel positions,
 * while SetReelProbs, and SetFreeSpinReelProbs called with false, only swap the strips.
 * InitSymbolPays registers the pays and copies the whole table into the game's array.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.JungleWildII {
    /// <summary>
    /// The reel strips and pays of Jungle Wild II's payout variant. Base game reels hold one bonus
    /// each and, past the first reel, two wilds; the free-spin strips of method 0 carry four wilds
    /// on each of those reels, and those of method 2 six, with more idols and shields.
    /// </summary>
    public class JungleWildII96Percent : JungleWildIIMathClass {
        /// <summary>
        /// The class keeps no state of its own; symbolImageIndices is first read when a strip or
        /// pay method runs, so it must be filled by then.
        /// </summary>
        public JungleWildII96Percent() {
        }

        /// <summary>
        /// Replaces the strips of reels 0 to 4 with the base game set.
        /// </summary>
        public void SetReelProbs(SlotReel[] slotReels) {
            // Each local holds the game's symbol value for one BaseMathSymbols entry, so the
            // strips below store these mapped values rather than the enum numbers.
            int W = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_WILD];
            int IDOL = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_A];
            int SHIELD = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_B];
            int NECKLACE = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_C];
            int PENDANT = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_D];
            int HEADDRESS = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_E];
            int FROG = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_F];
            int MONKEY = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_G];
            int TOUCAN = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_H];
            int BIRD = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_I];
            int FLOWER = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_J];
            int ORCHID = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_K];
            // On all five base strips the bonus sits at stop 25, and on reels 1 to 4 the wilds sit
            // at stops 3 and 23, two stops ahead of the bonus.
            int BONUS = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_BONUS];

            // Base game reel 0, 51 stops.
            int[] aiReelAPhantom = {
                MONKEY, BIRD, HEADDRESS, TOUCAN, PENDANT, ORCHID, PENDANT, FROG, TOUCAN, TOUCAN,
                FLOWER, FLOWER, TOUCAN, PENDANT, IDOL, ORCHID, FROG, HEADDRESS, MONKEY, FLOWER,
                ORCHID, MONKEY, ORCHID, NECKLACE, FLOWER, BONUS, FROG, BIRD, IDOL, FLOWER, FROG,
                BIRD, HEADDRESS, ORCHID, TOUCAN, TOUCAN, NECKLACE, SHIELD, HEADDRESS, BIRD, ORCHID,
                BIRD, MONKEY, NECKLACE, BIRD, SHIELD, SHIELD, FLOWER, MONKEY, PENDANT, FROG
            };

            // Base game reel 1, 53 stops.
            int[] aiReelBPhantom = {
                PENDANT, FROG, TOUCAN, W, FLOWER, FLOWER, ORCHID, BIRD, IDOL, IDOL, ORCHID, TOUCAN,
                MONKEY, NECKLACE, HEADDRESS, TOUCAN, FLOWER, ORCHID, FLOWER, FLOWER, BIRD, MONKEY,
                HEADDRESS, W, PENDANT, BONUS, BIRD, FROG, PENDANT, FROG, SHIELD, NECKLACE, MONKEY,
                MONKEY, PENDANT, HEADDRESS, FROG, ORCHID, ORCHID, TOUCAN, FROG, TOUCAN, BIRD,
                TOUCAN, HEADDRESS, FLOWER, SHIELD, BIRD, SHIELD, ORCHID, BIRD, NECKLACE, MONKEY
            };

            // Base game reel 2, 53 stops.
            int[] aiReelCPhantom = {
                MONKEY, MONKEY, IDOL, W, TOUCAN, ORCHID, FROG, PENDANT, PENDANT, BIRD, HEADDRESS,
                ORCHID, FLOWER, ORCHID, PENDANT, MONKEY, HEADDRESS, FLOWER, SHIELD, TOUCAN, FROG,
                HEADDRESS, NECKLACE, W, FLOWER, BONUS, PENDANT, BIRD, NECKLACE, BIRD, HEADDRESS,
                FLOWER, FLOWER, ORCHID, BIRD, ORCHID, IDOL, MONKEY, MONKEY, FROG, TOUCAN, BIRD,
                FROG, SHIELD, ORCHID, TOUCAN, FROG, NECKLACE, SHIELD, TOUCAN, BIRD, TOUCAN, FLOWER
            };

            // Base game reel 3, 53 stops.
            int[] aiReelDPhantom = {
                FLOWER, HEADDRESS, ORCHID, W, FLOWER, TOUCAN, SHIELD, BIRD, PENDANT, FLOWER,
                NECKLACE, TOUCAN, SHIELD, NECKLACE, FROG, FLOWER, NECKLACE, IDOL, BIRD, HEADDRESS,
                FLOWER, BIRD, MONKEY, W, BIRD, BONUS, HEADDRESS, FROG, MONKEY, MONKEY, MONKEY,
                TOUCAN, TOUCAN, ORCHID, SHIELD, PENDANT, FROG, MONKEY, BIRD, TOUCAN, ORCHID,
                ORCHID, FROG, FROG, ORCHID, BIRD, TOUCAN, IDOL, ORCHID, FLOWER, HEADDRESS, PENDANT,
                PENDANT
            };

            // Base game reel 4, 53 stops.
            int[] aiReelEPhantom = {
                ORCHID, ORCHID, BIRD, W, BIRD, BIRD, SHIELD, FROG, TOUCAN, ORCHID, HEADDRESS, IDOL,
                TOUCAN, FROG, MONKEY, HEADDRESS, FROG, BIRD, PENDANT, MONKEY, NECKLACE, IDOL,
                FLOWER, W, BIRD, BONUS, FLOWER, HEADDRESS, PENDANT, TOUCAN, PENDANT, ORCHID,
                SHIELD, ORCHID, NECKLACE, FROG, BIRD, ORCHID, TOUCAN, TOUCAN, FLOWER, NECKLACE,
                TOUCAN, MONKEY, FLOWER, MONKEY, FROG, FLOWER, PENDANT, MONKEY, FLOWER, HEADDRESS,
                SHIELD
            };

            // Reel 0 gets the only base strip with no wild. Each call passes its own array's
            // length, so strips of 51 and 53 stops work side by side.
            slotReels[0].InitReelStrip(aiReelAPhantom, aiReelAPhantom.Length);
            slotReels[1].InitReelStrip(aiReelBPhantom, aiReelBPhantom.Length);
            slotReels[2].InitReelStrip(aiReelCPhantom, aiReelCPhantom.Length);
            slotReels[3].InitReelStrip(aiReelDPhantom, aiReelDPhantom.Length);
            // Only reels 0 to 4 are set, so slotReels needs at least five entries. Positions are
            // left untouched here; InitReelProbs does the randomizing.
            slotReels[4].InitReelStrip(aiReelEPhantom, aiReelEPhantom.Length);
        }

        /// <summary>
        /// Loads the base strips first and then randomizes, so the random positions are taken on
        /// the new strips.
        /// </summary>
        public override void InitReelProbs(SlotReel[] slotReels) {
            SetReelProbs(slotReels);
            RandomizeAllReelPositions(slotReels);
        }

        public override void InitFreeSpinReelProbs(SlotReel[] slotReels, int iFreeSpinMethod) {
            // This path always randomizes. A caller that only wants to swap strips calls
            // SetFreeSpinReelProbs directly with false.
            SetFreeSpinReelProbs(slotReels, iFreeSpinMethod, true);
        }

        /// <summary>
        /// Method 2 gets its own strips; method 0, and any other, those of method 0.
        /// </summary>
        public override void SetFreeSpinReelProbs(SlotReel[] slotReels, int iFreeSpinMethod, bool bRandomizePositions) {
            // For example, an iFreeSpinMethod of 1 or 3 takes the else branch and gets the method
            // 0 strips.
            if (iFreeSpinMethod == 2) {
                SetMethod2FreeSpinReelProbs(slotReels);
            } else {
                SetMethod0FreeSpinReelProbs(slotReels);
            }

            // With false the reels take the new strips but get no new random positions.
            if (bRandomizePositions) {
                RandomizeAllReelPositions(slotReels);
            }
        }

        /// <summary>
        /// Method 0 keeps reel 0 at 51 stops with no wild, and grows reels 1 to 4 from the base
        /// game's 53 stops to 55.
        /// </summary>
        private void SetMethod0FreeSpinReelProbs(SlotReel[] slotReels) {
            int W = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_WILD];
            int IDOL = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_A];
            int SHIELD = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_B];
            int NECKLACE = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_C];
            int PENDANT = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_D];
            int HEADDRESS = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_E];
            int FROG = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_F];
            int MONKEY = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_G];
            int TOUCAN = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_H];
            int BIRD = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_I];
            int FLOWER = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_J];
            int ORCHID = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_K];
            // These thirteen lookups repeat the ones in SetReelProbs and
            // SetMethod2FreeSpinReelProbs. A symbol added to the game must be looked up in each of
            // the three methods before it can appear on that method's strips.
            int BONUS = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_BONUS];

            // Free spins (method 0) reel 0, 51 stops.
            int[] aiReelAPhantom = {
                ORCHID, BIRD, SHIELD, FROG, PENDANT, NECKLACE, PENDANT, BIRD, BIRD, ORCHID, TOUCAN,
                MONKEY, FLOWER, FLOWER, HEADDRESS, BIRD, TOUCAN, FROG, IDOL, FROG, MONKEY, MONKEY,
                PENDANT, NECKLACE, ORCHID, BONUS, TOUCAN, SHIELD, NECKLACE, SHIELD, PENDANT, BIRD,
                FLOWER, TOUCAN, FLOWER, FLOWER, FROG, TOUCAN, FROG, ORCHID, IDOL, MONKEY, TOUCAN,
                BIRD, ORCHID, HEADDRESS, MONKEY, HEADDRESS, HEADDRESS, ORCHID, FLOWER
            };

            // Free spins (method 0) reel 1, 55 stops.
            int[] aiReelBPhantom = {
                SHIELD, HEADDRESS, HEADDRESS, W, FROG, BIRD, TOUCAN, MONKEY, BIRD, FROG, FROG,
                ORCHID, PENDANT, MONKEY, W, SHIELD, HEADDRESS, TOUCAN, FLOWER, ORCHID, FROG,
                NECKLACE, FLOWER, BIRD, ORCHID, BONUS, W, BIRD, BIRD, TOUCAN, TOUCAN, HEADDRESS,
                SHIELD, MONKEY, FROG, NECKLACE, IDOL, W, FLOWER, FLOWER, FLOWER, MONKEY, TOUCAN,
                FLOWER, ORCHID, BIRD, PENDANT, IDOL, PENDANT, ORCHID, PENDANT, NECKLACE, ORCHID,
                MONKEY, TOUCAN
            };

            // Free spins (method 0) reel 2, 55 stops.
            int[] aiReelCPhantom = {
                MONKEY, MONKEY, MONKEY, W, NECKLACE, FLOWER, ORCHID, ORCHID, SHIELD, FROG, TOUCAN,
                HEADDRESS, BIRD, HEADDRESS, W, TOUCAN, FLOWER, TOUCAN, BIRD, FROG, MONKEY, PENDANT,
                TOUCAN, SHIELD, ORCHID, BONUS, W, FROG, HEADDRESS, FROG, BIRD, MONKEY, IDOL,
                PENDANT, FLOWER, HEADDRESS, ORCHID, W, NECKLACE, FLOWER, BIRD, BIRD, FROG, SHIELD,
                BIRD, NECKLACE, FLOWER, TOUCAN, ORCHID, ORCHID, PENDANT, IDOL, FLOWER, PENDANT,
                TOUCAN
            };

            // Free spins (method 0) reel 3, 55 stops.
            int[] aiReelDPhantom = {
                FROG, BIRD, ORCHID, W, SHIELD, SHIELD, FROG, BIRD, BIRD, ORCHID, BIRD, ORCHID,
                IDOL, MONKEY, W, TOUCAN, IDOL, FLOWER, PENDANT, TOUCAN, BIRD, PENDANT, TOUCAN,
                BIRD, FLOWER, BONUS, W, MONKEY, FLOWER, FLOWER, MONKEY, NECKLACE, ORCHID, ORCHID,
                HEADDRESS, NECKLACE, HEADDRESS, W, TOUCAN, PENDANT, FROG, FLOWER, MONKEY, PENDANT,
                NECKLACE, FROG, HEADDRESS, ORCHID, TOUCAN, HEADDRESS, FLOWER, SHIELD, FROG, TOUCAN,
                MONKEY
            };

            // Free spins (method 0) reel 4, 55 stops.
            int[] aiReelEPhantom = {
                BIRD, SHIELD, FLOWER, W, PENDANT, HEADDRESS, ORCHID, HEADDRESS, ORCHID, FROG, BIRD,
                MONKEY, BIRD, TOUCAN, W, MONKEY, ORCHID, FLOWER, ORCHID, FROG, TOUCAN, MONKEY,
                BIRD, IDOL, TOUCAN, BONUS, W, TOUCAN, HEADDRESS, ORCHID, MONKEY, BIRD, IDOL,
                FLOWER, FLOWER, FROG, TOUCAN, W, ORCHID, PENDANT, MONKEY, FLOWER, TOUCAN, PENDANT,
                FLOWER, PENDANT, SHIELD, FROG, FROG, NECKLACE, NECKLACE, HEADDRESS, NECKLACE,
                SHIELD, BIRD
            };

            // On this set's reels 1 to 4 the wilds sit at stops 3, 14, 26 and 37 and the bonus at
            // 25, so a wild always follows directly after the bonus.
            slotReels[0].InitReelStrip(aiReelAPhantom, aiReelAPhantom.Length);
            slotReels[1].InitReelStrip(aiReelBPhantom, aiReelBPhantom.Length);
            slotReels[2].InitReelStrip(aiReelCPhantom, aiReelCPhantom.Length);
            slotReels[3].InitReelStrip(aiReelDPhantom, aiReelDPhantom.Length);
            // These strips stay in place until another strip-building method runs; SetReelProbs is
            // the one here that puts the base strips back.
            slotReels[4].InitReelStrip(aiReelEPhantom, aiReelEPhantom.Length);
        }

        /// <summary>
        /// Method 2 lengthens every reel: reel 0 grows from 51 to 55 stops, and reels 1 to 4 from
        /// 53 to 61, eight stops more than in the base game.
        /// </summary>
        private void SetMethod2FreeSpinReelProbs(SlotReel[] slotReels) {
            int W = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_WILD];
            int IDOL = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_A];
            int SHIELD = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_B];
            int NECKLACE = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_C];
            int PENDANT = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_D];
            int HEADDRESS = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_E];
            int FROG = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_F];
            int MONKEY = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_G];
            int TOUCAN = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_H];
            int BIRD = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_I];
            int FLOWER = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_J];
            int ORCHID = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_K];
            // The lookups match those of the other two strip methods, so all three sets use the
            // same symbol values.
            int BONUS = symbolImageIndices[(int)BaseMathSymbols.SYMBOL_BONUS];

            // Free spins (method 2) reel 0, 55 stops.
            int[] aiReelAPhantom = {
                MONKEY, BIRD, MONKEY, SHIELD, PENDANT, ORCHID, ORCHID, TOUCAN, FLOWER, BIRD,
                SHIELD, ORCHID, FLOWER, TOUCAN, NECKLACE, FLOWER, NECKLACE, PENDANT, TOUCAN,
                TOUCAN, FLOWER, TOUCAN, MONKEY, FLOWER, FROG, MONKEY, IDOL, BONUS, HEADDRESS,
                SHIELD, HEADDRESS, BIRD, ORCHID, BIRD, IDOL, SHIELD, IDOL, IDOL, MONKEY, FROG,
                ORCHID, BIRD, TOUCAN, FROG, HEADDRESS, BIRD, ORCHID, FLOWER, FROG, HEADDRESS,
                PENDANT, SHIELD, FROG, PENDANT, NECKLACE
            };

            // Free spins (method 2) reel 1, 61 stops.
            int[] aiReelBPhantom = {
                FROG, HEADDRESS, SHIELD, W, ORCHID, IDOL, HEADDRESS, MONKEY, BIRD, TOUCAN, MONKEY,
                W, SHIELD, FLOWER, BIRD, ORCHID, ORCHID, TOUCAN, TOUCAN, W, BIRD, PENDANT, FLOWER,
                FLOWER, HEADDRESS, ORCHID, BIRD, BONUS, W, IDOL, FLOWER, NECKLACE, PENDANT, BIRD,
                IDOL, NECKLACE, FROG, W, MONKEY, MONKEY, FROG, IDOL, TOUCAN, FROG, SHIELD, W,
                PENDANT, TOUCAN, SHIELD, ORCHID, HEADDRESS, FLOWER, FROG, ORCHID, BIRD, MONKEY,
                FLOWER, NECKLACE, SHIELD, PENDANT, TOUCAN
            };

            // Free spins (method 2) reel 2, 61 stops.
            int[] aiReelCPhantom = {
                FROG, IDOL, TOUCAN, W, NECKLACE, ORCHID, BIRD, SHIELD, FROG, HEADDRESS, FROG, W,
                PENDANT, MONKEY, ORCHID, FLOWER, HEADDRESS, HEADDRESS, SHIELD, W, PENDANT, SHIELD,
                FLOWER, IDOL, IDOL, NECKLACE, ORCHID, BONUS, W, TOUCAN, TOUCAN, MONKEY, MONKEY,
                FLOWER, MONKEY, TOUCAN, IDOL, W, BIRD, PENDANT, BIRD, TOUCAN, BIRD, SHIELD, SHIELD,
                W, FROG, ORCHID, TOUCAN, FROG, MONKEY, FLOWER, ORCHID, FLOWER, PENDANT, ORCHID,
                BIRD, BIRD, NECKLACE, HEADDRESS, FLOWER
            };

            // Free spins (method 2) reel 3, 61 stops.
            int[] aiReelDPhantom = {
                BIRD, NECKLACE, TOUCAN, W, FLOWER, MONKEY, MONKEY, ORCHID, SHIELD, FLOWER, SHIELD,
                W, FROG, PENDANT, TOUCAN, NECKLACE, BIRD, NECKLACE, SHIELD, W, FLOWER, TOUCAN,
                IDOL, ORCHID, IDOL, BIRD, BIRD, BONUS, W, FROG, FLOWER, MONKEY, MONKEY, FROG,
                PENDANT, PENDANT, PENDANT, W, BIRD, HEADDRESS, SHIELD, FROG, ORCHID, ORCHID,
                MONKEY, W, TOUCAN, TOUCAN, FLOWER, HEADDRESS, HEADDRESS, HEADDRESS, ORCHID, IDOL,
                FROG, TOUCAN, IDOL, ORCHID, SHIELD, BIRD, FLOWER
            };

            // Free spins (method 2) reel 4, 61 stops.
            int[] aiReelEPhantom = {
                FLOWER, SHIELD, BIRD, W, SHIELD, SHIELD, FROG, PENDANT, FROG, IDOL, MONKEY, W,
                TOUCAN, FLOWER, SHIELD, ORCHID, NECKLACE, PENDANT, FLOWER, W, FLOWER, FLOWER,
                TOUCAN, HEADDRESS, MONKEY, TOUCAN, MONKEY, BONUS, W, FLOWER, IDOL, HEADDRESS, IDOL,
                ORCHID, HEADDRESS, BIRD, BIRD, W, NECKLACE, ORCHID, ORCHID, PENDANT, MONKEY, FROG,
                BIRD, W, PENDANT, NECKLACE, BIRD, ORCHID, ORCHID, HEADDRESS, MONKEY, FROG, TOUCAN,
                BIRD, SHIELD, TOUCAN, FROG, IDOL, TOUCAN
            };

            // Reel 0 stays without wilds here too, and its bonus moves to stop 27.
            slotReels[0].InitReelStrip(aiReelAPhantom, aiReelAPhantom.Length);
            // On reels 1 to 4 of this set the wilds sit at stops 3, 11, 19, 28, 37 and 45, eight
            // or nine stops apart, and the bonus at 27, directly before the wild at 28.
            slotReels[1].InitReelStrip(aiReelBPhantom, aiReelBPhantom.Length);
            slotReels[2].InitReelStrip(aiReelCPhantom, aiReelCPhantom.Length);
            slotReels[3].InitReelStrip(aiReelDPhantom, aiReelDPhantom.Length);
            // As with the other sets, each strip's own length goes to InitReelStrip, so the
            // 55-stop and 61-stop strips need no shared size.
            slotReels[4].InitReelStrip(aiReelEPhantom, aiReelEPhantom.Length);
        }

        /// <summary>
        /// Line pays for three, four and five of a kind, left to right; the wild substitutes and
        /// pays on its own. The bonus pays nothing itself: it triggers the free spins.
        /// </summary>
        public override void InitSymbolPays(int[,] slotGameSymbolPays) {
            // The first two pay slots are 0 on every row. Five wilds pay 1500 against 1000 for
            // five of SYMBOL_A, and three wilds pay 100 against SYMBOL_A's 50.
            AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_WILD],  0, 0, 100, 400, 1500);
            AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_A],     0, 0, 50,  200, 1000);
            AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_B],     0, 0, 40,  150, 750);
            AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_C],     0, 0, 30,  100, 500);
            AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_D],     0, 0, 25,  80,  300);
            AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_E],     0, 0, 20,  60,  200);
            // From SYMBOL_A down to SYMBOL_H every pay for three, four or five falls as the rows
            // go down; for example, five of a kind drops from 1000 through 750, 500, 300, 200, 150
            // and 120 to 100.
            AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_F],     0, 0, 15,  50,  150);
            AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_G],     0, 0, 10,  40,  120);
            AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_H],     0, 0, 8,   30,  100);
            // SYMBOL_I, SYMBOL_J and SYMBOL_K all pay 5 for three and differ only for four and
            // five: 20 and 80, 15 and 60, and 10 and 50.
            AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_I],     0, 0, 5,   20,  80);
            AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_J],     0, 0, 5,   15,  60);
            AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_K],     0, 0, 5,   10,  50);
            // The bonus row is still registered, with all zeros, so the bonus has an explicit row
            // in the copied table like every other symbol.
            AddSymbolPay(symbolImageIndices[(int)BaseMathSymbols.SYMBOL_BONUS], 0, 0, 0,   0,   0);

            // Rows run to MAX_SYMBOL_COUNT and columns to m_iNumberOfReels, so slotGameSymbolPays
            // must be at least that large, and rows never registered receive whatever GetSymbolPay
            // returns for them.
            for (int iSymbol = 0; iSymbol < MAX_SYMBOL_COUNT; iSymbol++) {
                for (int iReel = 0; iReel < m_iNumberOfReels; iReel++) {
                    slotGameSymbolPays[iSymbol, iReel] = GetSymbolPay(iSymbol, iReel);
                }
            }
        }
    }
}
