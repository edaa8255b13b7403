/// <summary>
/// Fighting: attacks and their outcomes, glyph casts, experience. Combat outcomes are also raised
/// simulated (EventManager.AddSimulatedEvent) for the fight preview.
/// </summary>
public class AttackEvent : GameEvent {
    
    /// <summary>
    /// Most events in this file carry the player as a PlayerObject and the enemy as an EnemyBase,
    /// so handlers get the concrete types without casting.
    /// </summary>
    public PlayerObject player;
    public EnemyBase enemy;
    /// <summary>
    /// The record of this attack's outcome; the damage, dodge and strike-effect events below take
    /// an AttackInfoObject parameter as well, so a caller can hand the same record along.
    /// </summary>
    public AttackInfoObject attackInfo;
    
    /// <summary>
    /// With no attack info supplied, one is built here from the same player and enemy, so the event
    /// holds a non-null AttackInfoObject unless a caller passes null to the three-argument form.
    /// </summary>
    public AttackEvent(PlayerObject _player, EnemyBase _enemy) : this(_player, _enemy, new AttackInfoObject(_player, _enemy)) {
    }
    public AttackEvent(PlayerObject _player, EnemyBase _enemy, AttackInfoObject _attackInfo) {
        player = _player;
        enemy = _enemy;
        attackInfo = _attackInfo;
    }
}
/// <summary>
/// Asks for the preview of a fight with the enemy.
/// </summary>
public class EnemyPredictionEvent : GameEvent {
    
    /// <summary>
    /// The pair the preview is asked for; no attack record is held, unlike AttackEvent.
    /// </summary>
    public PlayerObject player;
    public EnemyBase enemy;
    
    public EnemyPredictionEvent(PlayerObject _player, EnemyBase _enemy) {
        player = _player;
        enemy = _enemy;
        // Cleared here, as in UINoPredictionEvent and UIProcessAttackInfoEvent; the other events
        // in this file never set storeEvent and keep whatever the GameEvent base gives it.
        storeEvent = false;
    }
    /// <summary>
    /// Lets callers holding ActorBase references ask for the preview; the explicit casts throw
    /// InvalidCastException when the actors are not a PlayerObject and an EnemyBase, while null
    /// references pass through as null.
    /// </summary>
    public EnemyPredictionEvent(ActorBase _player, ActorBase _enemy) : this((PlayerObject)_player, (EnemyBase)_enemy) {
    }
}
/// <summary>
/// Carries no data; handlers react to its type alone.
/// </summary>
public class UINoPredictionEvent : GameEvent {
    
    public UINoPredictionEvent() {
        storeEvent = false;
    }
}
/// <summary>
/// The outcome of an attack, for the enemy panel.
/// </summary>
public class UIProcessAttackInfoEvent : GameEvent {
    
    public EnemyBase enemy;
    public AttackInfoObject attackInfo;
    
    /// <summary>
    /// No player is kept; the event carries just the enemy and its AttackInfoObject.
    /// </summary>
    public UIProcessAttackInfoEvent(EnemyBase _enemy, AttackInfoObject _attackInfo) {
        enemy = _enemy;
        attackInfo = _attackInfo;
        storeEvent = false;
    }
}
/// <summary>
/// The player's interaction with an enemy that cannot be fought (a pacified one).
/// </summary>
public class PlayerInteractWithEnemyEvent : GameEvent {
    
    /// <summary>
    /// Holds no attack record, since no fight takes place.
    /// </summary>
    public PlayerObject player;
    public EnemyBase enemy;
    
    public PlayerInteractWithEnemyEvent(PlayerObject _player, EnemyBase _enemy) {
        player = _player;
        enemy = _enemy;
    }
}
public class PlayerDealMeleeDamageEvent : GameEvent {
    
    public PlayerObject player;
    public EnemyBase enemy;
    /// <summary>
    /// Stored exactly as passed, with no sign change, unlike RecordPlayerTakeDamageEvent, which
    /// negates its argument.
    /// </summary>
    public int damage;
    public AttackInfoObject attackInfo;
    
