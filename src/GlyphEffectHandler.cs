using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Does what the floor glyphs do. The instant glyphs arrive as their load events, already paid
/// for (spendManaImmediately); the targeted ones arrive as their cast events from the click
/// handlers once SpendManaHandler has taken the mana. Every floor glyph registers this handler
/// once when it enters the inventory.
/// </summary>
public class GlyphEffectHandler : GameEventHandler
{
    public const int FireballDamagePerLevel = 4;
    public const int KnockBackDamagePerLevel = 2;
    public const int HealPercentage = 40;
    public const int RevealRadius = 4;

    public GlyphEffectHandler() : base((int)HandlerType.ItemHandler)
    {
        typeList.Add(typeof(LoadFirstStrikeGlyphEvent));
        typeList.Add(typeof(LoadThiefFirstStrikeGlyphEvent));
        typeList.Add(typeof(LoadHealGlyphEvent));
        typeList.Add(typeof(LoadMightGlyphEvent));
        typeList.Add(typeof(LoadRevealGlyphEvent));
        typeList.Add(typeof(LoadSummonGlyphEvent));
        typeList.Add(typeof(FireballGlyphCastEvent));
        typeList.Add(typeof(KnockBackGlyphCastEvent));
        typeList.Add(typeof(PetrifyGlyphCastEvent));
        typeList.Add(typeof(PoisonGlyphCastEvent));
        typeList.Add(typeof(SwapGlyphCastEvent));
        typeList.Add(typeof(WallBlastGlyphCastEvent));
    }

    public static void Register()
    {
        if (EventManager.GetHandlerByType(typeof(GlyphEffectHandler)) == null)
        {
            EventManager.AddHandler(new GlyphEffectHandler());
        }
    }

    /// <summary>
    /// Magic damage of a spell: _perLevel for each player level, less the enemy's magic resistance
    /// (floored share, as in PlayerObject.CalcDamage), never more than the enemy's health. For
    /// example a level 3 fireball (12) against 30% resistance deals 9.
    /// </summary>
    public static int SpellDamage(PlayerObject _player, EnemyBase _enemy, int _perLevel)
    {
        if (_enemy.IsMagicImmune())
        {
            return 0;
        }
        float damage = _perLevel * _player.Level;
        damage -= Mathf.Floor(damage * (_enemy.GetMagicResist() / 100f));
        if (damage < 0)
        {
            damage = 0;
        }
        if (damage > _enemy.Health)
        {
            damage = _enemy.Health;
        }
        return (int)damage;
    }

    /// <summary>
    /// The enemy panel's preview of a targeted glyph: the health the enemy would be left with.
    /// </summary>
    public static void Predict(GlyphItem _glyph, PlayerObject _player, EnemyBase _enemy)
    {
        AttackInfoObject attackInfo = new AttackInfoObject(_player, _enemy);
        attackInfo.playerMagicAttack = true;
        if (_glyph is FireballGlyph)
        {
            attackInfo.enemyHealthEnd = attackInfo.enemyHealthStart - SpellDamage(_player, _enemy, FireballDamagePerLevel);
        }
        else if (_glyph is KnockBackGlyph)
        {
            attackInfo.enemyHealthEnd = attackInfo.enemyHealthStart - SpellDamage(_player, _enemy, KnockBackDamagePerLevel);
        }
        else if (_glyph is PetrifyGlyph)
        {
            attackInfo.enemyHealthEnd = 0;
        }
        EventManager.AddEvent(new UIProcessAttackInfoEvent(_enemy, attackInfo));
    }

    public virtual void ProcessGameEvent(LoadFirstStrikeGlyphEvent _event)
    {
        GrantFirstStrike();
    }

    public virtual void ProcessGameEvent(LoadThiefFirstStrikeGlyphEvent _event)
    {
        GrantFirstStrike();
    }

    /// <summary>
    /// One first strike at a time: nothing is added while one is waiting or always on.
    /// </summary>
    protected void GrantFirstStrike()
    {
        PlayerObject player = GameManager.player;
        if (EventManager.GetHandlerByType(typeof(OnceOffFirstStrikeHandler)) == null && !player.Effects.CheckEffect(typeof(OnceOffFirstStrikeEffect)) && !player.Effects.CheckEffect(typeof(FirstStrikeEffect)))
        {
            EventManager.AddHandler(new OnceOffFirstStrikeHandler());
        }
        EventManager.AddEvent(new AnimMightLoadEvent(player.GridPos, 0.01f));
        EventManager.AddEvent(new AudioBuffEvent(0f));
    }

