/*
 * A reel set whose payline and scatter payout overrides have empty bodies, so it computes neither,
 * and which reads a spinning symbol straight from its reel list by reel and row.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.BladeHD.Shoji
{
    public class ShojiTopReelSet : HydraAnywayPayReelSet {
        public ShojiTopReelSet()
        {
        }

        public override void DoPaylinePayouts()
        {

        }

        public override void SetScatterPayout(long totalBet, long betPerLine, bool doingFreeSpins)
        {

        }

        public HydraSymbol GetHydraSymbolImageWhileSpinning(int reel, int row)
        {
            return pListReels.At(reel).GetReelSymbol(row);
        }
    }
}
