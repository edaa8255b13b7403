/*
 * Turns animation events into short-lived visuals built from AnimColor: a coloured child sprite or
 * text fades from its colour to transparent, or to a lower alpha for cursor glows. Tile events go
 * through FlashTile, which converts a grid position to the centre of that tile in world space and
 * then calls Flash. Stat events go through FloatNumber, which writes the signed change above the
 * player. allowStatUpdates is the handler's only state, and FloatNumber consults it. Spell load
 * events hang animations under GameManager.mouseFollower, and AnimClearMouseEvent clears them.
 */
using UnityEngine;

/// <summary>
/// Plays the animations the game asks for by event: flashes of colour on grid tiles (spells,
/// healing, blinks, deaths), slashes where blows land, floating numbers for stat changes, the
/// cursor animations of armed spells and the health bar's fall.
/// </summary>
public class AnimationHandler : GameEventHandler
{
    /// <summary>
    /// Fade length in seconds for every square drawn by Flash, whether it comes from a tile, a
    /// world position or an anchor.
    /// </summary>
    public const float FlashTime = 0.5f;

    /// <summary>
    /// Starts as true, so numbers show until an AnimAllowStatUpdatesEvent with allow set to false
    /// arrives.
    /// </summary>
    protected bool allowStatUpdates;

    public AnimationHandler() : base((int)HandlerType.CommandHandler)
    {
        allowStatUpdates = true;
        // Each type added here has exactly one matching ProcessGameEvent overload below. A new
        // event type needs an entry here as well as its overload.
        typeList.Add(typeof(AnimAllowStatUpdatesEvent));
        typeList.Add(typeof(AnimAttackStatUpdateEvent));
        typeList.Add(typeof(AnimConversionStatUpdateEvent));
        typeList.Add(typeof(AnimGoldStatUpdateEvent));
        typeList.Add(typeof(AnimHealthStatUpdateEvent));
        typeList.Add(typeof(AnimManaStatUpdateEvent));
        typeList.Add(typeof(AnimPietyStatUpdateEvent));
        typeList.Add(typeof(AnimBlinkEvent));
        typeList.Add(typeof(AnimBloodPowerOnEvent));
        typeList.Add(typeof(AnimCastFailEvent));
        typeList.Add(typeof(AnimDeathProtectLoadEvent));
        typeList.Add(typeof(AnimDeathProtectTriggerEvent));
        typeList.Add(typeof(AnimFireballEvent));
        typeList.Add(typeof(AnimFreezeEvent));
        typeList.Add(typeof(AnimHealEvent));
        typeList.Add(typeof(AnimIllusionKillEvent));
        typeList.Add(typeof(AnimMightLoadEvent));
        typeList.Add(typeof(AnimPoisonEvent));
        typeList.Add(typeof(AnimRevealGlyphEvent));
        typeList.Add(typeof(AnimWallDestructionEvent));
        typeList.Add(typeof(AnimGodDiscoveryEvent));
        typeList.Add(typeof(AnimRevealEvent));
        typeList.Add(typeof(AnimLevelUpEvent));
        typeList.Add(typeof(AnimHealthRegenEvent));
        typeList.Add(typeof(AnimTeleportEvent));
        typeList.Add(typeof(AnimEnemyDeathEvent));
        typeList.Add(typeof(AnimGodAngerEvent));
        typeList.Add(typeof(AnimGoldPickupEvent));
        typeList.Add(typeof(AnimSliceEvent));
        typeList.Add(typeof(AnimPietyTrailEvent));
        typeList.Add(typeof(AnimLoseHealthBarEvent));
        typeList.Add(typeof(AnimSetActionButtonEvent));
        typeList.Add(typeof(AnimSpellLoadEvent));
        typeList.Add(typeof(AnimClearMouseEvent));
        typeList.Add(typeof(AnimFireballLoadEvent));
        typeList.Add(typeof(AnimTeleportLoadEvent));
    }

