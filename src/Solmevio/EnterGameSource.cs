/*
 * Where a game was entered from, numbered 0 to 5 in order, with LOBBY as zero.
 */
namespace Solmevio
{
    public enum EnterGameSource
    {
        LOBBY,
        GUEST,
        PREMIUM,
        SNEAK_PEEK_MODAL,
        SNEAK_PEEK_WIDGET,
        SPIN_2_WIN_MODAL
    };
}
