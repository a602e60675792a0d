/*
 * Supplies the forty payline shapes and one color per line to the PaylineConfiguration base class
 * by filling its inherited paylines and paylineColors fields in two overrides. Each shape lists
 * one position per reel across six reels, and the colors follow in the same order, with trailing
 * counts 1 to 40 that match the shape count.
 */
namespace RENNOTIA.Foundation.Slot
{
    public class DragonsOverNanjingPaylineConfig : PaylineConfiguration
    {
        #region Paylines
        /// <summary>
        /// Rebuilds the inherited paylines array on every call, so repeated calls replace the table
        /// rather than add to it.
        /// </summary>
        protected override void SetPaylineShapes()
        {
            // Forty rows of six values, one per reel, matching REEL_COUNT in the math model; every
            // value is 1 to 4. Each row's mirror, with every value v replaced by 5 - v, is also in
            // the table, and after the first four rows the mirrors sit side by side, e.g.
            // {1,2,3,3,2,1} and {4,3,2,2,3,4}. Changing one row without its partner breaks that
            // symmetry.
            paylines = new int[40][] { 
                new int [] {1, 1, 1, 1, 1, 1},
                new int [] {4, 4, 4, 4, 4, 4},
                new int [] {2, 2, 2, 2, 2, 2},
                new int [] {3, 3, 3, 3, 3, 3},

                new int [] {1, 2, 3, 3, 2, 1},
                new int [] {4, 3, 2, 2, 3, 4},
                new int [] {3, 2, 1, 1, 2, 3},
                new int [] {2, 3, 4, 4, 3, 2},

                new int [] {1, 2, 1, 2, 1, 2},
                new int [] {4, 3, 4, 3, 4, 3},
                new int [] {2, 1, 2, 1, 2, 1},
                new int [] {3, 4, 3, 4, 3, 4},

                new int [] {2, 3, 2, 3, 2, 3},
                new int [] {3, 2, 3, 2, 3, 2},
                new int [] {1, 2, 2, 2, 2, 1},
                new int [] {4, 3, 3, 3, 3, 4},
                new int [] {2, 1, 1, 1, 1, 2},
                new int [] {3, 4, 4, 4, 4, 3},
                new int [] {2, 3, 3, 3, 3, 2},
                new int [] {3, 2, 2, 2, 2, 3},

                new int [] {1, 1, 2, 2, 1, 1},
                new int [] {4, 4, 3, 3, 4, 4},
                new int [] {2, 2, 1, 1, 2, 2},
                new int [] {3, 3, 4, 4, 3, 3},
                new int [] {2, 2, 3, 3, 2, 2},
                new int [] {3, 3, 2, 2, 3, 3},
                new int [] {1, 1, 2, 2, 3, 3},
                new int [] {4, 4, 3, 3, 2, 2},
                new int [] {1, 2, 2, 3, 4, 4},
                new int [] {4, 3, 3, 2, 1, 1},
                new int [] {1, 1, 2, 3, 4, 4},
                new int [] {4, 4, 3, 2, 1, 1},
                new int [] {2, 2, 3, 3, 4, 4},
                new int [] {3, 3, 2, 2, 1, 1},

                new int [] {2, 3, 2, 2, 3, 2},
                new int [] {3, 2, 3, 3, 2, 3},
                new int [] {2, 1, 2, 3, 4, 3},
                new int [] {3, 4, 3, 2, 1, 2},
                new int [] {1, 2, 1, 1, 2, 1},
                new int [] {4, 3, 4, 4, 3, 4}
            };
        }
        #endregion

