    /// <summary>
    /// Builds a fixed level from CultGoatGenerator with NecroTileset and registers a
    /// CultGoatHandler.
    /// </summary>
    public class CultGoatSetPiece : DungeonBuilderBase {

        public CultGoatSetPiece() {

        }

        public override void Build(GridManager _gridManager, bool _isRoot) {
            base.BuildLevel(_gridManager, new CultGoatGenerator(), new NecroTileset(), _isRoot);

            EventManager.AddHandler(new CultGoatHandler());
        }

        /// <summary>
        /// Adds a localised signpost at (1, 3) and a level 1 SacrificeGoat at (1, 1), then runs the
        /// base finalisation.
        /// </summary>
        protected override void FinalisePickups() {
            TextManager tm = TextManager.getTextManager();

            // This is a text key, not display text: GetText below resolves it.
            string signtext = "SubDungeonSign_CultGoat";

            AddItemEvent(typeof(SignpostSpawnEvent), new object[] { tm.GetText(signtext) }, new GridPos(1, 3));
            EventManager.AddEvent(new EnemySpawnEvent(typeof(SacrificeGoat), 1, myGrid, new GridPos(1, 1)));
           
            base.FinalisePickups();
        }
    }
