/// <summary>
/// Load events of the floor glyphs that area 2 does not hold. GlyphItem.UseItem raises them with the
/// glyph; for the instant glyphs (spendManaImmediately) they come once the mana is paid and
/// GlyphEffectHandler applies them, while LoadWallBlastGlyphEvent arms WallBlastClickHandler
/// through GlyphCastHandler.
/// </summary>
public class LoadFirstStrikeGlyphEvent : GameEvent
{
    public GlyphItem glyphItem;

    public LoadFirstStrikeGlyphEvent(GlyphItem _glyphItem)
    {
        glyphItem = _glyphItem;
    }
}

public class LoadHealGlyphEvent : GameEvent
{
    public GlyphItem glyphItem;

    public LoadHealGlyphEvent(GlyphItem _glyphItem)
    {
        glyphItem = _glyphItem;
    }
}

public class LoadMightGlyphEvent : GameEvent
{
    public GlyphItem glyphItem;

    public LoadMightGlyphEvent(GlyphItem _glyphItem)
    {
        glyphItem = _glyphItem;
    }
}

public class LoadRevealGlyphEvent : GameEvent
{
    public GlyphItem glyphItem;

    public LoadRevealGlyphEvent(GlyphItem _glyphItem)
    {
        glyphItem = _glyphItem;
    }
}

public class LoadSummonGlyphEvent : GameEvent
{
    public GlyphItem glyphItem;

    public LoadSummonGlyphEvent(GlyphItem _glyphItem)
    {
        glyphItem = _glyphItem;
    }
}

public class LoadWallBlastGlyphEvent : GameEvent
{
    public GlyphItem glyphItem;

    public LoadWallBlastGlyphEvent(GlyphItem _glyphItem)
    {
        glyphItem = _glyphItem;
    }
}

public class LoadThiefFirstStrikeGlyphEvent : GameEvent
{
    public GlyphItem glyphItem;

    public LoadThiefFirstStrikeGlyphEvent(GlyphItem _glyphItem)
    {
        glyphItem = _glyphItem;
    }
}
