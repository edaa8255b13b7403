/// <summary>
/// Runs the main-dungeon rules of a level built around a RevenantGorgonBoss. When an enemy there
/// dies, it is replaced by a PoisonZombie of the same level unless it is a boss, a plant or already
/// a zombie. Every main-dungeon death also queues a RevenantDungeonShuffleEvent, which this handler
/// receives itself and uses to blink the other PoisonZombies near the player. The first melee hit,
/// spell hit or knockback on the boss calls BossReact once.
/// </summary>
public class RevenantDungeonHandler : GameEventHandler
{
    /// <summary>
    /// BossReact sets this flag and nothing clears it, so the boss reaction happens at most once
    /// per handler.
    /// </summary>
    bool bossHit;

    public RevenantDungeonHandler() : base(6)
    {
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        typeList.Add(typeof(PlayerDealSpellDamageEvent));
        typeList.Add(typeof(EnemyKnockBackEvent));
        typeList.Add(typeof(RevenantDungeonShuffleEvent));

        bossHit = false;
    }

    /// <summary>
    /// Walks every cell of the current grid and queues each enemy that is neither a boss nor a
    /// PlantBase subclass for quiet removal with a freeze animation. The boss gains physical and
    /// magic resist effects for each enemy removed. The sign text depends on whether at least one
    /// enemy was removed.
    /// </summary>
    public virtual void BossReact(EnemyBase _boss)
    {
        bossHit = true;

        bool canMove = false;

        GridLevel grid = GameManager.gridManager.CurrentGrid;
        // The outer index runs to xBlocks and is passed first to GetEnemy, the same way the
        // shuffle loop indexes cells.
        for(int y = 0; y < grid.xBlocks; y++)
        {
            for(int x = 0; x < grid.yBlocks; x++)
            {
                EnemyBase enemy = grid.GetEnemy(y, x);
                if(enemy == null)
                {
                    continue;
                }
                if(!enemy.IsBoss && !enemy.GetType().IsSubclassOf(typeof(PlantBase)))
                {
                    EventManager.AddEvent(new EnemyQuietRemoveEvent(enemy));
                    EventManager.AddEvent(new AnimFreezeEvent(new GridPos(enemy.GridPosX, enemy.GridPosY), 0.01f));

                    _boss.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_boss.Effects, 4.0f, 90));
                    _boss.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(_boss.Effects, 4.0f, 90));

                    canMove = true;
                }
            }
        }

        if(canMove)
        {
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_RevenantDungeon_01"),
                                        null,
                                        ImageAlign.left,
                                        new UnityEngine.Vector2(_boss.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _boss.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y),
                                        SpeechBubbleAlign.none,
                                        SpeechBubbleType.game_event);
        }
        else
        {
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_RevenantDungeon_02"),
                                        null,
                                        ImageAlign.left,
                                        new UnityEngine.Vector2(_boss.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _boss.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y),
                                        SpeechBubbleAlign.none,
                                        SpeechBubbleType.game_event);
        }
    }

    public virtual void ProcessGameEvent(EnemyKnockBackEvent _event)
    {
        // All three hit handlers use the same gate: the boss has not yet reacted, the current grid
        // is the main dungeon, and the target's exact type is RevenantGorgonBoss.
        if(!bossHit && GameManager.gridManager.CurrentGrid.IsMainDungeon)
        {
            if(_event.enemy.GetType() == typeof(RevenantGorgonBoss))
            {
                BossReact(_event.enemy);
            }
        }
    }
    public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        if(!bossHit && GameManager.gridManager.CurrentGrid.IsMainDungeon)
        {
            if(_event.enemy.GetType() == typeof(RevenantGorgonBoss))
            {
                BossReact(_event.enemy);
            }
        }
    }

    public virtual void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
    {
        if(!bossHit && GameManager.gridManager.CurrentGrid.IsMainDungeon)
        {
            if(_event.enemy.GetType() == typeof(RevenantGorgonBoss))
            {
                BossReact(_event.enemy);
            }
        }
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if(_event.enemy.ParentLevel.IsMainDungeon)
        {
            // Bosses, PoisonZombies and plants are not replaced, so a zombie's own death does not
            // spawn another zombie.
            if(!_event.enemy.IsBoss && _event.enemy.GetType() != typeof(PoisonZombie) && !_event.enemy.GetType().IsSubclassOf(typeof(PlantBase)))
            {
                EventManager.AddEvent(new EnemySpawnEvent(typeof(PoisonZombie), _event.enemy.Level, _event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), null));

                // The zombie spawns on the dead enemy's own level even when that level is not on
                // screen; only the animation is limited to the current grid.
                if(_event.enemy.ParentLevel == GameManager.gridManager.CurrentGrid)
                {
                    EventManager.AddEvent(new AnimLevelUpEvent(_event.enemy.GridPosX, _event.enemy.GridPosY, 0.1f));
                }
            }

            // The shuffle is queued for every main-dungeon death, including bosses and zombies,
            // and the dead enemy's cell is passed as the cell to leave alone.
            EventManager.AddEvent(new RevenantDungeonShuffleEvent(_event.player, _event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY)));
        }
    }

    public void ProcessGameEvent(RevenantDungeonShuffleEvent _event)
    {
        for(int y = 0; y < _event.level.xBlocks; y++)
        {
            for(int x = 0; x < _event.level.yBlocks; x++)
            {
                // This skips the cell where the enemy died, so any zombie standing there is not
                // moved.
                if(y == _event.leaveEnemyAt.x && x == _event.leaveEnemyAt.y)
                {
                    continue;
                }

                // If this level has an enemy in it
                EnemyBase enemy = _event.level.GetEnemy(y, x);
                if(enemy == null)
                {
                    continue;
                }

                // And the enemy is a zombie
                if(enemy.GetType() != typeof(PoisonZombie))
                {
                    continue;
                }

                // Pick a random place and phase them there
                GridPos newPos = enemy.ParentLevel.GetRandomNearbyClearGridPos(new GridPos(_event.player.GridPosX, _event.player.GridPosY), true, RandomType.EnemyBlink);

                EventManager.AddEvent(new EnemyBlinkEvent(enemy, newPos, true));
            }
        }
    }
}
