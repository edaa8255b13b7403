/*
 * Counts player reveals on the main dungeon in the handler's own counter and, each time it reaches
 * RevealsPerSpawn, scans the grid once for spawnable enemy kinds and free hidden cells, then
 * queues one EnemySpawnEvent.
 */
using System.Collections.Generic;

/// <summary>
/// The spawn cave breeds: for every twenty tiles the player reveals, a new creature of a kind
/// already on the level hatches on a hidden clear tile, at the player's level.
/// </summary>
public class SpawnCaveHandler : GameEventHandler
{
    public const int RevealsPerSpawn = 20;

    protected int reveals;

    public SpawnCaveHandler() : base(10)
    {
        reveals = 0;
        typeList.Add(typeof(RevealEvent));
    }

    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        // Reveals elsewhere or not by the player leave the counter unchanged.
        if (!_event.regenPlayer || _event.grid == null || !_event.grid.IsMainDungeon)
            return;
        reveals++;
        if (reveals < RevealsPerSpawn)
            return;
        // The counter resets before the checks below, so twenty reveals are used up even when
        // nothing spawns.
        reveals = 0;

        GridLevel grid = _event.grid;
        List<System.Type> kinds = new List<System.Type>();
        List<GridPos> hidden = new List<GridPos>();
        for (int x = 0; x < grid.xBlocks; x++)
        {
            for (int y = 0; y < grid.yBlocks; y++)
            {
                EnemyBase enemy = grid.GetEnemy(x, y);
                // The else means an occupied cell is never a spawn cell; each eligible type is
                // listed once.
                if (enemy != null && !(enemy is EnemyBoss) && !(enemy is PlantBase) && !kinds.Contains(enemy.GetType()))
                    kinds.Add(enemy.GetType());
                else if (enemy == null && grid.IsHidden(x, y) && grid.IsPassable(x, y) && !grid.HasPickups(x, y))
                    hidden.Add(new GridPos(x, y));
            }
        }
        if (kinds.Count == 0 || hidden.Count == 0)
            return;
        System.Type kind = kinds[Recipe.Range(0, kinds.Count, RandomType.EnemyChoice)];
        GridPos pos = hidden[Recipe.Range(0, hidden.Count, RandomType.EnemyPlacement)];
        // Capped at 9: a level 12 player gets a level 9 creature.
        int level = System.Math.Min(GameManager.player.Level, 9);
        // At the end of the queue, so events already waiting run first.
        EventManager.AddEventAtEndOfQueue(new EnemySpawnEvent(kind, level, grid, pos));
    }
}
