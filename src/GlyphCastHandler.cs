/// <summary>
/// Arms the targeted glyphs: each load event swaps the current click handler for the glyph's
/// targeting handler, which puts the old one back when it is done. Also casts the two glyphs that
/// act on the player alone (death protection, blood power) and answers a spell the player cannot
/// pay for.
/// </summary>
public class GlyphCastHandler : GameEventHandler
{
    public GlyphCastHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(LoadFireballGlyphEvent));
        typeList.Add(typeof(LoadSwapGlyphEvent));
        typeList.Add(typeof(LoadKnockBackGlyphEvent));
        typeList.Add(typeof(LoadPetrifyGlyphEvent));
        typeList.Add(typeof(LoadPoisonGlyphEvent));
        typeList.Add(typeof(LoadWallBlastGlyphEvent));
        typeList.Add(typeof(LoadDeathProtectionGlyphEvent));
        typeList.Add(typeof(LoadBloodPowerGlyphEvent));
        typeList.Add(typeof(NotEnoughManaEvent));
    }

    /// <summary>
    /// Takes the click handler in use off; a targeting mode armed before is dropped, and the plain
    /// handler under it is the one the new mode will put back.
    /// </summary>
    protected GameEventHandler TakeClickHandler()
    {
        GameEventHandler current = EventManager.GetHandlerByType(typeof(ClickHandler));
        if (current != null)
        {
            EventManager.RemoveHandler(current);
        }
        while (current is ClickHandler && ((ClickHandler)current).OldClickHandler != null)
        {
            current = ((ClickHandler)current).OldClickHandler;
        }
        return current;
    }

    protected void Arm(GameEventHandler _targeting)
    {
        EventManager.AddHandler(_targeting);
    }

    public virtual void ProcessGameEvent(LoadFireballGlyphEvent _event)
    {
        Arm(new FireballClickHandler(TakeClickHandler(), _event.glyphItem));
    }

    public virtual void ProcessGameEvent(LoadSwapGlyphEvent _event)
    {
        Arm(new SwapGlyphClickHandler(TakeClickHandler(), _event.glyphItem));
    }

    public virtual void ProcessGameEvent(LoadKnockBackGlyphEvent _event)
    {
        Arm(new KnockBackClickHandler(TakeClickHandler(), _event.glyphItem));
    }

    public virtual void ProcessGameEvent(LoadPetrifyGlyphEvent _event)
    {
        Arm(new PetrifyClickHandler(TakeClickHandler(), _event.glyphItem));
    }

    public virtual void ProcessGameEvent(LoadPoisonGlyphEvent _event)
    {
        Arm(new PoisonClickHandler(TakeClickHandler(), _event.glyphItem));
    }

    public virtual void ProcessGameEvent(LoadWallBlastGlyphEvent _event)
    {
        Arm(new WallBlastClickHandler(TakeClickHandler(), _event.glyphItem));
    }

    /// <summary>
    /// Paid here in mana; the player gains a stack of death protection.
    /// </summary>
    public virtual void ProcessGameEvent(LoadDeathProtectionGlyphEvent _event)
    {
        PlayerObject player = GameManager.player;
        GlyphItem glyph = _event.glyphItem;
        int cost = player.CalcManaCost(glyph.ManaCost);
        if (player.Mana < cost)
        {
            EventManager.AddEvent(new NotEnoughManaEvent(player, glyph));
            return;
        }
        EventManager.AddEvent(new SpendManaEvent(player, cost, null, null));
        player.Effects.AddEffect(typeof(DeathProtectionEffect));
        EventManager.AddEvent(new AnimDeathProtectLoadEvent(new GridPos(player.GridPosX, player.GridPosY), 0.1f));
        EventManager.AddEvent(new AudioBuffEvent(0f));
    }

    /// <summary>
    /// Paid in health instead of mana: the health the glyph asks for becomes mana.
    /// </summary>
    public virtual void ProcessGameEvent(LoadBloodPowerGlyphEvent _event)
    {
        PlayerObject player = GameManager.player;
        BloodPowerGlyph glyph = _event.glyphItem as BloodPowerGlyph;
        if (glyph == null)
            return;
        int cost = glyph.CalcHealthCost(player);
        if (cost >= player.Health)
        {
            EventManager.AddEvent(new AnimCastFailEvent(new GridPos(player.GridPosX, player.GridPosY), 0f));
            return;
        }
        player.TakeDamage(-cost);
        player.AddMana(cost);
        EventManager.AddEvent(new AnimBloodPowerOnEvent(new GridPos(player.GridPosX, player.GridPosY), 0.01f));
        EventManager.AddEvent(new AudioBloodpowerEvent(0));
        EventManager.AddEvent(new ToggleBloodPowerGlyphEvent(glyph, true));
    }

    public virtual void ProcessGameEvent(NotEnoughManaEvent _event)
    {
        EventManager.AddEvent(new AnimCastFailEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), 0f));
        EventManager.AddEvent(new AudioItemUnableToUseEvent(0f));
    }
}
