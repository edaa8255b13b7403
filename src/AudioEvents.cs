/// <summary>
/// Sound events for the SoundHandler, played after delay seconds; none is stored.
/// </summary>
public class AudioBloodpowerEvent : GameEvent {
    
    /// <summary>
    /// delay is a public field, so a sender may still change it after the constructor has run.
    /// </summary>
    public float delay;
    
    public AudioBloodpowerEvent(float _delay) {
        delay = _delay;
        // Every constructor here either clears storeEvent itself or chains to one that does, after
        // the base constructor has run, so every instance of these classes ends with storeEvent
        // false.
        storeEvent = false;
    }
}
public class AudioBuffEvent : GameEvent {
    
    public float delay;
    
    /// <summary>
    /// The parameterless form chains to the delayed one with 0, so new AudioBuffEvent() means no
    /// wait before the sound.
    /// </summary>
    public AudioBuffEvent() : this(0f) {
    }
    public AudioBuffEvent(float _delay) {
        delay = _delay;
        storeEvent = false;
    }
}
public class AudioBuildingEvent : GameEvent {
    
    public float delay;
    
    public AudioBuildingEvent(float _delay) {
        delay = _delay;
        storeEvent = false;
    }
}
public class AudioClickEvent : GameEvent {
    
    public float delay;
    
    public AudioClickEvent(float _delay) {
        delay = _delay;
        storeEvent = false;
    }
}
public class AudioConvertFullEvent : GameEvent {
    
    public float delay;
    
    public AudioConvertFullEvent(float _delay) {
        delay = _delay;
        storeEvent = false;
    }
}
public class AudioConvertItemEvent : GameEvent {
    
    public float delay;
    
    public AudioConvertItemEvent(float _delay) {
        delay = _delay;
        storeEvent = false;
    }
}
public class AudioCorrosionEvent : GameEvent {
    
    public float delay;
    /// <summary>
    /// Only the two-argument constructor can make onPlayer false.
    /// </summary>
    public bool onPlayer;
    
    /// <summary>
    /// The one-argument form chains with onPlayer true, so AudioCorrosionEvent(0.5f) equals
    /// AudioCorrosionEvent(0.5f, true).
    /// </summary>
    public AudioCorrosionEvent(float _delay) : this(_delay, true) {
    }
    /// <summary>
    /// This is the constructor that does the work; the one-argument form reaches it.
    /// </summary>
    public AudioCorrosionEvent(float _delay, bool _onPlayer) {
        delay = _delay;
        onPlayer = _onPlayer;
        storeEvent = false;
    }
}
public class AudioCursedEvent : GameEvent {
    
    public float delay;
    
    public AudioCursedEvent(float _delay) {
        delay = _delay;
        storeEvent = false;
    }
}
/// <summary>
/// hitNumber picks one of the hit sounds.
/// </summary>
public class AudioEnemyHitEvent : GameEvent {
    
    public float delay;
    public int hitNumber;
    /// <summary>
    /// volume is kept as passed; nothing here clamps it to a range.
    /// </summary>
    public float volume;
    
    /// <summary>
    /// All three values are required; there is no shorter constructor with defaults for this event.
    /// </summary>
    public AudioEnemyHitEvent(float _delay, int _hitNumber, float _volume) {
        delay = _delay;
        hitNumber = _hitNumber;
        volume = _volume;
        storeEvent = false;
    }
}
public class AudioFireballEndLoopEvent : GameEvent {
    
    /// <summary>
    /// Takes no delay or other data, so every instance carries the same content.
    /// </summary>
    public AudioFireballEndLoopEvent() {
        storeEvent = false;
    }
}
public class AudioGoldPickupEvent : GameEvent {
    
    public float delay;
    
    public AudioGoldPickupEvent(float _delay) {
        delay = _delay;
        storeEvent = false;
    }
}
public class AudioItemChargeEvent : GameEvent {
    
    public float delay;
    
    public AudioItemChargeEvent(float _delay) {
        delay = _delay;
        storeEvent = false;
    }
}
public class AudioItemUnableToUseEvent : GameEvent {
    
