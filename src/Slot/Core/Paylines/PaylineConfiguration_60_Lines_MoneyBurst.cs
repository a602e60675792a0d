using System;

namespace RENNOTIA.Foundation.Slot
{
/// <summary>
/// The 60 lines of the money burst games (five reels of four rows, the first two of sub-reels).
/// The shapes are made for this build: the first 60 lines of the 100-line 5x4 G+ layout (the four
/// straight lines, then lines that change row least first), each once, with their colours.
/// </summary>
public class PaylineConfiguration_60_Lines_MoneyBurst : PaylineConfiguration_100_GPlus5x4
{
    public const int LINE_COUNT = 60;

    public PaylineConfiguration_60_Lines_MoneyBurst()
    {
    }

    override protected void SetPaylineShapes()
    {
        base.SetPaylineShapes();
        Array.Resize(ref paylines, LINE_COUNT);
    }

    override protected void SetPaylineColors()
    {
        base.SetPaylineColors();
        Array.Resize(ref paylineColors, LINE_COUNT);
    }
}
}
