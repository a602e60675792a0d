/*
 * Declares a callback that receives the WinningLineInfo of a winning line when it is shown.
 */
namespace RENNOTIA.Foundation.Slot.Hydra
{
    public interface IWinningLineInfoResponder
    {
        void HandleWinningLineShown(WinningLineInfo lineInfo);
    }
}
