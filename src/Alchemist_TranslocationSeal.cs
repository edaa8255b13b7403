/// <summary>
/// Preparation: the alchemist's translocation seal, carried into the run.
/// </summary>
public class Alchemist_TranslocationSeal : BuildingSlot
{
    public Alchemist_TranslocationSeal()
        : base()
    {
        listText = TextManager.Text("Alchemist_TranslocationSeal_Name");
        toolTip = TextManager.Text("Alchemist_TranslocationSeal_ToolTip");
        spriteNumber = (int)SpriteNumberBase.ITEM_SHEET3 + 14;
        item = new TranslocationSealItem();
        cost = 100;
    }
}
