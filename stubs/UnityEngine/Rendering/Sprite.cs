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

		// The blank placeholder that the stand-in's loaders make: the whole of a blank texture.
		private Sprite(int width, int height) : this(new Texture2D(width, height), new Rect(0f, 0f, width, height), 100f)
		{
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
