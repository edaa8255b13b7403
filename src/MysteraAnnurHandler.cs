/// <summary>
/// Mystera Annur, goddess of magic. Likes spells cast (a point each); dislikes glyphs given up
/// for conversion. The boons raise mana, refresh it as the player explores, set fireballed enemies
/// burning, weaken magic resistance all round and balance spell costs.
/// </summary>
public class MysteraAnnurHandler : BaseGodHandler
{
    protected bool flames;
    protected bool refreshment;

    public MysteraAnnurHandler(GodBase _god) : base(_god)
    {
        flames = false;
        refreshment = false;
        typeList.Add(typeof(SpendManaSuccessEvent));
        typeList.Add(typeof(PlayerConvertItemEvent));
        typeList.Add(typeof(FireballGlyphCastEvent));
        typeList.Add(typeof(LevelUpEvent));
        typeList.Add(typeof(BoonMagicEvent));
        typeList.Add(typeof(BoonRefreshmentEvent));
        typeList.Add(typeof(BoonFlamesEvent));
        typeList.Add(typeof(BoonWeakeningEvent));
        typeList.Add(typeof(BoonManaLeakEvent));
    }

    protected override void OnWorship(PlayerObject _player)
    {
        _player.ManaMax += 1;
    }

    public virtual void ProcessGameEvent(SpendManaSuccessEvent _event)
    {
        if (_event.manaCost > 0)
            Like(1, "GodHappy_MysteraAnnur_02");
    }

    public virtual void ProcessGameEvent(PlayerConvertItemEvent _event)
    {
        if (_event.item != null && _event.item.IsGlyph)
            Dislike(5, "GodAngry_MysteraAnnur_02");
    }

    /// <summary>
    /// With the flames boon a fireball leaves its target burning for the player's level.
    /// </summary>
    public virtual void ProcessGameEvent(FireballGlyphCastEvent _event)
    {
        if (!flames || _event.target == null)
            return;
        BurnDamageHandler burn = BurnDamageHandler.GetHandler();
        if (burn != null)
            burn.AddBurn(_event.target, _event.player.Level);
    }

    /// <summary>
    /// Refreshment grows with the player: a further point of mana regen at every level-up.
    /// </summary>
    public virtual void ProcessGameEvent(LevelUpEvent _event)
    {
        if (refreshment)
            _event.player.ManaRegen += 1;
    }

    public virtual void ProcessGameEvent(BoonMagicEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        GameManager.player.ManaMax += 1;
    }

    public virtual void ProcessGameEvent(BoonRefreshmentEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        refreshment = true;
        PlayerObject player = GameManager.player;
        player.ManaRegen += 1;
        player.Effects.AddEffect(typeof(RefreshmentEffect));
    }

    public virtual void ProcessGameEvent(BoonFlamesEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        flames = true;
        GameManager.player.BonusDamagePercentage -= 50;
    }

    /// <summary>
    /// Ten points of magic resistance off the player and off every enemy on every level.
    /// </summary>
    public virtual void ProcessGameEvent(BoonWeakeningEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        PlayerObject player = GameManager.player;
        AddMagicResist(player, -10);
        foreach (GridLevel level in GameManager.gridManager.GridStack)
        {
            for (int x = 0; x < level.xBlocks; x++)
            {
                for (int y = 0; y < level.yBlocks; y++)
                {
                    EnemyBase enemy = level.GetEnemy(x, y);
                    if (enemy != null)
                        enemy.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(enemy.Effects, -10f, 100));
                }
            }
        }
    }

    public virtual void ProcessGameEvent(BoonManaLeakEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        if (!GameManager.player.Effects.CheckEffect(typeof(MysticBalanceEffect)))
            GameManager.player.Effects.AddEffect(typeof(MysticBalanceEffect));
    }
}
