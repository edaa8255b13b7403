    /// <summary>
    /// Builds a fixed level from AvatarSetPieceGenerator with EgyptDeepTileset and partly reveals
    /// every grid block. It then sets sourcePos to (10, 10) and, when pickups are finalised, adds a
    /// level 10 AvatarBoss at (5, 5).
    /// </summary>
    public class DemonLibrarySetPiece : DungeonBuilderBase {

        public DemonLibrarySetPiece() {

        }

        public override void Build(GridManager _gridManager, bool _isRoot) {
            base.BuildLevel(_gridManager, new AvatarSetPieceGenerator(), new EgyptDeepTileset(), _isRoot);

            // The loop runs after BuildLevel because myGrid is only usable then. It adds one
            // PartiallyRevealEvent per block, so a 3 by 4 block grid gets 12 events.
            for (int i = 0; i < myGrid.xBlocks; i++) {
                for (int j = 0; j < myGrid.yBlocks; j++) {
                    EventManager.AddEvent(new PartiallyRevealEvent(myGrid, i, j));                  
                }
            }

            // This is assigned after BuildLevel has run.
            sourcePos = new GridPos(10, 10);
        }

        protected override void FinalisePickups() {
            EventManager.AddEvent(new EnemySpawnEvent(typeof(AvatarBoss), 10, myGrid, new GridPos(5,5)));
            
            base.FinalisePickups();

        }
    }
