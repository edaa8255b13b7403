/// <summary>
/// Encouragement for friends has been opened
/// </summary>
public class EncouragementsShowEvent : GameEvent {

  /// <summary>
  /// Do we kill the game on close?
  /// </summary>
  public bool exitGame;

  /// <summary>
  /// Encouragement for friends has been opened
  /// </summary>
  public EncouragementsShowEvent(bool _exitGame) {
    // When true, closing the panel also ends the game.
    exitGame = _exitGame;
  }

  public override string ToString() {
    // There is no space before the text, so it runs straight on from the base string.
    return base.ToString() + "Show encouragements panel";
  }
}