    /// <summary>
    /// A square of colour over the point, fading out.
    /// </summary>
    public static AnimColor Flash(Vector3 _worldPos, Color _color, float _delay)
    {
        // Keeps the RGB and drops alpha to 0, so the fade changes only transparency. For example,
        // (1, 0.85, 0.2, 0.8) fades to (1, 0.85, 0.2, 0).
        Color clear = new Color(_color.r, _color.g, _color.b, 0f);
        AnimColor anim = AnimColor.CreateNew(_color, clear, FlashTime, false, true, true);
        SpriteBase square = SpriteLoader.GetSpriteLoader().CreateBlankSprite(1f, 1f, false);
        square.SetColor(_color, 0f);
        anim.AddChild(square);
        // Shifted by half its 1 by 1 size, the same half-size offset the streak and glow use, so
        // the square sits centred on the animation's origin when the sprite is drawn from its
        // corner.
        square.transform.localPosition = new Vector3(-0.5f, -0.5f, 0f);
        anim.transform.position = _worldPos;
        // Passes true for recursing to children, so the square added above takes part in the play.
        anim.Play(_delay, true);
        return anim;
    }

    /// <summary>
    /// The flash on a tile of the level shown; tiles of other levels are not drawn.
    /// </summary>
    public static void FlashTile(GridPos _pos, Color _color, float _delay)
    {
        // A missing grid manager is treated the same as having no level shown.
        GridLevel grid = GameManager.gridManager != null ? GameManager.gridManager.CurrentGrid : null;
        // Returns quietly when there is no level or the tile is out of bounds, so a stale position
        // never throws here.
        if (grid == null || !grid.InBounds(_pos.x, _pos.y))
            return;
        // Tile centre relative to the grid's transform. Tile (2, 3) on a grid placed at the origin
        // gives (2.5, 3.5, -3). Floating numbers use z -4, one unit further along z than these
        // flashes.
        Flash(grid.transform.position + new Vector3(_pos.x + 0.5f, _pos.y + 0.5f, -3f), _color, _delay);
    }

    /// <summary>
    /// A number rising over the player and fading, for a stat that changed.
    /// </summary>
    protected void FloatNumber(int _change, Color _color, float _delay)
    {
        // Returns without drawing when stat updates are turned off, when the change is zero, or
        // when there is no player, grid manager or current grid, because the position below needs
        // all three.
        if (!allowStatUpdates || _change == 0 || GameManager.player == null || GameManager.gridManager == null || GameManager.gridManager.CurrentGrid == null)
            return;
        // Fades over 1 second, twice as long as FlashTime.
        AnimColor anim = AnimColor.CreateNew(_color, new Color(_color.r, _color.g, _color.b, 0f), 1f, false, true, true);
        TextMeshBase text = TextMeshBase.CreateNew("fonts/DDCalli_18");
        // 15 gives "+15" and -7 gives "-7"; only positive values get a sign added.
        text.Text = (_change > 0 ? "+" : string.Empty) + _change;
        anim.AddChild(text);
        text.transform.localPosition = Vector3.zero;
        // Offset from the player's tile corner by 0.2 along x and 1.2 along y, which puts the
        // number above that tile.
        anim.transform.position = GameManager.gridManager.CurrentGrid.transform.position + new Vector3(GameManager.player.GridPosX + 0.2f, GameManager.player.GridPosY + 1.2f, -4f);
        anim.Play(_delay, true);
    }

    /// <summary>
    /// The last event received wins; a false followed by a true turns the numbers back on.
    /// </summary>
    public virtual void ProcessGameEvent(AnimAllowStatUpdatesEvent _event) { allowStatUpdates = _event.allow; }
    public virtual void ProcessGameEvent(AnimAttackStatUpdateEvent _event) { FloatNumber(_event.change, new Color(1f, 0.5f, 0.2f, 1f), _event.delay); }
    public virtual void ProcessGameEvent(AnimConversionStatUpdateEvent _event) { FloatNumber(_event.change, new Color(0.8f, 0.5f, 1f, 1f), _event.delay); }
    public virtual void ProcessGameEvent(AnimGoldStatUpdateEvent _event) { FloatNumber(_event.change, new Color(1f, 0.85f, 0.2f, 1f), _event.delay); }
    public virtual void ProcessGameEvent(AnimHealthStatUpdateEvent _event) { FloatNumber(_event.change, new Color(0.3f, 1f, 0.3f, 1f), _event.delay); }
    public virtual void ProcessGameEvent(AnimManaStatUpdateEvent _event) { FloatNumber(_event.change, new Color(0.3f, 0.5f, 1f, 1f), _event.delay); }
    public virtual void ProcessGameEvent(AnimPietyStatUpdateEvent _event) { FloatNumber(_event.change, new Color(1f, 1f, 0.6f, 1f), _event.delay); }

