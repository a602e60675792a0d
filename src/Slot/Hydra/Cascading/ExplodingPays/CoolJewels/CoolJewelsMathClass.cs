namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.ExplodingPays.CoolJewels
{
	/// <summary>
	/// Cool Jewels' math, read from its math file (CoolJewels96) as any exploding pays game's.
	/// </summary>
	public class CoolJewelsMathClass : HydraExplodingPaysMathModel
	{
		public CoolJewelsMathClass() : base()
		{
		}
	}
}
