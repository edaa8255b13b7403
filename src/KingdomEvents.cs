using System;

/// <summary>
/// Kingdom events. The ones kept in the kingdom's save history (buildings, puzzles, gods, slots,
/// lockers, vetoes, trophy values) also have a parameterless constructor and get/set properties,
/// so the save serializer can write them and build them again.
/// </summary>
public class AccoladeAvailableEvent : GameEvent {
    
    public AccoladeBase accolade;
    
    public AccoladeAvailableEvent(AccoladeBase _accolade) {
        accolade = _accolade;
    }
}
public class AddGodToKingdomEvent : GameEvent {
    
    /// <summary>
    /// The god's type, as KingdomObject.Gods holds it.
    /// </summary>
    public Type god;
    
    public AddGodToKingdomEvent() {
    }
    public AddGodToKingdomEvent(Type _god) {
        god = _god;
    }
    public TypeWrapper God {
        get { return new TypeWrapper(god); }
        set { god = value.Type; }
    }
}
/// <summary>
/// Gold added to (or, when negative, taken from) the kingdom's treasury.
/// </summary>
public class AddKingdomGoldEvent : GameEvent {
    
    public int amount;
    
    public AddKingdomGoldEvent(int _amount) {
        amount = _amount;
    }
}
public class AddPuzzleEvent : GameEvent {
    
    /// <summary>
    /// The puzzle pack (a PuzzleBase list type such as SokobanPuzzles).
    /// </summary>
    public TypeWrapper puzzleType;
    
    public AddPuzzleEvent() {
        puzzleType = new TypeWrapper();
    }
    public AddPuzzleEvent(Type _puzzleType) {
        puzzleType = new TypeWrapper(_puzzleType);
    }
    public TypeWrapper PuzzleType {
        get { return puzzleType; }
        set { puzzleType = value; }
    }
}
public class AddVetoSlotEvent : GameEvent {
    
    public AddVetoSlotEvent() {
    }
}
/// <summary>
/// Lets the given building be upgraded from now on.
/// </summary>
public class AllowBuildingUpgradeEvent : GameEvent {
    
    public TypeWrapper buildingType;
    
    public AllowBuildingUpgradeEvent() {
        buildingType = new TypeWrapper();
    }
    public AllowBuildingUpgradeEvent(Type _buildingType) {
        buildingType = new TypeWrapper(_buildingType);
    }
    public TypeWrapper BuildingType {
        get { return buildingType; }
        set { buildingType = value; }
    }
}
public class BuildingDemolishEvent : GameEvent {
    
    public TypeWrapper buildingType;
    
    public BuildingDemolishEvent() {
        buildingType = new TypeWrapper();
    }
    public BuildingDemolishEvent(Type _buildingType) {
        buildingType = new TypeWrapper(_buildingType);
    }
    public TypeWrapper BuildingType {
        get { return buildingType; }
        set { buildingType = value; }
    }
}
/// <summary>
/// Turns the glow of a kingdom building on or off; not stored.
/// </summary>
public class BuildingSetGlowEvent : GameEvent {
    
    public Type buildingType;
    public bool glowOn;
    
    public BuildingSetGlowEvent(Type _buildingType, bool _glowOn) {
        buildingType = _buildingType;
        glowOn = _glowOn;
        storeEvent = false;
    }
}
public class BuildingSpawnEvent : GameEvent {
    
    public TypeWrapper buildingType;
    
    public BuildingSpawnEvent() {
        buildingType = new TypeWrapper();
    }
    public BuildingSpawnEvent(Type _buildingType) {
        buildingType = new TypeWrapper(_buildingType);
    }
    public TypeWrapper BuildingType {
        get { return buildingType; }
        set { buildingType = value; }
    }
    
    public override string ToString (){
        return base.ToString() + " spawning building type: " + buildingType.ToString() ;
    }
}
/// <summary>
/// Sent once a building has been upgraded.
/// </summary>
public class BuildingUpgradeEvent : GameEvent {
    
