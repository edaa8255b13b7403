/// <summary>
/// With the Adventurers Guild upgraded, the kingdom gets one more veto slot.
/// </summary>
public class VetoSlotMultiQuest_Guild : VetoSlotMultiQuest
{
    public VetoSlotMultiQuest_Guild()
        : base(typeof(AdventureGuildQuest3))
    {
    }
}
