using UnityEngine;

/// <summary>
/// A class's codex entry: its figure, name and description.
/// </summary>
public class CodexClassPanel : CodexBasePanel
{
	public static CodexClassPanel CreateNew(PlayerClass _class, float _width)
	{
		CodexClassPanel panel = new GameObject("CodexClassPanel").AddComponent<CodexClassPanel>();
		panel.Build(_class.Name, _class.GetSprite(false), _class.Description, _width);
		return panel;
	}
}
