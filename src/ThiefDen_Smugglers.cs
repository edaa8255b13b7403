/// <summary>
/// Preparation (the thieves' den): smugglers set up one more potion shop in the run's dungeon.
/// </summary>
public class ThiefDen_Smugglers : BuildingSlot
{
    public ThiefDen_Smugglers()
        : base()
    {
        listText = TextManager.Text("ThiefDen_Smugglers_Name");
        toolTip = TextManager.Text("ThiefDen_Smugglers_ToolTip");
        spriteNumber = (int)SpriteNumberBase.POTION_SHEET + 2;
        cost = 100;
    }

    public override void SubdungeonGeneration(DungeonBuilderBase _dungeon)
    {
        _dungeon.AddItemEvent(typeof(PotionShopSpawnEvent), new object[] { });
    }
}
