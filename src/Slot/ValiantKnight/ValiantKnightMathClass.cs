/*
 * Abstract math base that only inherits VKWMSSuperMultiPayMathClass, adding no members.
 */
namespace RENNOTIA.Foundation.Slot.ValiantKnight
{
	public abstract class ValiantKnightMathClass : VKWMSSuperMultiPayMathClass 
	{
		/// <summary>
		/// Only forwards to the parameterless base constructor.
		/// </summary>
		protected ValiantKnightMathClass() : base()
		{
		}
	}
}
