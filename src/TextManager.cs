using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Every visible word comes from here: the key/text table shipped as the TextAsset "Text/strings"
/// (one "key=text" a line, a written \n is a line break), the fonts, and the measuring and
/// wrapping of text that TextMeshBase does. Text may hold "!#code#!" colour markers, which take up
/// no width and are never split.
/// </summary>
public class TextManager
{
	private static TextManager textManager;

	private Dictionary<string, string> texts;
	private Dictionary<string, Font> fonts;
	private Dictionary<Font, int> fontSizes;

	/// <summary>
	/// Dark brown ink used for text on paper.
	/// </summary>
	public static Color DefaultTextColour = new Color(0.24f, 0.12f, 0f);

	private const int DEFAULT_FONT_SIZE = 16;

	private TextManager()
	{
		texts = new Dictionary<string, string>();
		fonts = new Dictionary<string, Font>();
		fontSizes = new Dictionary<Font, int>();
		LoadTextTable();
	}

	public static TextManager getTextManager()
	{
		if (textManager == null)
		{
			textManager = new TextManager();
		}
		return textManager;
	}

	public static string Text(string _key)
	{
		return getTextManager().GetText(_key);
	}

	private void LoadTextTable()
	{
		TextAsset table = Resources.Load("Text/strings") as TextAsset;
		if (table == null)
		{
			Debug.LogError("Text table Text/strings not found");
			return;
		}

		string[] lines = table.text.Split('\n');
		foreach (string rawLine in lines)
		{
			string line = rawLine.TrimEnd('\r');
			int split = line.IndexOf('=');
			if (split <= 0)
			{
				continue;
			}
			string key = line.Substring(0, split).Trim();
			string value = line.Substring(split + 1).Replace("\\n", "\n");
			// A key written twice keeps its last text.
			texts[key] = value;
		}
	}

	/// <summary>
	/// An unknown key gives string.Empty, which callers test for.
	/// </summary>
	public string GetText(string _key)
	{
		string text;
		if (_key != null && texts.TryGetValue(_key, out text))
		{
			return text;
		}
		return string.Empty;
	}

	public Font GetFont(string _fontPath)
	{
		Font font;
		if (!fonts.TryGetValue(_fontPath, out font) || font == null)
		{
			font = Resources.Load(_fontPath) as Font;
			fonts[_fontPath] = font;
			if (font != null)
			{
				fontSizes[font] = SizeFromName(_fontPath);
			}
		}
		return font;
	}

	/// <summary>
	/// The point size is the number in the font's name ("fonts/DDCalli_18" is 18).
	/// </summary>
	private static int SizeFromName(string _name)
	{
		if (string.IsNullOrEmpty(_name))
		{
			return DEFAULT_FONT_SIZE;
		}
		int end = _name.Length;
		while (end > 0 && !char.IsDigit(_name[end - 1]))
		{
			end--;
		}
		int start = end;
		while (start > 0 && char.IsDigit(_name[start - 1]))
		{
			start--;
		}
		if (start == end)
		{
			return DEFAULT_FONT_SIZE;
		}
		return int.Parse(_name.Substring(start, end - start));
	}

	private int FontSize(Font _font)
	{
		if (_font == null)
		{
			return DEFAULT_FONT_SIZE;
		}
		int size;
		if (fontSizes.TryGetValue(_font, out size))
		{
			return size;
		}
		size = SizeFromName(_font.name);
		fontSizes[_font] = size;
		return size;
	}

	/// <summary>
	/// Width in world units of one line of text: each character is half the point size in pixels,
	/// at 30 pixels a unit. Colour markers take no room.
	/// </summary>
	public float StringWidth(string _text, Font _font)
	{
		if (string.IsNullOrEmpty(_text))
		{
			return 0f;
		}
		string visible = _text.Contains("!#") ? TextMeshBase.StripColorCodes(_text) : _text;
		return visible.Length * FontSize(_font) * 0.5f / 30f;
	}

