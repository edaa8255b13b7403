/// <summary>
/// A signpost; its Read button shows text in a speech bubble.
/// </summary>
public class SignpostInteraction : PickupInteraction
{
    public string text;

    public SignpostInteraction(GridLevel _level, string _text)
        : base()
    {
        text = _text;
        SetTileGraphic(_level, CustomTileGraphic.SignPost, (int)SpriteNumberBase.DUNGEON_ELEMENT_SHEET1 + 3);
    }

    public override InfoPanelBase CreateInfoPanel()
    {
        return SignpostPanel.CreateNew(this);
    }
}
