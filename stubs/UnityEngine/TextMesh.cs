// Stand-in for the Unity engine: 3D text (its size comes from the text, the font's widths and the scale).
using System.Text.RegularExpressions;

namespace UnityEngine
{
	public enum TextAlignment
	{
		Center = 1
	}

	public sealed class TextMesh : Component
	{
		static readonly Regex tags = new Regex(@"</?(color|b|i|size|material|quad)(=[^>]*)?>", RegexOptions.IgnoreCase);

		public string text { get; set; } = string.Empty;
		public Font font { get; set; }
		public TextAlignment alignment { get; set; }

		// The text as shown: rich-text tags left out.
		public string VisibleText()
		{
			if (text == null) return string.Empty;
			return tags.Replace(text, string.Empty);
		}

		// One font pixel is a tenth of a unit at character size 1.
		internal Bounds LocalBounds()
		{
			string shown = VisibleText();
			if (shown.Length == 0) return new Bounds(Vector3.zero, Vector3.zero);
			string[] lines = shown.Replace("\r", string.Empty).Split('\n');
			int size = font != null ? font.fontSize : 16;
			float scale = 0.1f;
			float widest = 0f;
			foreach (string line in lines)
			{
				float w = 0f;
				foreach (char c in line) w += font != null ? font.CharWidth(c) : size * 0.5f;
				if (w > widest) widest = w;
			}
			int lineHeight = font != null ? font.lineHeight : size;
			float width = widest * scale;
			float height = lines.Length * lineHeight * scale;
			// The text hangs from its top-left corner.
			Bounds b = new Bounds();
			b.SetMinMax(new Vector3(0f, -height, 0f), new Vector3(width, 0f, 0f));
			return b;
		}
	}
}
