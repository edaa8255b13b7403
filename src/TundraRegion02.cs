/// <summary>
/// Region: the far tundra.
/// </summary>
public class TundraRegion02 : RegionBase
{
    public TundraRegion02()
    {
        frequency = 1;
    }
}
