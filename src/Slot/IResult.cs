/*
 * Declares a result that sets itself up from a previous Frame, cleans up and clones itself.
 */
namespace RENNOTIA.Foundation.Slot
{
    public interface IResult
    {
        void SetupResult(Frame lPreviousResults);
        void Cleanup();
        IResult Clone();
    }
}
