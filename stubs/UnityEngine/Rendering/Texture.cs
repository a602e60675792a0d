// Stand-in for the Unity engine (not the engine's code): textures. They hold their size and
// pixels; nothing is uploaded or drawn.
using System;
using StbImageSharp;

namespace UnityEngine
{
	public enum TextureFormat
	{
		RGB24,
		RGBA32,
		RGB565,
		ETC_RGB4,
		ETC2_RGB,
		PVRTC_RGB2,
		PVRTC_RGB4
	}

	public enum FilterMode
	{
		Point,
		Bilinear,
		Trilinear
	}

	public enum TextureWrapMode
	{
		Repeat,
		Clamp
	}

	public class Texture : Object
	{
		protected int m_width;
		protected int m_height;
		private TextureWrapMode m_wrapMode = TextureWrapMode.Repeat;
		private FilterMode m_filterMode = FilterMode.Bilinear;

		public int width { get { return m_width; } }
		public int height { get { return m_height; } }
		public TextureWrapMode wrapMode { get { return m_wrapMode; } set { m_wrapMode = value; } }
		public FilterMode filterMode { get { return m_filterMode; } set { m_filterMode = value; } }
	}

	// Pixels are kept row by row from the bottom row up. A new texture is blank (transparent black).
	public class Texture2D : Texture
	{
		private TextureFormat m_format;
		private Color[] m_pixels;

		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true)
		{
		}

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			m_format = format;
			Allocate(width, height);
		}

		public TextureFormat format { get { return m_format; } }

		private void Allocate(int width, int height)
		{
			if (width < 0 || height < 0)
			{
				throw new ArgumentException("Texture size must not be negative: " + width + "x" + height);
			}
			m_width = width;
			m_height = height;
			m_pixels = new Color[width * height];
		}

		// The contents are blank after a resize.
		public bool Resize(int width, int height)
		{
			Allocate(width, height);
			return true;
		}

		public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
		{
			if (x < 0 || y < 0 || blockWidth < 0 || blockHeight < 0 || x + blockWidth > m_width || y + blockHeight > m_height)
			{
				throw new ArgumentException("Texture rectangle is out of bounds: (" + x + ", " + y + ", " + blockWidth + ", " + blockHeight + ") in " + m_width + "x" + m_height);
			}
			Color[] block = new Color[blockWidth * blockHeight];
			for (int row = 0; row < blockHeight; row++)
			{
				Array.Copy(m_pixels, (y + row) * m_width + x, block, row * blockWidth, blockWidth);
			}
			return block;
		}

		public void SetPixels(Color[] colors)
		{
			if (colors == null || colors.Length != m_pixels.Length)
			{
				throw new ArgumentException("SetPixels needs " + m_pixels.Length + " colours for a " + m_width + "x" + m_height + " texture");
			}
			Array.Copy(colors, m_pixels, colors.Length);
		}

		// Would send the pixels to the graphics card; there is none here.
		public void Apply()
		{
		}

		// Decodes PNG or JPG bytes; the texture takes the image's size and pixels.
		public bool LoadImage(byte[] data)
		{
			if (data == null || data.Length == 0)
			{
				return false;
			}
			ImageResult image;
			try
			{
				image = ImageResult.FromMemory(data, ColorComponents.RedGreenBlueAlpha);
			}
			catch (Exception)
			{
				return false;
			}
			Allocate(image.Width, image.Height);
			m_format = TextureFormat.RGBA32;
			// The decoder gives rows from the top; the texture keeps them from the bottom.
			for (int row = 0; row < image.Height; row++)
			{
				int source = (image.Height - 1 - row) * image.Width * 4;
				for (int column = 0; column < image.Width; column++)
				{
					int i = source + column * 4;
					m_pixels[row * image.Width + column] = new Color32(image.Data[i], image.Data[i + 1], image.Data[i + 2], image.Data[i + 3]);
				}
			}
			return true;
		}
	}
}
