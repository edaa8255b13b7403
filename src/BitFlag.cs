/// <summary>
/// Kingdom map layers of the wizard's tower and witch upgrades. Numbered apart from the other
/// layer flags.
/// </summary>
public enum BitFlag
{
    BUILDING_WILDERNESS_UPGRADE_TOWER_0 = 1200,
    BUILDING_WILDERNESS_UPGRADE_TOWER_1,
    BUILDING_WILDERNESS_UPGRADE_TOWER_2,
    BUILDING_WILDERNESS_UPGRADE_WITCH_3,
    BUILDING_KINGDOM_LOCKED_WITCH
}
