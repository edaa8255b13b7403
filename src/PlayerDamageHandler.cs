using UnityEngine;

/// <summary>
/// Applies enemy blows to the player. TakeDamage takes a negative amount and raises the death
/// event itself when health runs out.
/// </summary>
public class PlayerDamageHandler : GameEventHandler
{
    public PlayerDamageHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(EnemyDealMeleeDamageEvent));
        typeList.Add(typeof(MagicRetaliationEvent));
        typeList.Add(typeof(PlayerBerserkTriggerEvent));
        simulatedTypeList.Add(typeof(MagicRetaliationEvent));
    }

    public virtual void ProcessGameEvent(EnemyDealMeleeDamageEvent _event)
    {
        PlayerObject player = _event.player;
        if (player.Health <= 0)
            return;

        if (GameManager.gridManager.CurrentGrid != null)
        {
            Vector3 position = GameManager.gridManager.CurrentGrid.transform.position + new Vector3(player.GridPosX + 0.5f, player.GridPosY + 0.5f, -2f);
            EventManager.AddEvent(new AnimSliceEvent(position, player.GetHitRotation(true), player.HitDelay, false, false, false));
        }
        if (_event.damage > 0)
        {
            EventManager.AddEvent(new AudioEnemyHitEvent(0.01f, Random.Range(1, 10), Random.Range(0.4f, 0.6f)));
        }

        player.TakeDamage(-_event.damage);
        GameManager.interfaceManager.PanelStack.RefreshPanels();
    }

    /// <summary>
    /// An enemy hit by a spell strikes back at once, as it would after a melee blow.
    /// </summary>
    public virtual void ProcessGameEvent(MagicRetaliationEvent _event)
    {
        Retaliate(_event, false);
    }

    public virtual void ProcessSimulatedGameEvent(MagicRetaliationEvent _event)
    {
        Retaliate(_event, true);
    }

    protected virtual void Retaliate(MagicRetaliationEvent _event, bool _simulate)
    {
        EnemyBase enemy = _event.enemy;
        if (!enemy.IsAlive || enemy.Health <= 0)
            return;

        AttackInfoObject attackInfo = new AttackInfoObject(_event.player, enemy);
        int damage = enemy.CalcDamage(attackInfo, -1);
        attackInfo.playerHealthEnd = attackInfo.playerHealthStart - damage;
        if (attackInfo.playerHealthEnd <= 0 && attackInfo.playerDeathProtectionStacks > 0)
        {
            attackInfo.playerDeathProtectionStacksMod = -1;
        }
        EnemyDealMeleeDamageEvent strike = new EnemyDealMeleeDamageEvent(_event.player, enemy, damage, attackInfo);
        if (_simulate)
            EventManager.AddSimulatedEvent(strike);
        else
            EventManager.AddEvent(strike);
    }

    /// <summary>
    /// Below the berserk share of health the player's bonus damage rises by 100 points until
    /// healing lifts health back over it (PlayerObject.AddHealth).
    /// </summary>
    public virtual void ProcessGameEvent(PlayerBerserkTriggerEvent _event)
    {
        PlayerObject player = _event.player;
        if (!player.Effects.CheckEffect(typeof(BerserkerEffect)) || player.Effects.CheckEffect(typeof(BerserkerEnragedEffect)) || player.Health <= 0)
            return;
        BerserkerEffect berserk = (BerserkerEffect)player.Effects.GetEffectInstance(typeof(BerserkerEffect));
        if (player.Health > player.HealthMax * berserk.berserkPercentage)
            return;
        player.BonusDamagePercentage += 100;
        player.Effects.AddEffectInstance(typeof(BerserkerEnragedEffect), new BerserkerEnragedEffect(player.Effects, berserk.berserkPercentage));
    }
}
