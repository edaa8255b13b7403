/// <summary>
/// With the wizards' tower upgraded, the kingdom gets one more veto slot.
/// </summary>
public class VetoSlotMultiQuest_Wizard : VetoSlotMultiQuest
{
    public VetoSlotMultiQuest_Wizard()
        : base(typeof(WizardsTowerQuest2))
    {
    }
}
