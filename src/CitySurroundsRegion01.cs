/// <summary>
/// Region: the lands around the city. The "01" regions lie nearer and come up twice as often.
/// </summary>
public class CitySurroundsRegion01 : RegionBase
{
    public CitySurroundsRegion01()
    {
        frequency = 2;
    }
}
