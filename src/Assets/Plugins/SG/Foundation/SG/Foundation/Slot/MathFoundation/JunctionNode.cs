/*
 * A node carrying an array of forks together with a weight table.
 */
namespace Assets.Plugins.SG.Foundation.SG.Foundation.Slot.MathFoundation
{
	public class JunctionNode : Node
	{
        public Fork[] forkArray;
        public HydraPhantomWeightTable forkWeights;

		public JunctionNode()
		{
		}
	}
}
