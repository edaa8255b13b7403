//Save related events
public class CreateNewProfileEvent : GameEvent
{
    public string profileName;
    
    /// <summary>
    /// Takes the profile name from the text field's GetText result at construction time; the event
    /// keeps that string, not the field itself.
    /// </summary>
    public CreateNewProfileEvent(TextInput _input)
    {
        profileName = _input.GetText();
    }
    
    /// <summary>
    /// Overload for callers that already hold the name as a string.
    /// </summary>
    public CreateNewProfileEvent(string _input)
    {
        profileName = _input;
    }
}
/// <summary>
/// Clears storeEvent, which GameEvent's constructor sets to true; the create, restart and save-all
/// events in this file leave it true.
/// </summary>
public class DeleteProfileCompleteEvent : GameEvent{
    
    public DeleteProfileCompleteEvent() {
        storeEvent = false;
    }
}
public class DeleteProfileEvent : GameEvent{
    
    public string profileName;
    
    public DeleteProfileEvent(string _profileName) {
        profileName = _profileName;
        storeEvent = false;
    }
}
public class LoadRunsCompleteEvent : GameEvent{
    
    public LoadRunsCompleteEvent() {
        storeEvent = false;
    }
}
public class RestartWithProfileEvent : GameEvent{
    
    public string profileName;
    
    public RestartWithProfileEvent(string _profileName) {
        profileName = _profileName;
    }
}
public class SaveAllDungeonRunsEvent : GameEvent {
    
    public string profileName;
    
    public SaveAllDungeonRunsEvent(string _profileName){
        profileName = _profileName;
    }
}
public class SaveDungeonRunCompleteEvent : GameEvent{
    
    public string runGuid;
    
    /// <summary>
    /// The run is identified by a string here, not by a System.Guid.
    /// </summary>
    public SaveDungeonRunCompleteEvent(string _runGuid) {
        runGuid = _runGuid;
        storeEvent = false;
    }
}
public class SaveDungeonRunEvent : GameEvent{
    
    public string profileName;
    public DungeonRunSaveData dungeonRunData;
    
    public SaveDungeonRunEvent(string _profileName, DungeonRunSaveData _dungeonRunData) {
        profileName = _profileName;
        dungeonRunData = _dungeonRunData;
        storeEvent = false;
    }
}
/// <summary>
/// The parameterless constructor leaves allSaves false and the bool overload sets it explicitly;
/// both clear storeEvent.
/// </summary>
public class SaveKingdomCompleteEvent : GameEvent{
    public bool allSaves;
    
    public SaveKingdomCompleteEvent() {
        allSaves = false;
        storeEvent = false;
    }

    public SaveKingdomCompleteEvent(bool _allSaves) {
        allSaves = _allSaves;
        storeEvent = false;
    }
}
