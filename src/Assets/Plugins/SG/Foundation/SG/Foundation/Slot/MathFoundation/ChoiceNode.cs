/*
 * A Node that carries a HydraPhantomWeightTable of choice weights, left unset by its constructor.
 */
namespace Assets.Plugins.SG.Foundation.SG.Foundation.Slot.MathFoundation
{
	public class ChoiceNode : Node
	{

		public HydraPhantomWeightTable choiceWeights;

		public ChoiceNode()
		{
		}
	}
}
