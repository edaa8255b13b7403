/// <summary>
/// Tikki Tooki, god of cunning warriors. Likes stronger or equal foes killed, foes killed before
/// they could hurt the player, and new foes poisoned; dislikes weaker foes killed and health
/// potions. Worship gives a first strike glyph; most boons also pay out gold, Tribute buys piety.
/// </summary>
public class TikkiTookiHandler : BaseGodHandler
{
    /// <summary>
    /// Number of Learning boons taken; every counted kill grants this much experience.
    /// </summary>
    protected int learning;

    public TikkiTookiHandler(GodBase _god) : base(_god)
    {
        learning = 0;
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(EnemyDealMeleeDamageEvent));
        typeList.Add(typeof(EnemyPoisonEvent));
        typeList.Add(typeof(QuaffHealthPotionEvent));
        typeList.Add(typeof(BoonTributeEvent));
        typeList.Add(typeof(BoonLearningEvent));
        typeList.Add(typeof(BoonDodgingEvent));
        typeList.Add(typeof(BoonPoisonEvent));
        typeList.Add(typeof(BoonReflexEvent));
    }

    protected GodTikkiTooki Tikki
    {
        get { return god as GodTikkiTooki; }
    }

    protected override void OnWorship(PlayerObject _player)
    {
        GiveItem(new FirstStrikeGlyph());
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        EnemyBase enemy = _event.enemy;
        // Kills that give no experience count for nothing: no liking, no disliking, no learning
        // bonus.
        if (enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
            return;
        PlayerObject player = _event.player;
        // A foe above the player's level is liked by 5 and an equal one by 2; a lower one is
        // disliked by 1.
        if (enemy.Level > player.Level)
            Like(5, "GodHappy_TikkiTooki_01");
        else if (enemy.Level == player.Level)
            Like(2, "GodHappy_TikkiTooki_02");
        else
            Dislike(1, "GodAngry_TikkiTooki_01");

        // enemyDealtDamage is filled by the melee handler below. An enemy absent from it never
        // hurt the player in melee.
        if (Tikki != null && !Tikki.enemyDealtDamage.Contains(enemy))
            Like(1, "GodHappy_TikkiTooki_03");

        // Learning: each boon taken adds a point of experience to every kill.
        if (learning > 0)
            EventManager.AddEvent(new ExperienceEvent(player, null, learning, learning));
    }

    public virtual void ProcessGameEvent(EnemyDealMeleeDamageEvent _event)
    {
        // Zero-damage hits don't count, and each enemy is stored only once.
        if (_event.damage > 0 && Tikki != null && !Tikki.enemyDealtDamage.Contains(_event.enemy))
            Tikki.enemyDealtDamage.Add(_event.enemy);
    }

    public virtual void ProcessGameEvent(EnemyPoisonEvent _event)
    {
        // Only the first poisoning of each enemy is liked.
        if (Tikki != null && !Tikki.enemyPoisoned.Contains(_event.enemy))
        {
            Tikki.enemyPoisoned.Add(_event.enemy);
            Like(1, "GodHappy_TikkiTooki_04");
        }
    }

    public virtual void ProcessGameEvent(QuaffHealthPotionEvent _event)
    {
        Dislike(1, "GodAngry_TikkiTooki_02");
    }

    /// <summary>
    /// Fifteen gold for ten piety; refused without the gold.
    /// </summary>
    public virtual void ProcessGameEvent(BoonTributeEvent _event)
    {
        // Gold is checked before TakeBoon, so a player without 15 gold is refused before the boon
        // is taken.
        PlayerObject player = GameManager.player;
        if (player.Gold < 15)
        {
            EventManager.AddEvent(new AudioItemUnableToUseEvent(0f));
            return;
        }
        if (!TakeBoon(_event))
            return;
        EventManager.AddEvent(new SpendGoldEvent(player, 15));
        EventManager.AddEvent(new PlayerPietyEvent(player, 10));
    }

    public virtual void ProcessGameEvent(BoonLearningEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        // Boons stack: two Learning boons give 2 experience per kill.
        learning++;
        EventManager.AddEvent(new EarnGoldEvent(GameManager.player, 10));
    }

    public virtual void ProcessGameEvent(BoonDodgingEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        PlayerObject player = GameManager.player;
        player.Effects.AddEffectInstance(typeof(DodgeEffect), new DodgeEffect(player.Effects, 10));
        EventManager.AddEvent(new EarnGoldEvent(player, 10));
    }

    public virtual void ProcessGameEvent(BoonPoisonEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        PlayerObject player = GameManager.player;
        player.Effects.AddEffectInstance(typeof(PoisonStackStrikeEffect), new PoisonStackStrikeEffect(player.Effects, 1));
    }

    public virtual void ProcessGameEvent(BoonReflexEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        // Swaps one health potion for a reflex potion.
        TakeItem(typeof(HealthPotionItem));
        GiveItem(new ReflexPotionItem());
    }
}