        #region Payline Colors
        /// <summary>
        /// Fills the inherited paylineColors field with forty opaque colors, the same count as the
        /// shapes above.
        /// </summary>
        protected override void SetPaylineColors()
        {
            paylineColors = new PhantomColor[] {
                new PhantomColor((float)0/255, (float)46/255, (float)255/255, 1.0f),    // 1
                new PhantomColor((float)0/255, (float)107/255, (float)255/255, 1.0f),   // 2
                new PhantomColor((float)0/255, (float)130/255, (float)255/255, 1.0f),   // 3
                new PhantomColor((float)0/255, (float)143/255, (float)255/255, 1.0f),   // 4
                new PhantomColor((float)0/255, (float)202/255, (float)255/255, 1.0f),   // 5
                new PhantomColor((float)0/255, (float)215/255, (float)255/255, 1.0f),   // 6
                new PhantomColor((float)0/255, (float)234/255, (float)197/255, 1.0f),   // 7
                new PhantomColor((float)0/255, (float)238/255, (float)178/255, 1.0f),   // 8
                new PhantomColor((float)0/255, (float)244/255, (float)136/255, 1.0f),   // 9
                new PhantomColor((float)0/255, (float)246/255, (float)125/255, 1.0f),   // 10
                new PhantomColor((float)0/255, (float)254/255, (float)80/255, 1.0f),    // 11
                new PhantomColor((float)8/255, (float)254/255, (float)71/255, 1.0f),    // 12
                new PhantomColor((float)19/255, (float)253/255, (float)68/255, 1.0f),   // 13
                new PhantomColor((float)79/255, (float)247/255, (float)51/255, 1.0f),   // 14
                new PhantomColor((float)92/255, (float)246/255, (float)47/255, 1.0f),   // 15
                new PhantomColor((float)108/255, (float)244/255, (float)43/255, 1.0f),  // 16
                new PhantomColor((float)180/255, (float)243/255, (float)40/255, 1.0f),  // 17
                new PhantomColor((float)194/255, (float)236/255, (float)20/255, 1.0f),  // 18
                new PhantomColor((float)210/255, (float)234/255, (float)16/255, 1.0f),  // 19
                new PhantomColor((float)239/255, (float)231/255, (float)9/255, 1.0f),   // 20
                new PhantomColor((float)255/255, (float)217/255, (float)4/255, 1.0f),   // 21
                new PhantomColor((float)255/255, (float)187/255, (float)3/255, 1.0f),   // 22
                new PhantomColor((float)255/255, (float)174/255, (float)2/255, 1.0f),   // 23
                new PhantomColor((float)255/255, (float)167/255, (float)2/255, 1.0f),   // 24
                new PhantomColor((float)255/255, (float)150/255, (float)0/255, 1.0f),   // 25
                new PhantomColor((float)255/255, (float)131/255, (float)1/255, 1.0f),   // 26
                new PhantomColor((float)255/255, (float)99/255, (float)5/255, 1.0f),    // 27
                new PhantomColor((float)255/255, (float)93/255, (float)9/255, 1.0f),    // 28
                new PhantomColor((float)255/255, (float)87/255, (float)12/255, 1.0f),   // 29
                new PhantomColor((float)255/255, (float)60/255, (float)30/255, 1.0f),   // 30
                new PhantomColor((float)255/255, (float)34/255, (float)47/255, 1.0f),   // 31
                new PhantomColor((float)255/255, (float)5/255, (float)66/255, 1.0f),    // 32
                new PhantomColor((float)255/255, (float)1/255, (float)69/255, 1.0f),    // 33
                new PhantomColor((float)247/255, (float)0/255, (float)79/255, 1.0f),    // 34
                new PhantomColor((float)212/255, (float)0/255, (float)120/255, 1.0f),   // 35
                new PhantomColor((float)203/255, (float)1/255, (float)131/255, 1.0f),   // 36
                new PhantomColor((float)193/255, (float)0/255, (float)141/255, 1.0f),   // 37
                new PhantomColor((float)150/255, (float)0/255, (float)193/255, 1.0f),   // 38
                new PhantomColor((float)141/255, (float)0/255, (float)203/255, 1.0f),   // 39
                new PhantomColor((float)116/255, (float)0/255, (float)233/255, 1.0f)    // 40
            };
        }
        #endregion
    }
}