    public virtual void ProcessGameEvent(AnimBlinkEvent _event) { FlashTile(_event.gridPos, new Color(0.7f, 0.4f, 1f, 0.8f), _event.delay); }
    public virtual void ProcessGameEvent(AnimBloodPowerOnEvent _event) { FlashTile(_event.gridPos, new Color(0.8f, 0f, 0f, 0.8f), _event.delay); }
    public virtual void ProcessGameEvent(AnimCastFailEvent _event) { FlashTile(_event.gridPos, new Color(0.4f, 0.4f, 0.4f, 0.8f), _event.delay); }
    public virtual void ProcessGameEvent(AnimDeathProtectLoadEvent _event) { FlashTile(_event.gridPos, new Color(1f, 1f, 0.5f, 0.8f), _event.delay); }
    public virtual void ProcessGameEvent(AnimDeathProtectTriggerEvent _event) { FlashTile(_event.gridPos, new Color(1f, 1f, 1f, 0.9f), _event.delay); }
    public virtual void ProcessGameEvent(AnimFireballEvent _event) { FlashTile(_event.gridPos, new Color(1f, 0.4f, 0f, 0.9f), _event.delay); }
    public virtual void ProcessGameEvent(AnimFreezeEvent _event) { FlashTile(_event.gridPos, new Color(0.6f, 0.8f, 1f, 0.9f), _event.delay); }
    public virtual void ProcessGameEvent(AnimHealEvent _event) { FlashTile(_event.gridPos, new Color(0.3f, 1f, 0.3f, 0.7f), _event.delay); }
    public virtual void ProcessGameEvent(AnimIllusionKillEvent _event) { FlashTile(_event.gridPos, new Color(0.9f, 0.9f, 1f, 0.7f), _event.delay); }
    public virtual void ProcessGameEvent(AnimMightLoadEvent _event) { FlashTile(_event.gridPos, new Color(1f, 0.2f, 0.2f, 0.7f), _event.delay); }
    public virtual void ProcessGameEvent(AnimPoisonEvent _event) { FlashTile(_event.gridPos, new Color(0.4f, 0.9f, 0.1f, 0.7f), _event.delay); }
    public virtual void ProcessGameEvent(AnimRevealGlyphEvent _event) { FlashTile(_event.gridPos, new Color(1f, 1f, 0.8f, 0.6f), _event.delay); }
    public virtual void ProcessGameEvent(AnimWallDestructionEvent _event) { FlashTile(_event.gridPos, new Color(0.6f, 0.5f, 0.4f, 0.9f), _event.delay); }
    /// <summary>
    /// AnimGodDiscoveryEvent carries no delay, so the flash starts with a delay of 0.
    /// </summary>
    public virtual void ProcessGameEvent(AnimGodDiscoveryEvent _event) { FlashTile(_event.gridPos, new Color(1f, 1f, 1f, 0.8f), 0f); }
    public virtual void ProcessGameEvent(AnimLevelUpEvent _event) { FlashTile(new GridPos(_event.xGridPos, _event.yGridPos), new Color(1f, 0.9f, 0.3f, 0.8f), _event.delay); }
    /// <summary>
    /// Only fromPos is flashed, with a low alpha of 0.4.
    /// </summary>
    public virtual void ProcessGameEvent(AnimHealthRegenEvent _event) { FlashTile(_event.fromPos, new Color(0.3f, 1f, 0.3f, 0.4f), _event.delay); }

    /// <summary>
    /// The fog lifting: the tile's fog sprite is put out of sight.
    /// </summary>
    public virtual void ProcessGameEvent(AnimRevealEvent _event)
    {
        // A null sprite is ignored; there is no fade, and the sprite simply becomes invisible.
        if (_event.sprite != null)
            _event.sprite.Visible = false;
    }

    public virtual void ProcessGameEvent(AnimTeleportEvent _event)
    {
        FlashTile(_event.fromPos, new Color(0.5f, 0.7f, 1f, 0.8f), _event.delay);
        // The arrival tile starts 0.1 seconds after the departure tile, which makes the two
        // flashes read as a move.
        FlashTile(_event.toPos, new Color(0.5f, 0.7f, 1f, 0.8f), _event.delay + 0.1f);
    }

    public virtual void ProcessGameEvent(AnimEnemyDeathEvent _event) { FlashTile(_event.gridPos, new Color(0.8f, 0f, 0f, 0.8f), _event.delay); }

    public virtual void ProcessGameEvent(AnimGodAngerEvent _event)
    {
        // Without a player there is nothing to flash; the tile used is the player's at the moment
        // the event is handled.
        if (GameManager.player != null)
            FlashTile(GameManager.player.GridPos, new Color(1f, 0f, 0f, 0.9f), _event.delay);
    }

