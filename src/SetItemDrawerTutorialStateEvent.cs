/// <summary>
/// Tutorial flow when using a New profile
/// </summary>
public class SetItemDrawerTutorialStateEvent : GameEvent {

  /// <summary>
  /// The current state of the Tutorial
  /// </summary>
  public ItemDrawerPanel.TutorialState state;

  /// <summary>
  /// Tutorial flow when using a New profile
  /// </summary>
  /// <param name="_newState">The current state of the Tutorial</param>
  public SetItemDrawerTutorialStateEvent(ItemDrawerPanel.TutorialState _newState) {
    // The new tutorial state replaces the old one. No check is made here that states advance in
    // order.
    state = _newState;
  }
}
