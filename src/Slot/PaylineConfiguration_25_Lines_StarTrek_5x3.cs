/*
 * Gives the 5-reel, 3-row game its 25 paylines by filling the two arrays the PaylineConfiguration
 * base class asks for. Each payline lists one row number, from 1 to 3, per reel. SetPaylineColors
 * supplies 25 colors in the same order as the shapes, so each payline index has both a shape and a
 * color. Shapes mostly come in mirrored pairs, where each row 1 becomes 3 and each 3 becomes 1.
 * The first three lines are straight rows.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
/// <summary>
/// Holds no state of its own; everything is set through the two overrides.
/// </summary>
public class PaylineConfiguration_25_Lines_StarTrek_5x3 : PaylineConfiguration
{

    public PaylineConfiguration_25_Lines_StarTrek_5x3()
    {
    }

    /// <summary>
    /// Each inner array holds five entries, one per reel from left to right, and each entry is a
    /// row from 1 to 3.
    /// </summary>
    override protected void SetPaylineShapes()
    {
        // For example, {1,2,3,2,1} goes from row 1 on the first reel down to row 3 on the middle
        // reel and back; the next line is its mirror. The 25 entries come as three straight lines
        // followed by eleven mirrored pairs.
        paylines =
        new int[][]{
            new int[]{2,2,2,2,2},
            new int[]{1,1,1,1,1},
            new int[]{3,3,3,3,3},

            new int[]{1,2,3,2,1},
            new int[]{3,2,1,2,3},

            new int[]{2,1,2,3,2},
            new int[]{2,3,2,1,2},

            new int[]{1,1,2,3,3},
            new int[]{3,3,2,1,1},

            new int[]{1,2,1,2,1},
            new int[]{3,2,3,2,3},

            new int[]{2,1,1,1,2},
            new int[]{2,3,3,3,2},

            new int[]{1,2,2,2,1},
            new int[]{3,2,2,2,3},

            new int[]{2,2,1,2,2},
            new int[]{2,2,3,2,2},

            new int[]{1,3,1,3,1},
            new int[]{3,1,3,1,3},

            new int[]{3,1,2,1,3},
            new int[]{1,3,2,3,1},

            new int[]{1,3,3,3,1},
            new int[]{3,1,1,1,3},

            new int[]{2,1,3,1,2},
            new int[]{2,3,1,3,2},
        };
    }

    /// <summary>
    /// Must keep the same count and order as paylines, so that color i belongs to shape i.
    /// </summary>
    override protected void SetPaylineColors()
    {
        // Each channel is a 0 to 255 value divided by 255 to give 0 to 1. For example, 244f/255f
        // is about 0.957, and 1f stands for a full 255. Alpha is 1 for every line.
        paylineColors =
            new PhantomColor[]{
                new PhantomColor(244f/255f, 179f/255f, 22f/255f, 1f),
                new PhantomColor(253f/255f, 106f/255f, 13f/255f, 1f),
                new PhantomColor(254f/255f, 254f/255f, 6f/255f, 1f),
                new PhantomColor(253f/255f, 9f/255f, 6f/255f, 1f),
                new PhantomColor(254f/255f, 254f/255f, 6f/255f, 1f),
                new PhantomColor(253f/255f, 106f/255f, 13f/255f, 1f),
                new PhantomColor(253f/255f, 210f/255f, 13f/255f, 1f),
                new PhantomColor(223f/255f, 2f/255f, 1f/255f, 1f),
                new PhantomColor(213f/255f, 233f/255f, 24f/255f, 1f),
                new PhantomColor(168f/255f, 1f/255f, 1f/255f, 1f),
                new PhantomColor(213f/255f, 233f/255f, 24f/255f, 1f),
                new PhantomColor(213f/255f, 91f/255f, 5f/255f, 1f),
                new PhantomColor(253f/255f, 210f/255f, 13f/255f, 1f),
                new PhantomColor(253f/255f, 106f/255f, 13f/255f, 1f),
                new PhantomColor(253f/255f, 210f/255f, 13f/255f, 1f),
                new PhantomColor(81f/255f, 252f/255f, 1f, 1f),
                new PhantomColor(167f/255f, 22f/255f, 243f/255f, 1f),
                new PhantomColor(149f/255f, 254f/255f, 4f/255f, 1f),
                new PhantomColor(245f/255f, 6f/255f, 187f/255f, 1f),
                new PhantomColor(245f/255f, 6f/255f, 187f/255f, 1f),
                new PhantomColor(149f/255f, 254f/255f, 4f/255f, 1f),
                new PhantomColor(64f/255f, 241f/255f, 3f/255f, 1f),
                new PhantomColor(254f/255f, 35f/255f, 252f/255f, 1f),
                new PhantomColor(34f/255f, 217f/255f, 231f/255f, 1f),
                new PhantomColor(34f/255f, 117f/255f, 241f/255f, 1f),
            };
    }
}
}
