/*
 * Supplies PaylineConfiguration with the fixed 50 paylines of a five-reel, three-row machine.
 * SetPaylineShapes fills paylines with one row number per reel, and SetPaylineColors fills
 * paylineColors with one colour per line. The two arrays are joined only by index, so line k draws
 * in paylineColors[k]. Neither method reads any state; each rebuilds its array whenever it is
 * called.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
/// <summary>
/// The 50 lines of the 5x3 G+ Deluxe machines: the three straight lines, then lines that change row least
/// first (each step moves one row at most), each beside its mirror.
/// </summary>
public class PaylineConfiguration_50_Lines_GPlusDeluxe_5x3 : PaylineConfiguration
{
    /// <summary>
    /// Holds no setup; both arrays come only from the two overrides below.
    /// </summary>
    public PaylineConfiguration_50_Lines_GPlusDeluxe_5x3()
    {
    }

    /// <summary>
    /// Rows run from 1 (top) to 3 on each of the 5 reels. Each shape pairs with the colour at the same index.
    /// </summary>
    override protected void SetPaylineShapes()
    {
        // Reading a line: {2,2,2,2,1} at index 5 runs along the middle row for four reels and ends
        // on the top row. Its mirror {2,2,2,2,3} follows at index 6, with every row r turned into
        // 4 - r (1 and 3 swap, 2 stays). Every entry holds five values in the range 1 to 3.
        paylines =
        new int[][]{
            new int[]{2,2,2,2,2},
            new int[]{1,1,1,1,1},
            new int[]{3,3,3,3,3},
            new int[]{1,2,2,2,2},
            new int[]{3,2,2,2,2},
            new int[]{2,2,2,2,1},
            new int[]{2,2,2,2,3},
            new int[]{1,1,2,2,2},
            new int[]{3,3,2,2,2},
            new int[]{2,2,2,1,1},
            new int[]{2,2,2,3,3},
            new int[]{1,1,1,2,2},
            new int[]{3,3,3,2,2},
            new int[]{2,2,1,1,1},
            new int[]{2,2,3,3,3},
            new int[]{1,1,1,1,2},
            new int[]{3,3,3,3,2},
            new int[]{2,1,1,1,1},
            new int[]{2,3,3,3,3},
            new int[]{2,1,2,2,2},
            new int[]{2,3,2,2,2},
            new int[]{2,2,1,2,2},
            new int[]{2,2,3,2,2},
            new int[]{2,2,2,1,2},
            new int[]{2,2,2,3,2},
            new int[]{1,2,2,2,1},
            new int[]{3,2,2,2,3},
            new int[]{1,2,2,2,3},
            new int[]{3,2,2,2,1},
            new int[]{2,1,1,2,2},
            new int[]{2,3,3,2,2},
            new int[]{2,2,1,1,2},
            new int[]{2,2,3,3,2},
            new int[]{1,1,2,2,1},
            new int[]{3,3,2,2,3},
            new int[]{1,1,2,2,3},
            new int[]{3,3,2,2,1},
            new int[]{1,2,2,1,1},
            new int[]{3,2,2,3,3},
            new int[]{1,2,2,3,3},
            new int[]{3,2,2,1,1},
            new int[]{2,1,1,1,2},
            new int[]{2,3,3,3,2},
            new int[]{1,1,1,2,1},
            new int[]{3,3,3,2,3},
            new int[]{1,1,1,2,3},
            new int[]{3,3,3,2,1},
            new int[]{1,1,2,1,1},
            new int[]{3,3,2,3,3},
            new int[]{1,1,2,3,3}
        };
    }

    override protected void SetPaylineColors()
    {
        // There are fifty colours, one for each shape, all at full alpha. Each keeps one channel
        // at 1 and another at 0.15, and successive entries jump around the hue wheel (red,
        // yellow-green, sky blue, magenta ...), so neighbouring line numbers look unlike. A new
        // line needs a colour appended here at the same index.
        paylineColors = new PhantomColor[]{
            new PhantomColor(1f, 0.15f, 0.15f, 1.0f),
            new PhantomColor(0.441f, 1f, 0.15f, 1.0f),
            new PhantomColor(0.15f, 0.732f, 1f, 1.0f),
            new PhantomColor(0.977f, 0.15f, 1f, 1.0f),
            new PhantomColor(1f, 0.687f, 0.15f, 1.0f),
            new PhantomColor(0.15f, 1f, 0.396f, 1.0f),
            new PhantomColor(0.15f, 0.195f, 1f, 1.0f),
            new PhantomColor(1f, 0.15f, 0.486f, 1.0f),
            new PhantomColor(0.777f, 1f, 0.15f, 1.0f),
            new PhantomColor(0.15f, 1f, 0.932f, 1.0f),
            new PhantomColor(0.641f, 0.15f, 1f, 1.0f),
            new PhantomColor(1f, 0.35f, 0.15f, 1.0f),
            new PhantomColor(0.24f, 1f, 0.15f, 1.0f),
            new PhantomColor(0.15f, 0.531f, 1f, 1.0f),
            new PhantomColor(1f, 0.15f, 0.822f, 1.0f),
            new PhantomColor(1f, 0.887f, 0.15f, 1.0f),
            new PhantomColor(0.15f, 1f, 0.596f, 1.0f),
            new PhantomColor(0.305f, 0.15f, 1f, 1.0f),
            new PhantomColor(1f, 0.15f, 0.286f, 1.0f),
            new PhantomColor(0.577f, 1f, 0.15f, 1.0f),
            new PhantomColor(0.15f, 0.867f, 1f, 1.0f),
            new PhantomColor(0.842f, 0.15f, 1f, 1.0f),
            new PhantomColor(1f, 0.551f, 0.15f, 1.0f),
            new PhantomColor(0.15f, 1f, 0.26f, 1.0f),
            new PhantomColor(0.15f, 0.331f, 1f, 1.0f),
            new PhantomColor(1f, 0.15f, 0.622f, 1.0f),
            new PhantomColor(0.913f, 1f, 0.15f, 1.0f),
            new PhantomColor(0.15f, 1f, 0.797f, 1.0f),
            new PhantomColor(0.506f, 0.15f, 1f, 1.0f),
            new PhantomColor(1f, 0.215f, 0.15f, 1.0f),
            new PhantomColor(0.376f, 1f, 0.15f, 1.0f),
            new PhantomColor(0.15f, 0.667f, 1f, 1.0f),
            new PhantomColor(1f, 0.15f, 0.958f, 1.0f),
            new PhantomColor(1f, 0.751f, 0.15f, 1.0f),
            new PhantomColor(0.15f, 1f, 0.46f, 1.0f),
            new PhantomColor(0.17f, 0.15f, 1f, 1.0f),
            new PhantomColor(1f, 0.15f, 0.421f, 1.0f),
            new PhantomColor(0.712f, 1f, 0.15f, 1.0f),
            new PhantomColor(0.15f, 1f, 0.997f, 1.0f),
            new PhantomColor(0.706f, 0.15f, 1f, 1.0f),
            new PhantomColor(1f, 0.415f, 0.15f, 1.0f),
            new PhantomColor(0.176f, 1f, 0.15f, 1.0f),
            new PhantomColor(0.15f, 0.467f, 1f, 1.0f),
            new PhantomColor(1f, 0.15f, 0.757f, 1.0f),
            new PhantomColor(1f, 0.952f, 0.15f, 1.0f),
            new PhantomColor(0.15f, 1f, 0.661f, 1.0f),
            new PhantomColor(0.37f, 0.15f, 1f, 1.0f),
            new PhantomColor(1f, 0.15f, 0.221f, 1.0f),
            new PhantomColor(0.512f, 1f, 0.15f, 1.0f),
            new PhantomColor(0.15f, 0.803f, 1f, 1.0f)
        };
    }
}
}
