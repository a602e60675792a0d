// Stand-in for the Unity engine (not the engine's code): a sprite is a rectangle of a texture.
namespace UnityEngine
{
	public enum SpriteMeshType
	{
		FullRect,
		Tight
	}

	public sealed class Sprite : Object
	{
		private Texture2D m_texture;
		private Rect m_rect;
		private float m_pixelsPerUnit;

		private Sprite(Texture2D texture, Rect rect, float pixelsPerUnit)
		{
			m_texture = texture;
			m_rect = rect;
			m_pixelsPerUnit = pixelsPerUnit;
		}

		public Texture2D texture { get { return m_texture; } }

		// The sprite's rectangle in the texture, in pixels.
		public Rect textureRect { get { return m_rect; } }

		internal float pixelsPerUnit { get { return m_pixelsPerUnit; } }

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite(texture, rect, 100f);
		}

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType, Vector4 border)
		{
			return new Sprite(texture, rect, pixelsPerUnit);
		}
	}
}
