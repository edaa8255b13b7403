/// <summary>
/// Holds the Flag numbers of the bazaar and blacksmith map layers.
/// </summary>
public static class Cardinality
{
    public enum Flag
    {
        BAZAAR_02_NOT_UNLOCKED = 1300,
        BAZAAR_02_UNLOCKED,
        BLACKSMITH_01_UNLOCKED,
        BLACKSMITH_02_LOCKED,
        BLACKSMITH_02_UNLOCKED
    }
}
