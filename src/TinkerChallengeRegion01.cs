/// <summary>
/// Region: the tinker's challenge: a secret region of the gold tinker dungeon.
/// </summary>
public class TinkerChallengeRegion01 : RegionBase
{
    public TinkerChallengeRegion01()
    {
        frequency = 1;
    }
}
