/// <summary>
/// Preparation (the thieves' den): the black market. Every pile of gold in the run's dungeon is
/// worth one more (BlackMarketHandler).
/// </summary>
public class ThiefDen_Market : BuildingSlot
{
    public ThiefDen_Market()
        : base()
    {
        listText = TextManager.Text("ThiefDen_Market_Name");
        toolTip = TextManager.Text("ThiefDen_Market_ToolTip");
        spriteNumber = (int)SpriteNumberBase.SYSTEM_ICONS_SHEET + 4;
        cost = 75;
    }

    public override void SubdungeonGeneration(DungeonBuilderBase _dungeon)
    {
        if (EventManager.GetHandlerByType(typeof(BlackMarketHandler)) == null)
        {
            EventManager.AddHandler(new BlackMarketHandler());
        }
    }
}
