/// <summary>
/// Region: the forest edge. The "01" regions lie nearer and come up twice as often.
/// </summary>
public class ForestRegion01 : RegionBase
{
    public ForestRegion01()
    {
        frequency = 2;
    }
}
