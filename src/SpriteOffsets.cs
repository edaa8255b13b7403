/// <summary>
/// Cell offsets of a button's states within its sheet; OR'd with the sheet's sprite-number base
/// (SpriteSheets) to give the sprite number of each state.
/// </summary>
public enum SpriteOffsets
{
    ButtonNormalOffset = 0,
    ButtonHoverOffset = 1,
    ButtonClickedOffset = 2,
    ButtonDisabledOffset = 3,
    ButtonToggledOffset = 4
}
