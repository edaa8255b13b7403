/*
 * Places dungeon exits when a level asks for one. A normal exit spawn builds an exit interaction
 * tied to its level, puts it on the given cell, and keeps both the exit and the level in fields. A
 * boss exit spawn places a boss exit interaction the same way but keeps no reference to it.
 */
using UnityEngine;

    public class DungeonExitHandler : GameEventHandler
    {
        private DungeonExitInteraction normalExit;
        private GridLevel exitLevel;

        public DungeonExitHandler()
        {
            typeList.Add(typeof(DungeonExitSpawnEvent));
            typeList.Add(typeof(DungeonBossExitSpawnEvent));
        }

        public virtual void ProcessGameEvent(DungeonExitSpawnEvent _event)
        {
            normalExit = new DungeonExitInteraction(_event.parentLevel);
            normalExit.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
            exitLevel = _event.parentLevel;
        }

        public virtual void ProcessGameEvent(DungeonExitRemoveEvent _event)
        {
        }

        public virtual void ProcessGameEvent(DungeonBossExitSpawnEvent _event)
        {
            DungeonBossExitInteraction _exit = new DungeonBossExitInteraction(_event.parentLevel);
            _exit.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
        }
    }
