using System;

/// <summary>
/// Base of the events that put a pickup into a level. DungeonBuilderBase.AddItemEvent builds them
/// by reflection as (GridLevel, GridPos, args...), with a null level that FinalisePickups fills in;
/// a gridX of -1 asks the handler for a random clear tile.
/// </summary>
public class SpawnPickupEventBase : GameEvent {
    
    public GridLevel parentLevel;
    public int gridX;
    public int gridY;
    
    public SpawnPickupEventBase(GridLevel _parentLevel, GridPos _gridPos) {
        parentLevel = _parentLevel;
        gridX = _gridPos.x;
        gridY = _gridPos.y;
    }
}
public class AttackSpawnEvent : SpawnPickupEventBase {
    
    public AttackSpawnEvent(GridLevel _parentLevel, GridPos _gridPos) : base(_parentLevel, _gridPos) {
    }
}
public class HealthSpawnEvent : SpawnPickupEventBase {
    
    public HealthSpawnEvent(GridLevel _parentLevel, GridPos _gridPos) : base(_parentLevel, _gridPos) {
    }
}
public class ManaSpawnEvent : SpawnPickupEventBase {
    
    public ManaSpawnEvent(GridLevel _parentLevel, GridPos _gridPos) : base(_parentLevel, _gridPos) {
    }
}
public class GoldSpawnEvent : SpawnPickupEventBase {
    
    /// <summary>
    /// Handlers may change it before the gold pile is made (BlackMarketHandler adds one).
    /// </summary>
    public int amount;
    
    public GoldSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, int _amount) : base(_parentLevel, _gridPos) {
        amount = _amount;
    }
}
public class BloodSpawnEvent : SpawnPickupEventBase {
    
    public BloodSpawnEvent(GridLevel _parentLevel, GridPos _gridPos) : base(_parentLevel, _gridPos) {
    }
}
public class AcidBloodSpawnEvent : SpawnPickupEventBase {
    
    public AcidBloodSpawnEvent(GridLevel _parentLevel, GridPos _gridPos) : base(_parentLevel, _gridPos) {
    }
}
/// <summary>
/// A glowing pickup, drawn above the fog (aboveFog) or under it.
/// </summary>
public class GlowSpawnEvent : SpawnPickupEventBase {
    
    public bool aboveFog;
    
    public GlowSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, bool _aboveFog) : base(_parentLevel, _gridPos) {
        aboveFog = _aboveFog;
    }
}
/// <summary>
/// An item lying on the floor; given as an item or as a type to build one of.
/// </summary>
public class ItemSpawnEvent : SpawnPickupEventBase {
    
    public InventoryItem item;
    
    public ItemSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, InventoryItem _item) : base(_parentLevel, _gridPos) {
        item = _item;
    }
    public ItemSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, Type _itemType) : base(_parentLevel, _gridPos) {
        item = (InventoryItem)InstanceBuilder.Build(_itemType);
    }
}
/// <summary>
/// A shop selling one item; given as the item's type (drawn from the shop chooser).
/// </summary>
public class ShopSpawnEvent : SpawnPickupEventBase {
    
    public InventoryItem item;
    
    public ShopSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, Type _itemType) : base(_parentLevel, _gridPos) {
        item = (InventoryItem)InstanceBuilder.Build(_itemType);
    }
    public ShopSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, InventoryItem _item) : base(_parentLevel, _gridPos) {
        item = _item;
    }
}
public class PotionShopSpawnEvent : SpawnPickupEventBase {
    
    public PotionShopSpawnEvent(GridLevel _parentLevel, GridPos _gridPos) : base(_parentLevel, _gridPos) {
    }
}
/// <summary>
/// An altar of the god; given as the god or as the god's type (drawn from the altar chooser).
/// </summary>
public class AltarSpawnEvent : SpawnPickupEventBase {
    
    public GodBase god;
    
    public AltarSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, GodBase _god) : base(_parentLevel, _gridPos) {
        god = _god;
    }
    public AltarSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, Type _godType) : base(_parentLevel, _gridPos) {
        god = (GodBase)InstanceBuilder.Build(_godType);
    }
}
public class SignpostSpawnEvent : SpawnPickupEventBase {
    
    public string text;
    
    public SignpostSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, string _text) : base(_parentLevel, _gridPos) {
        text = _text;
    }
}
/// <summary>
/// A quest trigger that raises an event of questEventType (built with the trigger) when stepped
/// on; drawn from a texture (spriteName) or from a sprite number.
/// </summary>
public class QuestTriggerSpawnEvent : SpawnPickupEventBase {
    
    public Type questEventType;
    public string spriteName;
    public int spriteNumber;
    
