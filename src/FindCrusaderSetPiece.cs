/// <summary>
/// Builds a fixed level from CrusaderSetPieceGenerator with DarkForestTileset and reveals it fully.
/// It then places a level 1 CrusaderFindPacifist at (6, 4), ringed by nine altars, each bound to a
/// different god object, before the base finalisation.
/// </summary>
public class FindCrusaderSetPiece : DungeonBuilderBase {

    public FindCrusaderSetPiece() {

    }

    public override void Build(GridManager _gridManager, bool _isRoot) {
        base.BuildLevel(_gridManager, new CrusaderSetPieceGenerator(), new DarkForestTileset(), _isRoot);
        // Reveal must follow BuildLevel so that the grid it reveals exists.
        RevealGrid();
    }

    protected override void FinalisePickups() {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(CrusaderFindPacifist), 1, myGrid, new GridPos(6, 4)));
        // The nine altar positions mirror each other about x = 6, the pacifist's column. For
        // example, (2, 5) pairs with (10, 5), (1, 3) with (11, 3), (4, 1) with (8, 1), and (6, 1)
        // sits on the axis. Moving one altar breaks that symmetry unless its partner moves too.
        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodGlowingGuardian() }, new GridPos(2, 5));
        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodEarthmother() }, new GridPos(1, 3));
        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodBinlor() }, new GridPos(2, 1));
        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodMysteraAnnur() }, new GridPos(4, 1));
        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodPactmaker() }, new GridPos(6, 1));
        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodTikkiTooki() }, new GridPos(8, 1));
        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodTaurog() }, new GridPos(10, 1));
        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodDracul() }, new GridPos(11, 3));
        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodJehoraJeheyu() }, new GridPos(10, 5));

       
        base.FinalisePickups();
    }
}
