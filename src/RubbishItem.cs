/// <summary>
/// A junk item hidden from the codex whose sprite number is the base value ORed with a random value
/// from 0 to 11, since the integer RandomRange excludes 12.
/// </summary>
public class RubbishItem : InventoryItem {
	public RubbishItem()
		: base(0, -1, TextManager.getTextManager().GetText("InvItemName_Rubbish"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Magical | InventoryItemType.Stackable)
	{
		showCodex = false;
		description = TextManager.getTextManager().GetText("InvItemDescription_Rubbish");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_Rubbish");
		SetAllSpriteNumbers(9216 | UnityEngine.Random.RandomRange(0, 12));
	}
}
