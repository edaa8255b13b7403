/// <summary>
/// Casts of the targeted floor glyphs that area 2 does not hold, sent once their mana is paid.
/// </summary>
public class PoisonGlyphCastEvent : GameEvent
{
    public PlayerObject player;
    public GlyphItem glyph;
    public EnemyBase target;

    public PoisonGlyphCastEvent(PlayerObject _player, GlyphItem _glyph, EnemyBase _target)
    {
        player = _player;
        glyph = _glyph;
        target = _target;
    }
}

public class WallBlastGlyphCastEvent : GameEvent
{
    public PlayerObject player;
    public GlyphItem glyph;
    public GridPos pos;

    public WallBlastGlyphCastEvent(PlayerObject _player, GlyphItem _glyph, GridPos _pos)
    {
        player = _player;
        glyph = _glyph;
        pos = _pos;
    }
}
