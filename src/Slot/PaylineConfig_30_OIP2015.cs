/*
 * Defines thirty paylines and thirty colours. Each payline lists five row numbers from 1 to 3, one
 * per column, which the trailing comments read as top, middle and bottom. Colours are given as
 * 0–255 RGB values divided by 255 into the 0–1 range.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
    public class PaylineConfig_30_OIP2015 : PaylineConfiguration
    {
        protected override void SetPaylineShapes()
        {
            paylines = new int[30][];
            paylines[0] = new int[] { 2, 2, 2, 2, 2 }; //middle
            paylines[1] = new int[] { 1, 1, 1, 1, 1 }; //top
            paylines[2] = new int[] { 3, 3, 3, 3, 3 }; //bottom
            paylines[3] = new int[] { 1, 2, 3, 2, 1 }; //top-middle-bottom-middle-top
            paylines[4] = new int[] { 3, 2, 1, 2, 3 }; //bottom-middle-top-middle-bottom
            paylines[5] = new int[] { 2, 1, 2, 3, 2 }; //middle-top-middle-bottom-middle
            paylines[6] = new int[] { 2, 3, 2, 1, 2 }; //middle-bottom-middle-top-middle
            paylines[7] = new int[] { 1, 1, 2, 3, 3 }; //top-top-middle-bottom-bottom
            paylines[8] = new int[] { 3, 3, 2, 1, 1 }; //bottom-bottom-middle-top-top
            paylines[9] = new int[] { 1, 2, 1, 2, 1 }; //top-middle-top-middle-top
            paylines[10] = new int[] { 3, 2, 3, 2, 3 }; //bottom-middle-bottom-middle-bottom
            paylines[11] = new int[] { 2, 1, 1, 1, 2 }; //middle-top-top-top-middle
            paylines[12] = new int[] { 2, 3, 3, 3, 2 }; //middle-bottom-bottom-bottom-middle
            paylines[13] = new int[] { 1, 2, 2, 2, 1 }; //top-middle-middle-middle-top
            paylines[14] = new int[] { 3, 2, 2, 2, 3 }; //bottom-middle-middle-middle-bottom
            paylines[15] = new int[] { 2, 2, 1, 2, 2 }; //middle-middle-top-middle-middle
            paylines[16] = new int[] { 2, 2, 3, 2, 2 }; //middle-middle-bottom-middle-middle
            paylines[17] = new int[] { 1, 3, 1, 3, 1 }; //top-bottom-top-bottom-top
            paylines[18] = new int[] { 3, 1, 3, 1, 3 }; //bottom-top-bottom-top-bottom
            paylines[19] = new int[] { 3, 1, 2, 1, 3 }; //bottom-top-middle-top-bottom
            paylines[20] = new int[] { 1, 3, 2, 3, 1 }; //top-bottom-middle-bottom-top
            paylines[21] = new int[] { 1, 3, 3, 3, 1 }; //top-bottom-bottom-bottom-top
            paylines[22] = new int[] { 3, 1, 1, 1, 3 }; //bottom-top-top-top-bottom
            paylines[23] = new int[] { 2, 1, 3, 1, 2 }; //middle-top-bottom-top-middle
            paylines[24] = new int[] { 2, 3, 1, 3, 2 }; //middle-bottom-top-bottom-middle
            paylines[25] = new int[] { 1, 1, 3, 1, 1 }; //top-top-bottom-top-top
            paylines[26] = new int[] { 3, 3, 1, 3, 3 }; //bottom-bottom-top-bottom-bottom
            paylines[27] = new int[] { 2, 1, 2, 1, 2 }; //middle-top-middle-top-middle
            paylines[28] = new int[] { 2, 3, 2, 3, 2 }; //middle-bottom-middle-bottom-middle
            paylines[29] = new int[] { 3, 3, 3, 2, 1 }; //down-diag
        }

        /// <summary>
        /// Component values are divided by 255, so the first entry is about (0.996, 0.627, 0). The
        /// trailing numbers count from 1, so entry //N sits at array index N − 1.
        /// </summary>
        protected override void SetPaylineColors()
        {
            // There are 30 entries. The first fifteen all have red at least 169 and blue at most
            // 34, matching their red, orange and gold names, while the last fifteen spread across
            // the greens, blues, purples and pinks their names give.
            paylineColors = new PhantomColor[]
            {
                new PhantomColor(254f / 255f, 160f / 255f, 0f / 255f), // "stormy orange"  //1
                new PhantomColor(232f / 255f, 81f / 255f, 28f / 255f), // "redish orange"  //2
                new PhantomColor(250f / 255f, 231f / 255f, 33f / 255f), // "shiny yellow"  //3
                new PhantomColor(255f / 255f, 1f / 255f, 0f / 255f), //"bright red"   //4
                new PhantomColor(245f / 255f, 231f / 255f, 11f / 255f), //"middle yellow"//5
                new PhantomColor(251f / 255f, 119f / 255f, 1f / 255f), //"really orangish" //6
                new PhantomColor(255f / 255f, 210f / 255f, 18f / 255f), //"middle orange" //7
                new PhantomColor(215f / 255f, 14f / 255f, 0f / 255f), // "barn red" not "barnie red"//8
                new PhantomColor(216f / 255f, 219f / 255f, 32f / 255f), // "goldish" //9
                new PhantomColor(169f / 255f, 0f / 255f, 0f / 255f), // "fire brick red" //10
                new PhantomColor(211f / 255f, 228f / 255f, 25f / 255f), // "another goldishtype" //11
                new PhantomColor(197f / 255f, 89f / 255f, 4f / 255f), //"brick orange" //12
                new PhantomColor(231f / 255f, 185f / 255f, 34f / 255f), // "sunshine gold" //13
                new PhantomColor(227f / 255f, 95f / 255f, 1f / 255f), // "red sun orange"   //14
                new PhantomColor(245f / 255f, 181f / 255f, 0f / 255f), // "browner gold" //15
                new PhantomColor(78f / 255f, 248f / 255f, 251f / 255f), // "turque" //16
                new PhantomColor(168f / 255f, 22f / 255f, 238f / 255f), // "purple" //17
                new PhantomColor(178f / 255f, 255f / 255f, 2f / 255f), // "green" //18
                new PhantomColor(210f / 255f, 8f / 255f, 166f / 255f), // "magenta" //19
                new PhantomColor(235f / 255f, 0f / 255f, 161f / 255f), // "bright pink" //20
                new PhantomColor(111f / 255f, 243f / 255f, 5f / 255f), // "medium green" //21
                new PhantomColor(89f / 255f, 245f / 255f, 8f / 255f), // "lime green" //22
                new PhantomColor(255f / 255f, 42f / 255f, 250f / 255f), // "turque pink" //23
                new PhantomColor(38f / 255f, 212f / 255f, 222f / 255f), // "light light sea green" //24
                new PhantomColor(32f / 255f, 103f / 255f, 225f / 255f), // "violety blue" //25
                new PhantomColor(150f / 255f, 238f / 255f, 21f / 255f), // "really green" //26
                new PhantomColor(191f / 255f, 0f / 255f, 212f / 255f), // "dark purple" //27
                new PhantomColor(19f / 255f, 240f / 255f, 201f / 255f), // "really green" doesn't match "really green"//28
                new PhantomColor(125f / 255f, 22f / 255f, 222f / 255f), // "even more purple" //29
                new PhantomColor(43f / 255f, 188f / 255f, 138f / 255f), // "greener but not really" //30
            };
        }
    }

}
