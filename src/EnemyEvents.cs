using System;

/// <summary>
/// Enemies: spawning, deaths and what happens to them between turns.
/// </summary>
public class EnemySpawnEvent : GameEvent {
    
    public Type enemyType;
    public int level;
    public GridLevel parentLevel;
    /// <summary>
    /// The tile; -1 asks the spawn handler for a random one, and it writes back where the enemy went.
    /// </summary>
    public int gridX;
    public int gridY;
    /// <summary>
    /// An item the enemy carries and drops on death, or null.
    /// </summary>
    public InventoryItem item;
    
    public EnemySpawnEvent(Type _enemyType, int _level, GridLevel _parentLevel, GridPos _gridPos) : this(_enemyType, _level, _parentLevel, _gridPos, null) {
    }
    public EnemySpawnEvent(Type _enemyType, int _level, GridLevel _parentLevel, GridPos _gridPos, InventoryItem _item) {
        enemyType = _enemyType;
        level = _level;
        parentLevel = _parentLevel;
        gridX = _gridPos.x;
        gridY = _gridPos.y;
        item = _item;
    }
    
    public override string ToString (){
        return base.ToString() + " spawning " + enemyType + " level " + level;
    }
}
public class EnemyDeathEvent : GameEvent {
    
    public PlayerObject player;
    public EnemyBase enemy;
    
    public EnemyDeathEvent(PlayerObject _player, EnemyBase _enemy) {
        player = _player;
        enemy = _enemy;
    }
}
public class EnemyReviveEvent : GameEvent {
    
    public EnemyBase enemy;
    
    public EnemyReviveEvent(EnemyBase _enemy) {
        enemy = _enemy;
    }
}
/// <summary>
/// Takes an enemy away without a death (no experience, no drops).
/// </summary>
public class EnemyQuietRemoveEvent : GameEvent {
    
    public EnemyBase enemy;
    
    public EnemyQuietRemoveEvent(EnemyBase _enemy) {
        enemy = _enemy;
    }
}
public class EnemyPetrifyEvent : GameEvent {
    
    public EnemyBase enemy;
    
    public EnemyPetrifyEvent(EnemyBase _enemy) {
        enemy = _enemy;
    }
}
/// <summary>
/// Moves the enemy to pos; an unset pos (-1, -1) lets the handler pick a tile. nearPlayer keeps
/// the new tile in the player's sight.
/// </summary>
public class EnemyBlinkEvent : GameEvent {
    
    public EnemyBase enemy;
    public GridPos pos;
    public bool nearPlayer;
    
    public EnemyBlinkEvent(EnemyBase _enemy, GridPos _pos) : this(_enemy, _pos, false) {
    }
    public EnemyBlinkEvent(EnemyBase _enemy, GridPos _pos, bool _nearPlayer) {
        enemy = _enemy;
        pos = _pos;
        nearPlayer = _nearPlayer;
    }
}
/// <summary>
/// The enemy runs to runX, runY.
/// </summary>
public class EnemyRetreatEvent : GameEvent {
    
    public EnemyBase enemy;
    public int runX;
    public int runY;
    
    public EnemyRetreatEvent(EnemyBase _enemy, int _runX, int _runY) {
        enemy = _enemy;
        runX = _runX;
        runY = _runY;
    }
}
public class EnemyBerserkTriggerEvent : GameEvent {
    
    public EnemyBase enemy;
    
    public EnemyBerserkTriggerEvent(EnemyBase _enemy) {
        enemy = _enemy;
    }
}
public class EnemyRemoveSlowEvent : GameEvent {
    
    public EnemyBase enemy;
    
    public EnemyRemoveSlowEvent(EnemyBase _enemy) {
        enemy = _enemy;
    }
}
public class EnemyPoisonEvent : GameEvent {
    
    public PlayerObject player;
    public EnemyBase enemy;
    
    public EnemyPoisonEvent(PlayerObject _player, EnemyBase _enemy) {
        player = _player;
        enemy = _enemy;
    }
}
/// <summary>
/// Sent when an enemy's poison wears off.
/// </summary>
public class EnemyPoisonCureEvent : GameEvent {
    
    public EnemyPoisonCureEvent() {
    }
}
/// <summary>
/// Works out again which indicator (threat marker) the enemy shows.
/// </summary>
public class EnemyEvaluateIndicatorEvent : GameEvent {
    
    public EnemyBase enemy;
    
    public EnemyEvaluateIndicatorEvent(EnemyBase _enemy) {
        enemy = _enemy;
        storeEvent = false;
    }
}
public class EnemyRemoveIndicatorEvent : GameEvent {
    
    public GridPos pos;
    
    public EnemyRemoveIndicatorEvent(GridPos _pos) {
        pos = _pos;
        storeEvent = false;
    }
}
/// <summary>
/// An enemy (the demon library's watcher) noticed the player.
/// </summary>
public class AvatarWatcherEvent : GameEvent {
    
    public EnemyBase actor;
    
    public AvatarWatcherEvent(EnemyBase _actor) {
        actor = _actor;
    }
}
