    /// <summary>
    /// Builds a fixed level from KennelSetPieceGenerator with NecroTileset. When pickups are
    /// finalised it places two localised signposts, a level 1 Zombie, a ZombieDogItem and a
    /// WhistleItem at fixed tiles, then runs the base finalisation.
    /// </summary>
    public class KennelSetPiece : DungeonBuilderBase {

        public KennelSetPiece() {
        }

        public override void Build(GridManager _gridManager, bool _isRoot) {
            base.BuildLevel(_gridManager, new KennelSetPieceGenerator(), new NecroTileset(), _isRoot);
        }

        protected override void FinalisePickups() {
            // The two signs sit apart: the kennel sign at (6, 1) and the dog sign at (1, 2), next
            // to the items below.
            AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonSign_UndeadKennel") }, new GridPos(6, 1));
            AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonSign_UndeadKennelDog") }, new GridPos(1, 2));
            // The zombie at (4, 1) is in the same row as the two items at (0, 1) and (2, 1).
            EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), 1, myGrid, new GridPos(4,1)));

            // Both items go through AddItemEvent with ItemSpawnEvent as the event type and the
            // item instance as its only argument.
            AddItemEvent(typeof(ItemSpawnEvent), new object[] { new ZombieDogItem() }, new GridPos(0,1));
            AddItemEvent(typeof(ItemSpawnEvent), new object[] { new WhistleItem() }, new GridPos(2, 1));
            base.FinalisePickups();
        }
    }
