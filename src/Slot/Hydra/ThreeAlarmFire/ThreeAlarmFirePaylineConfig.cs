/*
 * Defines nine three-reel paylines, each as one row index per reel, plus one color per line.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.ThreeAlarmFire
{
    public class ThreeAlarmFirePaylineConfig : PaylineConfiguration
    {
        public ThreeAlarmFirePaylineConfig() : base()
        {
        }

        protected override void SetPaylineShapes()
        {
            paylines = new int[9][];
            paylines[0] = new int[3] { 3, 3, 3 };
            paylines[1] = new int[3] { 2, 2, 2 };
            paylines[2] = new int[3] { 4, 4, 4 };
            paylines[3] = new int[3] { 2, 3, 4 };
            paylines[4] = new int[3] { 4, 3, 2 };
            paylines[5] = new int[3] { 3, 2, 3 };
            paylines[6] = new int[3] { 3, 4, 3 };
            paylines[7] = new int[3] { 2, 3, 2 };
            paylines[8] = new int[3] { 4, 3, 4 };
        }

        protected override void SetPaylineColors()
        {
            paylineColors = new PhantomColor[9];
            paylineColors[0] = new PhantomColor(0.54509807f, 0f, 0f, 1f);
            paylineColors[1] = new PhantomColor();
            paylineColors[2] = new PhantomColor();
            paylineColors[3] = new PhantomColor();
            paylineColors[4] = new PhantomColor();
            paylineColors[5] = new PhantomColor();
            paylineColors[6] = new PhantomColor();
            paylineColors[7] = new PhantomColor();
            paylineColors[8] = new PhantomColor();
        }
    }
}
