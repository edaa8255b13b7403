/// <summary>
/// Region: the deep desert.
/// </summary>
public class DesertRegion02 : RegionBase
{
    public DesertRegion02()
    {
        frequency = 1;
    }
}
