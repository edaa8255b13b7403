/// <summary>
/// Changes the volume of the effects on the fly
/// </summary>
public class EffectsVolumeSetEvent : GameEvent {

  /// <summary>
  /// The new volume value set by the options menu
  /// </summary>
  public float volume;

  /// <summary>
  /// Do we need to reproduce the audio clip to verify the volume?
  /// </summary>
  public bool playConfirmation;

  /// <summary>
  /// Changes the volume of the effects on the fly
  /// </summary>
  /// <param name="_volume">The new volume value set by the options menu</param>
  public EffectsVolumeSetEvent(float _volume) {
    // Without the flag this overload never plays the confirmation clip.
    volume = _volume;
    playConfirmation = false;
    storeEvent = false;
  }

  /// <summary>
  /// Changes the volume of the effects on the fly
  /// </summary>
  /// <param name="_volume">The new volume value set by the options menu</param>
  /// <param name="_playConfirmation">Do we need to reproduce the audio clip to verify the volume?</param>
  public EffectsVolumeSetEvent(float _volume, bool _playConfirmation) {
    volume = _volume;
    // Pass true when the change comes from the options slider, so the player hears the new volume.
    playConfirmation = _playConfirmation;
    storeEvent = false;
  }
}

/// <summary>
/// Checks the music for the kingdom
/// </summary>
public class MusicKingdomCheckEvent : GameEvent {

  /// <summary>
  /// Checks the music for the kingdom
  /// </summary>
  public MusicKingdomCheckEvent() : base() {}
}

/// <summary>
/// Music handling on return to profiles
/// </summary>
public class MusicReturnToProfilesEvent : GameEvent {

  /// <summary>
  /// Music handling on return to profiles
  /// </summary>
  public MusicReturnToProfilesEvent() : base() {}
}