    public QuestTriggerSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, Type _questEventType, string _spriteName) : base(_parentLevel, _gridPos) {
        questEventType = _questEventType;
        spriteName = _spriteName;
        spriteNumber = -1;
    }
    public QuestTriggerSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, Type _questEventType, int _spriteNumber) : base(_parentLevel, _gridPos) {
        questEventType = _questEventType;
        spriteName = string.Empty;
        spriteNumber = _spriteNumber;
    }
}
/// <summary>
/// A quest point the player interacts with: blurb is its description, read the text of its
/// button; interacting raises an event of questEventType built with the interaction.
/// </summary>
public class QuestInteractionSpawnEvent : SpawnPickupEventBase {
    
    public Type questEventType;
    public int spriteNumber;
    public string blurb;
    public string read;
    
    public QuestInteractionSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, Type _questEventType, int _spriteNumber, string _blurb, string _read) : base(_parentLevel, _gridPos) {
        questEventType = _questEventType;
        spriteNumber = _spriteNumber;
        blurb = _blurb;
        read = _read;
    }
}
public class DungeonExitSpawnEvent : SpawnPickupEventBase {
    
    public DungeonExitSpawnEvent(GridLevel _parentLevel, GridPos _gridPos) : base(_parentLevel, _gridPos) {
    }
}
public class DungeonBossExitSpawnEvent : SpawnPickupEventBase {
    
    public DungeonBossExitSpawnEvent(GridLevel _parentLevel, GridPos _gridPos) : base(_parentLevel, _gridPos) {
    }
}
/// <summary>
/// Stairs in parentLevel at gridX, gridY leading to destinationPosition in destinationGrid.
/// </summary>
public class DungeonStairsSpawnEvent : SpawnPickupEventBase {
    
    public GridLevel destinationGrid;
    public GridPos destinationPosition;
    public bool isSecret;
    
    public DungeonStairsSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, GridLevel _destinationGrid, GridPos _destinationPosition) : base(_parentLevel, _gridPos) {
        destinationGrid = _destinationGrid;
        destinationPosition = _destinationPosition;
        isSecret = false;
    }
    public DungeonStairsSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, GridLevel _destinationGrid, GridPos _destinationPosition, bool _isSecret) : base(_parentLevel, _gridPos) {
        destinationGrid = _destinationGrid;
        destinationPosition = _destinationPosition;
        isSecret = _isSecret;
    }
}
/// <summary>
/// The player stepped on a pickup; each pickup's handler gets its own event with the pickup.
/// </summary>
public class AttackPickupEvent : GameEvent {
    
    public PickupBase item;
    
    public AttackPickupEvent(PickupBase _item) {
        item = _item;
    }
}
public class HealthPickupEvent : GameEvent {
    
    public PickupBase item;
    
    public HealthPickupEvent(PickupBase _item) {
        item = _item;
    }
}
public class ManaPickupEvent : GameEvent {
    
    public PickupBase item;
    
    public ManaPickupEvent(PickupBase _item) {
        item = _item;
    }
}
public class GoldPickupEvent : GameEvent {
    
    public PickupBase item;
    
    public GoldPickupEvent(PickupBase _item) {
        item = _item;
    }
}
public class BloodPickupEvent : GameEvent {
    
    public PickupBase item;
    
    public BloodPickupEvent(PickupBase _item) {
        item = _item;
    }
}
public class AcidBloodPickupEvent : GameEvent {
    
    public PickupBase item;
    
    public AcidBloodPickupEvent(PickupBase _item) {
        item = _item;
    }
}
public class GlowPickupEvent : GameEvent {
    
    public PickupBase item;
    
    public GlowPickupEvent(PickupBase _item) {
        item = _item;
    }
}
/// <summary>
/// Takes the item lying in pickup into the inventory.
/// </summary>
public class ItemPickupEvent : GameEvent {
    
    public InventoryItem item;
    public PickupBase pickup;
    
    public ItemPickupEvent(InventoryItem _item, PickupBase _pickup) {
        item = _item;
        pickup = _pickup;
    }
}
/// <summary>
/// Sells the monster head lying in the interaction instead of taking it.
/// </summary>
public class TrophySellEvent : GameEvent {
    
    public MonsterHeadInteraction interaction;
    
    public TrophySellEvent(MonsterHeadInteraction _interaction) {
        interaction = _interaction;
    }
}
/// <summary>
/// The player is on (or a new pickup appeared at) this tile: its pickups are collected or shown.
/// </summary>
public class PickupEvent : GameEvent {
    
    public int xGridPos;
    public int yGridPos;
    
    public PickupEvent(int _xGridPos, int _yGridPos) {
        xGridPos = _xGridPos;
        yGridPos = _yGridPos;
    }
}
public class PickupRefreshEvent : GameEvent {
    
    public PickupRefreshEvent() {
        storeEvent = false;
    }
}
public class ShopPickupEvent : GameEvent {
    
    public ShopInteraction shop;
    
    public ShopPickupEvent(ShopInteraction _shop) {
        shop = _shop;
    }
}
public class PotionShopPickupEvent : GameEvent {
    
    public PotionShopInteraction shop;
    
    public PotionShopPickupEvent(PotionShopInteraction _shop) {
        shop = _shop;
    }
}
