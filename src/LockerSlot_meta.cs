/// <summary>
/// Upgrade preview of the lockers the next guild level opens.
/// </summary>
public class LockerSlot_meta : BuildingSlot
{
    public LockerSlot_meta()
        : base()
    {
        listText = TextManager.Text("AdventurersGuild_Locker_Meta");
        toolTip = TextManager.Text("AdventurersGuild_Locker_MetaTooltip");
        spriteNumber = (int)SpriteNumberBase.SYSTEM_ICONS_SHEET + 2;
        removable = false;
    }

    public override void InventoryGeneration()
    {
    }
}