    public virtual void ProcessGameEvent(LoadHealGlyphEvent _event)
    {
        PlayerObject player = GameManager.player;
        EventManager.AddEvent(new PlayerHealthEvent(player, player.HealthMax * HealPercentage / 100));
        if (player.Effects.CheckEffect(typeof(PoisonPlayerEffect)))
        {
            EventManager.AddEvent(new PlayerPoisonCureEvent(player, CureTypeEnum.Unknown));
        }
        EventManager.AddEvent(new AnimHealEvent(player.GridPos, 0.01f));
    }

    public virtual void ProcessGameEvent(LoadMightGlyphEvent _event)
    {
        PlayerObject player = GameManager.player;
        player.Effects.AddEffect(typeof(MightEffect));
        EventManager.AddEvent(new AnimMightLoadEvent(player.GridPos, 0.01f));
        EventManager.AddEvent(new AudioMightCastEvent(0f));
    }

    public virtual void ProcessGameEvent(LoadRevealGlyphEvent _event)
    {
        PlayerObject player = GameManager.player;
        GridLevel grid = GameManager.gridManager.CurrentGrid;
        for (int x = player.GridPosX - RevealRadius; x <= player.GridPosX + RevealRadius; x++)
        {
            for (int y = player.GridPosY - RevealRadius; y <= player.GridPosY + RevealRadius; y++)
            {
                GridPos pos = new GridPos(x, y);
                // A circle, not the square: (4, 1) at about 4.12 is left dark.
                if (grid.InBounds(pos) && grid.CheckDistance(pos, player.GridPos) <= RevealRadius && !grid.IsRevealed(x, y))
                {
                    EventManager.AddEvent(new AnimRevealGlyphEvent(pos, Random.Range(0f, 0.5f)));
                    EventManager.AddEvent(new RevealEvent(grid, x, y, false, false));
                }
            }
        }
    }

    /// <summary>
    /// The lowest level enemy on the level (the first found on a tie) blinks to the clear tile
    /// nearest the player.
    /// </summary>
    public virtual void ProcessGameEvent(LoadSummonGlyphEvent _event)
    {
        PlayerObject player = GameManager.player;
        GridLevel grid = GameManager.gridManager.CurrentGrid;
        EnemyBase weakest = null;
        for (int x = 0; x < grid.xBlocks; x++)
        {
            for (int y = 0; y < grid.yBlocks; y++)
            {
                EnemyBase enemy = grid.GetEnemy(x, y);
                if (enemy != null && enemy.IsAlive && (weakest == null || enemy.Level < weakest.Level))
                {
                    weakest = enemy;
                }
            }
        }
        if (weakest == null)
        {
            return;
        }
        GridPos pos = grid.GetRandomNearbyClearGridPos(player.GridPos, false, RandomType.ItemEffects);
        if (pos.x >= 0)
        {
            EventManager.AddEvent(new EnemyBlinkEvent(weakest, pos, true));
            EventManager.AddEvent(new RevealEvent(grid, pos.x, pos.y, false, false));
        }
    }

    public virtual void ProcessGameEvent(FireballGlyphCastEvent _event)
    {
        EnemyBase enemy = _event.target;
        AttackInfoObject attackInfo = _event.attackInfo != null ? _event.attackInfo : new AttackInfoObject(_event.player, enemy);
        attackInfo.playerMagicAttack = true;
        int damage = SpellDamage(_event.player, enemy, FireballDamagePerLevel);
        attackInfo.enemyHealthEnd = attackInfo.enemyHealthStart - damage;
        EventManager.AddEvent(new AnimFireballEvent(new GridPos(enemy.GridPosX, enemy.GridPosY), 0.01f));
        EventManager.AddEvent(new PlayerDealSpellDamageEvent(_event.player, enemy, damage, attackInfo));
    }

    /// <summary>
    /// The blast's damage goes through EnemyKnockBackEvent, whose handler pushes the enemy and
    /// applies the lost health from the attack info.
    /// </summary>
    public virtual void ProcessGameEvent(KnockBackGlyphCastEvent _event)
    {
        EnemyBase enemy = _event.target;
        AttackInfoObject attackInfo = _event.attackInfo != null ? _event.attackInfo : new AttackInfoObject(_event.player, enemy);
        attackInfo.playerMagicAttack = true;
        int damage = SpellDamage(_event.player, enemy, KnockBackDamagePerLevel);
        attackInfo.enemyHealthEnd = attackInfo.enemyHealthStart - damage;
        EventManager.AddEvent(new EnemyKnockBackEvent(_event.player, enemy, attackInfo));
    }

