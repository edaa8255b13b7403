/// <summary>
/// Preparation: the alchemist's translocation seal. No seal item of this kind is made by the game,
/// so the slot carries its name and icon but puts nothing in the inventory.
/// </summary>
public class Alchemist_TranslocationSeal : BuildingSlot
{
    public Alchemist_TranslocationSeal()
        : base()
    {
        listText = TextManager.Text("Alchemist_TranslocationSeal_Name");
        toolTip = TextManager.Text("Alchemist_TranslocationSeal_ToolTip");
        spriteNumber = (int)SpriteNumberBase.ITEM_SHEET3 + 14;
        cost = 100;
    }
}
