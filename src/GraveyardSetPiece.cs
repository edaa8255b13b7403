/// <summary>
/// Builds a fixed level from GraveyardSetPieceGenerator with SwampRuinTileset, reveals it, and
/// registers a GraveyardSubDungeonHandler. When pickups are finalised it places gravestone
/// signposts with localised text, one quest trigger, and five gold events.
/// </summary>
public class GraveyardSetPiece : DungeonBuilderBase {

    public GraveyardSetPiece() {

    }

    public override void Build(GridManager _gridManager, bool _isRoot) {
        base.BuildLevel(_gridManager, new GraveyardSetPieceGenerator(), new SwampRuinTileset(), _isRoot);
        // Revealing happens after BuildLevel and before the handler is registered.
        RevealGrid();
        
        EventManager.AddHandler(new GraveyardSubDungeonHandler());
    }

    protected override void FinalisePickups() {
        // Both this signpost and the quest trigger on the next line use (3, 3), so two item events
        // share one tile. The trigger carries GraveStoneReadEvent01's type and a texture path.
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonSign_GraveStone01") }, new GridPos(3, 3));
        AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[] { typeof(GraveStoneReadEvent01), "textures/Blank" }, new GridPos(3, 3));

        // These five signposts each have their own fixed tile and text key. The key only selects
        // localised text and does not affect placement.
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonSign_GraveStone03") }, new GridPos(3, 11));
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonSign_GraveStone04") }, new GridPos(9, 8));
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonSign_GraveStone05") }, new GridPos(6, 9));
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonSign_GraveStone06") }, new GridPos(6, 4));
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonSign_GraveStone07") }, new GridPos(8, 1));


        // Five gold events share this chooser. Each draws an amount from 1, 2 or 3 under
        // RandomType.GoldPickupAmount.
        Chooser numGoldChooser = new Chooser(new object[] { 1, 2, 3 }, true, RandomType.GoldPickupAmount);
        AddMultipleItemEvents(5, typeof(GoldSpawnEvent), new object[]{ numGoldChooser });


        base.FinalisePickups();
    }
}
