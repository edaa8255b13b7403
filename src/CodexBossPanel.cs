using UnityEngine;

/// <summary>
/// A boss's codex entry: its picture, codex name, where it lives and its description.
/// </summary>
public class CodexBossPanel : CodexBasePanel
{
	public static CodexBossPanel CreateNew(EnemyBoss _boss, float _width)
	{
		CodexBossPanel panel = new GameObject("CodexBossPanel").AddComponent<CodexBossPanel>();
		panel.Build(_boss.CodexName, _boss.GetSprite(1.2f, 1.2f), (_boss.Location.Length > 0) ? _boss.Location + "\n" + _boss.Description : _boss.Description, _width);
		return panel;
	}
}
