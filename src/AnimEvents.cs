/*
 * Plain data classes that ask AnimationHandler for one animation each; every constructor sets
 * storeEvent to false, including the one-argument AnimBlinkEvent constructor, which chains to the
 * two-argument one. The classes fall into groups by what they carry: a signed stat change and a
 * delay, a grid tile and a delay, a world or screen position, or nothing at all for cursor
 * animations. Each delay is in seconds and is handed on to the animation's Play call.
 * AnimAllowStatUpdatesEvent sets a flag in the handler, and that flag gates all six stat update
 * events that follow until another such event arrives.
 */
using UnityEngine;

/// <summary>
/// Animation events for the AnimationHandler; display only, so none is stored. This one turns
/// the stat change animations on or off (off while the stats are first set).
/// </summary>
public class AnimAllowStatUpdatesEvent : GameEvent {
    
    /// <summary>
    /// When false, AnimationHandler's FloatNumber returns at once for every stat event. The value
    /// holds until the next event of this type, so a false with no matching true hides all later
    /// numbers.
    /// </summary>
    public bool allow;
    
    public AnimAllowStatUpdatesEvent(bool _allow) {
        allow = _allow;
        storeEvent = false;
    }
}
/// <summary>
/// Animates a change of the attack stat; bonus marks a change of the bonus damage rather than the base.
/// </summary>
public class AnimAttackStatUpdateEvent : GameEvent {
    
    /// <summary>
    /// Signed change. A positive change gets a "+" in front, a negative one keeps its own minus,
    /// and zero shows no number at all.
    /// </summary>
    public int change;
    /// <summary>
    /// Seconds before the floating number's fade starts; it goes straight into AnimColor.Play.
    /// </summary>
    public float delay;
    public bool bonus;
    
    public AnimAttackStatUpdateEvent(int _change, float _delay, bool _bonus) {
        change = _change;
        delay = _delay;
        bonus = _bonus;
        storeEvent = false;
    }
}
/// <summary>
/// Same shape as the other stat events; the handler floats its change in purple.
/// </summary>
public class AnimConversionStatUpdateEvent : GameEvent {
    
    public int change;
    public float delay;
    
    public AnimConversionStatUpdateEvent(int _change, float _delay) {
        change = _change;
        delay = _delay;
        storeEvent = false;
    }
}
/// <summary>
/// Stat animations get the signed change, e.g. +15 for 30 to 45.
/// </summary>
public class AnimGoldStatUpdateEvent : GameEvent {
    
    public int change;
    public float delay;
    
    public AnimGoldStatUpdateEvent(int _change, float _delay) {
        change = _change;
        delay = _delay;
        storeEvent = false;
    }
}
/// <summary>
/// Handled exactly like the other stat events, with the number drawn in green.
/// </summary>
public class AnimHealthStatUpdateEvent : GameEvent {
    
    public int change;
    public float delay;
    
    public AnimHealthStatUpdateEvent(int _change, float _delay) {
        change = _change;
        delay = _delay;
        storeEvent = false;
    }
}
public class AnimManaStatUpdateEvent : GameEvent {
    
    public int change;
    public float delay;
    
    public AnimManaStatUpdateEvent(int _change, float _delay) {
        change = _change;
        delay = _delay;
        storeEvent = false;
    }
}
public class AnimPietyStatUpdateEvent : GameEvent {
    
    public int change;
    public float delay;
    
    public AnimPietyStatUpdateEvent(int _change, float _delay) {
        change = _change;
        delay = _delay;
        storeEvent = false;
    }
}
/// <summary>
/// Effects played on a grid tile after delay seconds.
/// </summary>
public class AnimBlinkEvent : GameEvent {
    
    /// <summary>
    /// Grid coordinates in the level on screen. FlashTile draws nothing when this lies outside that
    /// level's bounds or when no level is shown.
    /// </summary>
    public GridPos gridPos;
    public float delay;
    
