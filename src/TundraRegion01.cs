/// <summary>
/// Region: the near tundra. The "01" regions lie nearer and come up twice as often.
/// </summary>
public class TundraRegion01 : RegionBase
{
    public TundraRegion01()
    {
        frequency = 2;
    }
}
