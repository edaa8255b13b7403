using UnityEngine;

/// <summary>
/// A glyph's codex entry: its picture, name and full description.
/// </summary>
public class CodexGlyphPanel : CodexBasePanel
{
	public static CodexGlyphPanel CreateNew(GlyphItem _glyph, float _width)
	{
		CodexGlyphPanel panel = new GameObject("CodexGlyphPanel").AddComponent<CodexGlyphPanel>();
		panel.Build(_glyph.Name, _glyph.CreateSprite(1.2f, 1.2f), (_glyph.LongDescription != null && _glyph.LongDescription.Length > 0) ? _glyph.LongDescription : _glyph.Description, _width);
		return panel;
	}
}
