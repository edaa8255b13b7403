/// <summary>
/// Sounds of death protection (DeathProtectionEffect): a shield raised on the player, and a
/// shield spent, on the player (onPlayer) or on an enemy.
/// </summary>
public class AudioDeathProtectOn : GameEvent {

    public float delay;
    public bool onPlayer;

    public AudioDeathProtectOn(float _delay, bool _onPlayer) {
        delay = _delay;
        onPlayer = _onPlayer;
        storeEvent = false;
    }
}
public class AudioDeathProtectOff : GameEvent {

    public float delay;
    public bool onPlayer;

    public AudioDeathProtectOff(float _delay, bool _onPlayer) {
        delay = _delay;
        onPlayer = _onPlayer;
        storeEvent = false;
    }
}
