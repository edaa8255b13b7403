/// <summary>
/// Taurog, god of war. Likes every kill, more for stronger foes and bosses; dislikes spells.
/// The gear boons trade a point of mana for five percent damage each; Fury gives death protection.
/// </summary>
public class TaurogHandler : BaseGodHandler
{
    /// <summary>
    /// Lists the event types sent to this handler: enemy deaths, successful mana spending, the four
    /// gear boons and Fury.
    /// </summary>
    public TaurogHandler(GodBase _god) : base(_god)
    {
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(SpendManaSuccessEvent));
        typeList.Add(typeof(BoonTaurogBladeEvent));
        typeList.Add(typeof(BoonTaurogShieldEvent));
        typeList.Add(typeof(BoonTaurogHelmetEvent));
        typeList.Add(typeof(BoonTaurogArmourEvent));
        typeList.Add(typeof(BoonFuryEvent));
    }

    protected override void OnWorship(PlayerObject _player)
    {
        // Worship adds a flat five percent bonus damage, separate from what the gear boons add.
        _player.BonusDamagePercentage += 5;
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        EnemyBase enemy = _event.enemy;
        // Kills that give no experience, such as ThiefTreasure stashes, earn no favour at all.
        if (enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
            return;
        // The likes stack. A boss above the player's level gives 1 + 2 + 10 = 13.
        Like(1, "GodHappy_Taurog_01");
        if (enemy.Level > _event.player.Level)
            Like(2, "GodHappy_Taurog_02");
        if (enemy is EnemyBoss)
            Like(10, "GodHappy_Taurog_03");
    }

    public virtual void ProcessGameEvent(SpendManaSuccessEvent _event)
    {
        // Only mana actually spent angers Taurog, so a zero-cost cast goes unnoticed.
        if (_event.manaCost > 0)
            Dislike(2, "GodAngry_Taurog_01");
    }

    public virtual void ProcessGameEvent(BoonTaurogBladeEvent _event)
    {
        // The stat trade happens only when TakeBoon reports that the boon was granted.
        if (TakeBoon(_event))
            TakeGear();
    }

    public virtual void ProcessGameEvent(BoonTaurogShieldEvent _event)
    {
        if (TakeBoon(_event))
            TakeGear();
    }

    public virtual void ProcessGameEvent(BoonTaurogHelmetEvent _event)
    {
        if (TakeBoon(_event))
            TakeGear();
    }

    public virtual void ProcessGameEvent(BoonTaurogArmourEvent _event)
    {
        if (TakeBoon(_event))
            TakeGear();
    }

    public virtual void ProcessGameEvent(BoonFuryEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        // Fury changes no stats; it adds death protection to the player.
        GameManager.player.Effects.AddEffect(typeof(DeathProtectionEffect));
    }

    protected void TakeGear()
    {
        PlayerObject player = GameManager.player;
        // Each gear boon costs one maximum mana for five percent damage. Taking all four gives -4
        // mana and +20 percent.
        player.ManaMax -= 1;
        player.BonusDamagePercentage += 5;
    }
}
