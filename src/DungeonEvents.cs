/// <summary>
/// Moving about the dungeon: clicks on the grid, moves, reveals, stairs and the ways out, and the
/// level-building steps.
/// </summary>
public class MoveEvent : GameEvent {
    
    public int xGridPos;
    public int yGridPos;
    /// <summary>
    /// Where the player stood when the move was asked for.
    /// </summary>
    public int sourceXGridPos;
    public int sourceYGridPos;
    /// <summary>
    /// True for stairs and other jumps: the player is placed without walking.
    /// </summary>
    public bool teleport;
    
    public MoveEvent(int _xGridPos, int _yGridPos) : this(_xGridPos, _yGridPos, false) {
    }
    public MoveEvent(int _xGridPos, int _yGridPos, bool _teleport) {
        xGridPos = _xGridPos;
        yGridPos = _yGridPos;
        teleport = _teleport;
        sourceXGridPos = GameManager.player != null ? GameManager.player.GridPosX : _xGridPos;
        sourceYGridPos = GameManager.player != null ? GameManager.player.GridPosY : _yGridPos;
    }
    
    public override string ToString (){
        return base.ToString() + " move to " + xGridPos + ", " + yGridPos;
    }
}
/// <summary>
/// Walks up next to the given tile (to reach an enemy standing on it).
/// </summary>
public class MoveNearEvent : GameEvent {
    
    public int xGridPos;
    public int yGridPos;
    
    public MoveNearEvent(int _xGridPos, int _yGridPos) {
        xGridPos = _xGridPos;
        yGridPos = _yGridPos;
    }
}
/// <summary>
/// A click on a grid tile; spoofed marks one raised by the game rather than the mouse.
/// </summary>
public class GridClickEvent : GameEvent {
    
    public GridPos mousePos;
    public bool spoofed;
    
    public GridClickEvent(GridPos _mousePos, bool _spoofed) {
        mousePos = _mousePos;
        spoofed = _spoofed;
    }
}
public class GridDoubleClickEvent : GameEvent {
    
    public GridPos mousePos;
    
    public GridDoubleClickEvent(GridPos _mousePos) {
        mousePos = _mousePos;
    }
}
public class GridRightClickEvent : GameEvent {
    
    public GridPos mousePos;
    
    public GridRightClickEvent(GridPos _mousePos) {
        mousePos = _mousePos;
    }
}
/// <summary>
/// A click outside the grid.
/// </summary>
public class OffGridClickEvent : GameEvent {
    
    public OffGridClickEvent() {
    }
}
/// <summary>
/// The mouse is over this tile; frequent, so not stored.
/// </summary>
public class MouseOverGridEvent : GameEvent {
    
    public GridPos gridPos;
    public bool spoofed;
    
    public MouseOverGridEvent(GridPos _gridPos) : this(_gridPos, false) {
    }
    public MouseOverGridEvent(GridPos _gridPos, bool _spoofed) {
        gridPos = _gridPos;
        spoofed = _spoofed;
        storeEvent = false;
    }
}
public class SelectEnemyAtPosEvent : GameEvent {
    
    public GridPos pos;
    
    public SelectEnemyAtPosEvent(GridPos _pos) {
        pos = _pos;
    }
}
/// <summary>
/// Shows the outline of the tile next to a revealed empty one.
/// </summary>
public class PartiallyRevealEvent : GameEvent {
    
    public GridLevel grid;
    public int xGridPos;
    public int yGridPos;
    
    public PartiallyRevealEvent(GridLevel _grid, int _xGridPos, int _yGridPos) {
        grid = _grid;
        xGridPos = _xGridPos;
        yGridPos = _yGridPos;
    }
}
/// <summary>
/// Takes the stairs from the stairs panel.
/// </summary>
public class DungeonStairsEvent : GameEvent {
    
    public DungeonStairsInteraction stairs;
    
    public DungeonStairsEvent(DungeonStairsInteraction _stairs) {
        stairs = _stairs;
    }
}
public class HideFootprintsEvent : GameEvent {
    
    public HideFootprintsEvent() {
    }
}
/// <summary>
/// Leaves the dungeon from the exit panel; a handler sets cancelled to stop the exit.
/// </summary>
public class DungeonExitEvent : GameEvent {
    
    public bool cancelled;
    
    public DungeonExitEvent() {
        cancelled = false;
    }
}
/// <summary>
/// Leaves the dungeon from the death panel.
/// </summary>
public class DungeonDeathExitEvent : GameEvent {
    
    public DungeonDeathExitEvent() {
    }
}
/// <summary>
/// Takes the exit out of the level it stands in.
/// </summary>
public class DungeonExitRemoveEvent : GameEvent {
    
    public DungeonExitRemoveEvent() {
    }
}
public class DungeonVictoryEvent : GameEvent {
    
    public DungeonVictoryEvent() {
    }
}
/// <summary>
/// Offered on leaving a run: keep the locker items by paying for insurance.
/// </summary>
public class ConfirmInsuranceEvent : GameEvent {
    
    public ConfirmInsuranceEvent() {
    }
}
/// <summary>
/// Sent while a level is built, before the pickups are placed: handlers add their own items.
/// </summary>
public class ItemGenerationEvent : GameEvent {
    
    public DungeonBuilderBase parentBuilder;
    
