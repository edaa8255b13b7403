/// <summary>
/// PlayerObject.CalcManaCost pulls costs toward 5 while it is present.
/// </summary>
public class MysticBalanceEffect : MarkerEffect
{
    public MysticBalanceEffect(EffectManager _effectManager) :
        base(_effectManager, "MysticBalanceEffect", 47264)
    {
    }
}
