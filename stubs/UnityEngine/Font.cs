// Stand-in for the Unity engine: a font with fixed character widths taken from the size in its name.
using System.Text.RegularExpressions;

namespace UnityEngine
{
	public struct CharacterInfo
	{
		public int index;
		public float width;
		public int size;
		public FontStyle style;
		public Rect uv;
		public Rect vert;
		public bool flipped;

		public int advance { get { return (int)width; } }
	}

	public enum FontStyle
	{
		Normal = 0,
		Bold = 1,
		Italic = 2,
		BoldAndItalic = 3
	}

	public sealed class Font : Object
	{
		int m_size;

		public Font() : this("Font") { }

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
		public bool dynamic { get { return false; } }

		// Every character is half the size wide; a line is the size high (in font pixels).
		public float CharWidth(char c)
		{
			if (c == '\n' || c == '\r') return 0f;
			return Mathf.Round(m_size * 0.5f);
		}

		public bool HasCharacter(char c) { return c >= ' '; }

		public bool GetCharacterInfo(char ch, out CharacterInfo info)
		{
			info = new CharacterInfo();
			info.index = ch;
			info.size = m_size;
			info.width = CharWidth(ch);
			info.vert = new Rect(0f, 0f, info.width, -m_size);
			return true;
		}

		public bool GetCharacterInfo(char ch, out CharacterInfo info, int size) { return GetCharacterInfo(ch, out info); }
		public bool GetCharacterInfo(char ch, out CharacterInfo info, int size, FontStyle style) { return GetCharacterInfo(ch, out info); }

		public void RequestCharactersInTexture(string characters) { }
		public void RequestCharactersInTexture(string characters, int size) { }
		public void RequestCharactersInTexture(string characters, int size, FontStyle style) { }

		public CharacterInfo[] characterInfo
		{
			get
			{
				CharacterInfo[] all = new CharacterInfo[95];
				for (int i = 0; i < all.Length; i++) GetCharacterInfo((char)(32 + i), out all[i]);
				return all;
			}
		}
	}
}
