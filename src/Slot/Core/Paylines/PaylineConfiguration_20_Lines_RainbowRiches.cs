using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
/// <summary>
/// The 20 lines of the 5x3 Rainbow Riches machine: the standard 20 lines of a 5x3 machine.
/// </summary>
public class PaylineConfiguration_20_Lines_RainbowRiches : PaylineConfiguration_20_Lines
{
}
}
