/*
 * Plain holder of three integers, trail, node and increment, all zero when created.
 */
namespace Assets.Plugins.SG.Foundation.SG.Foundation.Slot.MathFoundation
{
	public class Fork
	{
		public int trail;
		public int node;
		public int increment;

		public Fork()
		{
		}

	}
}
