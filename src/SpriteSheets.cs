/// <summary>
/// Sheets that button frames are cut from; a value OR'd with a cell index is a sprite number.
/// </summary>
public enum SpriteSheets
{
	PaperButtonSheet = (int)SpriteNumberBase.PAPER_BUTTONS_SHEET,
	PaperButtonSmallSheet = (int)SpriteNumberBase.PAPER_BUTTONS_SMALL_SHEET,
	AltarPanelButtonSheet = (int)SpriteNumberBase.ALTAR_PANEL_XBUTT_SHEET,
	EnemySelectedButtonSheet = (int)SpriteNumberBase.ENEMY_SELECTED_PANEL_MID_SHEET,
	LeaderboardSideButtons = (int)SpriteNumberBase.RECENT_LEADERBOARD_SHEET,
	LeaderboardBannerButtons = (int)SpriteNumberBase.TODAYS_LEADERBOARD_SHEET
}
