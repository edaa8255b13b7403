    /// <summary>
    /// Builds a fixed level from MonsterShopSetPieceGenerator with DungeonPainTileset, registers a
    /// MonsterShopSubDungeonHandler, and places a quest trigger at (2, 2) carrying
    /// MonsterShopSubDungeonEvent's type before the base finalisation.
    /// </summary>
    public class MonsterShopSetPiece : DungeonBuilderBase {

        public MonsterShopSetPiece() {

        }

        public override void Build(GridManager _gridManager, bool _isRoot) {
            base.BuildLevel(_gridManager, new MonsterShopSetPieceGenerator(), new DungeonPainTileset(), _isRoot);

            EventManager.AddHandler(new MonsterShopSubDungeonHandler());
        }

        protected override void FinalisePickups() {
            AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[] { typeof(MonsterShopSubDungeonEvent), 3078 }, new GridPos(2, 2));
            base.FinalisePickups();
        }
    }
