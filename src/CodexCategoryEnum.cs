/// <summary>
/// Codex chapters. The number leads each saved codex entry ("4|main|GodBinlor" is a god page; see
/// the prefixes in CodexHandler), so the values must not move.
/// </summary>
public enum CodexCategoryEnum
{
	contents = 0,
	glyphs = 1,
	bosses = 2,
	classes = 3,
	gods = 4,
	races = 5,
	effects_player = 6,
	effects_enemy = 7,
	lore = 8,
	items = 9,
	credits = 10
}
