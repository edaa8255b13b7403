/// <summary>
/// Defines player-related event payloads as GameEvent subclasses whose constructors copy their
/// arguments into public fields. RecordPlayerHealthEvent reads player.Health when it is
/// constructed, not later, and a null player makes that read throw. Its ToString prefixes the class
/// name, so a change of -5 from 20 gives 'RecordPlayerHealthEvent -5 Health (from 20)'.
/// SpendManaEvent bundles a mana cost with a success event and a fail event. The simulate events
/// carry player, enemy and attack info, with a glyph added for fireballs. Only the three
/// RecordAchieve events clear storeEvent; the rest keep the base default of true.
/// </summary>
public class RecordAchieveDamageEvent : GameEvent
{
    public RecordAchieveDamageEvent()
    {
        storeEvent = false;
    }
}
public class RecordAchieveHealthEvent : GameEvent
{
    public RecordAchieveHealthEvent()
    {
        storeEvent = false;
    }
}
public class RecordAchieveManaEvent : GameEvent
{
    public RecordAchieveManaEvent()
    {
        storeEvent = false;
    }
}
public class RecordPlayerHealthEvent : GameEvent
{
    public PlayerObject player;
    public int currentHealth;
    public int healthChange;
    public RecordPlayerHealthEvent(PlayerObject _player, 
                                    int _healthChange)
    {
        player = _player;
        currentHealth = _player.Health;
        healthChange = _healthChange;
    }
    
    public override string ToString (){
        return base.ToString() + " " + healthChange + " Health (from " + this.currentHealth + ")";
    }
}
public class ResetStarvationEvent : GameEvent{

    public ResetStarvationEvent()
    {
    }
}
public class SimulateNextAttackEvent : GameEvent {
    
    public PlayerObject player;
    public EnemyBase enemy;
    public AttackInfoObject attackInfo;
    
    public SimulateNextAttackEvent(PlayerObject _player, EnemyBase _enemy, AttackInfoObject _attackInfo)
    {
        player = _player;
        enemy = _enemy;
        attackInfo = _attackInfo;
    }
}
public class SimulateNextFireballEvent : GameEvent {
    
    public PlayerObject player;
    public EnemyBase enemy;
    public GlyphItem glyph;
    public AttackInfoObject attackInfo;
    
    public SimulateNextFireballEvent(PlayerObject _player, 
                                    EnemyBase _enemy, 
                                    GlyphItem _glyph,
                                    AttackInfoObject _attackInfo)
    {
        player = _player;
        enemy = _enemy;
        glyph = _glyph;
        attackInfo = _attackInfo;
    }
}
public class SpendManaEvent : GameEvent
{
    public PlayerObject player;
    public int manaCost;
    public GameEvent successEvent;
    public GameEvent failEvent;
    public SpendManaEvent(PlayerObject _player, 
                            int _manaCost, 
                            GameEvent _successEvent, 
                            GameEvent _failEvent)
    {
        player = _player;
        manaCost = _manaCost;
        this.successEvent = _successEvent;
        this.failEvent = _failEvent;
    }
}
public class SpendManaSuccessEvent : GameEvent
{
    public PlayerObject player;
    public int manaCost;
    public SpendManaSuccessEvent(PlayerObject _player, int _manaCost)
    {
        player = _player;
        manaCost = _manaCost;
    }
}
public class PlayerVictoryEvent : GameEvent
{
    public PlayerVictoryEvent()
    {
    }
}
