/*
 * Supplies the current bet per line as a long value.
 */
namespace RENNOTIA.Foundation.Slot.Modules
{
    public interface IBetPerLineProvider
    {
        long GetBetPerLine();
    }
}
