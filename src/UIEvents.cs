/// <summary>
/// Defines UI-side events. RefreshMouseOverGridEvent clears storeEvent, while
/// RemoveClickHandlerEvent and RevealEvent keep the base default of true. RevealEvent names a cell
/// by separate x and y ints on a GridLevel. Its short constructor turns both regenPlayer and
/// regenEnemy on, and the long one lets the caller set each.
/// </summary>
public class RefreshMouseOverGridEvent : GameEvent {
    
    public RefreshMouseOverGridEvent() {
        storeEvent = false;
    }
    
    public override string ToString (){
        return base.ToString() + " mouse refreshed";
    }
}
public class RemoveClickHandlerEvent : GameEvent{
    
    public RemoveClickHandlerEvent() {
    }
    
    public override string ToString (){
        return base.ToString() + "Remove and click handler that is currently active";
    }
}
public class RevealEvent : GameEvent{
    
    public GridLevel grid;

    public int xGridPos;
    public int yGridPos;
    
    public bool regenPlayer;
    public bool regenEnemy;
    
    public RevealEvent(GridLevel _grid, int _xGridPos, int _yGridPos){
        grid = _grid;
        xGridPos = _xGridPos;
        yGridPos = _yGridPos;
        
        regenPlayer = true;
        regenEnemy = true;
    }
    public RevealEvent(GridLevel _grid, int _xGridPos, int _yGridPos, bool _regenPlayer, bool _regenEnemy){
        grid = _grid;
        xGridPos = _xGridPos;
        yGridPos = _yGridPos;
        
        regenPlayer = _regenPlayer;
        regenEnemy = _regenEnemy;
    }
}
