/*
 * Turns Dracul's likes and dislikes into piety and carries out his boons. The constructor
 * subscribes to every event handled here, and each boon handler first calls TakeBoon and does
 * nothing when it returns false. Kills and the first life steal from each enemy raise piety,
 * drinking from a blood pool raises it by 2, and health potions and heal glyphs lower it. The list
 * of enemies already drained is kept on the GodDracul object, not on the handler. Worship and the
 * tithe boon each add a 5% SanguineEffect to the player.
 */
using UnityEngine;

/// <summary>
/// Dracul, god of blood. Likes blood spilled (kills of living enemies, more for stronger ones),
/// life stolen from a new enemy and blood pools drunk; dislikes health potions and healing spells.
/// The boons trade health and resistance for blood power.
/// </summary>
public class DraculHandler : BaseGodHandler
{
    public DraculHandler(GodBase _god) : base(_god)
    {
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(PlayerLifeStolenEvent));
        typeList.Add(typeof(PlayerDrinkBloodpoolEvent));
        typeList.Add(typeof(QuaffHealthPotionEvent));
        typeList.Add(typeof(LoadHealGlyphEvent));
        typeList.Add(typeof(BoonBloodCurseEvent));
        typeList.Add(typeof(BoonBloodTitheEvent));
        typeList.Add(typeof(BoonBloodHungerEvent));
        typeList.Add(typeof(BoonBloodShieldEvent));
        typeList.Add(typeof(BoonBloodSwellEvent));
    }

    protected override void OnWorship(PlayerObject _player)
    {
        _player.Effects.AddEffectInstance(typeof(SanguineEffect), new SanguineEffect(_player.Effects, 0.05f));
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        EnemyBase enemy = _event.enemy;
        // Enemies that give no experience, are bloodless or are undead bring no piety.
        if (enemy.Effects.CheckEffect(typeof(NoExperienceEffect)) || enemy.Effects.CheckEffect(typeof(BloodlessEffect)) || enemy.Effects.CheckEffect(typeof(UndeadEffect)))
            return;
        // Every other kill gives 1; a kill above the player's level adds 2 more, e.g. a level 5
        // enemy killed at level 4 gives 3 in all.
        Like(1, "GodHappy_Dracul_01");
        if (enemy.Level > _event.player.Level)
            Like(2, "GodHappy_Dracul_04");
    }

    public virtual void ProcessGameEvent(PlayerLifeStolenEvent _event)
    {
        // If god is not a GodDracul, nothing is liked; otherwise each enemy pays out only on its
        // first steal.
        GodDracul dracul = god as GodDracul;
        if (dracul != null && !dracul.enemyLifeStolen.Contains(_event.enemy))
        {
            dracul.enemyLifeStolen.Add(_event.enemy);
            Like(1, "GodHappy_Dracul_02");
        }
    }

    public virtual void ProcessGameEvent(PlayerDrinkBloodpoolEvent _event)
    {
        Like(2, "GodHappy_Dracul_03");
    }

    public virtual void ProcessGameEvent(QuaffHealthPotionEvent _event)
    {
        Dislike(2, "GodAngry_Dracul_01");
    }

    public virtual void ProcessGameEvent(LoadHealGlyphEvent _event)
    {
        Dislike(3, "GodAngry_Dracul_02");
    }

    /// <summary>
    /// Every enemy on the level bleeds for its level in health (never to death).
    /// </summary>
    public virtual void ProcessGameEvent(BoonBloodCurseEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        foreach (EnemyBase enemy in EnemiesOnLevel())
        {
            // Bloodless and undead enemies are skipped, as in the kill rule above.
            if (enemy.Effects.CheckEffect(typeof(BloodlessEffect)) || enemy.Effects.CheckEffect(typeof(UndeadEffect)))
                continue;
            enemy.TakeNonLethalDamage(enemy.Level);
        }
    }

    public virtual void ProcessGameEvent(BoonBloodTitheEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        PlayerObject player = GameManager.player;
        player.HealthMax -= 5;
        player.Effects.AddEffectInstance(typeof(SanguineEffect), new SanguineEffect(player.Effects, 0.05f));
        player.BaseDamage += 1;
    }

    public virtual void ProcessGameEvent(BoonBloodHungerEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        PlayerObject player = GameManager.player;
        // Hunger trades 5 max resistance for a life steal effect of 1 and 1 base damage.
        player.Effects.AddEffectInstance(typeof(PlayerLifeStealEffect), new PlayerLifeStealEffect(player.Effects, 1));
        player.MaxResistance -= 5;
        player.BaseDamage += 1;
    }

    public virtual void ProcessGameEvent(BoonBloodShieldEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        // Adds 15 to each resistance, with nothing taken in return here.
        AddPhysicalResist(GameManager.player, 15);
        AddMagicResist(GameManager.player, 15);
    }

    public virtual void ProcessGameEvent(BoonBloodSwellEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        RestoreHealthPercent(GameManager.player, 100);
        // The full heal is paid for by cursing the player.
        EventManager.AddEvent(new PlayerCursedEvent(GameManager.player, null));
    }
}
