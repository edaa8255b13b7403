    /// <summary>
    /// Builds a fixed level from ChemistSetPieceGenerator with DeepCaveTileset and adds a level 1
    /// ChemistFindPacifist at (3, 3) and a level 5 MeatMan at (5, 2) before the base finalisation.
    /// </summary>
    public class FindChemistSetPiece : DungeonBuilderBase {

        public FindChemistSetPiece() {

        }

        public override void Build(GridManager _gridManager, bool _isRoot) {
            base.BuildLevel(_gridManager, new ChemistSetPieceGenerator(), new DeepCaveTileset(), _isRoot);
        }

        protected override void FinalisePickups() {
            EventManager.AddEvent(new EnemySpawnEvent(typeof(ChemistFindPacifist), 1, myGrid, new GridPos(3, 3)));
            EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 5, myGrid, new GridPos(5, 2)));

            base.FinalisePickups();
        }
    }
