/*
 * A math variant whose one override builds the mystery-pay weight table from two fixed entries.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Blade.GreatZeus
{
    public class GreatZeus96Percent : GreatZeusMathClass
    {
        public GreatZeus96Percent()
        {
        }

    
        public override void InitWeightTables()
        {
            pwtAwardMysteryPay = new PhantomWeightTable();
            pwtAwardMysteryPay.Add(0, 680);
            pwtAwardMysteryPay.Add(5, 285);
        }
    }
}
