/// <summary>
/// The naga city's arena: three naga fighters of levels 6 to 8 and the prize gold.
/// </summary>
public class NagaArenaSetPiece : DungeonBuilderBase
{
    public NagaArenaSetPiece()
    {
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        // Builds one level from the shrine set-piece layout with the swamp ruin look, passing
        // _isRoot through unchanged.
        BuildLevel(_gridManager, new ShrineSetPieceGenerator(), new SwampRuinTileset(), _isRoot);
    }

    protected override void FinalisePickups()
    {
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonSign_NagaArenaSetPiece") }, new GridPos(1, 5));
        // The three nagas stand side by side on row 4, at columns 2 to 4, with levels rising from
        // 6 to 8.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Naga), 6, myGrid, new GridPos(2, 4), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Naga), 7, myGrid, new GridPos(3, 4), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Naga), 8, myGrid, new GridPos(4, 4), null));
        // Places three gold piles, each amount chosen from 2, 3 or 4 using the gold pickup random
        // stream.
        AddMultipleItemEvents(3, typeof(GoldSpawnEvent), new object[] { new Chooser(new object[] { 2, 3, 4 }, true, RandomType.GoldPickupAmount) });
        // The base call comes last, after this set piece's own spawns are queued.
        base.FinalisePickups();
    }
}
