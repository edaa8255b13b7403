/// <summary>
/// Region: any land at all.
/// </summary>
public class GlobalRegion01 : RegionBase
{
    public GlobalRegion01()
    {
        frequency = 1;
    }
}
