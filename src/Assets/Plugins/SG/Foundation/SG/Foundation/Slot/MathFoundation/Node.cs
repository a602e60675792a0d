/*
 * A plain node holding one integer value, with no behaviour of its own.
 */
namespace Assets.Plugins.SG.Foundation.SG.Foundation.Slot.MathFoundation
{
	public class Node
	{
        public int value;

		public Node()
		{
		}
	}
}
