/// <summary>
/// Namtar's tomb: two shades of level 7 keep watch over the grave goods.
/// </summary>
public class NamtarSetPiece01 : DungeonBuilderBase
{
    public NamtarSetPiece01()
    {
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        // Builds one level from the shrine set-piece layout with the crypt tileset, passing
        // _isRoot through unchanged.
        BuildLevel(_gridManager, new ShrineSetPieceGenerator(), new NecroTileset(), _isRoot);
    }

    protected override void FinalisePickups()
    {
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonSign_NamtarSetPiece01") }, new GridPos(1, 5));
        // The two level-7 shades stand at columns 2 and 4 of row 4, leaving (3, 4) between them
        // open.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Shade), 7, myGrid, new GridPos(2, 4), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Shade), 7, myGrid, new GridPos(4, 4), null));
        // Places three gold piles, each amount chosen from 2, 3 or 4 using the gold pickup random
        // stream.
        AddMultipleItemEvents(3, typeof(GoldSpawnEvent), new object[] { new Chooser(new object[] { 2, 3, 4 }, true, RandomType.GoldPickupAmount) });
        // The base call comes last, after the sign, the shades and the gold are queued.
        base.FinalisePickups();
    }
}