    /// <summary>
    /// With no delay given, the flash starts as soon as the handler plays it.
    /// </summary>
    public AnimBlinkEvent(GridPos _gridPos) : this(_gridPos, 0f) {
    }
    public AnimBlinkEvent(GridPos _gridPos, float _delay) {
        gridPos = _gridPos;
        delay = _delay;
        storeEvent = false;
    }
}
public class AnimBloodPowerOnEvent : GameEvent {
    
    public GridPos gridPos;
    public float delay;
    
    public AnimBloodPowerOnEvent(GridPos _gridPos, float _delay) {
        gridPos = _gridPos;
        delay = _delay;
        storeEvent = false;
    }
}
public class AnimCastFailEvent : GameEvent {
    
    public GridPos gridPos;
    public float delay;
    
    public AnimCastFailEvent(GridPos _gridPos, float _delay) {
        gridPos = _gridPos;
        delay = _delay;
        storeEvent = false;
    }
}
public class AnimDeathProtectLoadEvent : GameEvent {
    
    public GridPos gridPos;
    public float delay;
    
    public AnimDeathProtectLoadEvent(GridPos _gridPos, float _delay) {
        gridPos = _gridPos;
        delay = _delay;
        storeEvent = false;
    }
}
public class AnimDeathProtectTriggerEvent : GameEvent {
    
    public GridPos gridPos;
    public float delay;
    
    public AnimDeathProtectTriggerEvent(GridPos _gridPos, float _delay) {
        gridPos = _gridPos;
        delay = _delay;
        storeEvent = false;
    }
}
public class AnimFireballEvent : GameEvent {
    
    public GridPos gridPos;
    public float delay;
    
    public AnimFireballEvent(GridPos _gridPos, float _delay) {
        gridPos = _gridPos;
        delay = _delay;
        storeEvent = false;
    }
}
public class AnimFreezeEvent : GameEvent {
    
    public GridPos gridPos;
    public float delay;
    
    public AnimFreezeEvent(GridPos _gridPos, float _delay) {
        gridPos = _gridPos;
        delay = _delay;
        storeEvent = false;
    }
}
public class AnimHealEvent : GameEvent {
    
    public GridPos gridPos;
    public float delay;
    
    public AnimHealEvent(GridPos _gridPos, float _delay) {
        gridPos = _gridPos;
        delay = _delay;
        storeEvent = false;
    }
}
public class AnimIllusionKillEvent : GameEvent {
    
    public GridPos gridPos;
    public float delay;
    
    public AnimIllusionKillEvent(GridPos _gridPos, float _delay) {
        gridPos = _gridPos;
        delay = _delay;
        storeEvent = false;
    }
}
public class AnimMightLoadEvent : GameEvent {
    
    public GridPos gridPos;
    public float delay;
    
    public AnimMightLoadEvent(GridPos _gridPos, float _delay) {
        gridPos = _gridPos;
        delay = _delay;
        storeEvent = false;
    }
}
public class AnimPoisonEvent : GameEvent {
    
    public GridPos gridPos;
    public float delay;
    
    public AnimPoisonEvent(GridPos _gridPos, float _delay) {
        gridPos = _gridPos;
        delay = _delay;
        storeEvent = false;
    }
}
public class AnimRevealGlyphEvent : GameEvent {
    
    public GridPos gridPos;
    public float delay;
    
    public AnimRevealGlyphEvent(GridPos _gridPos, float _delay) {
        gridPos = _gridPos;
        delay = _delay;
        storeEvent = false;
    }
}
public class AnimWallDestructionEvent : GameEvent {
    
    public GridPos gridPos;
    public float delay;
    
    public AnimWallDestructionEvent(GridPos _gridPos, float _delay) {
        gridPos = _gridPos;
        delay = _delay;
        storeEvent = false;
    }
}
/// <summary>
/// Has no delay field; the handler plays its white flash with a delay of 0.
/// </summary>
public class AnimGodDiscoveryEvent : GameEvent {
    