    public PlayerDealMeleeDamageEvent(PlayerObject _player, EnemyBase _enemy, int _damage, AttackInfoObject _attackInfo) {
        player = _player;
        enemy = _enemy;
        damage = _damage;
        attackInfo = _attackInfo;
    }
}
/// <summary>
/// Same fields as the melee event; the two are separate types, so handlers can register for melee
/// and spell damage separately.
/// </summary>
public class PlayerDealSpellDamageEvent : GameEvent {
    
    public PlayerObject player;
    public EnemyBase enemy;
    public int damage;
    public AttackInfoObject attackInfo;
    
    public PlayerDealSpellDamageEvent(PlayerObject _player, EnemyBase _enemy, int _damage, AttackInfoObject _attackInfo) {
        player = _player;
        enemy = _enemy;
        damage = _damage;
        attackInfo = _attackInfo;
    }
}
/// <summary>
/// Same fields as the player's damage events, but raised for damage the enemy deals; damage is kept
/// as passed.
/// </summary>
public class EnemyDealMeleeDamageEvent : GameEvent {
    
    public PlayerObject player;
    public EnemyBase enemy;
    public int damage;
    public AttackInfoObject attackInfo;
    
    public EnemyDealMeleeDamageEvent(PlayerObject _player, EnemyBase _enemy, int _damage, AttackInfoObject _attackInfo) {
        player = _player;
        enemy = _enemy;
        damage = _damage;
        attackInfo = _attackInfo;
    }
}
/// <summary>
/// Carries no damage amount, only who was involved and the attack record.
/// </summary>
public class PlayerDodgeEvent : GameEvent {
    
    public PlayerObject player;
    public EnemyBase enemy;
    public AttackInfoObject attackInfo;
    
    public PlayerDodgeEvent(PlayerObject _player, EnemyBase _enemy, AttackInfoObject _attackInfo) {
        player = _player;
        enemy = _enemy;
        attackInfo = _attackInfo;
    }
}
/// <summary>
/// Strike effects that landed in a fight (the enemy is null when no enemy caused it).
/// </summary>
public class PlayerWeakenEvent : GameEvent {
    
    public PlayerObject player;
    public EnemyBase enemy;
    public AttackInfoObject attackInfo;
    
    /// <summary>
    /// Chains to the full constructor with a null enemy and null attack info, so a handler must
    /// check both before use.
    /// </summary>
    public PlayerWeakenEvent(PlayerObject _player) : this(_player, null, null) {
    }
    public PlayerWeakenEvent(PlayerObject _player, EnemyBase _enemy, AttackInfoObject _attackInfo) {
        player = _player;
        enemy = _enemy;
        attackInfo = _attackInfo;
    }
}
public class PlayerCursedEvent : GameEvent {
    
    public PlayerObject player;
    public EnemyBase enemy;
    public AttackInfoObject attackInfo;
    
    /// <summary>
    /// Here the enemy is known but attackInfo is left null.
    /// </summary>
    public PlayerCursedEvent(PlayerObject _player, EnemyBase _enemy) : this(_player, _enemy, null) {
    }
    public PlayerCursedEvent(PlayerObject _player, EnemyBase _enemy, AttackInfoObject _attackInfo) {
        player = _player;
        enemy = _enemy;
        attackInfo = _attackInfo;
    }
}
public class PlayerCorrosionEvent : GameEvent {
    
    public PlayerObject player;
    public EnemyBase enemy;
    public AttackInfoObject attackInfo;
    
    /// <summary>
    /// Three entry points: player only, player and enemy, or all three; each shorter one fills the
    /// missing values with null.
    /// </summary>
    public PlayerCorrosionEvent(PlayerObject _player) : this(_player, null, null) {
    }
    public PlayerCorrosionEvent(PlayerObject _player, EnemyBase _enemy) : this(_player, _enemy, null) {
    }
    public PlayerCorrosionEvent(PlayerObject _player, EnemyBase _enemy, AttackInfoObject _attackInfo) {
        player = _player;
        enemy = _enemy;
        attackInfo = _attackInfo;
    }
}
public class PlayerPoisonedEvent : GameEvent {
    
    public PlayerObject player;
    public EnemyBase enemy;
    public AttackInfoObject attackInfo;
    
