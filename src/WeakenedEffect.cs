/// <summary>
/// Stacking weakness: each stack takes 1 from the player's base damage (PlayerObject.AdjustedBaseDamage,
/// never below 1). weakenAmount follows the stack count.
/// </summary>
public class WeakenedEffect : StackingEffect
{
    public float weakenAmount;

    public WeakenedEffect(EffectManager _effectManager) :
        base(_effectManager, "WeakenedEffect", 47276)
    {
    }

    protected override void SetText()
    {
        weakenAmount = effectCount;
        base.SetText();
    }
}
