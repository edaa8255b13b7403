/// <summary>
/// Makes the enemy strike with magic; EnemyBase checks for it when it works out damage.
/// </summary>
public class MagicDamageEffect : MarkerEffect
{
    public MagicDamageEffect(EffectManager _effectManager) :
        base(_effectManager, "MagicDamageEffect", 47261)
    {
    }
}