    public virtual void ProcessGameEvent(AnimGoldPickupEvent _event) { Flash(_event.position, new Color(1f, 0.85f, 0.2f, 0.8f), _event.delay); }

    /// <summary>
    /// A thin streak across the point, turned to the blow's angle.
    /// </summary>
    public virtual void ProcessGameEvent(AnimSliceEvent _event)
    {
        // magical is tested before critical, so a critical magical hit is purple.
        Color color = _event.magical ? new Color(0.6f, 0.4f, 1f, 1f) : (_event.critical ? new Color(1f, 0.9f, 0.2f, 1f) : Color.white);
        // A 0.3 second fade, quicker than tile flashes.
        AnimColor anim = AnimColor.CreateNew(color, new Color(color.r, color.g, color.b, 0f), 0.3f, false, true, true);
        SpriteBase streak = SpriteLoader.GetSpriteLoader().CreateBlankSprite(1.2f, 0.1f, false);
        streak.SetColor(color, 0f);
        anim.AddChild(streak);
        // Half of the 1.2 by 0.1 size, so the streak is centred on the point and turns about its
        // middle.
        streak.transform.localPosition = new Vector3(-0.6f, -0.05f, 0f);
        anim.transform.position = _event.position;
        anim.transform.localRotation = _event.rotation;
        anim.Play(_event.delay, true);
    }

    public virtual void ProcessGameEvent(AnimPietyTrailEvent _event)
    {
        Flash(_event.start, new Color(1f, 1f, 0.6f, 0.8f), _event.delay);
        // The second flash follows 0.3 seconds after the first; with no target only the start
        // flash plays.
        if (_event.target != null)
            Flash(_event.target.CenterPointWorld, new Color(1f, 1f, 0.6f, 0.8f), _event.delay + 0.3f);
    }

    public virtual void ProcessGameEvent(AnimLoseHealthBarEvent _event)
    {
        // The bar jumps straight to toValue.
        if (_event.bar != null)
            _event.bar.CurrentValue = _event.toValue;
    }

    public virtual void ProcessGameEvent(AnimSetActionButtonEvent _event)
    {
        if (_event.anchor != null)
            Flash(_event.anchor.transform.position, new Color(1f, 1f, 1f, 0.6f), _event.delay);
    }

    /// <summary>
    /// An armed spell's animation follows the pointer until it is cleared.
    /// </summary>
    public virtual void ProcessGameEvent(AnimSpellLoadEvent _event)
    {
        if (_event.anim == null)
            return;
        // Without a mouse follower the animation still plays, but where it already stands.
        if (GameManager.mouseFollower != null)
        {
            GameManager.mouseFollower.AddChild(_event.anim);
            _event.anim.transform.localPosition = Vector3.zero;
        }
        // Plays without a delay, unlike most events here.
        _event.anim.Play();
    }

    public virtual void ProcessGameEvent(AnimClearMouseEvent _event)
    {
        // With no mouse follower there is nothing to clear.
        if (GameManager.mouseFollower != null)
            GameManager.mouseFollower.Clear();
    }

    public virtual void ProcessGameEvent(AnimFireballLoadEvent _event)
    {
        AttachCursorGlow(new Color(1f, 0.4f, 0f, 0.6f));
    }

    public virtual void ProcessGameEvent(AnimTeleportLoadEvent _event)
    {
        AttachCursorGlow(new Color(0.5f, 0.7f, 1f, 0.6f));
    }

    protected void AttachCursorGlow(Color _color)
    {
        if (GameManager.mouseFollower == null)
            return;
        // Goes from alpha 0.6 down to 0.2 over 0.6 seconds. It stays under the mouse follower,
        // where AnimClearMouseEvent's Clear call reaches it.
        AnimColor anim = AnimColor.CreateNew(_color, new Color(_color.r, _color.g, _color.b, 0.2f), 0.6f, true, true, true);
        SpriteBase glow = SpriteLoader.GetSpriteLoader().CreateBlankSprite(0.6f, 0.6f, false);
        glow.SetColor(_color, 0f);
        anim.AddChild(glow);
        // Half the glow's 0.6 size, so the glow is centred on the pointer.
        glow.transform.localPosition = new Vector3(-0.3f, -0.3f, 0f);
        GameManager.mouseFollower.AddChild(anim);
        anim.transform.localPosition = Vector3.zero;
        anim.Play();
    }
}
