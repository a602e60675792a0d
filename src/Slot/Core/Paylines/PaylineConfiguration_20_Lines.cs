/*
 * Fills the base configuration's paylines and paylineColors for a five-reel, three-row grid with
 * twenty lines. Each line lists the row hit on reels one to five, and the colour at the same index
 * draws it. Both arrays must therefore keep the same length and order: adding a line means adding
 * a colour in the same place.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
/// <summary>
/// The standard 20 lines of a 5x3 machine.
/// </summary>
public class PaylineConfiguration_20_Lines : PaylineConfiguration
{
    public PaylineConfiguration_20_Lines()
    {
    }

    /// <summary>
    /// Rows run from 1 (top) to 3 on each of the 5 reels. Each shape pairs with the colour at the same index.
    /// </summary>
    override protected void SetPaylineShapes()
    {
        // Array order sets each line's index. The three straight rows come first, as middle, top
        // and then bottom, followed by the shapes that cross rows. For example, {1,2,3,2,1} runs
        // from the top row on reel 1 down to the bottom row on reel 3 and back up to the top on
        // reel 5.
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
            new int[]{3,1,2,1,3}
        };
    }

    override protected void SetPaylineColors()
    {
        // There are twenty entries, one per shape above. Every colour keeps one channel at 1, one
        // at 0.15 and full alpha.
        paylineColors = new PhantomColor[]{
            new PhantomColor(1f, 0.15f, 0.15f, 1.0f),
            new PhantomColor(0.15f, 0.398f, 1f, 1.0f),
            new PhantomColor(0.646f, 1f, 0.15f, 1.0f),
            new PhantomColor(1f, 0.15f, 0.894f, 1.0f),
            new PhantomColor(0.15f, 1f, 0.858f, 1.0f),
            new PhantomColor(1f, 0.61f, 0.15f, 1.0f),
            new PhantomColor(0.362f, 0.15f, 1f, 1.0f),
            new PhantomColor(0.186f, 1f, 0.15f, 1.0f),
            new PhantomColor(1f, 0.15f, 0.434f, 1.0f),
            new PhantomColor(0.15f, 0.682f, 1f, 1.0f),
            new PhantomColor(0.93f, 1f, 0.15f, 1.0f),
            new PhantomColor(0.822f, 0.15f, 1f, 1.0f),
            new PhantomColor(0.15f, 1f, 0.574f, 1.0f),
            new PhantomColor(1f, 0.326f, 0.15f, 1.0f),
            new PhantomColor(0.15f, 0.222f, 1f, 1.0f),
            new PhantomColor(0.47f, 1f, 0.15f, 1.0f),
            new PhantomColor(1f, 0.15f, 0.718f, 1.0f),
            new PhantomColor(0.15f, 0.966f, 1f, 1.0f),
            new PhantomColor(1f, 0.786f, 0.15f, 1.0f),
            new PhantomColor(0.537f, 0.15f, 1f, 1.0f)
        };
    }
}
}
