// Stand-in for the Unity engine: a font with fixed character widths taken from the size in its name.
using System.Text.RegularExpressions;

namespace UnityEngine
{
	public sealed class Font : Object
	{
		int m_size;

		// "Arial 24" is size 24; a name without a size is taken as 16.
		public Font(string name)
		{
			this.name = name;
			Match m = Regex.Match(name ?? string.Empty, @"(\d+)\s*$");
			m_size = m.Success ? int.Parse(m.Groups[1].Value) : 16;
			if (m_size <= 0) m_size = 16;
			Texture2D tex = new Texture2D(256, 256);
			tex.name = name + " Texture";
			material = new Material(Shader.Find("GUI/Text Shader"));
			material.name = name + " Material";
			material.mainTexture = tex;
		}

		public Material material { get; set; }
		public int fontSize { get { return m_size; } }
		public int lineHeight { get { return m_size; } }

		// Every character is half the size wide; a line is the size high (in font pixels).
		public float CharWidth(char c)
		{
			if (c == '\n' || c == '\r') return 0f;
			return Mathf.Round(m_size * 0.5f);
		}
	}
}
