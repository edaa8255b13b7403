/// <summary>
/// Used to clean up the game action counter variables when a Run has ended
/// </summary>
public class CleanInfoCarrierEvent : GameEvent {

  /// <summary>
  /// Used to clean up the game action counter variables when a Run has ended.
  /// </summary>
  public CleanInfoCarrierEvent() : base() {}
}
