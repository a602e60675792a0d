using UnityEngine;
using UnityEngine.UI;

namespace Solmevio
{
	/// <summary>
	/// Tints its elements with the casino's dashboard colour from the casino info.
	/// </summary>
	public class CasinoTintBehaviour : MonoBehaviour
	{
		[SerializeField]
		protected Graphic[] tintedElements = new Graphic[0];

		public virtual void ColorizeElements()
		{
			Color tint = CasinoInfo.DashboardTintColor;
			foreach (Graphic element in tintedElements)
			{
				if (element != null)
				{
					element.color = tint;
				}
			}
		}
	}
}