    public BuildingBase building;
    
    public BuildingUpgradeEvent(BuildingBase _building) {
        building = _building;
    }
}
/// <summary>
/// Adds a dungeon building to the map; animate false places it without the build animation.
/// </summary>
public class DungeonBuildingSpawnEvent : GameEvent {
    
    public TypeWrapper dungeonType;
    public bool animate;
    
    public DungeonBuildingSpawnEvent() {
        dungeonType = new TypeWrapper();
        animate = true;
    }
    public DungeonBuildingSpawnEvent(Type _dungeonType) {
        dungeonType = new TypeWrapper(_dungeonType);
        animate = true;
    }
    public DungeonBuildingSpawnEvent(Type _dungeonType, bool _animate) {
        dungeonType = new TypeWrapper(_dungeonType);
        animate = _animate;
    }
    public TypeWrapper DungeonType {
        get { return dungeonType; }
        set { dungeonType = value; }
    }
    public bool Animate {
        get { return animate; }
        set { animate = value; }
    }
}
public class DungeonBuildingDemolishEvent : GameEvent {
    
    public TypeWrapper dungeonType;
    public bool animate;
    
    public DungeonBuildingDemolishEvent() {
        dungeonType = new TypeWrapper();
        animate = true;
    }
    public DungeonBuildingDemolishEvent(Type _dungeonType) {
        dungeonType = new TypeWrapper(_dungeonType);
        animate = true;
    }
    public DungeonBuildingDemolishEvent(Type _dungeonType, bool _animate) {
        dungeonType = new TypeWrapper(_dungeonType);
        animate = _animate;
    }
    public TypeWrapper DungeonType {
        get { return dungeonType; }
        set { dungeonType = value; }
    }
    public bool Animate {
        get { return animate; }
        set { animate = value; }
    }
}
/// <summary>
/// Buys a slot of the given type for a building.
/// </summary>
public class SlotPurchaseEvent : GameEvent {
    
    public TypeWrapper buildingType;
    public TypeWrapper slotType;
    
    public SlotPurchaseEvent() {
        buildingType = new TypeWrapper();
        slotType = new TypeWrapper();
    }
    public SlotPurchaseEvent(Type _buildingType, Type _slotType) {
        buildingType = new TypeWrapper(_buildingType);
        slotType = new TypeWrapper(_slotType);
    }
    public TypeWrapper BuildingType {
        get { return buildingType; }
        set { buildingType = value; }
    }
    public TypeWrapper SlotType {
        get { return slotType; }
        set { slotType = value; }
    }
}
public class SetKingdomGoldCapEvent : GameEvent {
    
    public int goldCap;
    
    public SetKingdomGoldCapEvent() {
    }
    public SetKingdomGoldCapEvent(int _goldCap) {
        goldCap = _goldCap;
    }
    public int GoldCap {
        get { return goldCap; }
        set { goldCap = value; }
    }
}
public class SetKingdomGoldEvent : GameEvent {
    
    public int gold;
    
    public SetKingdomGoldEvent(int _gold) {
        gold = _gold;
    }
}
/// <summary>
/// Sets every monster trophy value at once.
/// </summary>
public class SetEntireEconomyEvent : GameEvent {
    
    public int value;
    
    public SetEntireEconomyEvent() {
    }
    public SetEntireEconomyEvent(int _value) {
        value = _value;
    }
    public int Value {
        get { return value; }
        set { this.value = value; }
    }
}
/// <summary>
/// A trophy of this monster type was sold; lowers the type's value.
/// </summary>
public class MonsterTrophySalesEvent : GameEvent {
    
    public TypeWrapper monsterType;
    public int value;
    
