using UnityEngine;

/// <summary>
/// Resolves one exchange of melee blows. The same code runs for the real attack and for the
/// simulated one the combat preview asks for, so the preview shows what the click will do: the
/// outcome is worked out here into the attack info and raised as damage and strike events, which
/// the damage handlers apply.
/// </summary>
public class AttackHandler : GameEventHandler
{
    /// <summary>
    /// Set once the attack being resolved has given the player a dodge.
    /// </summary>
    public bool awardDodge;
    /// <summary>
    /// Asks for the next enemy blow's dodge to be rolled afresh, so a dodge chance gained since
    /// (a dodge potion) counts for it.
    /// </summary>
    public bool predictDodge;

    // Rolled ahead, so that the preview and the real blow agree on the dodge; rolled again after
    // every real enemy blow.
    protected float dodgeRoll;

    public AttackHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(AttackEvent));
        simulatedTypeList.Add(typeof(AttackEvent));

        awardDodge = false;
        predictDodge = false;
        dodgeRoll = Random.Range(0f, 100f);
    }

    public virtual void ProcessGameEvent(AttackEvent _event)
    {
        awardDodge = false;
        ResolveAttack(_event.player, _event.enemy, _event.attackInfo, false);
    }

    /// <summary>
    /// The preview reads the simulated events raised here, then the attack info itself.
    /// </summary>
    public virtual void ProcessSimulatedGameEvent(AttackEvent _event)
    {
        ResolveAttack(_event.player, _event.enemy, _event.attackInfo, true);
        EventManager.AddEvent(new UIProcessAttackInfoEvent(_event.enemy, _event.attackInfo));
    }

    /// <summary>
    /// The player's dodge chance, from 0 to 100.
    /// </summary>
    public static int GetDodgeChance(PlayerObject _player)
    {
        if (_player.Effects.CheckEffect(typeof(DodgeEffect)))
        {
            return ((DodgeEffect)_player.Effects.GetEffectInstance(typeof(DodgeEffect))).dodgePercentage;
        }
        return 0;
    }

    public bool WillDodge(PlayerObject _player)
    {
        if (predictDodge)
        {
            predictDodge = false;
            dodgeRoll = Random.Range(0f, 100f);
        }
        return dodgeRoll < GetDodgeChance(_player);
    }

    protected virtual void ResolveAttack(PlayerObject _player, EnemyBase _enemy, AttackInfoObject _attackInfo, bool _simulate)
    {
        if (_player == null || _enemy == null || _attackInfo == null)
            return;
        // A dead enemy or player takes no part in another exchange.
        if (!_enemy.IsAlive || _enemy.Health <= 0 || _player.Health <= 0)
            return;

        if (_attackInfo.playerStrikesFirst)
        {
            PlayerStrike(_player, _enemy, _attackInfo, _simulate);
            if (EnemySurvives(_attackInfo))
            {
                EnemyStrike(_player, _enemy, _attackInfo, _simulate);
            }
        }
        else
        {
            EnemyStrike(_player, _enemy, _attackInfo, _simulate);
            if (PlayerSurvives(_attackInfo))
            {
                PlayerStrike(_player, _enemy, _attackInfo, _simulate);
            }
        }
    }

    /// <summary>
    /// An enemy brought to 0 lives on while it has death protection left.
    /// </summary>
    public static bool EnemySurvives(AttackInfoObject _attackInfo)
    {
        return _attackInfo.enemyHealthEnd > 0 || _attackInfo.enemyDeathProtectionStacks > 0;
    }

    public static bool PlayerSurvives(AttackInfoObject _attackInfo)
    {
        return _attackInfo.playerHealthEnd > 0 || _attackInfo.playerDeathProtectionStacksMod < 0;
    }

    protected virtual void PlayerStrike(PlayerObject _player, EnemyBase _enemy, AttackInfoObject _attackInfo, bool _simulate)
    {
        int damage = _player.CalcDamage(_enemy, _attackInfo, -1);
        int healthEnd = _attackInfo.enemyHealthStart - damage;

        // A death gaze finishes off an enemy left at or below its share of maximum health.
        if (healthEnd > 0 && _player.Effects.CheckEffect(typeof(DeathGazeStrikeEffect_player)))
        {
            DeathGazeStrikeEffect_player gaze = (DeathGazeStrikeEffect_player)_player.Effects.GetEffectInstance(typeof(DeathGazeStrikeEffect_player));
            if (healthEnd * 100 <= _enemy.HealthMax * gaze.deathGazePercentage)
            {
                damage += healthEnd;
                healthEnd = 0;
            }
        }

        if (_player.Effects.CheckEffect(typeof(KnockBackEffect)))
        {
            // The knock back adds its percentage of the blow; the knock back handler applies the
            // whole loss of health.
            int percentage = ((KnockBackEffect)_player.Effects.GetEffectInstance(typeof(KnockBackEffect))).amount;
            healthEnd = Mathf.Max(0, healthEnd - (int)Mathf.Floor(damage * percentage / 100f));
            _attackInfo.enemyHealthEnd = healthEnd;
            RaiseEvent(new EnemyKnockBackEvent(_player, _enemy, _attackInfo), _simulate);
        }
        else
        {
            _attackInfo.enemyHealthEnd = healthEnd;
            RaiseEvent(new PlayerDealMeleeDamageEvent(_player, _enemy, damage, _attackInfo), _simulate);
        }
    }

    protected virtual void EnemyStrike(PlayerObject _player, EnemyBase _enemy, AttackInfoObject _attackInfo, bool _simulate)
    {
        if (WillDodge(_player))
        {
            if (!_simulate)
            {
                awardDodge = true;
                dodgeRoll = Random.Range(0f, 100f);
            }
            RaiseEvent(new PlayerDodgeEvent(_player, _enemy, _attackInfo), _simulate);
            return;
        }
        if (!_simulate)
        {
            dodgeRoll = Random.Range(0f, 100f);
        }

        int damage = _enemy.CalcDamage(_attackInfo, -1);
        _attackInfo.playerHealthEnd = _attackInfo.playerHealthStart - damage;
        if (_attackInfo.playerHealthEnd <= 0 && _attackInfo.playerDeathProtectionStacks > 0)
        {
            _attackInfo.playerDeathProtectionStacksMod = -1;
        }

        RaiseEvent(new EnemyDealMeleeDamageEvent(_player, _enemy, damage, _attackInfo), _simulate);

        // Strike effects land with the blow.
        if (_enemy.Effects.CheckEffect(typeof(PoisonStrikeEffect)))
        {
            RaiseEvent(new PlayerPoisonedEvent(_player, _enemy, _attackInfo), _simulate);
        }
        if (_enemy.Effects.CheckEffect(typeof(ManaBurnStrikeEffect)))
        {
            RaiseEvent(new PlayerManaBurnedEvent(_player, _enemy, _attackInfo), _simulate);
        }
        if (_enemy.Effects.CheckEffect(typeof(CurseStrikeEffect)))
        {
            RaiseEvent(new PlayerCursedEvent(_player, _enemy, _attackInfo), _simulate);
        }
        if (_enemy.Effects.CheckEffect(typeof(WeakenStrikeEffect)))
        {
            RaiseEvent(new PlayerWeakenEvent(_player, _enemy, _attackInfo), _simulate);
        }
        if (_enemy.Effects.CheckEffect(typeof(CorrosiveEffect)))
        {
            RaiseEvent(new PlayerCorrosionEvent(_player, _enemy, _attackInfo), _simulate);
        }
        // A death gaze turns a player left at or below its share of maximum health to stone.
        if (_enemy.Effects.CheckEffect(typeof(DeathGazeStrikeEffect)) && _attackInfo.playerHealthEnd > 0)
        {
            DeathGazeStrikeEffect gaze = (DeathGazeStrikeEffect)_enemy.Effects.GetEffectInstance(typeof(DeathGazeStrikeEffect));
            if (_attackInfo.playerHealthEnd <= _player.HealthMax * gaze.deathGazePercentage)
            {
                RaiseEvent(new PlayerPetrificationEvent(_player, _enemy, _attackInfo), _simulate);
            }
        }
    }

    protected static void RaiseEvent(GameEvent _event, bool _simulate)
    {
        if (_simulate)
            EventManager.AddSimulatedEvent(_event);
        else
            EventManager.AddEvent(_event);
    }
}
