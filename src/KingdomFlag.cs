/// <summary>
/// Layers of the kingdom art that mark the building levels and class perks.
/// </summary>
public enum KingdomFlag
{
    Building_AdvGuild0_tuts = 400,
    Building_Alchemist0 = 401,
    Building_Alchemist1 = 402,
    Building_Alchemist2 = 403,
    Building_Bank1 = 404,
    Building_Bank2 = 405,
    Building_Bazaar0 = 406,
    Building_Bazaar1 = 407,
    Building_Bazaar2 = 408,
    Class_PistolCrit = 409,
    Class_RifleCrit = 410
}