    /// <summary>
    /// The enemy becomes a wall bearing its stone likeness; it gives no experience, except what a
    /// PetrifyExperienceEffect grants. EnemyPetrifyEvent tells the dungeon handlers.
    /// </summary>
    public virtual void ProcessGameEvent(PetrifyGlyphCastEvent _event)
    {
        EnemyBase enemy = _event.target;
        if (enemy == null || !enemy.IsAlive)
        {
            return;
        }
        GridLevel level = enemy.ParentLevel;
        GridPos pos = new GridPos(enemy.GridPosX, enemy.GridPosY);
        EventManager.AddEvent(new EnemyPetrifyEvent(enemy));
        // Low 10 bits are the sprite index, the rest the sheet, as in RaceGorgonHandler.
        int spriteIndex = enemy.SpriteNum & 1023;
        int spriteSheet = enemy.SpriteNum & -1024;
        if (spriteSheet == 5120)
        {
            level.terrain[pos.x, pos.y].PetrifiedSpriteNumber = 33792 | spriteIndex;
        }
        else if (spriteSheet == 8192)
        {
            level.terrain[pos.x, pos.y].PetrifiedSpriteNumber = 34816 | spriteIndex;
        }
        else
        {
            level.terrain[pos.x, pos.y].PetrifiedSpriteNumber = 34816 | (Random.Range(0, 3) + 9);
        }
        EventManager.AddEvent(new EnemyQuietRemoveEvent(enemy));
        EventManager.AddEvent(new WallAddEvent(level, pos));
        if (_event.player.Effects.CheckEffect(typeof(PetrifyExperienceEffect)))
        {
            int amount = ((PetrifyExperienceEffect)_event.player.Effects.GetEffectInstance(typeof(PetrifyExperienceEffect))).amount;
            EventManager.AddEvent(new ExperienceEvent(_event.player, null, amount));
        }
    }

    /// <summary>
    /// One poison stack for each player level, then the usual poisoning.
    /// </summary>
    public virtual void ProcessGameEvent(PoisonGlyphCastEvent _event)
    {
        EnemyBase enemy = _event.target;
        if (enemy == null || !enemy.IsAlive || enemy.Effects.CheckEffect(typeof(UndeadEffect)))
        {
            return;
        }
        enemy.Effects.AddEffectInstance(typeof(PoisonStackEnemyEffect), new PoisonStackEnemyEffect(enemy.Effects, _event.player.Level, enemy));
        EventManager.AddEvent(new EnemyPoisonEvent(_event.player, enemy));
    }

    /// <summary>
    /// The enemy is set down on the player's tile and the player teleports to the enemy's.
    /// </summary>
    public virtual void ProcessGameEvent(SwapGlyphCastEvent _event)
    {
        EnemyBase enemy = _event.target;
        PlayerObject player = _event.player;
        if (enemy == null || !enemy.IsAlive)
        {
            return;
        }
        GridLevel level = enemy.ParentLevel;
        GridPos enemyPos = new GridPos(enemy.GridPosX, enemy.GridPosY);
        GridPos playerPos = player.GridPos;
        level.RemoveEnemy(enemyPos.x, enemyPos.y);
        enemy.PlaceInGrid(level, playerPos.x, playerPos.y);
        EventManager.AddEvent(new AnimTeleportEvent(playerPos, enemyPos, 0.1f));
        EventManager.AddEvent(new MoveEvent(enemyPos.x, enemyPos.y, true));
    }

    /// <summary>
    /// The wall and every wall around it go, except the level's outer ring.
    /// </summary>
    public virtual void ProcessGameEvent(WallBlastGlyphCastEvent _event)
    {
        GridLevel grid = GameManager.gridManager.CurrentGrid;
        for (int x = _event.pos.x - 1; x <= _event.pos.x + 1; x++)
        {
            for (int y = _event.pos.y - 1; y <= _event.pos.y + 1; y++)
            {
                if (x > 0 && y > 0 && x < grid.xBlocks - 1 && y < grid.yBlocks - 1 && grid.IsWall(x, y))
                {
                    EventManager.AddEvent(new AnimWallDestructionEvent(new GridPos(x, y), 0.001f));
                    EventManager.AddEvent(new WallRemoveEvent(grid, new GridPos(x, y), true));
                }
            }
        }
        EventManager.AddEvent(new AudioWallBreakEvent(0.01f, true));
    }
}
