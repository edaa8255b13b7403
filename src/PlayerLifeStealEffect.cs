/// <summary>
/// Life steal on the player's strikes; PlayerLifeStealHandler heals amount times the enemy's
/// level.
/// </summary>
public class PlayerLifeStealEffect : AmountEffect
{
    public PlayerLifeStealEffect(EffectManager _effectManager) :
        this(_effectManager, 1)
    {
    }

    public PlayerLifeStealEffect(EffectManager _effectManager, int _lifeStealAmount) :
        base(_effectManager, "PlayerLifeStealEffect", 47279, _lifeStealAmount)
    {
    }
}
