/// <summary>
/// Chooses (or drops) a building's preparation for the next run; fired by the building's
/// preparation toggles.
/// </summary>
public class SetBuildingPrepEvent : GameEvent {

    public BuildingBase building;
    public BuildingSlot slot;
    public bool selected;

    public SetBuildingPrepEvent(BuildingBase _building, BuildingSlot _slot, bool _selected) {
        building = _building;
        slot = _slot;
        selected = _selected;
        storeEvent = false;
    }
}
/// <summary>
/// Brings home a run that the score screen recorded but that never reached the kingdom.
/// </summary>
public class RecoverRunEvent : GameEvent {

    public RecoverRunEvent() {
        storeEvent = false;
    }
}
/// <summary>
/// Opens the codex from the kingdom's menu.
/// </summary>
public class UIShowCodexEvent : GameEvent {

    public UIShowCodexEvent() {
        storeEvent = false;
    }
}
/// <summary>
/// Opens the settings from the kingdom's menu.
/// </summary>
public class UIShowSettingsEvent : GameEvent {

    public UIShowSettingsEvent() {
        storeEvent = false;
    }
}
/// <summary>
/// Opens the list of profiles from the kingdom's menu.
/// </summary>
public class UIShowProfilesEvent : GameEvent {

    public UIShowProfilesEvent() {
        storeEvent = false;
    }
}
/// <summary>
/// Records a solved puzzle in the kingdom's history.
/// </summary>
public class PuzzleSolvedEvent : GameEvent {

    public TypeWrapper puzzleDungeon;

    public PuzzleSolvedEvent() {
        puzzleDungeon = new TypeWrapper();
    }

    public PuzzleSolvedEvent(System.Type _puzzleDungeon) {
        puzzleDungeon = new TypeWrapper(_puzzleDungeon);
    }

    public TypeWrapper PuzzleDungeon {
        get { return puzzleDungeon; }
        set { puzzleDungeon = value; }
    }
}
