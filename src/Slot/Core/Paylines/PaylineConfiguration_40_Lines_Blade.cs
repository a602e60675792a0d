/*
 * Fills paylines and paylineColors for a five-reel, four-row grid with forty lines, each line
 * naming the row hit on reels one to five. A line and its colour share an index, so the two arrays
 * must keep the same length and order. Row values here reach 4, so this set only fits a grid with
 * four rows on every reel.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
/// <summary>
/// The 40 lines of the 5x4 Blade machines.
/// The shapes and colours are made for this build: the plainest lines of the grid, each once.
/// </summary>
public class PaylineConfiguration_40_Lines_Blade : PaylineConfiguration
{
    public PaylineConfiguration_40_Lines_Blade()
    {
    }

    /// <summary>
    /// Rows run from 1 (top) to 4 on each of the 5 reels: the straight lines, then the shapes that change row least first. Each shape pairs with the colour at the same index.
    /// </summary>
    override protected void SetPaylineShapes()
    {
        // Indices 0 to 3 are the straight rows, in the order second, third, top, bottom. Indices 4
        // to 15 bend by one row for one to three middle reels, 16 to 21 zigzag between
        // neighbouring rows, and 22 to 25 are V shapes over three rows. Indices 26 to 39 are steps
        // that change row once, and none of them reaches row 4. For example, {1,1,1,2,2} stays on
        // the top row for three reels and drops to row 2 for the last two.
        paylines =
        new int[][]{
            new int[]{2,2,2,2,2},
            new int[]{3,3,3,3,3},
            new int[]{1,1,1,1,1},
            new int[]{4,4,4,4,4},
            new int[]{1,1,2,1,1},
            new int[]{1,2,2,2,1},
            new int[]{2,1,1,1,2},
            new int[]{2,2,1,2,2},
            new int[]{2,2,3,2,2},
            new int[]{2,3,3,3,2},
            new int[]{3,2,2,2,3},
            new int[]{3,3,2,3,3},
            new int[]{3,3,4,3,3},
            new int[]{3,4,4,4,3},
            new int[]{4,3,3,3,4},
            new int[]{4,4,3,4,4},
            new int[]{1,2,1,2,1},
            new int[]{2,1,2,1,2},
            new int[]{2,3,2,3,2},
            new int[]{3,2,3,2,3},
            new int[]{3,4,3,4,3},
            new int[]{4,3,4,3,4},
            new int[]{1,2,3,2,1},
            new int[]{2,3,4,3,2},
            new int[]{3,2,1,2,3},
            new int[]{4,3,2,3,4},
            new int[]{1,1,1,1,2},
            new int[]{1,1,1,2,2},
            new int[]{1,1,2,2,2},
            new int[]{1,2,2,2,2},
            new int[]{2,1,1,1,1},
            new int[]{2,2,1,1,1},
            new int[]{2,2,2,1,1},
            new int[]{2,2,2,2,1},
            new int[]{2,2,2,2,3},
            new int[]{2,2,2,3,3},
            new int[]{2,2,3,3,3},
            new int[]{2,3,3,3,3},
            new int[]{3,2,2,2,2},
            new int[]{3,3,2,2,2}
        };
    }

    override protected void SetPaylineColors()
    {
        // There are forty entries, one per shape above, each with one channel at 1, one at 0.15
        // and full alpha. Adding or removing a shape needs the matching entry here so that the two
        // counts stay equal.
        paylineColors = new PhantomColor[]
        {
            new PhantomColor(1.000f, 0.150f, 0.150f, 1.0f),
            new PhantomColor(0.150f, 0.398f, 1.000f, 1.0f),
            new PhantomColor(0.646f, 1.000f, 0.150f, 1.0f),
            new PhantomColor(1.000f, 0.150f, 0.895f, 1.0f),
            new PhantomColor(0.150f, 1.000f, 0.857f, 1.0f),
            new PhantomColor(1.000f, 0.609f, 0.150f, 1.0f),
            new PhantomColor(0.361f, 0.150f, 1.000f, 1.0f),
            new PhantomColor(0.187f, 1.000f, 0.150f, 1.0f),
            new PhantomColor(1.000f, 0.150f, 0.436f, 1.0f),
            new PhantomColor(0.150f, 0.684f, 1.000f, 1.0f),
            new PhantomColor(0.932f, 1.000f, 0.150f, 1.0f),
            new PhantomColor(0.820f, 0.150f, 1.000f, 1.0f),
            new PhantomColor(0.150f, 1.000f, 0.572f, 1.0f),
            new PhantomColor(1.000f, 0.323f, 0.150f, 1.0f),
            new PhantomColor(0.150f, 0.225f, 1.000f, 1.0f),
            new PhantomColor(0.473f, 1.000f, 0.150f, 1.0f),
            new PhantomColor(1.000f, 0.150f, 0.721f, 1.0f),
            new PhantomColor(0.150f, 0.969f, 1.000f, 1.0f),
            new PhantomColor(1.000f, 0.782f, 0.150f, 1.0f),
            new PhantomColor(0.534f, 0.150f, 1.000f, 1.0f),
            new PhantomColor(0.150f, 1.000f, 0.286f, 1.0f),
            new PhantomColor(1.000f, 0.150f, 0.262f, 1.0f),
            new PhantomColor(0.150f, 0.510f, 1.000f, 1.0f),
            new PhantomColor(0.759f, 1.000f, 0.150f, 1.0f),
            new PhantomColor(0.993f, 0.150f, 1.000f, 1.0f),
            new PhantomColor(0.150f, 1.000f, 0.745f, 1.0f),
            new PhantomColor(1.000f, 0.497f, 0.150f, 1.0f),
            new PhantomColor(0.249f, 0.150f, 1.000f, 1.0f),
            new PhantomColor(0.300f, 1.000f, 0.150f, 1.0f),
            new PhantomColor(1.000f, 0.150f, 0.548f, 1.0f),
            new PhantomColor(0.150f, 0.796f, 1.000f, 1.0f),
            new PhantomColor(1.000f, 0.956f, 0.150f, 1.0f),
            new PhantomColor(0.708f, 0.150f, 1.000f, 1.0f),
            new PhantomColor(0.150f, 1.000f, 0.459f, 1.0f),
            new PhantomColor(1.000f, 0.211f, 0.150f, 1.0f),
            new PhantomColor(0.150f, 0.337f, 1.000f, 1.0f),
            new PhantomColor(0.585f, 1.000f, 0.150f, 1.0f),
            new PhantomColor(1.000f, 0.150f, 0.833f, 1.0f),
            new PhantomColor(0.150f, 1.000f, 0.918f, 1.0f),
            new PhantomColor(1.000f, 0.670f, 0.150f, 1.0f)
        };
    }
}
}
