using System;
using UnityEngine;

/// <summary>
/// Puts enemies on the grid and moves them about between turns: spawns (built from the type with
/// the level, toughened by the level's toughness), quiet removals, blinks, retreats and the berserk
/// trigger. trophyDrops off takes boss heads away from new enemies.
/// </summary>
public class EnemySpawnHandler : GameEventHandler
{
    public bool trophyDrops;

    public EnemySpawnHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(EnemySpawnEvent));
        typeList.Add(typeof(EnemyQuietRemoveEvent));
        typeList.Add(typeof(EnemyBlinkEvent));
        typeList.Add(typeof(EnemyRetreatEvent));
        typeList.Add(typeof(EnemyBerserkTriggerEvent));
        typeList.Add(typeof(EnemyRemoveSlowEvent));
        trophyDrops = true;
    }

    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        GridLevel level = _event.parentLevel;
        if (level == null)
            return;

        if (_event.gridX == -1)
        {
            GridPos position = level.GetRandomClearGridPos(RandomType.EnemyPlacement);
            _event.gridX = position.x;
            _event.gridY = position.y;
        }
        // A taken tile moves the spawn to the nearest free one.
        if (level.IsEnemy(_event.gridX, _event.gridY))
        {
            GridPos position = level.GetRandomNearbyClearGridPos(new GridPos(_event.gridX, _event.gridY), false, RandomType.EnemyPlacement);
            _event.gridX = position.x;
            _event.gridY = position.y;
        }

        EnemyBase enemy = (EnemyBase)InstanceBuilder.Build(_event.enemyType, new object[] { _event.level });
        enemy.ToughnessHealth = level.enemyHealthToughness;
        enemy.ToughnessDamage = level.enemyDamageToughness;
        enemy.Setup();

        if (_event.item != null)
        {
            enemy.DropItem = _event.item;
        }
        if (!trophyDrops && enemy.DropItem != null && (enemy.DropItem.ItemType & InventoryItemType.MonsterHead) > 0)
        {
            enemy.DropItem = null;
        }

        enemy.PlaceInGrid(level, _event.gridX, _event.gridY);
    }

    /// <summary>
    /// Takes the enemy away without a kill: no experience, no drop.
    /// </summary>
    public virtual void ProcessGameEvent(EnemyQuietRemoveEvent _event)
    {
        EnemyBase enemy = _event.enemy;
        if (enemy == null)
            return;
        if (!enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
        {
            enemy.Effects.AddEffect(typeof(NoExperienceEffect));
        }
        EventManager.AddEvent(new EnemyRemoveIndicatorEvent(new GridPos(enemy.GridPosX, enemy.GridPosY)));
        enemy.Kill();
        if (enemy.ParentLevel != null && enemy.ParentLevel.GetEnemy(enemy.GridPosX, enemy.GridPosY) == enemy)
        {
            enemy.ParentLevel.RemoveEnemy(enemy.GridPosX, enemy.GridPosY);
        }
        GameManager.interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);
    }

    /// <summary>
    /// Teleports the enemy; an unset tile (-1) takes a random one, near the player when asked.
    /// </summary>
    public virtual void ProcessGameEvent(EnemyBlinkEvent _event)
    {
        EnemyBase enemy = _event.enemy;
        if (enemy == null || !enemy.IsAlive || enemy.ParentLevel == null)
            return;
        GridLevel level = enemy.ParentLevel;

        GridPos target = _event.pos;
        if (target.x < 0 || !level.InBounds(target.x, target.y))
        {
            if (_event.nearPlayer)
                target = level.GetRandomNearbyClearGridPos(GameManager.player.GridPos, false, RandomType.EnemyBlink);
            else
                target = level.GetMonsterTeleportLocation(RandomType.EnemyBlink);
        }
        if (target.x < 0 || !level.CanRetreat(target.x, target.y))
            return;

        if (level == GameManager.gridManager.CurrentGrid)
        {
            EventManager.AddEvent(new AnimBlinkEvent(new GridPos(enemy.GridPosX, enemy.GridPosY), 0.001f));
            EventManager.AddEvent(new AnimBlinkEvent(target, 0.001f));
        }
        enemy.MoveTo(target.x, target.y);
        GameManager.interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);
    }

    /// <summary>
    /// A cowardly enemy runs straight away from the player until it is no longer next to them or
    /// its way is blocked.
    /// </summary>
    public virtual void ProcessGameEvent(EnemyRetreatEvent _event)
    {
        EnemyBase enemy = _event.enemy;
        if (enemy == null || !enemy.IsAlive || enemy.ParentLevel == null)
            return;
        GridLevel level = enemy.ParentLevel;
        int stepX = Math.Sign(_event.runX);
        int stepY = Math.Sign(_event.runY);
        if (stepX == 0 && stepY == 0)
            return;

        int x = enemy.GridPosX;
        int y = enemy.GridPosY;
        bool moved = false;
        while (enemy.HasAdjacentPlayer() || !moved)
        {
            if (level.CanRetreat(x + stepX, y + stepY))
            {
                x += stepX;
                y += stepY;
            }
            else if (stepX != 0 && level.CanRetreat(x + stepX, y))
            {
                x += stepX;
            }
            else if (stepY != 0 && level.CanRetreat(x, y + stepY))
            {
                y += stepY;
            }
            else
            {
                break;
            }
            enemy.MoveTo(x, y);
            moved = true;
        }
        GameManager.interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);
    }

    /// <summary>
    /// Below its berserk share of health the enemy deals half as much again; EnemyBase.AddHealth
    /// undoes it when health climbs back.
    /// </summary>
    public virtual void ProcessGameEvent(EnemyBerserkTriggerEvent _event)
    {
        EnemyBase enemy = _event.enemy;
        if (enemy == null || !enemy.IsAlive || !enemy.Effects.CheckEffect(typeof(BerserkerEffect)) || enemy.Effects.CheckEffect(typeof(BerserkerEnragedEffect)))
            return;
        BerserkerEffect berserk = (BerserkerEffect)enemy.Effects.GetEffectInstance(typeof(BerserkerEffect));
        if (enemy.Health > enemy.HealthMax * berserk.berserkPercentage)
            return;

        enemy.Damage = Mathf.FloorToInt(enemy.Damage * 1.5f);
        enemy.Effects.AddEffectInstance(typeof(BerserkerEnragedEffect), new BerserkerEnragedEffect(enemy.Effects, berserk.berserkPercentage));
        enemy.Effects.RemoveEffect(typeof(BerserkerEffect));
        GameManager.interfaceManager.PanelStack.RefreshPanels();
    }

    public virtual void ProcessGameEvent(EnemyRemoveSlowEvent _event)
    {
        if (_event.enemy != null && _event.enemy.Effects.CheckEffect(typeof(SlowedEffect)))
        {
            _event.enemy.Effects.RemoveEffect(typeof(SlowedEffect));
        }
    }
}
