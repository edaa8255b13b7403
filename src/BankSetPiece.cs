/// <summary>
/// Builds a fixed level from BankSetPieceGenerator with NecroTileset and registers a
/// BankSubDungeonHandler. When pickups are finalised it adds a level 5 Volschenk at (2, 4) and a
/// signpost at (2, 1) with localised text, then runs the base finalisation.
/// </summary>
public class BankSetPiece : DungeonBuilderBase {

    public BankSetPiece() {

    }

    public override void Build(GridManager _gridManager, bool _isRoot) {
        base.BuildLevel(_gridManager, new BankSetPieceGenerator(), new NecroTileset(), _isRoot);

        EventManager.AddHandler(new BankSubDungeonHandler());

       
    }

    protected override void FinalisePickups() {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Volschenk), 5, myGrid, new GridPos(2, 4)));
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonSign_VolschenkSign") }, new GridPos(2, 1));
        
        base.FinalisePickups();
    }
}