    /// <summary>
    /// Unlike the weaken, curse and corrosion events, this one and the mana-burn and petrification
    /// events have only the full constructor, though callers may still pass null.
    /// </summary>
    public PlayerPoisonedEvent(PlayerObject _player, EnemyBase _enemy, AttackInfoObject _attackInfo) {
        player = _player;
        enemy = _enemy;
        attackInfo = _attackInfo;
    }
}
public class PlayerManaBurnedEvent : GameEvent {
    
    public PlayerObject player;
    public EnemyBase enemy;
    public AttackInfoObject attackInfo;
    
    public PlayerManaBurnedEvent(PlayerObject _player, EnemyBase _enemy, AttackInfoObject _attackInfo) {
        player = _player;
        enemy = _enemy;
        attackInfo = _attackInfo;
    }
}
public class PlayerPetrificationEvent : GameEvent {
    
    public PlayerObject player;
    public EnemyBase enemy;
    public AttackInfoObject attackInfo;
    
    public PlayerPetrificationEvent(PlayerObject _player, EnemyBase _enemy, AttackInfoObject _attackInfo) {
        player = _player;
        enemy = _enemy;
        attackInfo = _attackInfo;
    }
}
public class MagicRetaliationEvent : GameEvent {
    
    public PlayerObject player;
    public EnemyBase enemy;
    public AttackInfoObject attackInfo;
    
    public MagicRetaliationEvent(PlayerObject _player, EnemyBase _enemy, AttackInfoObject _attackInfo) {
        player = _player;
        enemy = _enemy;
        attackInfo = _attackInfo;
    }
}
public class AssassinateEvent : GameEvent {
    
    public PlayerObject player;
    public EnemyBase enemy;
    public AttackInfoObject attackInfo;
    
    public AssassinateEvent(PlayerObject _player, EnemyBase _enemy, AttackInfoObject _attackInfo) {
        player = _player;
        enemy = _enemy;
        attackInfo = _attackInfo;
    }
}
public class EnemyKnockBackEvent : GameEvent {
    
    public PlayerObject player;
    public EnemyBase enemy;
    public AttackInfoObject attackInfo;
    
    public EnemyKnockBackEvent(PlayerObject _player, EnemyBase _enemy, AttackInfoObject _attackInfo) {
        player = _player;
        enemy = _enemy;
        attackInfo = _attackInfo;
    }
}
public class RecordPlayerTakeDamageEvent : GameEvent {
    
    public PlayerObject player;
    /// <summary>
    /// The damage taken, as a positive amount: TakeDamage hands over the (negative) change to Health.
    /// </summary>
    public int damage;
    
    /// <summary>
    /// Worked example: a Health change of -7 stores damage 7, and 0 stores 0; a positive change
    /// would come out negative, and int.MinValue stays int.MinValue because negation overflows in
    /// the default unchecked context.
    /// </summary>
    public RecordPlayerTakeDamageEvent(PlayerObject _player, int _damage) {
        player = _player;
        damage = -_damage;
    }
}
/// <summary>
/// The glyph casts, sent once their mana is paid.
/// </summary>
public class FireballGlyphCastEvent : GameEvent {
    
    public PlayerObject player;
    public GlyphItem glyph;
    public EnemyBase target;
    /// <summary>
    /// The fireball and knock-back casts carry an AttackInfoObject; the petrify and swap casts
    /// below have no such field.
    /// </summary>
    public AttackInfoObject attackInfo;
    
    public FireballGlyphCastEvent(PlayerObject _player, GlyphItem _glyph, EnemyBase _target, AttackInfoObject _attackInfo) {
        player = _player;
        glyph = _glyph;
        target = _target;
        attackInfo = _attackInfo;
    }
}
public class KnockBackGlyphCastEvent : GameEvent {
    
    public PlayerObject player;
    public GlyphItem glyph;
    public EnemyBase target;
    public AttackInfoObject attackInfo;
    
