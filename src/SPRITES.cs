/// <summary>
/// Sprite numbers of the preparation screen's buttons and icons. Each button's states follow
/// its normal sprite (normal, mouse over, clicked), with the normal one on a multiple of four so
/// PrepOverlayToggleButton can OR the state in.
/// </summary>
public enum SPRITES
{
    UI_PrepPhase_CharSelect_Button_Normal = (int)SpriteNumberBase.PAPER_BUTTONS_SQUARE + 0,
    UI_PrepPhase_CharSelect_Button_Mouseover = (int)SpriteNumberBase.PAPER_BUTTONS_SQUARE + 1,
    UI_PrepPhase_CharSelect_Button_Clicked = (int)SpriteNumberBase.PAPER_BUTTONS_SQUARE + 2,
    UI_PrepPhase_Unlock_Button_Normal = (int)SpriteNumberBase.PAPER_BUTTONS_SQUARE + 4,
    UI_PrepPhase_Unlock_Button_Mouseover = (int)SpriteNumberBase.PAPER_BUTTONS_SQUARE + 5,
    UI_PrepPhase_Unlock_Button_Clicked = (int)SpriteNumberBase.PAPER_BUTTONS_SQUARE + 6,
    UI_PrepPhase_Race_Button_Normal = (int)SpriteNumberBase.PAPER_BUTTONS_SQUARE + 8,
    UI_PrepPhase_Race_Button_Mouseover = (int)SpriteNumberBase.PAPER_BUTTONS_SQUARE + 9,
    UI_PrepPhase_Race_Button_Clicked = (int)SpriteNumberBase.PAPER_BUTTONS_SQUARE + 10,
    UI_PrepPhase_Icons_Gold = (int)SpriteNumberBase.SYSTEM_ICONS_SHEET + 4
}
