using UnityEngine;

/// <summary>
/// An altar of a god. Worshipping the god (or converting to it) activates its altars, which then
/// glow in the god's colour; desecrating smashes it for good. Every altar registers itself with
/// its god.
/// </summary>
public class AltarInteraction : PickupInteraction
{
    public const int DesecratedSpriteNumber = 16402;

    public GodBase god;
    public bool isActive;
    public bool isDesecrated;

    protected SpriteBase glow;

    public AltarInteraction(GridLevel _level, GodBase _god)
        : base()
    {
        god = _god;
        isActive = false;
        isDesecrated = false;
        SetGraphic(god.SpriteNumber);
        god.AddAltar(this);
    }

    public void Activate()
    {
        if (isDesecrated)
            return;
        isActive = true;
        if (glow == null && graphic != null)
        {
            glow = SpriteLoader.GetSpriteLoader().CreateBlankSprite(1f, 1f, false);
            glow.SetColor(god.GlowColor, 0f);
            graphic.AddChild(glow);
            glow.transform.localPosition = new Vector3(0f, 0f, 0.05f);
        }
        if (glow != null && graphic != null)
            glow.Visible = graphic.Visible;
    }

    public void Deactivate()
    {
        isActive = false;
        if (glow != null)
            glow.Visible = false;
    }

    public void Desecrate()
    {
        Deactivate();
        isDesecrated = true;
        glow = null;
        SetGraphic(DesecratedSpriteNumber);
    }

    public override void Show(GridLevel _level)
    {
        base.Show(_level);
        if (glow != null)
            glow.Visible = isActive;
    }

    public override void Conceal(GridLevel _level)
    {
        base.Conceal(_level);
        if (glow != null)
            glow.Visible = false;
    }

    /// <summary>
    /// An altar can be smashed unless it already is, or it belongs to the god the player worships.
    /// </summary>
    public bool CanDesecrate()
    {
        if (isDesecrated)
            return false;
        GodBase current = CurrentGod();
        return current == null || current.GetType() != god.GetType();
    }

    public bool CanConvertOrWorship()
    {
        BoonInfo boon;
        bool doConvert;
        return CanConvertOrWorship(out boon, out doConvert);
    }

    /// <summary>
    /// Gives the boon the altar offers: worship when the player has no god, conversion when they
    /// worship another. Worship is free; converting needs the god's convert cost in piety. Nothing
    /// is offered at a smashed altar or an altar of the player's own god.
    /// </summary>
    public bool CanConvertOrWorship(out BoonInfo _boon, out bool _doConvert)
    {
        GodBase current = CurrentGod();
        _doConvert = current != null && current.GetType() != god.GetType();
        _boon = _doConvert ? god.ConvertBoon : god.WorshipBoon;

        if (isDesecrated)
            return false;
        if (current != null && current.GetType() == god.GetType())
            return false;
        PlayerObject player = GameManager.player;
        if (player != null)
        {
            if (player.Effects.CheckEffect(typeof(PlayerUndeadEffect)) || player.Effects.CheckEffect(typeof(VampireDamnedEffect)))
                return false;
            if (_doConvert && player.Piety < god.GetConvertCost())
                return false;
        }
        return true;
    }

    public override InfoPanelBase CreateInfoPanel()
    {
        return AltarInfoPanel.CreateNew(this);
    }

    protected GodBase CurrentGod()
    {
        GodHandler handler = EventManager.GetHandlerByType(typeof(GodHandler)) as GodHandler;
        if (handler == null)
            return null;
        return handler.currentGod;
    }
}
