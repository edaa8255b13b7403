// Stand-in for the Unity engine: 3D text (its size comes from the text, the font's widths and the scale).
using System.Text;
using System.Text.RegularExpressions;

namespace UnityEngine
{
	public enum TextAlignment
	{
		Left = 0,
		Center = 1,
		Right = 2
	}

	public enum TextAnchor
	{
		UpperLeft = 0,
		UpperCenter = 1,
		UpperRight = 2,
		MiddleLeft = 3,
		MiddleCenter = 4,
		MiddleRight = 5,
		LowerLeft = 6,
		LowerCenter = 7,
		LowerRight = 8
	}

	public sealed class TextMesh : Component
	{
		static readonly Regex tags = new Regex(@"</?(color|b|i|size|material|quad)(=[^>]*)?>", RegexOptions.IgnoreCase);

		public string text { get; set; } = string.Empty;
		public Font font { get; set; }
		public TextAlignment alignment { get; set; }
		public TextAnchor anchor { get; set; }
		public float characterSize { get; set; } = 1f;
		public float lineSpacing { get; set; } = 1f;
		public float offsetZ { get; set; }
		public int fontSize { get; set; }
		public FontStyle fontStyle { get; set; }
		public float tabSize { get; set; } = 4f;
		public bool richText { get; set; } = true;
		public Color color { get; set; } = Color.white;

		// The text as shown: rich-text tags left out.
		public string VisibleText()
		{
			if (text == null) return string.Empty;
			return richText ? tags.Replace(text, string.Empty) : text;
		}

		// One font pixel is a tenth of a unit at character size 1.
		internal Bounds LocalBounds()
		{
			string shown = VisibleText();
			if (shown.Length == 0) return new Bounds(Vector3.zero, Vector3.zero);
			string[] lines = shown.Replace("\r", string.Empty).Split('\n');
			int size = fontSize > 0 ? fontSize : (font != null ? font.fontSize : 16);
			float scale = 0.1f * characterSize * (font != null && fontSize > 0 ? (float)fontSize / font.fontSize : 1f);
			float widest = 0f;
			foreach (string line in lines)
			{
				float w = 0f;
				foreach (char c in line) w += font != null ? font.CharWidth(c) : size * 0.5f;
				if (w > widest) widest = w;
			}
			int lineHeight = font != null ? font.lineHeight : size;
			float width = widest * scale;
			float height = lines.Length * lineHeight * lineSpacing * scale;
			float left, top;
			switch ((int)anchor % 3)
			{
				case 0: left = 0f; break;
				case 1: left = -width / 2f; break;
				default: left = -width; break;
			}
			switch ((int)anchor / 3)
			{
				case 0: top = 0f; break;
				case 1: top = height / 2f; break;
				default: top = height; break;
			}
			Bounds b = new Bounds();
			b.SetMinMax(new Vector3(left, top - height, 0f), new Vector3(left + width, top, 0f));
			return b;
		}
	}
}
