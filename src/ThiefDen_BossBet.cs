/// <summary>
/// Preparation (the thieves' den): a bet on the boss. Gold dropped by slain monsters is worth half
/// as much again (BossBetHandler).
/// </summary>
public class ThiefDen_BossBet : BuildingSlot
{
    public ThiefDen_BossBet()
        : base()
    {
        listText = TextManager.Text("ThiefDen_BossBet_Name");
        toolTip = TextManager.Text("ThiefDen_BossBet_ToolTip");
        spriteNumber = (int)SpriteNumberBase.SYSTEM_ICONS_SHEET + 5;
        cost = 100;
    }

    public override void SubdungeonGeneration(DungeonBuilderBase _dungeon)
    {
        if (EventManager.GetHandlerByType(typeof(BossBetHandler)) == null)
        {
            EventManager.AddHandler(new BossBetHandler());
        }
    }
}
