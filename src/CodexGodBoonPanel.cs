using UnityEngine;

/// <summary>
/// One of a god's boons: its icon, name, piety cost and what it does.
/// </summary>
public class CodexGodBoonPanel : CodexBasePanel
{
	public static CodexGodBoonPanel CreateNew(GodBase _god, int _boonNum, float _width)
	{
		CodexGodBoonPanel panel = new GameObject("CodexGodBoonPanel").AddComponent<CodexGodBoonPanel>();
		if (_boonNum < 0 || _boonNum >= _god.Boons.Count)
		{
			panel.Build(_god.Name, null, string.Empty, _width);
			return panel;
		}

		BoonInfo boon = _god.Boons[_boonNum];
		string body = string.Format(TextManager.Text("Codex_God_Boon_Cost"), boon.cost) + "\n" + boon.description;
		panel.Build(boon.name, SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(boon.spriteNumber, 1f, 1f), body, _width);
		return panel;
	}
}
