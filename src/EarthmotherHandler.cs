/*
 * Earthmother's god handler: it turns revealed tiles, item conversions, wall removals and plant
 * deaths into piety through Like and Dislike, and carries out her five boons once TakeBoon accepts
 * them. The only state it keeps between events is revealCount. The boons that raise plants all go
 * through SpawnPlants, which queues plant spawns on the current grid. SpawnPlants returns how many
 * it queued, so a caller can place any shortfall elsewhere.
 */
using System.Collections.Generic;

/// <summary>
/// Earthmother, goddess of growing things. Likes the land explored (a point for every ten tiles
/// revealed) and items given back to the earth (conversions); dislikes walls knocked down and
/// plants cut down. Worship gives a petrify glyph; the boons raise plants around the player.
/// </summary>
public class EarthmotherHandler : BaseGodHandler
{
    /// <summary>
    /// Counts regenPlayer reveals since the last point was given. It resets to 0 at ten, so the
    /// 10th, 20th and 30th such reveals each give one point.
    /// </summary>
    protected int revealCount;

    public EarthmotherHandler(GodBase _god) : base(_god)
    {
        revealCount = 0;
        typeList.Add(typeof(RevealEvent));
        typeList.Add(typeof(PlayerConvertItemEvent));
        typeList.Add(typeof(WallRemoveEvent));
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(BoonPlantationEvent));
        typeList.Add(typeof(BoonClearanceEvent));
        typeList.Add(typeof(BoonGreenbloodEvent));
        typeList.Add(typeof(BoonEntangleEvent));
        typeList.Add(typeof(BoonVineFormEvent));
    }

    protected override void OnWorship(PlayerObject _player)
    {
        GiveItem(new PetrifyGlyph());
    }

    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        // Reveals without regenPlayer set are ignored and do not advance the count.
        if (!_event.regenPlayer)
            return;
        revealCount++;
        if (revealCount >= 10)
        {
            revealCount = 0;
            Like(1, "GodHappy_Earthmother_01");
        }
    }

    public virtual void ProcessGameEvent(PlayerConvertItemEvent _event)
    {
        Like(2, "GodHappy_Earthmother_02");
    }

    public virtual void ProcessGameEvent(WallRemoveEvent _event)
    {
        Dislike(1, "GodAngry_Earthmother_01");
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // Any PlantBase death costs five piety; the event is not checked for who did the killing.
        if (_event.enemy is PlantBase)
            Dislike(5, "GodAngry_Earthmother_03");
    }

    /// <summary>
    /// The plants on the level bear fruit: a point of maximum health for each.
    /// </summary>
    public virtual void ProcessGameEvent(BoonPlantationEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        int plants = 0;
        foreach (EnemyBase enemy in EnemiesOnLevel())
        {
            if (enemy is PlantBase)
                plants++;
        }
        // When the level has no plants, one is planted by the player and counted as one whether or
        // not a free tile was found. The boon therefore always gives at least one maximum health;
        // with three plants on the level it gives three.
        if (plants == 0)
        {
            SpawnPlants(1, GameManager.player.GridPos);
            plants = 1;
        }
        GameManager.player.HealthMax += plants;
    }

    /// <summary>
    /// Clears the level's plants away, a point of mana for each.
    /// </summary>
    public virtual void ProcessGameEvent(BoonClearanceEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        int plants = 0;
        foreach (EnemyBase enemy in EnemiesOnLevel())
        {
            if (enemy is PlantBase)
            {
                plants++;
                // Each plant is queued for quiet removal, and its mana is counted here.
                EventManager.AddEvent(new EnemyQuietRemoveEvent(enemy));
            }
        }
        if (plants > 0)
            GameManager.player.AddMana(plants);
    }

    public virtual void ProcessGameEvent(BoonGreenbloodEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        PlayerObject player = GameManager.player;
        SpawnPlants(3, player.GridPos);
        // Removes every stack of CorrodedEffect, since CheckEffect stays true while any stack
        // remains.
        while (player.Effects.CheckEffect(typeof(CorrodedEffect)))
        {
            player.Effects.RemoveEffect(typeof(CorrodedEffect));
        }
        EventManager.AddEvent(new PlayerCurseCureEvent(player));
    }

    /// <summary>
    /// Plants spring up beside the enemies in sight and slow them.
    /// </summary>
    public virtual void ProcessGameEvent(BoonEntangleEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        GridLevel level = GameManager.gridManager.CurrentGrid;
        int planted = 0;
        foreach (EnemyBase enemy in EnemiesOnLevel())
        {
            // Caps the boon at five plants in all. With two revealed enemies that each get a
            // plant, planted is 2 and the last three grow around the player. SpawnPlants can
            // return 0, so planted may be lower than the number of enemies visited.
            if (planted >= 5)
                break;
            if (enemy is PlantBase || !level.IsRevealed(enemy.GridPosX, enemy.GridPosY))
                continue;
            if (!enemy.Effects.CheckEffect(typeof(SlowedEffect)))
                enemy.Effects.AddEffect(typeof(SlowedEffect));
            planted += SpawnPlants(1, new GridPos(enemy.GridPosX, enemy.GridPosY));
        }
        if (planted < 5)
            SpawnPlants(5 - planted, GameManager.player.GridPos);
    }

    public virtual void ProcessGameEvent(BoonVineFormEvent _event)
    {
        if (!TakeBoon(_event))
            return;
        PlayerObject player = GameManager.player;
        SpawnPlants(2, player.GridPos);
        player.Effects.AddEffect(typeof(DamageReductionEffect));
        player.HealthMax += 4;
    }

    /// <summary>
    /// Plants on free revealed tiles near the position; returns how many grew.
    /// </summary>
    protected int SpawnPlants(int _count, GridPos _near)
    {
        GridLevel level = GameManager.gridManager.CurrentGrid;
        List<GridPos> taken = new List<GridPos>();
        int spawned = 0;
        // Searches square rings of radius 1 to 3 outward until _count is reached. Each pass
        // rescans the whole square, so inner tiles come up again, and the taken list keeps a tile
        // from getting a second plant.
        for (int radius = 1; radius <= 3 && spawned < _count; radius++)
        {
            for (int x = _near.x - radius; x <= _near.x + radius && spawned < _count; x++)
            {
                for (int y = _near.y - radius; y <= _near.y + radius && spawned < _count; y++)
                {
                    GridPos pos = new GridPos(x, y);
                    if (!level.InBounds(x, y) || taken.Contains(pos))
                        continue;
                    if (!level.IsRevealed(x, y) || !level.AllowsItems(x, y) || level.IsPlayer(x, y))
                        continue;
                    taken.Add(pos);
                    // Marks the tile occupied straight away, before the queued spawn runs.
                    level.SetOccupied(pos);
                    EventManager.AddEvent(new EnemySpawnEvent(typeof(Plant), 11, level, pos));
                    spawned++;
                }
            }
        }
        return spawned;
    }
}
