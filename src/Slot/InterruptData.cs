/*
 * A plain data holder carrying a single integer type field.
 */
namespace RENNOTIA.Foundation.Slot
{
    public class InterruptData
    {
        public int type;

        public InterruptData()
        {
        }
    }
}
