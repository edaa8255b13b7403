/*
 * Recolours the number when added and after every player level-up or level change, keeping the
 * comparison current.
 */
using UnityEngine;

/// <summary>
/// Keeps an enemy's level number coloured against the player's level: red above it, white at or
/// below.
/// </summary>
public class EnemyLevelIndicatorHandler : GameEventHandler
{
    protected EnemyBase enemy;

    public EnemyLevelIndicatorHandler(EnemyBase _enemy) : base(10)
    {
        enemy = _enemy;
        typeList.Add(typeof(LevelUpEvent));
        typeList.Add(typeof(ChangeLevelNumberEvent));
    }

    public override void PreAdditionHook()
    {
        base.PreAdditionHook();
        // Colours at once, before any level event arrives.
        RefreshIndicator();
    }

    public virtual void ProcessGameEvent(LevelUpEvent _event)
    {
        RefreshIndicator();
    }

    public virtual void ProcessGameEvent(ChangeLevelNumberEvent _event)
    {
        RefreshIndicator();
    }

    protected virtual void RefreshIndicator()
    {
        // With no indicator or no player the colour stays unchanged.
        if (enemy.LevelIndicator == null || GameManager.player == null)
            return;
        // Example: enemy level 4 against player level 3 is red; at player level 4 it turns white.
        if (enemy.Level > GameManager.player.Level)
            enemy.LevelIndicator.SetColor(new Color(1f, 0.35f, 0.35f, 1f), 0f);
        else
            enemy.LevelIndicator.SetColor(Color.white, 0f);
    }
}
