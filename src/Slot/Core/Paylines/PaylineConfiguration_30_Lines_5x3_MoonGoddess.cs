using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
/// <summary>
/// The 30 lines of the 5x3 Moon Goddess machine: the 25 standard lines and five more.
/// </summary>
public class PaylineConfiguration_30_Lines_5x3_MoonGoddess : PaylineConfiguration
{
    // Rows the machine shows (3 or 5); the game sets it before making the configuration.
    private static int iNumberOfVisibleRows = 3;
    // How far the 3-row lines are moved down so they run through the middle rows shown.
    private int iRowOffset = 0;

    public PaylineConfiguration_30_Lines_5x3_MoonGoddess()
    {
    }

    /// <summary>
    /// The rows the reels show. With 5 rows the lines run through rows 2 to 4, the middle three.
    /// </summary>
    public static void SetNumberOfVisibleRows( int iRows )
    {
        iNumberOfVisibleRows = iRows;
    }

    /// <summary>
    /// For each line, which of the three lights between two reels it lights: 0 (A, top), 1 (B) or
    /// 2 (C, bottom) in the gap after each of the first four reels, the row it holds on that reel.
    /// </summary>
    public int[][] GetPaylineMarkers()
    {
        int[][] markers = new int[paylines.Length][];
        for( int i = 0; i < paylines.Length; i++ )
        {
            markers[i] = new int[paylines[i].Length - 1];
            for( int reel = 0; reel < markers[i].Length; reel++ )
            {
                markers[i][reel] = paylines[i][reel] - iRowOffset - 1;
            }
        }
        return markers;
    }

    /// <summary>
    /// Rows run from 1 (top) to 3 on each of the 5 reels, moved down to the middle rows when more
    /// are shown. Each shape pairs with the colour at the same index.
    /// </summary>
    override protected void SetPaylineShapes()
    {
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
            new int[]{1,2,2,2,2},
            new int[]{3,2,2,2,2},
            new int[]{2,2,2,2,1},
            new int[]{2,2,2,2,3},
            new int[]{1,1,2,2,2}
        };

        iRowOffset = ( iNumberOfVisibleRows - 3 ) / 2;
        for( int i = 0; i < paylines.Length; i++ )
        {
            for( int reel = 0; reel < paylines[i].Length; reel++ )
            {
                paylines[i][reel] += iRowOffset;
            }
        }
    }

    override protected void SetPaylineColors()
    {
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
            new PhantomColor(0.537f, 0.15f, 1f, 1.0f),
            new PhantomColor(0.15f, 1f, 0.289f, 1.0f),
            new PhantomColor(1f, 0.15f, 0.259f, 1.0f),
            new PhantomColor(0.15f, 0.507f, 1f, 1.0f),
            new PhantomColor(0.755f, 1f, 0.15f, 1.0f),
            new PhantomColor(0.997f, 0.15f, 1f, 1.0f),
            new PhantomColor(0.15f, 1f, 0.749f, 1.0f),
            new PhantomColor(1f, 0.501f, 0.15f, 1.0f),
            new PhantomColor(0.253f, 0.15f, 1f, 1.0f),
            new PhantomColor(0.295f, 1f, 0.15f, 1.0f),
            new PhantomColor(1f, 0.15f, 0.543f, 1.0f)
        };
    }
}
}
