/// <summary>
/// With the church upgraded, the kingdom gets one more veto slot.
/// </summary>
public class VetoSlotMultiQuest_Church : VetoSlotMultiQuest
{
    public VetoSlotMultiQuest_Church()
        : base(typeof(ChurchQuest2))
    {
    }
}
