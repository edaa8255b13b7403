/// <summary>
/// Region: the near desert. The "01" regions lie nearer and come up twice as often.
/// </summary>
public class DesertRegion01 : RegionBase
{
    public DesertRegion01()
    {
        frequency = 2;
    }
}
