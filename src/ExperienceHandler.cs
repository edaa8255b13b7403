using UnityEngine;

/// <summary>
/// Experience and level-ups. A kill gives the enemy's level in experience, with a bonus of 2 a
/// level for an enemy above the player. Each level needs 5 more experience than the last (5, 10,
/// 15 ...) up to level 10; a level-up raises damage and maximum health, cures poison and mana burn
/// and restores health and mana.
/// </summary>
public class ExperienceHandler : GameEventHandler
{
    public const int MaxLevel = 10;
    public const int ExperiencePerLevel = 5;
    public const int HealthPerLevel = 10;

    public ExperienceHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(ExperienceEvent));
        typeList.Add(typeof(LevelUpEvent));
        typeList.Add(typeof(ChangeLevelNumberEvent));
        simulatedTypeList.Add(typeof(EnemyDeathEvent));
    }

    public static int KillExperience(PlayerObject _player, EnemyBase _enemy)
    {
        return _enemy.Level;
    }

    public static int KillBonusExperience(PlayerObject _player, EnemyBase _enemy)
    {
        return Mathf.Max(0, _enemy.Level - _player.Level) * 2;
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if (_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
            return;
        int bonus = KillBonusExperience(_event.player, _event.enemy);
        EventManager.AddEvent(new ExperienceEvent(_event.player, _event.enemy, KillExperience(_event.player, _event.enemy) + bonus, bonus));
    }

    public virtual void ProcessSimulatedGameEvent(EnemyDeathEvent _event)
    {
        if (_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
            return;
        int bonus = KillBonusExperience(_event.player, _event.enemy);
        EventManager.AddSimulatedEvent(new ExperienceEvent(_event.player, _event.enemy, KillExperience(_event.player, _event.enemy) + bonus, bonus));
    }

    public virtual void ProcessGameEvent(ExperienceEvent _event)
    {
        PlayerObject player = _event.player;
        if (_event.enemy != null && _event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
            return;

        player.TotalExperience += _event.experience;
        player.Experience += _event.experience;

        if (player.Level < MaxLevel && player.Experience >= player.ExpNextLevel)
        {
            EventManager.AddEvent(new LevelUpEvent(player, player.Level + 1, player.Experience - player.ExpNextLevel));
        }
        GameManager.interfaceManager.PanelStack.RefreshPanels();
    }

    /// <summary>
    /// Left-over experience carries into the new level and may raise another level-up.
    /// </summary>
    public virtual void ProcessGameEvent(LevelUpEvent _event)
    {
        PlayerObject player = _event.player;

        player.Level = _event.level;
        player.ExpNextLevel = ExperiencePerLevel * player.Level;
        player.Experience = _event.extraExperience;

        player.BaseDamage += player.BaseDamageIncrease;
        player.HealthMax += HealthPerLevel + player.HealthBonus;

        if (player.Effects.CheckEffect(typeof(PoisonPlayerEffect)))
        {
            EventManager.AddEvent(new PlayerPoisonCureEvent(player, CureTypeEnum.LevelUp));
        }
        if (player.Effects.CheckEffect(typeof(ManaBurnEffect)))
        {
            EventManager.AddEvent(new PlayerManaBurnCureEvent(player));
        }
        EventManager.AddEvent(new PlayerFullRegenEvent(player));
        EventManager.AddEvent(new AnimLevelUpEvent(player.GridPosX, player.GridPosY, 0.1f));
        EventManager.AddEvent(new AudioListLevelUpEvent(0.01f));

        if (player.Level < MaxLevel && player.Experience >= player.ExpNextLevel)
        {
            EventManager.AddEvent(new LevelUpEvent(player, player.Level + 1, player.Experience - player.ExpNextLevel));
        }
        GameManager.interfaceManager.PanelStack.RefreshPanels();
    }

    /// <summary>
    /// A level set from outside (a level lost) starts the level's experience afresh.
    /// </summary>
    public virtual void ProcessGameEvent(ChangeLevelNumberEvent _event)
    {
        _event.player.Level = _event.level;
        _event.player.ExpNextLevel = ExperiencePerLevel * _event.level;
        _event.player.Experience = 0;
        GameManager.interfaceManager.PanelStack.RefreshPanels();
    }
}