    public MonsterTrophySalesEvent() {
        monsterType = new TypeWrapper();
    }
    public MonsterTrophySalesEvent(Type _monsterType, int _value) {
        monsterType = new TypeWrapper(_monsterType);
        value = _value;
    }
    public TypeWrapper MonsterType {
        get { return monsterType; }
        set { monsterType = value; }
    }
    public int Value {
        get { return value; }
        set { this.value = value; }
    }
}
/// <summary>
/// Puts an item type into a locker slot; a null type empties the slot. The field keeps its old
/// spelling, lockerIdex.
/// </summary>
public class LockerAddEvent : GameEvent {
    
    public TypeWrapper newItemType;
    public int lockerIdex;
    
    public LockerAddEvent() {
        newItemType = new TypeWrapper();
    }
    public LockerAddEvent(Type _newItemType, int _lockerIndex) {
        newItemType = new TypeWrapper(_newItemType);
        lockerIdex = _lockerIndex;
    }
    public TypeWrapper NewItemType {
        get { return newItemType; }
        set { newItemType = value; }
    }
    public int LockerIndex {
        get { return lockerIdex; }
        set { lockerIdex = value; }
    }
}
/// <summary>
/// The item of this type in a locker was lost in a run.
/// </summary>
public class LockerKillEvent : GameEvent {
    
    public TypeWrapper killItemType;
    
    public LockerKillEvent() {
        killItemType = new TypeWrapper();
    }
    public LockerKillEvent(Type _killItemType) {
        killItemType = new TypeWrapper(_killItemType);
    }
    public TypeWrapper KillItemType {
        get { return killItemType; }
        set { killItemType = value; }
    }
}
/// <summary>
/// Buys back a lost locker item of this type for cost gold.
/// </summary>
public class ReclaimLockerEvent : GameEvent {
    
    public TypeWrapper newItemType;
    public int cost;
    
    public ReclaimLockerEvent() {
        newItemType = new TypeWrapper();
    }
    public ReclaimLockerEvent(Type _newItemType, int _cost) {
        newItemType = new TypeWrapper(_newItemType);
        cost = _cost;
    }
    public TypeWrapper NewItemType {
        get { return newItemType; }
        set { newItemType = value; }
    }
    public int Cost {
        get { return cost; }
        set { cost = value; }
    }
}
public class VetoItemEvent : GameEvent {
    
    public TypeWrapper newItemType;
    public int vetoIndex;
    
    public VetoItemEvent() {
        newItemType = new TypeWrapper();
    }
    public VetoItemEvent(Type _newItemType, int _vetoIndex) {
        newItemType = new TypeWrapper(_newItemType);
        vetoIndex = _vetoIndex;
    }
    public TypeWrapper NewItemType {
        get { return newItemType; }
        set { newItemType = value; }
    }
    public int VetoIndex {
        get { return vetoIndex; }
        set { vetoIndex = value; }
    }
}
public class VetoClearEvent : GameEvent {
    
    public int vetoIndex;
    
    public VetoClearEvent() {
    }
    public VetoClearEvent(int _vetoIndex) {
        vetoIndex = _vetoIndex;
    }
    public int VetoIndex {
        get { return vetoIndex; }
        set { vetoIndex = value; }
    }
}
/// <summary>
/// Asked before a veto slot is cleared; the panel is refreshed after.
/// </summary>
public class VetoClearConfirmEvent : GameEvent {
    
    public int vetoIndex;
    public InfoPanelBase panel;
    
    public VetoClearConfirmEvent(int _vetoIndex, InfoPanelBase _panel) {
        vetoIndex = _vetoIndex;
        panel = _panel;
        storeEvent = false;
    }
}
public class SetPuzzleCompletionEvent : GameEvent {
    
    /// <summary>
    /// The puzzle dungeon just finished.
    /// </summary>
    public Type puzzleDungeon;
    
    public SetPuzzleCompletionEvent(Type _puzzleDungeon) {
        puzzleDungeon = _puzzleDungeon;
    }
}
