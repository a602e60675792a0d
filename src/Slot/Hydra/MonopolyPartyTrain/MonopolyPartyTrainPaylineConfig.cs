/*
 * Defines the game's 27 payline shapes across five reels and one display colour for each line. The
 * two overrides of the base configuration fill the inherited paylines and paylineColors arrays.
 */
using UnityEngine;

// Release a hydra!!!!!
namespace RENNOTIA.Foundation.Slot.Hydra.MonopolyPartyTrain
{
    /// <summary>
    /// Has no state of its own. Everything it sets lives in the inherited paylines and
    /// paylineColors arrays.
    /// </summary>
    public class MonopolyPartyTrainPaylineConfig : PaylineConfiguration
    {
        /// <summary>
        /// Nothing is set up here. Shapes and colours come only from the overrides below.
        /// </summary>
        public MonopolyPartyTrainPaylineConfig()
        {
        }

        protected override void SetPaylineShapes()
        {
            // Each inner array gives the row that the line passes through on each reel, left to
            // right, and only rows 1 to 3 are used. For example, {1, 2, 3, 2, 1} runs from row 1
            // down to row 3 at the middle reel and back up. The array position is the payline's
            // index, so reordering the entries changes which line is which, and the colour table
            // must be reordered to match.
            paylines = new int[27][] {
                                new int[]{2, 2, 2, 2, 2},
                                new int[]{1, 1, 1, 1, 1},
                                new int[]{3, 3, 3, 3, 3},
                                new int[]{1, 2, 3, 2, 1},
                                new int[]{3, 2, 1, 2, 3},
                                new int[]{2, 1, 2, 3, 2},
                                new int[]{2, 3, 2, 1, 2},
                                new int[]{1, 1, 2, 3, 3},
                                new int[]{3, 3, 2, 1, 1},
                                new int[]{1, 2, 1, 2, 1},
                                new int[]{3, 2, 3, 2, 3},
                                new int[]{2, 1, 1, 1, 2},
                                new int[]{2, 3, 3, 3, 2},
                                new int[]{1, 2, 2, 2, 1},
                                new int[]{3, 2, 2, 2, 3},
                                new int[]{2, 2, 1, 2, 2},
                                new int[]{2, 2, 3, 2, 2},
                                new int[]{1, 3, 1, 3, 1},
                                new int[]{3, 1, 3, 1, 3},
                                new int[]{3, 1, 2, 1, 3},
                                new int[]{1, 3, 2, 3, 1},
                                new int[]{1, 3, 3, 3, 1},
                                new int[]{3, 1, 1, 1, 3},
                                new int[]{2, 1, 3, 1, 2},
                                new int[]{2, 3, 1, 3, 2},
                                new int[]{1, 1, 3, 1, 1},
                                new int[]{3, 3, 1, 3, 3}
                            };
        }

        /// <summary>
        /// Builds one colour per payline in the same order as the shapes, so there must be exactly
        /// 27 entries. Each channel is written as a 0 to 255 value divided by 255f to give a
        /// fraction; for example, 24 / 255f is about 0.094. The last argument is 1 on every colour.
        /// </summary>
        protected override void SetPaylineColors()
        {
            //Colors are from the .psd file payling tab
            PhantomColor[] payLineColors = new PhantomColor[] {
                new PhantomColor(24 / 255f, 255 / 255f, 198 / 255f, 1),
                new PhantomColor(255 / 255f, 251 / 255f, 0 / 255f, 1),
                new PhantomColor(189 / 255f, 121 / 255f, 239 / 255f, 1),
                new PhantomColor(255 / 255f, 223 / 255f, 8 / 255f, 1),
                new PhantomColor(0 / 255f, 255 / 255f, 255 / 255f, 1),
                new PhantomColor(255 / 255f, 219 / 255f, 0 / 255f, 1),
                new PhantomColor(255 / 255f, 219 / 255f, 0 / 255f, 1),
                new PhantomColor(214 / 255f, 60 / 255f, 231 / 255f, 1),
                new PhantomColor(214 / 255f, 60 / 255f, 231 / 255f, 1),
                new PhantomColor(239 / 255f, 150 / 255f, 8 / 255f, 1),
                new PhantomColor(206 / 255f, 93 / 255f, 255 / 255f, 1),
                new PhantomColor(140 / 255f, 255 / 255f, 0 / 255f, 1),
                new PhantomColor(255 / 255f, 154 / 255f, 0 / 255f, 1),
                new PhantomColor(156 / 255f, 73 / 255f, 255 / 255f, 1),
                new PhantomColor(0 / 255f, 223 / 255f, 255 / 255f, 1),
                new PhantomColor(66 / 255f, 255 / 255f, 165 / 255f, 1),
                new PhantomColor(255 / 255f, 130 / 255f, 115 / 255f, 1),
                new PhantomColor(255 / 255f, 81 / 255f, 0 / 255f, 1),
                new PhantomColor(198 / 255f, 81 / 255f, 222 / 255f, 1),
                new PhantomColor(247 / 255f, 48 / 255f, 255 / 255f, 1),
                new PhantomColor(33 / 255f, 182 / 255f, 255 / 255f, 1),
                new PhantomColor(251 / 255f, 83 / 255f, 255 / 255f, 1),
                new PhantomColor(255 / 255f, 98 / 255f, 145 / 255f, 1),
                new PhantomColor(83 / 255f, 248 / 255f, 31 / 255f, 1),
                new PhantomColor(178 / 255f, 225 / 255f, 71 / 255f, 1),
                new PhantomColor(255 / 255f, 242 / 255f, 62 / 255f, 1),
                new PhantomColor(198 / 255f, 30 / 255f, 211 / 255f, 1)
            };

            // Replaces the inherited colour array. Entry i colours payline i from
            // SetPaylineShapes.
            paylineColors = payLineColors;
        }
    }
}
