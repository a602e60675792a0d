/*
 * Supplies a fixed set of forty payline shapes and forty colors by overriding the two setters that
 * the PaylineConfiguration base constructor calls. Each shape is a five-entry int array with
 * values from 1 to 4. Each color channel is written as a 0 to 255 value divided by 255, so it
 * lands between 0 and 1. Nothing is read from outside: constructing the class fills both arrays,
 * and the inherited getters then return them.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// Each instance allocates its own arrays during construction, so two instances never share
    /// shape or color data.
    /// </summary>
    public class PaylineConfiguration_40_Lines_OriginalIP : PaylineConfiguration
    {
        /// <summary>
        /// The body is empty because the base constructor has already run both setters, so both
        /// arrays are filled before this body is reached.
        /// </summary>
        public PaylineConfiguration_40_Lines_OriginalIP()
            : base()
        {

        }

        /// <summary>
        /// Replaces the base class's empty array with a new 40-slot jagged array. Every slot from 0
        /// to 39 is assigned below, so none stays null. Adding a shape means raising the size and
        /// adding a line. The color list currently has the same count, 40.
        /// </summary>
        protected override void SetPaylineShapes()
        {
            paylines = new int[40][];
            // Indices 0 to 3 are the four flat shapes, but in the value order 1, 4, 2, 3, so an
            // index does not follow its value.
            paylines[ 0 ] = new int[] { 1, 1, 1, 1, 1 };
            paylines[ 1 ] = new int[] { 4, 4, 4, 4, 4 };
            paylines[ 2 ] = new int[] { 2, 2, 2, 2, 2 };
            paylines[ 3 ] = new int[] { 3, 3, 3, 3, 3 };
            // Indices 4 to 7 step by one toward the centre entry and back: 4,3,2,3,4 dips to 2 at
            // the centre, while 1,2,3,2,1 rises to 3.
            paylines[ 4 ] = new int[] { 4, 3, 2, 3, 4 };
            paylines[ 5 ] = new int[] { 1, 2, 3, 2, 1 };
            paylines[ 6 ] = new int[] { 3, 2, 1, 2, 3 };
            paylines[ 7 ] = new int[] { 2, 3, 4, 3, 2 };
            // Indices 8 to 14 change value at every step, some by two, as in 4,2,4,2,4 or
            // 1,3,1,3,1. Indices 8 and 14 put a third value at the centre: 3,2,4,2,3 and
            // 2,3,1,3,2.
            paylines[ 8 ] = new int[] { 3, 2, 4, 2, 3 };
            paylines[ 9 ] = new int[] { 4, 3, 4, 3, 4 };
            paylines[ 10 ] = new int[] { 1, 2, 1, 2, 1 };
            paylines[ 11 ] = new int[] { 4, 2, 4, 2, 4 };
            paylines[ 12 ] = new int[] { 2, 1, 2, 1, 2 };
            paylines[ 13 ] = new int[] { 1, 3, 1, 3, 1 };
            paylines[ 14 ] = new int[] { 2, 3, 1, 3, 2 };
            // Indices 15 to 18 keep the three middle entries equal and move only the two ends by
            // one, as in 4,3,3,3,4.
            paylines[ 15 ] = new int[] { 4, 3, 3, 3, 4 };
            paylines[ 16 ] = new int[] { 2, 1, 1, 1, 2 };
            paylines[ 17 ] = new int[] { 3, 4, 4, 4, 3 };
            paylines[ 18 ] = new int[] { 2, 3, 3, 3, 2 };
            // Indices 19 to 25 keep four entries equal and change only the centre by one, as in
            // 2,2,3,2,2. Index 24, which is 3,2,2,2,3, follows the pattern of 15 to 18 instead.
            paylines[ 19 ] = new int[] { 2, 2, 3, 2, 2 };
            paylines[ 20 ] = new int[] { 1, 1, 2, 1, 1 };
            paylines[ 21 ] = new int[] { 4, 4, 3, 4, 4 };
            paylines[ 22 ] = new int[] { 2, 2, 1, 2, 2 };
            paylines[ 23 ] = new int[] { 3, 3, 4, 3, 3 };
            paylines[ 24 ] = new int[] { 3, 2, 2, 2, 3 };
            paylines[ 25 ] = new int[] { 3, 3, 2, 3, 3 };
            // Every shape from 0 to 25 reads the same from either end, while every shape from 26
            // to 39 does not. For example, 1,1,1,2,3 climbs over its last two entries and
            // 4,4,3,2,2 falls through the middle.
            paylines[ 26 ] = new int[] { 1, 1, 1, 2, 3 };
            paylines[ 27 ] = new int[] { 4, 4, 4, 3, 2 };
            paylines[ 28 ] = new int[] { 3, 3, 2, 1, 1 };
            paylines[ 29 ] = new int[] { 1, 2, 2, 2, 3 };
            paylines[ 30 ] = new int[] { 1, 1, 2, 3, 3 };
            paylines[ 31 ] = new int[] { 4, 4, 3, 2, 2 };
            paylines[ 32 ] = new int[] { 2, 2, 3, 4, 4 };
            paylines[ 33 ] = new int[] { 1, 2, 3, 3, 3 };
            paylines[ 34 ] = new int[] { 4, 3, 4, 4, 4 };
            paylines[ 35 ] = new int[] { 4, 3, 3, 3, 2 };
            paylines[ 36 ] = new int[] { 2, 1, 2, 3, 2 };
            paylines[ 37 ] = new int[] { 3, 4, 3, 2, 3 };
            paylines[ 38 ] = new int[] { 1, 2, 1, 1, 1 };
            paylines[ 39 ] = new int[] { 4, 3, 2, 2, 2 };
        }

        /// <summary>
        /// Builds 40 colors, the same count as the shapes, as one array literal.
        /// </summary>
        protected override void SetPaylineColors()
        {
            // Each channel is a 0 to 255 value divided by 255.0f, so 254/255 gives about 0.996 and
            // 255/255 gives exactly 1. The fourth argument of every entry is 255/255, which is
            // 1.0. The float literals force floating-point division; integer division would turn
            // 254/255 into 0.
            paylineColors = new PhantomColor[] {   new PhantomColor(    254.0f/255.0f,      0.0f/255.0f,      0.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(    254.0f/255.0f,    254.0f/255.0f,      0.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(    253.0f/255.0f,     30.0f/255.0f,    181.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(      0.0f/255.0f,     98.0f/255.0f,     11.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(      0.0f/255.0f,      0.0f/255.0f,    254.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(    163.0f/255.0f,      0.0f/255.0f,    240.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(      0.0f/255.0f,    255.0f/255.0f,    255.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(    255.0f/255.0f,    154.0f/255.0f,      2.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(      0.0f/255.0f,    254.0f/255.0f,      0.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(    147.0f/255.0f,    106.0f/255.0f,      0.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(    144.0f/255.0f,    100.0f/255.0f,      1.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(    109.0f/255.0f,     35.0f/255.0f,     10.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(    242.0f/255.0f,    242.0f/255.0f,    242.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(     76.0f/255.0f,     40.0f/255.0f,     86.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(    197.0f/255.0f,    189.0f/255.0f,      0.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(    184.0f/255.0f,      0.0f/255.0f,      0.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(      0.0f/255.0f,      0.0f/255.0f,    163.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(    110.0f/255.0f,    110.0f/255.0f,    184.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(      0.0f/255.0f,    194.0f/255.0f,    178.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(    255.0f/255.0f,    255.0f/255.0f,    224.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(    245.0f/255.0f,    245.0f/255.0f,    155.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(      1.0f/255.0f,    255.0f/255.0f,    192.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(    254.0f/255.0f,    254.0f/255.0f,    158.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(    255.0f/255.0f,    133.0f/255.0f,     61.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(    255.0f/255.0f,     36.0f/255.0f,    254.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(    253.0f/255.0f,    233.0f/255.0f,    160.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(      1.0f/255.0f,    240.0f/255.0f,      1.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(      0.0f/255.0f,    128.0f/255.0f,    255.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(    254.0f/255.0f,    169.0f/255.0f,    166.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(    211.0f/255.0f,    231.0f/255.0f,    255.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(    148.0f/255.0f,     80.0f/255.0f,      0.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(    202.0f/255.0f,    114.0f/255.0f,    201.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(     99.0f/255.0f,    183.0f/255.0f,    105.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(    179.0f/255.0f,    224.0f/255.0f,    165.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(    225.0f/255.0f,    255.0f/255.0f,      1.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(     86.0f/255.0f,     94.0f/255.0f,    254.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(    255.0f/255.0f,    254.0f/255.0f,    112.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(    162.0f/255.0f,    160.0f/255.0f,     86.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(    255.0f/255.0f,    100.0f/255.0f,    106.0f/255.0f,      255.0f/255.0f ) ,
                                              new PhantomColor(    194.0f/255.0f,    194.0f/255.0f,    140.0f/255.0f,      255.0f/255.0f ) } ;
        }
    }
}
