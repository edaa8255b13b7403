/// <summary>
/// Region: hidden places anywhere, reached through a secret wall.
/// </summary>
public class GlobalSecretRegion02 : RegionBase
{
    public GlobalSecretRegion02()
    {
        frequency = 1;
    }
}
