// Stand-in for the Unity engine (not the engine's code): automatic layout. A layout group works
// out the widths its children ask for; nothing is drawn.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	[RequireComponent(typeof(RectTransform))]
	public class LayoutElement : UIBehaviour
	{
		// -1: no preference.
		private float m_preferredWidth = -1f;

		public float preferredWidth { get { return m_preferredWidth; } set { m_preferredWidth = value; } }
	}

	[RequireComponent(typeof(RectTransform))]
	public abstract class LayoutGroup : UIBehaviour
	{
		// The width the group asks for: its children's preferred widths laid out.
		protected float m_totalPreferredWidth;

		public abstract void CalculateLayoutInputHorizontal();

		// The preferred width a child's LayoutElement asks for (0 when it has none).
		protected static float GetPreferredWidth(Transform child)
		{
			LayoutElement element = child.GetComponent<LayoutElement>();
			return element != null && element.preferredWidth > 0f ? element.preferredWidth : 0f;
		}
	}

	// Lays its active children out side by side.
	public class HorizontalLayoutGroup : LayoutGroup
	{
		public override void CalculateLayoutInputHorizontal()
		{
			float total = 0f;
			for (int i = 0; i < transform.childCount; i++)
			{
				Transform child = transform.GetChild(i);
				if (!child.gameObject.activeSelf)
				{
					continue;
				}
				total += GetPreferredWidth(child);
			}
			m_totalPreferredWidth = total;
		}
	}
}
