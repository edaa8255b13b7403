/// <summary>
/// Checked by GodHandler and ScoreHandler.
/// </summary>
public class PlayerUndeadEffect : MarkerEffect
{
    public PlayerUndeadEffect(EffectManager _effectManager) :
        base(_effectManager, "PlayerUndeadEffect", 47267)
    {
    }
}
