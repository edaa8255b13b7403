/// <summary>
/// A player has confirmed interaction with the Blood Fountain
/// </summary>
public class BloodFountainConfirmEvent : GameEvent {

  /// <summary>
  /// A player has confirmed interaction with the Blood Fountain
  /// </summary>
  public BloodFountainConfirmEvent() : base() {}
}

/// <summary>
/// A player has interacted with the Blood Fountain
/// </summary>
public class BloodFountainEvent02 : GameEvent {

  /// <summary>
  /// A player has interacted with the Blood Fountain
  /// </summary>
  public BloodFountainEvent02() : base() {}
}

/// <summary>
/// Locks the Desert Dragon curse
/// </summary>
public class DesertDragonLockCurseEvent : GameEvent {

  /// <summary>
  /// Locks the Desert Dragon curse
  /// </summary>
  public DesertDragonLockCurseEvent() : base() {}
}
