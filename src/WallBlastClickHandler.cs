/// <summary>
/// Targeting for the wall blast glyph: a click on a revealed wall spends the mana with
/// WallBlastGlyphCastEvent as the success (GlyphEffectHandler removes the walls). Cancelling and
/// removal are TargetGlyphClickHandler's.
/// </summary>
public class WallBlastClickHandler : TargetGlyphClickHandler
{
    public WallBlastClickHandler(GameEventHandler _oldClickHandler, GlyphItem _glyph)
        : base(_oldClickHandler, _glyph)
    {
    }

    protected override void ClickOn(GridLevel _grid, int _x, int _y)
    {
        if (_grid.IsRevealed(_x, _y) && _grid.IsWall(_x, _y))
        {
            EventManager.AddEvent(new SpendManaEvent(GameManager.player, GameManager.player.CalcManaCost(glyph.ManaCost),
                                                     new WallBlastGlyphCastEvent(GameManager.player, glyph, new GridPos(_x, _y)),
                                                     new NotEnoughManaEvent(GameManager.player, glyph)));
            RemoveHandler();
        }
    }
}
