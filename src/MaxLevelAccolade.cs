/// <summary>
/// Badge: reached the highest level.
/// </summary>
public class MaxLevelAccolade : AccoladeBase
{
    public MaxLevelAccolade()
        : base(AccoladesEnum.MaxLevel, "MaxLevel", 10, 100)
    {
    }
}