    public KnockBackGlyphCastEvent(PlayerObject _player, GlyphItem _glyph, EnemyBase _target, AttackInfoObject _attackInfo) {
        player = _player;
        glyph = _glyph;
        target = _target;
        attackInfo = _attackInfo;
    }
}
public class PetrifyGlyphCastEvent : GameEvent {
    
    public PlayerObject player;
    public GlyphItem glyph;
    public EnemyBase target;
    
    /// <summary>
    /// Takes no attack record, so handlers of this cast work from the player, glyph and target
    /// alone.
    /// </summary>
    public PetrifyGlyphCastEvent(PlayerObject _player, GlyphItem _glyph, EnemyBase _target) {
        player = _player;
        glyph = _glyph;
        target = _target;
    }
}
/// <summary>
/// Swap, like petrify, carries only the caster, the glyph and the target enemy.
/// </summary>
public class SwapGlyphCastEvent : GameEvent {
    
    public PlayerObject player;
    public GlyphItem glyph;
    public EnemyBase target;
    
    public SwapGlyphCastEvent(PlayerObject _player, GlyphItem _glyph, EnemyBase _target) {
        player = _player;
        glyph = _glyph;
        target = _target;
    }
}
/// <summary>
/// A cast that the player's mana could not pay for.
/// </summary>
public class NotEnoughManaEvent : GameEvent {
    
    public PlayerObject player;
    public GlyphItem glyph;
    
    /// <summary>
    /// Has no target: it records only who tried and which glyph.
    /// </summary>
    public NotEnoughManaEvent(PlayerObject _player, GlyphItem _glyph) {
        player = _player;
        glyph = _glyph;
    }
}
/// <summary>
/// Pairs an item with an enemy target; FireItemAtGridEvent pairs one with a GridPos instead, and
/// neither holds a player.
/// </summary>
public class FireItemAtEnemyEvent : GameEvent {
    
    public InventoryItem item;
    public EnemyBase enemy;
    
    public FireItemAtEnemyEvent(InventoryItem _item, EnemyBase _enemy) {
        item = _item;
        enemy = _enemy;
    }
}
public class FireItemAtGridEvent : GameEvent {
    
    public InventoryItem item;
    public GridPos gridPos;
    
    public FireItemAtGridEvent(InventoryItem _item, GridPos _gridPos) {
        item = _item;
        gridPos = _gridPos;
    }
}
/// <summary>
/// Experience for the player: for killing enemy (null for other sources), plus bonusExperience.
/// </summary>
public class ExperienceEvent : GameEvent {
    
    public PlayerObject player;
    public EnemyBase enemy;
    /// <summary>
    /// The base amount; bonusExperience is kept in its own field beside it.
    /// </summary>
    public int experience;
    public int bonusExperience;
    
    /// <summary>
    /// Chains with a bonus of 0: ExperienceEvent(player, enemy, 12) stores experience 12 and
    /// bonusExperience 0.
    /// </summary>
    public ExperienceEvent(PlayerObject _player, EnemyBase _enemy, int _experience) : this(_player, _enemy, _experience, 0) {
    }
    public ExperienceEvent(PlayerObject _player, EnemyBase _enemy, int _experience, int _bonusExperience) {
        player = _player;
        enemy = _enemy;
        experience = _experience;
        bonusExperience = _bonusExperience;
    }
}
/// <summary>
/// The player reached level; extraExperience is what was left over past the threshold.
/// </summary>
public class LevelUpEvent : GameEvent {
    
    public PlayerObject player;
    public int level;
    /// <summary>
    /// Both values are stored as passed, with no range handling here.
    /// </summary>
    public int extraExperience;
    
    public LevelUpEvent(PlayerObject _player, int _level, int _extraExperience) {
        player = _player;
        level = _level;
        extraExperience = _extraExperience;
    }
}
/// <summary>
/// Sets the player's level outright (a level lost, for example).
/// </summary>
public class ChangeLevelNumberEvent : GameEvent {
    
    public PlayerObject player;
    public int level;
    
    /// <summary>
    /// The level is stored as passed; unlike LevelUpEvent, this event carries no leftover
    /// experience.
    /// </summary>
    public ChangeLevelNumberEvent(PlayerObject _player, int _level) {
        player = _player;
        level = _level;
    }
}