    public GridPos gridPos;
    
    public AnimGodDiscoveryEvent(GridPos _gridPos) {
        gridPos = _gridPos;
        storeEvent = false;
    }
}
/// <summary>
/// Reveals a tile, fading its fog sprite.
/// </summary>
public class AnimRevealEvent : GameEvent {
    
    /// <summary>
    /// The handler hides this sprite at once by setting Visible to false. A null sprite makes the
    /// event do nothing.
    /// </summary>
    public GridPos gridPos;
    public SpriteBase sprite;
    public float delay;
    
    public AnimRevealEvent(GridPos _gridPos, SpriteBase _sprite, float _delay) {
        gridPos = _gridPos;
        sprite = _sprite;
        delay = _delay;
        storeEvent = false;
    }
}
public class AnimLevelUpEvent : GameEvent {
    
    /// <summary>
    /// Separate coordinates rather than a GridPos; the handler builds a GridPos from the two values
    /// before flashing the tile.
    /// </summary>
    public int xGridPos;
    public int yGridPos;
    public float delay;
    
    public AnimLevelUpEvent(int _xGridPos, int _yGridPos, float _delay) {
        xGridPos = _xGridPos;
        yGridPos = _yGridPos;
        delay = _delay;
        storeEvent = false;
    }
}
/// <summary>
/// Health drawn from one tile to another.
/// </summary>
public class AnimHealthRegenEvent : GameEvent {
    
    /// <summary>
    /// The handler flashes this tile in a faint green at 0.4 alpha.
    /// </summary>
    public GridPos fromPos;
    public GridPos toPos;
    public int amount;
    public float delay;
    
    public AnimHealthRegenEvent(GridPos _fromPos, GridPos _toPos, int _amount, float _delay) {
        fromPos = _fromPos;
        toPos = _toPos;
        amount = _amount;
        delay = _delay;
        storeEvent = false;
    }
}
public class AnimTeleportEvent : GameEvent {
    
    /// <summary>
    /// The handler flashes fromPos first and toPos 0.1 seconds later, both in the same pale blue.
    /// </summary>
    public GridPos fromPos;
    public GridPos toPos;
    public float delay;
    
    public AnimTeleportEvent(GridPos _fromPos, GridPos _toPos, float _delay) {
        fromPos = _fromPos;
        toPos = _toPos;
        delay = _delay;
        storeEvent = false;
    }
}
public class AnimEnemyDeathEvent : GameEvent {
    
    public EnemyBase enemy;
    public PlayerObject player;
    /// <summary>
    /// The tile that flashes dark red, in the same colour as AnimBloodPowerOnEvent.
    /// </summary>
    public GridPos gridPos;
    public int damage;
    public float delay;
    
    public AnimEnemyDeathEvent(EnemyBase _enemy, PlayerObject _player, GridPos _gridPos, int _damage, float _delay) {
        enemy = _enemy;
        player = _player;
        gridPos = _gridPos;
        damage = _damage;
        delay = _delay;
        storeEvent = false;
    }
}
public class AnimGodAngerEvent : GameEvent {
    
    /// <summary>
    /// Carries no tile. The flash lands on the player's tile as it stands when the event is
    /// handled, not when it was created.
    /// </summary>
    public float delay;
    
    public AnimGodAngerEvent(float _delay) {
        delay = _delay;
        storeEvent = false;
    }
}
/// <summary>
/// Effects at a screen position (score screen lists).
/// </summary>
public class AnimGoldPickupEvent : GameEvent {
    
    /// <summary>
    /// A world position used as is. The flash goes through Flash, not FlashTile, so it gets no grid
    /// bounds check.
    /// </summary>
    public Vector3 position;
    public float delay;
    
    public AnimGoldPickupEvent(Vector3 _position, float _delay) {
        position = _position;
        delay = _delay;
        storeEvent = false;
    }
}
/// <summary>
/// A hit: onEnemy for a hit on an enemy, false for one on the player.
/// </summary>
public class AnimSliceEvent : GameEvent {
    
