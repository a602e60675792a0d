// Stand-in for the Unity engine (not the engine's code): UI elements that would be drawn. They
// keep what they are given; nothing is drawn.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	[RequireComponent(typeof(RectTransform))]
	public abstract class Graphic : UIBehaviour
	{
		private Color m_color = Color.white;
		// The alpha the element's renderer fades to (CrossFadeAlpha), over the given seconds.
		private float m_fadeAlpha = 1f;
		private float m_fadeDuration;

		public Color color { get { return m_color; } set { m_color = value; } }

		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
		{
			m_fadeAlpha = alpha;
			m_fadeDuration = duration;
		}
	}

	public abstract class MaskableGraphic : Graphic
	{
	}

	public class Image : MaskableGraphic
	{
		private Sprite m_sprite;
		private float m_fillAmount = 1f;
		private bool m_fillClockwise = true;

		public Sprite sprite { get { return m_sprite; } set { m_sprite = value; } }
		public float fillAmount { get { return m_fillAmount; } set { m_fillAmount = Mathf.Clamp01(value); } }
		public bool fillClockwise { get { return m_fillClockwise; } set { m_fillClockwise = value; } }

		// Sizes the element to its sprite's pixels (at the sprite's pixels per unit against the
		// canvas's 100).
		public void SetNativeSize()
		{
			if (m_sprite == null)
			{
				return;
			}
			RectTransform rectTransform = transform as RectTransform;
			if (rectTransform != null)
			{
				float scale = 100f / m_sprite.pixelsPerUnit;
				rectTransform.sizeDelta = new Vector2(m_sprite.textureRect.width * scale, m_sprite.textureRect.height * scale);
			}
		}
	}

	public class Text : MaskableGraphic
	{
		private string m_text = string.Empty;
		private int m_fontSize = 14;

		public string text { get { return m_text; } set { m_text = value ?? string.Empty; } }
		public int fontSize { get { return m_fontSize; } set { m_fontSize = value; } }
	}
}
