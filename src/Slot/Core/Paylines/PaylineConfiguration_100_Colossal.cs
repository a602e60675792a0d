using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
/// <summary>
/// The 100 lines of the colossal games' normal reels (five reels of four rows).
/// The values are made for this build: the shapes and colours of the 100 lines of the 5x4 grid.
/// </summary>
public class PaylineConfiguration_100_Colossal : PaylineConfiguration_100_GPlus5x4
{
    public PaylineConfiguration_100_Colossal()
    {
    }
}
}