    public Vector3 position;
    /// <summary>
    /// Set as the slice animation's localRotation, which turns the thin streak to the angle of the
    /// blow.
    /// </summary>
    public Quaternion rotation;
    public float delay;
    public bool onEnemy;
    /// <summary>
    /// Chooses the streak colour along with magical, which is tested first. magical true gives
    /// purple whatever critical is, critical alone gives gold, and neither gives white.
    /// </summary>
    public bool critical;
    public bool magical;
    
    public AnimSliceEvent(Vector3 _position, Quaternion _rotation, float _delay, bool _onEnemy, bool _critical, bool _magical) {
        position = _position;
        rotation = _rotation;
        delay = _delay;
        onEnemy = _onEnemy;
        critical = _critical;
        magical = _magical;
        storeEvent = false;
    }
}
/// <summary>
/// Piety flying from an altar to the piety display.
/// </summary>
public class AnimPietyTrailEvent : GameEvent {
    
    public Vector3 start;
    /// <summary>
    /// May be null. In that case only the flash at start plays; otherwise a second flash appears at
    /// the anchor's CenterPointWorld 0.3 seconds later.
    /// </summary>
    public InterfaceAnchor target;
    public int pietyChange;
    public float delay;
    
    public AnimPietyTrailEvent(Vector3 _start, InterfaceAnchor _target, int _pietyChange, float _delay) {
        start = _start;
        target = _target;
        pietyChange = _pietyChange;
        delay = _delay;
        storeEvent = false;
    }
}
public class AnimLoseHealthBarEvent : GameEvent {
    
    /// <summary>
    /// The handler sets this bar's CurrentValue straight to toValue. A null bar leaves the event
    /// without effect.
    /// </summary>
    public StatBarSpriteDisplay bar;
    public int fromValue;
    public int toValue;
    
    public AnimLoseHealthBarEvent(StatBarSpriteDisplay _bar, int _fromValue, int _toValue) {
        bar = _bar;
        fromValue = _fromValue;
        toValue = _toValue;
        storeEvent = false;
    }
}
public class AnimSetActionButtonEvent : GameEvent {
    
    /// <summary>
    /// A null anchor shows nothing; otherwise a white flash plays at the anchor's transform
    /// position after the delay.
    /// </summary>
    public DDGameObject anchor;
    public float delay;
    
    public AnimSetActionButtonEvent(DDGameObject _anchor, float _delay) {
        anchor = _anchor;
        delay = _delay;
        storeEvent = false;
    }
}
/// <summary>
/// Plays the armed spell's animation.
/// </summary>
public class AnimSpellLoadEvent : GameEvent {
    
    /// <summary>
    /// The handler parents this animation under GameManager.mouseFollower when that exists, puts it
    /// at the follower's origin, and plays it with no delay.
    /// </summary>
    public AnimBase anim;
    
    public AnimSpellLoadEvent(AnimBase _anim) {
        anim = _anim;
        storeEvent = false;
    }
}
/// <summary>
/// Ends the animations that follow the mouse while a spell is armed.
/// </summary>
public class AnimClearMouseEvent : GameEvent {
    
    /// <summary>
    /// The handler calls GameManager.mouseFollower.Clear. That is the way the spell animations and
    /// cursor glows attached by the load events below are taken off again.
    /// </summary>
    public AnimClearMouseEvent() {
        storeEvent = false;
    }
}
public class AnimFireballLoadEvent : GameEvent {
    
    /// <summary>
    /// Has no fields; the handler attaches an orange glow to the mouse follower.
    /// </summary>
    public AnimFireballLoadEvent() {
        storeEvent = false;
    }
}
public class AnimTeleportLoadEvent : GameEvent {
    
    /// <summary>
    /// Has no fields; the handler attaches a pale blue glow to the mouse follower.
    /// </summary>
    public AnimTeleportLoadEvent() {
        storeEvent = false;
    }
}
