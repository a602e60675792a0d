using System;

namespace RENNOTIA.Foundation.Slot
{
/// <summary>
/// The 50 lines of the 5x4 G+ machines. The shapes are made for this build: the first 50 lines of
/// the 100-line 5x4 G+ layout (the four straight lines, then lines that change row least first),
/// each once, with their colours.
/// </summary>
public class PaylineConfiguration_50_Lines_GPlus_5x4 : PaylineConfiguration_100_GPlus5x4
{
    public const int LINE_COUNT = 50;

    public PaylineConfiguration_50_Lines_GPlus_5x4()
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

/// <summary>
/// The 50 lines of the 5x4 hot hot super respin machines: the same lines as the other 5x4 G+ games.
/// </summary>
public class PaylineConfiguration_50_Lines_5x4HHSR : PaylineConfiguration_50_Lines_GPlus_5x4
{
}

/// <summary>
/// The 50 lines of the other 5x4 machines: the same lines as the 5x4 G+ games.
/// </summary>
public class PaylineConfiguration_50_Lines_5x4 : PaylineConfiguration_50_Lines_GPlus_5x4
{
}
}
