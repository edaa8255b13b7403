/// <summary>
/// Region: hidden places anywhere, reached through a secret wall (when secrets are enabled).
/// </summary>
public class GlobalSecretRegion01 : RegionBase
{
    public GlobalSecretRegion01()
    {
        frequency = 1;
    }
}
