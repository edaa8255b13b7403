using UnityEngine;

/// <summary>
/// Jehora Jeheyu, god of chance. Every kill rolls: mostly a gift of piety, sometimes a loss.
/// Worship gives a swap glyph; the boons trade potions for maximum health or mana, and Chaos
/// gives a conversion's worth of points with a stone heart.
/// </summary>
public class JehoraJeheyuHandler : BaseGodHandler
{
    public JehoraJeheyuHandler(GodBase _god) : base(_god)
    {
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(BoonPetitionEvent));
        typeList.Add(typeof(BoonLastChanceEvent));
        typeList.Add(typeof(BoonHealthBoostEvent));
        typeList.Add(typeof(BoonManaBoostEvent));
        typeList.Add(typeof(BoonChaosEvent));
    }

    protected override void OnWorship(PlayerObject _player)
    {
        GiveItem(new SwapGlyph());
    }

    /// <summary>
    /// One kill in four costs 2 piety; the others give 1 to 5.
    /// </summary>
    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if (_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
            return;
        if (Recipe.Range(0, 4, RandomType.Random) == 0)
            Dislike(2, "GodAngry_JehoraJeheyu");
        else
            Like(Recipe.Range(1, 6, RandomType.Random), "GodHappy_JehoraJeheyu");
    }

    /// <summary>
    /// The god grants the rest of the experience to the next level.
    /// </summary>
    public virtual void ProcessGameEvent(BoonPetitionEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        PlayerObject player = GameManager.player;
        int missing = Mathf.Max(1, player.ExpNextLevel - player.Experience);
        EventManager.AddEvent(new ExperienceEvent(player, null, missing, missing));
    }

    public virtual void ProcessGameEvent(BoonLastChanceEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        RestoreHealthPercent(GameManager.player, 100);
        RestoreManaPercent(GameManager.player, 100);
    }

    public virtual void ProcessGameEvent(BoonHealthBoostEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        TakeItem(typeof(HealthPotionItem));
        GameManager.player.HealthMax += 20;
    }

    public virtual void ProcessGameEvent(BoonManaBoostEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        TakeItem(typeof(ManaPotionItem));
        GameManager.player.ManaMax += 3;
    }

    /// <summary>
    /// A hundred conversion points, twenty maximum health, and every ailment washed away.
    /// </summary>
    public virtual void ProcessGameEvent(BoonChaosEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        PlayerObject player = GameManager.player;
        player.AddConversionAmount(100);
        player.HealthMax += 20;
        EventManager.AddEvent(new PlayerPoisonCureEvent(player, CureTypeEnum.Unknown));
        EventManager.AddEvent(new PlayerManaBurnCureEvent(player));
        while (player.Effects.CheckEffect(typeof(CorrodedEffect)))
            player.Effects.RemoveEffect(typeof(CorrodedEffect));
        while (player.Effects.CheckEffect(typeof(WeakenedEffect)))
            player.Effects.RemoveEffect(typeof(WeakenedEffect));
    }
}
