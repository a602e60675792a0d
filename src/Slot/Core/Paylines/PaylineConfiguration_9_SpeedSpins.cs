using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
/// <summary>
/// The 9 lines of a speed spins mini set (5 reels of 3 rows).
/// The shapes and colours are made for this build: the plainest lines of the grid, each once (as
/// the HydraBase bundle's PaylineConfiguration_9_SpeedSpins).
/// </summary>
public class PaylineConfiguration_9_SpeedSpins : PaylineConfiguration
{
    public PaylineConfiguration_9_SpeedSpins()
    {
    }

    /// <summary>
    /// Rows run from 1 (top) to 3 on each of the 5 reels. Each shape pairs with the colour at the same index.
    /// </summary>
    override protected void SetPaylineShapes()
    {
        paylines =
        new int[][]{
            new int[]{2,2,2,2,2},
            new int[]{1,1,1,1,1},
            new int[]{3,3,3,3,3},
            new int[]{1,1,2,1,1},
            new int[]{1,2,2,2,1},
            new int[]{2,1,1,1,2},
            new int[]{2,2,1,2,2},
            new int[]{2,2,3,2,2},
            new int[]{2,3,3,3,2}
        };
    }

    override protected void SetPaylineColors()
    {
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
            new PhantomColor(1.000f, 0.150f, 0.436f, 1.0f)
        };
    }
}
}
