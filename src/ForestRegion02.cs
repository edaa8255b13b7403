/// <summary>
/// Region: the deep forest.
/// </summary>
public class ForestRegion02 : RegionBase
{
    public ForestRegion02()
    {
        frequency = 1;
    }
}
