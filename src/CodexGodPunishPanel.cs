using UnityEngine;

/// <summary>
/// What a god does to those who leave it.
/// </summary>
public class CodexGodPunishPanel : CodexBasePanel
{
	public static CodexGodPunishPanel CreateNew(GodBase _god, float _width)
	{
		CodexGodPunishPanel panel = new GameObject("CodexGodPunishPanel").AddComponent<CodexGodPunishPanel>();
		panel.Build(string.Format(TextManager.Text("Codex_God_Punish_Header"), _god.Name), null, _god.PunishCodex, _width);
		return panel;
	}
}
