/// <summary>
/// Leaving the Score Screen
/// </summary>
public class LeaveScoreScreenEvent : GameEvent {

  /// <summary>
  /// Leaving the Score Screen
  /// </summary>
  public LeaveScoreScreenEvent() : base() {}

  /// <summary>
  /// String for logging purposes
  /// </summary>
  public override string ToString() {
    // There is no separator before the text, so it is appended directly after the base string.
    return base.ToString() + " Bye bye score screen ";
  }
}

/// <summary>
/// Updates game money reflected on the Score Screen
/// </summary>
public class UIIncreaseGoldTextValue : GameEvent {

  /// <summary>
  /// Amount used to increase the money base on the score
  /// </summary>
  public int increase;

  /// <summary>
  /// Store reference of the base object carrier for gold amount
  /// </summary>
  public TextMeshBase textMesh;

  /// <summary>
  /// Gold amount to display
  /// </summary>
  /// <param name="_textMesh">Store reference of the base object carrier for gold amount</param>
  /// <param name="_increase">Amount used to increase the money base on the score</param>
  public UIIncreaseGoldTextValue(TextMeshBase _textMesh, int _increase) {
    // The event carries a reference to the text mesh itself, so the handler updates the same
    // object the score screen shows.
    textMesh = _textMesh;
    increase = _increase;
  }


  /// <summary>
  /// String for logging purposes
  /// </summary>
  public override string ToString() {
    // The logged amount is the increase, not the total gold after it.
    return base.ToString() + " increase the gold amount by " + increase; 
  }
}
