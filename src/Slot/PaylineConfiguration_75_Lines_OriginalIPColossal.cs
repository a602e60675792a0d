/*
 * Supplies seventy-five payline shapes with values from 1 to 12, and seventy-five colors, through
 * the two setters that the PaylineConfiguration base constructor calls. The shapes follow a few
 * five-entry templates, each shifted one value at a time across the range 1 to 12 as far as it
 * fits. The colors are one block of 25 written out three times, given directly as 0 to 1 floats
 * rather than as byte values over 255.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// Each construction fills fresh arrays through the overrides below, so instances never share
    /// data.
    /// </summary>
    public class PaylineConfiguration_75_Lines_OriginalIPColossal : PaylineConfiguration
    {
        /// <summary>
        /// The empty body relies on the base constructor having already filled both arrays.
        /// </summary>
        public PaylineConfiguration_75_Lines_OriginalIPColossal()
            : base()
        {

        }

        /// <summary>
        /// All values stay within 1 to 12, and every shape has exactly five entries.
        /// </summary>
        protected override void SetPaylineShapes()
        {
            // The size matches the seven groups below exactly: 12 + 10 + 10 + 11 + 11 + 11 + 10 =
            // 75 shapes.
            paylines = new int[ 75 ][ ];
            // Indices 0 to 11 are flat shapes in which index n holds the value n + 1 throughout,
            // so index 5 is all 6s.
            paylines[ 0 ] = new int[] { 1, 1, 1, 1, 1 };
            paylines[ 1 ] = new int[] { 2, 2, 2, 2, 2 };
            paylines[ 2 ] = new int[] { 3, 3, 3, 3, 3 };
            paylines[ 3 ] = new int[] { 4, 4, 4, 4, 4 };
            paylines[ 4 ] = new int[] { 5, 5, 5, 5, 5 };
            paylines[ 5 ] = new int[] { 6, 6, 6, 6, 6 };
            paylines[ 6 ] = new int[] { 7, 7, 7, 7, 7 };
            paylines[ 7 ] = new int[] { 8, 8, 8, 8, 8 };
            paylines[ 8 ] = new int[] { 9, 9, 9, 9, 9 };
            paylines[ 9 ] = new int[] { 10, 10, 10, 10, 10 };
            paylines[ 10 ] = new int[] { 11, 11, 11, 11, 11 };
            paylines[ 11 ] = new int[] { 12, 12, 12, 12, 12 };
            // Indices 12 to 21 follow a, a+1, a+2, a+1, a for a = 1 to 10, with index 12 + k using
            // a = k + 1. The group stops at a = 10 because the centre a+2 then reaches 12, the
            // largest value used. For example, index 19 gives 8,9,10,9,8.
            paylines[ 12 ] = new int[] { 1, 2, 3, 2, 1 };
            paylines[ 13 ] = new int[] { 2, 3, 4, 3, 2 };
            paylines[ 14 ] = new int[] { 3, 4, 5, 4, 3 };
            paylines[ 15 ] = new int[] { 4, 5, 6, 5, 4 };
            paylines[ 16 ] = new int[] { 5, 6, 7, 6, 5 };
            paylines[ 17 ] = new int[] { 6, 7, 8, 7, 6 };
            paylines[ 18 ] = new int[] { 7, 8, 9, 8, 7 };
            paylines[ 19 ] = new int[] { 8, 9, 10, 9, 8 };
            paylines[ 20 ] = new int[] { 9, 10, 11, 10, 9 };
            paylines[ 21 ] = new int[] { 10, 11, 12, 11, 10 };
            // Indices 22 to 31 mirror the previous group downward: a, a-1, a-2, a-1, a for a = 12
            // down to 3. Index 22 + k uses a = 12 - k, so the centre never drops below 1. For
            // example, index 24 gives 10,9,8,9,10.
            paylines[ 22 ] = new int[] { 12, 11, 10, 11, 12 };
            paylines[ 23 ] = new int[] { 11, 10, 9, 10, 11 };
            paylines[ 24 ] = new int[] { 10, 9, 8, 9, 10 };
            paylines[ 25 ] = new int[] { 9, 8, 7, 8, 9 };
            paylines[ 26 ] = new int[] { 8, 7, 6, 7, 8 };
            paylines[ 27 ] = new int[] { 7, 6, 5, 6, 7 };
            paylines[ 28 ] = new int[] { 6, 5, 4, 5, 6 };
            paylines[ 29 ] = new int[] { 5, 4, 3, 4, 5 };
            paylines[ 30 ] = new int[] { 4, 3, 2, 3, 4 };
            paylines[ 31 ] = new int[] { 3, 2, 1, 2, 3 };
            // Indices 32 to 42 alternate a, a+1, a, a+1, a for a = 1 to 11, with index 32 + k
            // using a = k + 1. Index 42 gives 11,12,11,12,11, the last shape that fits below 13.
            paylines[ 32 ] = new int[] { 1, 2, 1, 2, 1 };
            paylines[ 33 ] = new int[] { 2, 3, 2, 3, 2 };
            paylines[ 34 ] = new int[] { 3, 4, 3, 4, 3 };
            paylines[ 35 ] = new int[] { 4, 5, 4, 5, 4 };
            paylines[ 36 ] = new int[] { 5, 6, 5, 6, 5 };
            paylines[ 37 ] = new int[] { 6, 7, 6, 7, 6 };
            paylines[ 38 ] = new int[] { 7, 8, 7, 8, 7 };
            paylines[ 39 ] = new int[] { 8, 9, 8, 9, 8 };
            paylines[ 40 ] = new int[] { 9, 10, 9, 10, 9 };
            paylines[ 41 ] = new int[] { 10, 11, 10, 11, 10 };
            paylines[ 42 ] = new int[] { 11, 12, 11, 12, 11 };
            // Indices 43 to 53 alternate the other way, a, a-1, a, a-1, a, for a = 12 down to 2.
            // Index 43 + k uses a = 12 - k, so index 53 gives 2,1,2,1,2.
            paylines[ 43 ] = new int[] { 12, 11, 12, 11, 12 };
            paylines[ 44 ] = new int[] { 11, 10, 11, 10, 11 };
            paylines[ 45 ] = new int[] { 10, 9, 10, 9, 10 };
            paylines[ 46 ] = new int[] { 9, 8, 9, 8, 9 };
            paylines[ 47 ] = new int[] { 8, 7, 8, 7, 8 };
            paylines[ 48 ] = new int[] { 7, 6, 7, 6, 7 };
            paylines[ 49 ] = new int[] { 6, 5, 6, 5, 6 };
            paylines[ 50 ] = new int[] { 5, 4, 5, 4, 5 };
            paylines[ 51 ] = new int[] { 4, 3, 4, 3, 4 };
            paylines[ 52 ] = new int[] { 3, 2, 3, 2, 3 };
            paylines[ 53 ] = new int[] { 2, 1, 2, 1, 2 };
            // Indices 54 to 64 raise a three-entry plateau, a, a+1, a+1, a+1, a, for a = 1 to 11.
            // Index 54 + k uses a = k + 1, so index 64 gives 11,12,12,12,11.
            paylines[ 54 ] = new int[] { 1, 2, 2, 2, 1 };
            paylines[ 55 ] = new int[] { 2, 3, 3, 3, 2 };
            paylines[ 56 ] = new int[] { 3, 4, 4, 4, 3 };
            paylines[ 57 ] = new int[] { 4, 5, 5, 5, 4 };
            paylines[ 58 ] = new int[] { 5, 6, 6, 6, 5 };
            paylines[ 59 ] = new int[] { 6, 7, 7, 7, 6 };
            paylines[ 60 ] = new int[] { 7, 8, 8, 8, 7 };
            paylines[ 61 ] = new int[] { 8, 9, 9, 9, 8 };
            paylines[ 62 ] = new int[] { 9, 10, 10, 10, 9 };
            paylines[ 63 ] = new int[] { 10, 11, 11, 11, 10 };
            paylines[ 64 ] = new int[] { 11, 12, 12, 12, 11 };
            // Indices 65 to 74 sink the middle instead, a, a-1, a-1, a-1, a, for a = 12 down to 3.
            // Index 65 + k uses a = 12 - k, so the last shape is 3,2,2,2,3 and the group has ten
            // entries.
            paylines[ 65 ] = new int[] { 12, 11, 11, 11, 12 };
            paylines[ 66 ] = new int[] { 11, 10, 10, 10, 11 };
            paylines[ 67 ] = new int[] { 10, 9, 9, 9, 10 };
            paylines[ 68 ] = new int[] { 9, 8, 8, 8, 9 };
            paylines[ 69 ] = new int[] { 8, 7, 7, 7, 8 };
            paylines[ 70 ] = new int[] { 7, 6, 6, 6, 7 };
            paylines[ 71 ] = new int[] { 6, 5, 5, 5, 6 };
            paylines[ 72 ] = new int[] { 5, 4, 4, 4, 5 };
            paylines[ 73 ] = new int[] { 4, 3, 3, 3, 4 };
            paylines[ 74 ] = new int[] { 3, 2, 2, 2, 3 };
        }

        /// <summary>
        /// Builds 75 colors, the same count as the shapes.
        /// </summary>
        protected override void SetPaylineColors()
        {
            // The literal lists one block of 25 colors three times over. Entries 0, 25 and 50 are
            // all 1,0,0, and in general entry i equals entry i mod 25. Changing one color in all
            // three blocks keeps that pattern. Alpha is 1.0 throughout.
            paylineColors = new PhantomColor[] { new PhantomColor( 1.000f, 0.000f, 0.000f, 1.000f ) ,
                                                 new PhantomColor( 1.000f, 1.000f, 0.000f, 1.000f ) ,
                                                 new PhantomColor( 1.000f, 0.173f, 1.000f, 1.000f ) ,
                                                 new PhantomColor( 0.149f, 0.518f, 0.102f, 1.000f ) ,
                                                 new PhantomColor( 0.196f, 0.071f, 0.996f, 1.000f ) ,
                                                 new PhantomColor( 0.588f, 0.000f, 0.698f, 1.000f ) ,
                                                 new PhantomColor( 0.000f, 1.000f, 1.000f, 1.000f ) ,
                                                 new PhantomColor( 1.000f, 0.682f, 0.000f, 1.000f ) ,
                                                 new PhantomColor( 0.000f, 1.000f, 0.000f, 1.000f ) ,
                                                 new PhantomColor( 0.831f, 0.620f, 0.094f, 1.000f ) ,
                                                 new PhantomColor( 0.467f, 0.718f, 1.000f, 1.000f ) ,
                                                 new PhantomColor( 1.000f, 0.533f, 0.325f, 1.000f ) ,
                                                 new PhantomColor( 0.788f, 0.788f, 0.788f, 1.000f ) ,
                                                 new PhantomColor( 0.910f, 0.604f, 1.000f, 1.000f ) ,
                                                 new PhantomColor( 0.749f, 0.686f, 0.000f, 1.000f ) ,
                                                 new PhantomColor( 0.576f, 0.000f, 0.000f, 1.000f ) ,
                                                 new PhantomColor( 0.000f, 0.043f, 0.871f, 1.000f ) ,
                                                 new PhantomColor( 0.631f, 0.651f, 0.976f, 1.000f ) ,
                                                 new PhantomColor( 0.000f, 0.996f, 0.957f, 1.000f ) ,
                                                 new PhantomColor( 0.886f, 0.757f, 0.490f, 1.000f ) ,
                                                 new PhantomColor( 0.000f, 1.000f, 0.498f, 1.000f ) ,
                                                 new PhantomColor( 0.000f, 0.980f, 0.498f, 1.000f ) ,
                                                 new PhantomColor( 0.898f, 0.875f, 0.529f, 1.000f ) ,
                                                 new PhantomColor( 0.910f, 0.502f, 0.294f, 1.000f ) ,
                                                 new PhantomColor( 0.996f, 0.208f, 0.988f, 1.000f ) ,
                                                 new PhantomColor( 1.000f, 0.000f, 0.000f, 1.000f ) ,
                                                 new PhantomColor( 1.000f, 1.000f, 0.000f, 1.000f ) ,
                                                 new PhantomColor( 1.000f, 0.173f, 1.000f, 1.000f ) ,
                                                 new PhantomColor( 0.149f, 0.518f, 0.102f, 1.000f ) ,
                                                 new PhantomColor( 0.196f, 0.071f, 0.996f, 1.000f ) ,
                                                 new PhantomColor( 0.588f, 0.000f, 0.698f, 1.000f ) ,
                                                 new PhantomColor( 0.000f, 1.000f, 1.000f, 1.000f ) ,
                                                 new PhantomColor( 1.000f, 0.682f, 0.000f, 1.000f ) ,
                                                 new PhantomColor( 0.000f, 1.000f, 0.000f, 1.000f ) ,
                                                 new PhantomColor( 0.831f, 0.620f, 0.094f, 1.000f ) ,
                                                 new PhantomColor( 0.467f, 0.718f, 1.000f, 1.000f ) ,
                                                 new PhantomColor( 1.000f, 0.533f, 0.325f, 1.000f ) ,
                                                 new PhantomColor( 0.788f, 0.788f, 0.788f, 1.000f ) ,
                                                 new PhantomColor( 0.910f, 0.604f, 1.000f, 1.000f ) ,
                                                 new PhantomColor( 0.749f, 0.686f, 0.000f, 1.000f ) ,
                                                 new PhantomColor( 0.576f, 0.000f, 0.000f, 1.000f ) ,
                                                 new PhantomColor( 0.000f, 0.043f, 0.871f, 1.000f ) ,
                                                 new PhantomColor( 0.631f, 0.651f, 0.976f, 1.000f ) ,
                                                 new PhantomColor( 0.000f, 0.996f, 0.957f, 1.000f ) ,
                                                 new PhantomColor( 0.886f, 0.757f, 0.490f, 1.000f ) ,
                                                 new PhantomColor( 0.000f, 1.000f, 0.498f, 1.000f ) ,
                                                 new PhantomColor( 0.000f, 0.980f, 0.498f, 1.000f ) ,
                                                 new PhantomColor( 0.898f, 0.875f, 0.529f, 1.000f ) ,
                                                 new PhantomColor( 0.910f, 0.502f, 0.294f, 1.000f ) ,
                                                 new PhantomColor( 0.996f, 0.208f, 0.988f, 1.000f ) ,
                                                 new PhantomColor( 1.000f, 0.000f, 0.000f, 1.000f ) ,
                                                 new PhantomColor( 1.000f, 1.000f, 0.000f, 1.000f ) ,
                                                 new PhantomColor( 1.000f, 0.173f, 1.000f, 1.000f ) ,
                                                 new PhantomColor( 0.149f, 0.518f, 0.102f, 1.000f ) ,
                                                 new PhantomColor( 0.196f, 0.071f, 0.996f, 1.000f ) ,
                                                 new PhantomColor( 0.588f, 0.000f, 0.698f, 1.000f ) ,
                                                 new PhantomColor( 0.000f, 1.000f, 1.000f, 1.000f ) ,
                                                 new PhantomColor( 1.000f, 0.682f, 0.000f, 1.000f ) ,
                                                 new PhantomColor( 0.000f, 1.000f, 0.000f, 1.000f ) ,
                                                 new PhantomColor( 0.831f, 0.620f, 0.094f, 1.000f ) ,
                                                 new PhantomColor( 0.467f, 0.718f, 1.000f, 1.000f ) ,
                                                 new PhantomColor( 1.000f, 0.533f, 0.325f, 1.000f ) ,
                                                 new PhantomColor( 0.788f, 0.788f, 0.788f, 1.000f ) ,
                                                 new PhantomColor( 0.910f, 0.604f, 1.000f, 1.000f ) ,
                                                 new PhantomColor( 0.749f, 0.686f, 0.000f, 1.000f ) ,
                                                 new PhantomColor( 0.576f, 0.000f, 0.000f, 1.000f ) ,
                                                 new PhantomColor( 0.000f, 0.043f, 0.871f, 1.000f ) ,
                                                 new PhantomColor( 0.631f, 0.651f, 0.976f, 1.000f ) ,
                                                 new PhantomColor( 0.000f, 0.996f, 0.957f, 1.000f ) ,
                                                 new PhantomColor( 0.886f, 0.757f, 0.490f, 1.000f ) ,
                                                 new PhantomColor( 0.000f, 1.000f, 0.498f, 1.000f ) ,
                                                 new PhantomColor( 0.000f, 0.980f, 0.498f, 1.000f ) ,
                                                 new PhantomColor( 0.898f, 0.875f, 0.529f, 1.000f ) ,
                                                 new PhantomColor( 0.910f, 0.502f, 0.294f, 1.000f ) ,
                                                 new PhantomColor( 0.996f, 0.208f, 0.988f, 1.000f ) };
        }
    }
}
