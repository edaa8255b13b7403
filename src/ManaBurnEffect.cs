/// <summary>
/// Stacking mana burn on the player; PlayerManaRegenHandler gives no mana while it is present.
/// </summary>
public class ManaBurnEffect : StackingEffect
{
    public ManaBurnEffect(EffectManager _effectManager) :
        base(_effectManager, "ManaBurnEffect", 47274)
    {
    }
}
