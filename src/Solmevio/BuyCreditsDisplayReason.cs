/*
 * Reasons for showing the buy-credits screen, fixed at 0 to 5, with STANDARD as zero.
 */
namespace Solmevio
{
    public enum BuyCreditsDisplayReason
    {
        STANDARD = 0,
        HOT_OFFER_CLICK = 1,
        HOT_OFFER_POP_UP = 2,
        OUT_OF_CREDITS = 3,
        GUEST_PLAY = 4,
        LOYALTY = 5
    }
}
