/// <summary>
/// Preparation (the Explorer Guild, after the goat tower): a token that makes the run vicious.
/// Every level's monsters are a quarter tougher in health and damage, and a run made with it earns
/// the vicious accolade (ScoreHandler).
/// </summary>
public class ViciousToken : BuildingSlot
{
    public ViciousToken()
        : base()
    {
        listText = TextManager.Text("ExplorerGuild_PrepName_ViciousToken");
        toolTip = TextManager.Text("ExplorerGuild_PrepDesc_ViciousToken");
        spriteNumber = (int)SpriteNumberBase.SYSTEM_ICONS_SHEET + 7;
        cost = 0;
    }

    public override void SubdungeonGeneration(DungeonBuilderBase _dungeon)
    {
        GridLevel level = _dungeon.MyGrid;
        if (level != null)
        {
            level.enemyHealthToughness *= 1.25f;
            level.enemyDamageToughness *= 1.25f;
        }
    }
}
