/// <summary>
/// A bulk command for every sound SoundManager holds, applied at the start of its next Update.
/// </summary>
public enum SoundControl
{
    none,
    playAll,
    stopAll,
    pauseAll,
    killAll
}