    public float delay;
    
    /// <summary>
    /// As with the buff event, the bare form sets delay to 0 through the one-argument constructor.
    /// </summary>
    public AudioItemUnableToUseEvent() : this(0f) {
    }
    public AudioItemUnableToUseEvent(float _delay) {
        delay = _delay;
        storeEvent = false;
    }
}
public class AudioListLevelUpEvent : GameEvent {
    
    public float delay;
    
    public AudioListLevelUpEvent(float _delay) {
        delay = _delay;
        storeEvent = false;
    }
}
public class AudioMightCastEvent : GameEvent {
    
    public float delay;
    
    public AudioMightCastEvent(float _delay) {
        delay = _delay;
        storeEvent = false;
    }
}
public class AudioPaperShuffleEvent : GameEvent {
    
    public float delay;
    
    public AudioPaperShuffleEvent(float _delay) {
        delay = _delay;
        storeEvent = false;
    }
}
public class AudioPickupEvent : GameEvent {
    
    public float delay;
    
    public AudioPickupEvent(float _delay) {
        delay = _delay;
        storeEvent = false;
    }
}
public class AudioPickupItemEvent : GameEvent {
    
    public float delay;
    /// <summary>
    /// The constructor takes both flags as given, so both, either or neither may be set.
    /// </summary>
    public bool isGlyph;
    public bool isPotion;
    
    public AudioPickupItemEvent(float _delay, bool _isGlyph, bool _isPotion) {
        delay = _delay;
        isGlyph = _isGlyph;
        isPotion = _isPotion;
        storeEvent = false;
    }
}
public class AudioPietyGainEvent : GameEvent {
    
    public float delay;
    
    /// <summary>
    /// Chains with 0, so the bare form asks for no delay.
    /// </summary>
    public AudioPietyGainEvent() : this(0f) {
    }
    public AudioPietyGainEvent(float _delay) {
        delay = _delay;
        storeEvent = false;
    }
}
public class AudioPietyLossEvent : GameEvent {
    
    public float delay;
    /// <summary>
    /// Set only through the two-argument constructor; the bare form leaves it false.
    /// </summary>
    public bool isBoonCost;
    
    /// <summary>
    /// The bare form means delay 0 and isBoonCost false, so it describes an ordinary piety loss
    /// rather than a boon cost.
    /// </summary>
    public AudioPietyLossEvent() : this(0f, false) {
    }
    public AudioPietyLossEvent(float _delay, bool _isBoonCost) {
        delay = _delay;
        isBoonCost = _isBoonCost;
        storeEvent = false;
    }
}
public class AudioPotionQuaffEvent : GameEvent {
    
    public float delay;
    
    public AudioPotionQuaffEvent(float _delay) {
        delay = _delay;
        storeEvent = false;
    }
}
public class AudioSealCancelEvent : GameEvent {
    
    /// <summary>
    /// Seal events carry no fields; only the storeEvent flag is set.
    /// </summary>
    public AudioSealCancelEvent() {
        storeEvent = false;
    }
}
public class AudioSealCastEvent : GameEvent {
    
    public AudioSealCastEvent() {
        storeEvent = false;
    }
}
public class AudioSealLoadEvent : GameEvent {
    
    public AudioSealLoadEvent() {
        storeEvent = false;
    }
}
/// <summary>
/// Like the seal events, nothing but the flag is set, so no delay can be given for this sound.
/// </summary>
public class AudioTeleportCancelEvent : GameEvent {
    
    public AudioTeleportCancelEvent() {
        storeEvent = false;
    }
}
/// <summary>
/// noOverlap skips the sound while one is already playing.
/// </summary>
public class AudioWallBreakEvent : GameEvent {
    
    public float delay;
    /// <summary>
    /// No constructor supplies a default for noOverlap, so each sender passes it explicitly along
    /// with the delay.
    /// </summary>
    public bool noOverlap;
    
    public AudioWallBreakEvent(float _delay, bool _noOverlap) {
        delay = _delay;
        noOverlap = _noOverlap;
        storeEvent = false;
    }
}
