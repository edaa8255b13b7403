/// <summary>
/// A side room of the hard dungeons: a small quiet chamber with a lore stone telling of the
/// dungeon's past, and a little gold. No monsters live here.
/// </summary>
public class LoreSubDungeon01 : DungeonBuilderBase
{
    public LoreSubDungeon01()
    {
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new OpenAreaGenerator(3, 9, 9, 1, 1, false), new DungeonDampTileset(), _isRoot);
    }

    protected override void FinalisePickups()
    {
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonSign_Lore01") });
        AddMultipleItemEvents(3, typeof(GoldSpawnEvent), new object[] { new Chooser(new object[] { 1, 2, 3 }, true, RandomType.GoldPickupAmount) });
        base.FinalisePickups();
    }
}
