using System.Collections.Generic;

/// <summary>
/// The Glowing Guardian, a god of light. Likes undead destroyed and a blessed strike spent on the
/// undead; dislikes poisoning enemies and drinking the blood of others. Worship gives a heal
/// glyph; most boons add a prayer bead, which Enlighten later enchants.
/// </summary>
public class GlowingGuardianHandler : BaseGodHandler
{
    public GlowingGuardianHandler(GodBase _god) : base(_god)
    {
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(EnemyPoisonEvent));
        typeList.Add(typeof(PlayerDrinkBloodpoolEvent));
        typeList.Add(typeof(PlayerLifeStolenEvent));
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        typeList.Add(typeof(BoonHumilityEvent));
        typeList.Add(typeof(BoonAbsolutionEvent));
        typeList.Add(typeof(BoonCleansingEvent));
        typeList.Add(typeof(BoonProtectionEvent));
        typeList.Add(typeof(BoonEnlightenEvent));
    }

    protected override void OnWorship(PlayerObject _player)
    {
        GiveItem(new HealGlyph());
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if (_event.enemy.Effects.CheckEffect(typeof(UndeadEffect)))
            Like(3, "GodHappy_GlowingGuardian_01");
    }

    public virtual void ProcessGameEvent(EnemyPoisonEvent _event)
    {
        GodGlowingGuardian guardian = god as GodGlowingGuardian;
        if (guardian != null && !guardian.enemyPoisoned.Contains(_event.enemy))
        {
            guardian.enemyPoisoned.Add(_event.enemy);
            Dislike(2, "GodAngry_GlowingGuardian_02");
        }
    }

    public virtual void ProcessGameEvent(PlayerDrinkBloodpoolEvent _event)
    {
        Dislike(2, "GodAngry_GlowingGuardian_03");
    }

    public virtual void ProcessGameEvent(PlayerLifeStolenEvent _event)
    {
        Dislike(1, "GodAngry_GlowingGuardian_04");
    }

    /// <summary>
    /// A blessed strike destroys an undead enemy outright; the blessing is spent by any strike.
    /// </summary>
    public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        if (!_event.player.Effects.CheckEffect(typeof(BlessStrikeEffect)))
            return;
        if (_event.enemy.IsAlive && _event.enemy.Health > 0 && _event.enemy.Effects.CheckEffect(typeof(UndeadEffect)))
        {
            _event.enemy.TakeDamage(_event.enemy.Health);
            Like(2, "GodHappy_GlowingGuardian_04");
        }
        EventManager.AddEvent(new RemoveConsecrateEvent());
    }

    /// <summary>
    /// Enemies on the level above the player's level are brought down one level.
    /// </summary>
    public virtual void ProcessGameEvent(BoonHumilityEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        foreach (EnemyBase enemy in EnemiesOnLevel())
        {
            if (enemy.Level > GameManager.player.Level && !(enemy is PlantBase))
                enemy.SetEnemyLevel(enemy.Level - 1);
        }
    }

    public virtual void ProcessGameEvent(BoonAbsolutionEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        PlayerObject player = GameManager.player;
        EventManager.AddEvent(new PlayerCurseCureEvent(player));
        player.HealthMax += 4;
        // The god forgives one anger (GodProtectionHandler takes GodHandler's place until then).
        EventManager.AddHandler(new GodProtectionHandler());
        GiveItem(new PrayerBeadItem());
    }

    /// <summary>
    /// Washes away poison, mana burn, corrosion and weakness, and blesses the next strike.
    /// </summary>
    public virtual void ProcessGameEvent(BoonCleansingEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        PlayerObject player = GameManager.player;
        EventManager.AddEvent(new PlayerPoisonCureEvent(player, CureTypeEnum.Unknown));
        EventManager.AddEvent(new PlayerManaBurnCureEvent(player));
        while (player.Effects.CheckEffect(typeof(CorrodedEffect)))
            player.Effects.RemoveEffect(typeof(CorrodedEffect));
        while (player.Effects.CheckEffect(typeof(WeakenedEffect)))
            player.Effects.RemoveEffect(typeof(WeakenedEffect));
        if (!player.Effects.CheckEffect(typeof(BlessStrikeEffect)))
            player.Effects.AddEffect(typeof(BlessStrikeEffect));
        GiveItem(new PrayerBeadItem());
    }

    public virtual void ProcessGameEvent(BoonProtectionEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        RestoreHealthPercent(GameManager.player, 35);
        RestoreManaPercent(GameManager.player, 35);
        GiveItem(new PrayerBeadItem());
    }

    /// <summary>
    /// Five more mana, every curse lifted and every prayer bead carried enchanted.
    /// </summary>
    public virtual void ProcessGameEvent(BoonEnlightenEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        PlayerObject player = GameManager.player;
        player.ManaMax += 5;
        if (player.Effects.CheckEffect(typeof(CursedEffect)))
        {
            int curses = player.Effects.GetEffectInstance(typeof(CursedEffect)).EffectCount;
            for (int i = 0; i < curses; i++)
                EventManager.AddEvent(new PlayerCurseCureEvent(player));
        }
        foreach (InventoryItem item in player.Inventory.GetAllItems())
        {
            if (item is PrayerBeadItem && item.SpriteNumber != 25605)
                ((PrayerBeadItem)item).Enchant();
        }
    }
}
