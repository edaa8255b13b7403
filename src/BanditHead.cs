public class BanditHead : MonsterHeadItem {
    // Same value and flags as the other monster heads; 14336 + 14 matches the bandit's 5120 + 14.
    public BanditHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_BanditHead"), "textures/vampire", InventoryItemType.Usable | InventoryItemType.Physical) {
        SetAllSpriteNumbers(14350);
    }
}
