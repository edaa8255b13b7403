/// <summary>
/// Region: the deep swamp.
/// </summary>
public class SwampRegion02 : RegionBase
{
    public SwampRegion02()
    {
        frequency = 1;
    }
}
