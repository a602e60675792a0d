/*
 * Where a loyalty link was opened from, with NAG as zero.
 */
namespace Solmevio
{
    public enum LoyaltyLinkSource
    {
        NAG,
        STANDARD
    }
}
