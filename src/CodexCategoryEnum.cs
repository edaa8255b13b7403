/// <summary>
/// Codex chapters. The number leads each saved codex entry ("8|..." is a god entry), so the values must not move.
/// </summary>
public enum CodexCategoryEnum
{
	contents,
	races,
	classes,
	glyphs,
	items,
	bosses,
	effects_player,
	effects_enemy,
	gods,
	credits
}
