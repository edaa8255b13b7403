/// <summary>
/// Enemy strikes burn the player's mana; the combat code checks for it.
/// </summary>
public class ManaBurnStrikeEffect : MarkerEffect
{
    public ManaBurnStrikeEffect(EffectManager _effectManager) :
        base(_effectManager, "ManaBurnStrikeEffect", 47263)
    {
    }
}
