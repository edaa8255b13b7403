/// <summary>
/// Kingdom map layers of the thief den, the witch and the town crier. Numbered apart from the
/// other layer flags.
/// </summary>
public enum EGameFlags
{
    FF_ThiefDen0_BUILT = 1100,
    FF_ThiefDen1_BUILT,
    FF_ThiefDen2_BUILT,
    FF_Witch0_BUILT,
    FF_Witch1_BUILT,
    FF_Witch2_BUILT,
    FF_JournalPromo_01_UNLOCKED,
    FF_ShowAdventurePanelButton
}
