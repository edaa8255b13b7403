// Stand-in for the Unity engine: textures (sizes and settings only; no pixels are drawn).
using System;

namespace UnityEngine
{
	public enum FilterMode
	{
		Point = 0,
		Bilinear = 1
	}

	public enum RenderTextureFormat
	{
		ARGB32 = 0
	}

	public class Texture : Object
	{
		internal int m_width;
		internal int m_height;

		public virtual int width { get { return m_width; } set { m_width = value; } }
		public virtual int height { get { return m_height; } set { m_height = value; } }
		public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
		public float mipMapBias { get; set; }
	}

	public class Texture2D : Texture
	{
		Color[] pixels;

		public Texture2D(int width, int height)
		{
			m_width = width;
			m_height = height;
			// There is always one mip level here. Unity's Texture2D(width, height) builds a full
			// mip chain.
			mipmapCount = 1;
		}

		public int mipmapCount { get; private set; }

		Color[] Pixels()
		{
			if (pixels == null || pixels.Length != m_width * m_height) pixels = new Color[Math.Max(0, m_width * m_height)];
			return pixels;
		}

		public Color[] GetPixels() { return (Color[])Pixels().Clone(); }

		public void SetPixels(Color[] colors)
		{
			Color[] p = Pixels();
			Array.Copy(colors, p, Math.Min(colors.Length, p.Length));
		}

		public void Apply() { }

		public bool Resize(int width, int height)
		{
			m_width = width;
			m_height = height;
			pixels = null;
			return true;
		}

		// Nothing is drawn, so there is nothing to read back.
		public void ReadPixels(Rect source, int destX, int destY) { }
	}

	public class RenderTexture : Texture
	{
		static RenderTexture m_active;

		public RenderTexture(int width, int height, int depth)
		{
			m_width = width;
			m_height = height;
		}

		public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
		{
			m_width = width;
			m_height = height;
		}

		public static RenderTexture active { get { return m_active; } set { m_active = value; } }

		public bool IsCreated() { return !m_destroyed; }
		public void Release() { }
	}
}
