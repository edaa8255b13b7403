/// <summary>
/// Region: the swamp edge. The "01" regions lie nearer and come up twice as often.
/// </summary>
public class SwampRegion01 : RegionBase
{
    public SwampRegion01()
    {
        frequency = 2;
    }
}
