/*
 * Three dashboard colour schemes at 0 to 2. MAX is 3, one past the last scheme.
 */
namespace Solmevio
{
    public enum DashboardColorScheme
    {
        WHITE = 0,
        GRAY,
        BLACK,
        MAX
    }
}
