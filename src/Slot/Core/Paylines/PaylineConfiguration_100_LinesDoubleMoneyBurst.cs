using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
/// <summary>
/// The 100 lines of the double money burst games (five reels, the first two split into sub-reels, four rows in all).
/// The values are made for this build: the shapes and colours of the 100 lines of the 5x4 grid.
/// </summary>
public class PaylineConfiguration_100_LinesDoubleMoneyBurst : PaylineConfiguration_100_GPlus5x4
{
    public PaylineConfiguration_100_LinesDoubleMoneyBurst()
    {
    }
}
}
