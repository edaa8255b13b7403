/// <summary>
/// Sets the state of the startup screen
/// </summary>
public class SetStartupStateEvent : GameEvent  {

  /// <summary>
  /// The screen state that the startup screen should switch to.
  /// </summary>
  public StartupScreenStates state;

  public SetStartupStateEvent(StartupScreenStates _state) {
    state = _state;
  }
}
