using UnityEngine;

/// <summary>
/// A page of lore: the text under its key.
/// </summary>
public class CodexLorePanel : CodexBasePanel
{
	public static CodexLorePanel CreateNew(string _textKey, float _width)
	{
		CodexLorePanel panel = new GameObject("CodexLorePanel").AddComponent<CodexLorePanel>();
		panel.Build(TextManager.Text(_textKey + "_Title"), null, TextManager.Text(_textKey), _width);
		return panel;
	}
}
