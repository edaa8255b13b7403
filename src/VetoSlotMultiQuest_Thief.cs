/// <summary>
/// With the thieves' den upgraded, the kingdom gets one more veto slot.
/// </summary>
public class VetoSlotMultiQuest_Thief : VetoSlotMultiQuest
{
    public VetoSlotMultiQuest_Thief()
        : base(typeof(ThiefDenQuest2))
    {
    }
}
