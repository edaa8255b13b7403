    /// <summary>
    /// Builds a fixed level from GoatGodSetPieceGenerator with NecroTileset, registers a
    /// BloodFountainHandler, reveals the whole grid, and places a quest trigger at (2, 2) that
    /// carries the BloodFountainEvent type.
    /// </summary>
    public class BloodFountainSetPiece : DungeonBuilderBase {

        public BloodFountainSetPiece() {

        }

        public override void Build(GridManager _gridManager, bool _isRoot) {
           
            base.BuildLevel(_gridManager, new GoatGodSetPieceGenerator(), new NecroTileset(), _isRoot);

            EventManager.AddHandler(new BloodFountainHandler());

            // Reveal runs after BuildLevel, because the grid only exists once it is built.
            RevealGrid();
        }

        protected override void FinalisePickups() {
            AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[] { typeof(BloodFountainEvent), 16399 }, new GridPos(2, 2));
            
            base.FinalisePickups();
        }
    }
