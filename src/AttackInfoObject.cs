/// <summary>
/// Numbers for one exchange of blows between the player and an enemy, read by the damage
/// formulas (PlayerObject.CalcDamage, EnemyBase.CalcDamage) and the combat preview. The
/// constructor takes a snapshot of both sides; combat code then fills in the outcome (health at
/// the end, death protection used) and chains follow-up blows through nextAttack.
/// </summary>
public class AttackInfoObject
{
    public PlayerObject player;
    public EnemyBase enemy;

    // Player side
    public int playerBaseDamage;
    public int playerBonusDamage;
    public int playerExtraDamage;
    public bool playerMagicAttack;
    public bool playerStrikesFirst;
    public int playerMagicResist;
    public int playerMagicResistCap;
    public int playerPhysicalResist;
    public int playerPhysicalResistCap;
    public int playerDamageReduction;
    public int playerHealthStart;
    public int playerHealthEnd;
    public int playerDeathProtectionStacks;
    public int playerDeathProtectionStacksMod;
    public int playerOutOfOrderDamage;

    // Enemy side
    public int enemyBaseDamage;
    public int enemyExtraDamage;
    public int enemyMagicResist;
    public int enemyPhysicalResist;
    public int enemyHealthStart;
    public int enemyHealthEnd;
    public int enemyDeathProtectionStacks;
    public int enemyBurningStacks;

    // Blow number within the exchange (0 for the first), and the blow after this one.
    public int attackCount;
    public AttackInfoObject nextAttack;

    public AttackInfoObject(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
        attackCount = 0;
        nextAttack = null;
        playerDeathProtectionStacksMod = 0;
        playerOutOfOrderDamage = 0;
        enemyBurningStacks = 0;

        if (_player != null)
        {
            playerBaseDamage = _player.AdjustedBaseDamage;
            playerBonusDamage = _player.BonusDamagePercentage;
            playerMagicAttack = (_player.DamageType == DamageTypeEnum.Magical);
            playerMagicResistCap = _player.MaxResistance;
            playerPhysicalResistCap = _player.MaxResistance;
            if (_player.Effects.CheckEffect(typeof(MagicResistEffect)))
                playerMagicResist = ((MagicResistEffect)_player.Effects.GetEffectInstance(typeof(MagicResistEffect))).resistancePercentage;
            if (_player.Effects.CheckEffect(typeof(PhysicalResistEffect)))
                playerPhysicalResist = ((PhysicalResistEffect)_player.Effects.GetEffectInstance(typeof(PhysicalResistEffect))).resistancePercentage;
            playerHealthStart = _player.Health;
            playerHealthEnd = _player.Health;
            if (_player.Effects.CheckEffect(typeof(DeathProtectionEffect)))
                playerDeathProtectionStacks = _player.Effects.GetEffectInstance(typeof(DeathProtectionEffect)).EffectCount;
        }

        if (_enemy != null)
        {
            enemyBaseDamage = _enemy.Damage;
            enemyMagicResist = _enemy.GetMagicResist();
            enemyPhysicalResist = _enemy.GetPhysicalResist();
            enemyHealthStart = _enemy.Health;
            enemyHealthEnd = _enemy.Health;
            if (_enemy.Effects.CheckEffect(typeof(DeathProtectionEffect)))
                enemyDeathProtectionStacks = _enemy.Effects.GetEffectInstance(typeof(DeathProtectionEffect)).EffectCount;
        }

        if (_player != null && _enemy != null)
        {
            // Corrosion on the enemy adds to the player's blows; corrosion on the player adds to
            // the enemy's. The player's damage reduction is kept as a positive amount.
            playerExtraDamage = _enemy.CheckAdditionalDamage(playerBaseDamage);
            enemyExtraDamage = _player.CheckAdditionalDamage(enemyBaseDamage);
            playerDamageReduction = -_player.CheckReducedDamage(enemyBaseDamage);

            // The player strikes first unless only the enemy has first strike.
            bool enemyFirst = _enemy.Effects.CheckEffect(typeof(FirstStrikeEffect));
            bool playerFirst = _player.Effects.CheckEffect(typeof(FirstStrikeEffect)) || _player.Effects.CheckEffect(typeof(OnceOffFirstStrikeEffect));
            playerStrikesFirst = !enemyFirst || playerFirst;
        }
        else
        {
            playerStrikesFirst = true;
        }
    }
}
