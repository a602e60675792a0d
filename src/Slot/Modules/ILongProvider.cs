/*
 * Supplies a single long value to whatever reads it.
 */
namespace RENNOTIA.Foundation.Slot.Modules
{
    public interface ILongProvider
    {
        long GetLongValue();
    }
}
