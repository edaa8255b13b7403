/// <summary>
/// Layers of the kingdom art switched on and off by the quarters and guild buildings.
/// Numbered apart from the other layer flags so the two never share a layer.
/// </summary>
public enum LayerFlag
{
    Church0 = 200,
    Church1 = 201,
    Church2 = 202,
    DwarfQuarter = 203,
    DwarfQuarter1 = 204,
    ElfQuarter = 205,
    ElfQuarter1 = 206,
    ExplorersGuild = 207,
    ExplorersGuild1 = 208,
    GnomeQuarter = 209,
    GnomeQuarter1 = 210,
    GoatGlade = 211,
    GoatGladeLocked = 212,
    GoatGladeUnlocked = 213,
    GoblinQuarter = 214,
    GoblinQuarter1 = 215,
    HalflingQuarter = 216,
    HalflingQuarter1 = 217,
    HumanQuarter = 218,
    HumanQuarterUS = 219,
    OrcQuarter = 220
}
