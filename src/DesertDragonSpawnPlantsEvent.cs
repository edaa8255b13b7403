/// <summary>
/// Marker event with no data, built through the base constructor.
/// </summary>
public class DesertDragonSpawnPlantsEvent : GameEvent {

  public DesertDragonSpawnPlantsEvent() : base() {}
}
