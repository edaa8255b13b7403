// Stand-in for the Unity engine: textures (sizes and settings only; no pixels are drawn).
using System;

namespace UnityEngine
{
	public enum FilterMode
	{
		Point = 0,
		Bilinear = 1,
		Trilinear = 2
	}

	public enum TextureWrapMode
	{
		Repeat = 0,
		Clamp = 1
	}

	public enum TextureFormat
	{
		Alpha8 = 1,
		ARGB4444 = 2,
		RGB24 = 3,
		RGBA32 = 4,
		ARGB32 = 5,
		RGB565 = 7,
		DXT1 = 10,
		DXT5 = 12,
		RGBA4444 = 13
	}

	public enum RenderTextureFormat
	{
		ARGB32 = 0,
		Depth = 1,
		ARGBHalf = 2,
		RGB565 = 4,
		ARGB4444 = 5,
		ARGB1555 = 6,
		Default = 7
	}

	public class Texture : Object
	{
		internal int m_width;
		internal int m_height;

		public virtual int width { get { return m_width; } set { m_width = value; } }
		public virtual int height { get { return m_height; } set { m_height = value; } }
		public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
		public TextureWrapMode wrapMode { get; set; }
		public int anisoLevel { get; set; } = 1;
		public float mipMapBias { get; set; }
	}

	public class Texture2D : Texture
	{
		Color[] pixels;

		public Texture2D(int width, int height)
		{
			m_width = width;
			m_height = height;
			format = TextureFormat.ARGB32;
			mipmapCount = 1;
		}

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			m_width = width;
			m_height = height;
			this.format = format;
			mipmapCount = 1;
		}

		public TextureFormat format { get; private set; }
		public int mipmapCount { get; private set; }

		Color[] Pixels()
		{
			if (pixels == null || pixels.Length != m_width * m_height) pixels = new Color[Math.Max(0, m_width * m_height)];
			return pixels;
		}

		public Color GetPixel(int x, int y)
		{
			if (pixels == null || x < 0 || y < 0 || x >= m_width || y >= m_height) return Color.clear;
			return Pixels()[y * m_width + x];
		}

		public void SetPixel(int x, int y, Color color)
		{
			if (x < 0 || y < 0 || x >= m_width || y >= m_height) return;
			Pixels()[y * m_width + x] = color;
		}

		public Color[] GetPixels() { return (Color[])Pixels().Clone(); }

		public void SetPixels(Color[] colors)
		{
			Color[] p = Pixels();
			Array.Copy(colors, p, Math.Min(colors.Length, p.Length));
		}

		public Color32[] GetPixels32()
		{
			Color[] p = Pixels();
			Color32[] r = new Color32[p.Length];
			for (int i = 0; i < p.Length; i++) r[i] = p[i];
			return r;
		}

		public void SetPixels32(Color32[] colors)
		{
			Color[] p = Pixels();
			for (int i = 0; i < p.Length && i < colors.Length; i++) p[i] = colors[i];
		}

		public void Apply() { }
		public void Apply(bool updateMipmaps) { }
		public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }

		public bool Resize(int width, int height)
		{
			m_width = width;
			m_height = height;
			pixels = null;
			return true;
		}

		public bool Resize(int width, int height, TextureFormat format, bool hasMipMap)
		{
			this.format = format;
			return Resize(width, height);
		}

		// Nothing is drawn, so there is nothing to read back.
		public void ReadPixels(Rect source, int destX, int destY) { }
		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { }

		// Takes the size from PNG or JPEG data.
		public bool LoadImage(byte[] data)
		{
			int w, h;
			if (!ImageSize.TryRead(data, out w, out h)) return false;
			Resize(w, h);
			return true;
		}

		public byte[] EncodeToPNG() { return ImageSize.BlankPng(m_width, m_height); }
	}

	public class RenderTexture : Texture
	{
		static RenderTexture m_active;

		public RenderTexture(int width, int height, int depth)
		{
			m_width = width;
			m_height = height;
			this.depth = depth;
			format = RenderTextureFormat.Default;
		}

		public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
		{
			m_width = width;
			m_height = height;
			this.depth = depth;
			this.format = format;
		}

		public static RenderTexture active { get { return m_active; } set { m_active = value; } }

		public int depth { get; set; }
		public RenderTextureFormat format { get; set; }
		public bool isPowerOfTwo { get; set; }
		public bool useMipMap { get; set; }

		public bool Create() { return true; }
		public bool IsCreated() { return !m_destroyed; }
		public void Release() { }
		public void DiscardContents() { }
		public void MarkRestoreExpected() { }

		public static RenderTexture GetTemporary(int width, int height, int depthBuffer) { return new RenderTexture(width, height, depthBuffer); }
		public static void ReleaseTemporary(RenderTexture temp) { }
	}
}
