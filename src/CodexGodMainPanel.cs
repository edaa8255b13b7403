using UnityEngine;

/// <summary>
/// A god's main codex page: portrait, name and description.
/// </summary>
public class CodexGodMainPanel : CodexBasePanel
{
	public static CodexGodMainPanel CreateNew(GodBase _god, float _width)
	{
		CodexGodMainPanel panel = new GameObject("CodexGodMainPanel").AddComponent<CodexGodMainPanel>();
		panel.Build(_god.Name, SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_god.SpriteNumber, 1.2f, 1.2f), _god.Description, _width);
		return panel;
	}
}
