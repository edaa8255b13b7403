/// <summary>
/// Builds a fixed level from HitBallSetPieceGenerator with DungeonPainTileset, registers a
/// HitBallSubDungeonHandler, and reveals only the lower rows. A level 5 HitballManager is then
/// placed inside that revealed area.
/// </summary>
public class HitBallSetPiece : DungeonBuilderBase {

    public HitBallSetPiece() {
        
    }

    public override void Build(GridManager _gridManager, bool _isRoot) {
        base.BuildLevel(_gridManager, new HitBallSetPieceGenerator(), new DungeonPainTileset(), _isRoot);
        EventManager.AddHandler(new HitBallSubDungeonHandler());
        // This reveals every column but only rows from 7 up to yBlocks minus 1. For example, with
        // yBlocks 10 it reveals rows 7, 8 and 9; with yBlocks 7 or less it reveals nothing.
        for (int i = 0; i < myGrid.xBlocks; i++) {
            for (int j = 7; j < myGrid.yBlocks; j++) {
                myGrid.RevealGrid(i, j);
            }
        }
    }

    protected override void FinalisePickups() {
        
        // (1, 8) falls inside the revealed band of rows 7 and up.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(HitballManager), 5, myGrid, new GridPos(1,8)));

        base.FinalisePickups();
    }
}
