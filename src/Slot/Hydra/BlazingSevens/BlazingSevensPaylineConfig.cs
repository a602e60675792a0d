/*
 * Defines a single payline across all three reels at row index 3, with one default-constructed
 * colour.
 */
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra;

namespace RENNOTIA.Foundation.Slot.Hydra.BlazingSevens
{
    class BlazingSevensPaylineConfig : PaylineConfiguration
    {
        public BlazingSevensPaylineConfig() : base()
        {

        }

        protected override void SetPaylineShapes()
        {
            paylines = new int[1][] { new int[] { 3, 3, 3 } };
        }

        protected override void SetPaylineColors()
        {
            // One colour, matching the one payline shape.
            paylineColors = new PhantomColor[] { new PhantomColor() };
        }
    }
}