    public ItemGenerationEvent(DungeonBuilderBase _parentBuilder) {
        parentBuilder = _parentBuilder;
    }
}
/// <summary>
/// Sent while a level is built, after the altars are placed.
/// </summary>
public class ItemPlacementEvent : GameEvent {
    
    public DungeonBuilderBase parentBuilder;
    
    public ItemPlacementEvent(DungeonBuilderBase _parentBuilder) {
        parentBuilder = _parentBuilder;
    }
}
/// <summary>
/// Clears the Occupied flags that only kept the placed pickups apart.
/// </summary>
public class OccupyFlagRemovalEvent : GameEvent {
    
    public GridLevel grid;
    
    public OccupyFlagRemovalEvent(GridLevel _grid) {
        grid = _grid;
    }
}
public class GenerateAurasEvent : GameEvent {
    
    public GridLevel grid;
    
    public GenerateAurasEvent(GridLevel _grid) {
        grid = _grid;
    }
}
/// <summary>
/// Lets the enemy on this tile speak if it has something to say.
/// </summary>
public class EnemyCheckTalkEvent : GameEvent {
    
    public GridLevel grid;
    public int xGridPos;
    public int yGridPos;
    
    public EnemyCheckTalkEvent(GridLevel _grid, int _xGridPos, int _yGridPos) {
        grid = _grid;
        xGridPos = _xGridPos;
        yGridPos = _yGridPos;
    }
}
/// <summary>
/// Quest trigger events of set pieces; like the quest events in QuestEvents.cs they carry the
/// trigger.
/// </summary>
public class BloodFountainEvent : GameEvent {
    
    public QuestTrigger item;
    
    public BloodFountainEvent(QuestTrigger _item) {
        item = _item;
        storeEvent = false;
    }
}
public class MonsterShopSubDungeonEvent : GameEvent {
    
    public QuestTrigger item;
    
    public MonsterShopSubDungeonEvent(QuestTrigger _item) {
        item = _item;
        storeEvent = false;
    }
}
/// <summary>
/// The thought bubble over the selected enemy: what the coming fight would do.
/// </summary>
public class ThoughtBubbleCorrosionEvent : GameEvent {
    
    public PlayerObject player;
    public EnemyBase enemy;
    
    public ThoughtBubbleCorrosionEvent(PlayerObject _player, EnemyBase _enemy) {
        player = _player;
        enemy = _enemy;
        storeEvent = false;
    }
}
public class ThoughtBubbleDeathEvent : GameEvent {
    
    public PlayerObject player;
    public EnemyBase enemy;
    
    public ThoughtBubbleDeathEvent(PlayerObject _player, EnemyBase _enemy) {
        player = _player;
        enemy = _enemy;
        storeEvent = false;
    }
}
public class ThoughtBubbleDodgeEvent : GameEvent {
    
    public PlayerObject player;
    public EnemyBase enemy;
    
    public ThoughtBubbleDodgeEvent(PlayerObject _player, EnemyBase _enemy) {
        player = _player;
        enemy = _enemy;
        storeEvent = false;
    }
}
public class ThoughtBubbleLowerResistEvent : GameEvent {
    
    public PlayerObject player;
    public EnemyBase enemy;
    
    public ThoughtBubbleLowerResistEvent(PlayerObject _player, EnemyBase _enemy) {
        player = _player;
        enemy = _enemy;
        storeEvent = false;
    }
}
public class ThoughtBubbleManaBurnEvent : GameEvent {
    
    public PlayerObject player;
    public EnemyBase enemy;
    
    public ThoughtBubbleManaBurnEvent(PlayerObject _player, EnemyBase _enemy) {
        player = _player;
        enemy = _enemy;
        storeEvent = false;
    }
}
public class ThoughtBubblePetrifyEvent : GameEvent {
    
    public PlayerObject player;
    public EnemyBase enemy;
    
    public ThoughtBubblePetrifyEvent(PlayerObject _player, EnemyBase _enemy) {
        player = _player;
        enemy = _enemy;
        storeEvent = false;
    }
}
public class ThoughtBubblePoisonEvent : GameEvent {
    
    public PlayerObject player;
    public EnemyBase enemy;
    
    public ThoughtBubblePoisonEvent(PlayerObject _player, EnemyBase _enemy) {
        player = _player;
        enemy = _enemy;
        storeEvent = false;
    }
}
public class ThoughtBubbleSafeEvent : GameEvent {
    
    public PlayerObject player;
    public EnemyBase enemy;
    
    public ThoughtBubbleSafeEvent(PlayerObject _player, EnemyBase _enemy) {
        player = _player;
        enemy = _enemy;
        storeEvent = false;
    }
}
public class ThoughtBubbleVictoryEvent : GameEvent {
    
    public PlayerObject player;
    public EnemyBase enemy;
    
    public ThoughtBubbleVictoryEvent(PlayerObject _player, EnemyBase _enemy) {
        player = _player;
        enemy = _enemy;
        storeEvent = false;
    }
}
public class ThoughtBubbleWeakenEvent : GameEvent {
    
    public PlayerObject player;
    public EnemyBase enemy;
    
    public ThoughtBubbleWeakenEvent(PlayerObject _player, EnemyBase _enemy) {
        player = _player;
        enemy = _enemy;
        storeEvent = false;
    }
}
public class ThoughtBubbleRemoveEvent : GameEvent {
    
    public ThoughtBubbleRemoveEvent() {
        storeEvent = false;
    }
}
