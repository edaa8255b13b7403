using UnityEngine;

/// <summary>
/// A race's codex entry: its figure, name and description.
/// </summary>
public class CodexRacePanel : CodexBasePanel
{
	public static CodexRacePanel CreateNew(PlayerRace _race, float _width)
	{
		CodexRacePanel panel = new GameObject("CodexRacePanel").AddComponent<CodexRacePanel>();
		panel.Build(_race.Name, SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_race.SpriteNum, 1f, 1f), _race.Description, _width);
		return panel;
	}
}