	/// <summary>
	/// Breaks the text into lines no wider than _width, at spaces and at the line breaks already in
	/// it. A word wider than the line gets a line of its own. Markers stay inside their word.
	/// </summary>
	public List<string> GetWrappedStrings(string _text, float _width, Font _font)
	{
		List<string> lines = new List<string>();
		if (_text == null)
		{
			return lines;
		}

		string[] paragraphs = _text.Replace("\r", string.Empty).Split('\n');
		foreach (string paragraph in paragraphs)
		{
			string[] words = paragraph.Split(' ');
			StringBuilder line = new StringBuilder();
			for (int w = 0; w < words.Length; w++)
			{
				if (line.Length == 0)
				{
					line.Append(words[w]);
					continue;
				}

				string candidate = line.ToString() + " " + words[w];
				if (StringWidth(candidate, _font) > _width)
				{
					lines.Add(line.ToString());
					line.Length = 0;
					line.Append(words[w]);
				}
				else
				{
					line.Append(" ");
					line.Append(words[w]);
				}
			}
			lines.Add(line.ToString());
		}
		return lines;
	}

	/// <summary>
	/// The code inside a "!#code#!" marker: w white (TextMeshBase reads it as the default colour),
	/// a accent orange, m muted grey, y yellow, or "r,g,b" / "r,g,b,a" with parts from 0 to 1.
	/// Anything else is white.
	/// </summary>
	public Color ParseColor(string _code)
	{
		switch (_code)
		{
			case "w":
				return Color.white;
			case "a":
				return new Color(1f, 0.55f, 0.15f);
			case "m":
				return new Color(0.6f, 0.6f, 0.6f);
			case "y":
				return Color.yellow;
		}

		string[] parts = _code.Split(',');
		if (parts.Length == 3 || parts.Length == 4)
		{
			float[] values = new float[] { 0f, 0f, 0f, 1f };
			for (int i = 0; i < parts.Length; i++)
			{
				if (!float.TryParse(parts[i], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out values[i]))
				{
					return Color.white;
				}
			}
			return new Color(values[0], values[1], values[2], values[3]);
		}
		return Color.white;
	}

	/// <summary>
	/// A name for a new hero, drawn from the comma separated list under the race's NameListKey
	/// (a "_Female" list first for heroines). A surname list ("goatSurnameList") gives the family
	/// name after a first name from the plain male or female list, which also serves races
	/// without a list.
	/// </summary>
	public string GetCharacterName(PlayerClass _class, PlayerRace _race, bool _female)
	{
		string gender = _female ? "_Female" : "_Male";
		List<string> firstNames = SplitNameList(GetText("CharacterNames" + gender));

		string key = _race.NameListKey;
		List<string> raceNames = new List<string>();
		if (!string.IsNullOrEmpty(key))
		{
			if (_female)
			{
				raceNames = SplitNameList(GetText(key + "_Female"));
			}
			if (raceNames.Count == 0)
			{
				raceNames = SplitNameList(GetText(key));
			}
		}

		if (raceNames.Count > 0 && key.Contains("Surname"))
		{
			string surname = PickName(raceNames);
			return (firstNames.Count > 0) ? PickName(firstNames) + " " + surname : surname;
		}
		if (raceNames.Count > 0)
		{
			return PickName(raceNames);
		}
		if (firstNames.Count > 0)
		{
			return PickName(firstNames);
		}
		return _class.Name;
	}

	private static List<string> SplitNameList(string _list)
	{
		List<string> names = new List<string>();
		foreach (string name in _list.Split(','))
		{
			if (name.Trim().Length > 0)
			{
				names.Add(name.Trim());
			}
		}
		return names;
	}

	private static string PickName(List<string> _names)
	{
		return _names[UnityEngine.Random.Range(0, _names.Count)];
	}
}
